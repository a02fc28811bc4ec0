/*
 * Static helpers that create, change, read and remove XML attributes and elements on a given node,
 * working through the node's owner document. They keep no state and can be called in any order.
 * The try blocks rethrow whatever they catch, so failures such as a missing attribute or a null
 * node reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace LabelDesign.Helper
{
    public class XmlHelper
    {
        /// <summary>
        /// 创建节点属性
        /// </summary>
        /// <param name="node"></param>
        /// <param name="attributeName"></param>
        /// <param name="value"></param>
        /// <returns>XmlAttribute(属性值)</returns>
        public static XmlAttribute CreateAttribute(XmlNode node, string attributeName, string value)
        {
            try
            {
                // Attributes must be made by the document that owns the node; a node that is
                // itself an XmlDocument has no owner document, so doc would be null here.
                XmlDocument doc = node.OwnerDocument;
                XmlAttribute attr = null;
                attr = doc.CreateAttribute(attributeName);
                attr.Value = value;
                // SetNamedItem replaces an attribute of the same name, so calling this twice
                // updates the value instead of adding a duplicate.
                node.Attributes.SetNamedItem(attr);
                return attr;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// 创建元素节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="eleName"></param>
        /// <returns>创建元素</returns>
        public static XmlElement CreatElement(XmlNode node,string eleName)
        {
            XmlDocument doc = node.OwnerDocument;
            // The element is only created, not attached; the caller must append it where it
            // belongs.
            return doc.CreateElement(eleName);
        }

        /// <summary>
        /// 修改指定元素的属性
        /// </summary>
        /// <param name="node"></param>
        /// <param name="attributeName"></param>
        /// <param name="value"></param>
        public static void ModifyAttribute(XmlNode node, string attributeName, string value)
        {
            try
            {
                // This never creates the attribute; if it is absent, GetNamedItem returns null and
                // the assignment throws, so new attributes go through CreateAttribute.
                node.Attributes.GetNamedItem(attributeName).Value = value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除符合属性值的Node对象
        /// </summary>
        /// <param name="node"></param>
        /// <param name="attrName"></param>
        /// <param name="attrValue">属性值</param>
        public static void DeleteObjectNode(XmlNode node, string attrName, string attrValue)
        {
            try
            {
                // Matches are collected first and removed afterwards because ChildNodes is a live
                // list, and removing during the foreach would skip siblings.
                List<XmlNode> objectNodes = new List<XmlNode>();
                foreach (XmlNode child in node.ChildNodes)
                {
                    // Only direct children named Object are checked; text and comment nodes have
                    // null Attributes and are passed over.
                    if (child.Name != "Object" || child.Attributes == null)
                        continue;
                    XmlNode attr = child.Attributes.GetNamedItem(attrName);
                    // A null attrValue matches an attribute whose value is empty, while a child
                    // lacking the attribute never matches.
                    if (attr != null && attr.Value == (attrValue ?? ""))
                        objectNodes.Add(child);
                }

                foreach (XmlNode objectNode in objectNodes)
                {
                    node.RemoveChild(objectNode);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取指定的属性
        /// </summary>
        /// <param name="node"></param>
        /// <param name="attrName"></param>
        /// <returns>属性对应的值</returns>
        public static string ReadAttribute(XmlNode node, string attrName)
        {
            try
            {
                // A missing attribute makes GetNamedItem return null, so this throws rather than
                // returning a default; check the attribute first when it may be absent.
                return node.Attributes.GetNamedItem(attrName).Value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
