using System;
using MIROZA.SolleTro;

namespace MIROZA.EntityClass.HC32FileOperate
{
    /// <summary>
    /// HC32 RamCode 文件（芯片包中保存）
    /// </summary>
    [Serializable]
    public class Hc32RamCodeFileInfo
    {
        public Hc32RamCodeFileHead Info;

        public byte[] Data;

        /// <summary>
        /// 文件名
        /// </summary>
        public override string ToString()
        {
            return Info.Path == null ? "" : Utils.GetStrOfBufferDelSpace(Info.Path);
        }
    }

    /// <summary>
    /// RamCode 文件头
    /// </summary>
    [Serializable]
    public struct Hc32RamCodeFileHead
    {
        //文件名 44字节，"RamCodeVer_名称"
        public byte[] Path;
    }
}
