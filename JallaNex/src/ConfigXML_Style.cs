/*
 * Mirrors ConfigXML for ConfigXML_Style.XML: values are looked up by element tag name with the
 * first match winning, and writes either update that element or append a new one before saving.
 * The generic reader converts the raw text to the caller's type with Convert.ChangeType. It leaves
 * the ref argument unchanged when reading or conversion fails.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Xml;

namespace JallaNex
{
    public class ConfigXML_Style
    {
        static string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        public static string Read_ConfigXML_Style_Data(string key)
        {
            string result = "";
            // The result is the untrimmed inner text of the first element with this tag, or ""
            // when the file or element is missing; a malformed file makes Load throw.
            string path = AppPtah + "ConfigXML_Style" + ".XML";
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

        public static string Read_ConfigXML_Style_Attributes<T>(string key,ref T retDT)
        {
            string result = "";
            try
            {
                string value = ConfigXML_Style.Read_ConfigXML_Style_Data(key);
                // A missing key reaches ChangeType as "". For a numeric T that throws
                // FormatException, so retDT keeps its prior value and "" is returned, whereas text
                // "12" with T int sets retDT to 12 and returns "12".
                if (value != null)
                {
                    // ChangeType without a format provider uses the current culture, so decimal
                    // text is parsed with the machine's decimal separator.
                    retDT = (T)Convert.ChangeType(value, typeof(T));
                    result = value;
                }
            }
            catch (Exception)
            {
                
            }
            return result;
        }
        public static bool WriteConfigXMLData(string key, string value)
        {
            bool result = false;
            string path = AppPtah + "\\" + "ConfigXML_Style" + ".XML";
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNodeList nodeList = doc.GetElementsByTagName(key);
                // An existing element has its whole content replaced by the text; a missing file
                // returns false.
                if (nodeList.Count > 0)
                {
                    nodeList[0].InnerText = value;
                    doc.Save(path);
                    result = true;
                    return result;
                }
                else
                {
                    // New keys go under the same CYNENORConfig root as ConfigXML.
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
    
    }
}
