/*
 * XML-mapped option-byte descriptions: a type named by an attribute holds a list of registers,
 * each with hex-text address and default value and a list of bit fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 一类芯片的选项字节描述，型号通过 IcModel.OpType 引用 Name
    /// </summary>
    [Serializable]
    public class OP_IC_Type
    {
        //类型名称
        [XmlAttribute("name")]
        public string Name;

        //每个选项字节地址的字节数（1、2、4）
        [XmlAttribute("width")]
        public int AddrWidth = 1;

        /// <summary>
        /// Registers are read in the order they appear in the XML.
        /// </summary>
        public List<OP_Register> Registers = new List<OP_Register>();
    }

    /// <summary>
    /// 一个选项字节：地址、默认值和位段描述
    /// </summary>
    [Serializable]
    public class OP_Register
    {
        [XmlAttribute("name")]
        public string Name;

        //地址，十六进制文本
        [XmlAttribute("addr")]
        public string Addr;

        //默认值，十六进制文本，位数即显示位数
        [XmlAttribute("value")]
        public string Value;

        /// <summary>
        /// The bit fields of this register, read in XML order.
        /// </summary>
        public List<bit_band> BitBands = new List<bit_band>();
    }
}
