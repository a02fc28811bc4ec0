using System.Xml;
using System.Xml.Serialization;

namespace DataModel.CutModel
{
    /// <summary>
    /// 孔/槽。属性均为文本，用时再转换；Cut* 等字段是生成 NC 时的临时数据，不写入文件。
    /// </summary>
    public class Drill
    {
        /// <summary>
        /// Every value is kept as text, so it reads back exactly as written and a bad number only
        /// fails where it is converted.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string XA { get; set; }
        [XmlAttribute]
        public string YA { get; set; }
        [XmlAttribute]
        public string XE { get; set; }
        [XmlAttribute]
        public string YE { get; set; }
        [XmlAttribute]
        public string Diam { get; set; }
        [XmlAttribute]
        public string Depth { get; set; }
        [XmlAttribute]
        public string Face { get; set; }
        [XmlAttribute]
        public string Length { get; set; }
        [XmlAttribute]
        public string ShapeType { get; set; }

        /// <summary>
        /// XmlSerializer would also write public fields, so XmlIgnore is what keeps these working
        /// fields out of the file.
        /// </summary>
        [XmlIgnore]
        public string PnaelID;
        [XmlIgnore]
        public bool IsDealWidth;
        [XmlIgnore]
        public string CallTool;
        [XmlIgnore]
        public string CutName;
        [XmlIgnore]
        public string CutDiam;
        [XmlIgnore]
        public string CutX;
        [XmlIgnore]
        public string CutY;
        [XmlIgnore]
        public XmlNode CutNode;
        [XmlIgnore]
        public Drill DoubleDrill;
    }
}
