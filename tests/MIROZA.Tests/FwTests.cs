/*
 * Each test builds a chip with ROM ranges through NewGlobal, writes a BIN, HEX or S19 file into
 * dir, and passes it either to FileAddOrDel.AddFile through Add or to the FormFileSelect grid
 * through Drop, the way a user would. AddFile blocks while its modal dialogs are open, so every
 * dialog answer is registered with Answer before the call that shows it. Answer and Add share
 * dialogError, so an assertion that fails inside a dialog callback is rethrown after AddFile
 * returns instead of being lost. Grid tests then read the rows, the check-value label and
 * FwObjList.
 */
using MIROZA.EntityClass;
using MIROZA.FileUtils.P400;
using MIROZA.FWInfo;
using MIROZA.SubForm.FunctionConfigForm;
using MIROZA.SubForm.OtherForm;
using MIROZA.USBHID.USBOperat;
using MyUSB_HID;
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
    /// Firmware page (issue 5): BIN, HEX and S19 files are added through FileAddOrDel and
    /// FormFileSelect; the modal dialogs are answered by a timer, as a user would.
    /// </summary>
    public class FwTests : TestForms
    {
        /// <summary>
        /// Start addresses of the two default ROM ranges; Rom1 spans 0x10000 bytes and Rom2 spans
        /// 0x1000, so Rom2's last address is 0x08100FFF.
        /// </summary>
        private const uint Rom1 = 0x08000000, Rom2 = 0x08100000;

        #region helpers

        /// <summary>A chip with ROM ranges (start, size pairs) and no algorithms, as the chip page leaves it.</summary>
        private GlobalInfo NewGlobal(params uint[] roms)
        {
            GlobalInfo g = NewMain();
            g.CurrentIcManuf = new IcManufactor();
            IcModel model = new IcModel();
            model.SetIcModelName("FW32F100");
            // roms is read as start, size pairs, so an odd count makes roms[i + 1] throw; the
            // first pair is tagged IROM1 and every later pair IROM2. E.g. NewGlobal(0x0, 0x4800,
            // 0x0, 0x1000) gives two ranges that both start at 0.
            for (int i = 0; i < roms.Length; i += 2)
                model.IRomList.Add(new IROM { Id = Utils.PackStr((i == 0 ? "IROM1" : "IROM2"), 14), StartAddr = roms[i], Size = roms[i + 1] });
            // No ElfList entries are added, and the tests that leave ELF support off expect range
            // names taken from IRomList.
            g.CurrentIcModel = model;
            return g;
        }

        private GlobalInfo NewGlobal()
        {
            return NewGlobal(Rom1, 0x10000, Rom2, 0x1000);
        }

        /// <summary>
        /// Upper-case hex with two digits per byte and no separator, as S-record lines need; e.g.
        /// {0x09, 0x08} becomes "0908".
        /// </summary>
        private static string Hx(byte[] b)
        {
            return string.Concat(b.Select(x => x.ToString("X2")));
        }

        /// <summary>Motorola S-record file of S3 records (4 address bytes), in the order given.</summary>
        private string S19(string name, params KeyValuePair<uint, byte[]>[] recs)
        {
            // Every file begins with this same fixed S0 record and ends with the fixed S7 record
            // appended after the loop; only the S3 data records between them vary.
            StringBuilder sb = new StringBuilder("S00600004844521B\r\n");
            // Records are written in the order given, so a test can feed addresses out of order.
            foreach (var r in recs)
            {
                // The count byte covers 4 address bytes, the data and the checksum, hence Length +
                // 5, and the address is written big-endian; e.g. At(Rom1 + 0x24, "5678") gives
                // count 0x09 and address bytes 08 00 00 24.
                byte[] rec = new byte[] { (byte)(r.Value.Length + 5), (byte)(r.Key >> 24), (byte)(r.Key >> 16), (byte)(r.Key >> 8), (byte)r.Key }
                    .Concat(r.Value).ToArray();
                // The checksum is the ones' complement of the low byte of the sum of the count,
                // address and data bytes; casting to byte drops the carries of the int sum.
                sb.Append("S3" + Hx(rec) + ((byte)~rec.Sum(x => x)).ToString("X2") + "\r\n");
            }
            sb.Append("S70500000000FA\r\n");
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        /// <summary>
        /// ASCII text as record data gives one byte per character, so buffers can be compared as
        /// strings.
        /// </summary>
        private static KeyValuePair<uint, byte[]> At(uint addr, string ascii)
        {
            return new KeyValuePair<uint, byte[]>(addr, Encoding.ASCII.GetBytes(ascii));
        }

        /// <summary>
        /// Searches all nested children by Name; if no control matches, the [0] index throws, so a
        /// renamed designer control fails the test at once.
        /// </summary>
        private static T Ctl<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Set when an Answer action throws; Add rethrows it once AddFile returns.
        /// </summary>
        private Exception dialogError;

        /// <summary>
        /// Answers the next modal dialog of type T once it is shown; a failure closes the dialog and
        /// is thrown after the call that showed it.
        /// </summary>
        private void Answer<T>(Action<T> act) where T : Form
        {
            // The dialog is closed here only if the action left it visible with no result, so a
            // failing action does not leave the modal call waiting.
            WhenShown(x => x is T, f =>
            {
                try { act((T)f); }
                catch (Exception ex) { dialogError = ex; }
                if (f.Visible && f.DialogResult == DialogResult.None) f.Close();
            });
        }

        /// <summary>
        /// Counts the message boxes answered in the custom-fill test.
        /// </summary>
        private int messages;

        /// <summary>
        /// Starts from a fresh empty list on each call, so the result holds only what this one file
        /// produced. A dialog error is thrown before the status check, so its own message is the
        /// one reported.
        /// </summary>
        private List<FirmWareInfoObj> Add(GlobalInfo g, string path, ApplicationStatus expect = ApplicationStatus.CMD_STATUS_OK)
        {
            List<FirmWareInfoObj> list = new List<FirmWareInfoObj>();
            // The model is passed separately from g, and the entries come back through the ref
            // list.
            ApplicationStatus sta = FileAddOrDel.AddFile(g, ref list, g.CurrentIcModel, path);
            if (dialogError != null) throw dialogError;
            Assert.Equal(expect, sta);
            return list;
        }

        private FormFileSelect NewPage()
        {
            FormFileSelect page = new FormFileSelect(main);
            // Reading Handle creates the window handle without showing the form, so handlers that
            // need a created control can run.
            IntPtr h = page.Handle;
            return page;
        }

        /// <summary>Drops files on the grid the way the designer wires it (DataGridView.OnDragDrop).</summary>
        private static void Drop(FormFileSelect page, params string[] paths)
        {
            DataGridView dgv = Ctl<DataGridView>(page, "dgv_FileList");
            DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
            // OnDragDrop is protected on Control, so it is called by reflection; it raises the
            // grid's DragDrop event with FileDrop data, which is the event the page handles.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { e });
        }

        private static string[] Row(FormFileSelect page, int i)
        {
            DataGridViewRow row = Ctl<DataGridView>(page, "dgv_FileList").Rows[i];
            // Convert.ToString of a null cell value returns an empty string, which is how blank
            // rows appear after a delete.
            return row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        private static void Menu(FormFileSelect page, string item)
        {
            // The item is found by its designer Name as it stands, and PerformClick runs its Click
            // handler.
            Ctl<DataGridView>(page, "dgv_FileList").ContextMenuStrip.Items[item].PerformClick();
        }

        #endregion

        #region jobs

        [Fact]
        public void Bin_TakesStartAddressAndRangeFromDialog()
        {
            GlobalInfo g = NewGlobal();
            File.WriteAllText(Path.Combine(dir, "app.bin"), "123456789");
            string shown = null;
            // The action picks the second range, records the start address the dialog then
            // proposes, and types an address 0x10 into that range.
            Answer<FormGetFwStartAddr>(f =>
            {
                Ctl<ComboBox>(f, "cmb_Range").SelectedIndex = 1;
                shown = Ctl<TextBox>(f, "txb_StartAddr").Text;
                Ctl<TextBox>(f, "txb_StartAddr").Text = "08100010";
                Ctl<Button>(f, "btn_OK").PerformClick();
            });
            FirmWareInfoObj fw = Add(g, Path.Combine(dir, "app.bin")).Single();
            // Choosing a range proposes its start address.
            Assert.Equal("08100000", shown);
            // Nine bytes starting at Rom2 + 0x10 occupy Rom2 + 0x10 through Rom2 + 0x18, so the
            // end address is inclusive.
            Assert.Equal(Rom2 + 0x10, fw.FwStartAddr);
            Assert.Equal(Rom2 + 0x18, fw.FwEndAddr);
            Assert.Equal(1, fw.AddrRanage.id);
            Assert.Equal("IROM2", fw.AddrRanage.addrInfo);
            Assert.Equal(1, fw.FwType);
            // CRC-32/MPEG-2 check value of "123456789"
            Assert.Equal(0x0376E6E7u, fw.CRC32);

            // Its image table entry has the marshalled size and moves the data offset past it.
            uint offset = 0x1000;
            // offset goes in as 0x1000 and comes out as 0x1000 + 9 = 0x1009, past this file's nine
            // data bytes.
            byte[] entry = fw.GetFwFileInfoBuffer(ref offset);
            Assert.Equal(Marshal.SizeOf(typeof(FwFileInfo)), entry.Length);
            Assert.Equal(0x1009u, offset);
        }

        [Fact]
        public void Bin_StartAddressCancelled_KeepsEarlierEntries()
        {
            GlobalInfo g = NewGlobal();
            string bin = Path.Combine(dir, "app.bin");
            File.WriteAllText(bin, "123456789");
            // A HEX entry is added first so the test can see that the list survives a cancelled
            // BIN dialog.
            List<FirmWareInfoObj> list = Add(g, Hex("a.hex", At(Rom1, "12")));
            Answer<FormGetFwStartAddr>(f => Ctl<Button>(f, "btn_Cancel").PerformClick());
            // AddFile is called directly rather than through Add, so the same list is reused for
            // both attempts.
            Assert.Equal(ApplicationStatus.CMD_STATUS_CANCEL, FileAddOrDel.AddFile(g, ref list, g.CurrentIcModel, bin));
            Assert.Equal("a.hex", list.Single().FwFileName);
            Answer<FormGetFwStartAddr>(f => Ctl<Button>(f, "btn_OK").PerformClick());
            Assert.Equal(ApplicationStatus.CMD_STATUS_OK, FileAddOrDel.AddFile(g, ref list, g.CurrentIcModel, bin));
            // On OK the BIN is appended after the existing entry, keeping insertion order.
            Assert.Equal(new[] { "a.hex", "app.bin" }, list.Select(x => x.FwFileName).ToArray());
        }

        [Fact]
        public void Hex_TwoBlocks_SplitWhenUserChoosesSplit()
        {
            GlobalInfo g = NewGlobal();
            // The two blocks lie in different ROM ranges, and OK on FormFileSplitTip is expected
            // to give one entry per block.
            string hex = Hex("two.hex", At(Rom1, "0123456789ABCDEF"), At(Rom2 + 0x100, "fedcba98"));
            Answer<FormFileSplitTip>(f => Ctl<Button>(f, "btn_OK").PerformClick());
            List<FirmWareInfoObj> list = Add(g, hex);
            Assert.Equal(2, list.Count);
            Assert.Equal(Rom1, list[0].FwStartAddr);
            // The first block's 16 ASCII characters give FwSpaceSize 16.
            Assert.Equal(16u, list[0].FwSpaceSize);
            Assert.Equal("IROM1", list[0].AddrRanage.addrInfo);
            Assert.Equal(Rom2 + 0x100, list[1].FwStartAddr);
            // The second block holds 8 bytes, so its inclusive end is Rom2 + 0x100 + 7.
            Assert.Equal(Rom2 + 0x107, list[1].FwEndAddr);
            Assert.Equal("fedcba98", Encoding.ASCII.GetString(list[1].FwDataBuffer));
        }

        [Fact]
        public void Hex_TwoBlocks_MergedWithFillByteWhenUserChoosesFill()
        {
            GlobalInfo g = NewGlobal();
            // Bytes at Rom1 and Rom1 + 1 followed by one at Rom1 + 4 leave a two-byte gap at Rom1
            // + 2 and Rom1 + 3.
            string hex = Hex("gap.hex", At(Rom1, new byte[] { 1, 2 }), At(Rom1 + 4, new byte[] { 3 }));
            Answer<FormFileSplitTip>(f =>
            {
                Ctl<RadioButton>(f, "rb_0xFF").Checked = true;
                // Cancel on this dialog merges the blocks with the chosen fill byte, giving one
                // buffer of 1, 2, 0xFF, 0xFF, 3.
                Ctl<Button>(f, "btn_Cancel").PerformClick();
            });
            FirmWareInfoObj fw = Add(g, hex).Single();
            Assert.Equal(Rom1, fw.FwStartAddr);
            Assert.Equal(new byte[] { 1, 2, 0xFF, 0xFF, 3 }, fw.FwDataBuffer);
            Assert.Equal("IROM1", fw.AddrRanage.addrInfo);
        }

        [Fact]
        public void Hex_TwoBlocks_InvalidCustomFillReportedAndDialogStays()
        {
            GlobalInfo g = NewGlobal();
            // This leaves a one-byte gap at Rom1 + 1, which the custom fill byte must cover.
            string hex = Hex("gap.hex", At(Rom1, new byte[] { 1 }), At(Rom1 + 2, new byte[] { 3 }));
            Answer<FormFileSplitTip>(f =>
            {
                Ctl<RadioButton>(f, "rb_Fillcus").Checked = true;
                // "1FF" needs more than one byte, so the dialog is expected to report it once and
                // stay open with DialogResult None.
                Ctl<TextBox>(f, "txb_FillByte").Text = "1FF";
                // Registered before the click, so the message box the click raises is answered and
                // counted.
                AnswerMessage(text => messages++);
                Ctl<Button>(f, "btn_Cancel").PerformClick();
                Assert.Equal(1, messages);
                Assert.Equal(DialogResult.None, f.DialogResult);
                // A valid value in lower case is then accepted, and 0x5A fills the gap.
                Ctl<TextBox>(f, "txb_FillByte").Text = "5a";
                Ctl<Button>(f, "btn_Cancel").PerformClick();
            });
            Assert.Equal(new byte[] { 1, 0x5A, 3 }, Add(g, hex).Single().FwDataBuffer);
        }

        [Fact]
        public void S19_RecordsSortedIntoOneBlockWithoutDialog()
        {
            GlobalInfo g = NewGlobal();
            // The higher record comes first. 4 bytes at Rom1 + 0x20 reach Rom1 + 0x23 and the
            // other record starts at Rom1 + 0x24, so after sorting the blocks join with no gap and
            // no dialog is needed.
            string s19 = S19("app.s19", At(Rom1 + 0x24, "5678"), At(Rom1 + 0x20, "1234"));
            FirmWareInfoObj fw = Add(g, s19).Single();
            Assert.Equal(Rom1 + 0x20, fw.FwStartAddr);
            Assert.Equal(Rom1 + 0x27, fw.FwEndAddr);
            Assert.Equal("12345678", Encoding.ASCII.GetString(fw.FwDataBuffer));
            Assert.Equal(FwFileType.S19, fw.FileType);
        }

        [Fact]
        public void Drop_AddsFilesForChosenChip_ShowsRowsAndCrcSum()
        {
            NewGlobal();
            FormFileSelect page = NewPage();
            // The grid's IcModel property is never set; the drop must still use the chosen chip.
            Drop(page, S19("a.s19", At(Rom1, "1234")), Hex("b.hex", At(Rom1 + 0x10, "56789")));
            Assert.Equal(2, page.FwObjList.Count);
            // Cells are row number, file name, start, inclusive end, size and range name; "1234"
            // at Rom1 ends at 0x08000003.
            Assert.Equal(new[] { "1", "a.s19", "0x08000000", "0x08000003", "4", "IROM1" }, Row(page, 0));
            // Five bytes from 0x08000010 end at 0x08000014. The label's SUM adds '1' to '9', 0x31
            // + ... + 0x39 = 477 = 0x1DD, and both values are printed in lower-case hex.
            Assert.Equal(new[] { "2", "b.hex", "0x08000010", "0x08000014", "5", "IROM1" }, Row(page, 1));
            // CRC and SUM run over the files' data joined in list order: "123456789".
            Assert.Equal("CRC:0x376e6e7\r\n\r\nSUM:0x1dd", Ctl<Label>(page, "lab_CheckValue").Text);
        }

        [Fact]
        public void DeleteOne_RemovesSelectedRowAndRenumbers()
        {
            NewGlobal();
            FormFileSelect page = NewPage();
            Drop(page, S19("a.s19", At(Rom1, "1234")), Hex("b.hex", At(Rom1 + 0x10, "56789")));
            DataGridView dgv = Ctl<DataGridView>(page, "dgv_FileList");
            // Selection is cleared so that only row 0 is selected when the menu item runs.
            dgv.ClearSelection();
            dgv.Rows[0].Selected = true;
            Menu(page, "删除固件ToolStripMenuItem");
            Assert.Equal("b.hex", page.FwObjList.Single().FwFileName);
            // Row numbers are rewritten after the delete, so b.hex moves to row 0 with number 1.
            Assert.Equal(new[] { "1", "b.hex", "0x08000010", "0x08000014", "5", "IROM1" }, Row(page, 0));
            Assert.All(Row(page, 1), c => Assert.Equal("", c));
            // Only the label's last line is compared; it now sums "56789" alone, 0x35 + ... + 0x39
            // = 275 = 0x113.
            Assert.Equal("SUM:0x" + Convert.ToString("56789".Sum(x => x), 16), Ctl<Label>(page, "lab_CheckValue").Text.Split('\n').Last());
            // Deleting on the now blank second row removes nothing.
            dgv.ClearSelection();
            // Row 1 is blank after the delete, so selecting it and deleting again must leave the
            // list unchanged.
            dgv.Rows[1].Selected = true;
            Menu(page, "删除固件ToolStripMenuItem");
            Assert.Equal("b.hex", page.FwObjList.Single().FwFileName);
        }

        [Fact]
        public void DeleteAll_EmptiesListGridAndChecks()
        {
            NewGlobal();
            FormFileSelect page = NewPage();
            Drop(page, S19("a.s19", At(Rom1, "1234")), Hex("b.hex", At(Rom1 + 0x10, "56789")));
            Menu(page, "全部删除ToolStripMenuItem");
            Assert.Empty(page.FwObjList);
            Assert.All(Row(page, 0).Concat(Row(page, 1)), c => Assert.Equal("", c));
            // With no data the CRC stays at the CRC-32/MPEG-2 initial value 0xffffffff and the sum
            // is 0.
            Assert.Equal("CRC:0xffffffff\r\n\r\nSUM:0x0", Ctl<Label>(page, "lab_CheckValue").Text);
        }

        #endregion

        #region rules

        [Fact]
        public void Hex_OutsideChipRanges_Refused()
        {
            GlobalInfo g = NewGlobal();
            // 0x20000000 lies in neither ROM range, so the range error comes back with nothing
            // added. In the next call, 8 bytes at Rom2 + 0xFFC run to Rom2 + 0x1003, past Rom2's
            // last address Rom2 + 0xFFF.
            Assert.Empty(Add(g, Hex("ram.hex", At(0x20000000, "1234")), ApplicationStatus.CMD_SENDFILE_ADDR_RANGE_ERROR));
            // A block that starts inside a range but runs past its end is refused too.
            Assert.Empty(Add(g, Hex("end.hex", At(Rom2 + 0xFFC, "12345678")), ApplicationStatus.CMD_SENDFILE_ADDR_RANGE_ERROR));
        }

        [Fact]
        public void ElfVendor_UsesAlgorithmRangesNotRom()
        {
            GlobalInfo g = NewGlobal();
            // The maker pack is read, changed and assigned back to turn ELF support on.
            IcManufactorPackStruct mp = g.CurrentIcManuf.IcManufactorPack;
            mp.IsSupportElf = 1;
            g.CurrentIcManuf.IcManufactorPack = mp;
            // The single algorithm covers Rom1 to Rom1 + 0x7FFF, half of IROM1.
            g.CurrentIcModel.ElfList.Add(new ElfFileInFo { Path = Utils.PackStr("FW32_32K.FLM", 50), Start = Rom1, Size = 0x8000 });
            Assert.Equal("FW32_32K.FLM", Add(g, Hex("lo.hex", At(Rom1, "12"))).Single().AddrRanage.addrInfo);
            // Rom1 + 0x9000 lies inside IROM1 but outside the algorithm, and it is refused, so
            // with ELF support on only the algorithm ranges count.
            Add(g, Hex("hi.hex", At(Rom1 + 0x9000, "12")), ApplicationStatus.CMD_SENDFILE_ADDR_RANGE_ERROR);
        }

        [Fact]
        public void OverlappingRomRanges_UserPicksRangeInDialog()
        {
            // Both ranges start at 0, so data at 0 fits both and FormGetAddrRange asks which one
            // to use.
            GlobalInfo g = NewGlobal(0x0, 0x4800, 0x0, 0x1000);
            Answer<FormGetAddrRange>(f =>
            {
                Ctl<ComboBox>(f, "cmb_Range").SelectedIndex = 1;
                Ctl<Button>(f, "btn_OK").PerformClick();
            });
            FirmWareInfoObj fw = Add(g, Hex("ld.hex", At(0x0, "1234"))).Single();
            Assert.Equal(1, fw.AddrRanage.id);
            // Range 1 is the pair (0x0, 0x1000), so its inclusive maximum is 0x0 + 0x1000 - 1 =
            // 0x0FFF.
            Assert.Equal(0x0FFFu, fw.AddrRanage.maxAddr);
        }

        [Fact]
        public void OverlappingRomRanges_DialogClosedWithoutOk_Cancels()
        {
            GlobalInfo g = NewGlobal(0x0, 0x4800, 0x0, 0x1000);
            // The dialog is closed without pressing OK, which makes AddFile return
            // CMD_STATUS_CANCEL with an empty list.
            Answer<FormGetAddrRange>(f => f.Close());
            Assert.Empty(Add(g, Hex("ld.hex", At(0x0, "1234")), ApplicationStatus.CMD_STATUS_CANCEL));
        }

        #endregion
    }
}
