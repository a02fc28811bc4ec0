using System.Xml.Serialization;

namespace DataModel.ReportModel
{
    /// <summary>
    /// 数据列
    /// </summary>
    public class Column
    {
        /// <summary>
        /// All three values are attributes, and a null value is left out of the XML.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Alias { get; set; }

        [XmlAttribute]
        public string DataType { get; set; }
    }
}
