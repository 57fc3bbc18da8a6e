/*
 * Packed 50-byte table entry: a 4-byte offset at 0, a 42-byte file name at 4 and a 4-byte size at
 * 46, with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// BootCode文件信息表条目（50字节）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct BootCodeFileInfo
    {
        public UInt32 Offset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
        public byte[] FileName;
        public UInt32 FileSize;
    }
}
