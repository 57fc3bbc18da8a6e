/*
 * Packed 12-byte directory record of three 32-bit values: entry count, size of one entry, and
 * where the entry table sits in the file.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 目录项：条目数、条目大小、信息表在文件中的偏移
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct FileInfoTopModel
    {
        public UInt32 FileNum;
        public UInt32 FileInfoSize;
        public UInt32 FileOffset;
    }
}
