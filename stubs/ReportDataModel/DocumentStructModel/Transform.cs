// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): Transform.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 物体的位置与截面
    /// </summary>
    public class Transform
    {
        [XmlAttribute]
        public string SectWidth { get; set; }
    }
}
