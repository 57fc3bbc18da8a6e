using System;
using System.Collections.Generic;

namespace MIROZA.FWInfo
{
    /// <summary>
    /// HEX/S19 拆分后的一段连续数据
    /// </summary>
    class FwData
    {
        //段起始地址
        public UInt32 minAddr;
        //段结束地址（含）
        public UInt32 maxAddr;
        //是否为选项字节数据
        public bool isOptionByteData;
        //段数据
        public List<byte> fwDataBuffer = new List<byte>();
    }
}
