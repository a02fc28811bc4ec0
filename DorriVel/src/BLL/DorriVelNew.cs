/*
 * Turns panel outlines into G-code text for a CNC router. The entry method first runs
 * Common.InitLostPanels on the configuration, then hands each board to CreateKKUB481GCode with a
 * fixed program header and footer. WriteCNC handles one panel. It parses the panel's Data into
 * points, offsets them by half the given distance with a sign taken from the outline's winding,
 * and orders them with Common.CutDirection. It then walks the points once, appending rapid moves,
 * a ramped entry, straight cuts and arc cuts to the caller's list. No state is kept between calls;
 * each call only adds lines to the list it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataModel;
using DataModel.CutModel;
using DorriVel.Drawing;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;
using System.Xml;

namespace DorriVel.BLL
{
    public partial class DorriVel
    {
        /// <summary>
        /// Appends the tool path for one closed panel outline to cncfile, with every coordinate
        /// written to one decimal. aq is the height used for rapid moves, obliqueValue is the ramp
        /// length along the first edge, and the three speed strings are appended as given after F.
        /// For a small panel, indexCut "1" enters at twoCutDepth and any other value enters at
        /// Z0.0. Other panels are cut at Z0.0.
        /// </summary>
        private static void WriteCNC(List<string> cncfile, DataModel.CutModel.Panel panel, double l, double w, bool isMinPanel, double aq, double obliqueValue, double oneCutDepth, double twoCutDepth, String lscutspreed, String cyclecutspreed, String linecutspreed, string cutDirection = "顺时针", string indexCut = "1", double dis = 0)
        {
            // Data holds the outline as ';'-separated entries; getPointArray turns them into
            // positions using the panel size l and w.
            string[] contours = panel.Data.Split(';');
            List<Position> points = Arc.getPointArray(contours, l, w);
            // The sign of the polyline area reflects the winding of the points; rescut carries
            // that sign so the offset direction flips with the winding.
            double area = Arc.Get_Pline_Area(points);
            int rescut = 1;
            if (area < 0)
                rescut = -1;
            // Offsets by half of dis. For example, dis 6 gives an offset of 3 for an outline with
            // positive area and -3 for one with negative area.
            List<Position> xpoints = Arc.offset_ptarray(points, true, (dis * rescut) / 2);
            // Reorders the offset points into the requested cutting direction; the rest of the
            // method uses only this list.
            List<Position> xxpoints = Common.CutDirection(xpoints, cutDirection, "dalnevan");
            Position lastpoint = new Position();
            Position beforepoint = new Position();//记录跳刀起始点
            double lastR = 0;
            bool hasArc = false;//判断panel是否包含吸管孔
            List<Position> otherarc = new List<Position>();
            // One pass over the ordered points: index 0 opens the cut, later indices continue it,
            // and the last index also closes the outline.
            for (int i = 0; i < xxpoints.Count; i++)
            {
                Position l_point = xxpoints[i];
                // Keeps the second point so the entry ramp and the final overrun can follow the
                // first edge; this needs at least two points, otherwise xxpoints[i + 1] throws.
                if (i == 0)
                {
                    Position m_point = xxpoints[i + 1];
                    beforepoint.X = m_point.X;
                    beforepoint.Y = m_point.Y;
                    beforepoint.R = m_point.R;
                    beforepoint.A = m_point.A;
                }
                // Coordinates are rounded to one decimal here and reused both for the move text
                // and for lastpoint.
                string lpoint_x = l_point.X.ToString("0.0");
                string lpoint_y = l_point.Y.ToString("0.0");
                // Adds ".0" when the formatted text holds no '.' character, so the X and Y words
                // end in a decimal part.
                if (!lpoint_x.Contains('.'))
                {
                    lpoint_x = lpoint_x + ".0";
                }
                if (!lpoint_y.Contains('.'))
                {
                    lpoint_y = lpoint_y + ".0";
                }
                string l_r = l_point.R.ToString("0.0");
                string l_arc = l_point.A;
                if (i == 0)
                {
                    // lastpoint keeps the first point as rounded text read back to a number; a
                    // straight final edge returns here to close the outline.
                    lastpoint.X = Convert.ToDouble(lpoint_x);
                    lastpoint.Y = Convert.ToDouble(lpoint_y);
                    lastpoint.R = Convert.ToDouble(l_r);
                    lastpoint.A = l_arc;
                    // R of 0 marks a straight start; any other R starts the outline on a circle or
                    // arc.
                    if (l_point.R == 0)
                    {
                        if (isMinPanel)
                        {
                            // First pass of a small panel: lift to aq, rapid over the first point,
                            // then ramp down to twoCutDepth.
                            if (indexCut == "1")
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " X" + lpoint_x + " Y" + lpoint_y);
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                // Angle of the first edge, measured from the first point toward
                                // the second point.
                                double cangle = Math.Atan2(beforepoint.Y - l_point.Y, beforepoint.X - l_point.X);
                                // The plunge ends obliqueValue-1 along that edge, then the cut
                                // goes on to obliqueValue at line speed. For example, first point
                                // (0,0), second (100,0) and obliqueValue 10 give X9.0 Y0.0 with
                                // the plunge, then X10.0 Y0.0.
                                double cx1 = l_point.X + (obliqueValue - 1) * Math.Cos(cangle);
                                double cy1 = l_point.Y + (obliqueValue - 1) * Math.Sin(cangle);
                                double cx2 = l_point.X + obliqueValue * Math.Cos(cangle);
                                double cy2 = l_point.Y + obliqueValue * Math.Sin(cangle);
                                cncfile.Add(NCSetModel.G1 + " X" + cx1.ToString("0.0") + " Y" + cy1.ToString("0.0") + " Z" + twoCutDepth.ToString("0.0") + " F" + lscutspreed);
                                cncfile.Add(NCSetModel.G1 + " X" + cx2.ToString("0.0") + " Y" + cy2.ToString("0.0") + " F" + linecutspreed);
                            }
                            else
                            {
                                // No lift or rapid is written here, so the ramp to Z0.0 starts
                                // from wherever the tool was left before this call.
                                double cangle = Math.Atan2(beforepoint.Y - l_point.Y, beforepoint.X - l_point.X);
                                double cx1 = l_point.X + (obliqueValue - 1) * Math.Cos(cangle);
                                double cy1 = l_point.Y + (obliqueValue - 1) * Math.Sin(cangle);
                                double cx2 = l_point.X + obliqueValue * Math.Cos(cangle);
                                double cy2 = l_point.Y + obliqueValue * Math.Sin(cangle);
                                cncfile.Add(NCSetModel.G1 + " X" + cx1.ToString("0.0") + " Y" + cy1.ToString("0.0") + " Z0.0 F" + lscutspreed);
                                cncfile.Add(NCSetModel.G1 + " X" + cx2.ToString("0.0") + " Y" + cy2.ToString("0.0") + " F" + linecutspreed);
                            }
                        }
                        else
                        {
                            // Panels that are not small get the same lift, rapid and ramp as the
                            // first small-panel pass, but the ramp goes down to Z0.0.
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                            cncfile.Add(NCSetModel.G0 + " X" + lpoint_x + " Y" + lpoint_y);
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                            double cangle = Math.Atan2(beforepoint.Y - l_point.Y, beforepoint.X - l_point.X);
                            double cx1 = l_point.X + (obliqueValue - 1) * Math.Cos(cangle);
                            double cy1 = l_point.Y + (obliqueValue - 1) * Math.Sin(cangle);
                            double cx2 = l_point.X + obliqueValue * Math.Cos(cangle);
                            double cy2 = l_point.Y + obliqueValue * Math.Sin(cangle);
                            cncfile.Add(NCSetModel.G1 + " X" + cx1.ToString("0.0") + " Y" + cy1.ToString("0.0") + " Z0.0 F" + lscutspreed);
                            cncfile.Add(NCSetModel.G1 + " X" + cx2.ToString("0.0") + " Y" + cy2.ToString("0.0") + " F" + linecutspreed);
                        }
                    }
                    else//存在孔时
                    {
                        hasArc = true;
                        // Collects the three points describing the curve at index i; the curve is
                        // cut only when exactly three come back, otherwise this point adds no
                        // lines.
                        List<Position> arcpoints = Arc.PointArray(xxpoints, i);
                        if (arcpoints.Count == 3)
                        {
                            if (l_arc == null || l_arc == "")//判断孔是圆还是弧
                            {
                                List<Position> pons = new List<Position>();
                                double acangle = 0;
                                if (arcpoints.Count > 2)
                                {
                                    // GetArcVert fills pons. The sign of GetTriArea with the
                                    // points in order 1, 0, 2 picks the arc direction: a positive
                                    // value gives G2, otherwise G3.
                                    Arc.GetArcVert(arcpoints[0], arcpoints[1], arcpoints[2], pons);
                                    acangle = Arc.GetTriArea(arcpoints[1], arcpoints[0], arcpoints[2]);
                                }
                                // Kept so the last step of an outline that ends on a curve can
                                // return to pons[0], the start of this circle.
                                otherarc.AddRange(pons);
                                // Only the absolute value of this R is written into the R word of
                                // the arc moves below.
                                lastR = Convert.ToDouble(l_r);
                                // Only pons[0] (the start) and pons[1] (the end of the arc move)
                                // are written; if GetArcVert yields any other count, nothing is
                                // cut for this point.
                                if (pons.Count == 3)
                                {
                                    if (isMinPanel)
                                    {
                                        if (indexCut == "1")
                                        {
                                            // Lift, rapid over the circle start, then drop
                                            // straight to twoCutDepth with G0 before the arc;
                                            // circles get no ramp.
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " X" + pons[0].X.ToString("0.0") + " Y" + pons[0].Y.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " Z" + twoCutDepth.ToString("0.0"));
                                            if (acangle > 0)
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + pons[1].X.ToString("0.0") + " Y" + pons[1].Y.ToString("0.0")
                                                + " " + NCSetModel.R + Math.Abs(lastR).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G3 + " X" + pons[1].X.ToString("0.0") + " Y" + pons[1].Y.ToString("0.0")
                                                + " " + NCSetModel.R + Math.Abs(lastR).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                        }
                                        else
                                        {
                                            // Later passes drop to Z0.0 without moving sideways
                                            // first.
                                            cncfile.Add(NCSetModel.G0 + " Z0.0");
                                            if (acangle > 0)
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + pons[1].X.ToString("0.0") + " Y" + pons[1].Y.ToString("0.0")
                                                + " " + NCSetModel.R + Math.Abs(lastR).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G3 + " X" + pons[1].X.ToString("0.0") + " Y" + pons[1].Y.ToString("0.0")
                                                + " " + NCSetModel.R + Math.Abs(lastR).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Other panels lift, rapid to the circle start and drop to
                                        // Z0.0 before the arc.
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " X" + pons[0].X.ToString("0.0") + " Y" + pons[0].Y.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " Z0.0");
                                        if (acangle > 0)
                                        {
                                            cncfile.Add(NCSetModel.G2 + " X" + pons[1].X.ToString("0.0") + " Y" + pons[1].Y.ToString("0.0")
                                            + " " + NCSetModel.R + Math.Abs(lastR).ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G3 + " X" + pons[1].X.ToString("0.0") + " Y" + pons[1].Y.ToString("0.0")
                                            + " " + NCSetModel.R + Math.Abs(lastR).ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                    }
                                }
                            }
                            else//孔是弧时
                            {
                                hasArc = true;
                                // This arc starts from the last point of the list, which is the
                                // point before the first one in the closed outline, and ends at
                                // arcpoints[2].
                                Position startpoint = xxpoints[xxpoints.Count - 1];
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " X" + startpoint.X.ToString("0.0") + " Y" + startpoint.Y.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                // The depth is twoCutDepth only for the first pass of a small
                                // panel, and Z0.0 otherwise.
                                cncfile.Add(NCSetModel.G0 + " Z" + (isMinPanel && indexCut == "1" ? twoCutDepth.ToString("0.0") : "0.0"));
                                // Here the points go in order 0, 1, 2 and a negative value picks
                                // G2. R is written as the signed text l_r, not its absolute value.
                                double acangle = Arc.GetTriArea(arcpoints[0], arcpoints[1], arcpoints[2]);
                                if (acangle < 0)
                                {
                                    cncfile.Add(NCSetModel.G2 + " X" + arcpoints[2].X.ToString("0.0") + " Y" + arcpoints[2].Y.ToString("0.0")
                                    + " " + NCSetModel.R + l_r + " F" + cyclecutspreed);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G3 + " X" + arcpoints[2].X.ToString("0.0") + " Y" + arcpoints[2].Y.ToString("0.0")
                                    + " " + NCSetModel.R + l_r + " F" + cyclecutspreed);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Straight point after the first: a cut to it at the feed already in effect.
                    if (l_point.R == 0)
                    {
                        cncfile.Add(NCSetModel.G1 + " X" + lpoint_x + " Y" + lpoint_y);
                        // At the last point the outline is closed and cut on past its start.
                        if (i == xxpoints.Count - 1)
                        {
                            // Returns to the rounded first point kept in lastpoint.
                            cncfile.Add(NCSetModel.G1 + " X" + lastpoint.X.ToString("0.0") + " Y" + lastpoint.Y.ToString("0.0"));
                            // Runs on along the first edge to obliqueValue from the start,
                            // overlapping the entry. For example, start (0,0), second point
                            // (100,0) and obliqueValue 10 end at X10.0 Y0.0.
                            double cangle = Math.Atan2(beforepoint.Y - lastpoint.Y, beforepoint.X - lastpoint.X);
                            double cx2 = lastpoint.X + obliqueValue * Math.Cos(cangle);
                            double cy2 = lastpoint.Y + obliqueValue * Math.Sin(cangle);
                            cncfile.Add(NCSetModel.G1 + " X" + cx2.ToString("0.0") + " Y" + cy2.ToString("0.0") + " F" + linecutspreed);
                            // A small panel lifts to aq only when indexCut is "2", so a "1" pass
                            // ends with the tool down; other panels lift here every time.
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
                    else
                    {
                        // Curve at a later point: same three-point test as for the first point,
                        // but the tool is already cutting, so no lift or rapid is written.
                        List<Position> arcpoints = Arc.PointArray(xxpoints, i);
                        if (arcpoints.Count == 3)
                        {
                            if (l_arc == null || l_arc == "")//判断孔是圆还是弧
                            {
                                List<Position> pons = new List<Position>();
                                Arc.GetArcVert(arcpoints[0], arcpoints[1], arcpoints[2], pons);
                                double acangle = Arc.GetTriArea(arcpoints[1], arcpoints[0], arcpoints[2]);
                                lastR = Convert.ToDouble(l_r);
                                if (pons.Count == 3)
                                {
                                    // A straight cut reaches the circle start before the arc; as
                                    // for the first point, only pons[0] and pons[1] are used.
                                    cncfile.Add(NCSetModel.G1 + " X" + pons[0].X.ToString("0.0") + " Y" + pons[0].Y.ToString("0.0"));
                                    if (acangle > 0)
                                    {
                                        cncfile.Add(NCSetModel.G2 + " X" + pons[1].X.ToString("0.0") + " Y" + pons[1].Y.ToString("0.0")
                                       + " " + NCSetModel.R + Math.Abs(lastR).ToString("0.0") + " F" + cyclecutspreed);
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G3 + " X" + pons[1].X.ToString("0.0") + " Y" + pons[1].Y.ToString("0.0")
                                       + " " + NCSetModel.R + Math.Abs(lastR).ToString("0.0") + " F" + cyclecutspreed);
                                    }
                                }
                            }
                            else//孔是弧时
                            {
                                // The arc goes directly from the previous point to arcpoints[2],
                                // with the same direction test and signed radius as an arc at the
                                // first point.
                                double acangle = Arc.GetTriArea(arcpoints[0], arcpoints[1], arcpoints[2]);
                                if (acangle < 0)
                                {
                                    cncfile.Add(NCSetModel.G2 + " X" + arcpoints[2].X.ToString("0.0") + " Y" + arcpoints[2].Y.ToString("0.0")
                                        + " " + NCSetModel.R + l_r + " F" + cyclecutspreed);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G3 + " X" + arcpoints[2].X.ToString("0.0") + " Y" + arcpoints[2].Y.ToString("0.0")
                                         + " " + NCSetModel.R + l_r + " F" + cyclecutspreed);
                                }
                            }
                        }
                        // When the outline ends on an arc, the final line goes back to the start
                        // of the hole, or to the first point. This only works if otherarc was
                        // filled by a hole at index 0. If otherarc is empty, the line goes back to
                        // the first point.
                        if (i == xxpoints.Count - 1)
                        {
                            if (hasArc && otherarc.Count > 0)
                            {
                                cncfile.Add(NCSetModel.G1 + " X" + otherarc[0].X.ToString("0.0") + " Y" + otherarc[0].Y.ToString("0.0"));
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G1 + " X" + xxpoints[0].X.ToString("0.0") + " Y" + xxpoints[0].Y.ToString("0.0"));
                                // When the first edge is vertical or horizontal, one more cut goes
                                // 30 units on in +Y or +X from the first point; a slanted first
                                // edge gets no extra move.
                                if (xxpoints[0].X == xxpoints[1].X)
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + xxpoints[0].X.ToString("0.0") + " Y" + (xxpoints[0].Y + 30).ToString("0.0"));
                                }
                                if (xxpoints[0].Y == xxpoints[1].Y)
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + (xxpoints[0].X + 30).ToString("0.0") + " Y" + xxpoints[0].Y.ToString("0.0"));
                                }
                            }
                        }
                    }
                }
            }
        }

        private static void WriteCycleCNC(List<string> cncfile, double l, double w, bool isMinPanel, double oneCutDepth, double twoCutDepth, List<Position> lists)
        {
            List<Position> pons = new List<Position>();
            Arc.GetArcVert(lists[0], lists[1], lists[2], pons);
        }

        public static void CutXmlTranslateKKUB481GCode(Config data, string CNCPath, double aq, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            // The header selects program O1 and changes to tool 5. It sets absolute coordinates in
            // work offset G54, starts the spindle at 24000 and applies length offset H5 at Z50,
            // with CRLF between lines.
            string programStart = "O1\r\nM6 T5\r\nG0 G90 G54 X000 Y0.\r\nM3S24000\r\nG43 H5 Z50.\r\n";
            // The footer lifts to Z50, returns to X0 Y0, stops the spindle and ends the program.
            string programEnd = NCSetModel.G0 + " Z50.\r\nX0. Y0.\r\nM5\r\nM30\r\n";
            // Passed to each board as an empty string; a string argument is passed by value, so
            // nothing a call does to it reaches the next board.
            string currentTool = "";

            // Runs once on data and xmlDocMT before any board is written.
            Common.InitLostPanels(data, xmlDocMT);

            foreach (Board bd in data.Board)
            {
                // Each board gets the same header, footer, output path, height aq and both XML
                // documents.
                CreateKKUB481GCode(bd, programStart, programEnd, currentTool, CNCPath, aq, xmldoc, xmlDocMT);
            }
        }
    }
}
