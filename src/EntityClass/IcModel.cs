/*
 * Serializable chip model node: each Set method packs a string at a fixed length (30 for the core,
 * 40 for the name, 42 for the DEA name) into the header, and ToString and DEAName read those back,
 * giving "" while a buffer is null. The lists start empty, and IcSerial is left out of XML, so it
 * stays null after loading until it is set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MIROZA.FileUtils.P400;
using MIROZA.SolleTro;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 芯片型号：型号头信息、RAM/ROM 范围、烧写算法、DEA 名称、选项字节类型
    /// </summary>
    [Serializable]
    public class IcModel
    {
        public IcModelPackStruct IcModelPack;

        public List<IRAM> IRamList = new List<IRAM>();

        public List<IROM> IRomList = new List<IROM>();

        /// <summary>
        /// Each entry's Start and MaxAddr become one of the model's address ranges in AddrCheck,
        /// with the list position as the range id.
        /// </summary>
        public List<ElfFileInFo> ElfList = new List<ElfFileInFo>();

        /// <summary>
        /// HC32 RamCode 参数，仅 HC32 芯片有
        /// </summary>
        public Hc32RamCodeConfig Hc32RamCode;

        /// <summary>
        /// 选项字节类型名（对应 OP_IC_Type.Name），空表示无
        /// </summary>
        [XmlAttribute("OpType")]
        public string OpType = "";

        /// <summary>
        /// 所属系列，不保存到芯片包，由 GlobalInfo.AdjustmentSuperior 设置
        /// </summary>
        [XmlIgnore]
        public IcSerial IcSerial;

        #region 设置头信息
        public void SetDcore(string dcore)
        {
            IcModelPack.IcModelDcore = Utils.PackStr(dcore, 30);
        }

        /// <summary>
        /// The id is stored as given; unlike the string fields, nothing is packed.
        /// </summary>
        public void SetIcModelID(UInt16 id)
        {
            IcModelPack.IcModelID = id;
        }

        public void SetIcModelName(string name)
        {
            IcModelPack.IcModelName = Utils.PackStr(name, 40);
        }

        public void SetDeaNameStruct(string deaName)
        {
            IcModelPack.DeaName = Utils.PackStr(deaName, 42);
        }
        #endregion

        /// <summary>
        /// DEA文件名，无则为 ""
        /// </summary>
        public string DEAName()
        {
            // Goes through the same buffer-to-string helper as ToString, so a DEA name packed by
            // SetDeaNameStruct reads back without its padding.
            return IcModelPack.DeaName == null ? "" : Utils.GetStrOfBufferDelSpace(IcModelPack.DeaName);
        }

        /// <summary>
        /// 型号名称
        /// </summary>
        public override string ToString()
        {
            return IcModelPack.IcModelName == null ? "" : Utils.GetStrOfBufferDelSpace(IcModelPack.IcModelName);
        }
    }

    /// <summary>
    /// HC32 RamCode 参数
    /// </summary>
    [Serializable]
    public class Hc32RamCodeConfig
    {
        //RamCode 版本，与 RamCode 文件名 "_" 前部分对应
        public int RamCodeVer;
        public UInt32 RamAdd;
        public UInt32 FlashAddr;
        public UInt16 PageCount;
        public UInt16 PageSize;
        public UInt32 RamLenght;
        public UInt32 UidAddr;
        public UInt16 UidLenght;
    }
}
