/*
 * Packed 58-byte layout of one flash-algorithm table entry: the same offset, 42-byte name and size
 * as a DEA entry, then a 32-bit SupportAddr and a 32-bit SupportSize.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 烧录算法信息表条目
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct FLMFileInfo
    {
        public UInt32 Offset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
        public byte[] FileName;
        public UInt32 FileSize;
        public UInt32 SupportAddr;
        public UInt32 SupportSize;
    }
}
