/*
 * Turns a board's hole list into CNC program lines appended to cncfile, using the knife entries
 * under Config/KnifeSet in the XML settings document. OutPutMillingDrill sends holes at or above
 * the mcDiam threshold to milling cutters of matching diameter through WriteMillingCutterNC.
 * OutPutDrill gives row-drill heads to holes, optionally pairing two holes onto one two-head call
 * via DealWidthDoubleDrill, then sorts them and writes positioning, plunge, optional dwell and
 * retract lines. The Drill objects carry the shared state: the three drilling routines write tool
 * fields into them and set IsDealWidth, which OutPutMillingDrill and DealWidthDoubleDrill read to
 * skip holes already handled. A tool change is written as the old tool's end commands, then the
 * new tool's front commands, tool-call line and back commands.
 */
using DataModel;
using DataModel.CutModel;
using DataModel.Helper;
using DataModel.NCSetting;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
namespace DorriVel.BLL
{
    public partial class CNCTranslate
    {
        /// <summary>
        /// 输出铣槽和钻孔到NC文件
        /// </summary>
        /// <param name="newDrillList"></param>
        /// <param name="xmldoc"></param>
        /// <param name="curCutToolModel"></param>
        /// <param name="aq"></param>
        /// <param name="border"></param>
        /// <param name="setModel"></param>
        /// <param name="cncfile"></param>
        /// <returns></returns>
        static CutToolModel OutPutMillingDrill(List<Drill> newDrillList, XmlDocument xmldoc, CutToolModel curCutToolModel, List<string> cncfile, Double aq, Board border, CNCSettingModel setModel)
        {

            // Only holes at least AppSettings.mcDiam wide, whose Name does not contain "槽" and
            // that are not yet marked IsDealWidth, are candidates for milling; they are ordered by
            // diameter, smallest first.
            var drillList = newDrillList.Where(a => Convert.ToSingle(a.Diam) >= AppSettings.mcDiam && !a.Name.Contains("槽") && !a.IsDealWidth).OrderBy(a => Convert.ToSingle(a.Diam)).ToList();

            List<CutToolModel> Drill8ToolModel = new List<CutToolModel>();

            if (drillList.Count > 0)
            {
                XmlNode node = xmldoc.SelectSingleNode("Config/KnifeSet");

                // The whole KnifeSet section is deserialized into an object so its Var entries can
                // be filtered with LINQ instead of XPath.
                KnifeSet knifeSet = LocalCacheFactoy.FromDocument<KnifeSet>(node.OuterXml);
                // Milling-cutter entries whose Func contains "钻孔" and whose diameter is positive,
                // largest first, so cutters are tried from the widest down.
                var findList = knifeSet.Var.Where(a => a.Func.Contains("钻孔") && a.Type == "铣刀" && Convert.ToDouble(a.Diam) > 0).OrderByDescending(a => Convert.ToDouble(a.Diam)).ToList();

                if (findList != null && findList.Count > 0)
                {

                    foreach (var var in findList)
                    {
                        // Each cutter entry becomes its own CutToolModel; GetCutCommandInfo fills
                        // its command lists from the entry so a tool change can write them later.
                        CutToolModel ctm = new CutToolModel();
                        ctm.CutName = var.Knife;
                        ctm.CutDiam = var.Diam;
                        ctm.CallTool = var.CallTool;
                        Common.GetCutCommandInfo(ctm, var);
                        Drill8ToolModel.Add(ctm);
                    }
                }
                else
                {
                    // With no suitable cutter, nothing is written and the caller's current tool
                    // comes back unchanged, so whatever tool is open stays open.
                    return curCutToolModel;
                }
            }
            else
            {
                // Same when no hole qualifies: no lines are written and the current tool is
                // returned as given.
                return curCutToolModel;
            }

            if (Drill8ToolModel.Count > 0)
            {
                // i only guards the one-time XD_QZ header below; it goes from 0 to 1 at most.
                var i = 0;
                foreach (var m in Drill8ToolModel)
                {

                    double d = Convert.ToDouble(m.CutDiam);
                    // A hole must match the cutter diameter exactly after conversion to double, so
                    // a 10 hole goes only to a 10 cutter. The other clauses read the
                    // NotchXBegin/NotchYBegin settings and test whether XA or YA lies within 30 of
                    // the board's centre lines; for example, with length 600, XA 285 is 15 from
                    // 300 and passes.
                    var list = drillList.Where(a => Convert.ToDouble(a.Diam) == d && ((AppSettings.NotchXBegin == "平铣轴宽" && AppSettings.NotchYBegin == "平铣轴宽") || (Math.Abs(Convert.ToDouble(a.XA) - Convert.ToDouble(border.length) / 2) < 30 || Math.Abs(Convert.ToDouble(a.YA) - Convert.ToDouble(border.width) / 2) < 30)) || ((AppSettings.NotchXBegin == "立铣轴宽1" || AppSettings.NotchXBegin == "立铣轴宽2") || (AppSettings.NotchYBegin == "立铣轴宽1" || AppSettings.NotchYBegin == "立铣轴宽2"))).ToList();

                    if (list.Count > 0)
                    {
                        // An empty tool from the caller (no diameter or no name) means no tool is
                        // open yet, so the XD_QZ commands are written once, before the first
                        // milling tool call.
                        if (i == 0 && (string.IsNullOrEmpty(curCutToolModel.CutDiam) || string.IsNullOrEmpty(curCutToolModel.CutName)))
                        { Common.AddCmdInfo(setModel.XD_QZ, cncfile, ""); i++; }


                        // The tool change is keyed on the diameter string. The old tool's
                        // EndCmdList is written before curCutToolModel is replaced, so those end
                        // commands belong to the tool being left. If the caller's tool already has
                        // the same diameter string, no change lines are written and cutting
                        // continues with it.
                        if (curCutToolModel.CutDiam != m.CutDiam)
                        {
                            Common.AddCmdInfo(curCutToolModel.EndCmdList, cncfile, "");//结束指今
                            curCutToolModel = m;
                            Common.AddCmdInfo(curCutToolModel.FrontCmdList, cncfile, "");//前置指令
                            cncfile.Add(curCutToolModel.CallTool + " " + curCutToolModel.CutName + AppSettings.Sigle);
                            Common.AddCmdInfo(curCutToolModel.BackCmdList, cncfile, "");//后置指令
                        }

                        foreach (Drill drill in list)
                        {
                            // The cutter's diameter is passed, not the hole's, along with the safe
                            // height aq, SurfacePoint and the board thickness. Marking IsDealWidth
                            // keeps later passes from drilling the same hole again.
                            WriteMillingCutterNC(Convert.ToDouble(m.CutDiam), aq, drill, cncfile, SurfacePoint, border.thickness);
                            drill.IsDealWidth = true;
                        }
                    }
                }

            }
            // The tool last called is returned, so the caller can go on with it or close it with
            // its end commands.
            return curCutToolModel;
        }


