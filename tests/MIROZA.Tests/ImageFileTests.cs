/*
 * Builds .apgf image files through the FormRemotrFileP400 page or P400RemoteFile.Pack, then checks
 * them with P400RemoteFile.Pars and by deciphering the raw bytes. NewGlobal gives an empty
 * configuration, SelectChip registers one maker, series and model with an algorithm and a DEA
 * file, and AddFw puts a BIN entry into g.FwList; packing must come after all three. Page tests
 * call private click handlers by reflection and pump Windows messages until the page's
 * BackgroundWorker is idle, while a timer closes any message box. Other tests cover pack errors,
 * SN binding, sending with no device, and the cipher routines on their own.
 */
using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using MIROZA.FWInfo;
using MIROZA.SolleTro;
using MIROZA.SubForm.ControlAbout;
using MIROZA.SubForm.FunctionConfigForm;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Utils = MIROZA.SolleTro.Utils;

namespace MIROZA.Tests
{
    /// <summary>
    /// Image file page (issue 6): an .apgf is generated through the page and P400RemoteFile.Pack,
    /// and read back with P400RemoteFile.Pars.
    /// </summary>
    public class ImageFileTests : TestForms
    {
        /// <summary>
        /// 48 hex digits, i.e. 24 bytes, the length the SN tests compare against
        /// RemotlSerialNumList.
        /// </summary>
        private const string GoodSn = "0102030405060708090A0B0C0D0E0F101112131415161718";
        /// <summary>
        /// A fixed seed makes the random firmware, algorithm, DEA and key bytes the same on every
        /// run.
        /// </summary>
        private readonly Random rnd = new Random(6);

        #region helpers

        /// <summary>
        /// One chip for SelectChip; its ROM range also serves as its algorithm's range.
        /// </summary>
        private class Chip
        {
            public string Maker, Model, Flm;
            public ushort MakerId, SerialId, ModelId;
            public uint RomStart, RomSize;
        }

        /// <summary>
        /// The two chips differ in every ID and in ROM layout, so a round trip cannot pass by
        /// reading the same values back for both.
        /// </summary>
        private static readonly Chip ChipA = new Chip { Maker = "ACME", Model = "ACM32F103", Flm = "ACM32F1_64.FLM", MakerId = 1, SerialId = 1, ModelId = 3, RomStart = 0x08000000, RomSize = 0x10000 };
        private static readonly Chip ChipB = new Chip { Maker = "BETA", Model = "BT8051K8", Flm = "BT8K.FLM", MakerId = 2, SerialId = 4, ModelId = 7, RomStart = 0x0, RomSize = 0x2000 };

        private byte[] Rnd(int n)
        {
            byte[] b = new byte[n];
            rnd.NextBytes(b);
            return b;
        }

        private GlobalInfo NewGlobal()
        {
            // Lists and configs are set to empty or Blank values so that every test starts from
            // the same state.
            GlobalInfo g = NewMain();
            g.ParameterConfigObj = new ParameterConfigObj();
            g.ConfigInfo = g.LogInfo;
            g.IcManufList = new List<IcManufactor>();
            g.FwList = new List<FirmWareInfoObj>();
            g.UserSelectFileList = new List<ElfFileInFo>();
            g.PackFileElfList = new List<ElFFile>();
            g.DeaFileList = new List<ElFFile>();
            g.BasicConfig = Blank<BasicConfig>();
            g.AdviceConfig = Blank<AdviceConfig>();
            g.FileLimitInfo = Blank<FileLimitInfo>();
            return g;
        }

