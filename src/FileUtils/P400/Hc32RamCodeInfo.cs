/*
 * Packed 79-byte layout of one HC32 RamCode table entry: data offset, a 44-byte name and size,
 * then Ramadd, Attr, flash address, page count and size, RamLenght, UID address and length, and a
 * check value.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// HC32 RamCode 信息表条目
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct Hc32RamCodeInfo
    {
        public UInt32 Offset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        public byte[] FileName;
        public UInt32 FileSize;
        public UInt32 Ramadd;
        /// <summary>
        /// Pack = 1 keeps the fields after this single byte unpadded, so FlashAddr begins at byte
        /// 57 of the entry.
        /// </summary>
        public byte Attr;
        public UInt32 FlashAddr;
        public UInt16 PageCount;
        public UInt16 PageSize;
        public UInt32 RamLenght;
        public UInt32 UidAddr;
        public UInt16 UidLenght;
        public UInt32 CheckValue;
    }
}
