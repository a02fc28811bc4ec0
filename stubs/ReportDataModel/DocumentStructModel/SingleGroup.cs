// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): SingleGroup.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 单组(门、抽屉、柜身等)
    /// </summary>
    public class SingleGroup : MessageInfo
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string NodeID { get; set; }
        [XmlAttribute]
        public string LinkCode { get; set; }
        [XmlAttribute]
        public string GoodsType { get; set; }
        [XmlAttribute]
        public string SubType { get; set; }
        [XmlAttribute]
        public string IsReport { get; set; }
        [XmlAttribute]
        public string UnitName { get; set; }
        [XmlAttribute]
        public string Memo { get; set; }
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
        public string ColorName { get; set; }
        [XmlAttribute]
        public string ColorNumber { get; set; }
        [XmlAttribute]
        public string BaseMat { get; set; }
        [XmlAttribute]
        public string BaseName { get; set; }
        [XmlAttribute]
        public string OpenDir { get; set; }
        [XmlAttribute]
        public string Count { get; set; }
        [XmlAttribute]
        public string BomCount { get; set; }
        [XmlAttribute]
        public string KLength { get; set; }
        [XmlAttribute]
        public string KWidth { get; set; }
        [XmlAttribute]
        public string ImpactDamper { get; set; }
        public Face Face { get; set; }
        public OObject Track { get; set; }
        public OObject Handle { get; set; }
        public Vars Vars { get; set; }
        public SubGroups SubGroups { get; set; }
        public PartsList PartsList { get; set; }
        [XmlElement("Object")]
        public List<OObject> ObjectList { get; set; }
    }
}
