// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): SceneBOM.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 场景物料清单 bom.xml 的根 SceneBOM
    /// </summary>
    [XmlRoot("SceneBOM")]
    public class SceneBOM
    {
        [XmlAttribute]
        public string Rooms { get; set; }
        public SelParts SelParts { get; set; }
        [XmlElement("ComposeGroup")]
        public List<ComposeGroup> ComposeGroupList { get; set; }
    }
}
