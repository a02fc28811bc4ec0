// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): MessageInfo,
// the CRM type/flow every object and single group carries.
using System.Xml.Serialization;

namespace ReportDataModel.DocumentStructModel
{
    public class MessageInfo
    {
        [XmlAttribute]
        public string CrmType { get; set; }
        [XmlAttribute]
        public string CrmFlow { get; set; }
        [XmlAttribute]
        public string CrmVis { get; set; }
    }
}
