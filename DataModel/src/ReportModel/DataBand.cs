/*
 * Maps a report data band for XML serialization: name, size and data source are attributes, and
 * each kind of printable object is a separate list. Because each list is marked XmlElement, its
 * items appear as repeated child elements without a wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataModel.ReportModel
{
    /// <summary>
    /// 数据区域
    /// </summary>
    public class DataBand
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Width { get; set; }

        [XmlAttribute]
        public string Height { get; set; }

        [XmlAttribute]
        public string DataSource { get; set; }

        [XmlElement]
        public List<TextObject> TextObject { get; set; }

        [XmlElement]
        public List<BarcodeObject> BarcodeObject { get; set; }

        [XmlElement]
        public List<PictureObject> PictureObject { get; set; }

        [XmlElement]
        public List<ShapeObject> ShapeObject { get; set; }

    }
}
