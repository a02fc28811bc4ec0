/*
 * Turns a panel's outline into G-code lines for a drilling and engraving CNC, and translates a cut
 * XML configuration into per-board G-code. WriteGuangLiDaCNC parses the outline, offsets it
 * according to its winding, orders it with Common.CutDirection, then walks the points once,
 * appending approach, plunge, line, arc and retract commands to the caller's list. A small panel
 * can be cut in two passes that share one list: the first pass leaves the tool down and the second
 * pass continues without a new approach. CutXmlTranslateBaoLongGCode reads the header and trailer
 * blocks and the cut direction from the config XML, then hands each board to CreateBaoLongGCode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using DorriVel.Drawing;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;
using System.Linq;
using DataModel;
using DataModel.CutModel;
using AutoCreateLabelImg;

namespace DorriVel.BLL
{
    public partial class DorriVel
    {
       #region 雕铣光利达排钻CNC程序处理

        /// <summary>
        /// Appends the toolpath for one panel to cncfile; nothing is returned. isMinPanel and
        /// indexCut select the pass: with indexCut "1" a small panel is cut to oneCutDepth and the
        /// tool stays down at the end, and with indexCut "2" it is cut to thick and then retracted.
        /// Other panels always go to thick with a full approach and retract. Coordinates are
        /// written with one decimal place, and the outline needs at least three points because
        /// pps1[1] and pps1[2] are indexed directly.
        /// </summary>
        private static void WriteGuangLiDaCNC(List<string> cncfile, DataModel.CutModel.Panel panel, double l, double w, bool isMinPanel, double aq, double obliqueValue, double oneCutDepth, double twoCutDepth, double thick, string lscutspreed, string cyclecutspreed, string linecutspreed,string cutDirection="顺时针",string indexCut = "1",double dis = 0)
        {
            // panel.Data holds ';'-separated outline entries, which Arc.getPointArray2 turns into
            // positions using the panel length l and width w.
            string[] lines = panel.Data.Split(';');
            List<Position> pps = Arc.getPointArray2(lines, l, w, true);

            // The sign of the polyline area depends on the winding direction. flag makes the
            // half-distance offset below act on the same side of the outline whichever way the
            // points run; for example, dis 6 gives an offset of 3 times flag.
            double area = Arc.Get_Pline_Area(pps);
            int flag = 1;
            if (area < 0)
                flag = -1;
            //重新计算offset值
            List<Position> pps2 = Arc.offset_ptarray(pps, true, dis * flag/2);
            //切割方向
            List<Position> pps1 = Common.CutDirection(pps2, cutDirection,"");

            Position ppsE = new Position();
            // Copy of the second outline point. At the closing straight segment it sets the
            // direction of the overlap run past the start point.
            Position ppsS = new Position();
            // Second outline point. It sets the heading of the ramped entry from the first point.
            Position ppsG = new Position();
            // Radius of the most recently cut arc; its absolute value is written as the R word.
            double rSum = 0;

            // Set only when the first point lies on an arc (R != 0). It decides how the last point
            // closes the loop.
            bool isExistArc = false;//是否存在弧度

            // Filled only from the first point's arc. intersections[0] is the entry point that the
            // loop returns to when it closes.
            List<Position> intersections = new List<Position>();//所有与圆的交点
            // Set only when the first point is a tagged arc point. The tool plunges here and
            // returns here at the end.
            Position center = new Position();//所有交点连线的中点

            // Each point is handled with its wrapped neighbours, so the outline is treated as
            // closed.
            for (int i = 0; i < pps1.Count; i++)
            {
                Position position = pps1[i];
                Position pt2 = new Position();
                Position pt3 = new Position();
                // pt2 is the next point and pt3 the previous one, wrapping at both ends. With 5
                // points, i = 0 gives pt2 = pps1[1] and pt3 = pps1[4], and i = 4 gives pt2 =
                // pps1[0] and pt3 = pps1[3].
                if (i == 0)
                {
                    pt2 = pps1[i + 1];
                    pt3 = pps1[pps1.Count - 1];
                }
                else if (i == pps1.Count - 1)
                {
                    pt2 = pps1[0];
                    pt3 = pps1[i - 1];
                }
                else
                {
                    pt2 = pps1[i + 1];
                    pt3 = pps1[i - 1];
                }

                //记录下首位两个点
                if (i == 0)
                {
                    // Only the first iteration sets ppsG and ppsS, so later points see the values
                    // taken from pps1[1].
                    ppsG = pps1[i + 1];

                    ppsS.X = ppsG.X;
                    ppsS.Y = ppsG.Y;
                    ppsS.R = ppsG.R;
                    ppsS.A = ppsG.A;
                }

                // The X and Y text is written into the G-code as is. The '.' checks append ".0"
                // when the formatted text has no '.'.
                string x = position.X.ToString("0.0");
                string y = position.Y.ToString("0.0");
                if (!x.Contains('.'))
                {
                    x += ".0";
                }
                if (!y.Contains('.'))
                {
                    y += ".0";
                }
                string r = position.R.ToString("0.0");
                string a = position.A;
                // The first point carries the whole entry: safe height aq, rapid to XY, rapid to
                // Z2.2, feed to Z0, then descend into the material.
                if (i == 0)//如果是循环的第一次
                {
                    ppsE.X = Convert.ToDouble(x);
                    ppsE.Y = Convert.ToDouble(y);
                    ppsE.R = Convert.ToDouble(r);
                    ppsE.A = a;

                    // The first point is on a straight segment.
                    if (position.R == 0)
                    {
                        // When the next point is tagged "A", the entry plunges straight down, and
                        // the arc from pps1[1] is cut at once to pps1[2] with pps1[1]'s radius.
                        if (pt2.A == "A")//如果这个点是圆弧起点
                        {
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                            cncfile.Add(NCSetModel.G0 + " X" + x + " Y" + y);
                            cncfile.Add(NCSetModel.G0 + " Z2.2");
                            cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                            // Only the first pass of a small panel stops at oneCutDepth; every
                            // other case goes straight to the full thickness.
                            cncfile.Add(NCSetModel.G1 + " Z-" + (isMinPanel && indexCut == "1" ? oneCutDepth : thick).ToString("0.0"));

                            //判断雕刻方向
                            double triArea = Arc.GetTriArea(position, pt2, pps1[2]);

                            // A positive triangle area is cut with G2 and a negative one with G3.
                            if (triArea > 0)
                            {
                                cncfile.Add(NCSetModel.G2 + " X" + pps1[2].X.ToString("0.0") + " Y" + pps1[2].Y.ToString("0.0") + " " + NCSetModel.R + pt2.R.ToString("0.0") + " F" + cyclecutspreed);
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G3 + " X" + pps1[2].X.ToString("0.0") + " Y" + pps1[2].Y.ToString("0.0") + " " + NCSetModel.R + pt2.R.ToString("0.0") + " F" + cyclecutspreed);
                            }

                        }
                        else
                        {
                            // Straight entries do not plunge vertically. The tool ramps down along
                            // the first segment toward ppsG, then runs on at cutting depth.
                            if (isMinPanel)
                            {
                                if (indexCut == "1")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                    cncfile.Add(NCSetModel.G0 + " X" + x + " Y" + y);
                                    cncfile.Add(NCSetModel.G0 + " Z2.2");
                                    cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                                    // Example: the point is (0,0), ppsG is (100,0) and
                                    // obliqueValue is 20. The angle is 0, so the ramp ends at
                                    // X19.0 Y0.0 at depth and the next move goes to X20.0 Y0.0.
                                    double angle = Math.Atan2(ppsG.Y - position.Y, ppsG.X - position.X);
                                    double cutX = position.X + (obliqueValue - 1) * Math.Cos(angle);
                                    double cutY = position.Y + (obliqueValue - 1) * Math.Sin(angle);

                                    double lineCutX = position.X + obliqueValue * Math.Cos(angle);
                                    double lineCutY = position.Y + obliqueValue * Math.Sin(angle);
                                    cncfile.Add(NCSetModel.G1 + " X" + cutX.ToString("0.0") + " Y" + cutY.ToString("0.0") + " Z-" + oneCutDepth.ToString("0.0") + " F" + lscutspreed);
                                    cncfile.Add(NCSetModel.G1 + " X" + lineCutX.ToString("0.0") + " Y" + lineCutY.ToString("0.0") + " F" + linecutspreed);
                                }
                                else
                                {
                                    // Second pass of a small panel: there is no rapid approach.
                                    // The first pass skipped its final retract, so the tool is
                                    // still down near the start, and it ramps from there to the
                                    // full thickness.
                                    double angle = Math.Atan2(ppsG.Y - position.Y, ppsG.X - position.X);
                                    double cutX = position.X + (obliqueValue - 1) * Math.Cos(angle);
                                    double cutY = position.Y + (obliqueValue - 1) * Math.Sin(angle);

                                    double lineCutX = position.X + obliqueValue * Math.Cos(angle);
                                    double lineCutY = position.Y + obliqueValue * Math.Sin(angle);
                                    cncfile.Add(NCSetModel.G1 + " X" + cutX.ToString("0.0") + " Y" + cutY.ToString("0.0") + " Z-" + thick.ToString("0.0") + " F" + lscutspreed);
                                    cncfile.Add(NCSetModel.G1 + " X" + lineCutX.ToString("0.0") + " Y" + lineCutY.ToString("0.0") + " F" + linecutspreed);
                                }
                            }
                            else
                            {
                                // A normal panel gets the full approach and a ramp straight to the
                                // full thickness in one pass.
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " X" + x + " Y" + y);
                                cncfile.Add(NCSetModel.G0 + " Z2.2");
                                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                                double angle = Math.Atan2(ppsG.Y - position.Y, ppsG.X - position.X);
                                double cutX = position.X + (obliqueValue - 1) * Math.Cos(angle);
                                double cutY = position.Y + (obliqueValue - 1) * Math.Sin(angle);

                                double lineCutX = position.X + obliqueValue * Math.Cos(angle);
                                double lineCutY = position.Y + obliqueValue * Math.Sin(angle);
                                cncfile.Add(NCSetModel.G1 + " X" + cutX.ToString("0.0") + " Y" + cutY.ToString("0.0") + " Z-" + thick.ToString("0.0") + " F" + lscutspreed);
                                cncfile.Add(NCSetModel.G1 + " X" + lineCutX.ToString("0.0") + " Y" + lineCutY.ToString("0.0") + " F" + linecutspreed);
                            }


                        }
                    }
                    else if (position.R != 0)
                    {
                        // The first point lies on an arc. The entry is made at a point computed
                        // for that arc, not at the raw first point.
                        isExistArc = true;

                        // Arc.PointArray builds the points around index i that describe the arc.
                        // Only a result of exactly three points is handled.
                        List<Position> PList = Arc.PointArray(pps1, i);

                        if (PList.Count == 3)
                        {
                            // An untagged arc point: Arc.GetArcVert fills newPList, whose first
                            // entry is the arc's entry point and whose second entry is the arc's
                            // end. The signed area of PList[1], PList[0], PList[2] picks G2 or G3.
                            if (a == null || a == "")
                            {
                                List<Position> newPList = new List<Position>();
                                Arc.GetArcVert(PList[0], PList[1], PList[2], newPList);
                                double TriAngle = Arc.GetTriArea(PList[1], PList[0], PList[2]);
                                intersections.AddRange(newPList);

                                // r is the one-decimal text of position.R, so rSum holds that
                                // rounded value.
                                rSum = Convert.ToDouble(r);

                                if (newPList.Count == 3)
                                {
                                    if (isMinPanel)
                                    {
                                        if (indexCut == "1")
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " X" + newPList[0].X.ToString("0.0") + " Y" + newPList[0].Y.ToString("0.0"));

                                            cncfile.Add(NCSetModel.G0 + " Z2.2");
                                            cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                                            // On the first pass the descent to oneCutDepth is
                                            // written without its own feed, so it runs at the
                                            // lscutspreed feed set on the line before.
                                            cncfile.Add(NCSetModel.G1 + " Z-" + oneCutDepth.ToString("0.0"));
                                            if (TriAngle > 0)
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + newPList[1].X.ToString("0.0") + " Y" + newPList[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(rSum).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G3 + " X" + newPList[1].X.ToString("0.0") + " Y" + newPList[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(rSum).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                        }
                                        else
                                        {
                                            // On the second pass of a small panel the tool is
                                            // still down, so it only deepens to thick in place
                                            // before the arc.
                                            cncfile.Add(NCSetModel.G1 + " Z-" + thick.ToString("0.0") + " F" + lscutspreed);
                                            if (TriAngle > 0)
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + newPList[1].X.ToString("0.0") + " Y" + newPList[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(rSum).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G3 + " X" + newPList[1].X.ToString("0.0") + " Y" + newPList[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(rSum).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            
                                        }
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " X" + newPList[0].X.ToString("0.0") + " Y" + newPList[0].Y.ToString("0.0"));

                                        cncfile.Add(NCSetModel.G0 + " Z2.2");
                                        cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                                        // This line has no G word, so on a modal controller it
                                        // runs as the G1 feed move from the previous line.
                                        cncfile.Add("Z-" + thick.ToString("0.0"));
                                        if (TriAngle > 0)
                                        {
                                            cncfile.Add(NCSetModel.G2 + " X" + newPList[1].X.ToString("0.0") + " Y" + newPList[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(rSum).ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G3 + " X" + newPList[1].X.ToString("0.0") + " Y" + newPList[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(rSum).ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                    }

                                }
                            }
                            else
                            {

                                // The first point is a tagged arc point. The tool enters at the
                                // midpoint of pps1[1] and pps1[2], and the closing branches return
                                // to this center.
                                center = Arc.getDoublePointCenterPoint(pt2, pps1[2]);

                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " X" + center.X.ToString("0.0") + " Y" + center.Y.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " Z2.2");
                                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                                cncfile.Add("Z-" + thick.ToString("0.0"));
                            }
                        }
                    }
                }
                else//如果不是第一个点
                {
                    // A later point on a straight segment is normally reached with a plain G1 line
                    // move.
                    if (position.R == 0)
                    {
                        // When the previous point carries a tag, the arc written at that point
                        // already ends here, so no line move is added for this point.
                        if (pt3.A == null || pt3.A == "")//如果这个点不是圆弧的终点
                        {
                            cncfile.Add(NCSetModel.G1 + " X" + x + " Y" + y + " F" + linecutspreed);
                            #region 如果是最后一个点
                            // The last point closes the outline back toward the start. Which close
                            // is used depends on how the first point was entered.
                            if (i == pps1.Count - 1)
                            {
                                // The start lies on an arc.
                                if (pt2.R != 0)//如果开头的点位于圆弧上
                                {                                  
                                    if (pt2.A == null || pt2.A == "")//如果开头的这个点也不是一个弧的 起始
                                    {
                                        // The first point's arc is rebuilt to find its entry
                                        // point, and the loop closes with a line to that point.
                                        List<Position> PList = Arc.PointArray(pps1, 0);
                                        List<Position> newPList = new List<Position>();
                                        Arc.GetArcVert(PList[0], PList[1], PList[2], newPList);
                                        cncfile.Add(NCSetModel.G1 + " X" + newPList[0].X.ToString("0.0") + " Y" + newPList[0].Y.ToString("0.0") + " F" + linecutspreed);

                                        // The retract is left out on a small panel's first pass so
                                        // that the second pass can continue from the tool's
                                        // current position.
                                        if (isMinPanel)
                                        {
                                            if (indexCut == "2")
                                            {
                                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                            }
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                        }
                                       
                                    }
                                    else//开头是圆弧的起点
                                    {
                                        // The closing arc runs from the last point to pps1[1] with
                                        // the start point's radius. The line to center then
                                        // returns to the plunge point used at entry.
                                        double triArea = Arc.GetTriArea(position, pt2, pps1[1]);
                                        if (triArea > 0)
                                        {
                                            cncfile.Add(NCSetModel.G2 + " X" + pps1[1].X.ToString("0.0") + " Y" + pps1[1].Y.ToString("0.0") + " " + NCSetModel.R + pt2.R.ToString("0.0") + " F" + cyclecutspreed);

                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G3 + " X" + pps1[1].X.ToString("0.0") + " Y" + pps1[1].Y.ToString("0.0") + " " + NCSetModel.R + pt2.R.ToString("0.0") + " F" + cyclecutspreed);

                                        }
                                        // No retract follows this return, whichever pass is being
                                        // cut.
                                        cncfile.Add(NCSetModel.G1 + " X" + center.X.ToString("0.0") + " Y" + center.Y.ToString("0.0") + " F" + linecutspreed);
                                    }
                                }
                                else//开头的点位于直线段
                                {
                                    //进闭合线段
                                    cncfile.Add(NCSetModel.G1 + " X" + pt2.X.ToString("0.0") + " Y" + pt2.Y.ToString("0.0") + " F" + linecutspreed);
                                    // After returning to the start, the tool runs obliqueValue
                                    // further along the first segment, toward ppsS, at full depth.
                                    // This recuts the stretch that was only ramped into on entry.
                                    double angle = Math.Atan2(ppsS.Y - pt2.Y, ppsS.X - pt2.X);
                                   

                                    // Example: start (0,0), ppsS (100,0), obliqueValue 20. The
                                    // overlap ends at X20.0 Y0.0, which is where the entry ramp
                                    // reached.
                                    double lineCutX = pt2.X + obliqueValue * Math.Cos(angle);
                                    double lineCutY = pt2.Y + obliqueValue * Math.Sin(angle);

                                    cncfile.Add(NCSetModel.G1 + " X" + lineCutX.ToString("0.0") + " Y" + lineCutY.ToString("0.0") + " F" + linecutspreed);

                                    if (isMinPanel)
                                    {
                                        if (indexCut == "2")
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                        }
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                    }
                                }

                            }
                            #endregion
                        }
                        else
                        { 
                            
                        }
                    }
                    else
                    {

                        // A later point on an arc is cut as a line to the arc's entry point
                        // followed by G2 or G3 to its end. Tagged arc points write nothing here.
                        List<Position> PList = Arc.PointArray(pps1, i);

                        if (PList.Count == 3)
                        {
                            if (a == null || a == "")
                            {
                                List<Position> newPList = new List<Position>();
                                Arc.GetArcVert(PList[0], PList[1], PList[2], newPList);
                                double TriAngle = Arc.GetTriArea(PList[1], PList[0], PList[2]);
                                // Unlike the first point, these arcs are not added to
                                // intersections, so the close can only return to the first arc's
                                // entry.
                                rSum = Convert.ToDouble(r);
                                if (newPList.Count == 3)
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + newPList[0].X.ToString("0.0") + " Y" + newPList[0].Y.ToString("0.0") + " F" + linecutspreed);

                                    if (TriAngle > 0)
                                    {
                                        cncfile.Add(NCSetModel.G2 + " X" + newPList[1].X.ToString("0.0") + " Y" + newPList[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(rSum).ToString("0.0") + " F" + cyclecutspreed);
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G3 + " X" + newPList[1].X.ToString("0.0") + " Y" + newPList[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(rSum).ToString("0.0") + " F" + cyclecutspreed);
                                    }
                                }


                            }
                            else
                            {


                            }

                        }
                        #region 如果是最后一个点
                        // Closing when the last point lies on an arc.
                        if (i == pps1.Count - 1)
                        {
                            // If the first point was on an arc, the loop closes at that arc's
                            // entry point or, for a tagged start, at center.
                            if (isExistArc)
                            {
                                if (pps1[0].A == null || pps1[0].A == "")
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + intersections[0].X.ToString("0.0") + " Y" + intersections[0].Y.ToString("0.0") + " F" + linecutspreed);
                                }
                                else
                                {
                                    // Only this tagged-start close retracts to aq. The
                                    // untagged-start close and the plain close return to the start
                                    // without a retract.
                                    cncfile.Add(NCSetModel.G1 + " X" + center.X.ToString("0.0") + " Y" + center.Y.ToString("0.0") + " F" + linecutspreed);

                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                }

                            }
                            else
                            {
                                // The first point was on a straight segment, so the loop closes
                                // with a direct line to it.
                                cncfile.Add(NCSetModel.G1 + " X" + pps1[0].X.ToString("0.0") + " Y" + pps1[0].Y.ToString("0.0") + " F" + linecutspreed);
                            }

                        }
                        #endregion
                    }

                    
                }
            }
        }
       

        #endregion

        #region 解析CutXml保利龙
        /// <summary>
        /// Reads the NC header and trailer blocks and the cut direction from xmldoc, runs
        /// Common.InitLostPanels on data with xmlDocMT, then calls CreateBaoLongGCode once per
        /// board. It returns silently, writing nothing, when any of the required config pieces is
        /// absent.
        /// </summary>
        public static void CutXmlTranslateBaoLongGCode(DataModel.CutModel.Config data, string CNCPath, double aq, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            // The early returns mean no board is processed when the config, its NCSetting node,
            // its CutDirection node or a non-empty Select attribute is missing.
            if (xmldoc == null)
                return;
            XmlNode xmlneedlesetting = xmldoc.SelectSingleNode("Config/NCSetting");
            if (xmlneedlesetting == null)
                return;
            // qz gathers the Value attribute of each QZ child, trimmed and ended with "\n", in
            // document order. For example, values "G90" and "G54" give "G90\nG54\n".
            String qz = "";
            foreach (XmlNode item in xmlneedlesetting.SelectSingleNode("QZ").ChildNodes)
            {
                XmlNode xn = item;
                String value = xn.Attributes.GetNamedItem("Value").Value;
                qz = qz + value.Trim() + "\n";
            }
            // hz starts with a newline, so its block begins on a fresh line after whatever
            // precedes it; each HZ value is then trimmed and newline-ended like qz.
            String hz = "\n";
            foreach (XmlNode item in xmlneedlesetting.SelectSingleNode("HZ").ChildNodes)
            {
                XmlNode xn = item;
                String value = xn.Attributes.GetNamedItem("Value").Value;
                hz = hz + value.Trim() + "\n";
            }
            XmlNode xn2 = xmldoc.SelectSingleNode("Config/CutDirection");
            if (xn2 == null) return;
            // select is the cut direction chosen in the config and is passed unchanged to every
            // board.
            String select = Common.GetXmlNodeAttrValue(xn2, "Select");
            if (select == "") return;

            string aaa = "";
            // InitLostPanels runs before the loop, so whatever it changes in data is already in
            // place when the boards are processed.
            Common.InitLostPanels(data, xmlDocMT);
            foreach (DataModel.CutModel.Board b in data.Board)
            {          
                // Boards are processed in the order of data.Board. Each call gets the same qz, hz,
                // select, output path and safe height aq, plus the always-empty aaa.
                CreateBaoLongGCode(b, qz, hz, aaa, CNCPath, aq, select, xmldoc, xmlDocMT);
            }
        }
        #endregion

       

    }

}
