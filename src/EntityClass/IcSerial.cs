/*
 * Serializable series node holding the packed header and its models; ToString gives the series
 * name, or "" while the name buffer is null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MIROZA.FileUtils.P400;
using MIROZA.SolleTro;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 芯片系列：系列头信息及其型号列表
    /// </summary>
    [Serializable]
    public class IcSerial
    {
        public IcSerialPackStruct IcSerialPack;

        /// <summary>
        /// Holds the models; the back-reference to the manufacturer is not written to XML.
        /// </summary>
        public List<IcModel> IcModels = new List<IcModel>();

        /// <summary>
        /// 所属厂商，不保存到芯片包，由 GlobalInfo.AdjustmentSuperior 设置
        /// </summary>
        [XmlIgnore]
        public IcManufactor IcManufactor;

        /// <summary>
        /// 系列名称
        /// </summary>
        public override string ToString()
        {
            return IcSerialPack.IcSerialName == null ? "" : Utils.GetStrOfBufferDelSpace(IcSerialPack.IcSerialName);
        }
    }
}
