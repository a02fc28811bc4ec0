/*
 * Turns a panel outline into G-code lines for a contour cut, and drives per-board G-code
 * generation from an XML configuration. WriteTalraViaCNC parses the panel data into points, shifts
 * them by half of dis according to the outline's winding, and orders them by cutDirection. It then
 * walks the points, appending rapid (G0), linear (G1) and arc (G2/G3) commands to the caller's
 * cncfile list. State captured at the first point (begin, end, blArc, minArcEnd) is read again at
 * the last point to close the loop. CutXmlTranslateGLGCode collects header text, footer text and
 * the cut-direction selection from the config document, then calls CreateGLGCode once per board
 * with the same values.
 */
using DorriVel.Drawing;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;
using DataModel;
using DataModel.CutModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using AutoCreateLabelImg;

namespace DorriVel.BLL
{
    public partial class DorriVel
    {

        /// <summary>
        /// Appends one panel's contour toolpath to cncfile in cutting order and returns nothing. aq
        /// is the Z height used for every rapid and retract, obliqueValue is the length of the
        /// straight lead-in along the first edge, and the three speed strings are written verbatim
        /// after F. The outline needs at least two points, because the first iteration reads
        /// newlst[1].
        /// </summary>
        private static void WriteTalraViaCNC(List<String> cncfile,
            Panel panel, double l, double w,
            bool isMinPanel,
            double aq,
            double obliqueValue, double oneCutDepth, double twoCutDepth,
            String lscutspreed, String cyclecutspreed, String linecutspreed, String cutDirection = "顺时针", String indexCut = "1", double dis = 0)
        {
            string[] PanelData = panel.Data.Split(';');
            List<Position> pointArray = Arc.getPointArray(PanelData, l, w);
            // The signed area encodes the winding order of the points, and its sign flips the
            // offset so the shift is taken relative to that winding. With dis = 6 and a negative
            // area, offset_ptarray receives -3.
            double area = Arc.Get_Pline_Area(pointArray);
            int sign = 1;
            if (area < 0) sign = -1;
            List<Position> offset_ptarray = Arc.offset_ptarray(pointArray, true, dis * sign / 2);
            // All later indexing uses this reordered list, so index 0 is the point where cutting
            // starts for the chosen direction.
            List<Position> newlst = Common.CutDirection(offset_ptarray, cutDirection, "");

            // begin, end, blArc and minArcEnd are filled only at i == 0 and are consumed at the
            // final point to choose where the closing move ends.
            Position begin = new Position();
            Position end = new Position();
            double Rtemp = 0;
            bool blArc = false;
            List<Position> minArcEnd = new List<Position>();
            bool isLastJhArc = false;
            for (int i = 0; i < newlst.Count; i++)
            {
                Position pc = newlst[i];

                if (i == 0)
                {
                    // end holds the second point so the entry direction along the first edge can
                    // be computed with Atan2.
                    Position pnext = newlst[i + 1];
                    end.X = pnext.X; end.Y = pnext.Y;
                    end.R = pnext.R;
                    end.A = pnext.A;
                }
                // Coordinates are written with one decimal. begin stores these rounded values, so
                // the closing move returns exactly to the start that was emitted.
                String xs = pc.X.ToString("0.0");
                String ys = pc.Y.ToString("0.0");
                if (!xs.Contains('.'))
                {
                    xs += ".0";
                }
                if (!ys.Contains('.'))
                {
                    ys += ".0";
                }
                String rs = pc.R.ToString("0.0");
                String arcType = pc.A;

                if (i == 0)
                {
                    begin.X = Convert.ToDouble(xs);
                    begin.Y = Convert.ToDouble(ys);
                    // R also goes through the one-decimal string, so a radius of 12.34 is stored
                    // and later emitted as 12.3.
                    begin.R = Convert.ToDouble(rs);
                    begin.A = arcType;
                    if (pc.R == 0)
                    {
                        if (isMinPanel)
                        {
                            // First pass on a small panel: rise to aq, rapid over the start, drop
                            // to one unit above the panel thickness, then ramp with a sloped G1 to
                            // twoCutDepth. The ramp ends obliqueValue - 1 along the first edge,
                            // and the tool then runs on to obliqueValue at the linear feed. With
                            // start (0,0), next point (100,0) and obliqueValue 20, the angle is 0,
                            // the ramp ends at (19.0, 0.0) and the run ends at (20.0, 0.0).
                            if (indexCut == "1")
                            {
           
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " X" + xs + " Y" + ys);
                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                    cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));

                                double angleX = Math.Atan2(end.Y - pc.Y, end.X - pc.X);
                                double dkskk1 = (obliqueValue - 1) * Math.Cos(angleX);
                                double dkskk2 = (obliqueValue - 1) * Math.Sin(angleX);
                                double newX = pc.X + dkskk1;
                                double newY = pc.Y + dkskk2;
                                double newX1 = pc.X + (obliqueValue) * Math.Cos(angleX);
                                double newY1 = pc.Y + (obliqueValue) * Math.Sin(angleX);

                                cncfile.Add(NCSetModel.G1 + " X" + newX.ToString("0.0") + " Y" + newY.ToString("0.0")
                                    + " Z" + twoCutDepth.ToString("0.0") + " F" + lscutspreed);
                                cncfile.Add(NCSetModel.G1 + " X" + newX1.ToString("0.0") + " Y" + newY1.ToString("0.0") + " F" + linecutspreed);
                            }
                            else
                            {
                                // For any indexCut other than "1", no rapid approach is written.
                                // The ramp down to Z-0.1 starts from wherever an earlier call left
                                // the tool.
                                double angleX = Math.Atan2(end.Y - pc.Y, end.X - pc.X);
                                double dkskk1 = (obliqueValue - 1) * Math.Cos(angleX);
                                double dkskk2 = (obliqueValue - 1) * Math.Sin(angleX);
                                double newX = pc.X + dkskk1;
                                double newY = pc.Y + dkskk2;
                                double newX1 = pc.X + (obliqueValue) * Math.Cos(angleX);
                                double newY1 = pc.Y + (obliqueValue) * Math.Sin(angleX);

                                cncfile.Add(NCSetModel.G1 + " X" + newX.ToString("0.0") + " Y" + newY.ToString("0.0") + " Z-0.1" + " F" + lscutspreed);
                                cncfile.Add(NCSetModel.G1 + " X" + newX1.ToString("0.0") + " Y" + newY1.ToString("0.0") + " F" + linecutspreed);
                            }
                        }
                        else
                        {
                            // A panel that is not small always gets the full rapid approach, and
                            // then a single ramp to Z-0.1 rather than to twoCutDepth.
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                            cncfile.Add(NCSetModel.G0 + " X" + xs + " Y" + ys);
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                            cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));
                            double angleX = Math.Atan2(end.Y - pc.Y, end.X - pc.X);
                            double dkskk1 = (obliqueValue - 1) * Math.Cos(angleX);
                            double dkskk2 = (obliqueValue - 1) * Math.Sin(angleX);
                            double newX = pc.X + dkskk1;
                            double newY = pc.Y + dkskk2;
                            double newX1 = pc.X + (obliqueValue) * Math.Cos(angleX);
                            double newY1 = pc.Y + (obliqueValue) * Math.Sin(angleX);

