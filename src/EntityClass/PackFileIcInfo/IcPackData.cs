using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MIROZA.EntityClass.HC32FileOperate;

namespace MIROZA.EntityClass.PackFileIcInfo
{
    /// <summary>
    /// 一个芯片包（IcPack\*.apkg）的内容：XmlSerializer 写出的 XML，再经 ZipHelper 压缩
    /// </summary>
    [Serializable]
    [XmlRoot("IcPack")]
    public class IcPackData
    {
        //包名，与 pack.txt 的 ic= 及文件名一致
        [XmlAttribute("Name")]
        public string Name;

        //包版本
        [XmlAttribute("Ver")]
        public int Ver;

        //厂商-系列-型号
        public List<IcManufactor> IcManufactors = new List<IcManufactor>();

        //选项字节类型
        public List<OP_IC_Type> OpList = new List<OP_IC_Type>();

        //FLM 算法文件，文件名与 ElfFileInFo.Path 对应
        public List<ElFFile> FlmFiles = new List<ElFFile>();

        //DEA 文件，文件名与 IcModel.DEAName() 对应
        public List<ElFFile> DeaFiles = new List<ElFFile>();

        //HC32 RamCode 文件
        public List<Hc32RamCodeFileInfo> Hc32RamCodeFiles = new List<Hc32RamCodeFileInfo>();
    }
}
