using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 镜像文件中一个用户固件的信息表项，64字节
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct FwFileInfo
    {
        //数据在文件中的偏移（从文件头算起）
        public UInt32 Offset;
        //文件名
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
        public byte[] FileName;
        //数据长度
        public UInt32 FileSize;
        //烧写起始地址
        public UInt32 StartAddr;
        //占用空间
        public UInt32 SpaceSize;
        //数据 CRC32/MPEG-2
        public UInt32 CRC32;
        //固件类型（所属地址范围 id）
        public byte FwType;
        //文件类型 FwFileType
        public byte FileType;
    }
}