        /// <summary>Chooses a chip the way the chip page does, with one algorithm and a DEA file.</summary>
        private IcModel SelectChip(GlobalInfo g, Chip c)
        {
            IcManufactor m = new IcManufactor();
            m.SetName(c.Maker);
            // The pack is read, its ID set, and assigned back; the series pack below is handled
            // the same way.
            var mp = m.IcManufactorPack;
            mp.IcManufactorID = c.MakerId;
            m.IcManufactorPack = mp;
            IcSerial s = new IcSerial();
            var sp = s.IcSerialPack;
            sp.IcSerialID = c.SerialId;
            s.IcSerialPack = sp;
            IcModel model = new IcModel();
            model.SetDcore("Cortex-M0");
            model.SetIcModelID(c.ModelId);
            model.SetIcModelName(c.Model);
            model.SetDeaNameStruct(c.Model + ".dea");
            model.IRamList.Add(new IRAM { StartAddr = 0x20000000, Size = 0x2000 });
            model.IRomList.Add(new IROM { StartAddr = c.RomStart, Size = c.RomSize });
            // The algorithm's range equals the ROM range, so firmware inside ROM also lies inside
            // the algorithm.
            model.ElfList.Add(new ElfFileInFo { Id = 1, Path = Utils.PackStr(c.Flm, 50), Start = c.RomStart, Size = c.RomSize });
            s.IcModels.Add(model);
            m.IcSerials.Add(s);
            g.IcManufList.Add(m);
            g.AdjustmentSuperior();
            g.CurrentIcManuf = m;
            g.CurrentIcSerial = s;
            g.CurrentIcModel = model;
            // The user's algorithm choice starts as a copy of the chip's list; the round-trip test
            // clears it for the second chip.
            g.UserSelectFileList = new List<ElfFileInFo>(model.ElfList);
            // 300 random bytes of algorithm data, which the round-trip test looks for right after
            // the firmware.
            g.PackFileElfList.Add(new ElFFile { Data = Rnd(300), FileInfo = new ElfFileDataInfo { Path = Utils.PackStr(c.Flm, 50) } });
            g.DeaFileList.Add(new ElFFile { Data = Rnd(40), FileInfo = new ElfFileDataInfo { Path = Utils.PackStr(c.Model + ".dea", 50) } });
            // IcInfo is taken only after the current maker, series and model have been set.
            g.IcInfo = g.GetIcInfo();
            return model;
        }

        private FirmWareInfoObj AddFw(GlobalInfo g, uint start, byte[] data, Chip c)
        {
            // The entry's range is the chip's whole ROM with an inclusive end, e.g. 0x08000000 to
            // 0x0800FFFF for ChipA, whatever start is given.
            FirmWareInfoObj fw = new FirmWareInfoObj
            {
                FileType = FwFileType.BIN,
                FwFileName = "fw" + start.ToString("X") + ".bin",
                FwFullPath = Path.Combine(dir, "fw.bin"),
                FwDirPath = dir,
                FwStartAddr = start,
                FwSize = (uint)data.Length,
                FwSpaceSize = (uint)data.Length,
                FwDataBuffer = data,
                AddrRanage = new AddrRanage { id = 0, minAddr = c.RomStart, maxAddr = c.RomStart + c.RomSize - 1 },
                UserAddOptionByte = new List<OptionByteModel>()
            };
            g.FwList.Add(fw);
            return fw;
        }

