// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): ComposeGroup.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 组合(一个柜体)
    /// </summary>
    public class ComposeGroup
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string GoodsType { get; set; }
        [XmlAttribute]
        public string IsReport { get; set; }
        [XmlAttribute]
        public string ExpValue { get; set; }
        [XmlAttribute]
        public string CountMode { get; set; }
        [XmlAttribute]
        public string Height { get; set; }
        [XmlAttribute]
        public string Width { get; set; }
        [XmlAttribute]
        public string Depth { get; set; }
        [XmlAttribute]
        public string BomCount { get; set; }
        public PartsList PartsList { get; set; }
        [XmlElement("SingleGroup")]
        public List<SingleGroup> SingleGroupList { get; set; }
    }
}
