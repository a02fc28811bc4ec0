// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): Link.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DocumentStructModel;

namespace ReportDataModel.DataModel
{
    /// <summary>
    /// 链接五金
    /// </summary>
    public class Link
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Number { get; set; }
        [XmlAttribute]
        public string Specs { get; set; }
        [XmlAttribute]
        public string UnitName { get; set; }
        [XmlAttribute]
        public string Count { get; set; }
        [XmlAttribute]
        public string Brand { get; set; }
        [XmlAttribute]
        public string Face { get; set; }
        [XmlAttribute]
        public string ObjType { get; set; }
        [XmlAttribute]
        public string CrmType { get; set; }
        [XmlAttribute]
        public string CrmFlow { get; set; }
        [XmlAttribute]
        public string CrmVis { get; set; }
        [XmlAttribute]
        public string Memo { get; set; }
        [XmlAttribute]
        public string IsReport { get; set; }
        [XmlAttribute]
        public string MinAmount { get; set; }
        [XmlAttribute]
        public string Price { get; set; }
        [XmlAttribute]
        public string SealsPrice { get; set; }
        [XmlAttribute]
        public string FactoryPrice { get; set; }
        [XmlAttribute]
        public string CustomerPrice { get; set; }
    }
}
