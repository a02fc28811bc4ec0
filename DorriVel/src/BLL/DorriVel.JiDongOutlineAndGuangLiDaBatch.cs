/*
 * Builds CNC G-code text lines for a shaped glass panel outline and drives that generation for
 * every board from XML settings. WriteJiDongCNC turns the panel's semicolon-separated outline into
 * points. It offsets them by half of dis, orders them by cut direction, and walks them once. Point
 * 0 gets the approach and plunge, later corners get G1 moves, arcs get G2/G3 with an R word, and
 * the last point gets a closing move. Locals such as nextPt2, isLastArc, vedios and centerP are
 * set at point 0 and read at the last point, so the loop order matters.
 * CutXmlTranslateGuangLiDaGCode reads header, footer and cut direction from xmldoc, prepares
 * panels with Common.InitLostPanels, then calls CreateGuangLiDaGCode for each board.
 */
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DorriVel.Drawing;
using AutoCreateLabelImg;

using System.Drawing.Printing;
using System.Drawing.Imaging;
using DataModel;
using DataModel.CutModel;


namespace DorriVel.BLL
{
    /// <summary>
    /// 异形加工CNC代码
    /// </summary>
    public partial class DorriVel
    {



        #region 技东CNC码

        /// <summary>
        /// 技东CNC玻璃代码
        /// </summary>
        /// <param name="cncfile">代码存储列表</param>
        /// <param name="panel">玻璃板位段数据</param>
        /// <param name="l">玻璃长度</param>
        /// <param name="w">玻璃宽度</param>
        static void WriteJiDongCNC(List<string> cncfile, Panel panel, double l, double w, bool isMinPanel, double aq, double obliqueValue, double oneCutDepth, double twoCutDepth, double thick, string lscutspreed, string cyclecutspreed, string linecutspreed, string cutDirection = "顺时针", string indexCut = "1", double dis = 0)
        {
            // Each semicolon-separated entry of panel.Data is handed to Arc.getPointArray together
            // with the panel length and width to build the outline points.
            string[] strarray = panel.Data.Split(';');
            List<Position> ptslist = Arc.getPointArray(strarray, l, w);
            // The sign of the outline's area sets dirFlag, so the offset moves the same way
            // whichever winding the data uses; for example, an area of -5000 with dis 4 passes an
            // offset of -2.
            double area = Arc.Get_Pline_Area(ptslist);
            int dirFlag = 1;
            if (area < 0)
                dirFlag = -1;
            // Only half of dis is applied, and dis = 0 leaves the points at their positions; for
            // example, dis 6 on a positive-area outline offsets by 3.
            ptslist = Arc.offset_ptarray(ptslist, true, dis * dirFlag / 2);
            // All later indexing (point 0, point 1, point 2, the last point) refers to this
            // reordered list, not to the parsed one.
            List<Position> newDataArray = Common.CutDirection(ptslist, cutDirection);

            Position startPt = new Position();
            // Set once at i == 0 to the second point and kept for every later iteration. It gives
            // the direction of the lead-in ramp and of the final overrun past the start.
            Position nextPt2 = new Position();

            // radius holds the R of the arc being written; isLastArc records that point 0 carried
            // a radius, and the last point reads it to choose its closing move.
            double radius = 0;
            bool isLastArc = false;

            // vedios receives the arc vertices computed for point 0; the closing move at the last
            // point returns to vedios[0].
            List<Position> vedios = new List<Position>();
            // centerP is set at point 0 when that point has an A marker and is used both as the
            // entry position and as the final return position.
            Position centerP = new Position();
            // The loop assumes at least two points, since i == 0 reads index 1 and some branches
            // read index 2 directly.
            for (int i = 0; i < newDataArray.Count; i++)
            {

                // Neighbours wrap around the closed outline; with 4 points, i = 0 gets next 1 and
                // previous 3, and i = 3 gets next 0 and previous 2.
                Position pt = newDataArray[i];
                Position nextPt = new Position();
                Position nextPt1 = new Position();
                if (i == 0)
                {
                    nextPt = newDataArray[i + 1];
                    nextPt1 = newDataArray[newDataArray.Count - 1];
                }
                else if (i == newDataArray.Count - 1)
                {
                    nextPt = newDataArray[0];
                    nextPt1 = newDataArray[i - 1];
                }
                else
                {
                    nextPt = newDataArray[i + 1];
                    nextPt1 = newDataArray[i - 1];
                }

                if (i == 0)
                {
                    nextPt2 = newDataArray[i + 1];
                }

                // Coordinates are written with one decimal. The check below appends ".0" only when
                // the formatted text contains no '.' character.
                string Xstr = pt.X.ToString("0.0");
                string Ystr = pt.Y.ToString("0.0");
                if (!Xstr.Contains('.'))
                {
                    Xstr += ".0";
                }
                if (!Ystr.Contains('.'))
                {
                    Ystr += ".0";
                }
                // r is the radius rounded to one decimal, and a is the point's A marker; an empty
                // or null marker means an ordinary arc, "A" is handled separately.
                string r = pt.R.ToString("0.0");
                string a = pt.A;

                if (i == 0)
                {
                    // startPt stores point 0 as parsed back from its rounded text.
                    startPt.X = Convert.ToDouble(Xstr);
                    startPt.Y = Convert.ToDouble(Ystr);
                    startPt.R = Convert.ToDouble(r);
                    startPt.A = a;
                    // R == 0 means point 0 is a corner; otherwise the else branch treats it as the
                    // start of an arc.
                    if (pt.R == 0)
                    {
                        // A next point with A set to "A" is taken to begin an arc; the cut then
                        // plunges at the start and cuts straight to point 2 with the radius of nextPt.
                        if (nextPt.A == "A")
                        {
                            // Approach sequence used throughout: rapid to height aq, rapid over
                            // the start, rapid to Z2.2, feed to Z0, then plunge. On a small
                            // panel's first pass the plunge goes to oneCutDepth, otherwise to
                            // thick.
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                            cncfile.Add(NCSetModel.G0 + " X" + Xstr + " Y" + Ystr);
                            cncfile.Add(NCSetModel.G0 + " Z2.2");
                            cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                            cncfile.Add(NCSetModel.G1 + " Z-" + (isMinPanel && indexCut == "1" ? oneCutDepth : thick).ToString("0.0"));
                            // The sign of the triangle area between the start, the next point and
                            // point 2 picks the arc direction: positive gives G2, otherwise G3.
                            double mArea = Arc.GetTriArea(pt, nextPt, newDataArray[2]);
                            if (mArea > 0)
                            {
                                cncfile.Add(NCSetModel.G2 + " X" + newDataArray[2].X.ToString("0.0") + " Y" + newDataArray[2].Y.ToString("0.0") + " " + NCSetModel.R + nextPt.R.ToString("0.0") + " F" + cyclecutspreed);
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G3 + " X" + newDataArray[2].X.ToString("0.0") + " Y" + newDataArray[2].Y.ToString("0.0")
                             + " " + NCSetModel.R + nextPt.R.ToString("0.0") + " F" + cyclecutspreed);
                            }

                        }
                        else
                        {
                            // On a small panel, indexCut "1" writes the full approach. Any other
                            // indexCut value writes no approach and ramps down from wherever the
                            // previous pass left the tool.
                            if (isMinPanel)
                            {
                                if (indexCut == "1")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                    cncfile.Add(NCSetModel.G0 + " X" + Xstr + " Y" + Ystr);
                                    cncfile.Add(NCSetModel.G0 + " Z2.2");
                                    cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                                    // Lead-in ramp along the first edge. The tool descends to
                                    // depth over obliqueValue - 1, then feeds on to obliqueValue.
                                    // For example, start (0,0), second point (100,0) and
                                    // obliqueValue 5 give (4.0,0.0) at depth, then (5.0,0.0).
                                    double st_rad = Math.Atan2((nextPt2.Y - pt.Y), (nextPt2.X - pt.X));
                                    double vx11 = pt.X + (obliqueValue - 1) * Math.Cos(st_rad);
                                    double vy22 = pt.Y + (obliqueValue - 1) * Math.Sin(st_rad);
                                    double vx22 = pt.X + (obliqueValue) * Math.Cos(st_rad);
                                    double vy2 = pt.Y + (obliqueValue) * Math.Sin(st_rad);
                                    cncfile.Add(NCSetModel.G1 + " X" + vx11.ToString("0.0") + " Y" + vy22.ToString("0.0") + " Z-" + oneCutDepth.ToString("0.0") + " F" + lscutspreed);
                                    cncfile.Add(NCSetModel.G1 + " X" + vx22.ToString("0.0") + " Y" + vy2.ToString("0.0") + " F" + linecutspreed);
                                }
                                else
                                {
                                    // No approach moves here: the pass relies on the tool already
                                    // being at the start, and it ramps to the full thick depth.
                                    double st_rad = Math.Atan2((nextPt2.Y - pt.Y), (nextPt2.X - pt.X));
                                    double vx11 = pt.X + (obliqueValue - 1) * Math.Cos(st_rad);
                                    double vy22 = pt.Y + (obliqueValue - 1) * Math.Sin(st_rad);
                                    double vx22 = pt.X + (obliqueValue) * Math.Cos(st_rad);
                                    double vy2 = pt.Y + (obliqueValue) * Math.Sin(st_rad);
                                    cncfile.Add(NCSetModel.G1 + " X" + vx11.ToString("0.0") + " Y" + vy22.ToString("0.0") + " Z-" + thick.ToString("0.0") + " F" + lscutspreed);
                                    cncfile.Add(NCSetModel.G1 + " X" + vx22.ToString("0.0") + " Y" + vy2.ToString("0.0") + " F" + linecutspreed);
                                }

                            }
                            else
                            {
                                // Panels that are not small are cut in one pass straight to thick,
                                // with the full approach.
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " X" + Xstr + " Y" + Ystr);
                                cncfile.Add(NCSetModel.G0 + " Z2.2");
                                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                                double st_rad = Math.Atan2((nextPt2.Y - pt.Y), (nextPt2.X - pt.X));
                                double vx11 = pt.X + (obliqueValue - 1) * Math.Cos(st_rad);
                                double vy22 = pt.Y + (obliqueValue - 1) * Math.Sin(st_rad);
                                double vx22 = pt.X + (obliqueValue) * Math.Cos(st_rad);
                                double vy2 = pt.Y + (obliqueValue) * Math.Sin(st_rad);
                                cncfile.Add(NCSetModel.G1 + " X" + vx11.ToString("0.0") + " Y" + vy22.ToString("0.0") + " Z-" + thick.ToString("0.0") + " F" + lscutspreed);
                                cncfile.Add(NCSetModel.G1 + " X" + vx22.ToString("0.0") + " Y" + vy2.ToString("0.0") + " F" + linecutspreed);
                            }
                        }

                    }
                    else
                    {
                        isLastArc = true;
                        // Arc.PointArray gathers the points around index i; an arc is only written
                        // when exactly three come back.
                        List<Position> arcPts = Arc.PointArray(newDataArray, i);
                        if (arcPts.Count == 3)
                        {
                            // An empty A marker takes the ordinary arc path; any other marker
                            // enters at centerP instead.
                            if (a == null || a == "")
                            {


                                // GetArcVert fills mArr from the three points. The sign of the
                                // triangle area over (arcPts[1], arcPts[0], arcPts[2]) picks G2
                                // when positive, else G3. mArr is copied into vedios for the
                                // closing move.
                                List<Position> mArr = new List<Position>();
                                Arc.GetArcVert(arcPts[0], arcPts[1], arcPts[2], mArr);
                                double area1 = Arc.GetTriArea(arcPts[1], arcPts[0], arcPts[2]);
                                vedios.AddRange(mArr);

                                // The R word is written as Math.Abs(radius), so a negative radius
                                // in the data still emits a positive R value.
                                radius = Convert.ToDouble(r);
                                // The tool enters at mArr[0] and arcs to mArr[1]; with fewer than
                                // three vertices nothing is written for this arc.
                                if (mArr.Count == 3)
                                {
                                    if (isMinPanel)
                                    {
                                        if (indexCut == "1")
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " X" + mArr[0].X.ToString("0.0") + " Y" + mArr[0].Y.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " Z2.2");
                                            cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                                            cncfile.Add(NCSetModel.G1 + " Z-" + oneCutDepth.ToString("0.0"));


                                            if (area1 > 0)
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + mArr[1].X.ToString("0.0") + " Y" + mArr[1].Y.ToString("0.0") + " "
                                            + NCSetModel.R + Math.Abs(radius).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G3 + " X" + mArr[1].X.ToString("0.0") + " Y" + mArr[1].Y.ToString("0.0") + " "
                                           + NCSetModel.R + Math.Abs(radius).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                        }
                                        else
                                        {
                                            // Later pass on a small panel: no approach, only a
                                            // plunge to thick at the current position before the
                                            // arc.
                                            cncfile.Add(NCSetModel.G1 + " Z-" + thick.ToString("0.0") + " F" + lscutspreed);
                                            if (area1 > 0)
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + mArr[1].X.ToString("0.0") + " Y" + mArr[1].Y.ToString("0.0") + " "
                                            + NCSetModel.R + Math.Abs(radius).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G3 + " X" + mArr[1].X.ToString("0.0") + " Y" + mArr[1].Y.ToString("0.0") + " "
                                               + NCSetModel.R + Math.Abs(radius).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                        }
                                    }

                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " X" + mArr[0].X.ToString("0.0") + " Y" + mArr[0].Y.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " Z2.2");
                                        cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                                        // The plunge is written as a bare Z word directly after
                                        // the G1 feed line above.
                                        cncfile.Add("Z-" + thick.ToString("0.0"));
                                        if (area1 > 0)
                                        {
                                            cncfile.Add(NCSetModel.G2 + " X" + mArr[1].X.ToString("0.0") + " Y" + mArr[1].Y.ToString("0.0") + " "
                                        + NCSetModel.R + Math.Abs(radius).ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G3 + " X" + mArr[1].X.ToString("0.0") + " Y" + mArr[1].Y.ToString("0.0") + " "
                                           + NCSetModel.R + Math.Abs(radius).ToString("0.0") + " F" + cyclecutspreed);
                                        }

                                    }

                                }
                            }
                            else
                            {
                                // For a marked point 0, the entry is the point
                                // getDoublePointCenterPoint returns for the next point and point
                                // 2. It is kept in centerP so the last point can return to it.
                                centerP = Arc.getDoublePointCenterPoint(nextPt, newDataArray[2]);
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " X" + centerP.X.ToString("0.0") + " Y" + centerP.Y.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " Z2.2");
                                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + lscutspreed);
                                cncfile.Add("Z-" + thick.ToString("0.0"));
                            }
                        }
                    }
                }
                else
                {


                    // From here on, points after the first: a corner (R == 0) is cut with G1 at
                    // linecutspreed.
                    if (pt.R == 0)
                    {
                        // The corner is written only when the previous point has no A marker.
                        // Otherwise nothing is written, because the G2/G3 emitted for a marked
                        // point already ends at the point after it.
                        if (nextPt1.A == null || nextPt1.A == "")
                        {
                            cncfile.Add(NCSetModel.G1 + " X" + Xstr + " Y" + Ystr + " F" + linecutspreed);

                            // At the last point, the closing move depends on whether point 0
                            // starts an arc (nextPt here is point 0).
                            if (i == newDataArray.Count - 1)
                            {
                                if (nextPt.R != 0)
                                {
                                    if (nextPt.A == null || nextPt.A == "")
                                    {
                                        // The arc vertices of point 0 are recomputed, and the tool
                                        // feeds to mArr[0], where the first arc began.
                                        List<Position> arcPts = Arc.PointArray(newDataArray, 0);
                                        List<Position> mArr = new List<Position>();
                                        Arc.GetArcVert(arcPts[0], arcPts[1], arcPts[2], mArr);
                                        cncfile.Add(NCSetModel.G1 + " X" + mArr[0].X.ToString("0.0") + " Y" + mArr[0].Y.ToString("0.0") + " F" + linecutspreed);
                                        // On small panels, the retract to aq happens only after
                                        // indexCut "2". After the first pass the tool stays down,
                                        // and the second pass begins without an approach.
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
                                    else
                                    {

                                        // Point 0 has an A marker, so the outline is closed with
                                        // an arc from here to point 1 using point 0's R. The tool
                                        // then feeds to centerP, the position it entered at.
                                        double area1 = Arc.GetTriArea(pt, nextPt, newDataArray[1]);
                                        if (area1 > 0)
                                        {
                                            cncfile.Add(NCSetModel.G2 + " X" + newDataArray[1].X.ToString("0.0")
                                        + " Y" + newDataArray[1].Y.ToString("0.0") + " " + NCSetModel.R + nextPt.R.ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G3 + " X" + newDataArray[1].X.ToString("0.0")
                                          + " Y" + newDataArray[1].Y.ToString("0.0") + " " + NCSetModel.R + nextPt.R.ToString("0.0") + " F" + cyclecutspreed);
                                        }

                                        cncfile.Add(NCSetModel.G1 + " X" + centerP.X.ToString("0.0") + " Y" + centerP.Y.ToString("0.0") + " F" + linecutspreed);
                                    }
                                }
                                else
                                {
                                    // Point 0 is a corner: feed back to it, then overrun along the
                                    // first edge by obliqueValue. For example, start (0,0), second
                                    // point (100,0) and obliqueValue 5 end at (5.0,0.0), where the
                                    // lead-in reached full depth.
                                    cncfile.Add(NCSetModel.G1 + " X" + nextPt.X.ToString("0.0") + " Y" + nextPt.Y.ToString("0.0") + " F" + linecutspreed);

                                    double st_rad = Math.Atan2((nextPt2.Y - nextPt.Y), (nextPt2.X - nextPt.X));
                                    double vx11 = nextPt.X + (obliqueValue) * Math.Cos(st_rad);
                                    double vy22 = nextPt.Y + (obliqueValue) * Math.Sin(st_rad);
                                    cncfile.Add(NCSetModel.G1 + " X" + vx11.ToString("0.0") + " Y" + vy22.ToString("0.0") + " F" + linecutspreed);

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
                        }
                    }
                    else
                    {
                        // An arc at a later point: feed in a straight line to mArr[0], then G2/G3
                        // to mArr[1], with the same triangle-area rule as at point 0.
                        List<Position> arcPts = Arc.PointArray(newDataArray, i);
                        if (arcPts.Count == 3)
                        {
                            if (a == null || a == "")
                            {

                                List<Position> mArr = new List<Position>();
                                Arc.GetArcVert(arcPts[0], arcPts[1], arcPts[2], mArr);
                                double area1 = Arc.GetTriArea(arcPts[1], arcPts[0], arcPts[2]);
                                radius = Convert.ToDouble(r);
                                if (mArr.Count == 3)
                                {

                                    cncfile.Add(NCSetModel.G1 + " X" + mArr[0].X.ToString("0.0") + " Y" + mArr[0].Y.ToString("0.0") + " F" + linecutspreed);
                                    if (area1 > 0)
                                    {
                                        cncfile.Add(NCSetModel.G2 + " X" + mArr[1].X.ToString("0.0") + " Y" + mArr[1].Y.ToString("0.0") + " "
                                    + NCSetModel.R + Math.Abs(radius).ToString("0.0") + " F" + cyclecutspreed);
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G3 + " X" + mArr[1].X.ToString("0.0") + " Y" + mArr[1].Y.ToString("0.0") + " "
                                    + NCSetModel.R + Math.Abs(radius).ToString("0.0") + " F" + cyclecutspreed);
                                    }
                                }
                            }

                        }

                        // Closing move when the last point is itself an arc. If point 0 was an arc
                        // too, the tool returns to vedios[0] or, for a marked point 0, to centerP
                        // and retracts. Otherwise it feeds straight to point 0.
                        if (i == newDataArray.Count - 1)
                        {

                            if (isLastArc)
                            {
                                if (newDataArray[0].A == null || newDataArray[0].A == "")
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + vedios[0].X.ToString("0.0") + " Y" + vedios[0].Y.ToString("0.0") + " F" + linecutspreed);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + centerP.X.ToString("0.0") + " Y" + centerP.Y.ToString("0.0") + " F" + linecutspreed);
                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                }
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G1 + " X" + newDataArray[0].X.ToString("0.0") + " Y" + newDataArray[0].Y.ToString("0.0") + " F" + linecutspreed);
                            }


                        }
                    }
                }


            }
        }

        #endregion

        /// <summary>
        /// 读取NC设置并为每块大板生成CNC代码
        /// </summary>
        public static void CutXmlTranslateGuangLiDaGCode(Config data, string CNCPath, double aq, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            // Nothing is generated when either document is missing or has no Config/NCSetting
            // node.
            if (xmldoc == null || xmlDocMT == null)
                return;

            XmlNode ncSetting = xmldoc.SelectSingleNode("Config/NCSetting");
            if (ncSetting == null)
                return;

            // header collects one line per QZ value, footer starts with a newline before the HZ
            // values, and middle is passed on empty.
            string header = "";
            string footer = "\n";
            string middle = "";

            // Each child of QZ contributes its trimmed Value attribute as a line; values " G90 "
            // and "G21" give "G90\nG21\n".
            XmlNode headerNode = ncSetting.SelectSingleNode("QZ");
            foreach (XmlNode node in headerNode.ChildNodes)
            {
                string value = node.Attributes.GetNamedItem("Value").Value;
                header = header + value.Trim() + "\n";
            }

            // Footer lines come from the HZ children, read in the same way.
            XmlNode footerNode = ncSetting.SelectSingleNode("HZ");
            foreach (XmlNode node in footerNode.ChildNodes)
            {
                string value = node.Attributes.GetNamedItem("Value").Value;
                footer = footer + value.Trim() + "\n";
            }

            // The cut direction comes from the Select attribute of Config/CutDirection. A missing
            // node or empty value stops the method before any board is processed.
            XmlNode directionNode = xmldoc.SelectSingleNode("Config/CutDirection");
            if (directionNode == null)
                return;

            string cutDirection = Common.GetXmlNodeAttrValue(directionNode, "Select");
            if (cutDirection == "")
                return;

            // Common.InitLostPanels runs once on data with xmlDocMT before any code is generated.
            Common.InitLostPanels(data, xmlDocMT);
            // Every board gets one CreateGuangLiDaGCode call with the same header, footer, path,
            // safe height aq, direction and documents.
            foreach (Board board in data.Board)
            {
                CreateGuangLiDaGCode(board, header, footer, middle, CNCPath, aq, cutDirection, xmldoc, xmlDocMT);
            }
        }

    }
}