        private static void Pump(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Runs the message loop in 5 ms steps until done holds or 20 s pass; a timeout does
            // not fail here, the caller's next assertion does.
            while (!done() && sw.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // One more pass handles the messages posted while the wait was ending.
            Application.DoEvents();
        }

        private void AssertLogged(string text)
        {
            // Log text can arrive after the worker ends, so messages are pumped until the text
            // appears.
            Pump(() => log.Text.Contains(text));
            Assert.Contains(text, log.Text);
        }

        private FormRemotrFileP400 NewPage(GlobalInfo g)
        {
            // null parameter and HID objects are enough for generating files; the send test passes
            // real ones.
            FormRemotrFileP400 page = new FormRemotrFileP400(main, g, null, null);
            IntPtr h = page.Handle;
            return page;
        }

        /// <summary>Presses "generate" and waits for the page's worker; message boxes are closed and counted.</summary>
        private int Generate(FormRemotrFileP400 page, string folder, string name)
        {
            ((TextBox)Priv(page, "txb_FilePath")).Text = folder;
            ((TextBox)Priv(page, "txb_fileName")).Text = name;
            int boxes = 0;
            // A WinForms timer ticks on the UI thread, so it fires while Pump runs DoEvents or
            // while a message box runs its own modal loop. It closes and counts every open form
            // other than main and page.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f != main && f != page) { boxes++; f.Close(); }
            };
            closer.Start();
            // The private click handler is called directly; it starts bgWork_GenerateFile, which
            // is awaited next.
            typeof(FormRemotrFileP400).GetMethod("btn_GenerateFile_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(page, new object[] { null, EventArgs.Empty });
            BackgroundWorker bg = (BackgroundWorker)Priv(page, "bgWork_GenerateFile");
            Pump(() => !bg.IsBusy);
            closer.Stop();
            return boxes;
        }

        private P400FileModel ReadBack(GlobalInfo g, string file)
        {
            P400RemoteFile remote = new P400RemoteFile(g);
            // Pars must succeed before GetP400FileModel holds the parsed model.
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, remote.Pars(file));
            return remote.GetP400FileModel();
        }

        private static unsafe byte[] DecryptWhole(byte[] file)
        {
            // The first 512 bytes are read without deciphering, and everything after them is
            // deciphered.
            byte[] body = file.Skip(512).ToArray();
            // The 256-byte key is read from offset 20 + 4 + 4 + 20 = 48 of the plain header.
            byte[] key = file.Skip(20 + 4 + 4 + 20).Take(256).ToArray();
            fixed (byte* pb = body)
            fixed (byte* pk = key)
                P400Encryption.belmeza_prog_file_decrypt(pk, pb, (uint)body.Length, 512u);
            // Header plus plain body, so offsets read from the header index straight into the
            // result.
            return file.Take(512).Concat(body).ToArray();
        }

        #endregion

