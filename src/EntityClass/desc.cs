using System;
using System.Xml.Serialization;

namespace MIROZA.EntityClass
{
    /// <summary>
    /// 选项字节位段的一个可选值（bit_band.Description 的元素）
    /// </summary>
    [Serializable]
    public class desc
    {
        //取值，十六进制文本
        [XmlAttribute("Value")]
        public string Value;

        //取值说明
        [XmlAttribute("Desc")]
        public string Desc;
    }
}
