/*
 * Reads and writes settings in ConfigXML.XML in the application base directory, and reads or sets
 * attributes on other XML. Keys are element tag names matched anywhere in the document, and only
 * the first match is read or updated. Each write loads the whole file, changes it and saves it
 * again. SetXML_Attributes edits a file given by path, ReadXML_Attributes parses an XML string,
 * and both swallow every exception.
 */
using System;
using System.IO;
using System.Xml;

namespace JallaNex
{
    public class ConfigXML
    {
        static string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        public static string ReadConfigXMLData(string key)
        {
            string result = "";
            // A missing file or tag gives an empty string. The inner text comes back untrimmed,
            // unlike in Common_ConfigHelper, and a malformed file makes Load throw.
            string path = AppPtah + "ConfigXML" + ".XML";
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNodeList nodeList = doc.GetElementsByTagName(key);
                if (nodeList.Count > 0)
                {
                    result = nodeList[0].InnerText;
                }
            }
            return result;
        }
        public static bool WriteConfigXMLData(string key, string value)
        {
            bool result = false;
            // The path joins ApplicationBase and the file name with an explicit backslash; a
            // missing file returns false without creating one.
            string path = AppPtah + "\\" + "ConfigXML" + ".XML";
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNodeList nodeList = doc.GetElementsByTagName(key);
                if (nodeList.Count > 0)
                {
                    // Assigning InnerText replaces all of the element's content, child elements
                    // included, with the text, and the file is saved at once.
                    nodeList[0].InnerText = value;
                    doc.Save(path);
                    result = true;
                    return result;
                }
                else
                {
                    // A missing key is appended under the first CYNENORConfig element; without
                    // one, or without the file, false is returned.
                    XmlNodeList nodeListOrigin = doc.GetElementsByTagName("CYNENORConfig");
                    if (nodeListOrigin.Count > 0)
                    {
                        XmlElement node = doc.CreateElement(key);
                        node.InnerText = value;
                        nodeListOrigin[0].AppendChild(node);
                        doc.Save(path);
                        result = true;
                        return result;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="xmlPath">设置位置</param>
        /// <param name="eleName">节点名</param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetXML_Attributes(string xmlPath, string eleName, string key,string value)
        {
            try
            {
                if (File.Exists(xmlPath))
                {
                   
                    XmlDocument doc = new XmlDocument();
                    doc.Load(xmlPath);
                    // eleName is an XPath expression evaluated from the document node, so a bare
                    // name matches only the root element; a deeper element needs a path such as
                    // Root/Child. A missing file or element leaves the file untouched.
                    XmlNode node = doc.SelectSingleNode(eleName);
                    if (node != null)
                    {
                        // Appending an attribute whose name is already present replaces the
                        // existing one, so repeated calls update the value rather than duplicate
                        // it.
                        XmlAttribute xmlAta = doc.CreateAttribute(key);
                        xmlAta.Value = value;
                        node.Attributes.Append(xmlAta);
                        doc.Save(xmlPath);
                    }
                }
            }
            catch (Exception)
            {
              
            }
        }

        /// <summary>
        /// 读取属性值
        /// </summary>
        /// <param name="xmlDT">XML数据</param>
        /// <param name="element">节点名</param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ReadXML_Attributes(string xmlDT, string element, string key)
        {
            string result = "";
            // Null or empty input, unparsable XML, a missing element and a missing attribute all
            // end in an empty string.
            if (!string.IsNullOrEmpty(xmlDT))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xmlDT);
                    // The same XPath rule as in SetXML_Attributes applies: element is resolved
                    // from the document node.
                    XmlNode node = doc.SelectSingleNode(element);
                    if (node != null)
                    {
                        XmlAttribute att = node.Attributes[key];
                        if (att != null)
                        {
                            result = att.Value;
                        }
                    }
                }
                catch (Exception)
                {                  
                }
            }
            return result;
        }
    }
}