        [Fact]
        public void Header_And_Directory_Have_The_Sizes_The_File_Format_Needs()
        {
            // Marshalled sizes must match the file layout byte for byte, since every later offset
            // is computed from them.
            Assert.Equal(512, Marshal.SizeOf(typeof(FileTop)));
            Assert.Equal(1024, Marshal.SizeOf(typeof(PackFileInfo)));
            Assert.Equal(50, Marshal.SizeOf(typeof(CEAFileInfo)));
            Assert.Equal(50, Marshal.SizeOf(typeof(BootCodeFileInfo)));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void Generate_Then_Parse_Gives_Back_The_Config_For_Two_Chips(int which)
        {
            // which selects the chip and shifts every checked value, so the two runs write
            // different bytes.
            Chip c = which == 0 ? ChipA : ChipB;
            GlobalInfo g = NewGlobal();
            SelectChip(g, c);
            byte[] fwData = Rnd(which == 0 ? 256 : 777);
            AddFw(g, c.RomStart, fwData, c);
            BasicConfig basic = Blank<BasicConfig>();
            basic.FlashEraseMethod = (byte)(1 + which);
            basic.Buzzer = 1;
            basic.ProgrameTimesMax = 1000u + (uint)which;
            basic.CheckValue = 0xABCDu;
            g.BasicConfig = basic;
            AdviceConfig advice = Blank<AdviceConfig>();
            advice.JumpModel.Time = 77u + (uint)which;
            // Cea.Enable follows which, and the file's CEA count is expected to equal it.
            advice.Cea.Enable = (byte)which;
            advice.Cea.Addr = 0x1234u;
            g.AdviceConfig = advice;
            g.CeaPath = "x.cea";
            g.CeaData = new List<byte>(Rnd(24));
            // With nothing picked on the algorithm page, the chip's own algorithm list serves.
            if (which == 1)
                g.UserSelectFileList.Clear();

            FormRemotrFileP400 page = NewPage(g);
            ((TextBox)Priv(page, "txb_FileDesc")).Text = "desc " + c.Model;
            // The page writes the file into dir as the model name plus P400RemoteFile.suffix.
            Generate(page, dir, c.Model);

            string file = Path.Combine(dir, c.Model + P400RemoteFile.suffix);
            Assert.True(File.Exists(file), log.Text);
            P400FileModel read = ReadBack(g, file);
            Assert.Equal(c.Model, Utils.GetStrOfBufferDelSpace(read.IcInfo.IcModelName));
            Assert.Equal(new[] { c.MakerId, c.SerialId, c.ModelId }, new[] { read.IcInfo.IcManufacturer, read.IcInfo.IcSerial, read.IcInfo.IcModel });
            // Both configs are compared as raw struct bytes, so every field must survive the round
            // trip.
            Assert.Equal(Utils.StructToBytes(basic), Utils.StructToBytes(read.BasicConfig));
            Assert.Equal(Utils.StructToBytes(advice), Utils.StructToBytes(read.AdviceConfig));
            // FileDesc is a fixed buffer padded with zeros, and the zeros are removed before
            // comparing.
            Assert.Equal("desc " + c.Model, System.Text.Encoding.UTF8.GetString(read.FileLimitInfo.FileDesc).Replace("\0", ""));
            Assert.Equal(0, read.FileLimitInfo.BindMark);

            // Data starts after the last table: the firmware first, then the algorithm.
            byte[] whole = DecryptWhole(File.ReadAllBytes(file));
            // The data area begins where the Hc32RamCode table ends. For ChipA the 256 firmware
            // bytes come first and the 300 algorithm bytes follow at data + 256.
            int data = (int)(read.PackFileInfo.Hc32RamCode.FileOffset + read.PackFileInfo.Hc32RamCode.FileInfoSize);
            Assert.Equal(fwData, whole.Skip(data).Take(fwData.Length));
            Assert.Equal(g.PackFileElfList[0].Data, whole.Skip(data + fwData.Length).Take(300));
            Assert.Equal((uint)which, read.PackFileInfo.Cea.FileNum);

            // The page prints the read config with the chip's name.
            ConfigShowUtil.ShowP400FileModelConfig(read, g);
            // ShowP400FileModelConfig writes to the log, which AssertLogged pumps until the model
            // line appears.
            AssertLogged(ControlShowValue.Cfg_IcModelName + c.Model);
        }

        [Fact]
        public void Hidden_Config_And_Custom_Password_Are_Kept_In_The_File()
        {
            GlobalInfo g = NewGlobal();
            SelectChip(g, ChipA);
            AddFw(g, ChipA.RomStart, Rnd(64), ChipA);
            FormRemotrFileP400 page = NewPage(g);
            ((CheckBox)Priv(page, "cb_hideConfig")).Checked = true;
            // Without a remote SN list a password binds to the connected device; the list keeps
            // the device out.
            ((CheckBox)Priv(page, "cb_RemoteFile")).Checked = true;
            ((RichTextBox)Priv(page, "rtb_DevSN")).Text = GoodSn;
            ((ComboBox)Priv(page, "cmb_PasswordModel")).SelectedIndex = 2;
            ((TextBox)Priv(page, "txb_password")).Text = "123456";
            // Hidden config, an SN list and password mode 2 were all set on the page's private
            // controls above.
            Generate(page, dir, "hidden");

            string file = Path.Combine(dir, "hidden.apgf");
            Assert.True(File.Exists(file), log.Text);
            P400FileModel read = ReadBack(g, file);
            // The page then shows only the "config hidden" note for this file.
            Assert.True(ConvertValue.ByteFlagToBool(read.FileLimitInfo.ConfigIsRead));
            // FileEncryptionEnable keeps the chosen password mode, index 2.
            Assert.Equal(2, read.FileLimitInfo.FileEncryptionEnable);
            // The six password digits are stored as byte values 1 to 6 rather than ASCII, and the
            // rest of the 12-byte field stays zero.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 0, 0, 0, 0, 0, 0 }, read.FileLimitInfo.FilePassWord);
        }

        [Fact]
        public void Tampered_Key_Is_Not_Detected_But_The_Config_Reads_Back_Wrong()
        {
            GlobalInfo g = NewGlobal();
            SelectChip(g, ChipA);
            AddFw(g, ChipA.RomStart, Rnd(64), ChipA);
            // Pack is called without the page, so no dialog or worker is involved.
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, new P400RemoteFile(g).Pack(dir, "t"));
            string file = Path.Combine(dir, "t.apgf");
            byte[] bytes = File.ReadAllBytes(file);
            // Offset 48 + 7 is byte 7 of the key; flipping bit 0x40 there changes the key used to
            // decipher everything after the header.
            bytes[20 + 4 + 4 + 20 + 7] ^= 0x40;    // one byte of the header's key
            File.WriteAllBytes(file, bytes);

            // No checksum is checked: parsing succeeds, the chip is no longer the one written.
            P400FileModel read = ReadBack(g, file);
            // The model name is read through the changed key, so it no longer matches.
            Assert.NotEqual(ChipA.Model, Utils.GetStrOfBufferDelSpace(read.IcInfo.IcModelName));
        }

