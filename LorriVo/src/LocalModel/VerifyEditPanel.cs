/*
 * XML shape for a list of panels, each tagged with a GoodsType attribute.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorriVo.LocalModel
{
    public class VerifyEditPanel
    {
        /// <summary>
        /// With XmlElement on the list, each Panel element is written straight under the root, with
        /// no wrapping element.
        /// </summary>
        [XmlElement("Panel")]
        public List<Panel> Panels;
    }


    public class Panel
    {
        /// <summary>
        /// 修改类型
        /// </summary>
        [XmlAttribute("GoodsType")]
        public string GoodsType = "";
        public Panel()
        { }
    }
}
