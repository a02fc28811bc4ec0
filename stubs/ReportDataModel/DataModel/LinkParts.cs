// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): LinkParts.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DocumentStructModel;

namespace ReportDataModel.DataModel
{
    /// <summary>
    /// 链接五金集合
    /// </summary>
    public class LinkParts
    {
        [XmlElement("Link")]
        public List<Link> LinkList { get; set; }
    }
}