        [Fact]
        public void Hc32_Ram_Code_Entries_Point_At_Their_Own_Data()
        {
            Chip hc = new Chip { Maker = "HC32", Model = "HC32F003", Flm = "HC32F003.FLM", MakerId = 9, SerialId = 1, ModelId = 1, RomStart = 0, RomSize = 0x4000 };
            GlobalInfo g = NewGlobal();
            IcModel model = SelectChip(g, hc);
            // RamCodeVer 5 and a RAM address are set on the model after SelectChip has built it.
            model.Hc32RamCode = new Hc32RamCodeConfig { RamCodeVer = 5, RamAdd = 0x20000000 };
            // Three RAM code files are listed; two names begin with 5_ and one with 6_.
            foreach (string name in new[] { "5_erase.bin", "5_write.bin", "6_other.bin" })
                g.Hc32RamCodeFileList.Add(new MIROZA.EntityClass.HC32FileOperate.Hc32RamCodeFileInfo
                {
                    Info = new MIROZA.EntityClass.HC32FileOperate.Hc32RamCodeFileHead { Path = Utils.PackStr(name, 50) },
                    Data = Rnd(100 + name.Length)
                });
            AddFw(g, 0, Rnd(64), hc);
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, new P400RemoteFile(g).Pack(dir, "hc"));

            byte[] whole = DecryptWhole(File.ReadAllBytes(Path.Combine(dir, "hc.apgf")));
            // P400FileModel is read from just after the 512-byte header, and BytesToStuct moves
            // pos past it.
            int pos = 512;
            P400FileModel read = (P400FileModel)Utils.BytesToStuct(whole, typeof(P400FileModel), ref pos);
            // Two of the three files are expected in the table, and they must be the first two
            // listed.
            Assert.Equal(2u, read.PackFileInfo.Hc32RamCode.FileNum);
            // pos moves to the table, and each entry read advances it to the next; every entry's
            // Offset and FileSize must point at that file's own bytes.
            pos = (int)read.PackFileInfo.Hc32RamCode.FileOffset;
            for (int i = 0; i < 2; i++)
            {
                Hc32RamCodeInfo info = (Hc32RamCodeInfo)Utils.BytesToStuct(whole, typeof(Hc32RamCodeInfo), ref pos);
                Assert.Equal(g.Hc32RamCodeFileList[i].Data, whole.Skip((int)info.Offset).Take((int)info.FileSize));
            }
        }

        [Fact]
        public void No_Firmware_Is_Reported()
        {
            GlobalInfo g = NewGlobal();
            SelectChip(g, ChipA);
            // An empty firmware list is refused, and no file is written.
            Assert.Equal(ApplicationStatus.CMD_SENDFILE_NONE, new P400RemoteFile(g).Pack(dir, "n"));
            Assert.False(File.Exists(Path.Combine(dir, "n.apgf")));
        }

