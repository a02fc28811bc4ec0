/*
 * Builds a CNC program for one board and writes it to a .U00 file. Machine length and width come
 * from xmlDocMT. Speeds, the tool table, the small-panel option and the drill/slot options come
 * from xmldoc. Every output line is gathered in strList: the qz header first, then an optional
 * drilling block, then an optional slotting block, then the cutting tool and panel contours from
 * WriteKKUB481CNC, and the hz footer last. SaveKnife, AllocateCutWidth and isBeforeSQ carry the
 * slot tool's state into the choice of cutting tool. Several branches return before the file is
 * opened, so then no file is written.
 */
using DataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using DataModel.CutModel;
using System.Runtime.InteropServices;

namespace DorriVel.BLL
{
    public partial class DorriVel
    {
        /// <summary>
        /// 生成科科U481代码
        /// </summary>
        /// <param name="border"></param>
        /// <param name="qz"></param>
        /// <param name="hz"></param>
        /// <param name="qg"></param>
        /// <param name="CNCPath"></param>
        /// <param name="aq"></param>
        /// <param name="xmldoc"></param>
        /// <param name="xmlDocMT"></param>
        public static void CreateKKUB481GCode(Board border, string qz, string hz, string qg, string CNCPath, double aq, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            // A missing config document ends the method silently, before anything is written.
            if (xmldoc == null || xmlDocMT == null)
                return;
            // The machine section is read from the second document (xmlDocMT), not from xmldoc.
            XmlNode xn = xmlDocMT.SelectSingleNode("Config/Machine");
            string MachineSelect = "";
            string MachineOptionsL = "", MachineOptionsW = "";
            if (xn != null)
            {
                // GetNamedItem returns null for a missing attribute, so a Machine or Var node
                // without Select, Length or Width throws a NullReferenceException here.
                MachineSelect = xn.Attributes.GetNamedItem("Select").Value;
                var xno = xn.SelectSingleNode("Var");
                if (xno != null)
                {
                    MachineOptionsL = xno.Attributes.GetNamedItem("Length").Value;
                    MachineOptionsW = xno.Attributes.GetNamedItem("Width").Value;
                }
            }
            // Without the machine Length and Width, no file is written.
            if (MachineOptionsL == "" || MachineOptionsW == "")
            {
                return;
            }
            double PieceMaxL = Convert.ToDouble(MachineOptionsL), PieceMaxW = Convert.ToDouble(MachineOptionsW);
            XmlNode xnMinPanel = xmldoc.SelectSingleNode("Config/MinPanel");
            XmlNode xnMinPanelP = xmldoc.SelectSingleNode("Config/MinPanel/CutDepth");
            // The MinPanel node and its Checked attribute must exist even when the feature is off.
            // Only the exact text "true" turns it on.
            string EnableMinPanel = xnMinPanel.Attributes.GetNamedItem("Checked").Value;
            string MinPanelL = "", MinPanelW = "", CutDepth = "";
            double MinPanelOneCutDepth = 0, MinPanelSecCutDepth = 0, Thickness = Convert.ToDouble(border.thickness);
            if (EnableMinPanel == "true")
            {
                MinPanelL = xnMinPanel.Attributes.GetNamedItem("Length").Value;
                MinPanelW = xnMinPanel.Attributes.GetNamedItem("Width").Value;
                CutDepth = xnMinPanelP.Attributes.GetNamedItem("Select").Value;
                // The two depths always add up to the board thickness. For example, thickness 18
                // and a first depth of 12 give a second depth of 6. When the feature is off, both
                // stay 0.
                MinPanelOneCutDepth = Common.MinPanelOneCutDepth(CutDepth, border.thickness);
                MinPanelSecCutDepth = Thickness - MinPanelOneCutDepth;
            }
            //速度设置
            XmlNode xnV1 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='1']");             //加工速度
            // Feed rates stay strings and are appended verbatim after " F". F1 is the approach
            // feed to Z0, F4 the drill plunge, F6 the slot feed, and F3 and F2 go to
            // WriteKKUB481CNC. Every SpeedSet Var with IDs 1 to 6 must exist, or a null node
            // throws.
            string F1 = xnV1.Attributes.GetNamedItem("Value").Value;
            XmlNode xnV3 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='3']");            //切割速度
            string F3 = xnV3.Attributes.GetNamedItem("Value").Value;
            XmlNode xnV2 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='2']");            //空走速度
            string F2 = xnV2.Attributes.GetNamedItem("Value").Value;
            XmlNode xnV4 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='4']");            //钻孔速度
            string F4 = xnV4.Attributes.GetNamedItem("Value").Value;
            XmlNode xnV5 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='5']");
            string F5 = xnV5.Attributes.GetNamedItem("Value").Value;
            XmlNode xnV6 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='6']");
            string F6 = xnV6.Attributes.GetNamedItem("Value").Value;

            //获取地刀系统埋入的高度，此方法现在为历史数据
            XmlNode xnDownValue = xmldoc.SelectSingleNode("Config/DownKnifeHeight");
            // This node must exist and hold a number, or the method throws before any output is
            // written.
            double DowmParms4Boby = Convert.ToDouble(xnDownValue.Attributes.GetNamedItem("Value").Value);

            // strList is the single output buffer, and lines are written to the file in exactly
            // this order.
            List<string> strList = new List<string>();
            strList.Add(qz);
            //以工艺为主
            XmlNode xnDelDrill = xmldoc.SelectSingleNode("Config/UserSet/DeleteDrill");
            List<Panel> panellist = (from a in border.Panel select a).ToList<Panel>();
            List<Drill> Alldrill = new List<Drill>();
            foreach (Panel p in panellist)
            {
                if (p.Drill == null || p.Drill.Count == 0)
                    continue;
                Alldrill.AddRange(p.Drill);
            }

            bool isBeforeSQ = false;
            string SaveKnife = "";
            double AllocateCutWidth = 0;
            List<Drill> Dls;
            // With no holes or slots on any panel, both the drilling and slotting blocks are
            // skipped and isBeforeSQ stays false. The cutting tool then comes straight after the
            // header.
            if (Alldrill != null && Alldrill.Count > 0)
            {
                // DeleteDrill's children are read by position. Child 0 drops diameter 15 and child
                // 1 drops diameter 20. Child 2 set to "true" skips drilling, and child 3 set to
                // "true" skips slotting. Any child count other than 4 skips both blocks.
                if (xnDelDrill.ChildNodes.Count == 4)
                {
                    if (xnDelDrill.ChildNodes[2].Attributes.GetNamedItem("Checked").Value == "false")
                    {
                        Dls = new List<Drill>();
                        // Each branch keeps only entries whose Name contains 孔 and sorts them by
                        // XA, then YA. Only the diameters removed differ between branches.
                        if (xnDelDrill.ChildNodes[0].Attributes.GetNamedItem("Checked").Value == "true" && xnDelDrill.ChildNodes[1].Attributes.GetNamedItem("Checked").Value == "true")
                        {
                            // Diameters are compared after parsing, so "15" and "15.0" are both
                            // excluded.
                            Dls = Alldrill.Where(a => a.Name.Contains("孔") && !(Convert.ToDouble(a.Diam) == 15.0) && !(Convert.ToDouble(a.Diam) == 20.0)).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList<Drill>();
                        }
                        else if (xnDelDrill.ChildNodes[0].Attributes.GetNamedItem("Checked").Value == "true")
                        {
                            Dls = Alldrill.Where(a => a.Name.Contains("孔") && !(Convert.ToDouble(a.Diam) == 15.0)).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList<Drill>();
                        }
                        else if (xnDelDrill.ChildNodes[1].Attributes.GetNamedItem("Checked").Value == "true")
                        {
                            Dls = Alldrill.Where(a => a.Name.Contains("孔") && !(Convert.ToDouble(a.Diam) == 20.0)).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList<Drill>();
                        }
                        else
                        {
                            Dls = Alldrill.Where(a => a.Name.Contains("孔")).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList<Drill>();
                        }
                        if (Dls.Count > 0)
                        {
                            // M23 opens the drilling block and M25 closes it. Both are written
                            // whenever a hole passed the filter, even if every hole is later
                            // skipped for having no matching tool.
                            strList.Add("M23\r\n");
                        }
                        //必须打开优先，且是孔类型才有效
                        foreach (var dr in Dls)
                        {
                            Drill p = dr;
                            string Knife = "";
                            //根据当前刀头类型确定钻头
                            if (Alldrill.Count > 0)
                            {
                                // The XPath compares the Diam attribute as text with the drill's
                                // Diam string, so a drill with "5.0" does not match a tool entry
                                // with "5".
                                XmlNode xnkn = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'钻孔') and @Diam='" + dr.Diam + "']");
                                Knife = xnkn != null ? xnkn.Attributes.GetNamedItem("Knife").Value : "";
                            }
                            // Holes with no configured drilling tool produce no output at all.
                            if (Knife == "")//未打标签的孔不允许
                                continue;

                            // T0 plus the tool line is written only when the tool differs from the
                            // previous hole's. Holes are sorted by position, not by tool, so mixed
                            // diameters can switch tools back and forth.
                            if (SaveKnife != Knife)
                            {
                                SaveKnife = Knife;
                                strList.Add("T0\n");
                                strList.Add(Knife + "\n");
                            }

                            #region 钻洞

                            #region 读取洞参数

                            double YA = Convert.ToDouble(p.YA);//钻孔坐标Y
                            double XA = Convert.ToDouble(p.XA);//钻孔坐标X
                            double Depth = Convert.ToDouble(p.Depth);//钻孔深度
                            double Diam = Convert.ToDouble(p.Diam);//工具直径
                            #endregion
                            // The X word carries the hole's YA and the Y word its XA. The same
                            // swap is used in every move in this method.
                            strList.Add(NCSetModel.G0 + " X" + YA.ToString("0.0000") + " Y" + XA.ToString("0.0000"));
                            strList.Add("Z2.2");
                            // Rapid to 2.2 above the surface, feed to Z0 at F1, then plunge at F4.
                            // G9 requests an exact stop at the bottom before the rapid retract to
                            // aq.
                            strList.Add(NCSetModel.G1 + " Z0.0 F" + F1);
                            strList.Add(NCSetModel.G1 + " G9 Z-" + Depth.ToString("0.0000") + " F" + F4);
                            strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                            #endregion
                        }
                        if (Dls.Count > 0)
                        {
                            // T0 comes before M25, so the drill block ends with no tool selected.
                            strList.Add("T0\n");
                            strList.Add("M25\n");
                        }
                    }
                    // Slotting depends only on child 3, not on whether drilling ran. Slots are
                    // entries whose Name contains 槽, sorted by YA, then XA.
                    if (xnDelDrill.ChildNodes[3].Attributes.GetNamedItem("Checked").Value == "false")
                    {
                        //开槽不打孔，开料以开槽刀开料

                        //规则二：开槽（以开料系统为主）
                        //开料一律先进行开槽，因为开料会对开槽造成影响，影响刹车处理，以及抓取钻孔坐标点，

                        //如需取消开槽，则不存在情况三的开料后行处理，只需抓取钻孔点进行处理，就如同刀痕一般
                        //取消开槽必然存在开料后续处理
                        Dls = Alldrill.Where(a => a.Name.Contains("槽")).OrderBy(a => a.YA).ThenBy(a => a.XA).ToList<Drill>();

                        if (Dls.Count > 0)
                        {
                            //开槽（未配置或刀为0，则不开料）
                            string KnifeName = "";
                            string xunhuan = "0";
                            if (Dls.Count > 0)
                            {
                                // The first KnifeSet entry whose Type contains 开槽 supplies both
                                // the tool line and, through its Diam attribute, the tool
                                // diameter.
                                XmlNode xnkk = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开槽')]");
                                KnifeName = xnkk != null ? xnkk.Attributes.GetNamedItem("Knife").Value : "";
                                xunhuan = xnkk != null ? xnkk.Attributes.GetNamedItem("Diam").Value : "0";
                            }

                            #region 开槽

                            // A tool with a diameter but an empty name still enters this block and
                            // writes an empty tool line.
                            if (KnifeName != "" || xunhuan != "0")
                            {
                                AllocateCutWidth = Convert.ToDouble(xunhuan);
                                // For slotting, the tool's name is written on its own line,
                                // followed by the qg block.
                                strList.Add(KnifeName);
                                strList.Add(qg);
                                // isBeforeSQ tells the cutting stage that qg and a tool line are
                                // already written. SaveKnife lets it skip a tool change when the
                                // cutting tool is the same.
                                isBeforeSQ = true;
                                SaveKnife = KnifeName;
                                double AllocateCutWidthDou = Convert.ToDouble(xunhuan);
                                foreach (var dr in Dls)
                                {
                                    Drill p = dr;
                                    double Diam = Convert.ToDouble(p.Diam);//工具直径
                                    // Here Diam is the slot width. Slots narrower than the tool
                                    // are skipped without output.
                                    if (AllocateCutWidthDou > Diam)
                                        continue;
                                    double Depth = Convert.ToDouble(p.Depth);//钻孔深度
                                    double Length = Convert.ToDouble(p.Length);//钻孔长度
                                    double YA = Convert.ToDouble(p.YA);//钻孔坐标Y
                                    double XA = Convert.ToDouble(p.XA);//钻孔坐标X
                                    double YE = Convert.ToDouble(p.YE);//钻孔坐标Y
                                    double XE = Convert.ToDouble(p.XE);//钻孔坐标X
                                    // The number of passes across the slot's width is the width
                                    // divided by the tool diameter, rounded up. A width of 18 with
                                    // a 6 mm tool gives 3 passes, a width of 10 gives 2 (10/6 ≈
                                    // 1.67 rounds up), and a width of 6 gives 1.
                                    int LengthCoefficientint = Convert.ToInt32(Math.Ceiling(Diam / AllocateCutWidthDou));//找到整数倍数，以便确定循环主范围
                                    #region 起点终点均以角度判定

                                    //开槽应该是算法难度最高的，由于横竖走刀的区分，离刀具半径坐标移动情况的区分，以及循环头尾的区分
                                    //循环初始工具中间坐标应位于起点，终点。如此才能在循环初处理头部，循环尾处理尾部，无需重复判定，以及刹车处理
                                    if (LengthCoefficientint == 1)
                                    {//只循环一次最简单，考虑是点对点还是边对边，旋转操作
                                        // A single pass runs along the slot's centre line from one
                                        // end to the other.
                                        strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                        // Equal YA and YE mean the slot runs along XA/XE, which is
                                        // the output Y word. Both ends are inset by the tool
                                        // radius, and the cut always goes from the smaller end to
                                        // the larger. For example, XA=50, XE=10 and a 6 mm tool
                                        // cut from Y13 to Y47.
                                        if (YA == YE)//起点终点Y轴一致 ，则向终点方向开料
                                        {
                                            if (XA > XE)
                                            {
                                                strList.Add(NCSetModel.G0 + " X" + YE.ToString("0.0000") + " Y" + (XE + AllocateCutWidth / 2).ToString("0.0000"));
                                                strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                strList.Add("Z2.2");
                                                strList.Add(NCSetModel.G1 + " Z0.0 F" + F1);
                                                strList.Add(NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + F6);
                                                strList.Add(NCSetModel.G1 + " X" + YA.ToString("0.0000") + " Y" + (XA - AllocateCutWidth / 2).ToString("0.0000") + " F" + F6);
                                            }
                                            else
                                            {
                                                strList.Add(NCSetModel.G0 + " X" + YA.ToString("0.0000") + " Y" + (XA + AllocateCutWidth / 2).ToString("0.0000"));
                                                strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                strList.Add("Z2.2");
                                                strList.Add(NCSetModel.G1 + " Z0.0 F" + F1);
                                                strList.Add(NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + F6);
                                                strList.Add(NCSetModel.G1 + " X" + YE.ToString("0.0000") + " Y" + (XE - AllocateCutWidth / 2).ToString("0.0000") + " F" + F6);
                                            }
                                        }
                                        else
                                        {
                                            // Any other slot is treated as running along YA/YE,
                                            // which is the output X word, with the same radius
                                            // inset and the same smaller-to-larger direction.
                                            if (YA > YE)
                                            {
                                                strList.Add(NCSetModel.G0 + " X" + (YE + AllocateCutWidth / 2).ToString("0.0000") + " Y" + XE.ToString("0.0000"));
                                                strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                strList.Add("Z2.2");
                                                strList.Add(NCSetModel.G1 + " Z0.0 F" + F1);
                                                strList.Add(NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + F6);
                                                strList.Add(NCSetModel.G1 + " X" + (YA - AllocateCutWidth / 2).ToString("0.0000") + " Y" + XA.ToString("0.0000") + " F" + F6);
                                            }
                                            else
                                            {
                                                strList.Add(NCSetModel.G0 + " X" + (YA + AllocateCutWidth / 2).ToString("0.0000") + " Y" + XA.ToString("0.0000"));
                                                strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                strList.Add("Z2.2");
                                                strList.Add(NCSetModel.G1 + " Z0.0 F" + F1);
                                                strList.Add(NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + F6);
                                                strList.Add(NCSetModel.G1 + " X" + (YE - AllocateCutWidth / 2).ToString("0.0000") + " Y" + XE.ToString("0.0000") + " F" + F6);
                                            }
                                        }

                                        // The retract to aq ends every single-pass slot.
                                        strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                    }
                                    else
                                    {
                                        if (YA == YE)
                                        {//同横坐标
                                            // StartLY begins on the slot's lower edge (centre
                                            // minus half the width). Each pass then moves it
                                            // across the width.
                                            double StartLY = YA - Diam / 2;//这个坐标用于循环输出坐标
                                            double StartEY = YE - Diam / 2;
                                            double StartEX;
                                            double EndEX;
                                            if (XA > XE)
                                            {
                                                // The same radius-inset range as the single-pass
                                                // case. Every pass cuts between StartEX and EndEX.
                                                StartEX = XE + AllocateCutWidth / 2;
                                                EndEX = XA - AllocateCutWidth / 2;
                                            }
                                            else
                                            {
                                                StartEX = XA + AllocateCutWidth / 2;
                                                EndEX = XE - AllocateCutWidth / 2;
                                            }

                                            // The tool plunges once on the first pass and stays at
                                            // depth across all passes. Moves between passes are G1
                                            // moves, and the only retract is after the last pass.
                                            for (int ForCY = 1; ForCY <= LengthCoefficientint; ForCY++)//循环输出固定方向开料位置
                                            {
                                                if (ForCY == 1)
                                                {
                                                    // The first pass puts the tool edge on the slot
                                                    // edge. With YA=100, width 18 and a 6 mm tool,
                                                    // StartLY goes from 91 to 94.
                                                    StartLY += AllocateCutWidthDou / 2;
                                                    strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                    strList.Add(NCSetModel.G0 + " X" + StartLY.ToString("0.0000") + " Y" + StartEX.ToString("0.0000"));
                                                    strList.Add("Z2.2");
                                                    strList.Add(NCSetModel.G1 + " Z0.0 F" + F1);
                                                    strList.Add(NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + F6);
                                                    strList.Add(NCSetModel.G1 + " X" + StartLY.ToString("0.0000") + " Y" + EndEX.ToString("0.0000") + " F" + F6);
                                                }
                                                else if (ForCY == LengthCoefficientint)
                                                {
                                                    // The last pass is set absolutely, so the tool edge
                                                    // lands on the opposite slot edge: 100 + (18 - 6) /
                                                    // 2 = 106, cutting up to 109. The last step can
                                                    // therefore be shorter than the tool. Width 10 with
                                                    // a 6 mm tool gives passes at 98 and 102, which
                                                    // overlap by 2.
                                                    StartLY = YA + ((Diam - AllocateCutWidthDou) / 2);
                                                    // When ForCY is even, the last pass steps over at
                                                    // EndEX and cuts back to StartEX. When ForCY is odd,
                                                    // it goes to StartEX first and then to EndEX.
                                                    if (((ForCY - 1) % 2) == 1)
                                                    {
                                                        strList.Add(NCSetModel.G1 + " X" + StartLY.ToString("0.0000") + " Y" + EndEX.ToString("0.0000") + " F" + F6);
                                                        strList.Add(NCSetModel.G1 + " X" + StartLY.ToString("0.0000") + " Y" + StartEX.ToString("0.0000") + " F" + F6);
                                                    }
                                                    else
                                                    {
                                                        strList.Add(NCSetModel.G1 + " X" + StartLY.ToString("0.0000") + " Y" + StartEX.ToString("0.0000") + " F" + F6);
                                                        strList.Add(NCSetModel.G1 + " X" + StartLY.ToString("0.0000") + " Y" + EndEX.ToString("0.0000") + " F" + F6);
                                                    }
                                                    strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                }
                                                else
                                                {
                                                    // Middle passes step a full tool width (94 to 100 in
                                                    // the example above). An even ForCY visits StartEX,
                                                    // then EndEX, and an odd ForCY does the reverse.
                                                    StartLY += AllocateCutWidthDou;
                                                    if (((ForCY - 1) % 2) == 1)
                                                    {
                                                        strList.Add(NCSetModel.G1 + " X" + StartLY.ToString("0.0000") + " Y" + StartEX.ToString("0.0000") + " F" + F6);
                                                        strList.Add(NCSetModel.G1 + " X" + StartLY.ToString("0.0000") + " Y" + EndEX.ToString("0.0000") + " F" + F6);
                                                    }
                                                    else
                                                    {
                                                        strList.Add(NCSetModel.G1 + " X" + StartLY.ToString("0.0000") + " Y" + EndEX.ToString("0.0000") + " F" + F6);
                                                        strList.Add(NCSetModel.G1 + " X" + StartLY.ToString("0.0000") + " Y" + StartEX.ToString("0.0000") + " F" + F6);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        { //横坐标循环
                                            // This is the mirror case for slots along YA/YE.
                                            // StartLX starts on the slot's lower XA edge and
                                            // becomes the output Y word of each pass.
                                            double StartLX = XA - Diam / 2;//这个坐标用于循环输出坐标
                                            double StartEX = XE - Diam / 2;
                                            double StartEY;
                                            double EndEY;
                                            if (YA > YE)
                                            {
                                                // The radius-inset range along YA/YE becomes the
                                                // output X word of every pass.
                                                StartEY = YE + AllocateCutWidth / 2;
                                                EndEY = YA - AllocateCutWidth / 2;
                                            }
                                            else
                                            {
                                                StartEY = YA + AllocateCutWidth / 2;
                                                EndEY = YE - AllocateCutWidth / 2;
                                            }

                                            for (int ForCY = 1; ForCY <= LengthCoefficientint; ForCY++)//循环输出固定方向开料位置
                                            {
                                                if (ForCY == 1)
                                                {
                                                    // The first pass puts the tool edge on the slot
                                                    // edge, as in the case above, and is the only plunge
                                                    // for this slot.
                                                    StartLX += AllocateCutWidthDou / 2;
                                                    strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                    strList.Add(NCSetModel.G0 + " X" + StartEY.ToString("0.0000") + " Y" + StartLX.ToString("0.0000"));
                                                    strList.Add("Z2.2");
                                                    strList.Add(NCSetModel.G1 + " Z0.0 F" + F1);//控制下刀速度
                                                    strList.Add(NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + F6);
                                                    strList.Add(NCSetModel.G1 + " X" + EndEY.ToString("0.0000") + " Y" + StartLX.ToString("0.0000") + " F" + F6);
                                                }
                                                else if (ForCY == LengthCoefficientint)
                                                {
                                                    // Set absolutely, so the last pass puts the tool
                                                    // edge on the far XA edge whatever the step before
                                                    // it was.
                                                    StartLX = XA + ((Diam - AllocateCutWidthDou) / 2);
                                                    StartEX = XA + ((Diam - AllocateCutWidthDou) / 2);
                                                    if (((ForCY - 1) % 2) == 1)
                                                    {
                                                        strList.Add(NCSetModel.G1 + " X" + StartEY.ToString("0.0000") + " Y" + StartLX.ToString("0.0000") + " F" + F6);
                                                        strList.Add(NCSetModel.G1 + " X" + EndEY.ToString("0.0000") + " Y" + StartLX.ToString("0.0000") + " F" + F6);
                                                    }
                                                    else
                                                    {
                                                        strList.Add(NCSetModel.G1 + " X" + EndEY.ToString("0.0000") + " Y" + StartLX.ToString("0.0000") + " F" + F6);
                                                        strList.Add(NCSetModel.G1 + " X" + StartEY.ToString("0.0000") + " Y" + StartLX.ToString("0.0000") + " F" + F6);
                                                    }
                                                    strList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                }
                                                else
                                                {
                                                    // Middle passes advance one full tool width, with
                                                    // the same direction rule by ForCY parity as the
                                                    // other orientation.
                                                    StartLX += AllocateCutWidthDou;
                                                    StartEX += AllocateCutWidthDou;
                                                    if (((ForCY - 1) % 2) == 1)
                                                    {
                                                        strList.Add(NCSetModel.G1 + " X" + StartEY.ToString("0.0000") + " Y" + StartLX.ToString("0.0000") + " F" + F6);
                                                        strList.Add(NCSetModel.G1 + " X" + EndEY.ToString("0.0000") + " Y" + StartLX.ToString("0.0000") + " F" + F6);
                                                    }
                                                    else
                                                    {
                                                        strList.Add(NCSetModel.G1 + " X" + EndEY.ToString("0.0000") + " Y" + StartLX.ToString("0.0000") + " F" + F6);
                                                        strList.Add(NCSetModel.G1 + " X" + StartEY.ToString("0.0000") + " Y" + StartLX.ToString("0.0000") + " F" + F6);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    #endregion
                                }
                            }

                            #endregion
                        }
                    }
                }
            }

            //开料先开槽，或者可以取消开槽，为了防止，如果开料工具不存在，则不可通过开料，如果开料工具存在，则需要配置，如果没配置，则返回
            XmlNode xnkl = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开料')]");
            // The first KnifeSet entry whose Type contains 开料 is the cutting tool. Its Diam is
            // used as the cut width for the panels.
            string CutKnifeName = xnkl != null ? xnkl.Attributes.GetNamedItem("Knife").Value : "";
            string CutDiam = xnkl != null ? xnkl.Attributes.GetNamedItem("Diam").Value : "";
            // Both branches return without writing a file when no cutting tool is configured, and
            // the drilling and slotting lines built so far are discarded.
            if (isBeforeSQ)
            {
                if (CutKnifeName != "")
                {
                    //如果开料和开槽一致，则不进行开料念头切换
                    if (CutKnifeName != SaveKnife)
                    {
                        //导致M6
                        strList.Add("T0\n");
                        // A tool change is written only when the cutting tool's name differs from
                        // the slot tool's. If the names match, AllocateCutWidth keeps the slot
                        // tool's diameter.
                        strList.Add(CutKnifeName + "\n");
                        AllocateCutWidth = Convert.ToDouble(CutDiam);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                // Without a preceding slot block, qg has not been written yet, so it follows the
                // tool line here. Either way, qg appears once.
                if (CutKnifeName != "")
                {
                    // No T0 comes before this tool line. After a drilling block, it follows M25
                    // directly.
                    strList.Add(CutKnifeName);
                    AllocateCutWidth = Convert.ToDouble(CutDiam);
                }
                else
                {
                    return;
                }
                strList.Add(qg);
            }
            //开始开料

            #region 开料
            double sewz = 30.0;
            //遍历板框内板件分开料
            foreach (Panel bi in border.Panel)
            {
                bool IsMinPanel = false;
                if (EnableMinPanel == "true")
                {
                    // The small-panel test runs only when the feature is on. Otherwise IsMinPanel
                    // stays false and both depths are 0.
                    IsMinPanel = Common.JudgeMinPanel(MinPanelL, MinPanelW, bi.Length, bi.Width);
                }
                // Panels whose Data is exactly empty are skipped. A null Data is not equal to ""
                // and is passed on.
                if (bi.Data == "")
                {
                    continue;
                }
                if (IsMinPanel)//小板件开料
                {
                    // Small panels get two calls, passes "1" and "2", one right after the other.
                    // Each call receives both depths computed above, and these add up to the
                    // thickness.
                    WriteKKUB481CNC(strList, bi, PieceMaxL, PieceMaxW, IsMinPanel, aq, sewz, MinPanelOneCutDepth, MinPanelSecCutDepth, Thickness, F1, F3, F2, "1", AllocateCutWidth);
                    WriteKKUB481CNC(strList, bi, PieceMaxL, PieceMaxW, IsMinPanel, aq, sewz, MinPanelOneCutDepth, MinPanelSecCutDepth, Thickness, F1, F3, F2, "2", AllocateCutWidth);
                }
                else
                {
                    // Every other panel gets one call, with pass "1".
                    WriteKKUB481CNC(strList, bi, PieceMaxL, PieceMaxW, IsMinPanel, aq, sewz, MinPanelOneCutDepth, MinPanelSecCutDepth, Thickness, F1, F3, F2, "1", AllocateCutWidth);
                }
            }
            #endregion

            // The footer hz is always the last line.
            strList.Add(hz);
            // The name is made from the border's Name, Thickness and ID. For example, CNCPath
            // "out", Name "B1", Thickness 18.5 and ID 7 give "out\B1_18.5_7.U00". Thickness uses
            // the default double formatting, so 18 prints as "18".
            string path = CNCPath + "\\" + border.Name + "_" + Thickness + "_" + border.ID + ".U00";//生成下判，电脑所选择的NC输出绝对路径   
            // Passing false replaces an existing file. Chinese text in the header, footer or tool
            // names is written in the GB2312 code page.
            StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("GB2312"));
            foreach (var str in strList)
            {
                // WriteLine adds its own newline. Entries that already end in "\n" or "\r\n", such
                // as "T0\n" and "M23\r\n", therefore produce an extra blank line.
                sw.WriteLine(str);
            }
            // Close flushes the buffered text to the file.
            sw.Close();
        }
    }
}
