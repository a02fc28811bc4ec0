/*
 * Reads and writes single values in the ConfigXML.XML file beside the application, and reads or
 * sets attributes on one XPath-selected node in other XML files or strings. Each call loads the
 * file fresh and, for writes, saves the whole document back, so nothing is kept between calls
 * except the application base path. Missing files and missing nodes lead to an empty string, false
 * or no change. In the two attribute methods, any exception is also swallowed rather than
 * reported.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;

namespace PrisaRel
{
    /// <summary>
    /// XMLConfig.XML文件的获取
    /// </summary>
    public class XMLConfig
    {
        /// <summary>
        /// Resolved once, when the type is first used. The file name is appended to it by plain
        /// string concatenation.
        /// </summary>
        private static string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        //getXML
        public static string ReadConfigXMLData(string key)
        {
            // Returns the inner text of the first element with this tag anywhere in the file, or
            // "" when the file or tag is absent.
            string retStr = "";
            string xmlPath = AppPtah + @"ConfigXML.XML";
            if (File.Exists(xmlPath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlPath);
                XmlNodeList nodes = xmlDoc.GetElementsByTagName(key);
                if (nodes.Count > 0)
                {
                    retStr = nodes[0].InnerText;
                }
            }
            return retStr;
        }

        //////setXML
        public static bool WriteConfigXMLData(string key, string value)
        {
            bool retBool = false;
            string xmlPath = AppPtah + @"\ConfigXML.XML";
            if (File.Exists(xmlPath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlPath);
                XmlNodeList nodes = xmlDoc.GetElementsByTagName(key);
                // An existing element is overwritten in place. Otherwise a new one is appended as
                // the last child of the first CXMTConfig element, so key "Port" with value "80"
                // adds <Port>80</Port>. A false result means the file or that parent is missing
                // and nothing was saved.
                if (nodes.Count > 0)
                {
                    nodes[0].InnerText = value;
                    xmlDoc.Save(xmlPath);
                    retBool = true;
                }
                else
                {
                    XmlNodeList ParNodes = xmlDoc.GetElementsByTagName("CXMTConfig");
                    if (ParNodes.Count > 0)
                    {
                        XmlElement ele = xmlDoc.CreateElement(key);
                        ele.InnerText = value;
                        XmlNode ParNode = ParNodes[0];
                        ParNode.AppendChild(ele);
                        xmlDoc.Save(xmlPath);
                        retBool = true;
                    }
                }
            }
            return retBool;
        }


        //////(XMl过程)用于MJMonitor (eleName标签名)
        public static void SetXML_Attributes(string xmlPath, string eleName, string key, string value)
        {
            // Any exception from loading, XPath evaluation or saving is caught and discarded, so
            // the caller cannot tell whether the attribute was written.
            try
            {
                //////判断文件是否存在
                if (File.Exists(xmlPath))
                {
                    //////实例化XML类
                    XmlDocument xmlDoc = new XmlDocument();
                    //////加载XML文件
                    xmlDoc.Load(xmlPath);
                    //////查询名称为eleName的节点
                    XmlNode node = xmlDoc.SelectSingleNode(eleName);
                    // eleName is an XPath from the document node, so a bare name matches only the
                    // root element.
                    if (node != null)
                    {
                        //////创建一个属性节点，并且把属性保存到新创建节点中
                        XmlAttribute attribute = xmlDoc.CreateAttribute(key);
                        // Appending an attribute whose name already exists replaces the old one,
                        // so repeated calls update the value.
                        attribute.Value = value;
                        //////重新设置节点属性
                        node.Attributes.Append(attribute);
                        xmlDoc.Save(xmlPath);
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        //////(使用XML  节点下的属性可用于MJMonitor) 仅获取节点Node属性下的值
        public static string ReadXML_Attributes(string xmlDT, string element, string key)
        {
            string val = "";
            if (!string.IsNullOrEmpty(xmlDT))
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    //////加载XML
                    xmlDoc.LoadXml(xmlDT);
                    // The string is parsed as XML, not treated as a path, and element is XPath
                    // from the document. A malformed string or bad XPath falls into the catch and
                    // yields "".
                    XmlNode root = xmlDoc.SelectSingleNode(element);
                    if (root != null)
                    {
                        XmlAttribute statusAttribute = root.Attributes[key];
                        if (statusAttribute != null)
                        {
                            val = statusAttribute.Value;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return val;
        }

        
    }
        
}
