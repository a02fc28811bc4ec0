/*
 * Converts between XmlElement attributes or child text and typed values, and carries leftover
 * attributes through nested dictionaries. New_GetOtherData gathers an element's attributes except
 * excluded names, New_GetOtherDatas files that map under a name, and New_SetOtherData writes the
 * map for a name back onto an element. Typed reads go through Convert.ChangeType. They keep the
 * caller's value when the source is missing or blank, and they both update the ref argument and
 * return it.
 */
using System.Xml;
using System;
using System.Collections.Generic;
using System.Linq;



namespace PrisaRel
{
    public class XMLHelper
    {
        //获取所有的属性(排除指定的属性)
        public static Dictionary<string, string> New_GetOtherData(XmlElement element, string excludeString)
        {
            // Names are compared exactly after splitting on commas, so "id, name" excludes "id"
            // and " name" but not "name".
            List<string> exclude = new List<string>(excludeString.Split(','));
            Dictionary<string, string> retDic = new Dictionary<string, string>();
            foreach (XmlAttribute att in element.Attributes)
            {
                string key = att.Name;
                if (!exclude.Contains(key))
                {
                    if (!retDic.Keys.Contains(key))
                    {
                        retDic.Add(att.Name, att.Value);
                    }
                }
            }
            return retDic;
        }


       //新的获取属性值
        public static T New_GetXmlAttract<T>(XmlElement element, string needGetName, ref T dt)
        {
            if (element!=null)
            {
                XmlAttribute c = element.Attributes[needGetName];
                // A blank or missing attribute leaves dt as passed in. Text that does not convert
                // to T throws from Convert.ChangeType, which uses the current culture.
                if (c != null && !string.IsNullOrWhiteSpace(c.Value))
                {
                    dt = (T)Convert.ChangeType(c.Value, typeof(T));
                }
            }
            return dt;
        }
        public static T New_GetXmlInnerText<T>(XmlElement element, string needGetName, ref T dt)
        {
            if (element != null)
            {
                // The inner text of the first child element named needGetName is converted; a
                // missing child or blank text keeps dt unchanged.
                XmlElement c = element[needGetName];
                string vel = c == null ? null : c.InnerText;
                if (!string.IsNullOrWhiteSpace(vel))
                {
                    dt = (T)Convert.ChangeType(vel, typeof(T));
                }
            }
            return dt;
        }

        public static void New_SetAttrucute<T>(XmlElement element, string keys, T value)
        {
            // The value is written with ToString, so a float follows the current culture's number
            // format.
            element.SetAttribute(keys, value.ToString());
        }

        public static string Get_SplicString<T>(string[] all, string name, char spc, ref T data)
        {
            string c = "";
            // The text before the first separator must equal name, so name "W" does not match an
            // entry "Width=3"; the first match in array order is used.
            string retVal = all.Where(x => x.Split(spc)[0] == name).FirstOrDefault();
            if (retVal != null)
            {
                // Only the text between the first and second separator is taken, so with spc '='
                // the entry "a=b=c" gives "b". The raw text is returned even when blank, in which
                // case data is unchanged. The target type is the runtime type of data.
                c = retVal.Split(spc)[1];
                if (!string.IsNullOrWhiteSpace(c))
                {
                    data = (T)Convert.ChangeType(c, data.GetType());
                }
            }
            return c;
        }


        public static string New_GetDictionaryData(Dictionary<string,string> dic,string keys)
        {
            string res = "";
            // Returns "" for a missing key, the same as for a stored empty value.
            if (dic.Keys.Contains(keys))
            {
                res = dic[keys];
            }
            return res;
        }

        public static Dictionary<string,Dictionary<string,string>> New_GetOtherDatas(Dictionary<string, Dictionary<string, string>> alldic, string name, Dictionary<string, string> dic)
        {
            // An empty map is ignored, so an earlier entry under name survives, while a non-empty
            // map replaces it. alldic is changed in place and returned.
            if (dic.Count>0)
            {
                if (alldic.Keys.Contains(name))
                {
                    alldic[name] = dic;
                }
                else
                {
                    alldic.Add(name, dic);
                }
            }
            return alldic;
        }

        //新的设置属性值
        public static void New_SetOtherData(XmlElement element,string needAddName, Dictionary<string, Dictionary<string, string>> dic)
        {
            // SetAttribute overwrites attributes with the same name. Nothing happens when
            // needAddName has no entry.
            if (dic.Keys.Contains(needAddName))
            {
                Dictionary<string, string> need = dic[needAddName];
                foreach (KeyValuePair<string, string> kv in need)
                {
                    element.SetAttribute(kv.Key, kv.Value);
                }
            }
        }



        
      
    }
}
