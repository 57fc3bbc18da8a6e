/*
 * Holds one bit band read from or written to XML by XmlSerializer. Name, offset, width and Desc
 * map to XML attributes and are kept as raw strings, with no numeric parsing or checks. The
 * Description list is serialized as a child element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace MIROZA.EntityClass
{
    [Serializable]
    [XmlRoot("bit_band")]
    public class bit_band
    {

        private string bit_band_name;
        [XmlAttribute("name")]
        public string name
        {
            get { return bit_band_name; }
            set { bit_band_name = value; }
        }


        private string bit_band_offset;
        [XmlAttribute("offset")]
        public string offset
        {
            get { return bit_band_offset; }
            set { bit_band_offset = value; }
        }


        private string bit_band_width;
        [XmlAttribute("width")]
        public string width
        {
            get { return bit_band_width; }
            set { bit_band_width = value; }
        }

        private string desc;
        [XmlAttribute("Desc")]
        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        /// <summary>
        /// Starts as an empty list, so Description is not null unless a caller assigns null.
        /// </summary>
        private List<desc> description = new List<desc>();
        public List<desc> Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Shows the band by its name, which is null when the name attribute is absent.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
