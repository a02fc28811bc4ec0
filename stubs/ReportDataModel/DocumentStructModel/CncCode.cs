// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): CncCode.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 物体的加工代码
    /// </summary>
    public class CncCode
    {
        [XmlAttribute]
        public string Code { get; set; }
        [XmlAttribute]
        public string Code1 { get; set; }
        [XmlAttribute]
        public string Code2 { get; set; }
        [XmlAttribute]
        public string ProType { get; set; }
    }
}
