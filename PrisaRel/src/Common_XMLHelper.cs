/*
 * Wraps one XmlDocument for reading values. Instance methods query the loaded document held in
 * _document, while the static methods work on any node passed in. A helper is built either from a
 * file path, which loads at once, or empty and then filled through LoadXMLStr, and the document
 * must be loaded before any instance query runs. Lookups return an empty string, null or a caller
 * default when nothing matches, and XMLConvertToString serializes a whole document back to
 * indented text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

namespace PrisaRel
{
    public class Common_XMLHelper /////读取XML文件
    {
        /// <summary>
        /// Every instance query reads this document. It stays empty, with a null DocumentElement,
        /// until a file or string is loaded.
        /// </summary>
        public XmlDocument _document { get; set; }

        public Common_XMLHelper()
        {
            _document = new XmlDocument();
        }
        /// <summary>
        /// Replaces the current content of _document with the parsed string, and malformed text
        /// throws XmlException from LoadXml.
        /// </summary>
        public void LoadXMLStr(string xmlStr)
        {
            _document.LoadXml(xmlStr);
        }

        public Common_XMLHelper(string xmlPath)
        {
            _document = new XmlDocument();
            _document.Load(xmlPath);
        }


        /// <summary>
        /// 根据属性值获取XmlNode的属性=》/标签集合
        /// </summary>
        /// <param name="key">属性名</param>
        /// <returns></returns>
        public List<string> Select_All_DT_ByAttribute(string key)
        {
            // The search starts from the root's children, so an attribute on the root element
            // itself is not collected. The static overload fills retDT in place.
            List<string> retDT = new List<string>();
            XmlNode node = _document.DocumentElement;
            Select_All_DT_ByAttribute(node.ChildNodes, key, retDT);
            return retDT;
        }
        /// <summary>
        /// 根据标签名字(不支持属性)获取指定名称的XmlNodeList 集合
        /// </summary>
        /// <param name="key">标签名字</param>
        /// <returns></returns>
        public XmlNodeList Select_All_XmlNode_ByName(string key)
        {
            // Matches every descendant element with this tag at any depth, in document order, and
            // the returned list is live.
            return _document.GetElementsByTagName(key);
        }
        /// <summary>
        /// 获取指定名称XmlNodeList 集合的第一项上面的值
        /// </summary>
        /// <param name="key">标签名字</param>
        /// <returns></returns>
        public string Select_First_XmlNodeText_ByName(string key)
        {
            string retStr = "";
            XmlNodeList list = Select_All_XmlNode_ByName(key);
            if (list.Count > 0)
            {
                // InnerText joins the text of all descendants, so for <a>x<b>y</b></a> the result
                // is "xy". A missing tag gives the empty string.
                retStr = list[0].InnerText;
            }
            return retStr;
        }


        /// <summary>
        /// 从指定节点下   根据标签名字(不支持属性)获取指定名称的XmlNodeList 集合
        /// </summary>
        /// <param name="node">查询的节点</param>
        /// <param name="key">标签名字</param>
        /// <returns></returns>
        public XmlNodeList Select_Element_XmlNode_ByName(XmlNode node, string key)
        {
            // The node must be an XmlElement, otherwise the cast throws InvalidCastException.
            // Unlike the child-only search below, this also reaches nested descendants.
            return ((XmlElement)node).GetElementsByTagName(key);
        }
        /// <summary>
        /// 从指定节点下   根据标签名字(不支持属性)获取指定名称的XmlNodeList 集合
        /// </summary>
        /// <param name="node">查询的节点</param>
        /// <param name="key">标签名字</param>
        /// <returns></returns>
        public static List<XmlNode> Select_Element_ChildXmlNode_ByName(XmlNode node, string key)
        {
            List<XmlNode> retList = new List<XmlNode>();
            XmlElement ele = (XmlElement)node;
            // Only element children are compared, so a text, comment or whitespace child is
            // skipped.
            foreach (XmlNode item in ele.ChildNodes)
            {
                if (item.NodeType == XmlNodeType.Element && item.Name == key)
                {
                    retList.Add(item);
                }
            }
            return retList;
        }

        /// <summary>
        /// 从指定节点下  根据标签名字(不支持属性)获取指定名称的XmlNode 集合的第一项 
        /// </summary>
        /// <param name="node">查询的节点</param>
        /// <param name="key">标签名字</param>
        /// <returns></returns>
        public static XmlNode Select_Sign_Element_XmlNode_ByName(XmlNode node, string key)
        {
            XmlNode retNode = null;
            // Takes the first descendant in document order at any depth, or null when none
            // matches.
            XmlNodeList list = ((XmlElement)node).GetElementsByTagName(key);
            if (list.Count > 0)
            {
                retNode = list[0];
            }
            return retNode;
        }

        /// <summary>
        /// 根据属性的名称获取该node的值
        /// </summary>
        /// <param name="node"></param>
        /// <param name="key">属性名称</param>
        /// <returns></returns>
        public static string Select_XMLNode_Value_ByAttribute(XmlNode node, string key, string def = "")
        {
            // def comes back when node is null or lacks the attribute. A present but empty
            // attribute returns "" rather than def.
            if (node != null)
            {
                XmlAttribute att = node.Attributes[key];
                if (att != null)
                {
                    def = att.Value;
                }
            }
            return def;
        }

        /// <summary>
        /// 根据属性的名称获取该node的值 并转换成 float
        /// </summary>
        /// <param name="node"></param>
        /// <param name="key">属性名称</param>
        /// <returns></returns>
        public bool Select_XMLNode_Value_ByAttribute_ToFloat(XmlNode node, string key, out float def)
        {
            bool retbool = false;
            // def is 0 on every false return. Convert.ToSingle parses with the current culture, so
            // "1.5" can fail where the decimal separator is a comma, and an empty value also
            // yields false.
            def = 0;
            if (node != null)
            {
                XmlAttribute att = node.Attributes[key];
                if (att != null)
                {
                    try
                    {
                        def = Convert.ToSingle(att.Value);
                        retbool = true;
                    }
                    catch (Exception)
                    {
                        retbool = false;
                    }
                }
            }
            return retbool;
        }


        /// <summary>
        /// 根据属性 尝试查询节点
        /// </summary>
        /// <param name="nodes">XmlNode集合</param>
        /// <param name="key">属性key</param>
        /// <param name="value">属性值</param>
        /// <returns></returns>
        public XmlNode Select_XMLNode_ByAttribute(XmlNodeList nodes, string key, string value)
        {
            XmlNode retNode = null;
            foreach (XmlNode item in nodes)
            {
                // A node without the attribute reads as "", so searching for value "" returns the
                // first node that lacks the attribute.
                string oldvalue = Select_XMLNode_Value_ByAttribute(item, key);
                if (oldvalue == value)
                {
                    retNode = item;
                    break;
                }
            }
            return retNode;
        }

        /// <summary>
        /// 获取指定标签(唯一)下的值
        /// </summary>
        /// <param name="node"></param>
        /// <param name="key">要查询的名称</param>
        /// <returns></returns>
        public XmlNode Select_XMLSignNode_ByName(XmlNode node, string key)
        {
            // key is an XPath expression evaluated relative to node, so a plain name finds only a
            // direct child. The result is null when nothing matches.
            XmlNode retNode = node.SelectSingleNode(key);
            return retNode;
        }
        /// <summary>
        /// 递归并查找XML文件中指定属性及值
        /// </summary>
        /// <param name="nodes">XML当前节点下的子节点集合</param>
        /// <param name="key">属性名称</param>
        /// <param name="retDT">最终返回值</param>
        public static void Select_All_DT_ByAttribute(XmlNodeList nodes, string key, List<string> retDT)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode node = nodes[i];
                // Attributes is null for text, comment and similar nodes, so such nodes contribute
                // no value.
                if (node.Attributes != null)
                {
                    XmlAttribute keyAtt = node.Attributes[key];
                    if (keyAtt != null)
                    {
                        // Keeps each value once, in first-seen depth-first order. For <r><a
                        // k="1"><b k="2"/></a><c k="1"/></r> the list ends as ["1", "2"].
                        if (retDT.Find(x => x == keyAtt.Value) == null)
                        {
                            retDT.Add(keyAtt.Value);
                        }
                    }
                }
                if (node.HasChildNodes)
                {
                    Select_All_DT_ByAttribute(node.ChildNodes, key, retDT);
                }
            }
        }
        /***********************
        *  xml转成字符串
        */
        public static string XMLConvertToString(XmlDocument xmlDoc)
        {
            string xmlString = "";
            using (MemoryStream stream = new MemoryStream())
            {
                // A null encoding makes the writer emit UTF-8, which the reader below decodes.
                XmlTextWriter writer = new XmlTextWriter(stream, null);
                writer.Formatting = Formatting.Indented;
                xmlDoc.Save(writer);
                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                {
                    // Saving leaves the stream at its end, so rewinding is needed or ReadToEnd
                    // returns nothing.
                    stream.Position = 0;
                    xmlString = sr.ReadToEnd();
                }
            }
            return xmlString;
        }
    }
}
