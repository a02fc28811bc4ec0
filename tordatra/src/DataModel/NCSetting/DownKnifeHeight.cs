/*
 * XML-serializable name/value pair for a board height setting, with both values stored as
 * attributes.
 */
using System.Xml.Serialization;

namespace tordatra.DataModel.NCSetting
{
    /// <summary>
    /// 大板高度设置
    /// </summary>
    public class DownKnifeHeight
    {
        private string name;
        [XmlAttribute]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string value;
         [XmlAttribute]
        public string Value
        {
            // this.value tells the field apart from the setter's implicit value parameter.
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
