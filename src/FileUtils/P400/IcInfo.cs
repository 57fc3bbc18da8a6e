/*
 * Packed 255-byte chip description: three 16-bit ids, a 40-byte model name, a 30-byte core name, a
 * RAM count byte, ten fixed 8-byte RAM slots, a 16-bit LincenGroup and a 96-byte reserve.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 芯片信息（镜像文件和 Settings.IcinfoData 中保存）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct IcInfo
    {
        public UInt16 IcManufacturer;
        public UInt16 IcSerial;
        public UInt16 IcModel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] IcModelName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] IcCore;
        public byte IcRamNum;
        /// <summary>
        /// SizeConst fixes ten RAM slots in the layout whatever IcRamNum holds, so the array must
        /// have ten elements to marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public RAM[] Rams;
        public UInt16 LincenGroup;
        //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] NA2;
    }
}
