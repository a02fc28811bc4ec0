/*
 * Declares the shapes mapped to XML by XmlSerializer attributes: base materials, model groups with
 * their objects, and a recursive product type tree. Properties marked XmlAttribute map to XML
 * attributes, and lists marked XmlElement map to repeated child elements with no wrapper element.
 * InfoParms is a plain set of string fields. Every size, position and count is held as a string,
 * so callers must parse it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace LorriVo
{
    public class BaseMat
    {
        [System.Xml.Serialization.XmlAttribute]
        public string name { get; set; }
        /// <summary>
        /// MatTypeList and MatTypeExList are public fields, not properties. XmlSerializer still
        /// maps them, each from its own repeated element name.
        /// </summary>
        [System.Xml.Serialization.XmlElement("MatType")]
        public List<MatType> MatTypeList;
        [System.Xml.Serialization.XmlElement("MatTypeEx")]
        public List<MatType> MatTypeExList;
    }

    /// <summary>
    /// 模型分组信息
    /// </summary>
    public class group
    {
        [System.Xml.Serialization.XmlAttribute]
        public string groupname { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string mainobj { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string objcount { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string info { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string position { get; set; }
        /// <summary>
        /// Each object element directly under the group becomes one oobject in this list.
        /// </summary>
        [System.Xml.Serialization.XmlElement("object")]
        public List<oobject> oobjectList { get; set; }
    }

    /// <summary>
    /// 单个模型信息
    /// </summary>
    public class oobject
    {
        [System.Xml.Serialization.XmlAttribute]
        public string id { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string name { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string pid3D { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string modelfile { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string width { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string length { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string height { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string position { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string rotation { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string urlpath { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string info { get; set; }
        /// <summary>
        /// matdata is read as one opaque attribute string; its inner format is not parsed here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string matdata { get; set; }
    }
    /// <summary>
    /// 所有产品主树结构
    /// </summary>
    public class MainType
    {
        [System.Xml.Serialization.XmlAttribute("Split")]
        public string Split { get; set; }
        [System.Xml.Serialization.XmlAttribute("visible")]
        public string visible { get; set; }
        [System.Xml.Serialization.XmlAttribute("name")]
        public string name { get; set; }
        [System.Xml.Serialization.XmlAttribute("type")]
        public string type { get; set; }
        [System.Xml.Serialization.XmlAttribute("path")]
        public string path { get; set; }
        /// <summary>
        /// XmlPath is left out of the XML, so it only carries values set in code.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string XmlPath { get; set; }
        /// <summary>
        /// Title reads and writes name, so setting it changes the name attribute that gets written.
        /// Because it has no XML attribute of its own, XmlSerializer also treats it as a Title
        /// element.
        /// </summary>
        public string Title { get { return name; } set { name = value; } }
        [System.Xml.Serialization.XmlElement("GuiType")]
        public List<MainType> children { get; set; }
        public bool IsExpanded { get; set; }
        public bool IsSelected { get; set; }

        [System.Xml.Serialization.XmlAttribute("BigClass")]
        public string BigClass { get; set; }
    }

    public class InfoParms
    {
        public string Name;
        public string Caption;
        public string ExpStr;
        public string Value;
        public string Min;
        public string Max;
        public string Selects;
        public string Visible;
        public string Options;
        public string prttype;
        public string Type;
        public string Titles;
    }
}
