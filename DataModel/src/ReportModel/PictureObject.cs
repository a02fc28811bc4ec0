using System.Xml.Serialization;

namespace DataModel.ReportModel
{
    /// <summary>
    /// 图片对象
    /// </summary>
    public class PictureObject
    {
        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// 左坐标 
        /// </summary>
        [XmlAttribute]
        public float Left { get; set; }

        /// <summary>
        /// 上坐标
        /// </summary>
        [XmlAttribute]
        public float Top { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        [XmlAttribute]
        public float Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        [XmlAttribute]
        public float Height { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        [XmlAttribute]
        public string Image { get; set; }

        /// <summary>
        /// 数据列
        /// </summary>
        [XmlAttribute]
        public string DataColumn { get; set; }
    }
}
