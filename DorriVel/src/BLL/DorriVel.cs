/*
 * Builds the shared parts of a G-code program from two XML documents and then generates code for
 * each board in the config. The child nodes of Config/NCSetting/QZ and HZ supply the header and
 * footer lines. The Select attribute of Config/CutDirection supplies the cut-order choice. The
 * MillingCutter node of the second document can override the milling compensation values.
 * Common.InitLostPanels runs first, and then these values and a fixed spindle-start block go to
 * CreateRYFGCode once per board.
 */
using System;
using DataModel.CutModel;
using System.Windows.Forms;
using System.Xml;

namespace DorriVel.BLL
{
    public partial class DorriVel
    {
        /// XmlDocument xmldoc：InitForm下的CutDrill.xml转Xml后的结果。
        /// XmlDocument xmlDocMT：InitForm下的MillingKnife.xml转Xml后的结果。
        public static void CutXmlTranslateRYFGCode(Config data, string CNCPath, double aq, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            string start = "";
            // The footer starts with a newline so its first line never joins the last generated
            // line.
            string end = "\n";
            string changeCode = "M03 S15000\r\nG04X4.\r\nG17\r\n";
            // Any early return leaves the method without generating anything.
            if ((xmldoc == null) || (xmlDocMT == null)) return;

            XmlNode xmlNode = xmldoc.SelectSingleNode("Config/NCSetting");
            if (xmlNode == null) return;

            XmlNode xmlQZNode = xmlNode.SelectSingleNode("QZ");

            foreach (XmlNode node in xmlQZNode.ChildNodes)
            {
                // Each child must carry a Value attribute; its trimmed text becomes one
                // newline-terminated line.
                string value = node.Attributes.GetNamedItem("Value").Value;
                start = start + value.Trim() + "\n";
            }
            XmlNode xmlHZNode = xmlNode.SelectSingleNode("HZ");
            foreach (XmlNode node in xmlHZNode.ChildNodes)
            {
                string value = node.Attributes.GetNamedItem("Value").Value;
                end = end + value.Trim() + "\n";
            }
            //2016-06-21 增加锯切顺序语句替换
            XmlNode xmlDir = xmldoc.SelectSingleNode("Config/CutDirection");
            if (xmlDir == null) return;
            string sdir = Common.GetXmlNodeAttrValue(xmlDir, "Select");
            // An empty Select attribute also ends the method before any board is processed.
            if (sdir == "") return;


            #region 2017-8-5 增加铣刀补偿
            // These defaults stay in effect unless MillingCutter has a non-empty Enable and a
            // numeric Value.
            double nMillOuterBlank = 10000;
            string bUsedMillSidesCut = "false";
            XmlNode node_MillingCutter = xmlDocMT.SelectSingleNode("Config/MillingCutter");
            XmlNode nodeattu_MillingCutter = node_MillingCutter == null ? null : node_MillingCutter.Attributes.GetNamedItem("Enable");
            XmlNode nodeattuvalue_MillingCutter = node_MillingCutter == null ? null : node_MillingCutter.Attributes.GetNamedItem("Value");
            double nd_MillingCutter = 0;
            // For example, Enable="true" and Value="3.5" give 3.5 and "true". Enable is passed on
            // as raw text, not parsed.
            if (nodeattu_MillingCutter != null
                && nodeattu_MillingCutter.Value != null
                && nodeattu_MillingCutter.Value != ""
                && nodeattuvalue_MillingCutter != null
                && nodeattuvalue_MillingCutter.Value != null
                && nodeattuvalue_MillingCutter.Value != ""
                && Double.TryParse(nodeattuvalue_MillingCutter.Value, out nd_MillingCutter)
                )
            {
                nMillOuterBlank = Convert.ToDouble(nodeattuvalue_MillingCutter.Value);
                bUsedMillSidesCut = nodeattu_MillingCutter.Value;
            }
            // This runs before the board loop, so every board is generated after it.
            Common.InitLostPanels(data, xmlDocMT);
            foreach (Board board in data.Board)
            {
                CreateRYFGCode(board, start, end, changeCode, CNCPath, aq, sdir, xmldoc, xmlDocMT, nMillOuterBlank, bUsedMillSidesCut);
            }
            #endregion
        }
    }
}
