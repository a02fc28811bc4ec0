/*
 * Static helpers that read, create, change and remove attributes and child elements directly on
 * System.Xml nodes. New nodes come from the node's OwnerDocument, so the node passed in must
 * already belong to a document. The read helpers return a default instead of null or an empty
 * string.
 */
using System;
using System.Xml;

namespace DataModel.Helper
{
    public class XmlHelper
    {
        /// <summary>
        /// 创建属性节点
        /// </summary>
        /// <param name="node">所属节点</param>
        /// <param name="attributeName">属性名</param>
        /// <param name="value">属性值</param>
        /// <returns></returns>
        public static XmlAttribute CreateAttribute(XmlNode node, string attributeName, string value)
        {
            try
            {
                XmlDocument doc = node.OwnerDocument;
                XmlAttribute attr = null;
                // SetNamedItem replaces an existing attribute of the same name, so calling this
                // twice overwrites the value rather than adding a duplicate.
                attr = doc.CreateAttribute(attributeName);
                attr.Value = value;
                node.Attributes.SetNamedItem(attr);
                return attr;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="node">所属节点</param>
        /// <param name="eleName">节点名</param>
        /// <returns></returns>
        public static XmlElement CreatElement(XmlNode node, string eleName)
        {
            XmlDocument doc = node.OwnerDocument;
            // The element is only created, not attached; the caller must append it for it to
            // appear in the tree.
            return doc.CreateElement(eleName);

        }

        /// <summary>
        /// 根据节点及属性名，修改属性值
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="attributeName">属性名</param>
        /// <param name="value">新属性值</param>
        public static void ModifyAttribute(XmlNode node, string attributeName, string value)
        {
            try
            {
                // The attribute must already exist: GetNamedItem returns null for an unknown name,
                // so this throws instead of creating it.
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
                // XPath 1.0 literals cannot escape quotes, so a value containing an apostrophe is
                // wrapped in double quotes, e.g. a'b gives Object[@Name="a'b"].
                string quote = (attrValue != null && attrValue.Contains("'")) ? "\"" : "'";
                // The relative path matches only direct children named Object, not deeper
                // descendants.
                string exp = "Object[@" + attrName + "=" + quote + attrValue + quote + "]";
                XmlNodeList xNodeList = node.SelectNodes(exp);
                foreach (XmlNode xnode in xNodeList)
                {
                    node.RemoveChild(xnode);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据节点及属性名，获取属性值(无则返回指定默认值)
        /// </summary>
        /// <param name="attrName">属性名</param>
        /// <param name="defaultvalue">默认值</param>
        /// <returns></returns>
        public static string ReadAttribute(XmlNode node, string attrName, string defaultvalue = "")
        {
            try
            {
                // A null node, a missing attribute and an empty value all yield defaultvalue.
                if (node == null)
                    return defaultvalue;
                XmlNode attr = node.Attributes.GetNamedItem(attrName);
                if (attr == null)
                    return defaultvalue;
                return string.IsNullOrEmpty(attr.Value) ? defaultvalue : attr.Value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static string ReadAttribute(XmlNode toolnode, string exp, string attrName, string defaultvalue)
        {
            try
            {
                // exp is evaluated relative to toolnode and only the first match is read; unlike
                // the other overload, toolnode itself is not null-checked.
                XmlNode snode = toolnode.SelectSingleNode(exp);
                if (snode == null)
                    return defaultvalue;
                XmlNode attr = snode.Attributes.GetNamedItem(attrName);
                if (attr == null)
                    return defaultvalue;
                return string.IsNullOrEmpty(attr.Value) ? defaultvalue : attr.Value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
