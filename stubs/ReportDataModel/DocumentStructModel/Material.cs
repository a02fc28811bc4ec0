// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): Material.
using System.Collections.Generic;
using System.Xml.Serialization;
using ReportDataModel.DataModel;

namespace ReportDataModel.DocumentStructModel
{
    /// <summary>
    /// 物体的材质
    /// </summary>
    public class Material
    {
        [XmlAttribute]
        public string PartsNumber { get; set; }
        [XmlAttribute]
        public string ColorName { get; set; }
        [XmlAttribute]
        public string BaseMat { get; set; }
        [XmlAttribute]
        public string BaseName { get; set; }
        [XmlAttribute]
        public string MapDir { get; set; }
        [XmlAttribute]
        public string WccMapDir { get; set; }
        [XmlAttribute]
        public string reflect { get; set; }
        [XmlAttribute]
        public string shininess { get; set; }
        [XmlAttribute]
        public string Height { get; set; }
        [XmlAttribute]
        public string Width { get; set; }
        [XmlAttribute]
        public string SHeight { get; set; }
        [XmlAttribute]
        public string SWidth { get; set; }
        [XmlAttribute]
        public string Glass { get; set; }
        [XmlAttribute]
        public string GlassName { get; set; }
    }
}
