/*
 * Holds one panel's record as twenty string properties that XmlSerializer writes as attributes of
 * a single element, with no child elements, and it has no logic, validation or conversion of its
 * own.
 */
namespace DorriVel.Model.Lables
{
    /// <summary>
    /// XmlSerializer needs the implicit public parameterless constructor and the public read-write
    /// properties to create and fill instances.
    /// </summary>
    public class Panels
    {
        /// <summary>
        /// Each backing field starts null; XmlSerializer leaves out a null string attribute when
        /// writing, and the field stays null when the element being read lacks that attribute.
        /// </summary>
        private string _OrderCode;
        private string _UserName;
        private string _CloudID;
        private string _ComposeGroup;
        private string _ComposeID;
        private string _id;
        private string _Name;
        /// <summary>
        /// Sizes are kept as text exactly as read, so "600" and "600.0" stay different values and
        /// callers must parse them before any arithmetic.
        /// </summary>
        private string _Length;
        private string _Width;
        private string _Thickness;
        private string _Length0;
        private string _Width0;
        private string _CncCode;
        private string _CncCode1;
        private string _CncCode2;
        private string _PanelEdge;
        private string _PanelType;
        private string _UserAddr;
        private string _UserTel;
        private string _SN;

        /// <summary>
        /// Without this attribute XmlSerializer would write the value as a child element instead;
        /// the same holds for every property below.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string OrderCode { get => _OrderCode; set => _OrderCode = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string UserName { get => _UserName; set => _UserName = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string CloudID { get => _CloudID; set => _CloudID = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string ComposeGroup { get => _ComposeGroup; set => _ComposeGroup = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string ComposeID { get => _ComposeID; set => _ComposeID = value; }
        /// <summary>
        /// With no name given to XmlAttribute, the member name is used, so this attribute is
        /// written and matched as lowercase "id"; XML names are case-sensitive, so renaming the
        /// property changes the format.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string id { get => _id; set => _id = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string Name { get => _Name; set => _Name = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string Length { get => _Length; set => _Length = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string Width { get => _Width; set => _Width = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string Thickness { get => _Thickness; set => _Thickness = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string Length0 { get => _Length0; set => _Length0 = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string Width0 { get => _Width0; set => _Width0 = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string CncCode { get => _CncCode; set => _CncCode = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string CncCode1 { get => _CncCode1; set => _CncCode1 = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string CncCode2 { get => _CncCode2; set => _CncCode2 = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string PanelEdge { get => _PanelEdge; set => _PanelEdge = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string PanelType { get => _PanelType; set => _PanelType = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string UserAddr { get => _UserAddr; set => _UserAddr = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string UserTel { get => _UserTel; set => _UserTel = value; }
        [System.Xml.Serialization.XmlAttribute]
        public string SN { get => _SN; set => _SN = value; }
    }
}
