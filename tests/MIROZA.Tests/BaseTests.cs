/*
 * xUnit tests for the base helpers. They cover Intel HEX and S19 parsing into address-sorted
 * records, splitting records into one contiguous block, packed struct and string marshalling, gzip
 * round trips, and XML serialisation. They also check the embedded language files and images the
 * program loads at start-up. Input files are written under dir, inherited from TestForms. Each
 * test builds its own input and checks exact addresses and bytes, so a change in the parsers'
 * ordering, padding or record handling shows up as a concrete mismatch.
 */
using MIROZA.FWInfo;
using MIROZA.SolleTro;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Xunit;

namespace MIROZA.Tests
{
    /// <summary>
    /// Base pieces (issue 2): HEX/S19 parsing, struct and string packing, gzip and XML helpers,
    /// the shared helpers, and the resources the program reads at start-up.
    /// </summary>
    public class BaseTests : TestForms
    {
        /// <summary>
        /// Writes the text under the test directory and returns the full path for the parser under
        /// test.
        /// </summary>
        private string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        #region HEX / S19

        [Fact]
        public void Hex_LinearAndSegmentBases_RecordsSortedByAddress()
        {
            // The file mixes an extended linear record (type 04) with an extended segment record
            // (type 02). The expected addresses show the segment value 0x1000 taken as 0x10000 and
            // added to the linear base 0x08000000, so the record at 0x0020 lands at 0x08010020.
            // The type 05 start-address record carries no data.
            string path = Write("a.hex",
                ":020000040800F2\r\n" +          // linear base 0x08000000
                ":040010001122334442\r\n" +      // 0x08000010
                ":02000000AABB99\r\n" +          // 0x08000000 (out of order)
                ":020000021000EC\r\n" +          // segment 0x1000 -> + 0x10000
                ":01002000558A\r\n" +            // 0x08010020
                ":0400000508000000EF\r\n" +
                ":00000001FF\r\n");

            List<FileDataStruct> list = FileParsing.GetDataOfHex(path);

            // The 0x08000000 record comes first although it appears second in the file, so the
            // parser sorts by address. Only three records come back, so the 04, 02, 05 and 01
            // records produce none.
            Assert.Equal(new uint[] { 0x08000000, 0x08000010, 0x08010020 }, list.Select(r => r.addr).ToArray());
            Assert.Equal(new uint[] { 2, 4, 1 }, list.Select(r => r.dataLenght).ToArray());
            Assert.Equal(new byte[] { 0xAA, 0xBB }, list[0].dataBuffer);
            Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x44 }, list[1].dataBuffer);
            Assert.Equal(new byte[] { 0x55 }, list[2].dataBuffer);
        }

        [Fact]
        public void Hex_MissingOrBrokenFile_ReturnsNull()
        {
            Assert.Null(FileParsing.GetDataOfHex(Path.Combine(dir, "none.hex")));
            // A data record that declares 4 bytes but carries neither the data nor a checksum
            // gives null, just like a missing file.
            Assert.Null(FileParsing.GetDataOfHex(Write("bad.hex", ":04001000\r\n")));
        }

        [Fact]
        public void S19_AddressWidthPerRecordType_StopsAtTerminator()
        {
            // S1, S2 and S3 records use 2, 3 and 4 address bytes. The S0 header, S5 count and S9
            // terminator carry no data.
            string path = Write("a.s19",
                "S00600004844521B\r\n" +
                "S208010020112233442C\r\n" +     // 3-byte address 0x010020
                "S1050010AABB85\r\n" +           // 2-byte address 0x0010
                "S30700020000CCDD4D\r\n" +       // 4-byte address 0x00020000
                "S5030003F9\r\n" +
                "S9030000FC\r\n" +
                "S1050030EEFFDD\r\n");           // after S9: ignored

            List<FileDataStruct> list = FileParsing.GetDataOfS19(path);

            // The S1 record at 0x0010 sorts first, and the S1 record at 0x0030 after S9 is absent,
            // so parsing stops at the terminator.
            Assert.Equal(new uint[] { 0x0010, 0x010020, 0x00020000 }, list.Select(r => r.addr).ToArray());
            Assert.Equal(new uint[] { 2, 4, 2 }, list.Select(r => r.dataLenght).ToArray());
            Assert.Equal(new byte[] { 0xAA, 0xBB }, list[0].dataBuffer);
            Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x44 }, list[1].dataBuffer);
            Assert.Equal(new byte[] { 0xCC, 0xDD }, list[2].dataBuffer);
        }

        [Fact]
        public void S19_MissingFile_ReturnsNull()
        {
            Assert.Null(FileParsing.GetDataOfS19(Path.Combine(dir, "none.s19")));
        }

        [Fact]
        public void SplitFile_GapInsideWindow_BytesKeepTheirOffsets()
        {
            // The two records are 0x10 apart. The test checks that the gap between them is kept
            // inside one block rather than the second record being moved down.
            List<FileDataStruct> recs = new List<FileDataStruct>
            {
                new FileDataStruct { addr = 0x4800, dataLenght = 2, data = "1122" },
                new FileDataStruct { addr = 0x4810, dataLenght = 1, data = "33" },
            };
            FwData block = FileParsing.SplitFile(recs).Single();
            // maxAddr holds the start address of the last record (0x4810), not one past its last
            // byte.
            Assert.Equal(0x4810u, block.maxAddr);
            // 0x4800 through 0x4810 inclusive is 0x11 bytes, so the second record's byte sits at
            // offset 0x10 from the block start.
            Assert.Equal(0x11, block.fwDataBuffer.Count);
            Assert.Equal(0x33, block.fwDataBuffer[0x10]);
        }

        #endregion

        #region Utils packing

        /// <summary>
        /// Pack = 1 removes padding after Flag, so the struct is 1 + 4 + 6 = 11 bytes, which is the
        /// length expected below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Sample
        {
            public byte Flag;
            public uint Addr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Name;
        }

        [Fact]
        public void StructToBytes_PackedLittleEndian_RoundTrips()
        {
            Sample s = new Sample { Flag = 1, Addr = 0x08000010, Name = Utils.PackStr("abc", 6) };

            byte[] bytes = Utils.StructToBytes(s);

            // Addr 0x08000010 is written little-endian as 10 00 00 08, and "abc" is padded with
            // three zeros to its 6-byte field.
            Assert.Equal(new byte[] { 1, 0x10, 0x00, 0x00, 0x08, (byte)'a', (byte)'b', (byte)'c', 0, 0, 0 }, bytes);
            Sample back = (Sample)Utils.BytesToStuct(bytes, typeof(Sample));
            Assert.Equal(0x08000010u, back.Addr);
            // The string is read over all 6 bytes and still comes back as "abc", so the trailing
            // zero bytes are not part of the result.
            Assert.Equal("abc", Utils.ByteArrayToString(back.Name, 0, 6));
            // A 10-byte buffer is one byte short of the 11-byte struct, so the conversion gives
            // null instead of a partly filled value.
            Assert.Null(Utils.BytesToStuct(new byte[10], typeof(Sample)));
        }

        [Fact]
        public void PackStr_PadsWithZerosAndCutsAtLength()
        {
            Assert.Equal(new byte[] { (byte)'a', (byte)'b', 0, 0 }, Utils.PackStr("ab", 4));
            // Input longer than the length is cut to exactly that many bytes, for example "abcdef"
            // to "abcd".
            Assert.Equal(Encoding.UTF8.GetBytes("abcd"), Utils.PackStr("abcdef", 4));
        }

        #endregion

        #region Zip / XML

        [Fact]
        public void Zip_CompressDecompress_RoundTrips_NonGzipThrows()
        {
            // 200 copies of the same element make the input very compressible, so the gzip output
            // must be shorter. The Chinese text checks that multi-byte UTF-8 survives the round
            // trip.
            byte[] data = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("<IcModel>芯片</IcModel>", 200)));

            byte[] zipped = ZipHelper.CompressBytes(data);

            // 0x1F 0x8B is the gzip magic number, so CompressBytes produces gzip format rather
            // than raw deflate.
            Assert.Equal(0x1F, zipped[0]);
            Assert.Equal(0x8B, zipped[1]);
            Assert.True(zipped.Length < data.Length);
            Assert.Equal(data, ZipHelper.Decompress(zipped));
            // InvalidDataException on .NET, IOException on Mono
            Assert.ThrowsAny<IOException>(() => ZipHelper.Decompress(data));
        }

        /// <summary>
        /// XmlSerializer needs a public type with public get/set members, so this type is public
        /// and nested.
        /// </summary>
        public class XmlItem
        {
            public string Name { get; set; }
            public uint Start { get; set; }
            public List<int> Values { get; set; }
        }

        [Fact]
        public void Xml_SerializeToFile_ReadBackFromFileAndBytes()
        {
            string path = Path.Combine(dir, "item.xml");
            XmlItem item = new XmlItem { Name = "型号A", Start = 0x08000000, Values = new List<int> { 1, 2, 3 } };

            XmlSerializerManagement.SerializeToXml(path, item);

            // The result is read back both from the file and from its raw bytes. Both paths must
            // restore the Chinese name, the uint above 0x7FFFFFFF and the list.
            XmlItem fromFile = (XmlItem)XmlSerializerManagement.DeserializeFromXml(path, typeof(XmlItem));
            XmlItem fromBytes = (XmlItem)XmlSerializerManagement.Deserialize_from_xml(File.ReadAllBytes(path), typeof(XmlItem));
            foreach (XmlItem back in new[] { fromFile, fromBytes })
            {
                Assert.Equal("型号A", back.Name);
                Assert.Equal(0x08000000u, back.Start);
                Assert.Equal(new List<int> { 1, 2, 3 }, back.Values);
            }
        }

        #endregion

        #region Start-up resources

        [Fact]
        public void LanguageFiles_SameEntriesInAllThree_NoDuplicates()
        {
            Assembly asm = typeof(LanguageSet).Assembly;
            List<HashSet<string>> sets = new List<HashSet<string>>();
            foreach (string lang in new[] { "ZH", "EN", "ZHS" })
            {
                XmlDocument doc = new XmlDocument();
                using (Stream s = asm.GetManifestResourceStream("MIROZA.LanguageUtil.Language_" + lang + ".xml"))
                    doc.Load(s);
                HashSet<string> keys = new HashSet<string>();
                foreach (XmlNode form in doc.DocumentElement.SelectNodes("Form"))
                {
                    foreach (XmlNode c in form.SelectNodes("Controls/Control"))
                    {
                        // The key is the form name plus the control name in lower case, for
                        // example "MainForm/中文toolstripmenuitem". A file whose entry differs only
                        // in case from another language's file still produces the same key.
                        string key = form.SelectSingleNode("Name").InnerText + "/" + c.Attributes["name"].Value.ToLower();
                        Assert.True(keys.Add(key), lang + " duplicate " + key);
                        Assert.False(string.IsNullOrEmpty(c.Attributes["text"].Value), lang + " empty " + key);
                    }
                }
                Assert.Contains("MainForm/中文toolstripmenuitem", keys);
                sets.Add(keys);
            }
            // All three language files must define the same set of keys. A control translated in
            // one language but missing in another fails here.
            Assert.Equal(sets[0], sets[1]);
            Assert.Equal(sets[0], sets[2]);
        }

        /// <summary>Menus with separators, and a tab control and menu inside a panel, are translated, and so is what follows them.</summary>
        [Fact]
        public void LanguageSet_MenusWithSeparators_AndNestedContainers_AreTranslated()
        {
            // Separators come before the real items, and a TabControl and a second MenuStrip sit
            // inside a Panel. Translation therefore has to pass over separators and descend into
            // nested containers to reach every named item.
            using (var f = new System.Windows.Forms.Form { Name = "MainForm" })
            {
                var zh = new System.Windows.Forms.ToolStripMenuItem { Name = "中文ToolStripMenuItem" };
                var en = new System.Windows.Forms.ToolStripMenuItem { Name = "英文ToolStripMenuItem" };
                var lang = new System.Windows.Forms.ToolStripMenuItem { Name = "语言ToolStripMenuItem" };
                lang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { new System.Windows.Forms.ToolStripSeparator(), en });
                var top = new System.Windows.Forms.MenuStrip();
                top.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { new System.Windows.Forms.ToolStripSeparator(), zh });
                var nested = new System.Windows.Forms.MenuStrip();
                nested.Items.Add(lang);
                var tabs = new System.Windows.Forms.TabControl();
                tabs.TabPages.Add(new System.Windows.Forms.TabPage { Name = "tabPage1" });
                var panel = new System.Windows.Forms.Panel();
                panel.Controls.AddRange(new System.Windows.Forms.Control[] { tabs, nested });
                var label = new System.Windows.Forms.Label { Name = "label17" };
                f.Controls.AddRange(new System.Windows.Forms.Control[] { top, panel, label });

                // The expected texts below are English, so language 1 selects the English table
                // here.
                LanguageSet.SetFormLanguage(f, 1);
                // The label follows the panel in the form's controls, so checking it shows that
                // walking the nested panel did not stop translation of later controls.
                Assert.Equal(new[] { "Chinese (Simplified)", "Chip", "Config", "English" }, new[] { zh.Text, label.Text, tabs.TabPages[0].Text, en.Text });
            }
        }

        [Fact]
        public void StartupImages_AllLoad()
        {
            Assembly asm = typeof(MainForm).Assembly;
            // Manifest resource names carry the folder path with dots, which is why two images are
            // looked up under their build-output folders.
            List<string> names = new List<string> { "MIROZA.Image.打开.ico", "MIROZA.Image.关闭.ico", "MIROZA.bin.x86.Debug.上.png", "MIROZA.bin.x86.Debug.下.png" };
            foreach (string tag in new[] { "IC", "Config", "Fw", "OB", "FLM", "RF" })
                names.AddRange(new[] { "", "up", "down" }.Select(s => "MIROZA.Image." + tag + s + ".png"));
            foreach (string name in names)
            {
                using (Stream s = asm.GetManifestResourceStream(name))
                {
                    // A null stream means the resource name is not embedded. The name is passed as
                    // the message so the failure shows which one.
                    Assert.True(s != null, name);
                    using (Image img = Image.FromStream(s))
                        Assert.True(img.Width > 0, name);
                }
            }
            Assert.NotNull(Properties.Resources.关闭);
            Assert.NotNull(Properties.Resources.下);
            // "$this.Icon" is the form icon stored in MainForm's own resource file.
            Assert.NotNull(new System.ComponentModel.ComponentResourceManager(typeof(MainForm)).GetObject("$this.Icon"));
        }

        #endregion
    }
}
