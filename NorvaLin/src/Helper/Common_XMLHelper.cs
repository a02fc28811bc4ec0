/*
 * Wraps one XmlDocument and offers lookups on it: by tag name, by attribute value, and a recursive
 * collection of attribute values across the whole tree. The document comes either from the
 * parameterless constructor, followed by LoadXMLStr or direct use of _document, or from the path
 * constructor, which loads only when the file exists. Down_Cloud_DZProduct uses the recursive
 * collectors to pull download URLs out of product XML. XMLConvertToString turns a document back
 * into indented text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorvaLin.Helper
{
    public class Common_XMLHelper
    {
        public System.Xml.XmlDocument _document { get; set; }

        /// <summary>
        /// Only the path constructor sets this. After the parameterless constructor it stays false.
        /// </summary>
        public bool _fileExists { get; set; }

        /// <summary>
        /// 空白的XML文档
        /// </summary>
        public Common_XMLHelper()
        {
            _document = new System.Xml.XmlDocument();
        }
        /// <summary>
        /// 转换xml数据
        /// </summary>
        /// <param name="xmlStr"></param>
        public void LoadXMLStr(string xmlStr)
        {
            _document.LoadXml(xmlStr);
        }
        /// <summary>
        /// 加载XML并且判断存在
        /// </summary>
        public Common_XMLHelper(string xmlPath)
        {
            // When the file is missing, _document stays null. Every lookup dereferences _document,
            // so callers must check _fileExists first.
            _fileExists = System.IO.File.Exists(xmlPath);
            if (_fileExists)
            {
                _document = new System.Xml.XmlDocument();
                _document.Load(xmlPath);
            }
        }
        /// <summary>
        /// [Key:Val]
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Dictionary<string, string> Select_All_DT_ByAttribute(string key,string val)
        {
            // Maps each distinct value of attribute key to the value of attribute val on the same
            // element. The first qualifying element wins.
            Dictionary<string, string> retList = new Dictionary<string, string>();
            // The walk starts at the root's children, so attributes on the root element itself are
            // never collected.
            Select_All_DT_ByAttribute(_document.DocumentElement.ChildNodes, key,val, retList);
            return retList;
        }
        /// <summary>
        /// 返回所有的激活节点 Attribute
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<string> Select_All_DT_ByAttribute(string key)
        {
            // Returns the distinct values of attribute key in depth-first document order, with the
            // root element excluded.
            List<string> retDT = new List<string>();
            Select_All_DT_ByAttribute(_document.DocumentElement.ChildNodes, key, retDT);
            return retDT;
        }

        public System.Xml.XmlNodeList Select_All_XmlNode_ByName(string key)
        {
            return _document.GetElementsByTagName(key);
        }
        public string Select_First_XmlNodeText_ByName(string key)
        {
            // Returns an empty string when no element anywhere in the document has this tag.
            string result = "";
            var rootList = Select_All_XmlNode_ByName(key);
            if(rootList.Count>0)
            {
                result = rootList[0].InnerText;
            }
            return result;
        }
        public System.Xml.XmlNodeList Select_Element_XmlNode_ByName(System.Xml.XmlNode node, string key)
        {
            // The cast throws InvalidCastException when node is not an element. The search covers
            // all descendants, not only direct children.
            return ((System.Xml.XmlElement)node).GetElementsByTagName(key);
        }

        public System.Xml.XmlNode Select_Sign_Element_XmlNode_ByName(System.Xml.XmlNode node, string key)
        {
            // Returns the first descendant with the tag, in document order, or null when there is
            // none.
            System.Xml.XmlNode retNode = null;
            var rootList = ((System.Xml.XmlElement)node).GetElementsByTagName(key);
            if (rootList.Count > 0)
            {
                retNode = rootList[0];
            }
            return retNode;
        }
        public string Select_XMLNode_Value_ByAttribute(System.Xml.XmlNode node,string key, string def = "")
        {
            if(node != null)
            {
                // A missing attribute, or a null node, gives back def unchanged.
                def = node.Attributes[key]?.Value??def;
            }
            return def;
        }
        public System.Xml.XmlNode Select_XMLNode_ByAttribute(System.Xml.XmlNodeList nodes, string key,string value)
        {
            System.Xml.XmlNode retNode = null;
            foreach (System.Xml.XmlNode node in nodes)
            {
                // Elements that lack the attribute compare as an empty string, so searching for
                // the value "" returns the first element without it.
                if(Select_XMLNode_Value_ByAttribute(node,key,"")==value)
                {
                    retNode = node;
                        break;
                }
            }
            return retNode;
        }

        public System.Xml.XmlNode Select_XMLSignNode_ByName( System.Xml.XmlNode node, string key)
        {
            // key is an XPath expression, evaluated relative to node. The result is the first
            // match or null.
            return node.SelectSingleNode(key);
        }
        public static void Select_All_DT_ByAttribute(System.Xml.XmlNodeList nodes, string key, List<string> retDT)
        {

            for (int i = 0; i < nodes.Count; i++)
            {
                System.Xml.XmlNode xn = nodes[i];
                // Non-element nodes such as text have null Attributes and add nothing here.
                if (xn.Attributes != null)
                {
                    System.Xml.XmlAttribute keyAtt = xn.Attributes[key];
                    // Find returns null when the value is absent, so duplicates are dropped. This
                    // linear search runs once per node, so the cost grows with the number of
                    // collected values.
                    if (keyAtt != null && retDT.Find(x=>x== keyAtt.Value)==null)
                    {
                        retDT.Add(keyAtt.Value);
                    }
                }

                // Recursion happens right after each node is checked, so values come out in
                // depth-first document order.
                if (xn.HasChildNodes)
                {
                    Select_All_DT_ByAttribute(xn.ChildNodes, key, retDT);
                }
            }
        }
        /// <summary>
        /// [Key:Val]
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <param name="direct"></param>
        public static void Select_All_DT_ByAttribute(System.Xml.XmlNodeList nodes, string key,string val, Dictionary<string,string> direct)
        {

            for (int i = 0; i < nodes.Count; i++)
            {
                System.Xml.XmlNode xn = nodes[i];
                if (xn.Attributes != null)
                {
                    System.Xml.XmlAttribute keyAtt = xn.Attributes[key];
                    // Both attributes must be non-empty for a pair to be added.
                    if (keyAtt != null&&keyAtt.Value!="" )
                    {
                        // Once a key value is in the map, later elements are ignored. For example,
                        // urlpath="u" with imagefile "a" and then "b" gives u→a. If the first
                        // element has an empty val, a later one can still add its pair.
                        if (!direct.TryGetValue(keyAtt.Value, out string existdt))
                        {
                            //文件已存在咱们不进行写入
                            System.Xml.XmlAttribute valAtt = xn.Attributes[val];
                            if (valAtt != null && valAtt.Value != "")
                            {
                                direct.Add(keyAtt.Value, valAtt.Value);
                            }
                        }
                    }
                }
                if (xn.HasChildNodes)
                {
                    Select_All_DT_ByAttribute(xn.ChildNodes, key,val, direct);
                }
            }
        }
        public static string XMLConvertToString(System.Xml.XmlDocument xmlDoc)
        {
            string xmlString = string.Empty;
            using (var memoryStream = new System.IO.MemoryStream())
            {
                // A null encoding makes the writer emit UTF-8, which matches the reader below.
                var xmlTextWriter = new System.Xml.XmlTextWriter(memoryStream, null);
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                xmlDoc.Save(xmlTextWriter);
                using (var streamReader = new System.IO.StreamReader(memoryStream, System.Text.Encoding.UTF8))
                {
                    // Rewinding is needed after the write. Otherwise ReadToEnd starts at the end
                    // and returns an empty string.
                    memoryStream.Position = 0;
                    xmlString = streamReader.ReadToEnd();
                }
            }

            return xmlString;
        }
    }
}
