/*
 * Turns a panel's outline string into G-code lines appended to a caller's list. It also reads
 * start, end and cut-direction settings from an XML config and hands each board of a Config to
 * CreateJiDongGCode. WriteKKUB481CNC walks the outline points once, in order. A nonzero R on a
 * point marks an arc radius and a non-empty A marks an arc-centre point; from these it emits rapid
 * moves, plunges, straight cuts and G2/G3 arcs. State set at the first point (oldFirst, Rs,
 * isJudgeEnd, endList, center1) is read again at the last point to close the contour. The two
 * methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;
using DataModel;
using DataModel.CutModel;
using System.Xml;
using DorriVel.Drawing;
namespace DorriVel.BLL
{
    public partial class DorriVel
    {

        #region 生成成品G代码

        /// <summary>
        /// Appends one contour's G-code to cncfile; it builds no header or footer. aq is the Z
        /// value of every G0 lift. Each speed string is written verbatim after F. Depth comes from
        /// oneCutDepth on the first pass of a min panel (isMinPanel with indexCut "1") and from
        /// thick otherwise. On a min panel, indexCut "2" is the pass that lifts at the end of the
        /// contour.
        /// </summary>
        private static void WriteKKUB481CNC(List<string> cncfile, Panel panel, double l,
           double w, bool isMinPanel, double aq, double obliqueValue, double oneCutDepth, double twoCutDepth, double thick,
           string lscutspreed, string cyclecutspreed, string linecutspreed, string indexCut = "1", double dis = 0)
        {
            // Points come from splitting panel.Data on ';' and are scaled or placed using l and w
            // inside getPointArray.
            string[] pos = panel.Data.Split(';');
            List<global::DorriVel.Model.Position> positon = Arc.getPointArray(pos, l, w);
            // The sign of the outline area sets the sign of the offset, so the offset is half of
            // dis following the winding: dis 6 gives 3 for a positive or zero area and -3 for a
            // negative one.
            double arca = Arc.Get_Pline_Area(positon);
            int arcIndex = 1;
            if (arca < 0) arcIndex = -1;
            List<global::DorriVel.Model.Position> positions = Arc.offset_ptarray(positon, true, dis * arcIndex / 2);

            // These values live across loop iterations: they are filled while handling index 0 and
            // consumed at the last index to close the contour.
            global::DorriVel.Model.Position old = new global::DorriVel.Model.Position();
            global::DorriVel.Model.Position oldFirst = new global::DorriVel.Model.Position();
            double Rs = 0;
            bool isJudgeEnd = false;
            List<global::DorriVel.Model.Position> endList = new List<global::DorriVel.Model.Position>();
            global::DorriVel.Model.Position center1 = new global::DorriVel.Model.Position();
            // Index 0 reads positions[1], so the list needs at least two points.
            for (int i = 0; i < positions.Count; i++)
            {
                global::DorriVel.Model.Position p = positions[i];
                global::DorriVel.Model.Position next = new global::DorriVel.Model.Position();//下一个点
                global::DorriVel.Model.Position pre = new global::DorriVel.Model.Position();//上一个点
                // Neighbours wrap around: the point before index 0 is the last point, and the
                // point after the last is index 0.
                if (i == 0)
                {
                    next = positions[i + 1];
                    pre = positions[positions.Count - 1];

                }
                else if (i == positions.Count - 1)
                {
                    next = positions[0];
                    pre = positions[i - 1];
                }
                else
                {
                    next = positions[i + 1];
                    pre = positions[i - 1];
                }
                // oldFirst is a copy of the second point, not the first. It gives the direction of
                // the entry ramp and of the overlap cut made when the contour closes.
                if (i == 0)
                {
                    global::DorriVel.Model.Position first = positions[i + 1];
                    oldFirst.X = first.X;
                    oldFirst.Y = first.Y;
                    oldFirst.R = first.R;
                    oldFirst.A = first.A;
                }

                // Only X and Y of the current point get the '.' check below; other coordinates in
                // this method are formatted with "0.0" directly.
                string X = p.X.ToString("0.0");
                string Y = p.Y.ToString("0.0");
                if (!X.Contains('.'))
                {
                    X += ".0";
                }
                if (!Y.Contains('.'))
                {
                    Y += ".0";
                }
                string R = p.R.ToString("0.0");
                string centertype = p.A;

                // The first point decides how the tool enters: a straight start, an arc through a
                // centre point, or an arc defined by three points.
                if (i == 0)
                {
                    old.X = Convert.ToDouble(X);
                    old.Y = Convert.ToDouble(Y);
                    old.R = Convert.ToDouble(R);
                    old.A = centertype;
                    if (p.R == 0)//用G0 X Y指令切割
                    {
                        if (next.A == "A")
                        {
                            // Entry sequence: rapid to Z aq, rapid over the point, rapid to Z2.2,
                            // feed to Z0 at lscutspreed, then plunge. For example, a min panel on
                            // pass "1" with oneCutDepth 8 plunges to Z-8.0; every other case
                            // plunges to thick.
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                            cncfile.Add(NCSetModel.G0 + " X" + X + " Y" + Y);
                            cncfile.Add(NCSetModel.G0 + " Z2.2");
                            cncfile.Add(NCSetModel.G1 + " Z0.0" + " F" + lscutspreed);
                            cncfile.Add(NCSetModel.G1 + " Z-" + (isMinPanel && indexCut == "1" ? oneCutDepth : thick).ToString("0.0"));

                            // The arc end is taken from positions[2], so this branch needs at
                            // least three points. The sign of the triangle area picks G2 when
                            // positive and G3 otherwise.
                            double nbarea = Arc.GetTriArea(p, next, positions[2]);

                            if (nbarea > 0)
                            {
                                // The radius written is next.R, the R of the centre-marked point,
                                // not the R of the current point.
                                cncfile.Add(NCSetModel.G2 + " X" + positions[2].X.ToString("0.0") + " Y" + positions[2].Y.ToString("0.0") + " " + NCSetModel.R + next.R.ToString("0.0")
                                   + " F" + cyclecutspreed);
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G3 + " X" + positions[2].X.ToString("0.0") + " Y" + positions[2].Y.ToString("0.0") + " " + NCSetModel.R + next.R.ToString("0.0")
                                    + " F" + cyclecutspreed);
                            }
                        }
                        else//不是圆心点
                        {
                            // On a min panel only pass "1" writes the lift and approach. Pass "2"
                            // writes no lift or rapid, so its ramp starts from wherever earlier
                            // lines in cncfile left the tool.
                            if (isMinPanel)
                            {
                                if (indexCut == "1")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                    cncfile.Add(NCSetModel.G0 + " X" + X + " Y" + Y);
                                    cncfile.Add(NCSetModel.G0 + " Z2.2");
                                    cncfile.Add(NCSetModel.G1 + " Z0.0" + " F" + lscutspreed);
                                    //求出斜边坐标
                                    double angle = Math.Atan2(oldFirst.Y - p.Y, oldFirst.X - p.X);
                                    // Ramp entry along the first edge toward oldFirst. With p
                                    // (0,0), oldFirst (100,0) and obliqueValue 10, the tool
                                    // descends to depth while moving to (9,0), then cuts flat to
                                    // (10,0) at linecutspreed.
                                    double dartX = p.X + (obliqueValue - 1) * Math.Cos(angle);
                                    double dartY = p.Y + (obliqueValue - 1) * Math.Sin(angle);
                                    double linecutX = p.X + obliqueValue * Math.Cos(angle);
                                    double linecutY = p.Y + obliqueValue * Math.Sin(angle);
                                    cncfile.Add(NCSetModel.G1 + " X" + dartX.ToString("0.0") + " Y" + dartY.ToString("0.0") + " Z-" + oneCutDepth.ToString("0.0") + " F" + lscutspreed);
                                    cncfile.Add(NCSetModel.G1 + " X" + linecutX.ToString("0.0") + " Y" + linecutY.ToString("0.0") + " F" + linecutspreed);
                                }
                                else
                                {
                                    //求出斜边坐标
                                    double angle = Math.Atan2(oldFirst.Y - p.Y, oldFirst.X - p.X);
                                    double dartX = p.X + (obliqueValue - 1) * Math.Cos(angle);
                                    double dartY = p.Y + (obliqueValue - 1) * Math.Sin(angle);
                                    double linecutX = p.X + obliqueValue * Math.Cos(angle);
                                    double linecutY = p.Y + obliqueValue * Math.Sin(angle);
                                    cncfile.Add(NCSetModel.G1 + " X" + dartX.ToString("0.0") + " Y" + dartY.ToString("0.0") + " Z-" + thick.ToString("0.0") + " F" + lscutspreed);
                                    cncfile.Add(NCSetModel.G1 + " X" + linecutX.ToString("0.0") + " Y" + linecutY.ToString("0.0") + " F" + linecutspreed);
                                }
                            }
                            else
                            {
                                // A non-min panel always gets the full approach and ramps straight
                                // to thick; oneCutDepth is not used here.
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " X" + X + " Y" + Y);
                                cncfile.Add(NCSetModel.G0 + " Z2.2");
                                cncfile.Add(NCSetModel.G1 + " Z0.0" + " F" + lscutspreed);
                                //求出斜边坐标
                                double angle = Math.Atan2(oldFirst.Y - p.Y, oldFirst.X - p.X);
                                double dartX = p.X + (obliqueValue - 1) * Math.Cos(angle);
                                double dartY = p.Y + (obliqueValue - 1) * Math.Sin(angle);
                                double linecutX = p.X + obliqueValue * Math.Cos(angle);
                                double linecutY = p.Y + obliqueValue * Math.Sin(angle);
                                cncfile.Add(NCSetModel.G1 + " X" + dartX.ToString("0.0") + " Y" + dartY.ToString("0.0") + " Z-" + thick.ToString("0.0") + " F" + lscutspreed);
                                cncfile.Add(NCSetModel.G1 + " X" + linecutX.ToString("0.0") + " Y" + linecutY.ToString("0.0") + " F" + linecutspreed);

                            }
                        }
                    }
                    else
                    {
                        // Marks that the contour starts on an arc, so the last point closes to the
                        // arc's start or to center1 instead of to positions[0].
                        isJudgeEnd = true;
                        // Only a result of exactly three points leads to output; any other count
                        // writes nothing for this point.
                        List<global::DorriVel.Model.Position> preNext = Arc.PointArray(positions, i);
                        //这里用指令切割圆
                        if (preNext.Count == 3)
                        {
                            if (centertype == null || centertype == "")
                            {
                                List<global::DorriVel.Model.Position> arcPoints = new List<global::DorriVel.Model.Position>();

                                // arcPoints receives the arc's vertices, and endList keeps them so
                                // the closing move at the last index can return to endList[0].
                                Arc.GetArcVert(preNext[0], preNext[1], preNext[2], arcPoints);
                                // The argument order (middle, first, last) fixes the sign
                                // convention: a positive area writes G2, zero or negative writes
                                // G3.
                                double preNextArea = Arc.GetTriArea(preNext[1], preNext[0], preNext[2]);
                                endList.AddRange(arcPoints);
                                Rs = Convert.ToDouble(R);
                                // If GetArcVert yields other than three points, this first point
                                // writes no entry at all.
                                if (arcPoints.Count == 3)
                                {
                                    if (isMinPanel)
                                    {
                                        if (indexCut == "1")
                                        {
                                            // Approach to arcPoints[0], then an arc to
                                            // arcPoints[1] with radius |Rs|; the absolute value
                                            // keeps the R word positive even when the point's R is
                                            // negative.
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " X" + arcPoints[0].X.ToString("0.0") + " Y" + arcPoints[0].Y.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " Z2.2");
                                            cncfile.Add(NCSetModel.G1 + " Z0.0" + " F" + lscutspreed);
                                            cncfile.Add(NCSetModel.G1 + " Z-" + oneCutDepth.ToString("0.0"));

                                            if (preNextArea > 0)
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + arcPoints[1].X.ToString("0.0") + " Y" + arcPoints[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rs).ToString("0.0")
                                                + " F" + cyclecutspreed);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G3 + " X" + arcPoints[1].X.ToString("0.0") + " Y" + arcPoints[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rs).ToString("0.0")
                                                + " F" + cyclecutspreed);
                                            }
                                        }
                                        else
                                        {
                                            // Pass "2" plunges to thick from the current position
                                            // with no approach before cutting the arc.
                                            cncfile.Add(NCSetModel.G1 + " Z-" + thick.ToString("0.0") + " F" + lscutspreed);
                                            if (preNextArea > 0)
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + arcPoints[1].X.ToString("0.0") + " Y" + arcPoints[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rs).ToString("0.0")
                                                + " F" + cyclecutspreed);
                                            }
                                            else
                                            {
                                                cncfile.Add(NCSetModel.G3 + " X" + arcPoints[1].X.ToString("0.0") + " Y" + arcPoints[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rs).ToString("0.0")
                                                 + " F" + cyclecutspreed);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " X" + arcPoints[0].X.ToString("0.0") + " Y" + arcPoints[0].Y.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " Z2.2");
                                        cncfile.Add(NCSetModel.G1 + " Z0.0" + " F" + lscutspreed);
                                        // The plunge is written as a bare Z word with no G code
                                        // and no feed.
                                        cncfile.Add("Z-" + thick.ToString("0.0"));
                                        if (preNextArea > 0)
                                        {
                                            cncfile.Add(NCSetModel.G2 + " X" + arcPoints[1].X.ToString("0.0") + " Y" + arcPoints[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rs).ToString("0.0")
                                            + " F" + cyclecutspreed);
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G3 + " X" + arcPoints[1].X.ToString("0.0") + " Y" + arcPoints[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rs).ToString("0.0")
                                             + " F" + cyclecutspreed);
                                        }
                                    }
                                }
                            }
                            else//用圆弧中心切割
                            {
                                // center1 is computed from the second and third points. It is both
                                // the entry position here and the target of the closing move at
                                // the last index.
                                center1 = Arc.getDoublePointCenterPoint(next, positions[2]);
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " X" + center1.X.ToString("0.0") + " Y" + center1.Y.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " Z2.2");
                                cncfile.Add(NCSetModel.G1 + " Z0.0" + " F" + lscutspreed);

                                cncfile.Add("Z-" + thick.ToString("0.0"));

                            }
                        }
                    }
                }
                else
                {
                    // For a straight point that follows a centre-marked point, nothing is written,
                    // because the arc through the centre has already reached this point.
                    if (p.R == 0)//直线
                    {
                        if (pre.A == null || pre.A == "")//上一个点不是圆心
                        {
                            cncfile.Add(NCSetModel.G1 + " X" + X + " Y" + Y + " F" + linecutspreed);//直线切割

                            // Only the last point writes the closing moves back toward index 0.
                            if (i == (positions.Count - 1))//最后一个点
                            {

                                if (next.R != 0)//下一个点是圆弧
                                {
                                    if (next.A == null || next.A == "")
                                    {
                                        // The first arc's vertices are rebuilt from index 0 so the
                                        // contour ends exactly at that arc's start, arcPoints[0].
                                        List<global::DorriVel.Model.Position> preNext = Arc.PointArray(positions, 0);
                                        List<global::DorriVel.Model.Position> arcPoints = new List<global::DorriVel.Model.Position>();
                                        Arc.GetArcVert(preNext[0], preNext[1], preNext[2], arcPoints);

                                        cncfile.Add(NCSetModel.G1 + " X" + arcPoints[0].X.ToString("0.0") + " Y" + arcPoints[0].Y.ToString("0.0") + " F" + linecutspreed);//直线切割
                                        // On a min panel the tool lifts only on pass "2", so after
                                        // pass "1" it stays down in the cut for the next pass. A
                                        // non-min panel always lifts.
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
                                    else//下一个点是圆心
                                    {
                                        // The first point is a centre marker. The arc runs from
                                        // this point to positions[1] with the centre point's
                                        // radius, then a line goes to center1, where the contour
                                        // began.
                                        double preArea = Arc.GetTriArea(p, next, positions[1]);
                                        if (preArea > 0)
                                        {
                                            cncfile.Add(NCSetModel.G2 + " X" + positions[1].X.ToString("0.0") + " Y" + positions[1].Y.ToString("0.0") + " " + NCSetModel.R + next.R.ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G3 + " X" + positions[1].X.ToString("0.0") + " Y" + positions[1].Y.ToString("0.0") + " " + NCSetModel.R + next.R.ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                        //圆弧终点直线
                                        cncfile.Add(NCSetModel.G1 + " X" + center1.X.ToString("0.0") + " Y" + center1.Y.ToString("0.0") + " F" + linecutspreed);
                                    }
                                }
                                else//下一个点是普通点
                                {
                                    // After returning to the first point, the cut goes on past it
                                    // by obliqueValue toward oldFirst, over the start of the entry
                                    // ramp. For example, first point (0,0), oldFirst (100,0) and
                                    // obliqueValue 10 end at (10,0).
                                    cncfile.Add(NCSetModel.G1 + " X" + next.X.ToString("0.0") + " Y" + next.Y.ToString("0.0") + " F" + linecutspreed);

                                    //求出斜边坐标
                                    double angle = Math.Atan2(oldFirst.Y - next.Y, oldFirst.X - next.X);
                                    double linecutX = next.X + obliqueValue * Math.Cos(angle);
                                    double linecutY = next.Y + obliqueValue * Math.Sin(angle);
                                    cncfile.Add(NCSetModel.G1 + " X" + linecutX.ToString("0.0") + " Y" + linecutY.ToString("0.0") + " F" + linecutspreed);
                                    // Same lift rule as the arc-closing branch: on a min panel
                                    // only pass "2" lifts, and other panels always lift.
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
                    else//圆
                    {
                        // A middle arc point writes a straight lead to the arc start arcPoints[0],
                        // then the arc to arcPoints[1]. A centre-marked arc point writes nothing
                        // here.
                        List<global::DorriVel.Model.Position> preNext = Arc.PointArray(positions, i);
                        //这里用指令切割圆
                        if (preNext.Count == 3)
                        {
                            if (centertype == null || centertype == "")
                            {
                                List<global::DorriVel.Model.Position> arcPoints = new List<global::DorriVel.Model.Position>();
                                Arc.GetArcVert(preNext[0], preNext[1], preNext[2], arcPoints);
                                double nbarea = Arc.GetTriArea(preNext[1], preNext[0], preNext[2]);
                                // Rs is overwritten on every arc point, so it always holds the
                                // radius of the most recent three-point arc.
                                Rs = Convert.ToDouble(R);
                                if (arcPoints.Count == 3)
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + arcPoints[0].X.ToString("0.0") + " Y" + arcPoints[0].Y.ToString("0.0") + " F" + linecutspreed);//直线切割

                                    if (nbarea > 0)
                                    {
                                        cncfile.Add(NCSetModel.G2 + " X" + arcPoints[1].X.ToString("0.0") + " Y" + arcPoints[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rs).ToString("0.0")
                                        + " F" + cyclecutspreed);
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G3 + " X" + arcPoints[1].X.ToString("0.0") + " Y" + arcPoints[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Rs).ToString("0.0")
                                         + " F" + cyclecutspreed);
                                    }
                                }
                            }

                        }

                        //最后一个点
                        if (i == (positions.Count - 1))
                        {
                            // Closing depends on how the contour began. After a three-point arc
                            // start, it lines back to that arc's start. After a centre-marked
                            // start, it lines to center1 and lifts. After a straight start, it
                            // lines to positions[0]. Only the centre-marked case writes a lift
                            // here.
                            if (isJudgeEnd)
                            {
                                if (positions[0].A == null || positions[0].A == "")
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + endList[0].X.ToString("0.0") + " Y" + endList[0].Y.ToString("0.0") + " F" + linecutspreed);//直线切割
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G1 + " X" + center1.X.ToString("0.0") + " Y" + center1.Y.ToString("0.0") + " F" + linecutspreed);

                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                }
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G1 + " X" + positions[0].X.ToString("0.0") + " Y" + positions[0].Y.ToString("0.0") + " F" + linecutspreed);//直线切割
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Entry point for the batch: it builds the shared start and end G-code text from
        /// Config/NCSetting in xmldoc, then generates code for each board in data. It returns
        /// without doing anything if either document, the NCSetting node, the CutDirection node or
        /// its Select value is missing or empty.
        /// </summary>
        public static void CutXmlTranslateJiDongGCode(Config data, string CNCPath, double aq, XmlDocument xmldoc
            , XmlDocument xmlDocMT)
        {
            if (xmldoc == null || xmlDocMT == null)
            {
                return;
            }
            XmlNode nodename = xmldoc.SelectSingleNode("Config/NCSetting");
            if (nodename == null)
            {
                return;
            }
            //起始指令
            string startString = "";
            //结尾指令
            string endString = "\n";
            // fxBegin stays empty and is passed as-is to every board.
            string fxBegin = "";
            XmlNode QZ = nodename.SelectSingleNode("QZ");
            // Each QZ child's Value attribute is trimmed and ends with a newline, in document
            // order. Children " G90 " and "G17" give "G90\nG17\n".
            foreach (var node in QZ.ChildNodes)
            {
                XmlNode attr = (XmlNode)node;
                string attvalue = attr.Attributes.GetNamedItem("Value").Value;
                startString += attvalue.Trim() + "\n";
            }
            XmlNode HZ = nodename.SelectSingleNode("HZ");
            foreach (var node in HZ.ChildNodes)
            {
                XmlNode attr = (XmlNode)node;
                string attvalue = attr.Attributes.GetNamedItem("Value").Value;
                // endString starts with "\n", so the first HZ command always begins on a new line
                // after the last cut line.
                endString += attvalue.Trim() + "\n";
            }
            //判断好边是横向还是纵向
            XmlNode cutdirect = xmldoc.SelectSingleNode("Config/CutDirection");
            if (cutdirect == null)
            {
                return;
            }
            // Select holds the cut-direction choice read from the Select attribute. Only the empty
            // string is rejected here; its meaning is left to CreateJiDongGCode.
            string select = Common.GetXmlNodeAttrValue(cutdirect, "Select");
            if (select == "")
            {
                return;
            }
            // Runs once, after all checks pass and before any board is processed, using the
            // material document xmlDocMT.
            Common.InitLostPanels(data, xmlDocMT);
            foreach (var b in data.Board)
            {
                // Every board gets the same start and end text, the same aq height and the same
                // Select value.
                CreateJiDongGCode(b, startString, endString, fxBegin, CNCPath, aq, select, xmldoc, xmlDocMT);
            }

        }

        #endregion

    }


}
