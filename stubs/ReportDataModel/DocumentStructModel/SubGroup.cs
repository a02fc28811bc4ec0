// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): SubGroup.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 子组(如抽面)
    /// </summary>
    public class SubGroup
    {
        [XmlAttribute]
        public string Name { get; set; }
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
        public string UnitName { get; set; }
        [XmlAttribute]
        public string CrmFlow { get; set; }
        [XmlAttribute]
        public string CrmType { get; set; }
        [XmlElement("Parts")]
        public List<Parts> Parts { get; set; }
    }
}
