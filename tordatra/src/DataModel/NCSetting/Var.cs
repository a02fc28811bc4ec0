using System.Xml.Serialization;

namespace tordatra.DataModel.NCSetting
{
    /// <summary>
    /// 配置项
    /// </summary>
    public class Var
    {
        /// <summary>
        /// All three properties are written as attributes of one &lt;Var&gt; element.
        /// </summary>
        [XmlAttribute]
        public string ID { get; set; }
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Value { get; set; }
    }
}
