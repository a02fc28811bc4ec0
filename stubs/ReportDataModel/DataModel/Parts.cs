// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): Parts.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DocumentStructModel;

namespace ReportDataModel.DataModel
{
    /// <summary>
    /// 配件
    /// </summary>
    public class Parts
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string NodeID { get; set; }
        [XmlAttribute]
        public string Number { get; set; }
        [XmlAttribute]
        public string ObjType { get; set; }
        [XmlAttribute]
        public string GoodsType { get; set; }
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
        public string Unit { get; set; }
        [XmlAttribute]
        public string Spec { get; set; }
        [XmlAttribute]
        public string Count { get; set; }
        [XmlAttribute]
        public string Brand { get; set; }
        [XmlAttribute]
        public string ColorName { get; set; }
        [XmlAttribute]
        public string BaseName { get; set; }
        [XmlAttribute]
        public string Height2 { get; set; }
        [XmlAttribute]
        public string Width2 { get; set; }
        [XmlAttribute]
        public string Depth2 { get; set; }
    }
}
