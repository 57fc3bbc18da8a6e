/*
 * xUnit tests for the function-config page FormConfig and the option-byte page
 * FormConfigOptionByte. NewGlobal sets up a made-up chip model and option-byte layout on the
 * GlobalInfo from NewMain. The page helpers then open a page on the base class's main form and
 * initialise it from that model. Tests set controls through reflection, read results back through
 * the pages' Get methods, and usually compare whole structs as marshalled bytes, so any field that
 * is lost or moved fails. Other tests check that bad entries set CMD_PARAMETER_ERROR and reach the
 * log, and that the config structs keep their marshalled sizes through the Settings byte round
 * trip.
 */
using MIROZA.ControlUser;
using MIROZA.EntityClass;
using MIROZA.FWInfo;
using MIROZA.FileUtils.P400;
using MIROZA.SolleTro;
using MIROZA.SubForm.ControlAbout;
using MIROZA.SubForm.FunctionConfigForm;
using MIROZA.USBHID.USBOperat;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Utils = MIROZA.SolleTro.Utils;

namespace MIROZA.Tests
{
    /// <summary>
    /// Function config and option-byte pages (issue 4): values entered on FormConfig and
    /// FormConfigOptionByte come back from their Get methods, bad entries are refused, and the
    /// basic config survives the Settings.BasicData round trip.
    /// </summary>
    public class ConfigTests : TestForms
    {
        /// <summary>
        /// This is the option-byte address of the test model's first register. The second register
        /// is at ObAddr + 2, and the HEX file in OptionBytesReadFromHexAreApplied writes its bytes
        /// here.
        /// </summary>
        private const uint ObAddr = 0x1FFFF800;

        #region helpers

        /// <summary>
        /// A chip whose pack indexes pick the second erase list (with BANK erase), the third check
        /// list (with CRC32) and the second SWD list; option bytes of type "OBT": two 2-byte
        /// registers, the first with a 2-bit choice field and a 4-bit hex field.
        /// </summary>
        private GlobalInfo NewGlobal()
        {
            GlobalInfo g = NewMain();
            // ConfigInfo is given the same log object as LogInfo, so page messages can be checked
            // against log.Text.
            g.ConfigInfo = g.LogInfo;

            IcModel model = new IcModel();
            model.SetIcModelName("CFG32F0");
            IcModelPackStruct p = model.IcModelPack;
            p.Erase = 1; p.CheckType = 2; p.ReadProtectLevel = 1; p.SwdSpeed = 1; p.Voltage = 0;
            // The option-byte range covers the two 2-byte registers, ObAddr through ObAddr + 3.
            p.OptionByteMinAddr = ObAddr; p.OptionByteMaxAddr = ObAddr + 3;
            model.IcModelPack = p;
            // OpType "OBT" matches the name of the OP_IC_Type built below, linking this model to
            // that register layout.
            model.OpType = "OBT";
            g.CurrentIcModel = model;

            // RDP occupies bits 0–1 and offers the values 0, 1 and 3. WDG occupies bits 4–7, and
            // with no description entries it is shown as a hex field.
            bit_band rdp = new bit_band { name = "RDP", offset = "0", width = "2", Desc = "read protection" };
            rdp.Description.Add(new desc { Value = "0", Desc = "level 0" });
            rdp.Description.Add(new desc { Value = "1", Desc = "level 1" });
            rdp.Description.Add(new desc { Value = "3", Desc = "level 2" });
            bit_band wdg = new bit_band { name = "WDG", offset = "4", width = "4", Desc = "" };
            OP_IC_Type t = new OP_IC_Type { Name = "OBT", AddrWidth = 2 };
            // The USER register starts at 0000 and DATA at 00FF. These are the values a freshly
            // built page must return.
            t.Registers.Add(new OP_Register { Name = "USER", Addr = ObAddr.ToString("X"), Value = "0000", BitBands = { rdp, wdg } });
            t.Registers.Add(new OP_Register { Name = "DATA", Addr = (ObAddr + 2).ToString("X"), Value = "00FF" });
            g.OpInfo = new List<OP_IC_Type> { t };
            return g;
        }

        private FormConfig NewConfig(GlobalInfo g)
        {
            // The page is built on the base class's main form, then initialised from the pack set
            // in NewGlobal, so NewGlobal must run first.
            FormConfig f = new FormConfig(main);
            f.InitControlValueBasic(g.CurrentIcModel.IcModelPack);
            return f;
        }

