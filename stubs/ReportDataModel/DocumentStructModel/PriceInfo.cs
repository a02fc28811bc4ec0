// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): PriceInfo,
// the unit and prices of a reported object.
using System.Xml.Serialization;

namespace ReportDataModel.DocumentStructModel
{
    public class PriceInfo : MessageInfo
    {
        [XmlAttribute]
        public string UnitName { get; set; }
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
