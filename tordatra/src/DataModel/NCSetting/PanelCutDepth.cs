using System.Xml.Serialization;

namespace tordatra.DataModel.NCSetting
{
    /// <summary>
    /// 板件切投附加值
    /// </summary>
    public class PanelCutDepth
    {
        private string name;
        [XmlAttribute]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Value stays text. Using this.value keeps the field apart from the setter's value
        /// keyword.
        /// </summary>
        private string value;
        [XmlAttribute]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
