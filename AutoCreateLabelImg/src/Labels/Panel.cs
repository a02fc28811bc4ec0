/*
 * A serializable description of one panel. XmlSerializer writes each property as an XML attribute
 * named after the property, not after its backing field, and keeps every value, sizes and
 * coordinates included, as a string. Renaming a property therefore changes the attribute name it
 * reads and writes. CreateLableHelper reads panel attributes straight from the XML rather than
 * through this class. Its image lookup uses an attribute named CncCode, which matches the property
 * here, and it also reads SN and PanelIndex, which have no property in this class.
 */
using System.Xml.Serialization;

namespace AutoCreateLabelImg.Labels
{
    public class Panel
    {
        /// <summary>
        /// This field backs OrderCode, so it is written as the OrderCode attribute and not as Code.
        /// </summary>
        private string _Code;
        private string _id;
        private string _name;
        private string _groupName;
        private string _length0;
        private string _width0;
        private string _width;
        private string _length;
        private string _thickness;
        private string _cncCode1;
        /// <summary>
        /// Backs CncCode, whose attribute name matches the one the image lookup in
        /// CreateLableHelper reads to build the layout PNG file name.
        /// </summary>
        private string _cncCode;
        private string _panelEdge;
        private string _cncCode2;
        private string _panelType;
        private string _UserTel;
        private string _UserAddr;
        private string _UserName;

        /// <summary>
        /// Backs CloudID; like every property here, an unset value is null and XmlSerializer omits
        /// the attribute on output.
        /// </summary>
        private string _cloudID;

        /// <summary>
        /// 小磁码
        /// </summary>
        [XmlAttribute]
        public string OrderCode
        {
            get { return this._Code; }
            set { this._Code = value; }
        }

        /// <summary>
        /// 图层--id编码--_id
        /// </summary>
        [XmlAttribute]
        public string id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        /// <summary>
        /// 属性--板件名称--_name
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        /// <summary>
        /// 属性--部件分组--_groupName
        /// </summary>
        [XmlAttribute]
        public string ComposeGroup
        {
            get { return this._groupName; }
            set { this._groupName = value; }
        }
        /// <summary>
        /// 属性--左下角x坐标--_length0
        /// </summary>
        [XmlAttribute]
        public string Length0
        {
            get { return this._length0; }
            set { this._length0 = value; }
        }
        /// <summary>
        /// 属性--左下角y坐标--_width0
        /// </summary>
        [XmlAttribute]  
        public string Width0
        {
            get { return this._width0; }
            set { this._width0 = value; }
        }
        /// <summary>
        /// 属性--宽度--_width
        /// </summary>
        [XmlAttribute]
        public string Width
        {
            get { return this._width; }
            set { this._width = value; }
        }
        /// <summary>
        /// 属性--长度--_length
        /// </summary>
        [XmlAttribute]
        public string Length
        {
            get { return this._length; }
            set { this._length = value; }
        }
        /// <summary>
        /// 属性--厚度--_thickness
        /// </summary>
        [XmlAttribute]
        public string Thickness
        {
            get { return this._thickness; }
            set { this._thickness = value; }
        }

        /// <summary>
        /// 板标--CNC编码--_cncCode1
        /// </summary>
        [XmlAttribute]
        public string CncCode1
        {
            get { return this._cncCode1; }
            set { this._cncCode1 = value; }
        }
        /// <summary>
        /// 板件--CNC编码--_cncCode
        /// </summary>
        [XmlAttribute]
        public string CncCode
        {
            get { return this._cncCode; }
            set { this._cncCode = value; }
        }
        /// <summary>
        /// 属性--封边类型--_panelEdge
        /// </summary>
        [XmlAttribute]
        public string PanelEdge
        {
            get { return this._panelEdge; }
            set { this._panelEdge = value; }
        }
        /// <summary>
        /// 属性--吸点板标编码--_cncCode2
        /// </summary>
        [XmlAttribute]
        public string CncCode2
        {
            get { return this._cncCode2; }
            set { this._cncCode2 = value; }
        }
        /// <summary>
        /// 属性--板件类型--_panelType
        /// </summary>
        [XmlAttribute]
        public string PanelType
        {
            get { return this._panelType; }
            set { this._panelType = value; }
        }

        [XmlAttribute]
        public string UserTel
        {
            get { return this._UserTel; }
            set { this._UserTel = value;}
        }

        [XmlAttribute]
        public string UserAddr
        {
            get { return this._UserAddr; }
            set { this._UserAddr = value; }
        }
        [XmlAttribute]
        public string UserName
        {
            get { return this._UserName; }
            set { this._UserName = value; }
        }

        [XmlAttribute]
        public string CloudID
        {
            get { return this._cloudID; }
            set { this._cloudID = value; }
        }
    }
}
