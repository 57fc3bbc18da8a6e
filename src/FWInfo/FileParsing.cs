/*
 * Reads firmware files from disk into a form that FileAddOrDel can place by address. BIN files
 * come back as raw bytes. HEX and S19 files are read line by line into FileDataStruct records with
 * absolute addresses, sorted ascending before return. Any exception while reading makes these
 * methods return null instead of throwing. The public SplitFile groups such sorted records into
 * contiguous FwData blocks and consumes its input list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MIROZA.SolleTro;
using System.IO;
using MIROZA.FileUtils.P400;
using System.Windows.Forms;

namespace MIROZA.FWInfo
{
    class FileParsing
    {

        /// <summary>
        /// Reads the whole file into one buffer sized from its length; any failure, such as a
        /// missing or locked file, returns null.
        /// </summary>
        public static byte[] GetByteOfBin(string fileName)
        {
            #region 读取bin文件
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[file.Length];
                file.Read(buffer, 0, (int)file.Length);
                file.Close();
                return buffer;
            }
            catch
            {
                return null;
            }
            #endregion
        }


        /// <summary>
        /// 读取hex
        /// </summary>
        /// <param name="filePath"></param>
        public static List<FileDataStruct> GetDataOfHex(string filePath)
        {
           
            // Declared outside try so the catch can close the reader when parsing fails part-way.
            StreamReader sr = null;
            try
            {
                List<FileDataStruct> fileDataList = new List<FileDataStruct>();
                FileDataStruct fileData = new FileDataStruct();
                FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fileStream);
                string str_line = null;
                uint dataLenght = 0;
                uint start_addr = 0;
                uint dataType = 0;
                uint linearAddr = 0;
                // baseAddr is added to each data record's 16-bit offset. A type-04 record sets it
                // to its value shifted left 16, dropping any earlier segment part; a type-02
                // record sets it to the current linear part plus its value shifted left 4.
                uint baseAddr = 0;
                uint recordAddr = 0;
                uint segAddr = 0;
                int lineCount = 0;
                while (true)
                {
                    str_line = sr.ReadLine();
                    lineCount++;
                    if (lineCount>=2226)
                    {
                        Console.WriteLine("");
                    }
                    if (str_line == null)
                    {
                        break;
                    }
                    if (str_line.Trim().Length == 0)
                    {
                        continue;
                    }
                    //数据记录：
                    // ‘：’ + ‘数据长度’ ＋ ‘16 位起始地址’ ＋ ‘8 位记录类型’ ＋ ‘数据字节’ ＋ ‘8 位校验和
                    //：03 0000 00 02 7D DC FF
                    //：00 0000 01 FF 8F
                    //：0E 0030 00 F4E5 4135 3130 4120205 3BC
                    //：03 0000 00 1923 D9               ：
                    //：00 0000 01 FF                    ：00地址 0000 类型 01 校验和 FF
                    //：1A 1846 00 CE057E2FE504 6403A9BC F40CE2003E0000203C00F6E0600200FF FC
                    //20 数据长度 26 0C 起始地址 00 数据 校验和
                    //
                    str_line = str_line.Substring(1, str_line.Length - 1);
                    // With the first character dropped, byte 0 is the data count, bytes 1-2 are
                    // the 16-bit offset (hex characters 2-5) and byte 3 is the record type.
                    byte[] lineBytes = Utils.StrHexArrToBytes(str_line);
                    dataType = lineBytes[3];
                    dataLenght = lineBytes[0];
                    start_addr = Convert.ToUInt32(str_line.Substring(2, 4), 16);
                    //每一行数据，可以是不同的类型：
                    //Data record
                    //End Of File record
                    //Extended Segment Address Record
                    //Extended Linear Address Record
                    //Start Linear Address Record.
                    //数据记录的类型，00 Data Record，这是最多的， 01 End Of File Record 段记录，或文件结尾记录
                    //02 Extend Segment Record， 03是STEX 
                    //04是ELAR 05是SLAR. 　　
                    //:10 0000 00 AC EF00530218000453AC94E5DC54F8C2DC10E9B8
                    //:10 0010 00 1200281208A5E5DDE9B800A5E5EC6401600474B8
                    //:04 0000 05 001F00006C
                    //:00 0000 01FF
                    //判断有效的数据
                    switch (dataType)
                    {
                        case FileConstant.DATATYPE_REC: //00
                            {
                                // Records with no data bytes are skipped. The data text starts
                                // after the 8 header characters and stops before the 2-character
                                // checksum. For example, count 0x10 and offset 0x0010 on base
                                // 0x08000000 give addr 0x08000010 and 32 data characters.
                                if (dataLenght != 0)
                                {
                                    recordAddr = (baseAddr + start_addr);
                                    fileData = new FileDataStruct();
                                    fileData.addr = recordAddr;
                                    fileData.dataLenght = dataLenght;
                                    fileData.data = str_line.Substring(8, str_line.Length - 10);
                                    fileDataList.Add(fileData);
                                }
                                break;
                            }
                        case FileConstant.DATATYPE_FILEEND: //01
                            {
                                // continue only moves on to the next line, so reading goes on to
                                // the end of the stream rather than stopping at the end-of-file
                                // record.
                                continue;
                            }
                        case FileConstant.DATATYPE_EX_SEG_ADDR: //02
                            {
                                // For example, data 1000 gives 0x1000 << 4 = 0x10000, which is
                                // added to the current linear part.
                                segAddr = Convert.ToUInt32(str_line.Substring(8, (int)dataLenght * 2), 16); //data
                                segAddr <<= 4;//位置左移，为了与段地址相加
                                baseAddr = linearAddr + segAddr;
                                break;
                            }
                        case FileConstant.DATATYPE_LINE_ADDR: //04
                            {
                                // For example, data 0800 gives 0x08000000, and the base becomes
                                // this value alone.
                                linearAddr = Convert.ToUInt32(str_line.Substring(8, (int)dataLenght * 2), 16); //data
                                linearAddr <<= 16;
                                baseAddr = linearAddr;
                            }
                            break;
                        // Start-address records carry no data and are ignored, as are unlisted
                        // types such as 03, which match no case.
                        case FileConstant.DATATYPE_START_LINK_REC: //05
                            {
                                break;
                            }
                    }
                }

                sr.Close();
                fileStream.Close();
                // Records may appear in any order in the file; sorting lets SplitFile detect
                // contiguity by comparing neighbours.
                ListSortQuera(fileDataList);
                return fileDataList;
            }
            catch (Exception e)
            {
                // Closing the reader also closes the file.
                if (sr != null)
                    sr.Close();
                return null;
            }
        }

        /// <summary>
        /// 读取s19
        /// </summary>
        /// <param name="filePath"></param>
        public static List<FileDataStruct> GetDataOfS19(string filePath)
        {
            StreamReader sr = null;
            try
            {
                List<FileDataStruct> fileDataList = new List<FileDataStruct>();
                FileDataStruct fileData = new FileDataStruct();
                FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fileStream);
                string str_line = null;
                uint dataLenght = 0;
                uint addrByteCount = 0;
                while (true)
                {
                    str_line = sr.ReadLine();
                    if (str_line == null)
                    {
                        break;
                    }
                    if (str_line.Trim().Length == 0)
                        continue;

                    if (str_line.StartsWith(FileConstant.s0))
                    {
                        continue;
                    }
                    else if (str_line.StartsWith(FileConstant.s1))
                    {
                        // S1, S2 and S3 records carry 2, 3 and 4 address bytes.
                        addrByteCount = 2;
                    }
                    else if (str_line.StartsWith(FileConstant.s2))
                    {
                        addrByteCount = 3;
                    }
                    else if (str_line.StartsWith(FileConstant.s3))
                    {
                        addrByteCount = 4;
                    }
                    else if (str_line.StartsWith(FileConstant.s5))
                    {
                        continue;
                    }
                    else if (str_line.StartsWith(FileConstant.s7))
                    {
                        // A termination record ends reading, and any lines after it are ignored.
                        break;
                    }
                    else if (str_line.StartsWith(FileConstant.s8))
                    {
                        break;
                    }
                    else if (str_line.StartsWith(FileConstant.s9))
                    {
                        break;
                    }
                    else
                    {
                        // S4, S6 and lines that are no S-record carry no data.
                        continue;
                    }
                    // With the two-character type dropped, byte 0 counts the address, data and
                    // checksum bytes. For example, S113 with 2 address bytes gives 0x13 - 2 - 1 =
                    // 16 data bytes.
                    str_line = str_line.Substring(2, str_line.Length - 2);
                    byte[] lineBytes = Utils.StrHexArrToBytes(str_line);
                    dataLenght = lineBytes[0] - addrByteCount - 1;
                    fileData = new FileDataStruct();
                    // S-record addresses are absolute; unlike HEX, no base address is added.
                    fileData.addr = Convert.ToUInt32(str_line.Substring(2, (int)addrByteCount * 2), 16);
                    fileData.dataLenght = dataLenght;
                    // The data text skips the count and address characters and drops the final two
                    // checksum characters, so a 40-character S1 body gives 40 - (4 + 4) = 32
                    // characters.
                    fileData.data = str_line.Substring(2 + (int)addrByteCount * 2, str_line.Length - (4 + (int)addrByteCount * 2));
                    fileDataList.Add(fileData);
                }
                sr.Close();
                fileStream.Close();
                // Sorted like the HEX result, so both formats reach SplitFile in ascending address
                // order.
                ListSortQuera(fileDataList);
                return fileDataList;
            }
            catch 
            {
                // Closing the reader also closes the file.
                if (sr != null)
                    sr.Close();
                return null;
            }
        }


        /// <summary>
        /// Like SplitFile in FileAddOrDel, but with fixed windows 0x4800-0x4900 and 0x0-0x4 where
        /// gaps do not split a block; such a gap is filled with 0xFF, so each byte stays at its
        /// offset from minAddr. Empties addrList.
        /// </summary>
        public static List<FwData> SplitFile(List<FileDataStruct> addrList)
        {
            try
            {
                List<FwData> fwDataList = new List<FwData>();
                FwData fd = new FwData();
                int i = 0;
                while (addrList.Count > 0)
                {
                    if (i == 0)
                    {
                        fd.minAddr = addrList[i].addr;
                    }
                    // Inside a kept window, a gap is padded with 0xFF. For example, a 4-byte
                    // record at 0x4800 followed by one at 0x4808 inserts 4 fill bytes, so the
                    // second record lands at offset 8.
                    if (i > 0 && addrList[i].addr > addrList[i - 1].addr + addrList[i - 1].dataLenght)
                        fd.fwDataBuffer.AddRange(Enumerable.Repeat((byte)0xFF, (int)(addrList[i].addr - addrList[i - 1].addr - addrList[i - 1].dataLenght)));
                    fd.fwDataBuffer.AddRange(addrList[i].dataBuffer);
                    i++;
                    // The last record closes the open block and empties addrList; with i back at
                    // 0, the else branch only returns control to the loop test.
                    if (i == addrList.Count)
                    {
                        fd.maxAddr = addrList[i - 1].addr + addrList[i - 1].dataLenght - 1;
                        fwDataList.Add(fd);
                        addrList.RemoveRange(0, i);
                        i = 0;
                        fd = new FwData();
                    }
                    // Contiguous records stay in the current block.
                    if (i > 0 && addrList[i - 1].addr + addrList[i - 1].dataLenght == addrList[i].addr)
                    {
                        continue;
                    }
                    else if (i > 0 && addrList[i - 1].addr + addrList[i - 1].dataLenght != addrList[i].addr)
                    {
                        // The block stays open across the gap only when both its start and the
                        // next record lie in the same window.
                        if (fd.minAddr <= 0x4900 && fd.minAddr >= 0x4800)//往外扩
                        {
                            if (addrList[i].addr <= 0x4900 && addrList[i].addr >= 0x4800)//往外扩
                                continue;

                        }
                        if (fd.minAddr <= 0x4 && fd.minAddr >= 0x0)//往外扩
                        {
                            if (addrList[i].addr <= 0x4 && addrList[i].addr >= 0x0)
                                continue;

                        }
                        // Otherwise the block ends at the previous record's last byte; for
                        // example, a 16-byte record at 0x0000 ends it at 0x000F.
                        fd.maxAddr = addrList[i - 1].addr + addrList[i - 1].dataLenght - 1;
                        fwDataList.Add(fd);
                        addrList.RemoveRange(0, i);
                        i = 0;
                        fd = new FwData();
                    }
                    else
                    {
                        continue;
                    }
                }
                return fwDataList;
            }
            catch (Exception e)
            {
                // On an exception the error is written to the console and null is returned;
                // records already removed from addrList are gone from it.
                Console.WriteLine(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// 根据地址进行升序排序
        /// </summary>
        /// <param name="addrList"></param>
        private static void ListSortQuera(List<FileDataStruct> addrList)
        {
            List<FileDataStruct> fileStructSortList = new List<FileDataStruct>();
            // OrderBy is deferred and stable. It reads addrList only during the foreach, so the
            // results are copied out before addrList is cleared, and records with equal addresses
            // keep their file order.
            IEnumerable<FileDataStruct> sortedList = addrList.OrderBy(item => item.addr);
            foreach (FileDataStruct file in sortedList)
            {
                fileStructSortList.Add(file);
            }
            addrList.Clear();
            addrList.AddRange(fileStructSortList);
        }
    }
}
