using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using MIROZA.FileUtils.XMLFile;
using MIROZA.SubForm.FunctionConfigForm;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MIROZA.Tests
{
    /// <summary>
    /// Chip packs (issue 3): the shipped IcPack is loaded by PackFile, a chip is chosen on
    /// FormIcSelect, and FLM files are parsed and grouped on the algorithm page.
    /// </summary>
    public class PackTests : TestForms
    {
        #region helpers

        /// <summary>The shipped packs: copied beside the test binaries by the project reference, else the source folder.</summary>
        private static string ShippedPackDir()
        {
            string local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IcPack");
            if (Directory.Exists(local))
                return local;
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "src", "IcPack"));
        }

        private static string DataFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Packs", name);
        }

        private static PackFile ParseShipped()
        {
            PackFile pack = new PackFile();
            // MainForm passes the folder with a trailing backslash
            pack.ParsFiles(ShippedPackDir() + "\\");
            return pack;
        }

        /// <summary>GlobalInfo filled the way MainForm's pack worker fills it.</summary>
        private GlobalInfo NewGlobal(PackFile pack)
        {
            GlobalInfo g = NewMain();
            g.IcManufList = pack.IcManufactors;
            g.OpInfo = pack.OpList;
            g.PackFileElfList = pack.ElfFileList;
            g.DeaFileList = pack.DeaFileList;
            g.LocalPackFileVer = pack.PackFileVerInfos;
            g.Hc32RamCodeFileList = pack.Hc32RamCodeFileList;
            return g;
        }

        private static IcModel FindModel(PackFile pack, string name)
        {
            return pack.IcManufactors.SelectMany(m => m.IcSerials).SelectMany(s => s.IcModels).First(m => m.ToString() == name);
        }

        private static IcInfo InfoOf(IcManufactor m, IcSerial s, IcModel model)
        {
            return new IcInfo
            {
                IcManufacturer = m.IcManufactorPack.IcManufactorID,
                IcSerial = s.IcSerialPack.IcSerialID,
                IcModel = model.IcModelPack.IcModelID
            };
        }

        #endregion

        /// <summary>
        /// Job 1: both shipped packs load through the trailing-backslash path MainForm uses, and
        /// every algorithm and DEA name a model refers to has its data in the pack, the FLM data
        /// parsing to the same range and type as the model's descriptor.
        /// </summary>
        [Fact]
        public void ParsFiles_ShippedPacks_LoadCompleteAndConsistent()
        {
            PackFile pack = ParseShipped();

            Assert.Equal(new[] { "HC32", "NovaChip" }, pack.IcManufactors.Select(m => m.ToString()).OrderBy(s => s));
            Assert.Equal(2, pack.PackFileVerInfos.Count);
            Assert.Equal(3, pack.PackFileVerInfos.First(v => v.Name == "NovaChip").Ver);
            Assert.Equal(2, pack.Hc32RamCodeFileList.Count);
            Assert.Equal(2, pack.IcManufactors.Select(m => m.IcManufactorPack.IcManufactorID).Distinct().Count());

            // the option-byte model and its bit_band description
            IcModel c8 = FindModel(pack, "NV32F103C8");
            Assert.Equal(0x1FFFF80Fu, c8.IcModelPack.OptionByteMaxAddr);
            OP_IC_Type ob = pack.OpList.Single(o => o.Name == c8.OpType);
            Assert.Contains(ob.Registers.SelectMany(r => r.BitBands), b => b.name == "WDG_SW" && b.Description.Count == 2);

            foreach (IcModel model in pack.IcManufactors.SelectMany(m => m.IcSerials).SelectMany(s => s.IcModels))
            {
                Assert.True(model.IRamList.Count > 0 && model.IRamList.Count <= 10, model.ToString());
                Assert.NotEmpty(model.IRomList);
                Assert.Contains(pack.DeaFileList, d => d.ToString() == model.DEAName());
                foreach (ElfFileInFo elf in model.ElfList)
                {
                    ElFFile data = pack.ElfFileList.Single(f => f.ToString() == elf.ToString());
                    string path = Path.Combine(dir, elf.ToString());
                    File.WriteAllBytes(path, data.Data);
                    FLM flm = new FLM(path);
                    Assert.Equal(ApplicationStatus.CMD_STATUS_OK, flm.Parse());
                    Assert.Equal(elf.Start, flm.flm_info.support_addr);
                    Assert.Equal(elf.Size, flm.flm_info.support_size);
                    Assert.Equal(elf.Type, flm.fWType);
                }
            }
            Assert.Equal(FlmFwType.EEPROM, FindModel(pack, "NV32L051K8").ElfList[1].Type);
        }

        /// <summary>A file that is not gzip is skipped and the other packs still load; a missing folder gives empty lists.</summary>
        [Fact]
        public void ParsFiles_BadFileSkipped_MissingFolderEmpty()
        {
            File.Copy(Path.Combine(ShippedPackDir(), "HC32.apkg"), Path.Combine(dir, "HC32.apkg"));
            File.WriteAllText(Path.Combine(dir, "Broken.apkg"), "not a pack");
            PackFile pack = new PackFile();
            pack.ParsFiles(dir + "/");
            Assert.Equal("HC32", pack.IcManufactors.Single().ToString());
            Assert.Equal("HC32", pack.PackFileVerInfos.Single().Name);

            PackFile none = new PackFile();
            none.ParsFiles(Path.Combine(dir, "missing") + "\\");
            Assert.Empty(none.IcManufactors);
            Assert.NotNull(none.OpList);
            Assert.NotNull(none.ElfFileList);
            Assert.NotNull(none.DeaFileList);
            Assert.NotNull(none.Hc32RamCodeFileList);
        }

        /// <summary>
        /// Job 2: the page selects the first chip while it is built (parent links set), and
        /// ShowIcInfo moves to a chip of another maker and series, the algorithm page following.
        /// </summary>
        [Fact]
        public void FormIcSelect_SelectsFirstChipThenSavedOne()
        {
            PackFile pack = ParseShipped();
            GlobalInfo g = NewGlobal(pack);
            FormFlmConfig flm = new FormFlmConfig(g);
            FormIcSelect page = new FormIcSelect(main, flm);

            IcManufactor first = g.IcManufList[0];
            Assert.Same(first, g.CurrentIcManuf);
            Assert.Same(first.IcSerials[0], g.CurrentIcSerial);
            Assert.Same(first.IcSerials[0].IcModels[0], g.CurrentIcModel);
            Assert.Same(g.CurrentIcSerial, g.CurrentIcModel.IcSerial);
            Assert.Same(g.CurrentIcManuf, g.CurrentIcSerial.IcManufactor);

            foreach (string name in new[] { "HC32E102", "NV32F103RB" })
            {
                IcModel target = FindModel(pack, name);
                page.ShowIcInfo(InfoOf(target.IcSerial.IcManufactor, target.IcSerial, target));
                Assert.Same(target, g.CurrentIcModel);
                Assert.Same(target.IcSerial, g.CurrentIcSerial);
                Assert.Same(target.IcSerial.IcManufactor, g.CurrentIcManuf);
                Assert.Equal(target.ElfList.Select(e => e.ToString()), flm.GetAllElfFileInfo().Select(e => e.ToString()));
            }

            // an unknown chip leaves the selection as it is
            IcModel before = g.CurrentIcModel;
            page.ShowIcInfo(new IcInfo { IcManufacturer = 99 }, false);
            Assert.Same(before, g.CurrentIcModel);
            page.Dispose();
            flm.Dispose();
        }

        /// <summary>Job 3: the FLM's FlashDevice record is read through the ELF symbol table.</summary>
        [Fact]
        public void Flm_Parse_ReadsFlashDevice()
        {
            FLM flm = new FLM(DataFile("TEST32F1_64.FLM"));
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, flm.Parse());
            Assert.Equal("TEST32F1 64kB Flash", flm.flm_info.DevName);
            Assert.Equal(1, flm.flm_info.DevType);
            Assert.Equal(0x08000000u, flm.flm_info.support_addr);
            Assert.Equal(0x10000u, flm.flm_info.support_size);
            Assert.Equal(0x400u, flm.flm_info.PageSize);
            Assert.Equal(new[] { 0x400u, 0u, 0x800u, 0x8000u }, flm.flm_info.Sectors.SelectMany(s => s));
            Assert.Equal(FlmFwType.Flash, flm.fWType);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("NoDevice.FLM")]
        [InlineData("missing.FLM")]
        public void Flm_Parse_RejectsNonElfAndElfWithoutFlashDevice(string name)
        {
            string path = name == null ? Path.Combine(dir, "text.FLM") : DataFile(name);
            if (name == null)
                File.WriteAllText(path, new string('x', 400));
            Assert.Equal(ApplicationStatus.CMD_SENDFILE_LOAD_ELF_ERROR, new FLM(path).Parse());
        }

        /// <summary>A .pdsc read with its FLM and .dea beside it: an algorithm without "default" counts as 0.</summary>
        [Fact]
        public void Pdsc_AlgorithmWithoutDefault_IsRead()
        {
            string folder = Path.Combine(dir, "TEST", "TEST32F1");
            Directory.CreateDirectory(folder);
            File.Copy(DataFile("TEST32F1_64.FLM"), Path.Combine(folder, "TEST32F1_64.FLM"));
            File.WriteAllText(Path.Combine(folder, "TEST32F1.dea"), "");
            File.WriteAllText(Path.Combine(folder, "TEST32F1.pdsc"), "<package><devices><family Dfamily=\"TEST32F1\"><processor Dcore=\"Cortex-M3\"/>"
                + "<memory id=\"IROM1\" start=\"0x08000000\" size=\"0x10000\"/><algorithm name=\"Flash/TEST32F1_64.FLM\" start=\"0x08000000\" size=\"0x10000\"/>"
                + "<device Dname=\"TEST32F103C8\"/></family></devices></package>");
            IcModel model = new XMLFileResolve().GetIcInfo(dir).Single().IcSerials.Single().IcModels.Single();
            Assert.Equal("TEST32F103C8", model.ToString());
            ElfFileInFo elf = model.ElfList.Single();
            Assert.Equal("TEST32F1_64.FLM", elf.ToString());
            Assert.Equal(0, elf.Id);
            Assert.Equal(FlmFwType.Flash, elf.Type);
        }

        /// <summary>
        /// Answers the next file dialog (Mono's own dialog form) with a path, as a user typing it
        /// into the file name box and pressing Open.
        /// </summary>
        private static void AnswerFileDialog(string path)
        {
            WhenShown(x => x.GetType().Name == "DialogForm", f =>
            {
                BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
                object dlg = f.GetType().GetField("owner", bf).GetValue(f);
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", bf).GetValue(dlg)).Text = path;
                typeof(Control).GetMethod("OnClick", bf).Invoke(typeof(FileDialog).GetField("openSaveButton", bf).GetValue(dlg), new object[] { EventArgs.Empty });
            });
        }

        /// <summary>
        /// Job 3 on the algorithm page: "add FLM" with a user FLM of the model's flash range puts it
        /// in that range's group, picked first, with its data kept under the same name; the
        /// option-byte algorithm keeps its own group. A file without FlashDevice adds nothing.
        /// </summary>
        [Fact]
        public void FlmPage_AddFlmButton_UserFlmGroupedWithSameRange()
        {
            PackFile pack = ParseShipped();
            GlobalInfo g = NewGlobal(pack);
            g.CurrentIcModel = FindModel(pack, "NV32F103C8");
            FormFlmConfig page = new FormFlmConfig(g);
            // The page is not shown, so the click goes through OnClick as the button raises it.
            Control add = page.Controls.Find("btn_addFlmFile", true)[0];
            MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

            AnswerFileDialog(DataFile("TEST32F1_64.FLM"));
            click.Invoke(add, new object[] { EventArgs.Empty });
            Assert.Equal(new[] { "TEST32F1_64.FLM", "NV32F1xx_64.FLM", "NV32F1xx_OPT.FLM" },
                page.Controls.Find("panel_AddrGroup", true)[0].Controls.Cast<Control>().SelectMany(b => b.Controls.Cast<Control>()).Select(r => ((ElfFileInFo)r.Tag).ToString()));
            Assert.Equal(new[] { "TEST32F1_64.FLM", "NV32F1xx_OPT.FLM" }, page.GetAllElfFileInfo().Select(e => e.ToString()));
            ElfFileInFo user = g.UserAddElfFileList.Single();
            Assert.Equal(0x08000000u, user.Start);
            Assert.Equal(0x10000u, user.Size);
            Assert.Equal(File.ReadAllBytes(DataFile("TEST32F1_64.FLM")), g.UserAddElfList.Single(f => f.ToString() == user.ToString()).Data);

            AnswerFileDialog(DataFile("NoDevice.FLM"));
            click.Invoke(add, new object[] { EventArgs.Empty });
            Assert.Single(g.UserAddElfFileList);
            Assert.Single(g.UserAddElfList);
            page.Dispose();
        }

        /// <summary>
        /// FindElfOfFw through GlobalInfo.FilterElfFileInfo: a firmware range gets the algorithm
        /// that covers all of it; a range running past the flash end (listed first) gets none.
        /// </summary>
        [Fact]
        public void FilterElf_PicksAlgorithmCoveringFirmware()
        {
            PackFile pack = ParseShipped();
            GlobalInfo g = NewGlobal(pack);
            IcModel c8 = FindModel(pack, "NV32F103C8");
            g.UserSelectFileList = c8.ElfList;
            g.FwList = new List<FirmWareInfoObj>
            {
                new FirmWareInfoObj { FwStartAddr = 0x0800FF00, FwSize = 0x200 },
                new FirmWareInfoObj { FwStartAddr = 0x1FFFF800, FwSize = 0x10 },
                new FirmWareInfoObj { FwStartAddr = 0x08000100, FwSize = 0x200 }
            };
            g.FilterElfFileInfo();
            Assert.Equal(new[] { "NV32F1xx_OPT.FLM", "NV32F1xx_64.FLM" }, g.UserElfFileList.Select(e => e.ToString()));
        }
    }
}
