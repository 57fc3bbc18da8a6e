/*
 * Packed body blocks in on-disk order: limits, chip info, basic config, advanced config, then the
 * directory; reordering fields changes the file format.
 */
using System.Runtime.InteropServices;

namespace MIROZA.FileUtils.P400
{
    /// <summary>
    /// 镜像文件正文的开头（加密部分）：文件限制、芯片信息、基本配置、高级配置、文件目录
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct P400FileModel
    {
        public FileLimitInfo FileLimitInfo;
        public IcInfo IcInfo;
        public BasicConfig BasicConfig;
        public AdviceConfig AdviceConfig;
        public PackFileInfo PackFileInfo;
    }
}
