/*
 * Static helpers over System.Xml nodes that create, update, delete and read attributes and
 * elements. The try-guarded methods log exceptions through LogHelper and return null instead of
 * throwing.
 */
using System;
using System.Xml;
using tordatra.Log;

namespace tordatra
{
    public class XmlHelper
    {
        //添加节点属性
        public static XmlAttribute CreateAttribute(XmlNode node, string attributeName, string value)
        {
            try
            {
                XmlDocument doc = node.OwnerDocument;
                XmlAttribute attr = null;
                attr = doc.CreateAttribute(attributeName);
                attr.Value = value;
                // SetNamedItem replaces any existing attribute of the same name, so calling this
                // twice leaves one attribute holding the later value.
                node.Attributes.SetNamedItem(attr);
                return attr;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(XmlHelper), "添加节点属性异常！" + ex);
                return null;
            }
        }

        //创建节点
        public static XmlElement CreatElement(XmlNode node, string eleName)
        {
            // Unlike the other helpers this has no catch, and the new element is not attached, so
            // the caller must append it.
            XmlDocument doc = node.OwnerDocument;
            XmlElement element = doc.CreateElement(eleName);
            return element;
        }

        //修改节点属性
        public static void ModifyAttribute(XmlNode node, string attributeName, string value)
        {
            try
            {
                // A null node falls through to CreateAttribute, where the OwnerDocument access
                // throws, is logged there, and returns null.
                if (node != null && node.Attributes.GetNamedItem(attributeName) != null)
                {
                    node.Attributes.GetNamedItem(attributeName).Value = value;
                }
                else
                {
                    CreateAttribute(node, attributeName, value);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(XmlHelper), "修改节点属性异常！" + ex);
            }
        }

        //删除选中的Object节点
        public static void DeleteObjectNode(XmlNode node, string attrName, string attrValue)
        {
            try
            {
                // Builds an XPath such as Object[@Id='5'] that matches direct Object children; a
                // value containing a single quote yields invalid XPath, which throws and is
                // logged.
                string selNodeStr = @"Object[@" + attrName + "='" + attrValue + @"']";
                XmlNodeList objList = node.SelectNodes(selNodeStr);
                foreach (XmlNode deletenode in objList)
                {
                    node.RemoveChild(deletenode);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(XmlHelper), "删除属性为" + attrName + "='" + attrValue + "'的Object节点中异常！" + ex);
            }
        }

        //读取指定节点的属性值
        public static string ReadAttribute(XmlNode node, string attrName, string defaultvalue="")
        {
            try
            {
                // A null node returns null, but a missing attribute returns defaultvalue, which is
                // empty unless the caller supplies one.
                if (node == null)
                    return null;
                XmlNode attrNode = node.Attributes.GetNamedItem(attrName);
                return attrNode != null ? attrNode.Value : defaultvalue;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(XmlHelper), "读取指定节点的指定属性异常！" + ex);
                return null;
            }
        }
    }
}
