using System;
using System.Xml.Serialization;
using MIROZA.SolleTro;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 烧写算法描述：算法文件名、支持的地址范围、类型、默认标志
    /// </summary>
    [Serializable]
    public class ElfFileInFo
    {
        //默认标志（pdsc default 属性）
        public int Id;
        //算法文件名 50字节
        public byte[] Path;
        public UInt32 Start;
        public UInt32 Size;
        public FlmFwType Type;

        /// <summary>
        /// 最后一个地址 Start + Size - 1
        /// </summary>
        [XmlIgnore]
        public UInt32 MaxAddr
        {
            get { return Start + Size - 1; }
        }

        public ElfFileInFo()
        {
        }

        /// <summary>
        /// 用固件地址范围构造，作为查找算法的条件
        /// </summary>
        public ElfFileInFo(UInt32 start, UInt32 size)
        {
            Start = start;
            Size = size;
        }

        /// <summary>
        /// 查找能覆盖本范围的算法（作为 Predicate 使用）
        /// </summary>
        public bool FindElfOfFw(ElfFileInFo e)
        {
            return e.Start <= Start && e.MaxAddr >= MaxAddr;
        }

        /// <summary>
        /// 查找与本算法地址范围相同的算法（作为 Predicate 使用）
        /// </summary>
        public bool FindElfByAddr(ElfFileInFo e)
        {
            return e.Start == Start && e.Size == Size;
        }

        /// <summary>
        /// 算法文件名
        /// </summary>
        public string GetPath()
        {
            return Path == null ? "" : Utils.GetStrOfBufferDelSpace(Path);
        }

        public override string ToString()
        {
            return GetPath();
        }
    }

    /// <summary>
    /// 算法或DEA文件的数据
    /// </summary>
    [Serializable]
    public class ElFFile
    {
        public byte[] Data;

        public ElfFileDataInfo FileInfo;

        /// <summary>
        /// 文件名，与 ElfFileInFo.ToString() / IcModel.DEAName() 对应
        /// </summary>
        public override string ToString()
        {
            return FileInfo.Path == null ? "" : Utils.GetStrOfBufferDelSpace(FileInfo.Path);
        }
    }

    /// <summary>
    /// ElFFile 的文件名记录
    /// </summary>
    [Serializable]
    public struct ElfFileDataInfo
    {
        //文件名 50字节
        public byte[] Path;
    }
}
