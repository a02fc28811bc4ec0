// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): SubGroups.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 单组下的子组集合
    /// </summary>
    public class SubGroups
    {
        [XmlElement("SubGroup")]
        public List<SubGroup> SubGroup { get; set; }
    }
}
