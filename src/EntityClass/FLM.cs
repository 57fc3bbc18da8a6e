/*
 * Reads a CMSIS flash algorithm file as a little-endian ELF32 image, finds the FlashDevice symbol
 * through the section headers and symbol table, and decodes the record at that file offset into
 * flm_info and fWType. Construct with a path, then call Parse; the fields are meaningful only when
 * it returns CMD_STATUS_OK, and any exception while reading or decoding becomes
 * CMD_SENDFILE_LOAD_ELF_ERROR.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 算法类型
    /// </summary>
    public enum FlmFwType
    {
        Flash = 0,
        EEPROM = 1
    }

    /// <summary>
    /// FLM 中 FlashDevice 记录的内容
    /// </summary>
    public struct FlmInfo
    {
        //设备名称
        public string DevName;
        //设备类型 1:片内 2..5:片外
        public UInt16 DevType;
        //起始地址
        public UInt32 support_addr;
        //大小
        public UInt32 support_size;
        //编程页大小
        public UInt32 PageSize;
        //扇区表，每项 {扇区大小, 相对起始地址}
        public List<UInt32[]> Sectors;
    }

    /// <summary>
    /// Keil/CMSIS 烧写算法文件（*.FLM，ELF32 小端）解析
    /// 通过符号表找到 FlashDevice，读取其记录
    /// </summary>
    internal class FLM
    {
        #region FlashDevice 记录偏移（CMSIS FlashOS.h）
        /// <summary>
        /// Byte offsets inside the FlashDevice record; the fields between offsets 144 and 160 are
        /// not read.
        /// </summary>
        private const int DevNameOffset = 2;
        private const int DevNameLen = 128;
        private const int DevTypeOffset = 130;
        private const int DevAdrOffset = 132;
        private const int SzDevOffset = 136;
        private const int SzPageOffset = 140;
        private const int SectorsOffset = 160;
        #endregion

        private string path;

        public FlmInfo flm_info;

        public FlmFwType fWType;

        public FLM(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 解析文件，非ELF或找不到 FlashDevice 时返回 CMD_SENDFILE_LOAD_ELF_ERROR
        /// </summary>
        public ApplicationStatus Parse()
        {
            try
            {
                byte[] data = File.ReadAllBytes(path);
                int dev = FindFlashDevice(data);
                // Only the fixed part up to the sector table must fit in the file; the sector loop
                // checks its own bounds.
                if (dev < 0 || dev + SectorsOffset > data.Length)
                    return ApplicationStatus.CMD_SENDFILE_LOAD_ELF_ERROR;

                // The 128-byte name field is cut at its first zero byte, so trailing padding is
                // dropped.
                flm_info.DevName = Encoding.ASCII.GetString(data, dev + DevNameOffset, DevNameLen).Split('\0')[0];
                flm_info.DevType = BitConverter.ToUInt16(data, dev + DevTypeOffset);
                flm_info.support_addr = BitConverter.ToUInt32(data, dev + DevAdrOffset);
                flm_info.support_size = BitConverter.ToUInt32(data, dev + SzDevOffset);
                flm_info.PageSize = BitConverter.ToUInt32(data, dev + SzPageOffset);
                flm_info.Sectors = new List<UInt32[]>();
                // 扇区表以 0xFFFFFFFF 结束
                for (int p = dev + SectorsOffset; p + 8 <= data.Length; p += 8)
                {
                    UInt32 szSector = BitConverter.ToUInt32(data, p);
                    UInt32 addrSector = BitConverter.ToUInt32(data, p + 4);
                    if (szSector == 0xFFFFFFFF && addrSector == 0xFFFFFFFF)
                        break;
                    flm_info.Sectors.Add(new UInt32[] { szSector, addrSector });
                }
                // Chosen from the device name alone: a name that contains EEPROM in any letter
                // case gives EEPROM, and any other name gives Flash.
                fWType = flm_info.DevName.ToUpper().Contains("EEPROM") ? FlmFwType.EEPROM : FlmFwType.Flash;
                return ApplicationStatus.CMD_STATUS_OK;
            }
            catch (Exception e)
            {
                Console.WriteLine("FLM.Parse " + e.Message);
                return ApplicationStatus.CMD_SENDFILE_LOAD_ELF_ERROR;
            }
        }

        /// <summary>
        /// 在 ELF 符号表中查找 FlashDevice，返回其在文件中的偏移，没有返回 -1
        /// </summary>
        private static int FindFlashDevice(byte[] data)
        {
            // ELF32、小端
            if (data.Length < 52 || data[0] != 0x7F || data[1] != 'E' || data[2] != 'L' || data[3] != 'F' || data[4] != 1 || data[5] != 1)
                return -1;
            // ELF32 header fields: the section header table offset (0x20), the entry size (0x2E)
            // and the entry count (0x30).
            int shoff = (int)BitConverter.ToUInt32(data, 0x20);
            int shentsize = BitConverter.ToUInt16(data, 0x2E);
            int shnum = BitConverter.ToUInt16(data, 0x30);

            for (int i = 0; i < shnum; i++)
            {
                int sh = shoff + i * shentsize;
                // SHT_SYMTAB
                if (BitConverter.ToUInt32(data, sh + 4) != 2)
                    continue;
                // Only SHT_SYMTAB sections get here; sh_offset and sh_size locate the symbols, and
                // sh_link (+24) is the index of the section that holds their names.
                int symOff = (int)BitConverter.ToUInt32(data, sh + 16);
                int symSize = (int)BitConverter.ToUInt32(data, sh + 20);
                int strSh = shoff + (int)BitConverter.ToUInt32(data, sh + 24) * shentsize;
                int strOff = (int)BitConverter.ToUInt32(data, strSh + 16);

                // Walks 16-byte ELF32 symbols, with the name offset at +0, the value at +4 and the
                // section index at +14; the first symbol named FlashDevice ends the search.
                for (int s = symOff; s + 16 <= symOff + symSize; s += 16)
                {
                    int nameOff = strOff + (int)BitConverter.ToUInt32(data, s);
                    if (ReadCStr(data, nameOff) != "FlashDevice")
                        continue;
                    UInt32 value = BitConverter.ToUInt32(data, s + 4);
                    int shndx = BitConverter.ToUInt16(data, s + 14);
                    // An undefined symbol (index 0) or an index past the table, such as a special
                    // index, gives -1 instead of a further search.
                    if (shndx == 0 || shndx >= shnum)
                        return -1;
                    // 符号地址换算成所在节的文件偏移
                    int secSh = shoff + shndx * shentsize;
                    UInt32 secAddr = BitConverter.ToUInt32(data, secSh + 12);
                    UInt32 secOff = BitConverter.ToUInt32(data, secSh + 16);
                    // With value 0x100, section address 0 and section file offset 0x34, the record
                    // starts at byte 0x134.
                    return (int)(secOff + (value - secAddr));
                }
            }
            return -1;
        }

        /// <summary>
        /// Reads ASCII up to the next zero byte, or to the end of the data when no zero byte
        /// follows.
        /// </summary>
        private static string ReadCStr(byte[] data, int off)
        {
            int end = off;
            while (end < data.Length && data[end] != 0)
                end++;
            return Encoding.ASCII.GetString(data, off, end - off);
        }
    }
}
