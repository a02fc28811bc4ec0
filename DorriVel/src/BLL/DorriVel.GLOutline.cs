/*
 * Turns an ordered outline of points into G-code text for cutting a panel's contour, and reorders
 * such an outline before it is cut. WriteGLCNC walks the point list once and appends each line to
 * the caller's cncfile list. The first point decides how the tool is positioned and plunged, later
 * points add straight or arc moves, and the last point closes the loop back to the start. Each
 * point's R chooses between a straight move and an arc, and its A chooses how the arc is built.
 * CutDirectionOLD picks the traversal direction from the outline's signed area and may insert a
 * start point part-way along an edge.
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
namespace DorriVel.BLL
{
    public partial class DorriVel
    {
        #region  算法

        /// <summary>
        /// Appends to cncfile in place and returns nothing. expandArray needs at least two points,
        /// because the first iteration reads the next point. isMinPanel and indexCut together
        /// decide three things: whether the tool lifts and travels before the plunge, how deep it
        /// plunges, and whether it lifts at the end. For example, isMinPanel with indexCut "1"
        /// lifts, plunges to twoCutDepth and does not lift at the end. With indexCut "2" it ramps
        /// to -0.1 from wherever the tool already is, and it lifts at the end.
        /// </summary>
        private static void WriteGLCNC(List<Model.Position> expandArray, List<string> cncfile, Panel panel, double l, double w, bool isMinPanel, double aq,
            double obliqueValue, double oneCutDepth, double twoCutDepth, string lscutspreed, string cyclecutspreed, string linecutspreed, string cutDirection = "顺时针", string indexCut = "1", double dis = 0)
        {
            // Holds the first point rounded to one decimal place; the closing moves of a
            // straight-start outline return here.
            Position G1position = new Position();//G1的上一个点
            // Holds the second point. The direction from the first point toward it sets the line
            // of both the ramp-in and the closing overrun.
            Position G2position = new Position();//G2的上一个点
            // Radius of the most recent arc built from a point without A; it is written as its
            // absolute value.
            double Ri = 0;
            // Set when the first point is an arc; the closing moves then go to that arc's first
            // vertex (ps[0]) instead of to the first point.
            bool isArc = false;
            // Collects the vertices that GetArcVert returns for an arc at the first point; only
            // that first arc fills it.
            List<Position> ps = new List<Position>();
            for (int i = 0; i < expandArray.Count; i++) //点集
            {
                Position p = expandArray[i]; //当前点
                if (i == 0)//第一个点
                {
                    // Only the first iteration reads ahead, so a list with a single point throws
                    // here.
                    Position nextPositin = expandArray[i + 1];
                    G2position.X = nextPositin.X; G2position.Y = nextPositin.Y; G2position.R = nextPositin.R; G2position.A = nextPositin.A;
                }

                // Coordinates are written with one decimal place. The same text is parsed back
                // into G1position, so a first point at X 12.34 is stored as 12.3.
                string xValue = p.X.ToString("0.0");
                string yValue = p.Y.ToString("0.0");
                if (!xValue.Contains('.')) xValue += ".0";
                if (!yValue.Contains('.')) yValue += ".0";
               

                // R is rounded the same way; the branches that pass rValue through unchanged keep
                // its sign.
                string rValue = p.R.ToString("0.0");
            
                // A non-empty A marks an arc that is emitted whole from the points PointArray
                // returns, instead of being rebuilt through GetArcVert.
                string aValue = p.A;
                if (i == 0)
                {
                    G1position.X = Convert.ToDouble(xValue);
                    G1position.Y = Convert.ToDouble(yValue);
                    G1position.R = Convert.ToDouble(rValue);
                    G1position.A = aValue;
                    // Straight start: lift, travel over the point, descend to one unit above the
                    // panel thickness, then ramp in along the first edge.
                    if (p.R == 0)
                    {
                        if (isMinPanel)//最小板件加工
                        {
                            if (indexCut=="1")
                            {
                                // Lifts to the safe height aq, travels over the start point, then
                                // descends to Thickness + 1, which is written with four decimals.
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));//加工完上抬
                                cncfile.Add(NCSetModel.G0 + " X" + xValue + " Y" + yValue);
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));
                
                                // Angle of the first edge, from this point toward the next.
                                // Example: a start of (0,0), a next point of (100,0) and
                                // obliqueValue 20 give angle 0. The tool ramps to X19.0 Y0.0 while
                                // descending, then moves level to X20.0 Y0.0.
                                double aTan = Math.Atan2(G2position.Y - p.Y, G2position.X - p.X);
                                double flitxValue = p.X + (obliqueValue - 1) * Math.Cos(aTan);
                                double flityValue = p.Y + (obliqueValue - 1) * Math.Sin(aTan);
                                double txValue = p.X + (obliqueValue) * Math.Cos(aTan);
                                double tyValue = p.Y + (obliqueValue) * Math.Sin(aTan);

                                // The ramp stops one unit short of obliqueValue at depth
                                // twoCutDepth using the lead-in feed lscutspreed; the next move
                                // covers the last unit at linecutspreed.
                                cncfile.Add(NCSetModel.G1 + " X" + flitxValue.ToString("0.0") + " Y" + flityValue.ToString("0.0") + " Z" + twoCutDepth.ToString("0.0")+ " F" + lscutspreed);
                                cncfile.Add(NCSetModel.G1 + " X" + txValue.ToString("0.0") + " Y" + tyValue.ToString("0.0") + " F" + linecutspreed);//按实际件加工
        
                            }
                            else
                            {
                                // With no lift and travel, the ramp starts from wherever the tool
                                // was left and descends to -0.1.
                                double aTan = Math.Atan2(G2position.Y - p.Y, G2position.X - p.X);
                                double flitxValue = p.X + (obliqueValue - 1) * Math.Cos(aTan);
                                double flityValue = p.Y + (obliqueValue - 1) * Math.Sin(aTan);
                                double txValue = p.X + (obliqueValue) * Math.Cos(aTan);
                                double tyValue = p.Y + (obliqueValue) * Math.Sin(aTan);

                                cncfile.Add(NCSetModel.G1 + " X" + flitxValue.ToString("0.0") + " Y" + flityValue.ToString("0.0") + " Z-0.1" + " F" + lscutspreed);
                                cncfile.Add(NCSetModel.G1 + " X" + txValue.ToString("0.0") + " Y" + tyValue.ToString("0.0") + " F" + linecutspreed);//按实际件加工
                            }
                        }
                        else //段落板件加工
                        {
                            // Same lift, travel and ramp as the first minimum-panel pass, except
                            // that the ramp goes down to -0.1.
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));//加工完上抬
                            cncfile.Add(NCSetModel.G0 + " X" + xValue + " Y" + yValue);
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                            cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));

                            double aTan = Math.Atan2(G2position.Y - p.Y, G2position.X - p.X);
                            double flitxValue = p.X + (obliqueValue - 1) * Math.Cos(aTan);
                            double flityValue = p.Y + (obliqueValue - 1) * Math.Sin(aTan);
                            double txValue = p.X + (obliqueValue) * Math.Cos(aTan);
                            double tyValue = p.Y + (obliqueValue) * Math.Sin(aTan);

                            cncfile.Add(NCSetModel.G1 + " X" + flitxValue.ToString("0.0") + " Y" + flityValue.ToString("0.0") + " Z-0.1" + " F" + lscutspreed);
                            cncfile.Add(NCSetModel.G1 + " X" + txValue.ToString("0.0") + " Y" + tyValue.ToString("0.0") + " F" + linecutspreed);//按实际件加工
                        }
    
                    }
                    else
                    {
                        // Arc start: the closing moves later return to the first vertex of this
                        // arc.
                        isArc = true;
                        // PointArray takes the points around index i. Three points mean the
                        // segment is an arc; any other count emits nothing for this point.
                        List<Position> PositionArray = global::DorriVel.Drawing.Arc.PointArray(expandArray, i);
                        if (PositionArray.Count == 3) //点=3，加工的线为弧形
                        {
                            if (aValue == null || aValue.Equals(""))
                            {
                                List<Position> newArray = new List<Position>();
                                // GetArcVert fills newArray from the three points. Output is
                                // produced only when it returns exactly three vertices, and the
                                // arc move ends at newArray[1].
                                global::DorriVel.Drawing.Arc.GetArcVert(PositionArray[0], PositionArray[1], PositionArray[2], newArray);
                                // The sign of this area picks the arc command: a positive area
                                // gives G2, and zero or negative gives G3. The first two points
                                // are passed in the opposite order from the branch that handles a
                                // point with A.
                                double area = global::DorriVel.Drawing.Arc.GetTriArea(PositionArray[1], PositionArray[0], PositionArray[2]);
                                ps.AddRange(newArray);

                                Ri = Convert.ToDouble(rValue);
                                if (newArray.Count == 3)
                                {
                                    if (isMinPanel)//最小板件加工
                                    {
                                        if (indexCut=="1")
                                        {
                                             
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));//加工完上抬
                                            cncfile.Add(NCSetModel.G0 + " X" + newArray[0].X.ToString("0.0") + " Y" + newArray[0].Y.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                            cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));
                                            // First minimum-panel pass: plunges straight down to
                                            // twoCutDepth over the arc start, with no ramp.
                                            cncfile.Add(NCSetModel.G0 + " Z" + (twoCutDepth).ToString("0.0"));
                
                                            if (area > 0) //说明是逆时针
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + newArray[1].X.ToString("0.0") + " Y" + newArray[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Ri).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            else { cncfile.Add(NCSetModel.G3 + " X" + newArray[1].X.ToString("0.0") + " Y" + newArray[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Ri).ToString("0.0") + " F" + cyclecutspreed); }
                                        }
                                        else
                                        {
                                            // Later minimum-panel pass: no lift or travel, only a
                                            // drop to -0.1 before the arc.
                                            cncfile.Add(NCSetModel.G0 + " Z-0.1");
                                            if (area > 0) //说明是逆时针
                                            {
                                                cncfile.Add(NCSetModel.G2 + " X" + newArray[1].X.ToString("0.0") + " Y" + newArray[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Ri).ToString("0.0") + " F" + cyclecutspreed);
                                            }
                                            else { cncfile.Add(NCSetModel.G3 + " X" + newArray[1].X.ToString("0.0") + " Y" + newArray[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Ri).ToString("0.0") + " F" + cyclecutspreed); }
                                        }
                            
                                    }
                                    else//段落板件加工
                                    {
                                     

                                        // Lifts, travels to the arc start newArray[0], descends,
                                        // then drops to -0.1 before cutting the arc.
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));//加工完上抬
                                        cncfile.Add(NCSetModel.G0 + " X" + newArray[0].X.ToString("0.0") + " Y" + newArray[0].Y.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                        cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));
                                        cncfile.Add(NCSetModel.G0 + " Z-0.1");
                                        if (area > 0) //说明是逆时针
                                        {
                                            cncfile.Add(NCSetModel.G2 + " X" + newArray[1].X.ToString("0.0") + " Y" + newArray[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Ri).ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G3 + " X" + newArray[1].X.ToString("0.0") + " Y" + newArray[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Ri).ToString("0.0") + " F" + cyclecutspreed);
                                        }
                                    }
                          
                                }

                            }
                            else //当前点包含aValue，最后的弧形可以一次加工出来
                            {
                                // For a point with A, the tool is placed on the outline's last
                                // point and the arc is cut from there to PositionArray[2].
                                isArc = true;
                                Position headPosition = new Position();
                                // The arc is approached from the last point of the list, which
                                // closes onto this first point.
                                headPosition = expandArray[expandArray.Count - 1];
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));//加工完上抬
                                cncfile.Add(NCSetModel.G0 + " X" + headPosition.X.ToString("0.0") + " Y" + headPosition.Y.ToString("0.0"));//走到第一个点
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));
                                cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(panel.Thickness) + 1).ToString("0.0000"));
                                // The plunge depth follows the same rule as the other start
                                // branches: twoCutDepth for the first minimum-panel pass, -0.1
                                // otherwise.
                                cncfile.Add(NCSetModel.G0 + " Z" + (isMinPanel && indexCut == "1" ? twoCutDepth.ToString("0.0") : "-0.1"));
              
                                // The points are passed in order. A negative area gives G2, and
                                // zero or positive gives G3. R is written from rValue, so its sign
                                // is kept.
                                double area = global::DorriVel.Drawing.Arc.GetTriArea(PositionArray[0], PositionArray[1], PositionArray[2]);
                                if (area < 0) //说明是顺时针
                                {
                                    cncfile.Add(NCSetModel.G2 + " X" + PositionArray[2].X.ToString("0.0") + " Y" + PositionArray[2].Y.ToString("0.0") + " " + NCSetModel.R + rValue + " F" + cyclecutspreed);

                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G3 + " X" + PositionArray[2].X.ToString("0.0") + " Y" + PositionArray[2].Y.ToString("0.0") + " " + NCSetModel.R + rValue + " F" + cyclecutspreed);
                                }
                            }
                        }
                    }
                }
                else //i!=0
                {
                    // Later points are joined by feed moves only; the tool stays at the plunge
                    // depth until the final lift.
                    if (p.R == 0)
                    {
                        // A straight segment is a feed move to the point with no F word, so under
                        // modal G-code the feed of the previous move still applies.
                        cncfile.Add(NCSetModel.G1 + " X" + xValue + " Y" + yValue);
                        // The last straight point closes the outline. It returns to the start;
                        // when the outline starts on a straight edge it then runs obliqueValue
                        // further along the first edge so the cut overlaps the ramp-in section.
                        if (i == expandArray.Count - 1)
                        {
                            if (isArc)
                            {
                                // When the outline starts on an arc, it closes at the first vertex
                                // of that arc. Nothing is added if GetArcVert returned no
                                // vertices.
                                if (ps.Count > 0) cncfile.Add(NCSetModel.G1 + " X" + ps[0].X.ToString("0.0") + " Y" + ps[0].Y.ToString("0.0"));
                            }
                            else
                            {
                            // Returns to the start point as it was rounded for output, so the
                            // closing move lands on the same text coordinates as the first move.
                            // The overrun is fed at linecutspreed.
                            cncfile.Add(NCSetModel.G1 + " X" + G1position.X.ToString("0.0") + " Y" + G1position.Y.ToString("0.0"));
                            double aTan = Math.Atan2(G2position.Y - G1position.Y, G2position.X - G1position.X);
                            double txValue = G1position.X + (obliqueValue) * Math.Cos(aTan);
                            double tyValue = G1position.Y + (obliqueValue) * Math.Sin(aTan);
                            cncfile.Add(NCSetModel.G1 + " X" + txValue.ToString("0.0") + " Y" + tyValue.ToString("0.0") + " F" + linecutspreed);//按实际件加工
                            }

                            // Final lift: a minimum-panel job lifts only when indexCut is "2",
                            // while other jobs always lift to aq. With indexCut "1" the tool stays
                            // down, which matches the later pass that starts without a lift or
                            // travel.
                            if (isMinPanel)
                            {

                                if (indexCut=="2")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));//加工完上抬
                                }
                              
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0"));//加工完上抬
                            }
                           

                        }
                    }
                    else //R!=0
                    {
                        // Later arc point: for a point without A, the arc is chosen the same way
                        // as at the start, but it is reached by a feed move to its first vertex
                        // instead of by a lift and plunge.
                        List<Position> PositionArray = global::DorriVel.Drawing.Arc.PointArray(expandArray, i);
                        if (PositionArray.Count == 3) //点=3，加工的线为弧形
                        {
                            if (aValue == null || aValue.Equals(""))
                            {
                                List<Position> newArray = new List<Position>();
                                global::DorriVel.Drawing.Arc.GetArcVert(PositionArray[0], PositionArray[1], PositionArray[2], newArray);
                                double area = global::DorriVel.Drawing.Arc.GetTriArea(PositionArray[1], PositionArray[0], PositionArray[2]);
                                Ri = Convert.ToDouble(rValue);
                                if (newArray.Count == 3)
                                {
                                    // Feeds to the arc's start vertex, then cuts the arc to
                                    // newArray[1] using the absolute radius.
                                    cncfile.Add(NCSetModel.G1 + " X" + newArray[0].X.ToString("0.0") + " Y" + newArray[0].Y.ToString("0.0"));
                                    if (area > 0) //说明是逆时针
                                    {
                                        cncfile.Add(NCSetModel.G2 + " X" + newArray[1].X.ToString("0.0") + " Y" + newArray[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Ri).ToString("0.0") + " F" + cyclecutspreed);
                                    }
                                    else { cncfile.Add(NCSetModel.G3 + " X" + newArray[1].X.ToString("0.0") + " Y" + newArray[1].Y.ToString("0.0") + " " + NCSetModel.R + Math.Abs(Ri).ToString("0.0") + " F" + cyclecutspreed); }

                                }

                            }
                            else
                            {
                                // For a point with A, the arc is cut from the current position to
                                // PositionArray[2], using the same sign rule as at the start.
                                double area = global::DorriVel.Drawing.Arc.GetTriArea(PositionArray[0], PositionArray[1], PositionArray[2]);
                                if (area < 0) //说明是顺时针
                                {
                                    cncfile.Add(NCSetModel.G2 + " X" + PositionArray[2].X.ToString("0.0") + " Y" + PositionArray[2].Y.ToString("0.0") + " " + NCSetModel.R + rValue + " F" + cyclecutspreed);

                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G3 + " X" + PositionArray[2].X.ToString("0.0") + " Y" + PositionArray[2].Y.ToString("0.0") + " " + NCSetModel.R + rValue + " F" + cyclecutspreed);
                                }
                            }
                        }
                        // When the outline ends on an arc point, no lift follows, so the tool is
                        // left down after the closing moves.
                        if (i == expandArray.Count - 1) //如果是最后一个点，补最后的线
                        {
                            if (isArc)
                            {
                                if (ps.Count > 0) cncfile.Add(NCSetModel.G1 + " X" + ps[0].X.ToString("0.0") + " Y" + ps[0].Y.ToString("0.0"));
                            }
                            else
                            {
                                // Without an arc start, the outline closes with a feed to the
                                // first point and on to the second, retracing the first edge.
                                // These moves use the unrounded coordinates.
                                cncfile.Add(NCSetModel.G1 + " X" + expandArray[0].X.ToString("0.0") + " Y" + expandArray[0].Y.ToString("0.0"));
                                cncfile.Add(NCSetModel.G1 + " X" + expandArray[1].X.ToString("0.0") + " Y" + expandArray[1].Y.ToString("0.0"));
                            }
                   
                        }

                    }
                }

            }

         }

        /// <summary>
        /// Builds a new list from points, which must not be empty. The sign from Get_Pline_Area,
        /// compared with direction ("顺时针" or "逆时针"), decides whether the order is reversed, and the
        /// first point stays first either way. Except in the 锐业峰 case, at least two points are
        /// needed.
        /// </summary>
        private static List<Position> CutDirectionOLD(List<Position> points, string direction, string machine = "")
        {
            List<Position> newPositions = new List<Position>();
            double area = global::DorriVel.Drawing.Arc.Get_Pline_Area(points);
            // A positive area sets the flag to true; a zero or negative area sets it to false.
            bool isClockwise = true;
            if (area > 0) //说明是逆时针，需要顺时针加工
            {
                isClockwise = true; //板件是顺时针
            }
            else { isClockwise = false; }
            newPositions.Add(points[0]);
            // The order is reversed when the request runs against the outline: counterclockwise
            // on a clockwise outline, or clockwise on a counterclockwise one.
            if (direction=="逆时针"&&isClockwise||direction=="顺时针"&&!isClockwise)
            {
                // The reversed order keeps points[0] at the front, then walks from the last point
                // back to points[1]; for A,B,C,D this gives A,D,C,B.
                for (int i=points.Count-1;i>0;i--)
                {
                    newPositions.Add(points[i]);
                }
              }
            else
            {
                for (int i = 1; i < points.Count; i++)
                {
                    newPositions.Add(points[i]);
                }
            }
            // For this machine value, the reordered list is returned without an added start point.
            if (machine == "锐业峰") return newPositions; //该机型不需要在前后加端点
            //如果是直线则加在直线中间，如果是弧形则加在弧形前面
            List<Position> newPositionps = new List<Position>();
            // When the first two points are both straight, the path starts at the midpoint of the
            // first edge and ends on the original first point. Example:
            // (0,0),(100,0),(100,50),(0,50) becomes (50,0),(100,0),(100,50),(0,50),(0,0).
            if (newPositions[0].R == 0 && newPositions[1].R == 0) //直线
            {
                Position position = new Position();
                position.X = newPositions[0].X + (newPositions[1].X - newPositions[0].X) / 2;
                position.Y = newPositions[0].Y + (newPositions[1].Y - newPositions[0].Y) / 2;
                newPositionps.Add(position);
                for (int i = 1; i < newPositions.Count; i++)
                {
                    newPositionps.Add(newPositions[i]);
                }
                newPositionps.Add(newPositions[0]);
            }
            else
            {
                // A list that starts on an arc point is kept unchanged.
                if (newPositions[0].R != 0)
                {
                    newPositionps.AddRange(newPositions);
                }
                else
                {
                    // When the first point is straight but the second is an arc, the midpoint of
                    // the closing edge, from the last point to the first, is put in front. For
                    // example, a last point of (0,50) and a first of (0,0) give (0,25).
                    Position position = new Position();
                    position.X = newPositions[newPositions.Count - 1].X + (newPositions[0].X - newPositions[newPositions.Count - 1].X) / 2;
                    position.Y = newPositions[newPositions.Count - 1].Y + (newPositions[0].Y - newPositions[newPositions.Count - 1].Y) / 2;
                    newPositionps.Add(position);
                    newPositionps.AddRange(newPositions);
                }
            }

            return newPositionps;

        }

        #endregion

    }
}
