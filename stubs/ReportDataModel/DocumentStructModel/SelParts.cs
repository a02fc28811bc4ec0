// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): SelParts.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 场景中单独选中的配件
    /// </summary>
    public class SelParts
    {
        [XmlElement("Parts")]
        public List<Parts> PartsList { get; set; }
    }
}