                            cncfile.Add(NCSetModel.G1 + " X" + newX.ToString("0.0") + " Y" + newY.ToString("0.0") + " Z-0.1" + " F" + lscutspreed);
                            cncfile.Add(NCSetModel.G1 + " X" + newX1.ToString("0.0") + " Y" + newY1.ToString("0.0") + " F" + linecutspreed);
                        }
                    }
                    else
                    {
                        // Marks the outline as starting on an arc, so the closing move targets
                        // minArcEnd[0] instead of re-running the straight lead-in.
                        blArc = true;
                        // When PointArray does not return exactly three points, nothing at all is
                        // written for the starting point.
                        List<Position> lst = Arc.PointArray(newlst, i);
                        if (lst.Count == 3)
                        {
                            // With no arc type, GetArcVert fills pc4. When it yields three points,
                            // the tool enters at pc4[0] and arcs to pc4[1] with radius |Rtemp|,
                            // and the sign of S selects G2 or G3.
                            if (arcType == null || arcType == "")
                            {
                                List<Position> pc4 = new List<Position>();
                                Arc.GetArcVert(lst[0], lst[1], lst[2], pc4);
                                double S = Arc.GetTriArea(lst[1], lst[0], lst[2]);
                                // The first vertex added here becomes minArcEnd[0], the point
                                // where the final closing move ends.
                                minArcEnd.AddRange(pc4);

                                Rtemp = Convert.ToDouble(rs);
                                if (pc4.Count == 3)
                                {
                                    if (isMinPanel)
                                    {
                                        if (indexCut == "1")
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " X" + pc4[0].X.ToString("0.0") + " Y" + pc4[0].Y.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));
                                            // On an arc start the descent to cutting depth is a G0
                                            // plunge at the entry point, not the sloped ramp used
                                            // for a straight start.
                                            cncfile.Add(NCSetModel.G0 + " Z" + twoCutDepth.ToString("0.0"));


                                            if (S > 0)
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + pc4[1].X.ToString("0.0") + " Y" + pc4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rtemp).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G3 + " X" + pc4[1].X.ToString("0.0") + " Y" + pc4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rtemp).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                        }
                                        else
                                        {
                                            // Later small-panel pass: the tool is dropped to Z-0.1
                                            // at its current position with no rapid approach.
                                            cncfile.Add(NCSetModel.G0 + " Z-0.1");
                                            if (S > 0)
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + pc4[1].X.ToString("0.0") + " Y" + pc4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rtemp).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G3 + " X" + pc4[1].X.ToString("0.0") + " Y" + pc4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rtemp).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                        }
                                    }
                                    else
                                    {

                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " X" + pc4[0].X.ToString("0.0") + " Y" + pc4[0].Y.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));
                                        cncfile.Add(NCSetModel.G0 + " Z-0.1");
                                        if (S > 0)
                                        {
                                            cncfile.Add(NCSetModel.G2 + " X" + pc4[1].X.ToString("0.0") + " Y" + pc4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rtemp).ToString("0.0") + " F" + cyclecutspreed);

                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G3 + " X" + pc4[1].X.ToString("0.0") + " Y" + pc4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rtemp).ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With a named arc type, the cut starts from the last point of
                                // newlst, which is also recorded as the closing target. The arc
                                // goes to lst[2] using the formatted radius string rs.
                                blArc = true;
                                Position LstMin = new Position();
                                LstMin = newlst[newlst.Count - 1];
                                minArcEnd.Add(LstMin);

                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));

                                cncfile.Add(NCSetModel.G0 + " X" + LstMin.X.ToString("0.0") + " Y" + LstMin.Y.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));
                                // The plunge depth follows the straight-start rule: twoCutDepth
                                // only on the first pass of a small panel, and Z-0.1 in every
                                // other case.
                                cncfile.Add(NCSetModel.G0 + " Z" + (isMinPanel && indexCut == "1" ? twoCutDepth.ToString("0.0") : "-0.1"));
                                // The triangle points are passed in a different order than for S
                                // (lst[0], lst[1] rather than lst[1], lst[0]), and G2 is chosen on
                                // a negative result instead of a positive one.
                                double Darc = Arc.GetTriArea(lst[0], lst[1], lst[2]);
                                if (Darc < 0)
                                {
                                    cncfile.Add(NCSetModel.G2 + " X" + lst[2].X.ToString("0.0") + " Y" + lst[2].Y.ToString("0.0") + " " + NCSetModel.R + rs + " F" + cyclecutspreed);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G3 + " X" + lst[2].X.ToString("0.0") + " Y" + lst[2].Y.ToString("0.0") + " " + NCSetModel.R + rs + " F" + cyclecutspreed);
                                }
                            }

                        }

                    }

                }

                else
                {
                    // A straight point past the first is reached with a plain G1 that carries no
                    // feed word.
                    if (pc.R == 0)
                    {
                        if (isLastJhArc && i == 1)
                        {
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                            cncfile.Add(NCSetModel.G0 + " X" + xs + " Y" + ys);
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                            cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));
                        }
                        cncfile.Add(NCSetModel.G1 + " X" + xs + " Y" + ys);
                        if (i == newlst.Count - 1)
                        {
                            // The closing straight move returns to the start. When the outline
                            // starts on a straight edge it repeats the entry run along the first
                            // edge out to obliqueValue, overlapping the ramp region.
                            if (blArc)
                            {
                                // When the outline started on an arc, the loop closes at that
                                // arc's entry point, with no repeated lead-in.
                                cncfile.Add(NCSetModel.G1 + " X" + minArcEnd[0].X.ToString("0.0") + " Y" + minArcEnd[0].Y.ToString("0.0"));
                            }
                            else
                            {
                            cncfile.Add(NCSetModel.G1 + " X" + begin.X.ToString("0.0") + " Y" + begin.Y.ToString("0.0"));
                            double angleX = Math.Atan2(end.Y - begin.Y, end.X - begin.X);
                            double newX1 = Convert.ToDouble(begin.X) + obliqueValue * Math.Cos(angleX);
                            double newY1 = Convert.ToDouble(begin.Y) + obliqueValue * Math.Sin(angleX);
                            cncfile.Add(NCSetModel.G1 + " X" + newX1.ToString("0.0") + " Y" + newY1.ToString("0.0") + " F" + linecutspreed);
                            }
                            // A small panel is retracted only when indexCut is "2", so after a "1"
                            // pass the tool stays at depth for the next call. Other panels are
                            // always lifted to aq.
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

                        // Interior arc points use the same arc construction as the start point,
                        // but without any approach or plunge moves.
                        List<Position> lst = Arc.PointArray(newlst, i);
                        if (lst.Count == 3)
                        {
                            if (arcType == null || arcType == "")
                            {
                                List<Position> pc4 = new List<Position>();
                                Arc.GetArcVert(lst[0], lst[1], lst[2], pc4);
                                double S = Arc.GetTriArea(lst[1], lst[0], lst[2]);
                                Rtemp = Convert.ToDouble(rs);

                                if (pc4.Count == 3)
                                {
                                    // This linear move joins the end of the previous segment to
                                    // the arc's entry vertex before the arc itself is cut.
                                    cncfile.Add(NCSetModel.G1 + " X" + pc4[0].X.ToString("0.0") + " Y" + pc4[0].Y.ToString("0.0"));
                                    if (S > 0)
                                    {
                                        cncfile.Add(NCSetModel.G2 + " X" + pc4[1].X.ToString("0.0")
                                            + " Y" + pc4[1].Y.ToString("0.0")
                                            + " " + NCSetModel.R + Math.Abs(Rtemp).ToString("0.0") + " F" + cyclecutspreed);

                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G3 + " X" + pc4[1].X.ToString("0.0")
                                            +
                                            " Y" + pc4[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rtemp).ToString("0.0") + " F" + cyclecutspreed);
                                    }

                                }
                            }
                            else
                            {
                                // A named-type arc runs from the current tool position straight to
                                // lst[2], with no separate entry move.
                                double Darc = Arc.GetTriArea(lst[0], lst[1], lst[2]);
                                if (Darc < 0)
                                {
                                    cncfile.Add(NCSetModel.G2 + " X" + lst[2].X.ToString("0.0")
                                        + " Y" + lst[2].Y.ToString("0.0") + " " + NCSetModel.R +
                                        rs + " F" + cyclecutspreed);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G3 + " X" + lst[2].X.ToString("0.0")
                                        + " Y" + lst[2].Y.ToString("0.0") + " " + NCSetModel.R + rs + " F" + cyclecutspreed);

                                }
                            }

                        }

                        // An outline ending on an arc closes either at minArcEnd[0] or at the
                        // first point. No retract is written in this branch.
                        if (i == newlst.Count - 1)
                        {
                            if (blArc)
                            {
                                cncfile.Add(NCSetModel.G1 + " X" + minArcEnd[0].X.ToString("0.0") + " Y" + minArcEnd[0].Y.ToString("0.0"));
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G1 + " X" + newlst[0].X.ToString("0.0") + " Y" + newlst[0].Y.ToString("0.0"));

                            }
                        }


                    }
                }




            }

        }

        /// <summary>
        /// Builds G-code for every board in data from the settings in xmldoc. It returns without
        /// processing any board if the document is null, or if NCSetting, CutDirection or its
        /// Select attribute is missing or empty.
        /// </summary>
        public static void CutXmlTranslateGLGCode(Config data, string CNCPath, double aq, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            if (xmldoc == null)
            {
                return;
            }
            XmlNode node = xmldoc.SelectSingleNode("Config/NCSetting");
            if (node == null)
            {
                return;
            }
            // Both strings start with a newline, and each child's Value is appended followed by a
            // newline. Two children with Values "A" and "B" give "\nA\nB\n".
            string qz = "\n";
            string hz = "\n";
            XmlNode node1 = node.SelectSingleNode("QZ");
            foreach (var item in node1.ChildNodes)
            {
                XmlNode xn = (XmlNode)item;

                // Every child of QZ must carry a Value attribute; otherwise GetNamedItem returns
                // null and reading .Value throws.
                string name = xn.Attributes.GetNamedItem("Value").Value;
                qz += name + "\n";
            }

            // HZ is collected the same way as QZ, in document order, into hz.
            XmlNode node2 = node.SelectSingleNode("HZ");
            foreach (var item in node2.ChildNodes)
            {
                XmlNode xn = (XmlNode)item;

                string name = xn.Attributes.GetNamedItem("Value").Value;
                hz += name + "\n";
            }

            //read CONFIG/CutDirection
            XmlNode node3 = xmldoc.SelectSingleNode("Config/CutDirection");
            if (node3 == null)
            {
                return;
            }
            // The Select attribute value is passed unchanged to CreateGLGCode for every board.
            string Select = Common.GetXmlNodeAttrValue(node3, "Select");
            if (Select == "")
            {
                return;
            }

            string nmae = "";
            // InitLostPanels runs on data before the loop, so every board is processed after that
            // call.
            Common.InitLostPanels(data, xmlDocMT);

            foreach (Board panel in data.Board)
            {
                // Each board receives the same qz, hz, aq and Select values, along with both XML
                // documents.
                CreateGLGCode(panel, qz, hz, nmae, CNCPath, aq, Select, xmldoc, xmlDocMT);

            }
        }
    }
}
