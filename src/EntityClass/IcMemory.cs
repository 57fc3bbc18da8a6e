using System;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 芯片 RAM 区域
    /// </summary>
    [Serializable]
    public class IRAM
    {
        //区域名称 14字节
        public byte[] Id;
        public UInt32 StartAddr;
        public UInt32 Size;
        //是否默认区域
        public int Def;
    }

    /// <summary>
    /// 芯片 ROM 区域
    /// </summary>
    [Serializable]
    public class IROM
    {
        //区域名称 14字节
        public byte[] Id;
        public UInt32 StartAddr;
        public UInt32 Size;
        //是否默认区域
        public int Def;
    }
}
