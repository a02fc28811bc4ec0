using System.Xml.Serialization;

namespace DataModel.ReportModel
{
    /// <summary>
    /// 报表页
    /// </summary>
    public class ReportPage
    {
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Paper sizes are kept and written as string attributes, with no parsing here.
        /// </summary>
        [XmlAttribute]
        public string PaperWidth { get; set; }

        [XmlAttribute]
        public string PaperHeight { get; set; }

        [XmlElement]
        public DataBand DataBand { get; set; }
    }
}