        private FormConfigOptionByte NewOb()
        {
            FormConfigOptionByte f = new FormConfigOptionByte(main);
            // IcModelChange builds the option-byte view for whichever model is current at that
            // moment. SyncedOptionBytesOfAnotherModelRebuildThePage relies on this by swapping the
            // model before and after the call.
            f.IcModelChange();
            return f;
        }

        private static T Ctl<T>(object form, string name)
        {
            // Control fields are looked up by name, including non-public ones. A misspelt name
            // makes GetField return null, and the test then fails with NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        private static void Pick(ComboBox c, byte value)
        {
            // Single throws unless exactly one list item has the value. Picking a value that the
            // model's list does not offer therefore fails the test instead of silently selecting
            // nothing.
            c.SelectedItem = c.Items.Cast<ControlParameter>().Single(x => x.Value == value);
        }

        private static byte[] Bytes(object s)
        {
            // Comparing whole marshalled structs covers every field, including fixed arrays, in
            // one assertion.
            return Utils.StructToBytes(s);
        }

        /// <summary>An advanced config with every feature on and every field set.</summary>
        private static AdviceConfig FullAdvice()
        {
            AdviceConfig a = new AdviceConfig();
            // The file name is zero-padded to 42 bytes so it marshals at the fixed array size.
            a.JumpModel = new JumpModelCfg { Enable = 1, Model = 2, Current = 3, Aims = 4, Time = 500, Name = Utils.PackStr("next.apgf", 42) };
            a.RollingCode = new RollingCodeCfg { Enable = 1, Length = 3, BigEnable = 1, StartAddr = 0x0800F000, InitialVal = 0xABCDEF, StepVal = 7 };
            a.CustomData = new CustomDataCfg { Enable = 1, BigEnable = 1, Length = 16, StartAddr = 0x0800E000 };
            byte[] constant = new byte[24];
            // Only the first 12 of the 24 constant bytes are set, matching what the page returns,
            // as the UidConstant assertion later in the test shows.
            for (int i = 0; i < 12; i++) constant[i] = (byte)(0xA0 + i);
            a.UidEncryption = new UidEncryptionCfg { UidEncryptionEnabled = 1, UidPwdLen = 8, UidMode = 1, UidAlgorithm = 3, UidPwdStartAddr = 0x0800D000, UidConstant = constant };
            byte[] start = new byte[16], end = new byte[16];
            // Only the first 8 bytes of each 16-byte range are set, matching UidLenght = 8.
            for (int i = 0; i < 8; i++) { start[i] = (byte)i; end[i] = (byte)(0xF0 + i); }
            a.UidRanage = new UidRangeCfg { UidRangeEnable = 1, UidLenght = 8, UidOffsetStart = 2, UidOffsetEnd = 5, UidRangeStart = start, UidRangeEnd = end };
            RandomNumModel[] nums = new RandomNumModel[10];
            nums[0] = new RandomNumModel { StartAddr = 0x08001000, Lenght = 16 };
            // Only 2 of the 10 rows are filled, matching Count = 2. The second row's length of
            // 4096 checks a value wider than one byte.
            nums[1] = new RandomNumModel { StartAddr = 0x08002000, Lenght = 4096 };
            a.Random = new RandomCfg { Enable = 1, Count = 2, RandomNums = nums };
            // Both arrays are created at full size so the struct marshals even though option bytes
            // are not part of this config's comparison.
            a.OptionByte = new OptionByte { Name = new byte[32], OptionBytes = new OptionByteModel[32] };
            // Par3 at the uint maximum checks that the full 32-bit range survives showing on the
            // page and reading back.
            a.Cea = new CeaCfg { Enable = 1, TimeOut = 5, ParT0 = 1, ParT1 = 2, ParT2 = 3, ParT3 = 4, Par0 = 0x11, Par1 = 0x22, Par2 = 0x33, Par3 = 0xFFFFFFFF, Addr = 0x20000000, Size = 64, RamSize = 1024 };
            a.BootCode = new BootCodeCfg { Enable = 1, EndEnable = 2, CacheAddr = 0x20001000, StartAddr = 0x20001001, TimeOut = 9 };
            return a;
        }

        private string WriteFile(string name, params byte[] data)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        #endregion

        #region job 1: function config page

        [Fact]
        public void BasicConfigEnteredOnPageComesBackWithFirmwareCrc()
        {
            GlobalInfo g = NewGlobal();
            FormConfig f = NewConfig(g);
            Ctl<CheckBox>(f, "cb_AutoRemoveReadProt").Checked = true;
            Pick(Ctl<ComboBox>(f, "cmb_FlashEraseMethod"), 3);   // only in the model's erase list 1
            Pick(Ctl<ComboBox>(f, "cmb_NeedCheck"), 2);          // CRC32-MPEG-2
            Pick(Ctl<ComboBox>(f, "cmb_SwdSpeed"), 4);
            Pick(Ctl<ComboBox>(f, "cmb_MachineSignal"), 2);
            Ctl<CheckBox>(f, "cb_Led").Checked = false;
            Ctl<CheckBox>(f, "cb_ProgrameTimesEnable").Checked = true;
            Ctl<TextBox>(f, "txb_ProgrameTimesMax").Text = "5000";
            Ctl<CheckBox>(f, "cb_AutoStartProgrameEnabled").Checked = true;
            Pick(Ctl<ComboBox>(f, "cmb_AutoStartProgrameModel"), 1);
            Ctl<TextBox>(f, "txb_AutoStartProgrameTime").Text = "300";

            var fw = new List<FirmWareInfoObj>
            {
                new FirmWareInfoObj { FwDataBuffer = new byte[] { 1, 2, 3 } },
                new FirmWareInfoObj { FwDataBuffer = new byte[] { 4, 5 } }
            };
            // status goes in as OK and is checked afterwards, because the page reports a bad entry
            // through it rather than by throwing.
            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
            BasicConfig b = f.GetBasicConfig(fw, ref status);

            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, status);
            Assert.Equal(1, b.AutoRemoveReadProt);
            Assert.Equal(3, b.FlashEraseMethod);
            Assert.Equal(2, b.NeedCheck);
            Assert.Equal(4, b.SwdSpeed);
            Assert.Equal(2, b.MachineSignal);
            // The buzzer box is never touched, so the 1 here comes from the page's initial state.
            Assert.Equal(1, b.Buzzer);
            Assert.Equal(0, b.Led);
            Assert.Equal(1, b.ProgrameTimesEnable);
            Assert.Equal(5000u, b.ProgrameTimesMax);
            Assert.Equal(1, b.AutoStartProgrameEnabled);
            Assert.Equal(1, b.AutoStartProgrameModel);
            Assert.Equal(300u, b.AutoStartProgrameTime);
            // The CRC is taken over the firmware buffers joined in list order, {1, 2, 3} then {4,
            // 5}.
            Assert.Equal(CRC32.GetCRC32Mpeg(new byte[] { 1, 2, 3, 4, 5 }), b.CheckValue);

            // the byte sum for "checksum", and no firmware list at start-up
            Pick(Ctl<ComboBox>(f, "cmb_NeedCheck"), 3);
            // For "checksum" the value is the byte sum 1 + 2 + 3 + 4 + 5 = 15.
            Assert.Equal(15u, f.GetBasicConfig(fw, ref status).CheckValue);
            // A null firmware list gives a CheckValue of 0 without raising an error.
            Assert.Equal(0u, f.GetBasicConfig(null, ref status).CheckValue);
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, status);
        }

