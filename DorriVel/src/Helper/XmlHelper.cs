/*
 * Static helpers over System.Xml DOM nodes, with no shared state: add or replace an attribute,
 * create an element in a node's document, overwrite an attribute, remove matching Object children,
 * and read an attribute with a fallback. DeleteObjectNode calls QuoteXPathLiteral so that the
 * value cannot break its XPath string.
 */
using System;
using System.Xml;

namespace DorriVel.Helper
{
    public class XmlHelper
    {
        public static XmlAttribute CreateAttribute(XmlNode node, string attributeName, string value)
        {
            try
            {
                XmlDocument doc = node.OwnerDocument;
                XmlAttribute attr = null;
                attr = doc.CreateAttribute(attributeName);
                attr.Value = value;
                // SetNamedItem replaces any attribute with the same name, so repeated calls leave
                // one attribute holding the latest value.
                node.Attributes.SetNamedItem(attr);
                return attr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static XmlElement CreatElement(XmlNode node, string eleName)
        {
            XmlDocument doc = node.OwnerDocument;
            // The element is created in the owner document but is not attached; the caller must
            // append it where it belongs.
            return doc.CreateElement(eleName);
        }

        public static void ModifyAttribute(XmlNode node, string attributeName, string value)
        {
            try
            {
                // GetNamedItem returns null when the attribute is absent, so this throws instead
                // of adding the attribute.
                node.Attributes.GetNamedItem(attributeName).Value = value;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void DeleteObjectNode(XmlNode node, string attrName, string attrValue)
        {

            try
            {

                string xPath = "Object[@" + attrName + "=" + QuoteXPathLiteral(attrValue) + "]";
                XmlNodeList nodes = node.SelectNodes(xPath);
                foreach (XmlNode nd in nodes)
                {
                    node.RemoveChild(nd);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Example: a'b gives "a'b"; a'b"c holds both quote kinds and becomes
        /// concat('a',"'",'b"c'); null gives ''.
        /// </summary>
        private static string QuoteXPathLiteral(string value)
        {
            if (value == null)
                return "''";
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        public static string ReadAttribute(XmlNode node, string attrName, string defaultvalue)
        {
            try
            {
                if (node == null)
                    return defaultvalue;
                XmlNode child = node.Attributes.GetNamedItem(attrName);
                if (child == null)
                    return defaultvalue;
                else
                    return child.Value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
