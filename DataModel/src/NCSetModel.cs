/*
 * Loads NC code words from Config\NCMachineType.xml once, in a static constructor, into public
 * static fields that callers read by name. Defaults are assigned first, so if the file fails to
 * load, every field keeps its built-in value. If it loads, each field is read again with that same
 * value passed as the fallback.
 */
using System;
using System.Xml;
using DataModel.Helper;

namespace DataModel
{
   public class NCSetModel
    {
       static NCSetModel()//类构造
       {
           //FlipCutZeroEdge 压线开始边
           G0 = "G0";G1 = "G1";G2 = "G2";G3 = "G3";R = "R";FlipCutZeroEdge = "0";
           // The path depends on the process working directory, not on where the executable is
           // located.
           string xmlPath = Environment.CurrentDirectory + @"\Config\NCMachineType.xml"; 
           XmlDocument doc = new XmlDocument();
           // A missing or malformed file leaves the defaults set above in place.
           try
           {
               doc.Load(xmlPath); 
           }
           catch (Exception)
           {
               return;
           }
           if (doc != null)
           {
               XmlNode G0NW = doc.SelectSingleNode("Config/UserSet/G0");
               G0 = XmlHelper.ReadAttribute(G0NW, "Value", "G0");
               XmlNode G1NW = doc.SelectSingleNode("Config/UserSet/G1");
               G1 = XmlHelper.ReadAttribute(G1NW, "Value", "G1");
               XmlNode G2NW = doc.SelectSingleNode("Config/UserSet/G2");
               G2 = XmlHelper.ReadAttribute(G2NW, "Value", "G2");
               XmlNode G3NW = doc.SelectSingleNode("Config/UserSet/G3");
               G3 = XmlHelper.ReadAttribute(G3NW, "Value", "G3");
               XmlNode RNW = doc.SelectSingleNode("Config/UserSet/R");
               R = XmlHelper.ReadAttribute(RNW, "Value", "R");
               XmlNode FlipCutZeroEdgeNW = doc.SelectSingleNode("Config/UserSet/FlipCutZeroEdge");
               FlipCutZeroEdge = XmlHelper.ReadAttribute(FlipCutZeroEdgeNW, "Value", "0");
           }
       }
        /// <summary>
        /// The fields are public and writable, so any caller can change them after the static
        /// constructor has run.
        /// </summary>
        public static string G0 ;
        public static string G1 ;
        public static string G2 ;
        public static string G3 ;
        public static string R ;
        public static string FlipCutZeroEdge ;

    }
}
