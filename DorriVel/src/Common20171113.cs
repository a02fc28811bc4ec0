/*
 * Turns panel and outline data into CNC program text by appending G-code lines to a caller-owned
 * List<string>. InitCutSpreed and InitLostPanels read speeds and remnant rectangles from XML, and
 * EdgeMilling and EdgeMillingPanelCycle write grooves and a perimeter cut. The CutDirection
 * overloads, CutDirection2 and NewCutDirection reorder a closed outline of Position points and
 * usually add a lead-in point. WriteCNC and WriteCNCNew then walk such an outline and write the
 * entry, line and arc moves for one contour. The tool helpers GetCutCommandInfo and AddCmdInfo
 * fill and emit a CutToolModel, which EdgeMillingPanelCycle hands back so the next call knows
 * which tool was last called.
 */
using DataModel;
using DorriVel.Drawing;
using DorriVel.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace DorriVel
{
    /// <summary>
    /// Holds only static methods and no fields, so each call depends only on its arguments, the XML
    /// documents passed in and, for EdgeMilling, the data\config.ini file.
    /// </summary>
    public class Common20171113
    {
        /// <summary>
        /// 刀路切割速度
        /// </summary>
        public static CutSpreedModel InitCutSpreed(XmlDocument xmldoc)
        {
            // Each speed is the raw text of a Value attribute under Config/SpeedSet, found by its
            // Name attribute. No number conversion happens here, so the model receives the strings
            // exactly as written in the XML.
            CutSpreedModel model = new CutSpreedModel();
            try
            {
                XmlNode NodeLineStartCutSpreed = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='直线起刀切割速度']");
                // A missing named Var node makes SelectSingleNode return null, and a node without
                // a Value attribute makes GetNamedItem return null; either way the member access
                // throws NullReferenceException, and the catch below passes it on.
                model.LineStartCutSpreed = NodeLineStartCutSpreed.Attributes.GetNamedItem("Value").Value;
                XmlNode NodeCycleCutSpreed = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='圆弧切割速度']");
                model.CycleCutSpreed = NodeCycleCutSpreed.Attributes.GetNamedItem("Value").Value;
                XmlNode NodeLineCutSpreed = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='直线切割速度']");
                model.LineCutSpreed = NodeLineCutSpreed.Attributes.GetNamedItem("Value").Value;

                XmlNode NodeDrillSpreed = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='钻孔速度']");
                string drillSpreed = NodeDrillSpreed.Attributes.GetNamedItem("Value").Value;

                XmlNode NodeStartSlotSpreed = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='开槽起刀速度']");
                model.StartSlotSpreed = NodeStartSlotSpreed.Attributes.GetNamedItem("Value").Value;
                XmlNode NodeCutSlotSpreed = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='开槽速度']");
                model.CutSlotSpreed = NodeCutSlotSpreed.Attributes.GetNamedItem("Value").Value;

                XmlNode NodeCollectSpreed = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='收刀速度']");
                model.CollectSpreed = NodeCollectSpreed.Attributes.GetNamedItem("Value").Value;

                // Milling speeds are looked up by ID instead of by name. Without those nodes the
                // slotting speed stands in.
                XmlNode NodeMillCutDownSpreed = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='8']");
                // The fallback covers only a missing ID node. If the ID 8 or ID 9 node exists but
                // has no Value attribute, the lookup still throws instead of using the slotting
                // speed.
                model.MillCutDownSpreed = (NodeMillCutDownSpreed ?? NodeCutSlotSpreed).Attributes.GetNamedItem("Value").Value;
                XmlNode NodeMillCutDrillSpreed = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='9']");
                model.MillCutDrillSpreed = (NodeMillCutDrillSpreed ?? NodeCutSlotSpreed).Attributes.GetNamedItem("Value").Value;


                return model;
            }
            catch (Exception ex)
            {
                // Any lookup failure reaches the caller, so a partly filled model is never
                // returned.
                throw ex;
            }

        }
        /// <summary>
        /// For each board in config, adds one rectangular Panel for each remnant entry in
        /// board.LostPanels.LostBoardList. This happens only when Config/Remnant has a Value
        /// attribute equal to "1". A null document, a missing node or attribute, or any other value
        /// leaves the config unchanged.
        /// </summary>
        public static void InitLostPanels(DataModel.CutModel.Config config, XmlDocument xmldoc)
        {

            if (xmldoc == null)
                return;
            XmlNode node = xmldoc.SelectSingleNode("Config/Remnant");
            XmlNode remnantNode = node != null ? node.Attributes.GetNamedItem("Value") : null;
            if (remnantNode == null)
                return;
            string remnantValue = remnantNode.Value;
            // This is an exact string comparison, so values such as " 1" or "true" also turn
            // remnant panels off.
            if (remnantValue != "1")
                return;
            // A null config, a null board list or an empty board list is a silent no-op rather
            // than an error.
            if (config == null || config.Board == null || config.Board.Count == 0)
                return;
            foreach (DataModel.CutModel.Board board in config.Board)
            {
                // Boards without a remnant list, or with an empty one, are skipped; the other
                // boards are still processed.
                if (board.LostPanels == null || board.LostPanels.LostBoardList == null
                    || board.LostPanels.LostBoardList.Count == 0)
                {
                    continue;
                }
                foreach (DataModel.CutModel.LostBoard lostPanel in board.LostPanels.LostBoardList)
                {
                    // All four values are text. They are parsed with Convert.ToSingle only where a
                    // sum is needed, so non-numeric text throws FormatException partway through
                    // and leaves earlier panels already added.
                    string width = lostPanel.width;
                    string length = lostPanel.length;
                    string X = lostPanel.X;
                    string Y = lostPanel.Y;
                    DataModel.CutModel.Panel panel = new DataModel.CutModel.Panel();
                    string lostData = "";
                    // Data lists the four corners (X,Y), (X,Y+width), (X+length,Y+width),
                    // (X+length,Y), each as "x,y,0.0," and separated by ';', with no separator
                    // after the last one. Width is added to Y and length to X.
                    lostData = X + "," + Y + ",0.0,;";
                    // Worked example: X "10", Y "20", length "100", width "50" gives
                    // "10,20,0.0,;10,70.0,0.0,;110.0,70.0,0.0,;110.0,20,0.0,". Computed sums get
                    // one decimal, but X and Y are copied as they were given.
                    lostData += X + "," + (Convert.ToSingle(Y) + Convert.ToSingle(width)).ToString("0.0") + ",0.0,;";
                    lostData += (Convert.ToSingle(X) + Convert.ToSingle(length)).ToString("0.0") + "," +
                        (Convert.ToSingle(Y) + Convert.ToSingle(width)).ToString("0.0") + ",0.0,;";
                    lostData += (Convert.ToSingle(X) + Convert.ToSingle(length)).ToString("0.0") + "," +
                        Y + ",0.0,";
                    // The panel keeps the remnant's original length, width, X and Y strings next
                    // to the corner list.
                    panel.Data = lostData;
                    panel.Length = length;
                    panel.Width = width;
                    panel.X = X;
                    panel.Y = Y;
                    // board.Panel is not checked for null, so it must already exist on every board
                    // that has remnants.
                    board.Panel.Add(panel);
                }
            }
        }
        /// <summary>
        /// 返回板件侧铣预留量
        /// </summary>
        /// <param name="cutType">侧铣方式</param>
        /// <returns></returns>
        public static double MinPanelOneCutDepth(string cutType, string thicks)
        {
            // Returns the depth of the first side-milling pass from the board thickness. Example:
            // thicks "18" gives 10.8, 9 and 7.2 for the three ratio options and 17, 16, 15 and 14
            // for the leave-1 to leave-4 options. Non-numeric thickness throws FormatException.
            double thick = Convert.ToDouble(thicks);
            double oneCutDepth = 0;
            switch (cutType)
            {
                // The three ratio cases multiply thickness by 0.6, 0.5 and 0.4. A cutType matching
                // no case falls through the switch and returns 0.
                case "板厚6:4":
                    oneCutDepth = thick * 0.6;
                    break;
                case "板厚5:5":
                    oneCutDepth = thick * 0.5;
                    break;
                case "板厚4:6":
                    oneCutDepth = thick * 0.4;
                    break;
                // The leave-N cases subtract a fixed 1 to 4 from thickness without clamping, so a
                // 3-thick panel with the leave-4 option gives -1.
                case "留1mm":
                    oneCutDepth = thick - 1;
                    break;
                case "留2mm":
                    oneCutDepth = thick - 2;
                    break;
                case "留3mm":
                    oneCutDepth = thick - 3;
                    break;
                case "留4mm":
                    oneCutDepth = thick - 4;
                    break;
            }
            return oneCutDepth;
        }
        //边部铣槽
        public static void EdgeMilling(XmlNode valNode, List<string> cncfile, string diam, double addDepth, string thick, double safevalue, string linecutspreed, string type,
                                    string Single = "", string NegativeX = "", string NegativeY = "", bool Surface = true, string Length = "2440", string Width = "1220")
        {
            // The margins come from the Global section of data\config.ini, relative to
            // Environment.CurrentDirectory. The result therefore depends on the process working
            // directory at call time.
            string configPath = Environment.CurrentDirectory + @"\data\" + "config.ini";
            string marginTop = DataModel.FileHelper.IniReadValue("Global", "MarginTop", configPath);
            string marginBottom = DataModel.FileHelper.IniReadValue("Global", "MarginBottom", configPath);
            string marginLeft = DataModel.FileHelper.IniReadValue("Global", "MarginLeft", configPath);
            string marginRight = DataModel.FileHelper.IniReadValue("Global", "MarginRight", configPath);
            XmlNode spaceNode = valNode.Attributes.GetNamedItem("SpaceBetween");
            XmlNode diamNode = valNode.Attributes.GetNamedItem("Knife");
            string SpaceBetween = spaceNode != null ? spaceNode.Value : "";
            string Knife = diamNode != null ? diamNode.Value : "";
            // Nothing is written unless valNode has both SpaceBetween and Knife and Knife equals
            // diam. This is a string comparison, so "6" and "6.0" do not match.
            if (SpaceBetween == "" || Knife == "" || Knife != diam)
                return;
            // Example: MarginTop 10, MarginLeft 12, SpaceBetween 8, diam "6" gives X 14 and Y 16.
            // After subtracting half the tool diameter, XA is 11 and YA is 13, and both grooves
            // start from that corner.
            double X = Convert.ToDouble(marginTop) + Convert.ToDouble(SpaceBetween) / 2;
            double Y = Convert.ToDouble(marginLeft) + Convert.ToDouble(SpaceBetween) / 2;
            double diameter = Convert.ToDouble(diam);
            double XA = X - diameter / 2;
            double YA = Y - diameter / 2;
            // Two grooves are written from the same corner (XA, YA). The first feeds along Y at X
            // = XA; the second, after a retract and return to the corner, feeds along X at Y = YA.
            // Single is appended to every line, and NegativeX and NegativeY are put directly in
            // front of the coordinate text on their axis.
            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
            cncfile.Add(NCSetModel.G0 + " X" + NegativeX + XA.ToString("0.0") + " Y" + NegativeY + YA.ToString("0.0") + Single);
            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
            string addDepthstr = addDepth.ToString("0.0");
            string thickDepthStr = "";
            // Lower face: the depth is addDepth with a minus sign when addDepth is positive; zero
            // or a negative value is written as formatted. Other faces: -(thick + addDepth),
            // written as default double text, for example thick "18" and addDepth 0.5 give
            // "-18.5".
            if (type == "板件下表面")
            {
                thickDepthStr = addDepth > 0 ? "-" + addDepthstr : addDepthstr;
            }
            else
            {
                thickDepthStr = "-" + (Convert.ToDouble(thick) + addDepth);
            }
            cncfile.Add(NCSetModel.G1 + " Z" + thickDepthStr + " F" + linecutspreed + Single);
            // Surface decides which sheet dimension ends each groove. When true, the Y groove ends
            // at Width and the X groove at Length; when false they swap. Both are inserted as text
            // exactly as passed.
            if (Surface)
            {
                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + XA.ToString("0.0") + " Y" + NegativeY + Width + Single);
            }
            else
            {
                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + XA.ToString("0.0") + " Y" + NegativeY + Length + Single);
            }
            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
            cncfile.Add(NCSetModel.G0 + " X" + NegativeX + XA.ToString("0.0") + " Y" + NegativeY + YA.ToString("0.0") + Single);

            cncfile.Add(NCSetModel.G1 + " Z" + thickDepthStr + " F" + linecutspreed + Single);
            if (Surface)
            {
                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + Length + " Y" + NegativeY + YA.ToString("0.0") + Single);
            }
            else
            {
                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + Width + " Y" + NegativeY + YA.ToString("0.0") + Single);
            }
            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
        }
        /// <summary>
        /// Returns a new list holding the outline's points in cutting order, with a lead-in point
        /// in front for most machine values. The sorted keys of firstPoint supply the reference X
        /// that decides whether the cut starts on the low side. The outline is treated as closed,
        /// so first and last points are neighbours.
        /// </summary>
        public static List<Position> CutDirection(Dictionary<double, double> firstPoint, List<Position> oldpoints, string direction, string machine = "")
        {
            // Only the keys are used. After sorting, firstPointKey[0] is the smallest key. Every
            // path except the early return for one machine value reads this element, so an empty
            // dictionary throws ArgumentOutOfRangeException.
            List<double> firstPointKey = firstPoint.OrderBy(a => a.Key).Select(a => a.Key).ToList();
            int index = 0;
            List<Position> expandArray2 = new List<Position>();
            expandArray2.AddRange(oldpoints);
            // Only the sign of the area matters here. A zero or negative area blocks reversing
            // even when the counterclockwise direction string is passed.
            double areaValue = Arc.Get_Pline_Area(expandArray2);

            bool selDir = true;
            if (areaValue > 0)
            {
                selDir = true;
            }
            else
            {
                selDir = false;
            }

            List<Position> pointsArray = new List<Position>();
            // The first point always stays first. Reversing the rest turns points 0,1,2,3 into
            // 0,3,2,1. Each point goes through Common.GetPositionFormat before it is stored.
            pointsArray.Add(Common.GetPositionFormat(expandArray2[0]));
            if (direction == "逆时针" && selDir)//按逆时针方向转换 
            {
                for (int i = expandArray2.Count - 1; i >= 1; i--)
                {
                    pointsArray.Add(Common.GetPositionFormat(expandArray2[i]));
                }
            }
            else
            {
                for (int i = 1; i < expandArray2.Count; i++)
                {
                    pointsArray.Add(Common.GetPositionFormat(expandArray2[i]));
                }
            }
            List<Position> arrayPointsTemp2 = new List<Position>();
            int indexTemp1 = 0;
            for (int i = indexTemp1; i < pointsArray.Count; i++)
            {
                arrayPointsTemp2.Add(pointsArray[i]);
            }
            for (int i = 0; i < indexTemp1; i++)
            {
                arrayPointsTemp2.Add(pointsArray[i]);
            }

            List<Position> arrayPointsTemp1 = new List<Position>();//里面暂存转换后的一点集
            // One machine value gets the reordered points back with no lead-in point.
            if (machine == "锐业峰") return arrayPointsTemp2;

            Position point1;
            // Three machine values take this branch, but only when the first point's X differs
            // from the smallest key. Those same machines with the first point at the smallest key,
            // and every other machine value including the empty default, go to the else branch.
            if ((machine == "济南精美SCW5" || machine == "尚克" || machine == "恩德雕刻机") && firstPointKey[0] != arrayPointsTemp2[0].X)
            {
                // A lead-in point 30 units from the outline is added only when both the first and
                // last points are straight (R == 0). If either is an arc, both inner branches
                // return the outline unchanged.
                if (arrayPointsTemp2[0].R == 0 && arrayPointsTemp2[arrayPointsTemp2.Count - 1].R == 0)
                {
                    point1 = new Position();
                    // Case: the first point lies right of the last.
                    if (arrayPointsTemp2[0].X > arrayPointsTemp2[arrayPointsTemp2.Count - 1].X)
                    {
                        // Same Y, and the last point is not at the smallest key: the lead-in is 30
                        // to the right of the last point and the outline follows in order.
                        // Example: last (100,50), first (200,50) gives a lead-in of (130,50).
                        if (arrayPointsTemp2[0].Y == arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y && arrayPointsTemp2[arrayPointsTemp2.Count - 1].X != firstPointKey[0])
                        {
                            point1.X = arrayPointsTemp2[arrayPointsTemp2.Count - 1].X + 30;
                            point1.Y = arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y;
                            arrayPointsTemp1.Add(point1);
                            for (int i = 0; i < arrayPointsTemp2.Count; i++)
                            {
                                arrayPointsTemp1.Add(arrayPointsTemp2[i]);
                            }
                        }
                        else
                        {
                            // Otherwise the lead-in is 30 above the last point (first Y >= last Y)
                            // or 30 below it, and the last point moves to the front. The result is
                            // lead-in, last, first, second, and so on up to the second-to-last
                            // point, so the cut starts on the closing edge.
                            if (arrayPointsTemp2[0].Y >= arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y)
                            {
                                point1.X = arrayPointsTemp2[arrayPointsTemp2.Count - 1].X;
                                point1.Y = arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y + 30;
                            }
                            else
                            {
                                point1.X = arrayPointsTemp2[arrayPointsTemp2.Count - 1].X;
                                point1.Y = arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y - 30;
                            }
                            arrayPointsTemp1.Add(point1);
                            arrayPointsTemp1.Add(arrayPointsTemp2[arrayPointsTemp2.Count - 1]);
                            for (int i = 0; i < arrayPointsTemp2.Count - 1; i++)
                            {
                                arrayPointsTemp1.Add(arrayPointsTemp2[i]);
                            }
                        }

                    }
                    else
                    {
                        // When the first point is not right of the last, the lead-in comes from
                        // the first point: 30 below it if it is higher, 30 to its right at equal
                        // Y, otherwise 30 above it. The whole outline then follows in its order.
                        if (arrayPointsTemp2[0].Y > arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y)
                        {
                            point1.X = arrayPointsTemp2[0].X;
                            point1.Y = arrayPointsTemp2[0].Y - 30;
                        }
                        else if (arrayPointsTemp2[0].Y == arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y)
                        {
                            point1.X = arrayPointsTemp2[0].X + 30;
                            point1.Y = arrayPointsTemp2[0].Y;
                        }
                        else
                        {
                            point1.X = arrayPointsTemp2[0].X;
                            point1.Y = arrayPointsTemp2[0].Y + 30;
                        }
                        arrayPointsTemp1.Add(point1);
                        for (int i = 0; i < arrayPointsTemp2.Count; i++)
                        {
                            arrayPointsTemp1.Add(arrayPointsTemp2[i]);
                        }
                    }

                }
                else
                {
                    if (arrayPointsTemp2[0].R == 0)
                    {
                        arrayPointsTemp1.AddRange(arrayPointsTemp2);
                    }
                    else
                    {
                        arrayPointsTemp1.AddRange(arrayPointsTemp2);
                    }
                }
                return arrayPointsTemp1;
            }
            else//雕刻机走刀
            {
                // First point at the smallest key and the first two points straight: the lead-in
                // is the midpoint of the first edge, points 1 to n-1 follow, and point 0 is added
                // again at the end. Example: p0 (0,0), p1 (0,100) gives a lead-in of (0,50). This
                // branch reads index 1, so it needs at least two points.
                if (firstPointKey[0] == arrayPointsTemp2[0].X)
                {//从一开始小于0的那边开始走刀

                    if (arrayPointsTemp2[0].R == 0 && arrayPointsTemp2[1].R == 0)
                    {
                        point1 = new Position();
                        point1.X = arrayPointsTemp2[0].X + (arrayPointsTemp2[1].X - arrayPointsTemp2[0].X) / 2;
                        point1.Y = arrayPointsTemp2[0].Y + (arrayPointsTemp2[1].Y - arrayPointsTemp2[0].Y) / 2;
                        arrayPointsTemp1.Add(point1);
                        for (int i = 1; i < arrayPointsTemp2.Count; i++)
                        {
                            arrayPointsTemp1.Add(arrayPointsTemp2[i]);
                        }
                        arrayPointsTemp1.Add(arrayPointsTemp2[0]);
                    }
                    else
                    {
                        // An arc first point gets no lead-in. A straight first point after an arc
                        // last point gets the midpoint of the closing edge (last to first) as its
                        // lead-in, followed by the whole outline.
                        if (arrayPointsTemp2[0].R != 0)
                        {
                            arrayPointsTemp1.AddRange(arrayPointsTemp2);
                        }
                        else
                        {
                            Position tempPoint = new Position();
                            tempPoint.X = arrayPointsTemp2[arrayPointsTemp2.Count - 1].X + (arrayPointsTemp2[0].X - arrayPointsTemp2[arrayPointsTemp2.Count - 1].X) / 2;
                            tempPoint.Y = arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y + (arrayPointsTemp2[0].Y - arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y) / 2;
                            arrayPointsTemp1.Add(tempPoint);
                            arrayPointsTemp1.AddRange(arrayPointsTemp2);
                        }
                    }
                }
                else
                {//从一开始大于0的那边开始走刀
                    // First point away from the smallest key with both ends straight: the lead-in
                    // is the midpoint between first and last, so the cutter enters on the closing
                    // edge. Example: first (200,0), last (200,100) gives (200,50).
                    if (arrayPointsTemp2[0].R == 0 && arrayPointsTemp2[arrayPointsTemp2.Count - 1].R == 0)
                    {
                        Position tempPoint = new Position();
                        tempPoint.X = arrayPointsTemp2[0].X + (arrayPointsTemp2[arrayPointsTemp2.Count - 1].X - arrayPointsTemp2[0].X) / 2;
                        tempPoint.Y = arrayPointsTemp2[0].Y + (arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y - arrayPointsTemp2[0].Y) / 2;
                        arrayPointsTemp1.Add(tempPoint);
                        for (int i = 0; i < arrayPointsTemp2.Count; i++)
                        {
                            arrayPointsTemp1.Add(arrayPointsTemp2[i]);
                        }
                    }
                    else
                    {
                        // Same arc rules as in the other branch: none for an arc first point, and
                        // the closing-edge midpoint when only the last point is an arc.
                        if (arrayPointsTemp2[0].R != 0)
                        {
                            arrayPointsTemp1.AddRange(arrayPointsTemp2);
                        }
                        else
                        {
                            Position tempPoint = new Position();
                            tempPoint.X = arrayPointsTemp2[arrayPointsTemp2.Count - 1].X + (arrayPointsTemp2[0].X - arrayPointsTemp2[arrayPointsTemp2.Count - 1].X) / 2;
                            tempPoint.Y = arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y + (arrayPointsTemp2[0].Y - arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y) / 2;
                            arrayPointsTemp1.Add(tempPoint);
                            arrayPointsTemp1.AddRange(arrayPointsTemp2);
                        }
                    }
                }
                return arrayPointsTemp1;
            }

        }
        /// <summary>
        /// Uses the same ordering and lead-in rules as the overload above, but the reference X is
        /// boundaryDic["XMin"], as filled by StoreBoundaryValue. On the far side it also requires
        /// the closing edge to be longer than 30 before using the two-thirds lead-in.
        /// </summary>
        public static List<Position> CutDirection(Dictionary<string, double> boundaryDic, List<Position> oldpoints, string direction, string machine = "")
        {
            int index = 0;
            List<Position> expandArray2 = new List<Position>();
            expandArray2.AddRange(oldpoints);
            double areaValue = Arc.Get_Pline_Area(expandArray2);

            bool selDir = true;
            if (areaValue > 0)
            {
                selDir = true;
            }
            else
            {
                selDir = false;
            }

            List<Position> pointsArray = new List<Position>();
            pointsArray.Add(Common.GetPositionFormat(expandArray2[0]));
            if (direction == "逆时针" && selDir)//按逆时针方向转换 
            {
                for (int i = expandArray2.Count - 1; i >= 1; i--)
                {
                    pointsArray.Add(Common.GetPositionFormat(expandArray2[i]));
                }
            }
            else
            {
                for (int i = 1; i < expandArray2.Count; i++)
                {
                    pointsArray.Add(Common.GetPositionFormat(expandArray2[i]));
                }
            }
            List<Position> arrayPointsTemp2 = new List<Position>();
            int indexTemp1 = 0;
            for (int i = indexTemp1; i < pointsArray.Count; i++)
            {
                arrayPointsTemp2.Add(pointsArray[i]);
            }
            for (int i = 0; i < indexTemp1; i++)
            {
                arrayPointsTemp2.Add(pointsArray[i]);
            }
            List<Position> arrayPointsTemp1 = new List<Position>();//里面暂存转换后的一点集
            if (machine == "锐业峰") return arrayPointsTemp2;

            Position point1;
            // Every machine value except the early-return one reads boundaryDic["XMin"], so a
            // dictionary without that key throws KeyNotFoundException.
            if ((machine == "济南精美SCW5" || machine == "尚克" || machine == "恩德雕刻机") && boundaryDic["XMin"] != arrayPointsTemp2[0].X)
            {
                if (arrayPointsTemp2[0].R == 0 && arrayPointsTemp2[arrayPointsTemp2.Count - 1].R == 0)
                {
                    point1 = new Position();
                    if (arrayPointsTemp2[0].X > arrayPointsTemp2[arrayPointsTemp2.Count - 1].X)
                    {
                        // As in the first overload, at equal Y the lead-in goes 30 right of the
                        // last point unless that point is already at XMin.
                        if (arrayPointsTemp2[0].Y == arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y && arrayPointsTemp2[arrayPointsTemp2.Count - 1].X != boundaryDic["XMin"])
                        {
                            point1.X = arrayPointsTemp2[arrayPointsTemp2.Count - 1].X + 30;
                            point1.Y = arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y;
                            arrayPointsTemp1.Add(point1);
                            for (int i = 0; i < arrayPointsTemp2.Count; i++)
                            {
                                arrayPointsTemp1.Add(arrayPointsTemp2[i]);
                            }
                        }
                        else
                        {
                            if (arrayPointsTemp2[0].Y >= arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y)
                            {
                                point1.X = arrayPointsTemp2[arrayPointsTemp2.Count - 1].X;
                                point1.Y = arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y + 30;
                            }
                            else
                            {
                                point1.X = arrayPointsTemp2[arrayPointsTemp2.Count - 1].X;
                                point1.Y = arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y - 30;
                            }
                            arrayPointsTemp1.Add(point1);
                            arrayPointsTemp1.Add(arrayPointsTemp2[arrayPointsTemp2.Count - 1]);
                            for (int i = 0; i < arrayPointsTemp2.Count - 1; i++)
                            {
                                arrayPointsTemp1.Add(arrayPointsTemp2[i]);
                            }
                        }

                    }
                    else
                    {
                        if (arrayPointsTemp2[0].Y > arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y)
                        {
                            point1.X = arrayPointsTemp2[0].X;
                            point1.Y = arrayPointsTemp2[0].Y - 30;
                        }
                        else if (arrayPointsTemp2[0].Y == arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y)
                        {
                            point1.X = arrayPointsTemp2[0].X + 30;
                            point1.Y = arrayPointsTemp2[0].Y;
                        }
                        else
                        {
                            point1.X = arrayPointsTemp2[0].X;
                            point1.Y = arrayPointsTemp2[0].Y + 30;
                        }
                        arrayPointsTemp1.Add(point1);
                        for (int i = 0; i < arrayPointsTemp2.Count; i++)
                        {
                            arrayPointsTemp1.Add(arrayPointsTemp2[i]);
                        }
                    }

                }
                else
                {
                    if (arrayPointsTemp2[0].R == 0)
                    {
                        arrayPointsTemp1.AddRange(arrayPointsTemp2);
                    }
                    else
                    {
                        arrayPointsTemp1.AddRange(arrayPointsTemp2);
                    }
                }
                return arrayPointsTemp1;
            }
            else
            {
                // First point at XMin: the lead-in is the midpoint of the first edge, and point 0
                // is repeated at the end so the contour closes on the start corner.
                if (boundaryDic["XMin"] == arrayPointsTemp2[0].X)
                {//从一开始小于0的那边开始走刀

                    if (arrayPointsTemp2[0].R == 0 && arrayPointsTemp2[1].R == 0)
                    {
                        point1 = new Position();
                        point1.X = arrayPointsTemp2[0].X + (arrayPointsTemp2[1].X - arrayPointsTemp2[0].X) / 2;
                        point1.Y = arrayPointsTemp2[0].Y + (arrayPointsTemp2[1].Y - arrayPointsTemp2[0].Y) / 2;
                        arrayPointsTemp1.Add(point1);
                        for (int i = 1; i < arrayPointsTemp2.Count; i++)
                        {
                            arrayPointsTemp1.Add(arrayPointsTemp2[i]);
                        }
                        arrayPointsTemp1.Add(arrayPointsTemp2[0]);
                    }
                    else
                    {
                        if (arrayPointsTemp2[0].R != 0)
                        {
                            arrayPointsTemp1.AddRange(arrayPointsTemp2);
                        }
                        else
                        {
                            Position tempPoint = new Position();
                            tempPoint.X = arrayPointsTemp2[arrayPointsTemp2.Count - 1].X + (arrayPointsTemp2[0].X - arrayPointsTemp2[arrayPointsTemp2.Count - 1].X) / 2;
                            tempPoint.Y = arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y + (arrayPointsTemp2[0].Y - arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y) / 2;
                            arrayPointsTemp1.Add(tempPoint);
                            arrayPointsTemp1.AddRange(arrayPointsTemp2);
                        }
                    }
                }
                else
                {//从一开始大于0的那边开始走刀

                    // valueJudge is true only when first and last are more than 30 apart (strictly
                    // greater, see JudgeDoublePointDistance).
                    bool valueJudge = JudgeDoublePointDistance(arrayPointsTemp2[0], arrayPointsTemp2[arrayPointsTemp2.Count - 1], 30);
                    if (arrayPointsTemp2[0].R == 0 && arrayPointsTemp2[arrayPointsTemp2.Count - 1].R == 0 && valueJudge)
                    {
                        Position tempPoint = new Position();
                        // Both ends straight and the closing edge longer than 30: the lead-in lies
                        // two thirds of the way from first toward last. Example: first (0,0), last
                        // (0,90) gives (0,60). A closing edge of 30 or less falls to the else
                        // branch, which uses the midpoint for a straight first point.
                        tempPoint.X = arrayPointsTemp2[0].X + 2 * (arrayPointsTemp2[arrayPointsTemp2.Count - 1].X - arrayPointsTemp2[0].X) / 3;
                        tempPoint.Y = arrayPointsTemp2[0].Y + 2 * (arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y - arrayPointsTemp2[0].Y) / 3;
                        arrayPointsTemp1.Add(tempPoint);
                        for (int i = 0; i < arrayPointsTemp2.Count; i++)
                        {
                            arrayPointsTemp1.Add(arrayPointsTemp2[i]);
                        }
                    }
                    else
                    {
                        if (arrayPointsTemp2[0].R != 0)
                        {
                            arrayPointsTemp1.AddRange(arrayPointsTemp2);
                        }
                        else
                        {
                            Position tempPoint = new Position();
                            tempPoint.X = arrayPointsTemp2[arrayPointsTemp2.Count - 1].X + (arrayPointsTemp2[0].X - arrayPointsTemp2[arrayPointsTemp2.Count - 1].X) / 2;
                            tempPoint.Y = arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y + (arrayPointsTemp2[0].Y - arrayPointsTemp2[arrayPointsTemp2.Count - 1].Y) / 2;
                            arrayPointsTemp1.Add(tempPoint);
                            arrayPointsTemp1.AddRange(arrayPointsTemp2);
                        }
                    }
                }
                return arrayPointsTemp1;
            }
        }
        /// <summary>
        /// Simplest variant, with no rounding and no reference X. It reverses under the same rule
        /// as the other overloads. Then, for every machine value except the early-return one, a
        /// straight first point gets the midpoint of the closing edge as its lead-in, and an arc
        /// first point gets none.
        /// </summary>
        public static List<Position> CutDirection(List<Position> points, string direction, string machine = "")
        {
            List<Position> arrayPointsTemp = new List<Position>();
            double areaValue = Arc.Get_Pline_Area(points);

            bool selDir = true;
            if (areaValue > 0)
            {
                selDir = true;
            }
            else
            {
                selDir = false;
            }

            // Points are added as they are, without the one-decimal rounding the other overloads
            // apply.
            arrayPointsTemp.Add(points[0]);
            if (direction == "逆时针" && selDir)//按逆时针方向转换 
            {
                for (int i = points.Count - 1; i >= 1; i--)
                {
                    arrayPointsTemp.Add(points[i]);
                }
            }
            else
            {
                for (int i = 1; i < points.Count; i++)
                {
                    arrayPointsTemp.Add(points[i]);
                }
            }

            // The early return keeps the possibly reversed order with no lead-in.
            if (machine == "锐业峰") return arrayPointsTemp;

            List<Position> arrayPointsTemp1 = new List<Position>();
            // Both branches that add a point put it at the same midpoint between first and last.
            // Example: first (0,0), last (40,0) gives (20,0).
            if (arrayPointsTemp[0].R == 0 && arrayPointsTemp[arrayPointsTemp.Count - 1].R == 0)
            {
                Position tempPoint = new Position();
                tempPoint.X = arrayPointsTemp[0].X + (arrayPointsTemp[arrayPointsTemp.Count - 1].X - arrayPointsTemp[0].X) / 2;
                tempPoint.Y = arrayPointsTemp[0].Y + (arrayPointsTemp[arrayPointsTemp.Count - 1].Y - arrayPointsTemp[0].Y) / 2;
                arrayPointsTemp1.Add(tempPoint);
                for (int i = 0; i < arrayPointsTemp.Count; i++)
                {
                    arrayPointsTemp1.Add(arrayPointsTemp[i]);
                }
            }
            else
            {
                if (arrayPointsTemp[0].R != 0)
                {
                    arrayPointsTemp1.AddRange(arrayPointsTemp);
                }
                else
                {
                    Position tempPoint = new Position();
                    tempPoint.X = arrayPointsTemp[arrayPointsTemp.Count - 1].X + (arrayPointsTemp[0].X - arrayPointsTemp[arrayPointsTemp.Count - 1].X) / 2;
                    tempPoint.Y = arrayPointsTemp[arrayPointsTemp.Count - 1].Y + (arrayPointsTemp[0].Y - arrayPointsTemp[arrayPointsTemp.Count - 1].Y) / 2;
                    arrayPointsTemp1.Add(tempPoint);
                    arrayPointsTemp1.AddRange(arrayPointsTemp);
                }
            }
            return arrayPointsTemp1;
        }
        /// <summary>
        /// Y-axis counterpart of the first CutDirection overload. The reference key is compared
        /// with the first point's Y, lead-in offsets run along X, and midpoint lead-ins become
        /// two-thirds points. Before ordering, each arc corner without an A mark is split into its
        /// two tangent points with the corner between them.
        /// </summary>
        public static List<Position> CutDirection2(Dictionary<double, double> firstPoint, List<Position> oldpoints, string direction, string machine = "", double obliqueValue = 30)
        {
            List<double> firstPointKey = firstPoint.OrderBy(a => a.Key).Select(a => a.Key).ToList();
            int index = 0;
            List<Position> expandArray2 = new List<Position>();
            expandArray2.AddRange(oldpoints);

            List<Position> arrayPointsTemp2 = new List<Position>();

            double areaValue = Arc.Get_Pline_Area(expandArray2);

            bool selDir = true;
            if (areaValue > 0)
            {
                selDir = true;
            }
            else
            {
                selDir = false;
            }
            //按逆时针方向转换 
            arrayPointsTemp2.Add(Common.GetPositionFormat(expandArray2[0]));
            if (direction == "逆时针" && selDir)
            {
                for (int i = expandArray2.Count - 1; i >= 1; i--)
                {
                    arrayPointsTemp2.Add(Common.GetPositionFormat(expandArray2[i]));
                }
            }
            else
            {
                for (int i = 1; i < expandArray2.Count; i++)
                {
                    arrayPointsTemp2.Add(Common.GetPositionFormat(expandArray2[i]));
                }
            }
            // 圆弧顶点，倾斜进退刀时，消除进入时过切现象
            List<Position> arrayPointsTemp5 = new List<Position>();
            for (int tempi = 0; tempi < arrayPointsTemp2.Count; tempi++)
            {
                // An arc point with A equal to "" becomes three entries: the two points
                // Arc.GetArcVert returns for it and its neighbours, each rounded by this class's
                // GetPositionFormat, with the arc point in the middle. A null A is not equal to
                // "", so such points are copied unchanged.
                if ((arrayPointsTemp2[tempi].R != 0) && arrayPointsTemp2[tempi].A == "")
                {
                    Position tempPoint1 = new Position();
                    Position tempPoint2 = new Position();
                    Position tempPoint3 = new Position();
                    if (tempi == 0)
                    {
                        // Neighbours wrap around: point 0 uses the last point and point 1, and the
                        // last point uses point 0, so a closed outline of at least two points is
                        // assumed.
                        tempPoint1 = arrayPointsTemp2[arrayPointsTemp2.Count - 1];
                        tempPoint2 = arrayPointsTemp2[0];
                        tempPoint3 = arrayPointsTemp2[1];
                    }
                    else if (tempi == arrayPointsTemp2.Count - 1)
                    {
                        tempPoint1 = arrayPointsTemp2[tempi - 1];
                        tempPoint2 = arrayPointsTemp2[tempi];
                        tempPoint3 = arrayPointsTemp2[0];
                    }
                    else
                    {
                        tempPoint1 = arrayPointsTemp2[tempi - 1];
                        tempPoint2 = arrayPointsTemp2[tempi];
                        tempPoint3 = arrayPointsTemp2[tempi + 1];
                    }
                    List<Position> arrayTemp2 = new List<Position>();
                    // Arc.GetArcVert must place at least two points in arrayTemp2, or the index
                    // [1] below throws.
                    Arc.GetArcVert(tempPoint2, tempPoint1, tempPoint3, arrayTemp2);
                    arrayPointsTemp5.Add(GetPositionFormat(arrayTemp2[0]));
                    arrayPointsTemp5.Add(tempPoint2);
                    arrayPointsTemp5.Add(GetPositionFormat(arrayTemp2[1]));
                }
                else
                {
                    arrayPointsTemp5.Add(arrayPointsTemp2[tempi]);
                }
            }
            // END
            List<Position> arrayPointsTemp1 = new List<Position>();//里面暂存转换后的一点集
            // For one machine value the split list is returned with no lead-in.
            if (machine == "锐业峰") return arrayPointsTemp5;

            Position point1;
            // The same three machine values as in CutDirection use this branch, but here the
            // smallest key is compared with the first point's Y.
            if ((machine == "济南精美SCW5" || machine == "尚克" || machine == "恩德雕刻机") && firstPointKey[0] != arrayPointsTemp5[0].Y)
            {
                if (arrayPointsTemp5[0].R == 0 && arrayPointsTemp5[arrayPointsTemp5.Count - 1].R == 0)
                {
                    point1 = new Position();
                    if (arrayPointsTemp5[0].Y > arrayPointsTemp5[arrayPointsTemp5.Count - 1].Y)
                    {
                        // First point above the last, same X, and the last X not equal to the
                        // smallest key: the lead-in is 30 above the last point. Example: last
                        // (50,100), first (50,200) gives (50,130).
                        if (arrayPointsTemp5[0].X == arrayPointsTemp5[arrayPointsTemp5.Count - 1].X && arrayPointsTemp5[arrayPointsTemp5.Count - 1].X != firstPointKey[0])
                        {
                            point1.X = arrayPointsTemp5[arrayPointsTemp5.Count - 1].X;
                            point1.Y = arrayPointsTemp5[arrayPointsTemp5.Count - 1].Y + 30;
                            arrayPointsTemp1.Add(point1);
                            for (int i = 0; i < arrayPointsTemp5.Count; i++)
                            {
                                arrayPointsTemp1.Add(arrayPointsTemp5[i]);
                            }
                        }
                        else
                        {
                            // Otherwise the lead-in is 30 right of the last point if the first
                            // lies further right, else 30 left. The last point then moves to the
                            // front, followed by first through the second-to-last point.
                            if (arrayPointsTemp5[0].X > arrayPointsTemp5[arrayPointsTemp5.Count - 1].X)
                            {
                                point1.X = arrayPointsTemp5[arrayPointsTemp5.Count - 1].X + 30;
                                point1.Y = arrayPointsTemp5[arrayPointsTemp5.Count - 1].Y;
                            }
                            else
                            {
                                point1.X = arrayPointsTemp5[arrayPointsTemp5.Count - 1].X - 30;
                                point1.Y = arrayPointsTemp5[arrayPointsTemp5.Count - 1].Y;
                            }
                            arrayPointsTemp1.Add(point1);
                            arrayPointsTemp1.Add(arrayPointsTemp5[arrayPointsTemp5.Count - 1]);
                            for (int i = 0; i < arrayPointsTemp5.Count - 1; i++)
                            {
                                arrayPointsTemp1.Add(arrayPointsTemp5[i]);
                            }
                        }

                    }
                    else
                    {
                        // First point not above the last: the lead-in is 30 left of the first
                        // point if it lies further right, 30 right if it lies further left, and
                        // halfway between them on Y at equal X.
                        if (arrayPointsTemp5[0].X > arrayPointsTemp5[arrayPointsTemp5.Count - 1].X)
                        {
                            point1.X = arrayPointsTemp5[0].X - 30;
                            point1.Y = arrayPointsTemp5[0].Y;
                        }
                        else if (arrayPointsTemp5[0].X == arrayPointsTemp5[arrayPointsTemp5.Count - 1].X)
                        {
                            point1.X = arrayPointsTemp5[0].X;
                            // Example for equal X: first (10,0), last (10,80) gives a lead-in of
                            // (10,40).
                            point1.Y = arrayPointsTemp5[0].Y + (arrayPointsTemp5[arrayPointsTemp5.Count - 1].Y - arrayPointsTemp5[0].Y) / 2;
                        }
                        else
                        {
                            point1.X = arrayPointsTemp5[0].X + 30;
                            point1.Y = arrayPointsTemp5[0].Y;
                        }
                        arrayPointsTemp1.Add(point1);
                        for (int i = 0; i < arrayPointsTemp5.Count; i++)
                        {
                            arrayPointsTemp1.Add(arrayPointsTemp5[i]);
                        }
                    }

                }
                else
                {
                    if (arrayPointsTemp5[0].R == 0)
                    {
                        arrayPointsTemp1.AddRange(arrayPointsTemp5);
                    }
                    else
                    {
                        arrayPointsTemp1.AddRange(arrayPointsTemp5);
                    }
                }
                return arrayPointsTemp1;
            }
            else//雕刻机走刀
            {
                // First point at the smallest key with the first two points straight: the lead-in
                // is two thirds along the first edge. Example: p0 (0,0), p1 (90,0) gives (60,0).
                // Points 1 to n-1 follow, and point 0 ends the list.
                if (firstPointKey[0] == arrayPointsTemp5[0].Y)
                {//从一开始小于0的那边开始走刀

                    if (arrayPointsTemp5[0].R == 0 && arrayPointsTemp5[1].R == 0)
                    {
                        point1 = new Position();
                        point1.X = arrayPointsTemp5[0].X + 2 * (arrayPointsTemp5[1].X - arrayPointsTemp5[0].X) / 3;
                        point1.Y = arrayPointsTemp5[0].Y + 2 * (arrayPointsTemp5[1].Y - arrayPointsTemp5[0].Y) / 3;
                        arrayPointsTemp1.Add(point1);
                        for (int i = 1; i < arrayPointsTemp5.Count; i++)
                        {
                            arrayPointsTemp1.Add(arrayPointsTemp5[i]);
                        }
                        arrayPointsTemp1.Add(arrayPointsTemp5[0]);
                    }
                    else
                    {
                        // A straight first point after an arc last point gets a lead-in two thirds
                        // of the way from last to first, one third of the closing edge short of
                        // the first point.
                        if (arrayPointsTemp5[0].R != 0)
                        {
                            arrayPointsTemp1.AddRange(arrayPointsTemp5);
                        }
                        else
                        {
                            Position tempPoint = new Position();
                            tempPoint.X = arrayPointsTemp5[arrayPointsTemp5.Count - 1].X + 2 * (arrayPointsTemp5[0].X - arrayPointsTemp5[arrayPointsTemp5.Count - 1].X) / 3;
                            tempPoint.Y = arrayPointsTemp5[arrayPointsTemp5.Count - 1].Y + 2 * (arrayPointsTemp5[0].Y - arrayPointsTemp5[arrayPointsTemp5.Count - 1].Y) / 3;
                            arrayPointsTemp1.Add(tempPoint);
                            arrayPointsTemp1.AddRange(arrayPointsTemp5);
                        }
                    }
                }
                else
                {//从一开始大于0的那边开始走刀
                    // Both ends straight: the lead-in is two thirds of the way from first toward
                    // last. Example: first (0,0), last (0,-60) gives (0,-40). The outline follows
                    // in order.
                    if (arrayPointsTemp5[0].R == 0 && arrayPointsTemp5[arrayPointsTemp5.Count - 1].R == 0)
                    {
                        point1 = new Position();
                        double valueX = arrayPointsTemp5[arrayPointsTemp5.Count - 1].X - arrayPointsTemp5[0].X;
                        double valueY = arrayPointsTemp5[arrayPointsTemp5.Count - 1].Y - arrayPointsTemp5[0].Y;
                        point1.X = arrayPointsTemp5[0].X + 2 * valueX / 3;
                        point1.Y = arrayPointsTemp5[0].Y + 2 * valueY / 3;
                        arrayPointsTemp1.Add(point1);
                        for (int i = 0; i < arrayPointsTemp5.Count; i++)
                        {
                            arrayPointsTemp1.Add(arrayPointsTemp5[i]);
                        }
                    }
                    else
                    {
                        if (arrayPointsTemp5[0].R != 0)
                        {
                            arrayPointsTemp1.AddRange(arrayPointsTemp5);
                        }
                        else
                        {
                            Position tempPoint = new Position();
                            tempPoint.X = arrayPointsTemp5[arrayPointsTemp5.Count - 1].X + 2 * (arrayPointsTemp5[0].X - arrayPointsTemp5[arrayPointsTemp5.Count - 1].X) / 3;
                            tempPoint.Y = arrayPointsTemp5[arrayPointsTemp5.Count - 1].Y + 2 * (arrayPointsTemp5[0].Y - arrayPointsTemp5[arrayPointsTemp5.Count - 1].Y) / 3;
                            arrayPointsTemp1.Add(tempPoint);
                            arrayPointsTemp1.AddRange(arrayPointsTemp5);
                        }
                    }
                }
                return arrayPointsTemp1;
            }
        }
        /// <summary>
        /// Rotates the outline to start at the first vertex whose neighbouring straight edge is
        /// long enough for a ramp of obliqueValue. It then puts a lead-in one third along the first
        /// edge in front and ends on the start vertex.
        /// </summary>
        public static List<Position> NewCutDirection(Dictionary<double, double> firstPoint, List<Position> oldpoints, string direction, string machine = "", double obliqueValue = 30)
        {
            // arrayPointsTemp2 is the caller's list itself. It is only read here; the result is
            // built in new lists.
            List<Position> arrayPointsTemp2 = oldpoints;

            int indexTemp1 = 0;
            List<Position> arrayPointsTemp7 = new List<Position>();
            // Scans vertices in order with wrapped neighbours and stops at the first match. A
            // vertex is skipped when it and both of its neighbours are arcs.
            for (int tempi = 0; tempi < arrayPointsTemp2.Count; tempi++)
            {
                Position start = new Position();
                Position end = new Position();
                Position transPoint = new Position();
                transPoint = arrayPointsTemp2[tempi];
                // At index 0 the code reads index 1, so at least two points are required.
                if (tempi == 0)
                {
                    end = arrayPointsTemp2[tempi + 1];
                    start = arrayPointsTemp2[arrayPointsTemp2.Count - 1];
                }
                else if (tempi == arrayPointsTemp2.Count - 1)
                {
                    end = arrayPointsTemp2[0];
                    start = arrayPointsTemp2[tempi - 1];
                }
                else
                {
                    end = arrayPointsTemp2[tempi + 1];
                    start = arrayPointsTemp2[tempi - 1];
                }


                if (end.R != 0 && start.R != 0 && transPoint.R != 0)
                {
                    ;
                }
                else
                {
                    // If the next point is straight, this vertex becomes the start when two thirds
                    // of the outgoing edge exceed obliqueValue. Example: obliqueValue 30 with an
                    // edge of 60 gives 40 > 30, so it is chosen; an edge of 45 gives exactly 30,
                    // so it is not.
                    if (end.R == 0)
                    {
                        double startEnd = Arc.Distance(transPoint, end);
                        if (2 * startEnd / 3 > obliqueValue)
                        {
                            indexTemp1 = tempi;
                            break;
                        }
                        else
                        {
                            // If the outgoing edge is too short and the previous point is
                            // straight, the previous vertex is chosen when two thirds of the
                            // incoming edge exceed obliqueValue. Index 0 wraps to the last index.
                            if (start.R == 0)
                            {
                                double startTrans = Arc.Distance(start, transPoint);
                                if (2 * startTrans / 3 > obliqueValue)
                                {
                                    indexTemp1 = (tempi == 0) ? (arrayPointsTemp2.Count - 1) : (tempi - 1);
                                    break;
                                }
                            }
                            else
                            {
                                // 两者都为圆弧，不处理
                            }
                        }
                    }
                    else if (start.R == 0)
                    {
                        // When only the previous point is straight, the full incoming length is
                        // compared, not two thirds of it.
                        double startTrans = Arc.Distance(start, transPoint);
                        if (startTrans > obliqueValue)
                        {
                            indexTemp1 = (tempi == 0) ? (arrayPointsTemp2.Count - 1) : (tempi - 1);
                            break;
                        }
                    }
                    else
                    {
                        // 两者都为圆弧，不处理
                    }
                }


            }
            // If no vertex qualifies, indexTemp1 stays 0 and the order is unchanged. Otherwise the
            // two loops rotate the list; for example, 5 points with indexTemp1 3 become 3,4,0,1,2.
            for (int i = indexTemp1; i < arrayPointsTemp2.Count; i++)
            {
                arrayPointsTemp7.Add(arrayPointsTemp2[i]);
            }
            for (int i = 0; i < indexTemp1; i++)
            {
                arrayPointsTemp7.Add(arrayPointsTemp2[i]);
            }

            List<Position> arrayPointsTemp1 = new List<Position>();//里面暂存转换后的一点集
            Position tempPoint = new Position();
            // The lead-in is one third along the first edge. Example: p0 (0,0), p1 (90,0) gives
            // (30,0). The rotated list needs at least two points.
            tempPoint.X = arrayPointsTemp7[0].X + 1 * (arrayPointsTemp7[1].X - arrayPointsTemp7[0].X) / 3;
            tempPoint.Y = arrayPointsTemp7[0].Y + 1 * (arrayPointsTemp7[1].Y - arrayPointsTemp7[0].Y) / 3;
            arrayPointsTemp1.Add(tempPoint);
            for (int i = 1; i < arrayPointsTemp7.Count; i++)
            {
                arrayPointsTemp1.Add(arrayPointsTemp7[i]);
            }
            // Point 0 itself appears only here at the end, so the path runs from the lead-in
            // around the outline and closes on the start vertex.
            arrayPointsTemp1.Add(arrayPointsTemp7[0]);
            return arrayPointsTemp1;
        }

        /// <summary>
        /// Replaces each unmarked arc vertex with two points from Arc.GetArcVert, the first
        /// carrying the centre and radius. Straight points pass through unchanged.
        /// </summary>
        public static List<Position> TranslatePoints(List<Position> points)
        {
            List<Position> tempPoints = new List<Position>();
            for (int i = 0; i < points.Count; i++)
            {
                Position end = new Position();
                Position transPoint = new Position();
                Position start = new Position();
                transPoint = points[i];
                // Here start is the next point and end the previous one, the reverse of the naming
                // in NewCutDirection. Index 0 wraps end to the last point, and the last index
                // wraps start to point 0.
                if (i == 0)
                {
                    start = points[i + 1];
                    end = points[points.Count - 1];
                }
                else if (i == points.Count - 1)
                {
                    start = points[0];
                    end = points[i - 1];
                }
                else
                {
                    start = points[i + 1];
                    end = points[i - 1];
                }

                // Straight vertices (R == 0) are added as they are.
                if (transPoint.R == 0)
                {
                    tempPoints.Add(transPoint);
                }
                else
                {
                    // For an A-marked arc, Arc.FindCircle1 is given the previous point, the arc
                    // point and the next point. The returned centre and the arc's radius are
                    // written to end, the previous point; nothing is added to tempPoints for this
                    // vertex.
                    if (transPoint.A == "A")
                    {
                        Position point = Arc.FindCircle1(end, transPoint, start);
                        end.R = transPoint.R;

                        end.CX = point.X;
                        end.CY = point.Y;
                    }
                    else
                    {
                        // Other arc points: Arc.PointArray gives three points around index i, and
                        // Arc.GetArcVert must return at least three, because the third is read as
                        // the centre.
                        List<Position> arrayTemp3 = Arc.PointArray(points, i);

                        //计算内部圆弧圆心
                        List<Position> arrayTemp4 = new List<Position>();
                        Arc.GetArcVert(arrayTemp3[0], arrayTemp3[1], arrayTemp3[2], arrayTemp4);
                        // The centre (third entry) and the radius are stored on the first tangent
                        // point. Only the first two entries are added, so one arc vertex becomes
                        // two output points.
                        arrayTemp4[0].CX = arrayTemp4[2].X;
                        arrayTemp4[0].CY = arrayTemp4[2].Y;
                        arrayTemp4[0].R = transPoint.R;
                        tempPoints.Add(arrayTemp4[0]);
                        tempPoints.Add(arrayTemp4[1]);
                    }
                }

            }
            return tempPoints;
        }
        /// <summary>
        /// Returns true when either side is at most spec. Example: spec "300", length "800", width
        /// "300" gives true because 300 &lt;= 300. Non-numeric text throws FormatException.
        /// </summary>
        public static bool JudgeMinPanel(string spec, string length, string width)
        {
            double spece = Convert.ToDouble(spec);
            double leng = Convert.ToDouble(length);
            double wid = Convert.ToDouble(width);
            // The comparison includes equality, so a panel exactly at the limit counts as small.
            if (leng <= spece || wid <= spece)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 磨头切割
        /// </summary>
        /// <param name="dis">磨头直径</param>
        /// <param name="safevalue">安全高度</param>
        /// <param name="drill">当前钻头信息</param>
        /// <param name="Single">单双拉，默认单拉</param>
        /// <param name="NegativeX">X轴取反</param>
        /// <param name="NegativeY">Y轴取反</param>
        public static void WriteMillingCutterNC(double dis, double safevalue, DataModel.CutModel.Drill drill, List<string> cncfile
            , string speed, string downspeed, string ptype, string thick, string Single = "", string NegativeX = "", string NegativeY = "")
        {
            // Note the swap: drill.YA is written as the X coordinate and drill.XA as Y in every
            // move below.
            double YA = Convert.ToDouble(drill.YA);
            double XA = Convert.ToDouble(drill.XA);
            double Depth = Convert.ToDouble(drill.Depth);
            double Diam = Convert.ToDouble(drill.Diam);
            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0000") + Single);
            // A hole wider than the tool is circled at radius (Diam - dis) / 2 around its centre.
            // An equal diameter gets a straight plunge. A smaller hole writes only the two
            // safe-height moves.
            if (Diam > dis)
            {
                // Example: Diam 35, dis 10, XA 100, YA 200 gives R 12.5, X1 200, Y1 87.5 and Y2
                // 112.5, so the circle is centred at (200,100) in output coordinates.
                double X1 = YA;
                double Y1 = XA - ((Diam - dis) / 2);
                double Y2 = XA + ((Diam - dis) / 2);
                double R = (Diam - dis) / 2;
                cncfile.Add(NCSetModel.G0 + " X" + NegativeX + X1.ToString("0.0000") + " Y" + NegativeY + Y1.ToString("0.0000") + Single);
                // Lower face: rapid to thick + 1, then feed to thick - Depth. For example, thick
                // 18 and Depth 5 write Z19.0000 then Z13.0000. Other faces rapid to Z 1.0000 and
                // feed to -Depth. The plunge uses downspeed; the arcs use speed.
                if (ptype == "板件下表面")
                {
                    cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToSingle(thick) + 1).ToString("0.0000") + Single);
                    cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToSingle(thick) - Depth).ToString("0.0000") + " F" + downspeed + Single);
                }
                else
                {
                    cncfile.Add(NCSetModel.G0 + " Z 1.0000" + Single);
                    cncfile.Add(NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + downspeed + Single);
                }
                // The two G3 half arcs with radius R go Y1 to Y2 and back to Y1 at the same X,
                // which makes one full circle. The G1 lines target the points just reached.
                cncfile.Add(NCSetModel.G3 + " X" + NegativeX + X1.ToString("0.0000") + " Y" + NegativeY + Y2.ToString("0.0000") + " " + NCSetModel.R + R.ToString("0.0000") + " F" + speed + Single);
                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + X1.ToString("0.0000") + " Y" + NegativeY + Y2.ToString("0.0000") + Single);
                cncfile.Add(NCSetModel.G3 + " X" + NegativeX + X1.ToString("0.0000") + " Y" + NegativeY + Y1.ToString("0.0000") + " " + NCSetModel.R + R.ToString("0.0000") + " F" + speed + Single);
                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + X1.ToString("0.0000") + " Y" + NegativeY + Y1.ToString("0.0000") + Single);
            }
            else if (Diam == dis)
            {
                // With equal diameters the tool moves to the hole centre and plunges, with no
                // lateral motion.
                cncfile.Add(NCSetModel.G0 + " X" + NegativeX + YA.ToString("0.0000") + " Y" + NegativeY + XA.ToString("0.0000") + Single);
                if (ptype == "板件下表面")
                {
                    cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToSingle(thick) + 1).ToString("0.0000") + Single);
                    cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToSingle(thick) - Depth).ToString("0.0000") + " F" + downspeed + Single);
                }
                else
                {
                    cncfile.Add(NCSetModel.G0 + " Z 1.0000" + Single);
                    cncfile.Add(NCSetModel.G1 + " Z-" + Depth.ToString("0.0000") + " F" + downspeed + Single);
                }
            }
            // This retract is written in all three diameter cases.
            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0000") + Single);
        }
        /// <summary>
        /// Cuts three sides of a rectangle that lies half a tool diameter outside the board. The
        /// tool is chosen from xmlDocMT by board thickness, with a tool change written when needed.
        /// Returns the tool model for the caller to pass in next time; when no Knife is configured
        /// for the thickness, frontCutModel comes back untouched and nothing is written.
        /// </summary>
        public static DorriVel.Model.CutToolModel EdgeMillingPanelCycle(DataModel.CutModel.Board border, XmlDocument xmldoc, XmlDocument xmlDocMT, List<string> cncfile, DorriVel.Model.CutToolModel frontCutModel, double addDepth, double safevalue, string linecutspreed, string type, string coordinate, string Single = "", string NegativeX = "", string NegativeY = "", string Level = "1")
        {
            DorriVel.Model.CutToolModel tempModel;
            // The XPath compares @Value as a number with the thickness formatted to one decimal.
            // For example, thickness "18" builds [@Value=18.0], which also matches Value "18" or
            // "18.00".
            XmlNode nodeSizeKnife = xmlDocMT.SelectSingleNode("Config/PanelThick/Var[@Value=" + Convert.ToSingle(border.thickness).ToString("0.0") + "]");
            XmlNode nodeKnife = nodeSizeKnife != null ? nodeSizeKnife.Attributes.GetNamedItem("Knife") : null;
            string Knife = nodeKnife != null ? nodeKnife.Value : "";//中刀
            // diam starts as the Knife value from the thickness table.
            float diam = Knife == "" ? 0 : Convert.ToSingle(Knife);
            string saveTool = "";
            if (Knife == "")
            {

                return frontCutModel;
            }
            // A tool change is written only when no tool is recorded or the recorded diameter
            // differs. The previous tool's EndCmd goes first when a model is recorded; with none,
            // a new model is made on this path.
            if (frontCutModel == null || frontCutModel.CutDiam == "" || (frontCutModel != null && frontCutModel.CutDiam != null && frontCutModel.CutDiam != "" && Convert.ToSingle(frontCutModel.CutDiam) != diam))
            {
                // A recorded model whose CutDiam is null matches none of these tests, so no change
                // is written and diam stays the Knife value.
                tempModel = new DorriVel.Model.CutToolModel();
                // Looks up a KnifeSet Var whose Func contains the keyword in the query and whose
                // Diam equals diam as a number.
                XmlNode cutNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Func,'开料') and @Diam=" + diam.ToString("0.0") + "]");
                tempModel.CutName = cutNode != null ? cutNode.Attributes.GetNamedItem("Knife").Value : "";
                tempModel.CutDiam = cutNode != null ? cutNode.Attributes.GetNamedItem("Diam").Value : "";
                // With no matching node, the name and diameter become "" and GetCutCommandInfo
                // leaves three empty command lists, which leads to the early return below.
                Common20171113.GetCutCommandInfo(tempModel, cutNode);
                if (tempModel.CutName != "")
                {
                    saveTool = tempModel.CutName;
                    if (frontCutModel != null)
                        cncfile.Add(frontCutModel.EndCmd);
                    else
                        frontCutModel = new DorriVel.Model.CutToolModel();
                    // Written in order: the new tool's front commands, the call line (CallTool,
                    // name and DataModel.AppSettings.Sigle), then its back commands. The empty
                    // label removes any @LableNCFile placeholder.
                    AddCmdInfo(tempModel.FrontCmdList, cncfile, "");
                    cncfile.Add(tempModel.CallTool + " " + tempModel.CutName + DataModel.AppSettings.Sigle);
                    AddCmdInfo(tempModel.BackCmdList, cncfile, "");
                    // frontCutModel is updated in place rather than replaced, so the object the
                    // caller holds now describes the new tool.
                    frontCutModel.CutName = tempModel.CutName;
                    frontCutModel.CutDiam = tempModel.CutDiam;
                    // Each list is created if missing or cleared if present, then refilled from
                    // tempModel, so old commands never remain.
                    if (frontCutModel.FrontCmdList == null)
                    {
                        frontCutModel.FrontCmdList = new List<string>();
                    }
                    else
                        frontCutModel.FrontCmdList.Clear();

                    if (frontCutModel.BackCmdList == null)
                    {
                        frontCutModel.BackCmdList = new List<string>();
                    }
                    else
                        frontCutModel.BackCmdList.Clear();

                    if (frontCutModel.EndCmdList == null)
                    {
                        frontCutModel.EndCmdList = new List<string>();
                    }
                    else
                        frontCutModel.EndCmdList.Clear();
                    frontCutModel.FrontCmdList.AddRange(tempModel.FrontCmdList);
                    frontCutModel.BackCmdList.AddRange(tempModel.BackCmdList);
                    frontCutModel.EndCmdList.AddRange(tempModel.EndCmdList);
                }
                //取消中刀，开料刀具编号等于1
                if (tempModel.CutName == "")
                {
                    return frontCutModel;
                }
                // From here diam is the Diam attribute of the chosen tool.
                diam = Convert.ToSingle(tempModel.CutDiam);
            }
            // Board length and width are parsed as float; non-numeric text throws FormatException.
            float length = Convert.ToSingle(border.length);
            float width = Convert.ToSingle(border.width);
            // Corners lie half a diameter outside the board. The path goes B, C, D. Example: diam
            // 10, length 2440, width 1220, coordinate "0" gives B (-5,1225), C (2445,1225), D
            // (2445,-5).
            PointF pointA = new PointF(-diam / 2, -diam / 2);
            PointF pointB = new PointF();
            PointF pointC = new PointF();
            PointF pointD = new PointF();
            // With coordinate "0", length runs along X and width along Y; any other value swaps
            // them.
            if (coordinate == "0")
            {
                pointB = new PointF(-diam / 2, width + diam / 2);
                pointC = new PointF(length + diam / 2, width + diam / 2);
                pointD = new PointF(length + diam / 2, -diam / 2);
            }
            else
            {
                pointB = new PointF(-diam / 2, length + diam / 2);
                pointC = new PointF(width + diam / 2, length + diam / 2);
                pointD = new PointF(width + diam / 2, -diam / 2);
            }
            // The cutter is lifted to safe height before the rapid to B.
            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
            string addDepthstr = addDepth.ToString("0.0");
            string thickDepthStr = "";
            // The depth rule matches EdgeMilling: lower face gives -addDepth when addDepth is
            // positive, otherwise the value as formatted; other faces give -(thickness + addDepth)
            // as default double text.
            if (type == "板件下表面")
            {
                thickDepthStr = addDepth > 0 ? "-" + addDepthstr : addDepthstr;
            }
            else
            {
                thickDepthStr = "-" + (Convert.ToDouble(border.thickness) + addDepth);
            }
            // The plunge happens at B, then two G1 moves feed to C and D at the current feed rate,
            // followed by a retract.
            cncfile.Add(NCSetModel.G0 + " X" + NegativeX + pointB.X.ToString("0.0") + " Y" + NegativeY + pointB.Y.ToString("0.0") + Single);
            cncfile.Add(NCSetModel.G1 + " Z" + thickDepthStr + " F" + linecutspreed + Single);
            cncfile.Add(NCSetModel.G1 + " X" + NegativeX + pointC.X.ToString("0.0") + " Y" + NegativeY + pointC.Y.ToString("0.0") + Single);
            cncfile.Add(NCSetModel.G1 + " X" + NegativeX + pointD.X.ToString("0.0") + " Y" + NegativeY + pointD.Y.ToString("0.0") + Single);

            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
            return frontCutModel;

        }

        /// <summary>
        /// Rounds X and Y to one decimal by formatting and parsing back; for example, 12.345
        /// becomes 12.3. Both steps use the current culture, so the round trip parses back what it
        /// wrote. R and A are copied; CX, CY and any other members are left at their defaults.
        /// </summary>
        public static Position GetPositionFormat(Position point)
        {
            string _X = point.X.ToString("0.0");
            string _Y = point.Y.ToString("0.0");
            // A returned point therefore has no arc centre, even if the input had one.
            return new Position() { X = Convert.ToDouble(_X), Y = Convert.ToDouble(_Y), R = point.R, A = point.A };
        }
        public static void StoreBoundaryValue(Dictionary<string, double> boundaryDic, List<Position> points)
        {
            // A null dictionary is ignored. An empty point list leaves the dictionary as it was.
            if (boundaryDic == null) return;
            foreach (var item in points)
            {
                //查询图形最大值，存储
                if (boundaryDic.Count != 4)
                {
                    // The first point seeds all four keys whenever the dictionary does not hold
                    // exactly four entries. It must start either empty or with exactly XMin, XMax,
                    // YMin and YMax; a partly filled dictionary that already has XMin throws
                    // ArgumentException here.
                    boundaryDic.Add("XMin", item.X);
                    boundaryDic.Add("XMax", item.X);
                    boundaryDic.Add("YMin", item.Y);
                    boundaryDic.Add("YMax", item.Y);
                }
                else
                {
                    //找最小的X值
                    if (boundaryDic["XMin"] > item.X) boundaryDic["XMin"] = item.X;
                    //找最大的X值
                    if (boundaryDic["XMax"] < item.X) boundaryDic["XMax"] = item.X;
                    //找最小的Y值
                    if (boundaryDic["YMin"] > item.Y) boundaryDic["YMin"] = item.Y;
                    //找最大的Y值
                    if (boundaryDic["YMax"] < item.Y) boundaryDic["YMax"] = item.Y;
                }
            }
        }
        /// <summary>
        /// 判断坐标两点如果距离大于设定距离的距离为true
        /// </summary>
        /// <param name="st"></param>
        /// <param name="et"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool JudgeDoublePointDistance(Position st, Position et, double value)
        {
            // Plain Euclidean distance, tested with strict greater-than. Example: (0,0) and (30,0)
            // with value 30 give false; (0,0) and (30,1) give true.
            double distance = Math.Sqrt(Math.Abs(st.X - et.X) * Math.Abs(st.X - et.X) + Math.Abs(st.Y - et.Y) * Math.Abs(st.Y - et.Y));
            if (distance > value)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取xmlnode节点属性值
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="name">属性名称</param>
        /// <returns></returns>
        public static string GetXmlNodeVar(XmlNode node, string name)
        {
            // Finds a child Var whose Name equals name. The name is put between single quotes in
            // the XPath, so a name containing a single quote produces an invalid expression and
            // SelectSingleNode throws.
            XmlNode temp = node.SelectSingleNode("Var[@Name='" + name + "']");
            if (temp == null)
            {
                return "";
            }
            // A missing Var child or a missing Value attribute both give "", so callers cannot
            // tell absent from empty.
            XmlNode temp1 = temp.Attributes.GetNamedItem("Value");
            if (temp1 == null)
            {
                return "";
            }
            return temp1.Value;
        }
        /// <summary>
        /// 获取xmlnode节点属性值
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="attr">属性名称</param>
        /// <returns></returns>
        public static string GetXmlNodeAttrValue(XmlNode node, string attr)
        {
            // A missing attribute gives "" rather than null. node and its attribute collection
            // must not be null.
            XmlNode temp = node.Attributes.GetNamedItem(attr);
            if (temp != null)
            {
                return temp.Value;
            }
            return "";
        }
        /// <summary>
        /// 获取刀具命令行数
        /// </summary>
        /// <param name="cutToolModel"></param>
        /// <param name="cutNode"></param>
        public static void GetCutCommandInfo(DorriVel.Model.CutToolModel cutToolModel, XmlNode cutNode)
        {
            // All three lists are replaced with new empty ones first. A null cutNode still leaves
            // the model with usable empty lists, and any earlier commands are discarded.
            cutToolModel.FrontCmdList = new List<string>();
            cutToolModel.BackCmdList = new List<string>();
            cutToolModel.EndCmdList = new List<string>();
            if (cutNode == null)
                return;
            // QZ commands fill FrontCmdList, HZ commands BackCmdList and End commands EndCmdList,
            // each trimmed and kept in document order. A Command element without a Value attribute
            // throws NullReferenceException.
            XmlNodeList list = cutNode.SelectNodes("QZ/Command");
            foreach (var item in list)
            {
                XmlNode node = item as XmlNode;
                string tempCmd = node.Attributes.GetNamedItem("Value").Value;
                cutToolModel.FrontCmdList.Add(tempCmd.Trim());
            }
            XmlNodeList hzlist = cutNode.SelectNodes("HZ/Command");
            foreach (var item in hzlist)
            {
                XmlNode node = item as XmlNode;
                string tempCmd = node.Attributes.GetNamedItem("Value").Value;
                cutToolModel.BackCmdList.Add(tempCmd.Trim());
            }
            XmlNodeList endlist = cutNode.SelectNodes("End/Command");
            foreach (var item in endlist)
            {
                XmlNode node = item as XmlNode;
                string tempCmd = node.Attributes.GetNamedItem("Value").Value;
                cutToolModel.EndCmdList.Add(tempCmd.Trim());
            }
        }

        /// <summary>
        /// 添加刀具命令行
        /// </summary>
        /// <param name="cmdList"></param>
        /// <param name="cncfiles"></param>
        /// <param name="lablename"></param>
        public static void AddCmdInfo(List<string> cmdList, List<string> cncfiles, string lablename)
        {
            // Appends the commands in order. Every occurrence of @LableNCFile is replaced with
            // lablename, so passing "" removes the placeholder. A null cmdList throws.
            foreach (var item in cmdList)
            {
                // Lines without the placeholder are copied unchanged.
                if (item.Contains("@LableNCFile"))
                {
                    var temp = item.Replace("@LableNCFile", lablename);
                    cncfiles.Add(temp);
                }
                else
                {
                    cncfiles.Add(item);
                }
            }
        }
        public static void WriteCNCNew(List<Position> expandArray, List<string> cncfile, DataModel.CutModel.Panel panel, bool isMinPanel, double safevalue, double obliqueValue, double oneCutDepth, double twoCutDepth, double thick, string lscutspreed, string cyclecutspreed, string linecutspreed, double addDepth, string ptype, string cutDirection = "顺时针", string indexCut = "1", string Single = "", string NegativeX = "", string NegativeY = "")
        {
            // NegFlag is true when both axes are mirrored or neither is. Mirroring exactly one
            // axis reverses the turning sense of every arc, so in that case G2 and G3 are swapped
            // below.
            bool NegFlag = false;
            if ((NegativeX == "-" && NegativeY == "-") || ((NegativeX == "" && NegativeY == "")))
            {
                NegFlag = true;
            }
            // The sign of areaValue is multiplied into every arc test, so the G2 or G3 choice
            // depends on both the local arc and the orientation of the whole outline.
            double areaValue = Arc.Get_Pline_Area(expandArray);
            List<Position> pointsArray = new List<Position>();
            Position middlePoint = new Position();
            // The loop starts at 1 with start as the previous point, so each pass writes the
            // segment ending at transPoint. A list with fewer than two points writes nothing. With
            // exactly two points, the first iteration is also the last.
            for (int i = 1; i < expandArray.Count; i++)
            {
                Position start = new Position();
                Position transPoint = expandArray[i];
                Position end = new Position();
                // The last index wraps end to point 0, which lets the closing segment be written
                // below.
                if (i == expandArray.Count - 1)
                {
                    start = expandArray[i - 1];
                    end = expandArray[0];
                }
                else
                {
                    start = expandArray[i - 1];
                    end = expandArray[i + 1];
                }
                //偏移后剖线处理
                if (i == 1)
                {
                    // Only on the first iteration: retract, then rapid to point 0. These X and Y
                    // values are raw double text, not one-decimal strings.
                    cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                    cncfile.Add(NCSetModel.G0 + " X" + NegativeX + start.X + " Y" + NegativeY + start.Y + Single);
                    if (start.R == 0)
                    {
                        if (isMinPanel)  /**********************小板件*************************/
                        {
                            // On the first pass for a small panel, the ramp reaches only
                            // oneCutDepth. For example, thick 18 and oneCutDepth 10.8 write Z7.2
                            // on the lower face, or Z-10.8 otherwise.
                            if (indexCut == "1")//小板件侧铣第一刀
                            {
                                // Ramp entry: the cutter descends while moving obliqueValue - 1
                                // along the first edge, then moves one more unit at line speed.
                                // Example: start (0,0), next (100,0), obliqueValue 30 ramps to
                                // (29,0) and then moves to (30,0). That last point is kept in
                                // middlePoint for the closing move.
                                double radian = Math.Atan2(transPoint.Y - start.Y, transPoint.X - start.X);
                                double tempDataX1 = start.X + (obliqueValue - 1) * Math.Cos(radian);
                                double tempDataY1 = start.Y + (obliqueValue - 1) * Math.Sin(radian);
                                double tempDataX = start.X + (obliqueValue) * Math.Cos(radian);
                                double tempDataY = start.Y + (obliqueValue) * Math.Sin(radian);
                                middlePoint.X = tempDataX;
                                middlePoint.Y = tempDataY;
                                if (ptype == "板件下表面")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + Single);
                                    cncfile.Add(NCSetModel.G1 + " Z" + thick.ToString("0.0") + " F" + lscutspreed + Single);
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX1.ToString("0.0") + " Y" + NegativeY + tempDataY1.ToString("0.0") + " Z" + (thick - oneCutDepth).ToString("0.0") + " F" + lscutspreed + Single);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + (2.2).ToString("0.0") + Single);
                                    cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed + Single);
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX1.ToString("0.0") + " Y" + NegativeY + tempDataY1.ToString("0.0") + " Z-" + oneCutDepth.ToString("0.0") + " F" + lscutspreed + Single);
                                }
                                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX.ToString("0.0") + " Y" + NegativeY + tempDataY.ToString("0.0") + " F" + linecutspreed + Single);
                            }
                            else//小板件侧铣第二刀
                            {
                                // On the second pass there is no 2.2 approach or surface touch.
                                // The ramp descends from the safe height reached above directly to
                                // full depth.
                                double radian = Math.Atan2(transPoint.Y - start.Y, transPoint.X - start.X);
                                double tempDataX1 = start.X + (obliqueValue - 1) * Math.Cos(radian);
                                double tempDataY1 = start.Y + (obliqueValue - 1) * Math.Sin(radian);
                                double tempDataX = start.X + (obliqueValue) * Math.Cos(radian);
                                double tempDataY = start.Y + (obliqueValue) * Math.Sin(radian);
                                middlePoint.X = tempDataX;
                                middlePoint.Y = tempDataY;
                                // Full depth is -addDepth on the lower face and -(thick +
                                // addDepth) otherwise. For example, thick 18 and addDepth 0.3 give
                                // -18.3.
                                double z = 0;
                                if (ptype == "板件下表面")
                                {
                                    z = -addDepth;
                                }
                                else
                                {
                                    z = -(thick + addDepth);
                                }
                                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX1.ToString("0.0") + " Y" + NegativeY + tempDataY1.ToString("0.0") + " Z" + z.ToString("0.0") + " F" + lscutspreed + Single);
                                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX.ToString("0.0") + " Y" + NegativeY + tempDataY.ToString("0.0") + " F" + linecutspreed + Single);
                            }
                        }
                        else
                        {
                            /**********************普通板件*************************/
                            double radian = Math.Atan2(transPoint.Y - start.Y, transPoint.X - start.X);
                            // Regular panels ramp to full depth in one pass, using the same depth
                            // rule as the small-panel second pass, after a 2.2 approach and a feed
                            // to the surface.
                            double tempDataX1 = start.X + (obliqueValue - 1) * Math.Cos(radian);
                            double tempDataY1 = start.Y + (obliqueValue - 1) * Math.Sin(radian);
                            double tempDataX = start.X + (obliqueValue) * Math.Cos(radian);
                            double tempDataY = start.Y + (obliqueValue) * Math.Sin(radian);
                            middlePoint.X = tempDataX;
                            middlePoint.Y = tempDataY;
                            if (ptype == "板件下表面")
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + Single);
                                cncfile.Add(NCSetModel.G1 + " Z" + thick.ToString("0.0") + " F" + lscutspreed + Single);
                                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX1.ToString("0.0") + " Y" + NegativeY + tempDataY1.ToString("0.0")+ " Z-" + addDepth.ToString("0.0") + " F" + lscutspreed + Single);
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G0 + " Z2.2" + Single);
                                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed + Single);
                                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX1.ToString("0.0") + " Y" + NegativeY + tempDataY1.ToString("0.0") + " Z-" + (thick + addDepth).ToString("0.0") + " F" + lscutspreed + Single);
                            }
                            cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX.ToString("0.0") + " Y" + NegativeY + tempDataY.ToString("0.0") + " F" + linecutspreed + Single);
                        }
                        // The rest of the first edge is written with X and Y as raw double text,
                        // without F.
                        cncfile.Add(NCSetModel.G1 + " X" + NegativeX + transPoint.X + " Y" + NegativeY + transPoint.Y + Single);
                    }
                    else
                    {
                        // An arc first segment gets a vertical plunge at point 0 instead of a
                        // ramp. The arc then runs to transPoint with the start point's radius and
                        // the cyclecutspreed feed.
                        Position tempPosition = new Position() { X = start.CX, Y = start.CY };
                        middlePoint.X = start.X;
                        middlePoint.Y = start.Y;
                        // The third triangle point is the arc centre stored on start, so the
                        // area sign gives the arc sense, combined with the outline's area sign.
                        double tempF = Arc.GetTriArea(transPoint, start, tempPosition) * areaValue;
                        string tempStr = NCSetModel.G2;
                        if (NegFlag)
                        {
                            tempStr = tempF < 0 ? NCSetModel.G2 : NCSetModel.G3;
                        }
                        else
                        {
                            tempStr = tempF < 0 ? NCSetModel.G3 : NCSetModel.G2;
                        }
                        // The small-panel arc entry follows the same depth split: oneCutDepth on
                        // pass "1", and full depth from the current position on any other pass.
                        if (isMinPanel) /**********************小板件*************************/
                        {
                            if (indexCut == "1")//小板件侧铣第一刀
                            {
                                if (ptype == "板件下表面")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + Single);
                                    cncfile.Add(NCSetModel.G1 + " Z" + thick.ToString("0.0") + " F" + lscutspreed + Single);
                                    cncfile.Add(NCSetModel.G1 + " Z" + (thick - oneCutDepth).ToString("0.0") + Single);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z2.2" + Single);
                                    cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed + Single);
                                    cncfile.Add(NCSetModel.G1 + " Z-" + oneCutDepth.ToString("0.0") + Single);
                                }
                                cncfile.Add(tempStr + " X" + NegativeX + transPoint.X.ToString("0.0") + " Y" + NegativeY + transPoint.Y.ToString("0.0") + " " + NCSetModel.R + start.R.ToString("0.0") + " F" + cyclecutspreed + Single);
                            }
                            else//小板件侧铣第二刀
                            {
                                if (ptype == "板件下表面")
                                {
                                    cncfile.Add(NCSetModel.G1 + " Z-" + addDepth.ToString("0.0") + " F" + lscutspreed + Single);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G1 + " Z-" + (thick + addDepth).ToString("0.0") + " F" + lscutspreed + Single);
                                }
                                cncfile.Add(tempStr + " X" + NegativeX + transPoint.X.ToString("0.0") + " Y" + NegativeY + transPoint.Y.ToString("0.0") + " " + NCSetModel.R + start.R.ToString("0.0") + " F" + cyclecutspreed + Single);
                            }
                        }
                        else
                        {
                            /**********************普通板件*************************/
                            if (ptype == "板件下表面")
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + Single);
                                cncfile.Add(NCSetModel.G1 + " Z" + thick.ToString("0.0") + " F" + lscutspreed + Single);
                                cncfile.Add("Z-" + addDepth.ToString("0.0") + Single);
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G0 + " Z2.2" + Single);
                                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed + Single);
                                cncfile.Add("Z-" + (thick + addDepth).ToString("0.0") + Single);
                            }
                            cncfile.Add(tempStr + " X" + NegativeX + transPoint.X.ToString("0.0") + " Y" + NegativeY + transPoint.Y.ToString("0.0") + " " + NCSetModel.R + start.R.ToString("0.0") + " F" + cyclecutspreed + Single);
                        }
                    }
                }
                else
                {
                    // Later segments: a straight start point writes a G1 to transPoint without F.
                    // An arc start point writes G2 or G3 by the same sign rule, with start.R and
                    // cyclecutspreed.
                    if (start.R == 0)
                    {
                        cncfile.Add(NCSetModel.G1 + " X" + NegativeX + transPoint.X + " Y" + NegativeY + transPoint.Y + Single);
                    }
                    else
                    {
                        Position tempPosition = new Position() { X = start.CX, Y = start.CY };
                        double tempF = Arc.GetTriArea(transPoint, start, tempPosition) * areaValue;
                        string tempStr = NCSetModel.G2;
                        if (NegFlag)
                        {
                            tempStr = tempF < 0 ? NCSetModel.G2 : NCSetModel.G3;
                        }
                        else
                        {
                            tempStr = tempF < 0 ? NCSetModel.G3 : NCSetModel.G2;
                        }
                        cncfile.Add(tempStr + " X" + NegativeX + transPoint.X.ToString("0.0") + " Y" + NegativeY + transPoint.Y.ToString("0.0") + " " + NCSetModel.R + start.R.ToString("0.0") + " F" + cyclecutspreed + Single);
                    }
                }
                // On the last point the closing segment back to point 0 is written. If it is
                // straight, the cutter then feeds on to middlePoint, cutting the ramped stretch
                // again at final depth. An arc closing uses transPoint's centre and radius and
                // ends at point 0.
                if (i == expandArray.Count - 1)
                {
                    if (transPoint.R == 0)
                    {
                        // For an arc start middlePoint is point 0, so the second move has no
                        // length.
                        cncfile.Add(NCSetModel.G1 + " X" + NegativeX + end.X + " Y" + NegativeY + end.Y + " F" + linecutspreed + Single);
                        cncfile.Add(NCSetModel.G1 + " X" + NegativeX + middlePoint.X + " Y" + NegativeY + middlePoint.Y + " F" + linecutspreed + Single);
                    }
                    else
                    {
                        Position tempPosition = new Position() { X = transPoint.CX, Y = transPoint.CY };
                        double tempF = Arc.GetTriArea(end, transPoint, tempPosition) * areaValue;
                        string tempStr = NCSetModel.G2;
                        if (NegFlag)
                        {
                            tempStr = tempF < 0 ? NCSetModel.G2 : NCSetModel.G3;
                        }
                        else
                        {
                            tempStr = tempF < 0 ? NCSetModel.G3 : NCSetModel.G2;
                        }
                        cncfile.Add(tempStr + " X" + NegativeX + end.X.ToString("0.0") + " Y" + NegativeY + end.Y.ToString("0.0") + " " + NCSetModel.R + transPoint.R.ToString("0.0") + " F" + cyclecutspreed + Single);
                    }
                    // Every contour ends with this retract, whatever isMinPanel and indexCut are.
                    cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                }
            }
        }
        public static void WriteCNC(List<Position> expandArray, List<string> cncfile, DataModel.CutModel.Panel panel, bool isMinPanel, double safevalue, double obliqueValue, double oneCutDepth, double twoCutDepth, double thick, string lscutspreed, string cyclecutspreed, string linecutspreed, double addDepth, string ptype, string cutDirection = "顺时针", string indexCut = "1", string Single = "", string NegativeX = "", string NegativeY = "")
        {
            // Uses the same NegFlag rule as WriteCNCNew: both axes mirrored or neither keeps the
            // arc sense, one mirrored axis swaps it.
            bool NegFlag = false;
            if ((NegativeX == "-" && NegativeY == "-") || ((NegativeX == "" && NegativeY == "")))
            {
                NegFlag = true;
            }
            // In this writer the arc sense comes from triangles of neighbouring outline points,
            // not from stored centres.
            double areaValue = Arc.Get_Pline_Area(expandArray);
            Position firstPoint1 = new Position();
            Position secondPoint = new Position();
            double tempR = 0;
            bool isArc = false;
            List<Position> tempPt = new List<Position>();
            Position tempPosition = new Position();
            // Walks every point from index 0. State carried to the last iteration: secondPoint
            // (point 1), isArc (point 0 is an arc), tempPt (tangent points of point 0) and
            // tempPosition (entry point for an A-marked start). The closing step reads these.
            for (int i = 0; i < expandArray.Count; i++)
            {
                Position transPoint = expandArray[i];
                Position start = new Position();
                Position end = new Position();
                // Here start is the next point and end the previous one. Index 0 reads index 1, so
                // at least two points are needed; the A-marked branches also read index 2.
                if (i == 0)
                {
                    start = expandArray[i + 1];
                    end = expandArray[expandArray.Count - 1];
                }
                else if (i == expandArray.Count - 1)
                {
                    start = expandArray[0];
                    end = expandArray[i - 1];
                }
                else
                {
                    start = expandArray[i + 1];
                    end = expandArray[i - 1];
                }

                // secondPoint copies point 1 so the ramp direction and the closing move can use it
                // later.
                if (i == 0)
                {
                    Position nextPoint = expandArray[i + 1];
                    secondPoint.X = nextPoint.X;
                    secondPoint.Y = nextPoint.Y;
                    secondPoint.R = nextPoint.R;
                    secondPoint.A = nextPoint.A;
                }
                // One-decimal text for the current point. The ".0" suffix is added only when the
                // formatted text has no '.', which happens under a culture whose decimal separator
                // is not '.'.
                string _SX = transPoint.X.ToString("0.0");
                string _SY = transPoint.Y.ToString("0.0");
                if (!_SX.Contains("."))
                {
                    _SX = _SX + ".0";
                }
                if (!_SY.Contains("."))
                {
                    _SY = _SY + ".0";
                }
                string _SR = transPoint.R.ToString("0.0");
                string _SA = transPoint.A;
                if (i == 0)
                {//第一点

                    /*******输出偏移后的第一点坐标*********/
                    firstPoint1.X = Convert.ToDouble(_SX);
                    // firstPoint1 holds the rounded first point.
                    firstPoint1.Y = Convert.ToDouble(_SY);
                    firstPoint1.R = Convert.ToDouble(_SR);
                    firstPoint1.A = _SA;
                    // Point 0 straight: either it goes directly into an arc when point 1 is
                    // A-marked, or it is entered with a ramp like in WriteCNCNew.
                    if (transPoint.R == 0)
                    {

                        // When point 1 is A-marked, the cutter plunges vertically at point 0 and
                        // writes one arc from point 0 to point 2 with point 1's radius. Point 1 is
                        // the arc's middle, not an endpoint.
                        if (start.A == "A")
                        {//当偏移点为直线，前一点为圆弧（A角属性）
                            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                            cncfile.Add(NCSetModel.G0 + " X" + NegativeX + _SX + " Y" + NegativeY + _SY + Single);
                            if (ptype == "板件下表面")
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + Single);
                                cncfile.Add(NCSetModel.G1 + " Z" + thick.ToString("0.0") + " F" + lscutspreed + Single);
                                // On the lower face this descends to -addDepth, as the other
                                // lower-face branches do.
                                cncfile.Add(NCSetModel.G1 + " Z-" + addDepth.ToString("0.0") + " F" + lscutspreed + Single);
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G0 + " Z2.2" + Single);
                                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed + Single);
                                cncfile.Add(NCSetModel.G1 + " Z-" + (thick + addDepth).ToString("0.0") + " F" + lscutspreed + Single);
                            }
                            // The sign comes from the triangle point 0, point 1, point 2
                            // multiplied by the outline's area sign, then flipped when NegFlag is
                            // false.
                            double tempF = Arc.GetTriArea(transPoint, start, expandArray[2]) * areaValue;
                            string tempStr = NCSetModel.G2;
                            if (NegFlag)
                            {
                                tempStr = tempF < 0 ? NCSetModel.G2 : NCSetModel.G3;
                            }
                            else
                            {
                                tempStr = tempF < 0 ? NCSetModel.G3 : NCSetModel.G2;
                            }

                            cncfile.Add(tempStr + " X" + NegativeX + expandArray[2].X.ToString("0.0") + " Y" + NegativeY + expandArray[2].Y.ToString("0.0") + " " + NCSetModel.R + start.R.ToString("0.0") + " F" + cyclecutspreed + Single);
                        }
                        else
                        {
                            // For ramped entries, small panels split the depth by indexCut exactly
                            // as in WriteCNCNew, and regular panels go to full depth in one ramp.
                            if (isMinPanel)  /**********************小板件*************************/
                            {
                                if (indexCut == "1")//小板件侧铣第一刀
                                {
                                    // The ramp runs from point 0 toward point 1. Example: point 0
                                    // (0,0), point 1 (0,200), obliqueValue 30 ramps to (0,29) and
                                    // then moves to (0,30).
                                    double radian = Math.Atan2(secondPoint.Y - transPoint.Y, secondPoint.X - transPoint.X);
                                    double tempDataX1 = transPoint.X + (obliqueValue - 1) * Math.Cos(radian);
                                    double tempDataY1 = transPoint.Y + (obliqueValue - 1) * Math.Sin(radian);
                                    double tempDataX = transPoint.X + (obliqueValue) * Math.Cos(radian);
                                    double tempDataY = transPoint.Y + (obliqueValue) * Math.Sin(radian);
                                    cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                                    cncfile.Add(NCSetModel.G0 + " X" + NegativeX + _SX + " Y" + NegativeY + _SY + Single);
                                    if (ptype == "板件下表面")
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + Single);
                                        cncfile.Add(NCSetModel.G1 + " Z" + thick.ToString("0.0") + " F" + lscutspreed + Single);
                                        cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX1.ToString("0.0") + " Y" + NegativeY + tempDataY1.ToString("0.0") + " Z" + (thick - oneCutDepth).ToString("0.0") + " F" + lscutspreed + Single);
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + (2.2).ToString("0.0") + Single);
                                        cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed + Single);
                                        cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX1.ToString("0.0") + " Y" + NegativeY + tempDataY1.ToString("0.0") + " Z-" + oneCutDepth.ToString("0.0") + " F" + lscutspreed + Single);
                                    }
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX.ToString("0.0") + " Y" + NegativeY + tempDataY.ToString("0.0") + " F" + linecutspreed + Single);
                                }
                                else//小板件侧铣第二刀
                                {
                                    // The second pass writes no safe-height move or rapid. It
                                    // ramps from wherever the first pass left the cutter, because
                                    // the closing step below retracts small panels only on pass
                                    // "2".
                                    double radian = Math.Atan2(secondPoint.Y - transPoint.Y, secondPoint.X - transPoint.X);
                                    double tempDataX1 = transPoint.X + (obliqueValue - 1) * Math.Cos(radian);
                                    double tempDataY1 = transPoint.Y + (obliqueValue - 1) * Math.Sin(radian);
                                    double tempDataX = transPoint.X + (obliqueValue) * Math.Cos(radian);
                                    double tempDataY = transPoint.Y + (obliqueValue) * Math.Sin(radian);
                                    double z = 0;
                                    if (ptype == "板件下表面")
                                    {
                                        z = -addDepth;
                                    }
                                    else
                                    {
                                        z = -(thick + addDepth);
                                    }
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX1.ToString("0.0") + " Y" + NegativeY + tempDataY1.ToString("0.0") + " Z" + z.ToString("0.0") + " F" + lscutspreed + Single);
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX.ToString("0.0") + " Y" + NegativeY + tempDataY.ToString("0.0") + " F" + linecutspreed + Single);
                                }
                            }
                            else
                            {
                                /**********************普通板件*************************/
                                double radian = Math.Atan2(secondPoint.Y - transPoint.Y, secondPoint.X - transPoint.X);
                                // The regular-panel ramp matches the small-panel first pass except
                                // that it goes to full depth.
                                double tempDataX1 = transPoint.X + (obliqueValue - 1) * Math.Cos(radian);
                                double tempDataY1 = transPoint.Y + (obliqueValue - 1) * Math.Sin(radian);
                                double tempDataX = transPoint.X + (obliqueValue) * Math.Cos(radian);
                                double tempDataY = transPoint.Y + (obliqueValue) * Math.Sin(radian);
                                cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                                cncfile.Add(NCSetModel.G0 + " X" + NegativeX + _SX + " Y" + NegativeY + _SY + Single);
                                if (ptype == "板件下表面")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + Single);
                                    cncfile.Add(NCSetModel.G1 + " Z" + thick.ToString("0.0") + " F" + lscutspreed + Single);
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX1.ToString("0.0") + " Y" + NegativeY + tempDataY1.ToString("0.0") + " Z-" + addDepth.ToString("0.0") + " F" + lscutspreed + Single);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z2.2" + Single);
                                    cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed + Single);
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX1.ToString("0.0") + " Y" + NegativeY + tempDataY1.ToString("0.0") + " Z-" + (thick + addDepth).ToString("0.0") + " F" + lscutspreed + Single);

                                }

                                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX.ToString("0.0") + " Y" + NegativeY + tempDataY.ToString("0.0") + " F" + linecutspreed + Single);
                            }
                        }
                    }
                    else
                    {
                        // isArc tells the closing step that point 0 was an arc, so it returns to
                        // the arc's entry point instead of point 0.
                        isArc = true;
                        List<Position> arrayTemp3 = Arc.PointArray(expandArray, i);
                        // Point 0 is handled only when Arc.PointArray returns exactly three
                        // points. Any other count writes no entry moves for it.
                        if (arrayTemp3.Count == 3)
                        {
                            if (_SA == null || _SA == "")
                            {
                                // For an unmarked arc, the tangent points from Arc.GetArcVert are
                                // kept in tempPt. The cutter enters at the first tangent point and
                                // arcs to the second with radius |R|, and the closing step returns
                                // to tempPt[0].
                                List<Position> arrayTemp4 = new List<Position>();
                                Arc.GetArcVert(arrayTemp3[0], arrayTemp3[1], arrayTemp3[2], arrayTemp4);
                                double tempF = Arc.GetTriArea(arrayTemp3[1], arrayTemp3[0], arrayTemp3[2]) * areaValue;
                                string tempStr = NCSetModel.G2;
                                if (NegFlag)
                                {
                                    tempStr = tempF < 0 ? NCSetModel.G2 : NCSetModel.G3;
                                }
                                else
                                {
                                    tempStr = tempF < 0 ? NCSetModel.G3 : NCSetModel.G2;
                                }
                                // tempR keeps point 0's rounded radius; Math.Abs is applied when
                                // it is written.
                                tempPt.AddRange(arrayTemp4);
                                tempR = Convert.ToDouble(_SR);
                                //当交接段为圆弧，处理相同逻辑

                                if (arrayTemp4.Count == 3)
                                {
                                    if (isMinPanel) /**********************小板件*************************/
                                    {
                                        if (indexCut == "1")//小板件侧铣第一刀
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                                            cncfile.Add(NCSetModel.G0 + " X" + NegativeX + arrayTemp4[0].X.ToString("0.0") + " Y" + NegativeY + arrayTemp4[0].Y.ToString("0.0") + Single);

                                            if (ptype == "板件下表面")
                                            {
                                                cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + Single);
                                                cncfile.Add(NCSetModel.G1 + " Z" + thick.ToString("0.0") + " F" + lscutspreed + Single);
                                                cncfile.Add(NCSetModel.G1 + " Z" + (thick - oneCutDepth).ToString("0.0") + Single);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G0 + " Z2.2" + Single);
                                                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed + Single);
                                                cncfile.Add(NCSetModel.G1 + " Z-" + oneCutDepth.ToString("0.0") + Single);
                                            }
                                            cncfile.Add(tempStr + " X" + NegativeX + arrayTemp4[1].X.ToString("0.0") + " Y" + NegativeY + arrayTemp4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(tempR).ToString("0.0") + " F" + cyclecutspreed + Single);
                                        }
                                        else//小板件侧铣第二刀
                                        {
                                            if (ptype == "板件下表面")
                                            {
                                                cncfile.Add(NCSetModel.G1 + " Z-" + addDepth.ToString("0.0") + " F" + lscutspreed + Single);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G1 + " Z-" + (thick + addDepth).ToString("0.0") + " F" + lscutspreed + Single);
                                            }
                                            cncfile.Add(tempStr + " X" + NegativeX + arrayTemp4[1].X.ToString("0.0") + " Y" + NegativeY + arrayTemp4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(tempR).ToString("0.0") + " F" + cyclecutspreed + Single);
                                        }

                                    }
                                    else
                                    {
                                        /**********************普通板件*************************/
                                        cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                                        // Regular panels plunge vertically at the first tangent
                                        // point, with no ramp, before the arc.
                                        cncfile.Add(NCSetModel.G0 + " X" + NegativeX + arrayTemp4[0].X.ToString("0.0") + " Y" + NegativeY + arrayTemp4[0].Y.ToString("0.0") + Single);
                                        if (ptype == "板件下表面")
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + Single);
                                            cncfile.Add(NCSetModel.G1 + " Z" + thick.ToString("0.0") + " F" + lscutspreed + Single);
                                            cncfile.Add("Z-" + addDepth.ToString("0.0") + Single);
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z2.2" + Single);
                                            cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed + Single);
                                            cncfile.Add("Z-" + (thick + addDepth).ToString("0.0") + Single);
                                        }
                                        cncfile.Add(tempStr + " X" + NegativeX + arrayTemp4[1].X.ToString("0.0") + " Y" + NegativeY + arrayTemp4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(tempR).ToString("0.0") + " F" + cyclecutspreed + Single);
                                    }

                                }
                            }
                            else
                            {
                                // For an A-marked arc at point 0, the entry is
                                // Arc.getDoublePointCenterPoint of point 1 and point 2, kept in
                                // tempPosition. Only the approach and plunge are written here; the
                                // closing step feeds back to tempPosition.
                                tempPosition = Arc.getDoublePointCenterPoint(start, expandArray[2]);
                                cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                                cncfile.Add(NCSetModel.G0 + " X" + NegativeX + tempPosition.X.ToString("0.0") + " Y" + NegativeY + tempPosition.Y.ToString("0.0") + Single);
                                if (ptype == "板件下表面")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + Single);
                                    cncfile.Add(NCSetModel.G1 + " Z" + thick.ToString() + " F" + lscutspreed + Single);
                                    cncfile.Add("Z-" + addDepth.ToString("0.0") + Single);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z2.2" + Single);
                                    cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed + Single);
                                    cncfile.Add("Z-" + (thick + addDepth).ToString("0.0") + Single);
                                }
                            }
                        }
                    }


                }
                else
                {
                    // Later straight points: a G1 to the point with line speed, unless the
                    // previous point is A-marked, in which case the G1 has no F.
                    if (transPoint.R == 0)
                    {
                        if ((end.A == null || end.A == ""))
                        {
                            cncfile.Add(NCSetModel.G1 + " X" + NegativeX + _SX + " Y" + NegativeY + _SY + " F" + linecutspreed + Single);

                            // Closing from a straight last point, which depends on point 0. An
                            // unmarked arc at point 0 feeds to its first tangent point. An
                            // A-marked point 0 gets an arc to point 1 and then a feed to
                            // tempPosition. A straight point 0 gets a feed to point 0 and then
                            // obliqueValue along the first edge.
                            if (i == expandArray.Count - 1)//终点
                            {
                                if (start.R != 0)
                                {
                                    if (start.A == null || start.A == "")
                                    {
                                        // Point 0's tangent points are computed again from
                                        // Arc.PointArray and Arc.GetArcVert rather than read from
                                        // tempPt.
                                        List<Position> tempEndFirstPoint = Arc.PointArray(expandArray, 0);
                                        List<Position> arrayTemp2 = new List<Position>();
                                        Arc.GetArcVert(tempEndFirstPoint[0], tempEndFirstPoint[1], tempEndFirstPoint[2], arrayTemp2);
                                        cncfile.Add(NCSetModel.G1 + " X" + NegativeX + arrayTemp2[0].X.ToString("0.0") + " Y" + NegativeY + arrayTemp2[0].Y.ToString("0.0") + " F" + linecutspreed + Single);
                                        // Small panels retract here only on pass "2", so after
                                        // pass "1" the cutter stays down for the second pass.
                                        // Regular panels always retract.
                                        if (isMinPanel)
                                        {
                                            if (indexCut == "2")
                                            {
                                                cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                                            }
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                                        }
                                    }
                                    else
                                    {
                                        // The arc from the last point to point 1 uses point 0's
                                        // radius, and its sense comes from the triangle last
                                        // point, point 0, point 1. No retract follows on this
                                        // path.
                                        double tempF = Arc.GetTriArea(transPoint, start, expandArray[1]) * areaValue;
                                        string tempStr = NCSetModel.G2;
                                        if (NegFlag)
                                        {
                                            tempStr = tempF < 0 ? NCSetModel.G2 : NCSetModel.G3;
                                        }
                                        else
                                        {
                                            tempStr = tempF < 0 ? NCSetModel.G3 : NCSetModel.G2;
                                        }
                                        cncfile.Add(tempStr + " X" + NegativeX + expandArray[1].X.ToString("0.0") + " Y" + NegativeY + expandArray[1].Y.ToString("0.0") + " " + NCSetModel.R + start.R.ToString("0.0") + " F" + cyclecutspreed + Single);
                                        cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempPosition.X.ToString("0.0") + " Y" + NegativeY + tempPosition.Y.ToString("0.0") + " F" + linecutspreed + Single);
                                    }
                                }
                                else
                                {
                                    // Straight closing: feed to point 0, then obliqueValue along
                                    // the edge toward point 1, cutting the ramped stretch again at
                                    // final depth. Example: point 0 (0,0), point 1 (0,200),
                                    // obliqueValue 30 ends at (0,30).
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + start.X.ToString("0.0") + " Y" + NegativeY + start.Y.ToString("0.0") + " F" + linecutspreed + Single);
                                    double radian = Math.Atan2(secondPoint.Y - start.Y, secondPoint.X - start.X);
                                    double tempDataX = start.X + obliqueValue * Math.Cos(radian);
                                    double tempDataY = start.Y + obliqueValue * Math.Sin(radian);
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempDataX.ToString("0.0") + " Y" + NegativeY + tempDataY.ToString("0.0") + " F" + linecutspreed + Single);
                                    if (isMinPanel)
                                    {
                                        if (indexCut == "2")
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                                        }
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                                    }
                                }

                            }
                        }
                        else
                        {
                            cncfile.Add(NCSetModel.G1 + " X" + NegativeX + _SX + " Y" + NegativeY + _SY + Single);
                        }


                    }
                    else
                    {
                        /****************对终点偏移后偏移点为圆弧处理**********/
                        List<Position> arrayTemp3 = Arc.PointArray(expandArray, i);
                        // A later arc point is handled only when Arc.PointArray returns three
                        // points. Unmarked arcs get a feed to the first tangent point and then an
                        // arc to the second. A-marked arcs get one arc to the third returned
                        // point, using the radius text _SR.
                        if (arrayTemp3.Count == 3)
                        {
                            if (_SA == null || _SA == "")
                            {
                                // As at point 0, the tangent points come from Arc.GetArcVert, and
                                // both moves are written only when it returns exactly three
                                // points.
                                List<Position> arrayTemp4 = new List<Position>();
                                Arc.GetArcVert(arrayTemp3[0], arrayTemp3[1], arrayTemp3[2], arrayTemp4);
                                double tempF = Arc.GetTriArea(arrayTemp3[1], arrayTemp3[0], arrayTemp3[2]) * areaValue;
                                string tempStr = NCSetModel.G2;
                                if (NegFlag)
                                {
                                    tempStr = tempF < 0 ? NCSetModel.G2 : NCSetModel.G3;
                                }
                                else
                                {
                                    tempStr = tempF < 0 ? NCSetModel.G3 : NCSetModel.G2;
                                }
                                tempR = Convert.ToDouble(_SR);
                                if (arrayTemp4.Count == 3)
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + arrayTemp4[0].X.ToString("0.0") + " Y" + NegativeY + arrayTemp4[0].Y.ToString("0.0") + " F" + linecutspreed + Single);
                                    cncfile.Add(tempStr + " X" + NegativeX + arrayTemp4[1].X.ToString("0.0") + " Y" + NegativeY + arrayTemp4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(tempR).ToString("0.0") + " F" + cyclecutspreed + Single);
                                }
                            }
                            else
                            {
                                // For an A-marked arc, the radius is written as _SR, the
                                // one-decimal text, without Math.Abs.
                                double tempF = Arc.GetTriArea(arrayTemp3[1], arrayTemp3[0], arrayTemp3[2]) * areaValue;
                                string tempStr = NCSetModel.G2;
                                if (NegFlag)
                                {
                                    tempStr = tempF < 0 ? NCSetModel.G2 : NCSetModel.G3;
                                }
                                else
                                {
                                    tempStr = tempF < 0 ? NCSetModel.G3 : NCSetModel.G2;
                                }
                                cncfile.Add(tempStr + " X" + NegativeX + arrayTemp3[2].X.ToString("0.0") + " Y" + NegativeY + arrayTemp3[2].Y.ToString("0.0") + " " + NCSetModel.R + _SR + " F" + cyclecutspreed + Single);
                            }
                        }
                        // Closing from an arc last point. If point 0 was an unmarked arc, feed to
                        // tempPt[0]. If point 0 was A-marked, feed to tempPosition and retract. If
                        // point 0 was straight, feed through point 0 and point 1.
                        if (i == expandArray.Count - 1)
                        {
                            if (isArc)
                            {
                                // tempPt[0] exists only if point 0 took the unmarked-arc path with
                                // three tangent points; otherwise this index throws.
                                if (expandArray[0].A == null || expandArray[0].A == "")
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempPt[0].X.ToString("0.0") + " Y" + NegativeY + tempPt[0].Y.ToString("0.0") + " F" + linecutspreed + Single);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + NegativeX + tempPosition.X.ToString("0.0") + " Y" + NegativeY + tempPosition.Y.ToString("0.0") + " F" + linecutspreed + Single);
                                    cncfile.Add(NCSetModel.G0 + " Z" + safevalue.ToString("0.0") + Single);
                                }
                            }
                            else
                            {
                                // On this path no retract follows the two feeds.
                                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + expandArray[0].X.ToString("0.0") + " Y" + NegativeY + expandArray[0].Y.ToString("0.0") + " F" + linecutspreed + Single);
                                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + expandArray[1].X.ToString("0.0") + " Y" + NegativeY + expandArray[1].Y.ToString("0.0") + Single);
                            }
                        }
                    }
                }
            }


        }
        /// <summary>
        /// Rounds X, Y, CX, CY and R to one decimal, for example R 12.34 becomes 12.3. ArcCW is
        /// copied and A is not, which is the opposite of GetPositionFormat.
        /// </summary>
        public static Position FormatData(Position data)
        {
            return new Position()
            {
                X = Convert.ToDouble(data.X.ToString("0.0")),
                Y = Convert.ToDouble(data.Y.ToString("0.0")),
                CX = Convert.ToDouble(data.CX.ToString("0.0")),
                CY = Convert.ToDouble(data.CY.ToString("0.0")),
                R = Convert.ToDouble(data.R.ToString("0.0")),
                ArcCW = data.ArcCW
            };
        }
    }
}
