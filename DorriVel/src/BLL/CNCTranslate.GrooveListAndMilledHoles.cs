/*
 * Appends CNC program lines for milled grooves and milled holes to a shared list of strings.
 * OutPutGrooveList splits drills by diameter, largest first, and looks up a matching cutter in the
 * Config/KnifeSet XML for each diameter. For each cutter found, it writes that cutter's front
 * commands, a tool call, its back commands, the groove output and its end commands.
 * WriteMillingCutterNC writes the moves for one hole: positioning, a plunge that depends on the
 * board surface, then one circular pass, a series of shrinking rings, or a plain plunge. Both
 * methods read static settings from AppSettings and NCSetModel, and output order is simply the
 * order of the Add calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DataModel;
using DataModel.CutModel;
using DataModel.NCSetting;


namespace DorriVel.BLL
{
    public partial class CNCTranslate
    {
        /// <summary>
        /// Returns the model as it was last filled. A diameter with no matching cutter leaves the
        /// model unchanged and adds no lines.
        /// </summary>
        private static global::DorriVel.Model.CutToolModel OutPutGrooveList(List<Drill> drillList, List<string> cncfile, XmlDocument xmldoc,
            Board border, double aq)
        {
            global::DorriVel.Model.CutToolModel model = new global::DorriVel.Model.CutToolModel();
            string tempDiam = "0";
            var drillDiamList = drillList.Select(a => a.Diam).OrderByDescending(a => Convert.ToDouble(a)).Distinct().ToList();//铣刀直径列表
            List<Drill> temp;

            foreach (string diam in drillDiamList)
            {
                temp = drillList.Where(a => a.Diam == diam).ToList();
                // Because the diameters are distinct, this holds for every diameter except one
                // equal to "0". That diameter skips the cutter lookup and reuses the model as it
                // stands.
                if (diam != tempDiam)
                {
                    tempDiam = diam;
                    // The KnifeSet node is selected and deserialized again for each diameter. If
                    // the node is absent, SelectSingleNode returns null and the OuterXml access
                    // throws.
                    var knifeSetNode = xmldoc.SelectSingleNode("Config/KnifeSet");
                    //刀组设置的XML节点转换为刀组设置的对象
                    DataModel.NCSetting.KnifeSet knifeSetModel = LocalCacheFactoy.FromDocument<DataModel.NCSetting.KnifeSet>(knifeSetNode.OuterXml);
                    //根据铣削刀直径和铣削深度判断应使用哪种铣刀
                    List<DataModel.NCSetting.Var> vars = knifeSetModel.Var;
                    // Matching uses exact string equality with the drill's Diam, so "6" and "6.0"
                    // do not match each other.
                    DataModel.NCSetting.Var var = vars.Where(a => a.Diam == diam).OrderByDescending(a => Convert.ToDouble(a.Diam)).FirstOrDefault();
                    if (var == null)//刀组设置中没有该刀则跳过
                    {
                        // This continues before any Add call, so drills of this diameter produce
                        // no NC lines at all.
                        continue;
                    }
                    else
                    {
                        model.CutName = var.Knife;
                        model.CutDiam = var.Diam;
                        model.CutFunc = var.Func;
                        model.CutType = var.Type;
                        model.CallTool = var.CallTool;

                        // The Front, Back and End command lists written below are read from this
                        // model after this call.
                        Common.GetCutCommandInfo(model, var);
                    }

                }

                if (model.CutName != "" || model.CutDiam != "0")
                {
                    float drilDiam = Convert.ToSingle(model.CutDiam);

                    Common.AddCmdInfo(model.FrontCmdList, cncfile, "");
                    // For each diameter the order is: front commands, tool call, back commands,
                    // grooves, end commands.
                    cncfile.Add(model.CallTool + " " + model.CutName + AppSettings.Sigle);

                    Common.AddCmdInfo(model.BackCmdList, cncfile, "");

                    // Only the drills of the current diameter are passed, together with the cutter
                    // diameter converted to float.
                    OutPutGroove(temp, cncfile, xmldoc, border, aq, drilDiam);
                    Common.AddCmdInfo(model.EndCmdList, cncfile, "");
                }
            }
            return model;
        }

        /// <summary>
        /// 输出铣床刀的NC文件
        /// </summary>
        /// <param name="dis">铣刀直径</param>
        /// <param name="aq">离加工面安全距离</param>
        /// <param name="drill"></param>
        /// <param name="cncfile"></param>
        /// <param name="ptype">板件表面</param>
        /// <param name="thick">板件厚度</param>
        public static void WriteMillingCutterNC(double dis, double aq, Drill drill, List<string> cncfile, string ptype, string thick)
        {
            #region 获取孔的加工坐标

            double yc = Convert.ToDouble(drill.YA);
            double xc = Convert.ToDouble(drill.XA);
            // The value in yc is written after X and the value in xc after Y. With Surface set, X
            // therefore gets XA; otherwise X gets YA.
            if (Surface)
            {
                yc = (Convert.ToDouble(drill.XA));
                xc = (Convert.ToDouble(drill.YA));
            }
            else
            {
                yc = (Convert.ToDouble(drill.YA));
                xc = (Convert.ToDouble(drill.XA));
            }
            // 修改生成NC Y镜像 
            if (AppSettings.Level == "2" && AppSettings.NegativeX == AppSettings.NegativeY)
            {
                // This mirrors the value written after X across the panel. For example,
                // PanelLength 800, yc 100 and MinX 0 give 700.
                yc = PanelLength - yc  - CNCTranslate.MinX;
            }
            double m_depth = Convert.ToDouble(drill.Depth);
            double drilldiam = Convert.ToDouble(drill.Diam);

            #endregion
            #region NC程序

            //移到安全位置并快速下刀到离加工安全距离
            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);

            //只插补一次循环
            if (AppSettings.CutDrillOnceCycle == "1")
            {
                //移到铣孔位置
                cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + yc.ToString("0.0000") + " Y" + AppSettings.NegativeY + xc.ToString("0.0000") + AppSettings.Sigle);

                #region 下刀
                //下刀 只插补一次循环 当板件类型为下，表面则工件坐标为负
                if (ptype == "板件下表面")
                {
                    // On the lower surface, Z is counted up from the bottom. With thickness 18 and
                    // depth 5, the tool rapids to Z19.0000 and then feeds to Z13.0000.
                    cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToSingle(thick) + 1).ToString("0.0000") + AppSettings.Sigle);
                    cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToSingle(thick) - m_depth).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                }
                else
                {
                    // On any other surface the tool rapids to Z1 and then feeds to minus the
                    // depth, for example Z-5.0000.
                    cncfile.Add(NCSetModel.G0 + " Z 1.0000" + AppSettings.Sigle);
                    cncfile.Add(NCSetModel.G1 + " Z-" + m_depth.ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                }
                #endregion


                //圆的插补指令
                double tempX, tempXc1, tempXc2, R;
                tempX = yc;
                tempXc1 = xc - (drilldiam - dis) / 2.0000;
                tempXc2 = xc + (drilldiam - dis) / 2.0000;
                // R is the radius of the path of the cutter's centre, chosen so that the cutter's
                // edge reaches the hole wall. For a 35 hole and a 6 cutter, R is 14.5 and the two
                // points are xc-14.5 and xc+14.5 on the axis written after Y.
                R = (drilldiam - dis) / 2.0000;
                //第一次切入工件
                cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + tempX.ToString("0.0000") + " Y" + AppSettings.NegativeY + tempXc1.ToString("0.0000") + AppSettings.Sigle);
                // The two G3 half arcs between the opposite points make one full circle. The G1
                // line after each arc repeats the point the arc ended on.
                cncfile.Add(NCSetModel.G3 + " X" + AppSettings.NegativeX + tempX.ToString("0.0000") + " Y" + AppSettings.NegativeY + tempXc2.ToString("0.0000") + " " + NCSetModel.R + R.ToString("0.0000") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);

                //第一次圆插补
                cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + tempX.ToString("0.0000") + " Y" + AppSettings.NegativeY + tempXc2.ToString("0.0000") + AppSettings.Sigle);
                cncfile.Add(NCSetModel.G3 + " X" + AppSettings.NegativeX + tempX.ToString("0.0000") + " Y" + AppSettings.NegativeY + tempXc1.ToString("0.0000") + " " + NCSetModel.R + R.ToString("0.0000") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                //直线切出
                cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + tempX.ToString("0.0000") + " Y" + AppSettings.NegativeY + tempXc1.ToString("0.0000") + AppSettings.Sigle);

                // Retracts to the safe height before the next hole.
                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
            }
            else
            {
                // A hole smaller than the cutter matches neither branch, so only the opening
                // safe-height line is written for it.
                if (drilldiam > dis)//需要插补循环的铣孔
                {
                    #region 计算圆的插补次数

                    //移到铣孔位置
                    cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + yc.ToString("0.0000") + " Y" + AppSettings.NegativeY + xc.ToString("0.0000") + AppSettings.Sigle);

                    #region 下刀
                    //下刀 当板件类型为下，表面则工件坐标为负
                    if (ptype == "板件下表面")
                    {
                        cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToSingle(thick) + 1).ToString("0.0000") + AppSettings.Sigle);
                        cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToSingle(thick) - m_depth).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                    }
                    else
                    {
                        cncfile.Add(NCSetModel.G0 + " Z 1.0000" + AppSettings.Sigle);
                        cncfile.Add(NCSetModel.G1 + " Z-" + m_depth.ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                    }
                    #endregion

                    // This is the ring count. For a 35 hole and a 6 cutter, Ceiling(5.83) gives 6.
                    int Circle = Convert.ToInt32(Math.Ceiling(drilldiam / dis));
                    //圆的插补指令
                    double tempX, tempXc1, tempXc2, R;
                    tempX = yc;
                    tempXc1 = xc - (drilldiam - dis) / 2.0000;
                    tempXc2 = xc + (drilldiam - dis) / 2.0000;
                    R = (drilldiam - dis) / 2.0000;
                    for (int i = 0; i < Circle; i++)
                    {
                        // The last index is skipped because Circle times dis is at least
                        // drilldiam, so its radius would be zero or negative. Every earlier index
                        // has a positive radius, and Circle is at least 2 here, so at least one
                        // ring is cut.
                        if (i != Circle - 1)
                        {
                            tempXc1 = xc - (drilldiam - dis * (i + 1)) / 2.0000;
                            tempXc2 = xc + (drilldiam - dis * (i + 1)) / 2.0000;
                            // Each ring's radius is half the cutter diameter smaller than the one
                            // before. For a 35 hole and a 6 cutter the radii are 14.5, 11.5, 8.5,
                            // 5.5 and 2.5.
                            R = (drilldiam - dis * (i + 1)) / 2.0000;

                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + tempX.ToString("0.0000") + " Y" + AppSettings.NegativeY + tempXc1.ToString("0.0000") + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G3 + " X" + AppSettings.NegativeX + tempX.ToString("0.0000") + " Y" + AppSettings.NegativeY + tempXc2.ToString("0.0000") + " " + NCSetModel.R + R.ToString("0.0000") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + tempX.ToString("0.0000") + " Y" + AppSettings.NegativeY + tempXc2.ToString("0.0000") + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G3 + " X" + AppSettings.NegativeX + tempX.ToString("0.0000") + " Y" + AppSettings.NegativeY + tempXc1.ToString("0.0000") + " " + NCSetModel.R + R.ToString("0.0000") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + tempX.ToString("0.0000") + " Y" + AppSettings.NegativeY + tempXc1.ToString("0.0000") + AppSettings.Sigle);
                        }
                    }


                    // Retracts once after all rings, not between them.
                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                    #endregion
                }
                else if (drilldiam == dis)//单刀可铣出来
                {
                    #region 直接插补得到该铣孔，因铣刀直径与铣孔一样大
                    //移到铣孔位置
                    cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + yc.ToString("0.0000") + " Y" + AppSettings.NegativeY + xc.ToString("0.0000") + AppSettings.Sigle);

                    #region 下刀
                    //下刀 当板件类型为下，表面则工件坐标为负
                    if (ptype == "板件下表面")
                    {
                        cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToSingle(thick) + 1).ToString("0.0000") + AppSettings.Sigle);
                        cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToSingle(thick) - m_depth).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                    }
                    else
                    {
                        cncfile.Add(NCSetModel.G0 + " Z 1.0000" + AppSettings.Sigle);
                        cncfile.Add(NCSetModel.G1 + " Z-" + m_depth.ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                    }
                    #endregion

                    // The cutter is as wide as the hole, so plunging and retracting cuts it
                    // without any sideways move. The test is exact equality on doubles.
                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                    #endregion
                }
            }
            #endregion
        }
    }
}
