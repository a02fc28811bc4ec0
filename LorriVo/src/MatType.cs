using System;

namespace LorriVo
{
    /// <summary>
    /// 基材类型（BaseMat 的 MatType/MatTypeEx 子元素）
    /// </summary>
    public class MatType
    {
        [System.Xml.Serialization.XmlAttribute]
        public string code { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string name { get; set; }
    }
}