        [Fact]
        public void No_Legal_Range_Is_Reported()
        {
            GlobalInfo g = NewGlobal();
            SelectChip(g, ChipA);
            // ROM, algorithm and selection lists are all cleared, so the chip has no legal range
            // left.
            g.CurrentIcModel.IRomList.Clear();
            g.CurrentIcModel.ElfList.Clear();
            g.UserSelectFileList.Clear();
            AddFw(g, ChipA.RomStart, Rnd(64), ChipA);
            Assert.Equal(ApplicationStatus.CMD_LEGAL_RANAGE_NULL, new P400RemoteFile(g).Pack(dir, "r"));
            Assert.False(File.Exists(Path.Combine(dir, "r.apgf")));
        }

        [Fact]
        public void Firmware_Outside_The_Ranges_Is_Reported()
        {
            GlobalInfo g = NewGlobal();
            SelectChip(g, ChipB);
            // ChipB's ROM ends at 0x1FFF, and 64 bytes from 0x1FF0 reach 0x202F, 0x30 bytes past
            // it.
            AddFw(g, ChipB.RomStart + ChipB.RomSize - 16, Rnd(64), ChipB);
            ApplicationStatus status = new P400RemoteFile(g).Pack(dir, "o");
            Assert.Equal(ApplicationStatus.CMD_SENDFILE_ADDR_RANGE_ERROR, status);
            // The status name is also expected in the log.
            AssertLogged(status.ToString());
            Assert.False(File.Exists(Path.Combine(dir, "o.apgf")));
        }

        [Fact]
        public void Overlapping_Firmware_Is_Reported()
        {
            GlobalInfo g = NewGlobal();
            SelectChip(g, ChipA);
            AddFw(g, ChipA.RomStart, Rnd(256), ChipA);
            // The first entry covers 0x08000000 to 0x080000FF and the second starts at 0x08000080,
            // so 0x80 bytes overlap.
            AddFw(g, ChipA.RomStart + 0x80, Rnd(256), ChipA);
            ApplicationStatus status = new P400RemoteFile(g).Pack(dir, "v");
            Assert.Equal(ApplicationStatus.CMD_SENDFILE_ADDR_OVERLAP_ERROR, status);
            AssertLogged(status.ToString());
            Assert.False(File.Exists(Path.Combine(dir, "v.apgf")));
        }

