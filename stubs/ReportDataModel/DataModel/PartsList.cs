// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): PartsList.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DocumentStructModel;

namespace ReportDataModel.DataModel
{
    /// <summary>
    /// 配件集合
    /// </summary>
    public class PartsList
    {
        [XmlElement("Parts")]
        public List<Parts> Parts { get; set; }
    }
}
