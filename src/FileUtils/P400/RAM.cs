/*
 * Packed 8-byte RAM region: a 32-bit start address and a 32-bit size.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 芯片RAM区域
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct RAM
    {
        public UInt32 StartAddr;
        public UInt32 Size;
    }
}