        [Fact]
        public void Page_Reports_A_Missing_Folder_And_An_Empty_Name()
        {
            GlobalInfo g = NewGlobal();
            SelectChip(g, ChipA);
            AddFw(g, ChipA.RomStart, Rnd(64), ChipA);
            FormRemotrFileP400 page = NewPage(g);

            // Each attempt should stop at its check and only log, so dir stays empty.
            Generate(page, Path.Combine(dir, "missing"), "a");
            AssertLogged(ControlShowValue.Log_FilePath_None);
            Generate(page, dir, "");
            AssertLogged(ControlShowValue.Log_FileName_Null);
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void Page_Rejects_A_Bad_SN_Line_And_Binds_A_Loaded_SN_List()
        {
            GlobalInfo g = NewGlobal();
            SelectChip(g, ChipA);
            AddFw(g, ChipA.RomStart, Rnd(64), ChipA);
            FormRemotrFileP400 page = NewPage(g);
            ((CheckBox)Priv(page, "cb_RemoteFile")).Checked = true;
            RichTextBox sn = (RichTextBox)Priv(page, "rtb_DevSN");

            // Lines are added as the "load SN file" button adds them, each with a newline.
            sn.AppendText(GoodSn + "\r\n");
            // 12AB is 2 bytes against GoodSn's 24, so the list is refused.
            sn.AppendText("12AB\r\n");
            // Exactly one message box is expected for the bad line.
            Assert.Equal(1, Generate(page, dir, "bad"));
            AssertLogged(ControlShowValue.CMD_SN_NULL);
            Assert.False(File.Exists(Path.Combine(dir, "bad.apgf")));

            sn.Clear();
            sn.AppendText(GoodSn + "\r\n");
            // With a valid list no message box appears, and the file is written.
            Assert.Equal(0, Generate(page, dir, "sn"));
            P400FileModel read = ReadBack(g, Path.Combine(dir, "sn.apgf"));
            // Binding is on and the list holds one SN, stored as its 24 raw bytes.
            Assert.Equal(1, read.FileLimitInfo.BindMark);
            Assert.Equal(1, read.FileLimitInfo.RemoteSerialNum);
            Assert.Equal(Utils.StrHexArrToBytes(GoodSn), read.FileLimitInfo.RemotlSerialNumList.Take(24));
        }

        [Fact]
        public void Page_Reports_A_Failed_Send_And_An_Unreadable_File()
        {
            GlobalInfo g = NewGlobal();
            // No device is connected, so the send fails at its start command.
            ManageHid hid = new ManageHid();
            FormRemotrFileP400 page = new FormRemotrFileP400(main, g, new GetOrSetParameter(hid, g.ParameterConfigObj, null), hid);
            IntPtr h = page.Handle;
            BackgroundWorker bg = (BackgroundWorker)Priv(page, "bgWork_SendFile");
            // s.apgf holds 100 random bytes and gone.apgf is never created, so the two sends fail
            // in different ways.
            File.WriteAllBytes(Path.Combine(dir, "s.apgf"), Rnd(100));
            foreach (string name in new[] { "s.apgf", "gone.apgf" })
            {
                ((TextBox)Priv(page, "txb_BELMEZAFilePath")).Text = Path.Combine(dir, name);
                typeof(FormRemotrFileP400).GetMethod("btn_SendFile_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                // Each send waits for bgWork_SendFile to finish before the next path is set.
                Pump(() => !bg.IsBusy);
            }
            AssertLogged(ControlShowValue.CMD_DEV_CLOSE);
            AssertLogged("gone.apgf");
        }

        [Fact]
        public unsafe void Cipher_Decrypt_Inverts_Encrypt_For_A_Longer_Suffix_And_The_Key_Matters()
        {
            // A 256-byte key and 3000 bytes of data, enciphered in place with the same last
            // argument that DecryptWhole uses.
            byte[] key = Rnd(256);
            byte[] plain = Rnd(3000);
            byte[] enc = (byte[])plain.Clone();
            fixed (byte* pk = key)
            fixed (byte* pd = enc)
                P400Encryption.belmeza_prog_file_encryptt(pk, pd, (uint)enc.Length, 512u);
            Assert.NotEqual(plain, enc);

            // 1024 random bytes follow the ciphertext, and the first 3000 deciphered bytes must
            // still equal the plain text.
            byte[] longer = enc.Concat(Rnd(1024)).ToArray();
            fixed (byte* pk = key)
            fixed (byte* pd = longer)
                P400Encryption.belmeza_prog_file_decrypt(pk, pd, (uint)longer.Length, 512u);
            Assert.Equal(plain, longer.Take(plain.Length));

            byte[] key2 = (byte[])key.Clone();
            // One bit of key byte 200 is flipped before the same data is enciphered again.
            key2[200] ^= 1;
            byte[] enc2 = (byte[])plain.Clone();
            fixed (byte* pk = key2)
            fixed (byte* pd = enc2)
                P400Encryption.belmeza_prog_file_encryptt(pk, pd, (uint)enc2.Length, 512u);
            // More than 3000 * 9 / 10 = 2700 of the 3000 positions must differ between the two
            // ciphertexts.
            Assert.True(enc.Zip(enc2, (a, b) => a != b).Count(d => d) > plain.Length * 9 / 10);
        }
    }
}
