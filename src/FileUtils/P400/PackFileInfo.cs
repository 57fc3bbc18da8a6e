/*
 * Fixed 1024-byte directory: six 12-byte records, one per table type (user firmware, FLM, DEA,
 * CEA, boot code and HC32 RamCode), followed by filler.
 */
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 镜像文件目录：6个信息表 + 随机填充，共1024字节
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct PackFileInfo
    {
        public FileInfoTopModel UserFw;
        public FileInfoTopModel Flm;
        public FileInfoTopModel Dea;
        public FileInfoTopModel Cea;
        public FileInfoTopModel BootCode;
        public FileInfoTopModel Hc32RamCode;
        /// <summary>
        /// 6 × 12 = 72 bytes of records plus these 952 bytes make exactly 1024, so adding a record
        /// means shrinking this array by 12.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 952)]
        public byte[] Na1;
    }
}
