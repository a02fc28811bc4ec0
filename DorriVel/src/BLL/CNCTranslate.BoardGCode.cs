/*
 * Builds the CNC program for one board of a cutting plan and hands it to DealWidthOutPut together
 * with the next board. CreateGCode reads the material, tool and output settings from the two XML
 * documents and the AppSettings values. It then gathers command lines in a fixed order: header,
 * first-face and front drilling, hole milling, grooves, internal cut-outs, optional edge milling,
 * the panel contours, and finally the footer. DealWidthCutData turns each panel's shape string
 * into a tool path offset by half the cutter diameter. JudgePanelDoubleCut decides whether a
 * contour is cut in two passes. These methods share static state of the partial class, such as
 * SpaceBetween, MinX, PanelLength, Surface and SurfacePoint, so CreateGCode must set SpaceBetween
 * and MinX before any contour is converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows;
using DataModel.CutModel;
using System.IO;
using DataModel;
using DataModel.Helper;
using System.Drawing;
using DorriVel.Drawing;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;

namespace DorriVel.BLL
{
    /// <summary>
    /// 转化成CNC数据
    /// </summary>
    public partial class CNCTranslate
    {
        /// <summary>
        /// 生成CNC
        /// </summary>
        /// <param name="data"></param>
        /// <param name="border">板材信息</param>
        /// <param name="cutDirection">刀路方向</param>
        public static void CreateGCode(Config data, Board border, global::DorriVel.Model.CNCSettingModel setModel, string qg, string CNCPath, double aq, string cutDirection, XmlDocument xmldoc, XmlDocument xmlDocMT,Board nextBoard)
        {
            // Both documents are needed: the first holds tool and cutting options, the second
            // holds per-thickness material rows. Without either of them nothing is produced, not
            // even a label.
            if (xmldoc==null||xmlDocMT==null)
            {
                return;
            }
            string FilePath = CNCPath;
            // The default program name is the board ID passed through FormatNumber with width 5,
            // plus ".nc". The OutPut modes below may replace it, and it is also handed to the
            // header and footer command lists.
            string noCutPath = FormatNumber(border.ID, 5) + ".nc";
            if (AppSettings.IsLable == "1")
            {
                // Any OutPut value outside "1" to "7" counts as all-in-one output, and only then
                // is a label file written beside the program under the default name.
                if (AppSettings.OutPut != "1" && AppSettings.OutPut != "2" && AppSettings.OutPut != "3" && AppSettings.OutPut != "4" && AppSettings.OutPut != "5" && AppSettings.OutPut != "6" && AppSettings.OutPut != "7")
                {
                    ///多合一输出才生成标签
                    string LablePath = FilePath + "\\" + noCutPath;
                    WriteLabel(border, LablePath, "");
                }
                else if (AppSettings.OutPut == "2")
                {
                    // In mode "2", programs go into an "NC" subfolder, which is created when it is
                    // missing. Every later call that receives FilePath, including the final write,
                    // uses this folder.
                    FilePath = System.IO.Path.Combine(CNCPath, "NC");
                    if (!Directory.Exists(FilePath))
                    {
                        Directory.CreateDirectory(FilePath);
                    }
                }
                else if (AppSettings.OutPut == "7")
                {
                    // In mode "7", the name is the board ID, colour, base material and thickness
                    // run together. A configured FileName replaces it: the board ID is put in
                    // front unless the template already contains "@BoardNo". Any "@" placeholders
                    // that are left are resolved by DealWidthParams.
                    noCutPath = border.ID + border.colorname + border.basename + border.thickness;
                    if (AppSettings.FileName != "")
                    {
                        if (!AppSettings.FileName.Contains("@BoardNo"))
                        {
                            noCutPath = border.ID + AppSettings.FileName;
                        }
                        else
                        {
                            noCutPath = AppSettings.FileName;
                        }
                    }
                    if (noCutPath.Contains("@"))
                    {
                        noCutPath = DealWidthParams(noCutPath, border, data);
                    }
                }
            }

            // The thickness is formatted with one decimal so it matches the Value attribute in
            // XPath; for example "18" becomes 18.0, giving Var[@Value=18.0]. A missing row leaves
            // every attribute null, and the defaults then apply: IsDoubleCut "0", CutDepth "",
            // knife "".
            double cutThick = Convert.ToDouble(border.thickness);
            //设置配置文件里的锯片值
            XmlNode curNode = xmlDocMT.SelectSingleNode("Config/PanelThick/Var[@Value=" + cutThick.ToString("0.0") + "]");
            XmlNode knifeName = curNode != null ? curNode.Attributes.GetNamedItem("Knife") : null;
            XmlNode spaceNode = curNode != null ? curNode.Attributes.GetNamedItem("SpaceBetween") : null;

            XmlNode isDoubleCutNode = curNode != null ? curNode.Attributes.GetNamedItem("IsDoubleCut") : null;; 
            XmlNode cutDepthNode = curNode != null ? curNode.Attributes.GetNamedItem("CutDepth") : null; ;

            string isDoubleCutValue = isDoubleCutNode != null ? isDoubleCutNode.Value : "0";
            string cutDepth = cutDepthNode != null ? cutDepthNode.Value : "";

            
            string toolCutValue = knifeName != null ? knifeName.Value : "";
            // SpaceBetween is class-level state. It is read just below when the mirrored origin
            // offsets are computed.
            SpaceBetween = spaceNode != null ? spaceNode.Value : "";
            // With no knife for this thickness, the program stops here and explains the problem in
            // OptimizationResults. By then a mode "7" name or an all-in-one label may already have
            // been produced.
            if (toolCutValue == "")
            {
                AppSettings.OptimizationResults = "当前板件厚度为：" + border.thickness + "\n板材库配置缺少对应的板材和对应的刀具。\n" +
                    "解决办法：请在菜单中 配置>开料选项>加工设置>板材厚度 列表中添加对应的板材厚度。";
                return;
            }

            // Panels are ordered numerically by SN. Outside horizontal mode, this order is the
            // order in which contours are cut.
            List<Panel> panelList = border.Panel.OrderBy(a => Convert.ToSingle(a.SN)).ToList();
            //重设锯片切割坐标系原点坐标 刀路为先切左侧，则X轴正方向 原点坐标取最小值 右侧 取最大值
            if (AppSettings.Level == "2" && AppSettings.NegativeX == AppSettings.NegativeY)
            {
                // When Level is "2" and both axis signs are equal, MinX and MinY first collect the
                // largest right edge (X+Length) and bottom edge (Y+Width) of all panels, and then
                // become the unused strip of the sheet. Example: PanelLength 2440, right edge
                // 2400, MarginLeft 10, SpaceBetween 5 gives MinX = 2440 - 2400 - 15 = 25.
                MinX = 0;
                MinY = 0;
                foreach (Panel panel in panelList)
                {
                    Panel p = (Panel)panel;
                    double xValue = Convert.ToDouble(p.X) + Convert.ToDouble(p.Length);
                    double yValue = Convert.ToDouble(p.Y) + Convert.ToDouble(p.Width);
                    if (MinX < xValue)
                    {
                        MinX = xValue;
                    }
                    if (MinY < yValue)
                    {
                        MinY = yValue;
                    }
                }
                MinX = PanelLength - MinX - (Convert.ToDouble(MarginLeft) + Convert.ToDouble(SpaceBetween));
                MinY = PanelWidth - MinY - (Convert.ToDouble(MarginTop) + Convert.ToDouble(SpaceBetween));
            }
            #region 最小板件切除
            // The MinPanel node, its Checked attribute and its CutDepth child are read without
            // null checks, so the configuration must contain them.
            XmlNode minNode = xmldoc.SelectSingleNode("Config/MinPanel");
            XmlNode cutDepthMin = xmldoc.SelectSingleNode("Config/MinPanel/CutDepth");
            string ckValue = minNode.Attributes.GetNamedItem("Checked").Value;
            string minSpecLength = "";
            string minSpecWidth = "";
            string minSelect = "";
            double cutDepthMin1 = 0;
            double cutDepthMin2 = 0;
            // When the minimum-panel check is on, empty or missing limits count as "0". The
            // thickness is split into a first pass from MinPanelOneCutDepth and the remainder; for
            // example, thickness 18 with a first pass of 15 leaves 3 for the second pass.
            if (ckValue == "true")
            {
                XmlNode minLengthNode = minNode.Attributes.GetNamedItem("Length");
                XmlNode minWidthNode = minNode.Attributes.GetNamedItem("Width");
                minSpecLength = minLengthNode != null && minLengthNode.Value != "" ? minLengthNode.Value : "0";
                minSpecWidth = minWidthNode != null && minWidthNode.Value != "" ? minWidthNode.Value : "0";
                minSelect = cutDepthMin.Attributes.GetNamedItem("Select").Value;
                cutDepthMin1 = Common.MinPanelOneCutDepth(minSelect, border.thickness);
                cutDepthMin2 = Convert.ToDouble(border.thickness) - cutDepthMin1;
            }
            #endregion
            #region 下刀高度
            XmlNode downKnifeOption = xmldoc.SelectSingleNode("Config/DownKnifeHeight");
            double downValue = Convert.ToDouble(downKnifeOption.Attributes.GetNamedItem("Value").Value);
            #endregion

            List<String> cmdInfo = new List<string>();
            XmlNode standNode;
            // A StandSize entry matching the board's length and width supplies its own ZM_QZ
            // header commands. Otherwise the header is DQZ in one-file mode or QZ when it is not.
            standNode = xmldoc.SelectSingleNode("Config/NCSetting/StandSize/Var[@Length=" + border.length + " and @Width=" + border.width + "]");

            if (standNode != null)
            {
                XmlNodeList zmNodes = standNode.SelectNodes("ZM_QZ/Command");
                if (zmNodes != null)
                {
                    Common.AddCmdInfo(zmNodes, cmdInfo, noCutPath);
                }
                else
                {
                    if (AppSettings.OneFileCut== "1")
                        Common.AddCmdInfo(setModel.DQZ, cmdInfo, noCutPath);
                    else
                        Common.AddCmdInfo(setModel.QZ, cmdInfo, noCutPath);
                }
            }
            else
            {
                if (AppSettings.OneFileCut == "1")
                    Common.AddCmdInfo(setModel.DQZ, cmdInfo, noCutPath);
                else
                    Common.AddCmdInfo(setModel.QZ, cmdInfo, noCutPath);
            }
            #region 处理标签数据
            // Labels: mode "3" puts label commands into this program, and mode "6" writes label
            // code as a separate output under FilePath.
            if (AppSettings.IsLable == "1")
            {
                if (AppSettings.OutPut == "3")
                {
                    //处理标签数据
                    DealWidthLableNCData(cmdInfo, data, border);
                }
                else if (AppSettings.OutPut == "6")
                {
                    //标签代码单独导出
                    DealWidthLableDL(FilePath, data, border);
                }
            }
            #endregion

            //所有孔列表
            XmlNode delNode = xmlDocMT.SelectSingleNode("Config/UserSet/DeleteDrill");


            // Every drill is stamped with its owning panel's ID before filtering, so that later
            // stages can relate holes to panels. Panels without drills add nothing.
            List<Panel> panelListAll = border.Panel.Select(a => a).ToList();
            //清理非倍边库存在的孔
            List<Drill> operatorHole = new List<Drill>();
            foreach (Panel panel in panelListAll)
            {
                Panel porPanel = (Panel)panel;
                if (porPanel.Drill != null)
                foreach (Drill drill in porPanel.Drill)
                {
                    Drill delDrill = (Drill)drill;
                    delDrill.PnaelID =porPanel.ID;
                }
                if (porPanel.Drill == null || porPanel.Drill.Count == 0)
                {
                    continue;
                }
                //清理数据库不处理孔模式
                if (delNode == null)
                {
                    operatorHole.AddRange(porPanel.Drill);
                    continue;
                }
                foreach (Drill drill in porPanel.Drill)
                {
                    Drill holePoint = (Drill)drill;
                    //清理类型
                    string holeType = "";
                    //是否是槽孔
                    if (holePoint.Name.Contains("孔"))
                    {
                        holeType = "孔";
                    }
                    else
                    {
                        holeType = "槽";
                        if (AppSettings.IsNoGrove == "1")
                        {
                            continue;
                        }
                    }
                    XmlNode delNodeKM = delNode?.SelectSingleNode("Var[@Type='" + holeType + "' and @Diam=" + holePoint.Diam + "]");
                    if (delNodeKM != null)
                    {
                        continue;
                    }
                    operatorHole.Add(holePoint);
                }
            }

            //第一面所有孔
            List<Drill> drillHoleListF1 = operatorHole.Where(a => (AppSettings.outDrill == "2" || AppSettings.outDrill == "4") && a.Face == "1" && !a.IsDealWidth).ToList();
            // Face-1 drills exist only when outDrill is "2" or "4". In one-file mode their
            // commands go into this program; otherwise null is passed instead of cmdInfo, so
            // OutBoardFirstFaceDrill does not add to it.
            if (drillHoleListF1.Count > 0)
            {
                if (AppSettings.OneFileCut== "1")
                    OutBoardFirstFaceDrill(drillHoleListF1, cmdInfo, xmldoc, xmlDocMT, border, setModel, aq, FilePath, SurfacePoint, data);
                else
                    OutBoardFirstFaceDrill(drillHoleListF1, null, xmldoc, xmlDocMT, border, setModel, aq, FilePath, SurfacePoint, data);
            }
            //加工过的孔,正钻孔
            List<Drill> drillHoleList = operatorHole.Where(a => ((AppSettings.outDrill == "1" || AppSettings.outDrill == "3")
            || ((AppSettings.outDrill == "2" || AppSettings.outDrill == "4") && a.Face == "0") 
            ) && !a.Name.Contains("槽") 
            && !a.IsDealWidth
            ).ToList();
            //小孔
            List<Drill> drillSmallHoleList = operatorHole.Where(a => Convert.ToDouble(a.Diam) < AppSettings.mcDiam).ToList();
            // Front drills are all non-groove drills in outDrill modes "1" and "3", and only
            // face-0 ones in modes "2" and "4". The wrapped PZ_QZ and PZ_HZ block is written only
            // when there are front drills and at least one kept drill (grooves included) is
            // smaller than mcDiam. Otherwise only mode "3" gets the PZ_QZ header.
            if (drillHoleList.Count > 0 && drillSmallHoleList.Count > 0)
            {
                Common.AddCmdInfo(setModel.PZ_QZ, cmdInfo);

                OutPutDrill(drillHoleList, cmdInfo, xmldoc, border, aq);
                Common.AddCmdInfo(setModel.PZ_HZ, cmdInfo);
            }
            else
            {
                if (AppSettings.OutPut == "3")
                {
                    Common.AddCmdInfo(setModel.PZ_QZ, cmdInfo);
                }
            }
            CutToolModel cMillingTool = new CutToolModel();
            // The tool returned by hole milling matters later: if its CutName is set, the XD_QZ
            // header is not added before grooves or cutting.
            if (AppSettings.mcEnable == "true")
            {
                cMillingTool = OutPutMillingDrill(drillHoleList, xmldoc, cMillingTool, cmdInfo, aq, border, setModel);
            }
            //加工过的槽 
            List<Drill> grooveList = operatorHole.Where(a => (AppSettings.outDrill == "1" || AppSettings.outDrill == "3" || ((AppSettings.outDrill == "2" || AppSettings.outDrill == "4") && a.Face == "0")
            ) && a.Name.Contains("槽") && !a.IsDealWidth
            ).ToList();
            CutToolModel cGrooveTool =new CutToolModel();
            // Grooves follow the same face rule as front drills, but only for names containing
            // "槽". The groove tool that is returned lets the cut-out and cutting sections skip a
            // tool change when the same tool is already loaded.
            if (grooveList.Count > 0)
            {
                if (string.IsNullOrEmpty(cMillingTool.CutName))
                {
                    Common.AddCmdInfo(setModel.XD_QZ, cmdInfo);
                }

                cGrooveTool = OutPutGrooveList(grooveList, cmdInfo, xmldoc, border, aq);
            }

            //变换刀路方向
            bool isNegativeZeroXY = false;
            // When both axis signs are "-" or both are empty, the direction is swapped between 顺时针
            // and 逆时针. The swapped value goes to the cut-out and NewCutDirection2 calls, while
            // WriteCNC still gets the original in cutDirectionOld.
            if ((AppSettings.NegativeX == "-" && AppSettings.NegativeY == "-") || (AppSettings.NegativeX == "" && AppSettings.NegativeY == ""))
            {
                isNegativeZeroXY = true;
            }
            string cutDirectionOld = cutDirection;
            if (isNegativeZeroXY)
            {
                if (cutDirection == "顺时针")
                    cutDirection = "逆时针";
                else
                    cutDirection = "顺时针";
            }

            CutToolModel cutTool = new CutToolModel();
            // The cutting tool is searched in this order: a saw of the thickness row's knife
            // diameter (knife "4" gives @Diam=4.0), then any saw, then a mill of that diameter,
            // then any mill.
            XmlNode knifeSetNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Func,'开料') and contains(@Type,'锯片') and @Diam=" + Convert.ToSingle(toolCutValue).ToString("0.0") + "]");
            if (knifeSetNode == null)
            {
                knifeSetNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Func,'开料') and contains(@Type,'锯片')]");
            }
            if (knifeSetNode == null)
            {
                knifeSetNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Func,'开料') and contains(@Type,'铣刀') and @Diam=" + Convert.ToSingle(toolCutValue).ToString("0.0") + "]");
                if (knifeSetNode == null)
                {
                    knifeSetNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Func,'开料') and contains(@Type,'铣刀')]");
                }
            }
            cutTool.CutType = XmlHelper.ReadAttribute(knifeSetNode, "Type", "");
            cutTool.CutName = XmlHelper.ReadAttribute(knifeSetNode, "Knife", "");
            cutTool.CutDiam = XmlHelper.ReadAttribute(knifeSetNode, "Diam", "");
            cutTool.CallTool = XmlHelper.ReadAttribute(knifeSetNode, "CallTool", "");
            Common.GetCutCommandInfo(cutTool, knifeSetNode);
            double millR = 0;
            // An empty diameter means no cutting tool was found, and the program ends without
            // writing output.
            if (cutTool.CutDiam == "")
            {
                return;
            }
            // XD_QZ is added here only when neither hole milling nor grooves ran before the
            // cutting tool change.
            if (string.IsNullOrEmpty(cMillingTool.CutName) && grooveList.Count == 0)
            {
                Common.AddCmdInfo(setModel.XD_QZ, cmdInfo);
            }

            if (cutTool.CutType == "锯片")
            {
                // With a saw, panels that have HoleData get their cut-outs from the drilling mill.
                // Its diameter is used as the offset for these cut-outs, and this happens before
                // the saw is called. The mill's end commands close that section.
                List<Panel> panelHole = border.Panel.Where(a => a.HoleData != null && a.HoleData != "").ToList();
                if (panelHole.Count > 0)
                {
                    XmlNode openKnifeSetNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Func,'钻孔') and contains(@Type,'铣刀')]");
                    CutToolModel openTool = new CutToolModel();
                    openTool.CutType = XmlHelper.ReadAttribute(openKnifeSetNode, "Type", "");
                    openTool.CutName = XmlHelper.ReadAttribute(openKnifeSetNode, "Knife", "");
                    openTool.CutDiam = XmlHelper.ReadAttribute(openKnifeSetNode, "Diam", "");
                    openTool.CallTool = XmlHelper.ReadAttribute(openKnifeSetNode, "CallTool", "");
                    Common.GetCutCommandInfo(openTool, openKnifeSetNode);
                    // A tool call is written only when the tool differs by name from the groove
                    // tool, which is still active when grooves were just cut.
                    if (openTool.CutName != cGrooveTool.CutName)
                    {
                        Common.AddCmdInfo(openTool.FrontCmdList, cmdInfo);
                        cmdInfo.Add(openTool.CallTool + " " + openTool.CutName + AppSettings.Sigle);
                        Common.AddCmdInfo(openTool.BackCmdList, cmdInfo);
                    }
                    double cutToolDiam = Convert.ToDouble(openTool.CutDiam);
                    OutPutBorderCutHole(panelHole, cmdInfo, xmldoc, border, cutToolDiam, aq, SurfaceX, SurfaceY, SurfacePoint, cutDirection);
                    Common.AddCmdInfo(openTool.EndCmdList, cmdInfo);
                }
                if (cutTool.CutName != cGrooveTool.CutName)
                {
                    ///垂直应该先换刀
                    Common.AddCmdInfo(cutTool.FrontCmdList, cmdInfo);
                    cmdInfo.Add(cutTool.CallTool + " " + cutTool.CutName + AppSettings.Sigle);
                    Common.AddCmdInfo(cutTool.BackCmdList, cmdInfo);
                }

                // The saw's diameter becomes millR, the contour offset used below. A zero diameter
                // ends the program without output.
                millR = Convert.ToDouble(cutTool.CutDiam);
                if (cutTool.CutDiam == "" || millR == 0)
                {
                    return;
                }
            }
            else
            {

                ///垂直应该先换刀
                if (cutTool.CutName != cGrooveTool.CutName)
                {
                    Common.AddCmdInfo(cutTool.FrontCmdList, cmdInfo);
                    cmdInfo.Add(cutTool.CallTool + " " + cutTool.CutName + AppSettings.Sigle);
                    Common.AddCmdInfo(cutTool.BackCmdList, cmdInfo);
                }
                // With a mill as the cutting tool, the same mill and diameter also cut the
                // HoleData openings, after the tool change.
                millR = Convert.ToDouble(cutTool.CutDiam);
                if (cutTool.CutDiam == "" || millR == 0)
                {
                    return;
                }
                //槽孔切割
                List<Panel> panelHole = border.Panel.Where(a => a.HoleData != null && a.HoleData != "").ToList();
                if (panelHole.Count > 0)
                {
                    OutPutBorderCutHole(panelHole, cmdInfo, xmldoc, border, millR, aq, SurfaceX, SurfaceY, SurfacePoint, cutDirection);
                }
            }

            // The fixed radius 30 is passed to NewCutDirection2 along with each contour.
            double minRadius = 30;


            //侧边预铣

            if (AppSettings.CutPanelEdge == "1")
            {
                // Edge pre-milling runs along the board border with the cutting tool's diameter
                // and the extra depth addDepth, before any panel contour.
                Common.EdgeMilling(border, curNode, cmdInfo, cutTool.CutDiam,
                    AppSettings.addDepth,
                    border.thickness,
                    aq,
                    SurfacePoint,
                    AppSettings.Sigle,
                    AppSettings.NegativeX, AppSettings.NegativeY, Surface,
                    border.length,
                    border.width
               );
            }


            // Panels without Data are skipped, and ShapeData falls back to Data. LeftTopX and
            // LeftTopY take the panel's X and Y swapped when Surface is false, so the later sort
            // runs along the same machine axis.
            List<PanelPointModel> otherCutPanel = new List<PanelPointModel>();
            //采用直线切割板件
            foreach (Panel item in panelList)
            {
                Panel model = (Panel)item;
                if (model.Data == null || model.Data == "")
                {
                    continue;
                }

                if (model.ShapeData == null || model.ShapeData == "")
                {
                    model.ShapeData = model.Data;
                }

                //处理板件轮廓数据补偿
                //生成切割路线
                List<Position> point = DealWidthCutData(model.ShapeData, millR, true);
                PanelPointModel port = new PanelPointModel();
                ///记录板件的范围的长宽值 计算长宽值
                port.IsDealWidth = false;
                port.PanelShape = model.PanelType == "矩形板" ? PanelShape.矩形 : PanelShape.异形;
                port.Points = point;
                port.Panel = model;
                if (Surface)
                {
                    port.LeftTopX = Convert.ToDouble(model.X);
                    port.LeftTopY = Convert.ToDouble(model.Y);
                }
                else
                {
                    port.LeftTopX = Convert.ToDouble(model.Y);
                    port.LeftTopY = Convert.ToDouble(model.X);
                }
                Common.JudgePathPointMinMaxValue(port);
                otherCutPanel.Add(port);
            }
            // In horizontal mode, contours are sorted by left-top X (Surface) or Y and written in
            // one pass by WriteCutHorizontalCNC, with no per-panel double-cut decision.
            if (AppSettings.IsCutHorizontal== "1")
            {
                //横排加工板件
                List<PanelPointModel> dataList = new List<PanelPointModel>();
                if (Surface)
                {
                    dataList = otherCutPanel.OrderBy(a => Convert.ToSingle(a.LeftTopX)).ToList();
                }
                else
                {
                    dataList = otherCutPanel.OrderBy(a => Convert.ToSingle(a.LeftTopY)).ToList();
                }
                Common.WriteCutHorizontalCNC(dataList, border, cmdInfo, millR, aq, cutThick,SurfacePoint, Surface);
            }
            else
            {
                // Otherwise each contour is marked IsDealWidth before NewCutDirection2 sets its
                // direction against the whole list. With the minimum-panel check on, a contour is
                // cut twice when it is small, when the thickness row has IsDoubleCut "1" with a
                // CutDepth, or when it is the last panel and LastPanelDoubleCut is "1".
                for (int i = 0; i < otherCutPanel.Count; i++)
                {
                    PanelPointModel model = (PanelPointModel)otherCutPanel[i];
                    if (model.Panel.ShapeData == "" || model.Panel.ShapeData == null)
                    {
                        continue;
                    }
                    model.IsDealWidth = true;
                    Common.NewCutDirection2(model, otherCutPanel, cutDirection, model.Panel, millR / 2, Machine, minRadius, Surface);//设置刀路方向
                    bool isDoubleCut = false;//默认不双切 
                    //计算板件
                    if (ckValue == "true")
                    {
                        //判断是否满足最小板件

                        isDoubleCut = JudgePanelDoubleCut(model, minSpecLength, minSpecWidth);
                        if (isDoubleCutValue == "1" && cutDepth != "")
                        {
                            isDoubleCut = true;
                        }
                        if (AppSettings.LastPanelDoubleCut == "1" && i == otherCutPanel.Count - 1)
                        {
                            isDoubleCut = true;
                        }
                        if (isDoubleCut)
                        {
                            cutDepthMin1 = Common.MinPanelOneCutDepth(minSelect, border.thickness);
                            cutDepthMin2 = cutThick - cutDepthMin1;//计算最小板件进刀
                        }
                    }
                    //设置为双切 则切略小0.1 切割深度小于当前设置
                    if (isDoubleCut)
                    {
                        // Double cut writes the contour twice, with pass markers "1" and "2" and
                        // first-pass depth cutDepthMin1. A single cut writes only pass "1".
                        Common.WriteCNC(model.Points, cmdInfo, isDoubleCut, aq, cutDepthMin1, cutThick, SurfacePoint, cutDirectionOld, "1");

                        Common.WriteCNC(model.Points, cmdInfo, isDoubleCut, aq, cutDepthMin1, cutThick,SurfacePoint, cutDirectionOld, "2");
                    }
                    else
                    {
                        Common.WriteCNC(model.Points, cmdInfo, isDoubleCut, aq, cutDepthMin1, cutThick,SurfacePoint, cutDirectionOld, "1");
                    }
                }
            }
            // The closing order is: cutting tool end commands, XD_HZ, then the footer. The footer
            // comes from the StandSize ZM_HZ commands (which also receive the program name), or
            // from DHZ in one-file mode or HZ when it is not.
            Common.AddCmdInfo(cutTool.EndCmdList, cmdInfo);
            Common.AddCmdInfo(setModel.XD_HZ, cmdInfo);
            //处理后部切割默认
            if (standNode != null)
            {
                XmlNodeList zmNodes = standNode.SelectNodes("ZM_HZ/Command");
                if (zmNodes != null)
                {
                    Common.AddCmdInfo(zmNodes, cmdInfo, noCutPath);
                }
                else
                {
                    if (AppSettings.OneFileCut == "1")
                        Common.AddCmdInfo(setModel.DHZ, cmdInfo);
                    else
                    Common.AddCmdInfo(setModel.HZ, cmdInfo);
                }
            }
            else
            {
                if (AppSettings.OneFileCut == "1")
                    Common.AddCmdInfo(setModel.DHZ, cmdInfo);
                else
                    Common.AddCmdInfo(setModel.HZ, cmdInfo);
            }
            // The finished command list is written under FilePath, together with the next board.
            DealWidthOutPut(FilePath, data, border, cmdInfo, nextBoard);
        }
        /// <summary>
        /// 获取补偿后的箱板轮廓数据
        /// </summary>
        /// <param name="ShapeData"></param>
        /// <param name="dis"></param>
        /// <param name="expand"></param>
        /// <returns></returns>
        private static List<Position> DealWidthCutData(string ShapeData, double dis, bool expand = true)
        {
            // The shape string is split on ';' into point records. Arc helpers collapse collinear
            // lines and merge arc points that are not flat.
            string[] strs = ShapeData.Split(';');
            //计算相同直线
            List<Position> original = Arc.GetOriginalPoint(strs);

            //继续合并非平圆弧点
            Arc.CheckPoints(original);

            /// 优化合并后得到轮廓路径
            List<Position> sectionPoints = new List<Position>();
            // The loop wraps around, comparing the last point with the first. It drops a straight
            // point lying within 0.1 of the next point, and a point within 0.1 of a preceding arc
            // point, which is the arc's start repeated. Example: (0,0) with R 0 followed by
            // (0,0.05) drops the first.
            for (int i = 0; i < original.Count; i++)
            {
                Position prePoint = i == 0 ? original[original.Count - 1] : original[i - 1];
                Position curPoint = original[i];
                Position nexPoint = i == original.Count - 1 ? original[0] : original[i + 1];
                if (Math.Abs(nexPoint.X - curPoint.X) < 0.1 && Math.Abs(nexPoint.Y - curPoint.Y) < 0.1 && curPoint.R == 0)
                {
                    continue;
                }
                if (Math.Abs(curPoint.X - prePoint.X) < 0.1 && Math.Abs(curPoint.Y - prePoint.Y) < 0.1 && prePoint.R > 0)
                {
                    //曲线起点
                    continue;
                }
                sectionPoints.Add(curPoint);
            }

            //处理共线点，防止在坐标系上飘
            List<Position> list3 = Common.DealwidthCollinearPoint(sectionPoints);


            //计算顺逆方向
            double clockArea = Arc.Get_Pline_Area(list3);
            // The sign of the polyline area gives the contour's orientation, so the offset of
            // dis/2 always lands on the same side, which expand=false reverses. Example: millR 6
            // gives an offset of 3.
            int flag = 1;
            if (clockArea < 0)
                flag = -1;
            if (!expand)
                flag = -flag;
            List<Position> pList = Arc.offset_ptarray(list3, true, dis * flag / 2);

           // Points are mapped to machine axes according to Surface.
           List<Position> ptNewList =Arc.TranslatePointXY(pList,Surface);
            ///双切需要用到板件最大、最小坐标点换算
            if (AppSettings.Level == "2"&& AppSettings.NegativeX== AppSettings.NegativeY)
            {
                //反坐标的点
                foreach (Position p in ptNewList)
                {
                    Position pPoint = (Position)p;
                    pPoint.X = PanelLength - pPoint.X - MinX;
                    if (pPoint.R != 0)
                    {
                        pPoint.CX = PanelLength - pPoint.CX - MinX;
                    }
                }
            }
            return ptNewList;
        }

        /// <summary>
        /// 判断是否为双切
        /// </summary>
        /// <param name="model"></param>
        /// <param name="minSpecLength"></param>
        /// <param name="minSpecWidth"></param>
        /// <returns></returns>
        private static bool JudgePanelDoubleCut(PanelPointModel model,string minSpecLength, string minSpecWidth)
        {
            // The size check comes first. A 酒格架 panel is also forced to double cut when
            // DrinkDoubleCut is "1", whatever its size.
            bool isDoubleCut = Common.JudgeMinPanel(minSpecLength, minSpecWidth, model.Panel.Length, model.Panel.Width);
            if (model.Panel.GoodsType == "酒格架" && AppSettings.DrinkDoubleCut == "1")
            {
                if (!isDoubleCut)
                {
                    isDoubleCut = true;
                }
            }

            return isDoubleCut;
        }
    }
}