        [Fact]
        public void AdviceConfigShownOnPageComesBackWithFilesInGlobalInfo()
        {
            GlobalInfo g = NewGlobal();
            FormConfig f = NewConfig(g);
            f.SetCeaFile(WriteFile("alg.cea", 1, 2, 3));
            f.SetBootCodeFile(WriteFile("boot.bin", 9, 8));
            AdviceConfig a = FullAdvice();
            f.ShowAdvice(a);

            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
            AdviceConfig back = f.GetAdviceConfig(ref status);
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, status);
            // Every field of FullAdvice, including all fixed arrays, must survive ShowAdvice
            // followed by GetAdviceConfig.
            Assert.Equal(Bytes(a), Bytes(back));
            // Only the file names are kept in GlobalInfo, not the full paths under dir, together
            // with the bytes read from the files.
            Assert.Equal("alg.cea", g.CeaPath);
            Assert.Equal(new byte[] { 1, 2, 3 }, g.CeaData.ToArray());
            Assert.Equal("boot.bin", g.BootCodePath);
            Assert.Equal(new byte[] { 9, 8 }, g.BootCodeData.ToArray());

            // typed entries: hex with 0x, the UID constant boxes and a new random row
            Ctl<TextBox>(f, "txb_RollingCodeStartAddr").Text = "0x08004000";
            // 24 bytes are given to the UID constant boxes, but only 12 come back.
            Ctl<UidShow>(f, "uidShow_Constant").SetUid(Enumerable.Repeat((byte)0x5A, 24).ToArray());
            f.editRandom_function.SetRandomNums(new List<RandomNumModel> { new RandomNumModel { StartAddr = 0x100, Lenght = 8 } });
            back = f.GetAdviceConfig(ref status);
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, status);
            Assert.Equal(0x08004000u, back.RollingCode.StartAddr);
            // The first 12 bytes come from the boxes, and the remaining 12 are zero.
            Assert.Equal(Enumerable.Repeat((byte)0x5A, 12).Concat(new byte[12]), back.UidEncryption.UidConstant);
            Assert.Equal(1, back.Random.Count);
            // The single row set here replaces the two rows from FullAdvice.
            Assert.Equal(8u, back.Random.RandomNums[0].Lenght);
        }

        [Fact]
        public void RestoredAdviceIsAllOffAndAcceptedAndFilesCleared()
        {
            GlobalInfo g = NewGlobal();
            FormConfig f = NewConfig(g);
            f.SetCeaFile(WriteFile("alg.cea", 1));
            f.ShowAdvice(FullAdvice());
            // Restoring the advanced defaults also clears the CEA file from GlobalInfo, as the
            // null data and empty path show.
            f.RestoreConvertValueAdvice();

            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
            AdviceConfig a = f.GetAdviceConfig(ref status);
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, status);
            // The sum of all enable flags is 0 only when every feature is off.
            Assert.Equal(0, a.JumpModel.Enable + a.RollingCode.Enable + a.CustomData.Enable + a.UidEncryption.UidEncryptionEnabled
                + a.UidRanage.UidRangeEnable + a.Random.Enable + a.Cea.Enable + a.BootCode.Enable);
            Assert.Null(g.CeaData);
            Assert.Equal("", g.CeaPath);
        }

        [Fact]
        public void BadEntriesOfEnabledFeaturesAreRefusedAndLogged()
        {
            GlobalInfo g = NewGlobal();
            FormConfig f = NewConfig(g);
            ApplicationStatus status;

            // empty number: refused while the feature is on, ignored while it is off
            Ctl<TextBox>(f, "txb_ProgrameTimesMax").Text = "";
            status = ApplicationStatus.CMD_STATUS_OK;
            // With the feature off, the empty count box is not validated.
            f.GetBasicConfig(null, ref status);
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, status);
            Ctl<CheckBox>(f, "cb_ProgrameTimesEnable").Checked = true;
            f.GetBasicConfig(null, ref status);
            Assert.Equal(ApplicationStatus.CMD_PARAMETER_ERROR, status);
            // The error message contains the field's label text, so the log tells the user which
            // entry was refused.
            Assert.Contains(Ctl<Label>(f, "lab_ProgrameTimesMax").Text, log.Text);

            // out of range: a 5-byte rolling code, a UID offset past the UID, a random row of
            // length 0, a 33-bit hex address
            var cases = new List<Action<FormConfig>>
            {
                x => { Ctl<CheckBox>(x, "cb_RollingCode").Checked = true; Ctl<TextBox>(x, "txb_RollingCodeLength").Text = "5"; },
                x => { Ctl<CheckBox>(x, "cb_UidRange").Checked = true; Ctl<TextBox>(x, "txb_UidOffsetEnd").Text = "12"; },
                x => { Ctl<CheckBox>(x, "cb_UidRange").Checked = true; Ctl<TextBox>(x, "txb_UidRangeStart").Text = "0102"; },
                x => { Ctl<CheckBox>(x, "cb_Random").Checked = true; },
                x => { Ctl<CheckBox>(x, "cb_CustomData").Checked = true; Ctl<TextBox>(x, "txb_CustomDataStartAddr").Text = "100000000"; },
                x => { Ctl<CheckBox>(x, "cb_UidEncryption").Checked = true; Ctl<UidShow>(x, "uidShow_Constant").SetEnable(true, 12); },
                x => { Ctl<CheckBox>(x, "cb_Cea").Checked = true; },   // no CEA file
            };
            // Each case gets a fresh page, so one bad entry cannot hide whether another is
            // refused.
            foreach (var c in cases)
            {
                FormConfig page = NewConfig(g);
                c(page);
                // status is reset before each call because a refusal leaves it at
                // CMD_PARAMETER_ERROR.
                status = ApplicationStatus.CMD_STATUS_OK;
                page.GetAdviceConfig(ref status);
                Assert.Equal(ApplicationStatus.CMD_PARAMETER_ERROR, status);
            }
        }

        /// <summary>
        /// Emptying a random row's start address (its last character deleted) keeps the row's
        /// range; a valid address typed again is taken.
        /// </summary>
        [Fact]
        public void RandomRowWithEmptiedStartKeepsItsRangeUntilRetyped()
        {
            FormConfig f = NewConfig(NewGlobal());
            f.editRandom_function.SetRandomNums(new List<RandomNumModel> { new RandomNumModel { StartAddr = 0x100, Lenght = 8 } });
            // Row text boxes are found by name with the row index as a suffix, here row 0.
            TextBox start = (TextBox)Ctl<Panel>(f.editRandom_function, "panel_Random").Controls.Find("txb_RandomNumStartAdd0", false)[0];

            start.Text = "";
            // Emptying the box leaves the row at its last valid start address, 0x100.
            Assert.Equal(0x100u, f.editRandom_function.GetRandomNums()[0].StartAddr);
            start.Text = "200";
            // "200" is taken as hex, giving 0x200.
            Assert.Equal(0x200u, f.editRandom_function.GetRandomNums()[0].StartAddr);
            // Editing the start address leaves the row's length of 8 unchanged.
            Assert.Equal(8u, f.editRandom_function.GetRandomNums()[0].Lenght);

            // typing into the clipped row past the range (reached with Tab) stores nothing
            ((TextBox)Ctl<Panel>(f.editRandom_function, "panel_Random").Controls.Find("txb_RandomNumStartAdd1", false)[0]).Text = "300";
            // The list still holds one row, so the text typed into the row-1 box was not stored.
            Assert.Single(f.editRandom_function.GetRandomNums());
        }

        #endregion

        #region job 2: option-byte page

        [Fact]
        public void OptionBytesOfTheModelAreShownAndComeBack()
        {
            GlobalInfo g = NewGlobal();
            FormConfigOptionByte f = NewOb();
            // The address width of 2 comes from AddrWidth of the "OBT" type.
            Assert.Equal(2, f.GetOpAddrWidth());

            OptionByte ob = f.GetOptionByte();
            Assert.Equal(0, ob.Enable);
            Assert.Equal(2, ob.Count);
            // The name field holds "OBT" followed by zero padding.
            Assert.Equal("OBT", Encoding.ASCII.GetString(ob.Name).TrimEnd('\0'));
            // All 32 slots exist although only two registers are used, so the block always
            // marshals at full size.
            Assert.Equal(32, ob.OptionBytes.Length);
            Assert.Equal(new[] { ObAddr, ObAddr + 2 }, ob.OptionBytes.Take(2).Select(x => x.Addr));
            // The register values "0000" and "00FF" are read as hex.
            Assert.Equal(new[] { 0u, 0xFFu }, ob.OptionBytes.Take(2).Select(x => x.Value));

            ob.Enable = 1;
            // 0x0031 puts 1 in the RDP bits 0–1 and 3 in the WDG bits 4–7.
            ob.OptionBytes[0].Value = 0x0031;
            ob.OptionBytes[1].Value = 0x1234;
            f.ShowOptionByte(ob);
            Assert.Equal(Bytes(ob), Bytes(f.GetOptionByte()));

            // each bit field is shown through ShowOpBitDesc: the RDP choice 1 is checked
            RadioButton[] rbs = Controls(f).OfType<RadioButton>().ToArray();
            // Three radio buttons are the RDP choices 0, 1 and 3. WDG has no choices and is shown
            // as a text box instead.
            Assert.Equal(3, rbs.Length);
            // The low two bits of 0x0031 are 1, so the choice labelled "1" is checked.
            Assert.True(rbs.Single(r => r.Text == "1").Checked);
        }

        [Fact]
        public void TwoBitFieldsOfOneOptionByteBothKeepTheirEdits()
        {
            GlobalInfo g = NewGlobal();
            FormConfigOptionByte f = NewOb();
            Controls(f).OfType<RadioButton>().Single(r => r.Text == "3").Checked = true;       // RDP = 3
            // The text box inside a GroupBox is the WDG field, the only bit field without choices.
            TextBox wdg = Controls(f).OfType<TextBox>().Single(t => t.Parent is GroupBox);
            wdg.Text = "a";                                                                      // WDG = 0xA
            Controls(f).OfType<RadioButton>().Single(r => r.Text == "1").Checked = true;       // RDP = 1

            // WDG 0xA in bits 4–7 gives 0xA0 and RDP 1 gives 0x01, so the total is 0x00A1. The
            // later RDP click did not discard the WDG edit.
            Assert.Equal(0x00A1u, f.GetOptionByte().OptionBytes[0].Value);
            wdg.Text = "1b";                                                                     // too wide: cut to 1
            // 0x0011 is WDG 1 shifted into bits 4–7 plus RDP 1.
            Assert.Equal(0x0011u, f.GetOptionByte().OptionBytes[0].Value);
            wdg.Text = "g";                                                                      // not hex: kept
            // The value stays at 0x0011 because non-hex text leaves the field unchanged.
            Assert.Equal(0x0011u, f.GetOptionByte().OptionBytes[0].Value);
        }

        [Fact]
        public void WheelOverTheContentOfATitlePanelAwayFromTheScreenOriginScrollsIt()
        {
            // The host is placed at 300,200 and the panel at 20,30 inside it. Screen and client
            // coordinates therefore differ, and the wheel position must be mapped correctly.
            using (Form host = new Form { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(300, 200) })
            {
                PanelTitle p = new PanelTitle { Location = new System.Drawing.Point(20, 30) };
                p.Panel_Control.AutoScroll = true;
                // A 2000-pixel label makes the content taller than the panel, so there is room to
                // scroll.
                p.Panel_Control.Controls.Add(new Label { Height = 2000 });
                host.Controls.Add(p);
                host.Show();
                // the panel's MouseWheel handler alone (Mono's panel also scrolls a page of its own)
                typeof(PanelTitle).GetMethod("panel_Control_MouseWheel", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(p, new object[] { p.Panel_Control, new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120) });
                // One notch down (delta -120) scrolls the content by 120 pixels.
                Assert.Equal(120, p.Panel_Control.VerticalScroll.Value);
            }
        }

        [Fact]
        public void OptionBytesReadFromHexAreApplied()
        {
            GlobalInfo g = NewGlobal();
            FormConfigOptionByte f = NewOb();
            List<FirmWareInfoObj> list = new List<FirmWareInfoObj>();
            // The bytes 03 00 34 12 at ObAddr are read as the little-endian 16-bit values 0x0003
            // and 0x1234 for the two registers, as the check below confirms.
            string hex = Hex("ob.hex", At(ObAddr, new byte[] { 0x03, 0x00, 0x34, 0x12 }));
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, FileAddOrDel.AddFile(g, ref list, g.CurrentIcModel, new[] { hex }));

            // The option bytes found in the file come out on the first firmware entry.
            f.ApplyOptionByte(list[0].UserAddOptionByte);

            OptionByte ob = f.GetOptionByte();
            // Applying option bytes from a file turns Enable on.
            Assert.Equal(1, ob.Enable);
            Assert.Equal(new[] { 0x0003u, 0x1234u }, ob.OptionBytes.Take(2).Select(x => x.Value));
            // 0x0003 has 3 in the RDP bits, so the choice "3" is checked.
            Assert.True(Controls(f).OfType<RadioButton>().Single(r => r.Text == "3").Checked);
        }

        [Fact]
        public void SyncedOptionBytesOfAnotherModelRebuildThePage()
        {
            // An image file's option bytes are shown after its chip was selected (MainForm.RefreshConfig)
            GlobalInfo g = NewGlobal();
            IcModel withOb = g.CurrentIcModel;
            // The block is taken from a page built while the model with option bytes is current,
            // before the model is switched.
            OptionByte ob = NewOb().GetOptionByte();
            ob.Enable = 1;
            ob.OptionBytes[1].Value = 0x1234;
            IcModel plain = new IcModel();
            plain.SetIcModelName("PLAIN");
            g.CurrentIcModel = plain;
            // This page is created while the plain model is current, so it starts without the
            // "OBT" layout.
            FormConfigOptionByte f = NewOb();

            g.CurrentIcModel = withOb;
            // With the option-byte model current again, ShowOptionByte rebuilds the page for "OBT"
            // and the whole block comes back unchanged.
            f.ShowOptionByte(ob);
            Assert.Equal(Bytes(ob), Bytes(f.GetOptionByte()));

            g.CurrentIcModel = plain;
            f.ShowOptionByte(ob);
            // With the plain model current, the same block is shown as empty, with Count 0.
            Assert.Equal(0, f.GetOptionByte().Count);
        }

        [Fact]
        public void ModelWithoutOptionBytesGivesAnEmptyFullSizeBlock()
        {
            GlobalInfo g = NewGlobal();
            // An empty OpType matches no option-byte type in OpInfo.
            g.CurrentIcModel.OpType = "";
            FormConfigOptionByte f = NewOb();
            OptionByte ob = f.GetOptionByte();
            // Without a matching type, the address width falls back to 1.
            Assert.Equal(1, f.GetOpAddrWidth());
            Assert.Equal(0, ob.Enable + ob.Count);
            // The block still marshals at the full 290 bytes, so callers that store or compare it
            // keep a fixed size.
            Assert.Equal(290, Bytes(ob).Length);
            // For a model without option bytes, ConvertOptionByte ignores the given entries and
            // returns the same empty block as GetOptionByte.
            Assert.Equal(Bytes(f.GetOptionByte()), Bytes(f.ConvertOptionByte(new List<OptionByteModel> { new OptionByteModel { Addr = ObAddr, Value = 1 } })));
        }

        private static IEnumerable<Control> Controls(Control c)
        {
            // The controls are walked depth-first, so fields inside GroupBoxes and panels are
            // found.
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Controls(x))
                    yield return y;
            }
        }

        #endregion

        #region job 3: basic config kept across a restart

        [Fact]
        public void BasicConfigSurvivesTheSettingsBytes()
        {
            GlobalInfo g = NewGlobal();
            FormConfig f = NewConfig(g);
            Pick(Ctl<ComboBox>(f, "cmb_VoltageLevel"), 3);
            Pick(Ctl<ComboBox>(f, "cmb_AutoRunAfterPrograme"), 4);
            Ctl<CheckBox>(f, "cb_BurnDataEncryption").Checked = true;
            // The machine signal is set by index rather than through Pick, and it is checked again
            // by index at the end.
            Ctl<ComboBox>(f, "cmb_MachineSignal").SelectedIndex = 2;                          // GPIO3
            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
            // A null firmware list keeps CheckValue at 0, so the comparison later in this test
            // depends only on the page fields.
            BasicConfig saved = f.GetBasicConfig(null, ref status);

            // as MainForm_FormClosing and ReadBasicConfig do, then a new page as at the next start
            byte[] settings = Utils.StructToBytes(saved);
            BasicConfig read = (BasicConfig)Utils.BytesToStuct(settings, typeof(BasicConfig));
            FormConfig next = NewConfig(g);
            next.ShowBasicConfig(read);

            // Byte equality shows that every field came back, including the voltage, the auto-run
            // choice and the encryption flag, after the round trip to bytes and onto a new page.
            Assert.Equal(settings, Bytes(next.GetBasicConfig(null, ref status)));
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, status);
            Assert.Equal(2, Ctl<ComboBox>(next, "cmb_MachineSignal").SelectedIndex);
        }

        [Fact]
        public void ConfigStructSizesAreStable()
        {
            // These marshalled sizes fix the byte layout that Settings stores and BytesToStuct
            // reads back. Changing a field changes them, and bytes saved under the old layout then
            // fail to convert.
            Assert.Equal(30, Marshal.SizeOf(typeof(BasicConfig)));
            Assert.Equal(581, Marshal.SizeOf(typeof(AdviceConfig)));
            Assert.Equal(290, Marshal.SizeOf(typeof(OptionByte)));
            Assert.Equal(82, Marshal.SizeOf(typeof(RandomCfg)));
            // what the page returns marshals at exactly that size
            GlobalInfo g = NewGlobal();
            ApplicationStatus status = ApplicationStatus.CMD_STATUS_OK;
            // A page with no advanced features set still returns a struct whose arrays marshal at
            // the full 581 bytes.
            Assert.Equal(581, Bytes(NewConfig(g).GetAdviceConfig(ref status)).Length);
        }

        #endregion
    }
}
