/*
 * Builds a machining program for one laid-out board and writes it to a .nc file. It reads the
 * machine bed size, minimum-panel rules, feed speeds and tool table from two XML configurations.
 * It then emits, in order, the start block, hole drilling, groove milling, the panel cut-outs and
 * the end block. All lines are collected in a list and written only at the end, so every early
 * return leaves no file. A tool number carried from stage to stage decides whether a tool change
 * is written, and the diameter chosen for grooves or cut-out is passed to WriteGuangLiDaCNC for
 * each panel. In the moves this method emits itself, the model's Y values are written as the
 * machine X word and the model's X values as the Y word.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using DataModel.CutModel;
using DataModel;

namespace DorriVel.BLL
{
    public partial class DorriVel
    {
        /// <summary>
        /// 生成光力达板材切割机械加工代码
        /// </summary>
        /// <param name="border">拼版对象</param>
        /// <param name="qz">开料开始GCode</param>
        /// <param name="hz">完结GCode</param>
        /// <param name="qg">开槽GCode</param>
        /// <param name="CNCPath">文件保存位置</param>
        /// <param name="aq">刀具安全参数</param>
        /// <param name="cutDirection">进刀方向</param>
        /// <param name="xmldoc">全局配置文件</param>
        /// <param name="xmlDocMT">全局机型参数文件</param>
        /// <returns></returns>
        public static void CreateGuangLiDaGCode(Board border, string qz, string hz, string qg, string CNCPath, double aq, string cutDirection, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            // Both configuration documents are required; without either the method returns before
            // anything is built, so no file is written.
            if (xmldoc == null || xmlDocMT == null)
            {
                return;
            }

            // The bed size comes from the Var child of Config/Machine; Length and Width stay empty
            // when that node or its Var child is missing, which triggers the return below.
            XmlNode node1 = xmlDocMT.SelectSingleNode("Config/Machine");
            string mtname = "";
            string mtLength = "";
            string mtWidth = "";

            if (node1 != null)
            {
                mtname = node1.Attributes.GetNamedItem("Select").Value;
                XmlNode node1Var = node1.SelectSingleNode("Var");
                if (node1Var != null)
                {
                    mtLength = node1Var.Attributes.GetNamedItem("Length").Value;
                    mtWidth = node1Var.Attributes.GetNamedItem("Width").Value;
                }
            }

            // A missing length or width means no output at all; otherwise both strings are parsed
            // as doubles and passed as the bed range to every WriteGuangLiDaCNC call.
            if (mtLength == "" || mtWidth == "")
            {
                return;
            }
            //机床有效加工范围
            double bedPlantX = Convert.ToDouble(mtLength);
            double bedPlantY = Convert.ToDouble(mtWidth);

            //判断最小板子进刀方式
            XmlNode node1e = xmldoc.SelectSingleNode("Config/MinPanel");
            // The Checked attribute of MinPanel switches minimum-panel handling on; only then are
            // the size limits and the CutDepth selection read, and both depths stay 0 otherwise.
            XmlNode node1f = xmldoc.SelectSingleNode("Config/MinPanel/CutDepth");
            string nodeChecked = node1e.Attributes.GetNamedItem("Checked").Value;
            string nodeLength = "";
            string nodeWidth = "";
            string nodeSelect = "";
            double firstOneCutDepth = 0;
            //获取一刀次加工深度
            double lastOneCutDepth = 0;
            //一刀次后深度
            double thickness = Convert.ToDouble(border.thickness);
            if (nodeChecked == "true")
            {
                nodeLength = node1e.Attributes.GetNamedItem("Length").Value;
                nodeWidth = node1e.Attributes.GetNamedItem("Width").Value;
                nodeSelect = node1f.Attributes.GetNamedItem("Select").Value;
                firstOneCutDepth = Common.MinPanelOneCutDepth(nodeSelect, border.thickness);
                // The second depth is whatever thickness remains after the first cut; if the
                // helper returned 15 for a board of thickness 18, lastOneCutDepth would be 3. Both
                // depths go to WriteGuangLiDaCNC unchanged.
                lastOneCutDepth = thickness - firstOneCutDepth;
            }

            #region 获取速度
            //速度
            XmlNode node2 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='1']");
            // The speed IDs do not follow the variable order: ID 1 is ZheDieSpeed, 2 ZhiDieSpeed,
            // 3 ZheDieZSpeed, 4 DrillSpeed, 5 MillingSpeed and 6 MillingZSpeed. They stay strings
            // and are appended verbatim after F in the feed words.
            string ZheDieSpeed = node2.Attributes.GetNamedItem("Value").Value;
            XmlNode node3 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='3']");
            string ZheDieZSpeed = node3.Attributes.GetNamedItem("Value").Value;
            XmlNode node4 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='2']");
            string ZhiDieSpeed = node4.Attributes.GetNamedItem("Value").Value;
            XmlNode node5 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='4']");
            string DrillSpeed = node5.Attributes.GetNamedItem("Value").Value;
            XmlNode node6 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='5']");
            string MillingSpeed = node6.Attributes.GetNamedItem("Value").Value;
            XmlNode node7 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='6']");
            string MillingZSpeed = node7.Attributes.GetNamedItem("Value").Value;

            XmlNode node8 = xmldoc.SelectSingleNode("Config/DownKnifeHeight");
            double Q1_DownKnifeHeight = Convert.ToDouble(node8.Attributes.GetNamedItem("Value").Value);
            #endregion
            //合并物料List
            List<string> fileString = new List<string>();
            
            // The start block goes first so every later line follows it; the end block hz is
            // appended last, just before the file is written.
            fileString.Add(qz);
            //写入开始 工艺代码
            XmlNode QiaoNodeDel = xmldoc.SelectSingleNode("Config/UserSet/DeleteDrill");
            // Drills from every panel are pooled so holes and grooves across the whole board are
            // sorted and machined together; panels with a null or empty Drill list add nothing.
            List<Panel> PanelData = border.Panel.Select(a => a).ToList<Panel>();
            List<Drill> boardDrill = new List<Drill>();
            foreach (Panel p in PanelData)
            {
                if (p.Drill == null || p.Drill.Count == 0)
                {
                    continue;
                }
                boardDrill.AddRange(p.Drill);
            }

            bool hasDilGroove = false;//记录板子是否存在槽，值版块铣孔时使用相同铣刀
            string DilGrooveKnift = "";//记录开槽铣刀值，如果开槽铣刀  和精铣铣刀刀号相同 则无需重新换刀
            double HollowDiamCX = 0;//记录精铣使用的铣刀  用于判断开槽时是否使用同样的铣刀

            if (boardDrill != null && boardDrill.Count > 0)
            {
                #region 板子加工孔
                // DeleteDrill must have exactly four child nodes, otherwise neither holes nor
                // grooves are machined. Child 2 set to false enables drilling, child 3 set to
                // false enables grooves, and children 0 and 1 set to true exclude holes of
                // diameter 15 and 20 respectively.
                if (QiaoNodeDel.ChildNodes.Count == 4)
                {
                    if (QiaoNodeDel.ChildNodes[2].Attributes.GetNamedItem("Checked").Value == "false")
                    {

                        List<Drill> DrillAC = new List<Drill>();

                        // Holes are the drills whose name contains 孔, ordered by XA then YA; with
                        // children 0 and 1 both checked a hole of diameter 15 or 20 is left out
                        // while one of diameter 5 stays.
                        if (QiaoNodeDel.ChildNodes[0].Attributes.GetNamedItem("Checked").Value == "true" && QiaoNodeDel.ChildNodes[1].Attributes.GetNamedItem("Checked").Value == "true")
                        {
                            DrillAC = boardDrill.Where(a => a.Name.Contains("孔") && Convert.ToDouble(a.Diam) != 20 && Convert.ToDouble(a.Diam) != 15).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList<Drill>(); //取柜门孔
                        }
                        else if (QiaoNodeDel.ChildNodes[0].Attributes.GetNamedItem("Checked").Value == "true")
                        {
                            DrillAC = boardDrill.Where(a => a.Name.Contains("孔") && Convert.ToDouble(a.Diam) != 15).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList<Drill>(); //取柜门孔
                        }
                        else if (QiaoNodeDel.ChildNodes[1].Attributes.GetNamedItem("Checked").Value == "true")
                        {
                            DrillAC = boardDrill.Where(a => a.Name.Contains("孔") && Convert.ToDouble(a.Diam) != 20).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList<Drill>(); //取柜门孔
                        }
                        else
                        {
                            DrillAC = boardDrill.Where(a => a.Name.Contains("孔")).OrderBy(a => a.XA).ThenBy(a => a.YA).ToList<Drill>(); //取柜门孔
                        }

                        //开藕孔
                        if (DrillAC.Count > 0)
                        {
                            // M23 opens the drilling section only when at least one hole was
                            // selected; it is matched by T0 and M25 after the loop.
                            fileString.Add("M23\r\n");
                        }

                        foreach (Drill drl in DrillAC)
                        {
                            Drill model = drl;
                            string dripumber = "";
                            if (boardDrill.Count > 0)
                            {
                                //查找钻头
                                XmlNode QiaoNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'钻孔') and @Diam='" + model.Diam + "']");
                                dripumber = QiaoNode != null ? QiaoNode.Attributes.GetNamedItem("Knife").Value : "";
                            }
                            if (dripumber == "")
                            {
                                continue;
                            }
                            // DilGrooveKnift starts empty, so the first hole always emits T0 and
                            // its tool; later holes emit a change only when their tool differs
                            // from the previous one, and because holes are sorted by position
                            // rather than diameter, tools can alternate many times.
                            if (DilGrooveKnift != dripumber)
                            {
                                DilGrooveKnift = dripumber;
                                fileString.Add("T0\n");
                                fileString.Add(dripumber + "\n");
                            }

                            double YA = Convert.ToDouble(model.YA);
                            double XA = Convert.ToDouble(model.XA);
                            double Depth = Convert.ToDouble(model.Depth);
                            double dilDiam = Convert.ToDouble(model.Diam);

                            // Each hole is positioned with YA as the X word and XA as the Y word
                            // at four decimals, moved to Z2.2, fed to Z0 at ZheDieSpeed, drilled
                            // with G9 to the negative depth at DrillSpeed, then retracted to the
                            // safety height aq.
                            fileString.Add(DataModel.NCSetModel.G0 + " X" + YA.ToString("0.0000") + " Y" + XA.ToString("0.0000"));
                            fileString.Add("Z2.2");

                            fileString.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + ZheDieSpeed);
                            fileString.Add(DataModel.NCSetModel.G1 + " G9 Z-" + Depth.ToString("0.0000") + " F" + DrillSpeed);
                            fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                        }
                        if (DrillAC.Count > 0)
                        {
                            fileString.Add("T0\n");
                            fileString.Add("M25\n");
                        }
                    }

                    // Grooves are the drills whose name contains 槽, ordered by YA then XA; this
                    // block runs independently of the hole block, so grooves are milled even when
                    // drilling is disabled.
                    if (QiaoNodeDel.ChildNodes[3].Attributes.GetNamedItem("Checked").Value == "false")
                    {
                        //取开槽
                        List<Drill> DrillAC = boardDrill.Where(a => a.Name.Contains("槽")).OrderBy(a => a.YA).ThenBy(a => a.XA).ToList<Drill>();

                        if (DrillAC.Count > 0)
                        {
                            //查找铣刀块
                            string HollowDiamCXNode = "";

                            string HollowDiamCXValueNode = "0";
                            if (DrillAC.Count > 0)
                            {
                                // Only the first KnifeSet entry whose Type contains 开槽 is used;
                                // the defaults of empty and "0" mean no tool was found, and then
                                // no groove is milled and hasDilGroove stays false.
                                XmlNode QiaoNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开槽')]");
                                HollowDiamCXNode = QiaoNode != null ? QiaoNode.Attributes.GetNamedItem("Knife").Value : "";
                                HollowDiamCXValueNode = QiaoNode != null ? QiaoNode.Attributes.GetNamedItem("Diam").Value : "0";
                            }
                            if (HollowDiamCXNode != "" || HollowDiamCXValueNode != "0")
                            {
                                HollowDiamCX = Convert.ToDouble(HollowDiamCXValueNode);
                                // The tool line is written as stored, followed by the groove start
                                // block qg; recording the tool in DilGrooveKnift lets the cut-out
                                // stage skip a tool change when it uses the same tool.
                                fileString.Add(HollowDiamCXNode);
                                ///铣刀 开槽指令 
                                fileString.Add(qg);
                                //修改换刀判断值；
                                hasDilGroove = true;
                                DilGrooveKnift = HollowDiamCXNode;
                                double HollowDiamCXV = Convert.ToDouble(HollowDiamCXValueNode);

                                //孔深注意方向
                                foreach (Drill drl in DrillAC)
                                {
                                    Drill model = drl;
                                    double dilDiam = Convert.ToDouble(model.Diam);

                                    // A groove narrower than the tool is skipped; otherwise its
                                    // width, taken from Diam, is split into passes.
                                    if (HollowDiamCXV <= dilDiam)
                                    {
                                        // The pass count is the groove width divided by the tool
                                        // diameter, rounded up: width 6 with a 6 tool gives 1
                                        // pass, 8 with 6 gives 2, and 16 with 6 gives 3.
                                        double Depth = Convert.ToDouble(model.Depth);
                                        double Length = Convert.ToDouble(model.Length);

                                        double YA = Convert.ToDouble(model.YA);
                                        double XA = Convert.ToDouble(model.XA);
                                        //优化
                                        double YE = Convert.ToDouble(model.YE);
                                        double XE = Convert.ToDouble(model.XE);

                                      //  策略为全部  顺铣  Z  Z  XY  XY 后退
                                        //不需要分刀 直接使用
                                        //判断x，y是否同向，如果不同向则选择y向分段
                                        //如果同向则选择 x向分段
                                        int modNumber = Convert.ToInt32(Math.Ceiling(dilDiam / HollowDiamCXV));
                                        //如果能整除 2 为直线  设为1 为起始
                                        if (modNumber == 1)
                                        {
                                            // In a single pass the tool runs along the groove
                                            // centre line, starting and ending half a tool
                                            // diameter inside each end, always from the smaller
                                            // end coordinate toward the larger; ends at 20 and 100
                                            // with a 6 tool give a cut from 23 to 97.
                                            fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                            ///y相同   x 不同
                                            if (YA == YE)
                                            {
                                                //x a更大，则逆铣
                                                if (XA > XE)
                                                {
                                                    // With YA equal to YE the groove lies along model X,
                                                    // so the cut moves along the machine Y word;
                                                    // starting from the smaller of XA and XE keeps the
                                                    // feed direction the same whichever end the model
                                                    // lists first.
                                                    fileString.Add(DataModel.NCSetModel.G0 + " X" + YE.ToString("0.0000") + " Y" + (XE + HollowDiamCXV / 2).ToString("0.0000"));
                                                    fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                    fileString.Add("Z2.2");
                                                    fileString.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + ZheDieSpeed);
                                                    fileString.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + MillingZSpeed);

                                                    fileString.Add(DataModel.NCSetModel.G1 + " X" + YA.ToString("0.0000") + " Y" + (XA - HollowDiamCXV / 2).ToString("0.0000") + " F" + MillingZSpeed);
                                                }
                                                else
                                                {
                                                    //x A 更小  则顺铣
                                                    fileString.Add(DataModel.NCSetModel.G0 + " X" + YA.ToString("0.0000") + " Y" + (XA + HollowDiamCXV / 2).ToString("0.0000"));
                                                    fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                    fileString.Add("Z2.2");
                                                    fileString.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + ZheDieSpeed);
                                                    fileString.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + MillingZSpeed);

                                                    fileString.Add(DataModel.NCSetModel.G1 + " X" + YE.ToString("0.0000") + " Y" + (XE - HollowDiamCXV / 2).ToString("0.0000") + " F" + MillingZSpeed);

                                                }
                                            }
                                            else
                                            {
                                                //x 相同  y 不同
                                                // x顺铣
                                                if (YA > YE)
                                                {
                                                    // Here YA differs from YE, so the groove is treated
                                                    // as lying along model Y and the machine X word
                                                    // moves, again from the smaller end to the larger.
                                                    fileString.Add(DataModel.NCSetModel.G0 + " X" + (YE + HollowDiamCXV / 2).ToString("0.0000") + " Y" + XE.ToString("0.0000"));
                                                    fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                    fileString.Add("Z2.2");
                                                    fileString.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + ZheDieSpeed);
                                                    fileString.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + MillingZSpeed);

                                                    fileString.Add(DataModel.NCSetModel.G1 + " X" + (YA - HollowDiamCXV / 2).ToString("0.0000") + " Y" + (XA).ToString("0.0000") + " F" + MillingZSpeed);
                                                }
                                                else
                                                {
                                                    // x 逆铣
                                                    fileString.Add(DataModel.NCSetModel.G0 + " X" + (YA + HollowDiamCXV / 2).ToString("0.0000") + " Y" + XA.ToString("0.0000"));
                                                    fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                    fileString.Add("Z2.2");
                                                    fileString.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + ZheDieSpeed);
                                                    fileString.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + MillingZSpeed);

                                                    fileString.Add(DataModel.NCSetModel.G1 + " X" + (YE - HollowDiamCXV / 2).ToString("0.0000") + " Y" + (XE).ToString("0.0000") + " F" + MillingZSpeed);
                                                }
                                            }
                                            // Retract to the safety height after the single pass,
                                            // before the next groove.
                                            fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                        }
                                        else
                                        {
                                            //y相同  y移动     另一组必为偶数
                                            if (YA == YE)
                                            {
                                                // For several passes along model X, XA1 is the
                                                // machine X of the current pass, starting from the
                                                // lower groove edge (YA minus half the width); YA1
                                                // and YE1 are the pass ends, inset by half a tool
                                                // diameter from the smaller and larger of XA and XE.
                                                double XA1 = YA - dilDiam / 2;
                                                double XA2 = YE - dilDiam / 2;
                                                double YA1 = 0;
                                                double YE1 = 0;
                                                //优化
                                                if (XA > XE)
                                                {
                                                    YA1 = XE + HollowDiamCXV / 2;
                                                    YE1 = XA - HollowDiamCXV / 2;
                                                }
                                                else
                                                {
                                                    YA1 = XA + HollowDiamCXV / 2;
                                                    YE1 = XE - HollowDiamCXV / 2;
                                                }

                                                for (int i = 1; i <= modNumber; i++)
                                                {
                                                    if (i == 1)
                                                    {
                                                        // The first pass adds half a tool diameter so the
                                                        // cutter edge meets the lower groove edge, plunges
                                                        // at the YA1 end and cuts to YE1; with YA 50, width
                                                        // 16 and tool 6 it sits at 45.
                                                        XA1 += HollowDiamCXV / 2;
                                                        fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                        fileString.Add(DataModel.NCSetModel.G0 + " X" + XA1.ToString("0.0000") + " Y" + YA1.ToString("0.0000"));
                                                        fileString.Add("Z2.2");
                                                        fileString.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + ZheDieSpeed);
                                                        fileString.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + MillingZSpeed);

                                                        fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YE1.ToString("0.0000") + " F" + MillingZSpeed);
                                                        continue;
                                                    }
                                                    if (i == modNumber)
                                                    {
                                                        // The last pass is placed so the cutter edge meets
                                                        // the upper groove edge, at YA plus (width −
                                                        // tool)/2; with 50, 16 and 6 that is 55, overlapping
                                                        // the previous pass when the width is not a whole
                                                        // multiple of the tool. The parity of i picks which
                                                        // end it starts from, then the tool retracts.
                                                        XA1 = YA + (dilDiam - HollowDiamCXV) / 2;
                                                        //回刀返回
                                                        if ((i - 1) % 2 == 1)
                                                        {
                                                            fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YE1.ToString("0.0000") + " F" + MillingZSpeed);
                                                            fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                        }
                                                        else
                                                        {
                                                            fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                            fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YE1.ToString("0.0000") + " F" + MillingZSpeed);
                                                        }

                                                        fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                        continue;
                                                    }


                                                    // Middle passes step over by one full tool diameter,
                                                    // so with the same numbers the second pass sits at
                                                    // 51 and the three passes cover 42 to 58. An even i
                                                    // moves to the YA1 end first and then YE1; an odd i
                                                    // does the reverse.
                                                    XA1 += HollowDiamCXV;
                                                    XA2 += HollowDiamCXV;

                                                    //回刀返回
                                                    if ((i - 1) % 2 == 1)
                                                    {
                                                        fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                        fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YE1.ToString("0.0000") + " F" + MillingZSpeed);
                                                    }
                                                    else
                                                    {
                                                        fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YE1.ToString("0.0000") + " F" + MillingZSpeed);
                                                        fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                //x 相同  y 不同
                                                double YA1 = XA - dilDiam / 2;
                                                // For several passes along model Y the roles swap:
                                                // YA1 is the machine Y of the current pass, starting
                                                // at XA minus half the width, and XA1 and XE1 are
                                                // the pass ends along machine X, inset by half a
                                                // tool diameter from the smaller and larger of YA
                                                // and YE.
                                                double YE1 = XE - dilDiam / 2;
                                                double XA1 = 0;
                                                double XE1 = 0;

                                                if (YA > YE)
                                                {
                                                    XA1 = YE + HollowDiamCXV / 2;
                                                    XE1 = YA - HollowDiamCXV / 2;
                                                }
                                                else
                                                {
                                                    XA1 = YA + HollowDiamCXV / 2;
                                                    XE1 = YE - HollowDiamCXV / 2;
                                                }

                                                for (int i = 1; i <= modNumber; i++)
                                                {
                                                    if (i == 1)
                                                    {
                                                        // As in the other direction, the first pass is moved
                                                        // in by half a tool diameter and cut from the XA1
                                                        // end to XE1 at a fixed machine Y.
                                                        YA1 += HollowDiamCXV / 2;
                                                        fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                        fileString.Add(DataModel.NCSetModel.G0 + " X" + XA1.ToString("0.0000") + " Y" + YA1.ToString("0.0000"));
                                                        fileString.Add("Z2.2");
                                                        fileString.Add(DataModel.NCSetModel.G1 + " Z0.0 F" + ZheDieSpeed);
                                                        fileString.Add(DataModel.NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + MillingZSpeed);

                                                        fileString.Add(DataModel.NCSetModel.G1 + " X" + XE1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                        continue;
                                                    }
                                                    if (i == modNumber)
                                                    {
                                                        // The last pass sits at XA plus (width − tool)/2 so
                                                        // its edge meets the far groove edge; its parity
                                                        // chooses the starting end before the retract.
                                                        YA1 = XA + (dilDiam - HollowDiamCXV) / 2;
                                                        YE1 = XA + (dilDiam - HollowDiamCXV) / 2;
                                                        //回刀返回
                                                        if ((i - 1) % 2 == 1)
                                                        {
                                                            fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                            fileString.Add(DataModel.NCSetModel.G1 + " X" + XE1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                        }
                                                        else
                                                        {
                                                            fileString.Add(DataModel.NCSetModel.G1 + " X" + XE1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                            fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                        }
                                                        fileString.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000"));
                                                        continue;
                                                    }
                                                    // Middle passes step across by a full tool diameter;
                                                    // an even i cuts from XA1 to XE1, an odd i from XE1
                                                    // to XA1.
                                                    YA1 += HollowDiamCXV;
                                                    YE1 += HollowDiamCXV;

                                                    //回刀返回
                                                    if ((i - 1) % 2 == 1)
                                                    {
                                                        fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                        fileString.Add(DataModel.NCSetModel.G1 + " X" + XE1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                    }
                                                    else
                                                    {
                                                        fileString.Add(DataModel.NCSetModel.G1 + " X" + XE1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
                                                        fileString.Add(DataModel.NCSetModel.G1 + " X" + XA1.ToString("0.0000") + " Y" + YA1.ToString("0.0000") + " F" + MillingZSpeed);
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

                #endregion
            }

            #region 开料
            //开料
            XmlNode QiaoNodeKK = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开料')]");
            // The cut-out tool is the first KnifeSet entry whose Type contains 开料; without it the
            // method returns in either branch below and no file is written.
            string KaiLiaoDrillNumber = QiaoNodeKK != null ? QiaoNodeKK.Attributes.GetNamedItem("Knife").Value : "";
            string KaiLiaoDrillDiam = QiaoNodeKK != null ? QiaoNodeKK.Attributes.GetNamedItem("Diam").Value : "";
            // When grooves were milled, the groove cut code was already emitted, so the cut-out
            // tool is called and its diameter used only when it differs from the groove tool;
            // otherwise the cut code is written here.
            if (hasDilGroove)
            {
                if (KaiLiaoDrillNumber != "")
                {
                    //开料铣刀与槽孔铣刀不一致则需要重新换枪
                    if (KaiLiaoDrillNumber != DilGrooveKnift)
                    {
                        // T0 precedes the new tool number, the same pattern used between drills.
                        fileString.Add("T0\n");
                        fileString.Add(KaiLiaoDrillNumber + "\n");
                        HollowDiamCX = Convert.ToDouble(KaiLiaoDrillDiam);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (KaiLiaoDrillNumber != "")
                {
                    // Without grooves no tool line is written here; only the cut-out diameter is
                    // set and the cut start block qg follows.
                    HollowDiamCX = Convert.ToDouble(KaiLiaoDrillDiam);
                }
                else
                {
                    return;
                }
                fileString.Add(qg);
            }
            //1.对打密排版 进刀从板侧面进刀   木皮排版  选择某个一个方向进刀
            //1.判断板子与最小规格板子的大小(根据板子尺寸判断)  如果小于最小板子 则分板切割 大于  可以直接切割
            //2.判断板子与规格板子一刀次切割差(根据选择位置判断)   板子尺寸大小小于规格减去切割大小 则直接切割 
            //       切割尺寸大小不变则
            double scaleDin = 30d;//通道压边量

            // Each panel goes through WriteGuangLiDaCNC with the shared list, bed size, safety
            // height, a fixed scaleDin of 30, both depths, speeds, cut direction and the tool
            // diameter, so its moves land after the holes and grooves and before hz.
            foreach (Panel pan in border.Panel)
            {
                //是否分板切割
                bool nodeCunt = false;
                //读取配置判断是否最小板切割
                if (nodeChecked == "true")
                {
                    // Split cutting is decided only when MinPanel is checked, by comparing the
                    // configured limits with the panel's Length and Width.
                    nodeCunt = Common.JudgeMinPanel(nodeLength, nodeWidth, pan.Length, pan.Width);
                }

                // A panel with empty Data produces no cut-out moves, even when split cutting was
                // judged for it.
                if (pan.Data == "")
                {
                    continue;
                }

                //是否为分板切割
                if (nodeCunt)
                {
                    // A panel judged for split cutting is written twice, with "1" and then "2" as
                    // the next-to-last argument; every other panel is written once with "1".
                    WriteGuangLiDaCNC(fileString, pan, bedPlantX, bedPlantY, nodeCunt, aq, scaleDin, firstOneCutDepth, lastOneCutDepth, thickness, ZheDieSpeed, ZheDieZSpeed, ZhiDieSpeed, cutDirection, "1", HollowDiamCX);
                    WriteGuangLiDaCNC(fileString, pan, bedPlantX, bedPlantY, nodeCunt, aq, scaleDin, firstOneCutDepth, lastOneCutDepth, thickness, ZheDieSpeed, ZheDieZSpeed, ZhiDieSpeed, cutDirection, "2", HollowDiamCX);
                }
                else
                {
                    WriteGuangLiDaCNC(fileString, pan, bedPlantX, bedPlantY, nodeCunt, aq, scaleDin, firstOneCutDepth, lastOneCutDepth, thickness, ZheDieSpeed, ZheDieZSpeed, ZhiDieSpeed, cutDirection, "1", HollowDiamCX);
                }
            }
            #endregion
            fileString.Add(hz);

            //写入文件
            string FilePath = CNCPath + "\\" + border.Name + "_" + thickness + "_" + border.ID + ".nc";
            // An existing file of that name is overwritten, not appended to, and the text is
            // encoded as GB2312; each list entry is written as its own line.
            StreamWriter SW = new StreamWriter(FilePath, false, System.Text.Encoding.GetEncoding("GB2312"));
            foreach (string Sting in fileString)
            {
                SW.WriteLine(Sting);
            }
            SW.Close();

            return;
        }
    }
}
