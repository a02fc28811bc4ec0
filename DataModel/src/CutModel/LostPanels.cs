using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataModel.CutModel
{
    /// <summary>
    /// 余料集合
    /// </summary>
    public class LostPanels
    {
        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute]
        public string name { get; set; }

        /// <summary>
        /// 余料
        /// </summary>
        [XmlElement("LostBoard")]
        public List<LostBoard> LostBoardList { get; set; }
    }
}
