using System.Collections.Generic;

namespace LorriVo
{
    /// <summary>
    /// 产品体系（定制产品\产品体系.xml）：每个 &lt;MainType&gt; 子元素是一个主类
    /// </summary>
    public class GuiTypeList
    {
        /// <summary>
        /// MainType items are read from repeated &lt;MainType&gt; elements directly under the root,
        /// with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("MainType")]
        public List<MainType> MainType { get; set; }
    }
}
