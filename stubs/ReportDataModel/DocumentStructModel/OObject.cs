// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): OObject.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 物体(板件、五金、型材等)
    /// </summary>
    public class OObject : PriceInfo
    {
        [XmlAttribute]
        public string id { get; set; }
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string NodeID { get; set; }
        [XmlAttribute]
        public string LinkCode { get; set; }
        [XmlAttribute]
        public string Oclass { get; set; }
        [XmlAttribute]
        public string ObjType { get; set; }
        [XmlAttribute]
        public string CrmName { get; set; }
        [XmlAttribute]
        public string Memo { get; set; }
        [XmlAttribute]
        public string IsReport { get; set; }
        [XmlAttribute]
        public string Specs { get; set; }
        [XmlAttribute]
        public string Count { get; set; }
        [XmlAttribute]
        public string BomCount { get; set; }
        [XmlAttribute]
        public string Brand { get; set; }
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
        public string Sect { get; set; }
        [XmlAttribute]
        public string DoorPanel { get; set; }
        [XmlAttribute]
        public string DrawerFace { get; set; }
        [XmlAttribute]
        public string OpenDir { get; set; }
        [XmlAttribute]
        public string DrillData { get; set; }
        [XmlAttribute]
        public string HoleError { get; set; }
        public Transform Transform { get; set; }
        public Material Material { get; set; }
        public CncCode CncCode { get; set; }
        public LinkParts LinkParts { get; set; }
        public PartsList PartsList { get; set; }
        [XmlElement("Var")]
        public List<Var> VarList { get; set; }
    }
}
