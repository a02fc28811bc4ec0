/*
 * Static helpers that add, change, delete and read XML attributes and child elements on nodes of
 * an already loaded XmlDocument. New attributes and elements are created through the node's
 * OwnerDocument, so they belong to the same document as the node. Most methods catch exceptions
 * only to throw them again, so failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace AutoCreateLabelImg.Helper
{
    public class XmlHelper
    {
        /// <summary>
        /// 创建节点特性
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="attributeName">特性名字</param>
        /// <param name="value">值</param>
        /// <returns>返回特性属性</returns>
        public static XmlAttribute CreateAttribute(XmlNode node, string attributeName, string value)
        {
            try
            {
                XmlDocument doc = node.OwnerDocument;

                XmlAttribute attr = null;
                // SetNamedItem replaces an existing attribute of the same name, so calling this
                // again with a new value overwrites the old one instead of adding a duplicate.
                attr = doc.CreateAttribute(attributeName);
                attr.Value = value;
                node.Attributes.SetNamedItem(attr);

                return attr;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="eleName">节点名</param>
        /// <returns></returns>
        public static XmlElement CreatElement(XmlNode node, string eleName)
        {
            XmlDocument doc = node.OwnerDocument;
            // The element is created but not attached; the caller must append it to a parent
            // itself.
            return doc.CreateElement(eleName);
        }

        /// <summary>
        /// 修改特性
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="attributeName">特性名称</param>
        /// <param name="value">值</param>
        public static void ModifyAttribute(XmlNode node, string attributeName, string value)
        {
            try
            {
                // The attribute must already exist: a missing one makes GetNamedItem return null
                // and the assignment throw, and unlike CreateAttribute this method never adds it.
                node.Attributes.GetNamedItem(attributeName).Value = value;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除对象节点
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="attrName">特性名称</param>
        /// <param name="attrValue">特性值</param>
        public static void DeleteObjectNode(XmlNode node, string attrName, string attrValue)
        {
            try
            {
                List<XmlNode> matches = new List<XmlNode>();
                // Only direct Object children are examined. Matches are collected first and
                // removed afterwards, so the node set being enumerated is not changed during the
                // loop.
                foreach (XmlNode objNode in node.SelectNodes("Object"))
                {
                    XmlNode attrNode = objNode.Attributes != null ? objNode.Attributes.GetNamedItem(attrName) : null;
                    // A null attrValue is treated as "", so it matches only attributes whose value
                    // is empty.
                    if (attrNode != null && attrNode.Value == (attrValue ?? ""))
                    {
                        matches.Add(objNode);
                    }
                }
                foreach (XmlNode objNode in matches)
                {
                    node.RemoveChild(objNode);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获取特性
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="attrName">特性名称</param>
        /// <returns></returns>
        public static string ReadAttribute(XmlNode node, string attrName)
        {
            try
            {
                // An empty string is returned both for a null node and for a missing attribute, so
                // callers cannot tell either case from an attribute whose value is empty.
                if (node == null) return "";
                XmlNode attrNode = node.Attributes.GetNamedItem(attrName);
                if (attrNode == null) return "";
                return node.Attributes.GetNamedItem(attrName).Value;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
