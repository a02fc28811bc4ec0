using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataModel.CutModel
{
    /// <summary>
    /// 板材
    /// </summary>
    public class Board
    {
        /// <summary>
        /// 标识符
        /// </summary>
        [XmlAttribute]
        public string ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }
        /// <summary>
        /// 原料长
        /// </summary>
        [XmlAttribute]
        public string length { get; set; }

        /// <summary>
        /// 原料宽
        /// </summary>
        [XmlAttribute]
        public string width { get; set; }

        /// <summary>
        /// 原料厚
        /// </summary>
        [XmlAttribute]
        public string thickness { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        [XmlAttribute]
        public string colorname { get; set; }

        /// <summary>
        /// 类型名称
        /// </summary>
        [XmlAttribute]
        public string basename { get; set; }

        /// <summary>
        /// 利用率
        /// </summary>
        [XmlAttribute]
        public string UseRate { get; set; }

        /// <summary>
        /// 左边距
        /// </summary>
        [XmlAttribute]
        public string MarginLeft { get; set; }

        /// <summary>
        /// 上边距
        /// </summary>
        [XmlAttribute]
        public string MarginTop { get; set; }

        /// <summary>
        /// 右边距
        /// </summary>
        [XmlAttribute]
        public string MarginRight { get; set; }

        /// <summary>
        /// 下边距
        /// </summary>
        [XmlAttribute]
        public string MarginBottom { get; set; }

        /// <summary>
        /// 板件
        /// </summary>
        [XmlElement]
        public List<Panel> Panel { get; set; }

        /// <summary>
        /// 余料
        /// </summary>
        [XmlElement]
        public LostPanels LostPanels { get; set; }
    }
}
