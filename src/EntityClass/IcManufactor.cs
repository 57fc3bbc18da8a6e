/*
 * Serializable manufacturer node holding the packed header and its series; SetName packs the name
 * with Utils.PackStr at length 30, and ToString reads it back, giving "" while the name buffer is
 * null.
 */
using System;
using System.Collections.Generic;
using MIROZA.FileUtils.P400;
using MIROZA.SolleTro;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 芯片厂商：厂商头信息及其系列列表（芯片包中保存）
    /// </summary>
    [Serializable]
    public class IcManufactor
    {
        public IcManufactorPackStruct IcManufactorPack;

        public List<IcSerial> IcSerials = new List<IcSerial>();

        /// <summary>
        /// 设置厂商名称
        /// </summary>
        public void SetName(string name)
        {
            IcManufactorPack.IcManufactorName = Utils.PackStr(name, 30);
        }

        /// <summary>
        /// 厂商名称（P400RemoteFile 用它判断 "HC32"）
        /// </summary>
        public override string ToString()
        {
            return IcManufactorPack.IcManufactorName == null ? "" : Utils.GetStrOfBufferDelSpace(IcManufactorPack.IcManufactorName);
        }
    }
}
