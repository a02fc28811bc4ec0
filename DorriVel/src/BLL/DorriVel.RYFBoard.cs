/*
 * Builds one CNC program for a board from two XML configurations and writes it to disk. The
 * program runs in stages: the header text qz, then drilling of round holes, then slotting with a
 * slot knife, then a switch to the cutting knife, optional milled holes, and the panel cuts
 * produced by WriteCNC. It ends with the trailer hz. Every stage appends G-code lines to one
 * shared list, qckList. The lines are written out in list order, so the order of the stages is the
 * order the machine runs them. The variable C2 tracks which knife is currently loaded, so that a
 * tool change is only written when the knife actually changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using DataModel;
using DataModel.CutModel;
using System.Drawing;
using System.IO;

namespace DorriVel.BLL
{
    public partial class DorriVel
    {
        /// <summary>
        /// Makes the program and saves it as CNCPath\Name_ID.cnc. It returns early without writing
        /// a file when either XML document is null, when the machine length or width is empty, or
        /// when no cutting knife is configured. qg is the setup text written right after a knife is
        /// selected; aq is the safe Z height used for every retract.
        /// </summary>
        public static void CreateRYFGCode(Board border, string qz, string hz, string qg, string CNCPath, double aq, string cutDirection, XmlDocument xmldoc, XmlDocument xmlDocMT, double mcDiam, string mcEnable)
        {
            // Both documents are read without further null checks below, so this is the only guard
            // against a missing document.
            if (xmldoc == null || xmlDocMT == null)
            {
                return;
            }
            // Machine length, width and the Point value come from the machine document; the Point
            // value is only passed on to the milling-hole writer.
            XmlNode m_Machin = xmlDocMT.SelectSingleNode("Config/Machine");
            string rys = "";
            string length = "";
            string width = "";
            string point = "";
            if (m_Machin != null)
            {
                rys = m_Machin.Attributes.GetNamedItem("Select").Value;
                XmlNode m_node_v = m_Machin.SelectSingleNode("Var");
                if (m_node_v != null)
                {
                    length = m_node_v.Attributes.GetNamedItem("Length").Value;
                    width = m_node_v.Attributes.GetNamedItem("Width").Value;
                    point = m_node_v.Attributes.GetNamedItem("Point").Value;
                }
            }
            // When the Machine node or its Var child is missing, both strings stay empty, so the
            // method also stops here in that case.
            if (length == "" || width == "")
            {
                return;
            }
            double dLength = Convert.ToDouble(length);
            double dWidth = Convert.ToDouble(width);

            XmlNode xnode_mp = xmldoc.SelectSingleNode("Config/MinPanel");
            XmlNode d8node_mp = xmldoc.SelectSingleNode("Config/MinPanel/CutDepth");
            // The MinPanel node must exist even when the feature is off, because Checked is always
            // read. Only the exact text "true" turns the small-panel mode on.
            string mpCheck = xnode_mp.Attributes.GetNamedItem("Checked").Value;//是否开起小排覆盖功能
            string mpLength = "";
            string mpWidth = "";
            string mpCD = "";
            double cd = 0;
            double rd = 0;
            if (mpCheck == "true")
            {
                mpLength = xnode_mp.Attributes.GetNamedItem("Length").Value;
                mpWidth = xnode_mp.Attributes.GetNamedItem("Width").Value;
                mpCD = d8node_mp.Attributes.GetNamedItem("Select").Value;
                // cd is the first-pass depth taken from the CutDepth selection. rd is the rest of
                // the thickness: with thickness 18 and cd 15, rd is 3. Both stay 0 when the mode
                // is off.
                cd = Common.MinPanelOneCutDepth(mpCD, border.thickness);
                rd = Convert.ToDouble(border.thickness) - cd;
            }

            // The speed values are kept as raw strings and pasted straight after F in the G-code.
            // Of these, xVal, zVal and yVal go to WriteCNC, z2Val is the drilling plunge feed, and
            // workVal is the slotting feed.
            XmlNode mNode_x = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='1']");
            string xVal = mNode_x.Attributes.GetNamedItem("Value").Value;
            XmlNode mNode_z = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='3']");
            string zVal = mNode_z.Attributes.GetNamedItem("Value").Value;
            XmlNode mNode_y = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='2']");
            string yVal = mNode_y.Attributes.GetNamedItem("Value").Value;
            XmlNode mNode_z2 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='4']");
            string z2Val = mNode_z2.Attributes.GetNamedItem("Value").Value;
            XmlNode mNode_02 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='5']");
            string O2Val = mNode_02.Attributes.GetNamedItem("Value").Value;
            XmlNode mNode_work = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='6']");
            string workVal = mNode_work.Attributes.GetNamedItem("Value").Value;
            XmlNode mNode_odd = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='8']");
            string oddVal = mNode_work.Attributes.GetNamedItem("Value").Value;
            XmlNode mNode_ev = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='9']");
            string evVal = mNode_work.Attributes.GetNamedItem("Value").Value;

            //自定义落刀高度
            XmlNode xNode_kh = xmldoc.SelectSingleNode("Config/DownKnifeHeight");
            // Drilling rapids down to this height before it starts feeding, so the slow plunge
            // only covers the distance from here to the hole bottom.
            double DownKnifeHeight = Convert.ToDouble(xNode_kh.Attributes.GetNamedItem("Value").Value);

            List<string> qckList = new List<string>();
            // The header goes first so that every later stage follows it in the output.
            qckList.Add(qz);//写入前置钻孔代码

            XmlNode xNode_del = xmldoc.SelectSingleNode("Config/UserSet/DeleteDrill");
            // The drills of all panels are gathered into one list, so holes are cut by knife and
            // position across the whole board rather than panel by panel. Panels with a null or
            // empty Drill list add nothing.
            List<Panel> panelList = border.Panel.Select(a => a).ToList();
            List<Drill> drillList = new List<Drill>();
            foreach (Panel b in panelList)
            {
                if (b.Drill == null || b.Drill.Count == 0)
                {
                    continue;
                }
                drillList.AddRange(b.Drill);
            }
            bool isC2 = false;
            string C2 = "";
            double C2Diam = 0;
            // Only entries whose names contain 槽孔 or 孔 are candidates for drilling and slotting.
            // Milled holes are picked later from the full drillList.
            List<Drill> drillList2 = drillList.Where(N => N.Name.Contains("槽孔") || N.Name.Contains("孔")).ToList();
            if (drillList2 != null && drillList2.Count > 0)
            {
                // The DeleteDrill node must have exactly four children, or both drilling and
                // slotting are skipped. Child 2 set to "false" enables drilling and child 3 set to
                // "false" enables slotting. Children 0 and 1 leave out 15 and 20 mm holes.
                if (xNode_del.ChildNodes.Count == 4)
                {
                    if (xNode_del.ChildNodes[2].Attributes.GetNamedItem("Checked").Value == "false")
                    {
                        List<Drill> dellist = new List<Drill>();
                        // When both flags are set, holes of diameter 15 or 20 are left out of
                        // dellist. Sorting by XA keeps holes with close positions next to each
                        // other in the output.
                        if (xNode_del.ChildNodes[0].Attributes.GetNamedItem("Checked").Value == "true" && xNode_del.ChildNodes[1].Attributes.GetNamedItem("Checked").Value == "true") //移除15mm、20mm孔
                        {
                            dellist = drillList2.Where(a => a.Name.Contains("孔") && Convert.ToDouble(a.Diam) != 15 && Convert.ToDouble(a.Diam) != 20).OrderBy(a => Convert.ToSingle(a.XA)).ToList();//按X坐标排序，先从同一水平线开始打孔。
                        }
                        else if (xNode_del.ChildNodes[0].Attributes.GetNamedItem("Checked").Value == "true")//移除15mm孔
                        {
                            dellist = drillList2.Where(a => a.Name.Contains("孔") && Convert.ToDouble(a.Diam) != 15).OrderBy(a => Convert.ToSingle(a.XA)).ToList();//按X坐标排序，先从同一水平线开始打孔。
                        }
                        else if (xNode_del.ChildNodes[1].Attributes.GetNamedItem("Checked").Value == "true")//移除20mm孔
                        {
                            dellist = drillList2.Where(a => a.Name.Contains("孔") && Convert.ToDouble(a.Diam) != 20).OrderBy(a => Convert.ToSingle(a.XA)).ToList();//按X坐标排序，先从同一水平线开始打孔。
                        }
                        else
                        {
                            dellist = drillList2.Where(a => a.Name.Contains("孔")).OrderBy(a => Convert.ToSingle(a.XA)).ToList();//按X坐标排序，先从同一水平线开始打孔。
                        }

                        // When nothing is left after filtering, no auto-change commands are
                        // written at all.
                        if (dellist.Count > 0)
                        {
                            qckList.Add("M23\r\n");//开启自动换刀
                            foreach (Drill itm in dellist)
                            {
                                Drill drill = itm;
                                string qzknife = "";
                                if (drillList2.Count > 0)
                                {
                                    // The drill knife is looked up by a Diam attribute that must
                                    // equal drill.Diam as text, so "8" and "8.0" do not match. A
                                    // hole with no matching knife entry is skipped without any
                                    // output.
                                    XmlNode qzNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'钻孔') and @Diam='" + drill.Diam + "']");
                                    qzknife = qzNode != null ? qzNode.Attributes.GetNamedItem("Knife").Value : "";
                                }
                                if (qzknife == "")
                                {
                                    continue;
                                }
                                // A tool change (T0, then the knife line) is emitted only when the
                                // needed knife differs from the loaded one. Holes in a row that
                                // share a diameter therefore reuse the same knife.
                                if (C2 != qzknife)
                                {
                                    C2 = qzknife;
                                    qckList.Add("T0\n");
                                    qckList.Add(qzknife + "\n");
                                }
                                // Throughout the method, the drill's YA is written as machine X
                                // and its XA as machine Y.
                                double ya = Convert.ToDouble(drill.YA);
                                double xa = Convert.ToDouble(drill.XA);
                                double zd = Convert.ToDouble(drill.Depth);
                                double diam = Convert.ToDouble(drill.Diam);
                                // Each hole is one cycle: rapid to safe height, rapid over the
                                // hole, rapid to DownKnifeHeight, feed with G9 at z2Val, then
                                // retract. The target Z is thickness minus depth, so with
                                // thickness 18 and depth 12 the line reads Z6.0000.
                                qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                qckList.Add(NCSetModel.G0 + " X" + ya.ToString("0.0000") + " Y" + xa.ToString("0.0000"));//钻槽孔
                                qckList.Add(NCSetModel.G0 + " Z" + DownKnifeHeight.ToString("0.0000"));
                                qckList.Add(NCSetModel.G1 + " G9 Z" + (Convert.ToDouble(border.thickness) - zd).ToString("0.0000") + " F" + z2Val);
                                qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                            }
                            // After the last hole, the knife is unloaded before automatic changing
                            // is turned off.
                            if (dellist.Count > 0)
                            {
                                qckList.Add("T0\n");
                                qckList.Add("M25\n");//取消自动换刀
                            }
                        }
                    }
                    if (xNode_del.ChildNodes[3].Attributes.GetNamedItem("Checked").Value == "false")
                    {
                        // Slotting takes every candidate whose name contains 槽, sorted by XA in
                        // the same way as drilling.
                        List<Drill> kc = drillList2.Where(a => a.Name.Contains("槽")).OrderBy(a => Convert.ToSingle(a.XA)).ToList();
                        if (kc.Count > 0)
                        {
                            string qzknife = "";
                            string c2d = "0";
                            if (kc.Count > 0)
                            {
                                // The first KnifeSet entry whose Type contains 开槽 supplies both
                                // the slot knife and its diameter.
                                XmlNode qzNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开槽')]");
                                qzknife = qzNode != null ? qzNode.Attributes.GetNamedItem("Knife").Value : "";
                                c2d = qzNode != null ? qzNode.Attributes.GetNamedItem("Diam").Value : "0";
                            }
                            // The slotting knife is used when either the knife or the diameter is
                            // set and the diameter is positive. If the node is missing, c2d is "0"
                            // and no slotting happens.
                            if ((qzknife != "" || c2d != "0") && Convert.ToDouble(c2d) > 0)
                            {
                                //读取开槽刀的直径  判断刀具路径
                                C2Diam = Convert.ToDouble(c2d);
                                // gap stays 0 here, so each gap/2 term below adds nothing and the
                                // passes reach the slot end coordinates exactly.
                                double gap = 0;
                                // The knife line and then qg are written, and C2 records the
                                // knife, so the cutting stage can tell whether a change is needed.
                                // isC2 is set even when every slot is skipped later because the
                                // knife is too wide.
                                qckList.Add(qzknife);
                                qckList.Add(qg);
                                isC2 = true;
                                C2 = qzknife;
                                // dx is the cutter diameter that all pass counts and offsets below
                                // are based on.
                                double dx = Convert.ToDouble(c2d);
                                foreach (Drill itm in kc)
                                {
                                    Drill drill = itm;
                                    double bd = Convert.ToDouble(drill.Diam);//孔直径
                                    // A cutter wider than the slot cannot fit inside it, so that
                                    // slot gets no moves.
                                    if (dx > bd)//如果开槽刀直径 大于孔的直径 跳过此孔
                                    {
                                        continue;
                                    }
                                    double zd = Convert.ToDouble(drill.Depth);//钻孔孔深
                                    double le = Convert.ToDouble(drill.Length);//孔长
                                    double ya = Convert.ToDouble(drill.YA);
                                    double xa = Convert.ToDouble(drill.XA);
                                    double ye = Convert.ToDouble(drill.YE);
                                    double xe = Convert.ToDouble(drill.XE);
                                    // The number of side-by-side passes needed to clear the slot
                                    // width. For example, bd 8 and dx 6 give ceil(1.33) = 2
                                    // passes; bd 6 and dx 6 give 1 pass.
                                    int count = Convert.ToInt32(Math.Ceiling(bd / dx));//一个孔下钻次数
                                    // With a single pass the cutter runs along the slot centreline
                                    // from one end to the other. The plunge feeds at workVal from
                                    // the safe height, without the DownKnifeHeight step that
                                    // drilling uses.
                                    if (count == 1)
                                    {
                                        qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                        if (ya == ye)//X轴相等  也表示孔angle等于0  就是孔平行于钢板的X轴  孔侧边平行于钢板设定的X轴  说明贯穿排的长边
                                        {
                                            // Whichever branch is taken, the pass starts at the
                                            // end with the smaller along-slot coordinate and feeds
                                            // to the larger one.
                                            if (xa > xe)//B点比A点距离XY轴原点近  也就是B点更靠近钢板操作区
                                            {
                                                qckList.Add(NCSetModel.G0 + " X" + ye.ToString("0.0000") + " Y" + (xe + (gap / 2)).ToString("0.0000"));
                                                qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                qckList.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - zd).ToString("0.0000") + " F" + workVal);
                                                qckList.Add(NCSetModel.G1 + " X" + ya.ToString("0.0000") + " Y" + (xa - (gap / 2)).ToString("0.0000") + " F" + workVal);
                                            }
                                            else //A点比B点距离XY轴原点近  也就是A点更靠近钢板操作区
                                            {
                                                qckList.Add(NCSetModel.G0 + " X" + ya.ToString("0.0000") + " Y" + (xa + (gap / 2)).ToString("0.0000"));
                                                qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                qckList.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - zd).ToString("0.0000") + " F" + workVal);
                                                qckList.Add(NCSetModel.G1 + " X" + ye.ToString("0.0000") + " Y" + (xe - (gap / 2)).ToString("0.0000") + " F" + workVal);
                                            }
                                        }
                                        else//X轴不相等  也表示孔angle等于90  就是孔平行于钢板的Y轴  孔长边平行于钢板设定的Y轴  说明贯穿排的短边
                                        {
                                            if (ya > ye)//E点比A点距离操作区近  也就是E点更靠近钢板操作区
                                            {
                                                qckList.Add(NCSetModel.G0 + " X" + (ye + (gap / 2)).ToString("0.0000") + " Y" + xe.ToString("0.0000"));
                                                qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                qckList.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - zd).ToString("0.0000") + " F" + workVal);
                                                qckList.Add(NCSetModel.G1 + " X" + (ya - (gap / 2)).ToString("0.0000") + " Y" + xa.ToString("0.0000") + " F" + workVal);
                                            }
                                            else
                                            {
                                                qckList.Add(NCSetModel.G0 + " X" + (ye + (gap / 2)).ToString("0.0000") + " Y" + xe.ToString("0.0000"));
                                                qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                qckList.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - zd).ToString("0.0000") + " F" + workVal);
                                                qckList.Add(NCSetModel.G1 + " X" + (ya - (gap / 2)).ToString("0.0000") + " Y" + xa.ToString("0.0000") + " F" + workVal);
                                            }
                                        }
                                        // The retract after the pass leaves the tool at the safe
                                        // height before the next slot's rapid move.
                                        qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                    }
                                    else
                                    {
                                        //钢板为水平开槽
                                        if (ya == ye)
                                        {
                                            // xstart starts at the slot's near side edge, which is
                                            // the centre minus half the slot width, and is then
                                            // moved across the slot pass by pass.
                                            double xstart = ya - (bd / 2);//起点X
                                            double xlast = ye - (bd / 2);

                                            double ystart = 0;//起点Y
                                            double ylast = 0;

                                            // ystart is always the smaller along-slot coordinate,
                                            // so every pass runs between the same two ends.
                                            if (xa > xe)
                                            {
                                                ystart = xe + (gap / 2);
                                                ylast = xa - (gap / 2);
                                            }
                                            else
                                            {
                                                ystart = xa + (gap / 2);
                                                ylast = xe - (gap / 2);
                                            }

                                            // The first pass sits with the cutter edge on the near
                                            // side and the last pass with it on the far side.
                                            // Middle passes fill the space in between. The parity
                                            // of k chooses which end a pass starts from.
                                            for (int k = 1; k <= count; k++)
                                            {
                                                if (k == 1)//第一次进入紧贴孔边
                                                {
                                                    // Moving the centre in by half a cutter makes the
                                                    // cutter edge touch the slot side. With ya 100, bd 8
                                                    // and dx 6, xstart goes from 96 to 99.
                                                    xstart += dx / 2;
                                                    qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                    qckList.Add(NCSetModel.G0 + " X" + xstart.ToString("0.0000") + " Y" + ystart.ToString("0.0000"));
                                                    qckList.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - zd).ToString("0.0000") + " F" + workVal);
                                                    qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ylast.ToString("0.0000") + " F" + workVal);
                                                }
                                                else if (k == count)//最后一次钻孔  完成夹头处理
                                                {
                                                    // The last pass is placed from the far side instead
                                                    // of by counting steps, so its edge lands exactly on
                                                    // the far wall whatever the rounding. In the example
                                                    // it is 100 + (8 − 6)/2 = 101, and the cutter spans
                                                    // 98 to 104, which overlaps the first pass's 96 to
                                                    // 102.
                                                    xstart = ya + ((bd - dx) / 2);
                                                    if ((k - 1) % 2 == 1)
                                                    {
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ylast.ToString("0.0000") + " F" + workVal);
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                    }
                                                    else
                                                    {
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ylast.ToString("0.0000") + " F" + workVal);
                                                    }
                                                    // Only the last pass retracts. The earlier passes
                                                    // stay at cutting depth and move straight into the
                                                    // next pass.
                                                    qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                }
                                                else
                                                {
                                                    // In this branch, middle passes step xstart (the
                                                    // across-slot coordinate) by one cutter diameter
                                                    // while ystart and ylast stay at the slot ends.
                                                    xstart += dx;//每走一次  起点加上一个单位 B点坐标也加上一个单位
                                                    xlast += dx;
                                                    if ((k - 1) % 2 == 1)
                                                    {
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ylast.ToString("0.0000") + " F" + workVal);
                                                    }
                                                    else
                                                    {
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ylast.ToString("0.0000") + " F" + workVal);
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // This is the mirror of the branch above with the axes
                                            // swapped. The slot runs along machine X, so passes
                                            // step across it in Y, starting from the near edge xa
                                            // − bd/2.
                                            double ystart = xa - (bd / 2);
                                            double ylast = xe - (bd / 2);
                                            double xstart = 0;
                                            double xlast = 0;
                                            // xstart is set to the smaller of ya and ye, so the
                                            // passes run from the smaller X end to the larger one.
                                            if (ya > ye)
                                            {
                                                xstart = ye + (gap / 2);
                                                xlast = ya - (gap / 2);
                                            }
                                            else
                                            {
                                                xstart = ya + (gap / 2);
                                                xlast = ye - (gap / 2);
                                            }
                                            for (int k = 1; k <= count; k++)
                                            {
                                                if (k == 1)//第一次进入紧贴孔边
                                                {
                                                    // Half a cutter inward, so the first pass's edge
                                                    // touches the slot side, as in the other
                                                    // orientation.
                                                    ystart += dx / 2;
                                                    qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                    qckList.Add(NCSetModel.G0 + " X" + xstart.ToString("0.0000") + " Y" + ystart.ToString("0.0000"));
                                                    qckList.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - zd).ToString("0.0000") + " F" + workVal);
                                                    qckList.Add(NCSetModel.G1 + " X" + xlast.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                }
                                                else if (k == count)//最后一次钻孔  完成夹头处理
                                                {
                                                    // The last pass centre is set from xa so that its
                                                    // edge lands on the far side, whatever the step
                                                    // count.
                                                    ystart = xa + ((bd - dx) / 2);
                                                    ylast = xa + ((bd - dx) / 2);
                                                    if ((k - 1) % 2 == 1)
                                                    {
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                        qckList.Add(NCSetModel.G1 + " X" + xlast.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                    }
                                                    else
                                                    {
                                                        qckList.Add(NCSetModel.G1 + " X" + xlast.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                    }
                                                    // The tool retracts only after the final pass, as in
                                                    // the other orientation.
                                                    qckList.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                }
                                                else
                                                {
                                                    // Each middle pass moves one cutter diameter across.
                                                    // The ends xstart and xlast do not change.
                                                    ystart += dx;//每走一次  起点加上一个单位 B点坐标也加上一个单位
                                                    ylast += dx;
                                                    if ((k - 1) % 2 == 1)
                                                    {
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                        qckList.Add(NCSetModel.G1 + " X" + xlast.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                    }
                                                    else
                                                    {
                                                        qckList.Add(NCSetModel.G1 + " X" + xlast.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                        qckList.Add(NCSetModel.G1 + " X" + xstart.ToString("0.0000") + " Y" + ystart.ToString("0.0000") + " F" + workVal);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            string knife = "";
            string kainDiam = "0";
            // The first KnifeSet entry whose Type contains 开料 is the cutting knife. Milled holes
            // and panel cuts use it together with its diameter.
            XmlNode knifeNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开料')]");
            knife = knifeNode != null ? knifeNode.Attributes.GetNamedItem("Knife").Value : "";
            kainDiam = knifeNode != null ? knifeNode.Attributes.GetNamedItem("Diam").Value : "";

            // When slotting loaded a knife, the cutting knife is swapped in only if it differs.
            // Otherwise the slot knife, and the C2Diam from slotting, stay in use. With no cutting
            // knife configured, the method returns and all the code built so far is dropped
            // without writing a file.
            if (isC2)//判断上面是否有开槽孔  有走下面代码 没有不走
            {
                if (knife != "")
                {
                    if (knife != C2)
                    {
                        qckList.Add("T0\n");
                        qckList.Add(knife + "\n");
                        C2Diam = Convert.ToDouble(kainDiam);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                // With no slotting stage, the knife line and qg are written here for the first
                // time, in the same knife-then-setup order as the slotting stage.
                if (knife != "")
                {
                    qckList.Add(knife);
                    C2Diam = Convert.ToDouble(kainDiam);
                }
                else
                {
                    return;
                }
                qckList.Add(qg);
            }

            // Milled holes are written only when mcEnable is exactly "true". They are taken from
            // every drill, not just the 孔 candidates, and use the cutting knife's diameter in
            // C2Diam.
            if (mcEnable == "true")
            {
                List<Drill> mclist = drillList.Where(a => a.Name.Contains("铣孔")).ToList();
                foreach (Drill itm in mclist)
                {
                    Drill drill = itm;
                    Common.WriteMillingCutterNC(C2Diam, aq, drill, qckList, point, border.thickness);
                }
            }

            // The fixed gap value 30 is passed to WriteCNC for every panel.
            double yGap = 30;
            // Panels are cut with the largest Y first and, for equal Y, the largest X first. The Y
            // and X text is parsed to compare the numbers, not sorted as strings.
            List<Panel> list = border.Panel.OrderByDescending(a => Convert.ToSingle(a.Y)).ThenByDescending(a => Convert.ToSingle(a.X)).ToList();
            foreach (Panel item in list)
            {
                bool isMinPanel = false;
                if (mpCheck == "true")//开启小排覆盖功能才会执行以下  加快写入速度
                {
                    // The size test runs only when the small-panel mode is on, so when it is off
                    // isMinPanel stays false.
                    isMinPanel = Common.JudgeMinPanel(mpLength, mpWidth, item.Length, item.Width);
                }
                // A panel with empty Data produces no cut code, even if it counts as small.
                if (item.Data == "")
                {
                    continue;
                }
                // A small panel is written twice, with the pass argument "1" and then "2",
                // together with cd and rd. Other panels are written once with "1". Both calls
                // append to the same list in order.
                if (isMinPanel)
                {
                    WriteCNC(qckList, item, dLength, dWidth, isMinPanel, aq, yGap, cd, rd, xVal, zVal, yVal, cutDirection, "1", C2Diam);
                    WriteCNC(qckList, item, dLength, dWidth, isMinPanel, aq, yGap, cd, rd, xVal, zVal, yVal, cutDirection, "2", C2Diam);
                }
                else
                {
                    WriteCNC(qckList, item, dLength, dWidth, isMinPanel, aq, yGap, cd, rd, xVal, zVal, yVal, cutDirection, "1", C2Diam);
                }
            }
            // The trailer is appended after all panel code, so it is the last text in the file.
            qckList.Add(hz);
            // The output name joins board.Name and board.ID, so a board with the same name and ID
            // replaces the earlier file.
            string ncPath = CNCPath + "\\" + border.Name + "_" + border.ID + ".cnc";
            // With append set to false, the file is created or overwritten, and the text is
            // encoded as GB2312.
            StreamWriter sw = new StreamWriter(ncPath, false, Encoding.GetEncoding("GB2312"));
            foreach (string item in qckList)
            {
                // Each list entry is written followed by a line break. Entries that already end in
                // "\n" therefore leave an empty line after them.
                sw.WriteLine(item);
            }
            // Closing the writer flushes the buffered lines to disk; until then the file may be
            // incomplete.
            sw.Close();

        }

    }
}
