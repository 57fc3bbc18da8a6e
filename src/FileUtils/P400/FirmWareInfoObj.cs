/*
 * Holds one user firmware, or one segment of it: where the file came from, the target start
 * address and space it occupies, its data buffer and CRC, its address range and any option-byte
 * data found in it. FwEndAddr derives the last occupied address from FwStartAddr and FwSpaceSize.
 * GetFwFileInfoBuffer packs these values into a FwFileInfo table entry and advances a shared
 * offset. Calling it once per firmware, in order, with the same variable lays the data blocks out
 * back to back.
 */
using System;
using System.Collections.Generic;
using MIROZA.FWInfo;
using MIROZA.SolleTro;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 一个用户固件（或固件中的一段）：路径、地址、数据、校验、所属地址范围、选项字节
    /// </summary>
    class FirmWareInfoObj
    {
        #region 字段
        public FwFileType FileType;
        public string FwDirPath;
        public string FwFileName;
        public string FwFullPath;
        //添加时间（时间戳）
        public UInt64 FwDate;
        //数据长度
        public UInt32 FwSize;
        //占用空间
        public UInt32 FwSpaceSize;
        //固件类型，即所属地址范围 id
        public byte FwType;
        public UInt32 FwStartAddr;
        public AddrRanage AddrRanage;
        public UInt32 CRC32;
        public byte[] FwDataBuffer;
        //固件中的选项字节数据
        public List<OptionByteModel> UserAddOptionByte;
        public bool IsOptionByte;
        #endregion

        /// <summary>
        /// 结束地址（含）
        /// </summary>
        public UInt32 FwEndAddr
        {
            // Inclusive end address: start 0x08000000 with space 0x1000 gives 0x08000FFF.
            get { return FwStartAddr + FwSpaceSize - 1; }
        }

        /// <summary>
        /// 镜像文件固件表项；offset 为本固件数据的位置，返回后移到下一个数据的位置
        /// </summary>
        public byte[] GetFwFileInfoBuffer(ref uint offset)
        {
            // FileSize comes from the buffer's real length rather than FwSize, so the offset
            // advance below matches the buffer.
            FwFileInfo info = new FwFileInfo
            {
                Offset = offset,
                FileName = Utils.PackStr(FwFileName, 42),
                FileSize = Convert.ToUInt32(FwDataBuffer.Length),
                StartAddr = FwStartAddr,
                SpaceSize = FwSpaceSize,
                CRC32 = CRC32,
                //HEX/S19 只设置了 AddrRanage，故统一取范围 id（BIN 的 FwType 与之相同）
                FwType = Convert.ToByte(AddrRanage.id),
                FileType = (byte)FileType
            };
            // The next firmware's data starts right after this one, e.g. offset 0x600 with a
            // 0x200-byte buffer leaves 0x800 for the following entry.
            offset += info.FileSize;
            return Utils.StructToBytes(info);
        }
    }
}