        /// <summary>
        /// 输出钻孔到NC文件
        /// </summary>
        /// <param name="drillList"></param>
        /// <param name="cncfile"></param>
        /// <param name="xmldoc"></param>
        /// <param name="border"></param>
        /// <param name="aq"></param>
        static void OutPutDrill(List<Drill> drillList, List<string> cncfile, XmlDocument xmldoc, Board border, Double aq)
        {
            var newDrillList = new List<Drill>();

            // With double-row drilling on, DealWidthDoubleDrill chooses the heads and may merge
            // two holes into one entry; otherwise each hole is matched on its own.
            if (AppSettings.IsEnableDoubleRowDrill == "1")
            {
                newDrillList = DealWidthDoubleDrill(drillList, xmldoc);
            }
            else
            {
                foreach (Drill item in drillList)
                {
                    Drill drill = item;
                    // Picks the first 排钻 entry whose Diam equals the hole's and whose Func
                    // contains 钻孔. Diam is inserted unquoted, so XPath compares numerically; for
                    // example, Diam 5 matches Diam="5.0". A hole with no such entry is left out of
                    // newDrillList and is not drilled here.
                    XmlNode knifeNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[@Type='排钻' and @Diam=" + drill.Diam + " and contains(@Func,'钻孔')]");
                    if (knifeNode != null)
                    {
                        drill.CallTool = XmlHelper.ReadAttribute(knifeNode, "CallTool", "");//刀具名字
                        drill.CutName = XmlHelper.ReadAttribute(knifeNode, "Knife", "");//刀具名字
                        drill.CutDiam = XmlHelper.ReadAttribute(knifeNode, "Diam", "");//刀具名字
                        drill.CutX = XmlHelper.ReadAttribute(knifeNode, "X", "");//刀具名字
                        drill.CutY = XmlHelper.ReadAttribute(knifeNode, "Y", "");//刀具名字
                        drill.CutNode = knifeNode;
                        newDrillList.Add(drill);
                    }
                }
            }

            // Name of the tool last called; it is empty before the first call, which suppresses
            // end commands for a tool that was never opened.
            string cut = "";

            List<Drill> newList = new List<Drill>();
            CutToolModel curCutToolModel = new CutToolModel();


            // ToolChange "1" orders holes purely by position, so the tool may change between
            // neighbouring holes. Otherwise holes are grouped by hole diameter first, so each
            // diameter is drilled in one run.
            if (AppSettings.ToolChange == "1")
            {
                var drills = newDrillList.OrderBy(a => Convert.ToSingle(a.XA)).ThenBy(a => Convert.ToSingle(a.YA)).ToList();
                // Priority "1" makes Y the primary coordinate; for example, holes (10,50) and
                // (20,5) come out as (20,5) then (10,50). Otherwise X leads.
                if (AppSettings.Priority == "1")
                {
                    drills = newDrillList.OrderBy(a => Convert.ToSingle(a.YA)).ThenBy(a => Convert.ToSingle(a.XA)).ToList();

                }
                else
                {
                    drills = newDrillList.OrderBy(a => Convert.ToSingle(a.XA)).ThenBy(a => Convert.ToSingle(a.YA)).ToList();

                }
                newList.AddRange(drills);
            }
            else
            {
                var drills = newDrillList.OrderBy(a => Convert.ToSingle(a.Diam)).ThenBy(a => Convert.ToSingle(a.XA)).ThenBy(a => Convert.ToSingle(a.YA)).ToList();
                // Same Priority rule, applied after the diameter grouping.
                if (AppSettings.Priority == "1")
                {
                    drills = newDrillList.OrderBy(a => Convert.ToSingle(a.Diam)).ThenBy(a => Convert.ToSingle(a.YA)).ThenBy(a => Convert.ToSingle(a.XA)).ToList();

                }
                else
                {
                    drills = newDrillList.OrderBy(a => Convert.ToSingle(a.Diam)).ThenBy(a => Convert.ToSingle(a.XA)).ThenBy(a => Convert.ToSingle(a.YA)).ToList();

                }
                newList.AddRange(drills);
            }


            foreach (Drill item in newList)
            {
                Drill drill = item;
                // The single curCutToolModel is overwritten with each hole's tool. A paired hole's
                // name is both head names concatenated, so a pair and a single hole on the same
                // first head count as different tools.
                curCutToolModel.CallTool = drill.CallTool;
                curCutToolModel.CutName = drill.DoubleDrill == null ? drill.CutName : (drill.CutName + drill.DoubleDrill.CutName);

                curCutToolModel.CutDiam = drill.CutDiam;

                // Holes without a tool name are skipped and stay unmarked.
                if (curCutToolModel.CutName == "")
                {
                    continue;
                }

                // Front commands and the tool call are written only when the tool name changes
                // from the previous hole, after the end commands of the previous tool.
                if (cut != curCutToolModel.CutName)
                {
                    if (cut != "")
                    {
                        // EndCmdList still holds what GetCutCommandInfo loaded for the previous
                        // tool, because it is refreshed only on the next line. Swapping the two
                        // lines would close the old tool with the new tool's end commands.
                        Common.AddCmdInfo(curCutToolModel.EndCmdList, cncfile, "");//结束指今
                    }
                    // Command lists are loaded from the XML entry stored on the hole, which is the
                    // first head's entry for a pair.
                    Common.GetCutCommandInfo(curCutToolModel, drill.CutNode);

                    Common.AddCmdInfo(curCutToolModel.FrontCmdList, cncfile, "");//前置指令

                    // Tool-call line: CallTool, a space, the tool name, then the Sigle terminator.
                    cncfile.Add(curCutToolModel.CallTool + " " + curCutToolModel.CutName + AppSettings.Sigle);

                    Common.AddCmdInfo(curCutToolModel.BackCmdList, cncfile, "");//后置指令

                }
                double _x = Convert.ToDouble(drill.XA);

                // Level "2" with equal NegativeX and NegativeY mirrors X across the panel; for
                // example, PanelLength 600, XA 100 and MinX 0 give 500.
                if (AppSettings.Level == "2" && AppSettings.NegativeX == AppSettings.NegativeY)
                {
                    _x = PanelLength - Convert.ToDouble(drill.XA) - MinX;
                }

                double _y = Convert.ToDouble(drill.YA);

                // For surface drilling, X comes from XA and Y from YA. Otherwise the axes are
                // swapped: X comes from YA (mirrored by the same rule) and Y from XA.
                if (Surface) //表面钻
                {
                    _x = Convert.ToDouble(drill.XA);
                    if (AppSettings.Level == "2" && AppSettings.NegativeX == AppSettings.NegativeY)
                    {
                        _x = PanelLength - Convert.ToDouble(drill.XA) - MinX;
                    }
                    _y = Convert.ToDouble(drill.YA);
                }
                else
                {
                    _x = Convert.ToDouble(drill.YA);
                    if (AppSettings.Level == "2" && AppSettings.NegativeX == AppSettings.NegativeY)
                    {
                        _x = PanelLength - Convert.ToDouble(drill.YA) - MinX;
                    }
                    _y = Convert.ToDouble(drill.XA);
                }

                // Depth from the hole; diam is the hole's own diameter, used only in the dwell
                // test.
                double _aq = Convert.ToDouble(drill.Depth);

                double diam = Convert.ToDouble(drill.Diam);

                // NegativeX and NegativeY are written directly in front of the numbers, which have
                // four decimals, as in X500.0000.
                cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + _x.ToString("0.0000") + " Y" + AppSettings.NegativeY + _y.ToString("0.0000") + AppSettings.Sigle);

                // For SurfacePoint 板件下表面, heights are offset by the board thickness. With
                // thickness 18 and depth 12, the rapid goes to Z19.0000 and the feed to Z6.0000.
                if (SurfacePoint == "板件下表面")
                {
                    cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000") + AppSettings.Sigle);
                    cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - _aq).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                }
                else
                {
                    // Otherwise the rapid goes to Z1 and the feed to minus the depth, as in
                    // Z-12.0000 for depth 12, at DrillSpreed.
                    cncfile.Add(NCSetModel.G0 + " Z1.0000" + AppSettings.Sigle);
                    cncfile.Add(NCSetModel.G1 + " Z" + (-_aq).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                }
                //延时
                if (AppSettings.OutPut == "3" && AppSettings.IsDelay == "1" && diam >= Convert.ToSingle(AppSettings.DelayDiam))
                {
                    cncfile.Add("(DLY," + AppSettings.DelaySecond + ")");
                }
                // Retract to the height aq passed in by the caller before moving to the next hole.
                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                drill.IsDealWidth = true;
                // Remembering the name lets the next hole skip the tool-change block when it uses
                // the same tool.
                cut = curCutToolModel.CutName;
            }

        }
        /// <summary>
        /// 处理宽单排钻孔
        /// </summary>
        /// <param name="drillList"></param>=
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        static List<Drill> DealWidthDoubleDrill(List<Drill> drillList, XmlDocument xmldoc)
        {
            // Sorted by X then Y, so the earliest unhandled hole in that order drives each pairing
            // attempt.
            List<Drill> newList = drillList.OrderBy(a => Convert.ToSingle(a.XA)).ThenBy(a => Convert.ToSingle(a.YA)).ToList();

            List<Drill> newDrillList = new List<Drill>();

            foreach (var drill in newList)
            {
                // Skips holes handled before the call and holes already taken as the partner of an
                // earlier hole.
                if (drill.IsDealWidth)
                    continue;

                // The candidate list leaves out holes already handled but includes the hole
                // itself. That match has a spacing of 0, which cannot equal a nonzero head
                // spacing, so it never forms a pair.
                List<Drill> list = newList.Where(a => (a.XA == drill.XA || a.YA == drill.YA) && !a.IsDealWidth).ToList();

                // isDeal is set when this hole is paired; it breaks out of every nested loop
                // below.
                bool isDeal = false;
                if (list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        // Same column: the Y gap must be a whole multiple of 32; for example, YA
                        // 100 and 196 differ by 96, which is 3 × 32.
                        if (drill.XA == item.XA)
                        {
                            double y = Convert.ToDouble(drill.YA);
                            double y1 = Convert.ToDouble(item.YA);
                            var sub = Math.Abs(y - y1) % 32;
                            if (sub == 0)
                            {
                                // Only heads with X=128 are candidates for column pairs. There is
                                // one node list per hole diameter, so holes of different diameters
                                // can pair when each has such a head.
                                var xmlDrillList = xmldoc.SelectNodes("Config/KnifeSet/Var[@Type='排钻' and @Diam=" + drill.Diam + " and @X=128 and contains(@Func,'钻孔')]");
                                var xmlNewDrillList = xmldoc.SelectNodes("Config/KnifeSet/Var[@Type='排钻' and @Diam=" + item.Diam + " and @X=128 and contains(@Func,'钻孔')]");
                                foreach (var xmlnodeDrill in xmlDrillList)
                                {
                                    XmlNode knifeNodeDrill = (XmlNode)xmlnodeDrill;
                                    double dX1 = Convert.ToDouble(XmlHelper.ReadAttribute(knifeNodeDrill, "X", "0"));
                                    double dY1 = Convert.ToDouble(XmlHelper.ReadAttribute(knifeNodeDrill, "Y", "0"));
                                    foreach (var xmlnodeDoubleDrill in xmlNewDrillList)
                                    {
                                        XmlNode knifeNodeDoubleDrill = (XmlNode)xmlnodeDoubleDrill;
                                        double dX2 = Convert.ToDouble(XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "X", "0"));
                                        double dY2 = Convert.ToDouble(XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "Y", "0"));

                                        // The same head cannot serve both holes.
                                        if (dX1 == dX2 && dY1 == dY2) continue;

                                        if (dX1 == dX2)
                                        {
                                            double subY = Math.Abs(y - y1) / 32;
                                            double subDrillY = Math.Abs(dY1 - dY2) / 32;
                                            // The heads must share X and be as far apart in Y as
                                            // the holes are. For example, heads at Y 0 and 96 give
                                            // 3, which matches holes 96 apart.
                                            if (subY == subDrillY)
                                            {
                                                // The first hole takes the head from its own
                                                // diameter's list, and the partner takes the other
                                                // head.
                                                drill.CallTool = XmlHelper.ReadAttribute(knifeNodeDrill, "CallTool", "");//刀具名字
                                                drill.CutName = XmlHelper.ReadAttribute(knifeNodeDrill, "Knife", "");//刀具名字
                                                drill.CutDiam = XmlHelper.ReadAttribute(knifeNodeDrill, "Diam", "");//刀具名字
                                                drill.CutX = XmlHelper.ReadAttribute(knifeNodeDrill, "X", "");//刀具名字
                                                drill.CutY = XmlHelper.ReadAttribute(knifeNodeDrill, "Y", "");//刀具名字
                                                drill.CutNode = knifeNodeDrill;
                                                drill.IsDealWidth = true;

                                                item.CallTool = XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "CallTool", "");//刀具名字
                                                item.CutName = XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "Knife", "");//刀具名字
                                                item.CutDiam = XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "Diam", "");//刀具名字
                                                item.CutX = XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "X", "");//刀具名字
                                                item.CutY = XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "Y", "");//刀具名字
                                                item.CutNode = knifeNodeDrill;
                                                item.IsDealWidth = true;
                                                // The hole on the head with the smaller Y becomes
                                                // the primary entry, with the other attached as
                                                // DoubleDrill. Only the primary enters the result,
                                                // so OutPutDrill positions at it and drills both
                                                // with one tool call.
                                                if (dY1 < dY2)
                                                {
                                                    drill.DoubleDrill = item;
                                                    newDrillList.Add(drill);
                                                }
                                                else
                                                {
                                                    item.DoubleDrill = drill;
                                                    newDrillList.Add(item);
                                                }

                                                isDeal = true;

                                                // One pair per hole: these breaks leave the head
                                                // loops and then the candidate loop.
                                                break;
                                            }
                                        }

                                    }

                                    if (isDeal)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        if (isDeal)
                        {
                            break;
                        }
                        // Same row: the X gap must be a multiple of 32, and heads with Y=0 are
                        // searched with the same rule along X.
                        if (drill.YA == item.YA)
                        {
                            double x = Convert.ToDouble(drill.XA);
                            double x1 = Convert.ToDouble(item.XA);
                            var sub = Math.Abs(x - x1) % 32;
                            if (sub == 0)
                            {
                                var xmlDrillList = xmldoc.SelectNodes("Config/KnifeSet/Var[@Type='排钻' and @Diam=" + drill.Diam + " and @Y=0 and contains(@Func,'钻孔')]");
                                var xmlNewDrillList = xmldoc.SelectNodes("Config/KnifeSet/Var[@Type='排钻' and @Diam=" + item.Diam + " and @Y=0 and contains(@Func,'钻孔')]");
                                foreach (var xmlnodeDrill in xmlDrillList)
                                {
                                    XmlNode knifeNodeDrill = (XmlNode)xmlnodeDrill;
                                    double dX1 = Convert.ToDouble(XmlHelper.ReadAttribute(knifeNodeDrill, "X", "0"));
                                    double dY1 = Convert.ToDouble(XmlHelper.ReadAttribute(knifeNodeDrill, "Y", "0"));
                                    foreach (var xmlnodeDoubleDrill in xmlNewDrillList)
                                    {
                                        XmlNode knifeNodeDoubleDrill = (XmlNode)xmlnodeDoubleDrill;
                                        double dX2 = Convert.ToDouble(XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "X", "0"));
                                        double dY2 = Convert.ToDouble(XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "Y", "0"));

                                        if (dX1 == dX2 && dY1 == dY2) continue;
                                        // The heads must share Y and be as far apart in X as the
                                        // holes are.
                                        if (dY1 == dY2)
                                        {

                                            double subX = Math.Abs(x - x1) / 32;
                                            double subX1 = Math.Abs(dX1 - dX2) / 32;
                                            if (subX == subX1)
                                            {
                                                drill.CallTool = XmlHelper.ReadAttribute(knifeNodeDrill, "CallTool", "");//刀具名字
                                                drill.CutName = XmlHelper.ReadAttribute(knifeNodeDrill, "Knife", "");//刀具名字
                                                drill.CutDiam = XmlHelper.ReadAttribute(knifeNodeDrill, "Diam", "");//刀具名字
                                                drill.CutX = XmlHelper.ReadAttribute(knifeNodeDrill, "X", "");//刀具名字
                                                drill.CutY = XmlHelper.ReadAttribute(knifeNodeDrill, "Y", "");//刀具名字
                                                drill.CutNode = knifeNodeDrill;
                                                drill.IsDealWidth = true;

                                                item.CallTool = XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "CallTool", "");//刀具名字
                                                item.CutName = XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "Knife", "");//刀具名字
                                                item.CutDiam = XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "Diam", "");//刀具名字
                                                item.CutX = XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "X", "");//刀具名字
                                                item.CutY = XmlHelper.ReadAttribute(knifeNodeDoubleDrill, "Y", "");//刀具名字
                                                item.CutNode = knifeNodeDrill;
                                                item.IsDealWidth = true;
                                                // The hole on the head with the smaller X becomes
                                                // the primary; the other rides along as DoubleDrill.
                                                if (dX1 < dX2)
                                                {
                                                    drill.DoubleDrill = item;
                                                    newDrillList.Add(drill);
                                                }
                                                else
                                                {
                                                    item.DoubleDrill = drill;
                                                    newDrillList.Add(item);
                                                }

                                                isDeal = true;
                                                break;
                                            }
                                        }

                                    }

                                    if (isDeal)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        if (isDeal)
                        {
                            break;
                        }

                    }
                }

                // An unpaired hole takes the first 排钻 head of its diameter, whatever its X and Y.
                // If there is none, the hole is neither returned nor marked.
                if (!isDeal)
                {
                    XmlNode knifeNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[@Type='排钻' and @Diam=" + drill.Diam + " and contains(@Func,'钻孔')]");
                    if (knifeNode != null)
                    {
                        drill.CallTool = XmlHelper.ReadAttribute(knifeNode, "CallTool", "");//刀具名字
                        drill.CutName = XmlHelper.ReadAttribute(knifeNode, "Knife", "");//刀具名字
                        drill.CutDiam = XmlHelper.ReadAttribute(knifeNode, "Diam", "");//刀具名字
                        drill.CutX = XmlHelper.ReadAttribute(knifeNode, "X", "");//刀具名字
                        drill.CutY = XmlHelper.ReadAttribute(knifeNode, "Y", "");//刀具名字
                        drill.CutNode = knifeNode;
                        drill.IsDealWidth = true;
                        newDrillList.Add(drill);
                    }
                }


            }
            // The result holds the pair primaries and the single holes; partners are reachable
            // only through DoubleDrill.
            return newDrillList;
        }
        /// <summary>
        /// 根据PanelID获取对应panel
        /// </summary>
        /// <param name="boards"></param>
        /// <param name="PanelID"></param>
        /// <returns></returns>
        public static Panel GetPanel(Board boards, string PanelID)
        {

            // Linear scan that returns the first panel whose ID equals PanelID under
            // case-sensitive string equality, or null when none does.
            foreach (Panel item in boards.Panel)
            {

                if (item.ID == PanelID)
                    return item;
            }
            return null;
        }

    }
}
