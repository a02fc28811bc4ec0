// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): Face.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 抽屉的抽面
    /// </summary>
    public class Face
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string WWidth { get; set; }
        [XmlAttribute]
        public string WHeight { get; set; }
        [XmlAttribute]
        public string WDepth { get; set; }
        [XmlAttribute]
        public string ColorName { get; set; }
        [XmlAttribute]
        public string ColorNumber { get; set; }
        [XmlAttribute]
        public string BaseMat { get; set; }
        [XmlAttribute]
        public string BaseName { get; set; }
    }
}
