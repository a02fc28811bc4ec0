/*
 * Reads one value from the web-URL XML file in the application base directory, for the three
 * ConfigType values that select it, taking the trimmed inner text of the first element whose tag
 * name equals the key.
 */
using System;
using System.IO;
using System.Xml;

namespace JallaNex
{
    public class Common_ConfigHelper
    {
       static string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase ;

       /// <summary>
       /// 获取配置
       /// </summary>
       /// <param name="key"></param>
       /// <param name="tp"></param>
       /// <returns></returns>
       public static string Read_ConfigXML_Data(string key, ConfigType tp)
       {
           string result = "";
           string path = "";
           // Any other ConfigType leaves the path empty; File.Exists returns false for that, so
           // the result is an empty string.
           if (tp == ConfigType.ConfigWebUrl || tp == ConfigType.Url || tp == ConfigType.FUNCTION)
           {
               // The file name contains a space before the extension.
               path = AppPtah + "ConfigWebUrl .XML";
           }
           if (File.Exists(path))
           {
               XmlDocument doc = new XmlDocument();
               // A malformed file makes Load throw to the caller, while a missing tag simply
               // leaves the empty result.
               doc.Load(path);
               XmlNodeList nodeList = doc.GetElementsByTagName(key);
               if (nodeList.Count > 0)
               {
                   result = nodeList[0].InnerText.Trim();
               }
           }
           return result;
       }
    }
}
