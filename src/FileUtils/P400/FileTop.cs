using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 镜像文件头：512字节，不加密。Randoms 是加密正文的密钥。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct FileTop
    {
        //格式头 "BELMEZA-PROG-FILE"
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] FileFormatStr;
        //文件版本
        public UInt32 FileVer;
        //校验和，暂为0
        public UInt32 CheckSum;
        //生成时间 "yyyy-MM-dd HH:mm:ss"
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] GenerateDatetime;
        //加密随机数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] Randoms;
        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public byte[] Na1;
        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] NA2;
    }
}
