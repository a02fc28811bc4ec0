/*
 * Turns a list of groove drill records into G-code lines appended to the caller's list, and flags
 * each drill it cuts. For each drill at least as wide as the cutter, it reads the start and end
 * points, swaps X and Y when the class-level Surface flag is false, and may mirror X against
 * PanelLength and MinX. If the cutter covers the groove width in one go, it cuts a single pass
 * along the centreline. Otherwise it cuts a closed rectangular outline and fills the inside with
 * zig-zag passes one cutter diameter apart. Plunge heights come from SurfacePoint and the board
 * thickness; feeds, coordinate prefixes and line endings come from AppSettings and NCSetModel as
 * they stand at call time.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataModel;
using DataModel.CutModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DorriVel.BLL
{
    /// <summary>
    /// 异型锯排钻数控系统
    /// </summary>
    public partial class CNCTranslate
    {
        #region 宽度加工判断计算

        /// <summary>
        /// 排钻槽
        /// </summary>
        static void OutPutGroove(List<Drill> drillList, List<string> cncfile, XmlDocument xmldoc, Board border, double aq, double cutDiam)
        {
            // Drills are processed in list order and each one's lines are appended directly after
            // the previous one's. aq is the Z height every rapid lift returns to, and cutDiam is
            // the cutter diameter compared against each groove width.
            foreach (var drill in drillList)
            {
                // This value stays 0 throughout, so every plus or minus width/2 term in the
                // single-pass moves leaves its coordinate unchanged.
                double width = 0;//偏移量
                double cutterDiam = cutDiam;//刀具直径
                double currDiam = Convert.ToDouble(drill.Diam);//锣槽钻头宽度
                // A groove narrower than the cutter is skipped entirely: no lines are written and
                // IsDealWidth is left as it was.
                if (cutterDiam > currDiam)
                {
                    
                }
                else
                {
                    double depth = Convert.ToDouble(drill.Depth);
                    double holeLen = Convert.ToDouble(drill.Length);
                    double xa = 0;
                    double ya = 0;
                    double xe = 0;
                    double ye = 0;
                    // With Surface true, the drill's X and Y are used as stored. Otherwise they
                    // are swapped, so a drill with XA 50 and YA 200 starts at X 200, Y 50.
                    if (Surface)
                    {
                        xa = Convert.ToDouble(drill.XA);
                        ya = Convert.ToDouble(drill.YA);
                        xe = Convert.ToDouble(drill.XE);
                        ye = Convert.ToDouble(drill.YE);
                    }
                    else
                    {
                        xa = Convert.ToDouble(drill.YA);
                        ya = Convert.ToDouble(drill.XA);
                        xe = Convert.ToDouble(drill.YE);
                        ye = Convert.ToDouble(drill.XE);
                    }

                    //只有N穿孔才生效X方向坐标转换
                    if (AppSettings.Level == "2" && AppSettings.NegativeX == AppSettings.NegativeY)
                    {
                        // X is mirrored across the panel length and shifted by MinX, while Y is
                        // left unchanged. For example, PanelLength 600 and MinX 0 move a point at
                        // X 100 to X 500.
                        xa = PanelLength - xa - MinX;
                        xe = PanelLength - xe - MinX;
                    }

                    // Number of cutter-width passes needed to span the groove width, rounded up.
                    // Width 6 with cutter 6 gives 1, width 16 gives ceil(2.667) = 3, and width 18
                    // gives 3. A zero cutter diameter makes the ratio infinite, and
                    // Convert.ToInt32 then throws OverflowException.
                    int count = Convert.ToInt32(Math.Ceiling(currDiam / cutterDiam));
                    // Reached only when the groove width equals the cutter diameter exactly.
                    // Narrower grooves were skipped above, and any wider groove rounds up to at
                    // least 2.
                    if (count == 1)
                    {
                        // Lift to aq first so the following XY rapid travels at the safe height.
                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                        // Exact equality of the two X values means the groove runs along Y. Any
                        // other pair, including a slanted groove, takes the X-direction branch
                        // further down.
                        if (xa == xe)
                        {
                            // With ShapeType "1" and SquarePathIn "1", the cut always starts at
                            // (xa, ya) and ends at (xe, ye), whichever end has the larger Y.
                            if (drill.ShapeType == "1" && AppSettings.SquarePathIn == "1")
                            {
                                cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + xa.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                    (ya + width / 2).ToString("0.0000") + AppSettings.Sigle);
                                // When SurfacePoint is the lower-surface value, the approach is
                                // measured from the board thickness: thickness 18 and depth 5 give
                                // a rapid to Z 19 and a feed down to Z 13. Otherwise the rapid
                                // stops at Z 1 and the feed goes to Z -5.
                                if (SurfacePoint == "板件下表面")
                                {
                                    // aq is emitted again after the XY rapid. Plunges feed at
                                    // GrooveStSpreed, while the move along the groove feeds at
                                    // GrooveSpreed.
                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000") + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - depth).ToString("0.0000") +
                                        " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G0 + " Z1.0000" + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G1 + " Z" + (-depth).ToString("0.0000") +
                                        " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                }
                                // Single feed move to the far end; with width at 0, this is
                                // exactly the stored end point.
                                cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + xe.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                    (ye - width / 2).ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                            }
                            else
                            {
                                // Without the square path, the cut always runs toward increasing
                                // Y. For example, ya 300 and ye 100 rapid to Y 100 and cut up to Y
                                // 300.
                                if (ya > ye)
                                {
                                    cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + xe.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                        (ye + width / 2).ToString("0.0000") + AppSettings.Sigle);
                                    if (SurfacePoint == "板件下表面")
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - depth).ToString("0.0000") +
                                            " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G0 + " Z1.0000" + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (-depth).ToString("0.0000") +
                                            " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                    }
                                    // Cut ends at the start point, the upper end of the groove in
                                    // this case.
                                    cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + xa.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                        (ya - width / 2).ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                }
                                else
                                {
                                    // The start point already has the smaller or equal Y, so the
                                    // cut goes from (xa, ya) to (xe, ye).
                                    cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + xa.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                        (ya + width / 2).ToString("0.0000") + AppSettings.Sigle);
                                    if (SurfacePoint == "板件下表面")
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - depth).ToString("0.0000") +
                                            " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G0 + " Z1.0000" + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (-depth).ToString("0.0000") +
                                            " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                    }
                                    cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + xe.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                        (ye - width / 2).ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                }
                            }
                        }
                        else
                        {
                            // Same square-path rule along X: rapid to (xa, ya) and cut to (xe,
                            // ye).
                            if (drill.ShapeType == "1" && AppSettings.SquarePathIn == "1")
                            {
                                cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + (xa + width / 2).ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                    ya.ToString("0.0000") + AppSettings.Sigle);
                                if (SurfacePoint == "板件下表面")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000") + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - depth).ToString("0.0000") +
                                        " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G0 + " Z1.0000" + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G1 + " Z" + (-depth).ToString("0.0000") +
                                        " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                }
                                cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + (xe - width / 2).ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                    ye.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                            }
                            else
                            {
                                // Outside the square path, both branches rapid to (xe, ye) and
                                // feed to (xa, ya).
                                if (xa > xe)
                                {
                                    cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + (xe + width / 2).ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                        ye.ToString("0.0000") + AppSettings.Sigle);
                                    if (SurfacePoint == "板件下表面")
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - depth).ToString("0.0000") +
                                            " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G0 + " Z1.0000" + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (-depth).ToString("0.0000") +
                                            " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                    }
                                    cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + (xa - width / 2).ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                        ya.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + (xe + width / 2).ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                        ye.ToString("0.0000") + AppSettings.Sigle);
                                    if (SurfacePoint == "板件下表面")
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - depth).ToString("0.0000") +
                                            " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G0 + " Z1.0000" + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (-depth).ToString("0.0000") +
                                            " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                                    }
                                    cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + (xa - width / 2).ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                        ya.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                }
                            }
                        }
                        // Retract to aq after the single pass, so the next drill's lines begin
                        // from the safe height.
                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                    }
                    else
                    {
                        // For a multi-pass groove along Y, the cutter centre traces the rectangle
                        // between its outermost X positions, then fills the space between them.
                        if (xa == xe)
                        {
                            // Leftmost pass centre, inset one cutter radius from the groove's left
                            // edge. With xa 100, width 16 and cutter 6, this is 100 - 8 + 3 = 95,
                            // so the cutter edge lands at 92, the groove's edge.
                            double xs = xa - currDiam / 2 + cutterDiam / 2;
                            double xe1 = xe - currDiam / 2 + cutterDiam / 2;
                            double y1, y2;
                            // y1 and y2 hold the lower and upper Y, so the outline is built the
                            // same way whichever end the drill lists first.
                            if (ya > ye)
                            {
                                y1 = ye;
                                y2 = ya;
                            }
                            else
                            {
                                y1 = ya;
                                y2 = ye;
                            }
                            // For ShapeType "1", the centre stops one radius short of each end, so
                            // the cut stays within the original Y range. For other shapes, the
                            // centre reaches the ends and the cut extends one radius beyond each.
                            if (drill.ShapeType == "1")
                            {
                                y1 += cutterDiam / 2;
                                y2 -= cutterDiam / 2;
                            }

                            double x1 = xs;
                            double y11 = y1;
                            double x2 = xe1;
                            double y22 = y2;
                            // Rightmost pass centre: 95 + 16 - 6 = 105, whose cutter edge reaches
                            // 108, the groove's right edge. Because xa equals xe here, xs equals
                            // xe1 and x3 equals x4.
                            double x3 = xs + currDiam - cutterDiam;
                            double y33 = y2;
                            double x4 = xe1 + currDiam - cutterDiam;
                            double y44 = y1;
                            double x5 = x1;
                            // The entry point is the midpoint of the left side, so the plunge
                            // happens on the outline rather than at a corner.
                            double y55 = y11 + (y22 - y11) / 2;

                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + x5.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y55.ToString("0.0000") + AppSettings.Sigle);
                            if (SurfacePoint == "板件下表面")
                            {
                                // aq was already emitted before the rapid, so this branch goes
                                // straight to the approach height and then feeds down.
                                cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000") + AppSettings.Sigle);
                                cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - depth).ToString("0.0000") +
                                    " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G0 + " Z1.0000" + AppSettings.Sigle);
                                cncfile.Add(NCSetModel.G1 + " Z" + (-depth).ToString("0.0000") +
                                    " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                            }
                            // The first leg, up to the top-left corner, still uses the plunge feed
                            // GrooveStSpreed; the remaining outline legs use GrooveSpreed.
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y22.ToString("0.0000") + " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                            // Outline order is top-left, top-right, bottom-right, bottom-left and
                            // back to top-left, which leaves the tool at (xs, y2), where the fill
                            // passes begin.
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x3.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y33.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x4.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y44.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x1.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y11.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y22.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);

                            // With count 2, the two outline sides already overlap. For width 10
                            // and cutter 6 at xa 100, the centres are 98 and 102, only 4 apart, so
                            // no fill pass is written.
                            if (count > 2)
                            {
                                // Iterations 2 to count-1 each add one pass a cutter diameter
                                // further right. Iteration count is skipped because that position
                                // is the right outline side already cut. Fill passes stay inside
                                // the outline because (count - 1) times the cutter is less than
                                // the width. For width 18 and cutter 6, the outline centres are xs
                                // and xs + 12, and one fill pass runs at xs + 6.
                                for (var i = 2; i <= count; i++)
                                {
                                    if (i != count)
                                    {
                                        xs += cutterDiam;
                                        xe1 += cutterDiam;
                                        // Alternating direction gives a zig-zag with no retracts.
                                        // Even i steps right along the top and cuts down to y1;
                                        // odd i steps right along the bottom and cuts up to y2.
                                        if (i % 2 == 0)
                                        {
                                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + xe1.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                                y2.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + xs.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                                y1.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + xs.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                                y1.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + xe1.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                            y2.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                        }
                                    }
                                }
                            }
                            // A single retract follows the outline and all fill passes.
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                        }
                        else
                        {
                            // The X-direction case mirrors the Y case with the axes swapped. ys is
                            // the lowest pass centre at the start: ya 50, width 16 and cutter 6
                            // give 50 - 8 + 3 = 45.
                            double ys = ya - currDiam / 2 + cutterDiam / 2;
                            double ye1 = ye - currDiam / 2 + cutterDiam / 2;
                            double x1, x2;
                            // x1 and x2 hold the smaller and larger X, so the outline does not
                            // depend on which end the drill lists first.
                            if (xa > xe)
                            {
                                x1 = xe;
                                x2 = xa;
                            }
                            else
                            {
                                x1 = xa;
                                x2 = xe;
                            }
                            // Same end rule as the Y case: ShapeType "1" keeps the centre a cutter
                            // radius inside each end.
                            if (drill.ShapeType == "1")
                            {
                                x1 += cutterDiam / 2;
                                x2 -= cutterDiam / 2;
                            }

                            double x11 = x1;
                            double y11 = ys;
                            double x22 = x1;
                            // The top side of the outline sits at ys plus width minus cutter, 45 +
                            // 10 = 55, whose cutter edge reaches 58 = 50 + 8. The right-hand
                            // corners are derived from ye, so a slanted groove gives sloped top
                            // and bottom sides.
                            double y22 = ys + currDiam - cutterDiam;
                            double x33 = x2;
                            double y33 = ye1 + currDiam - cutterDiam;
                            double x44 = x2;
                            double y44 = ye1;
                            // The entry point is the midpoint of the bottom side of the outline.
                            double x55 = x11 + (x44 - x11) / 2;
                            double y55 = y11;

                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + x55.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y55.ToString("0.0000") + AppSettings.Sigle);

                            // Same plunge heights as the other branches; aq was emitted before the
                            // rapid to the entry point.
                            if (SurfacePoint == "板件下表面")
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + (Convert.ToDouble(border.thickness) + 1).ToString("0.0000") + AppSettings.Sigle);
                                cncfile.Add(NCSetModel.G1 + " Z" + (Convert.ToDouble(border.thickness) - depth).ToString("0.0000") +
                                    " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G0 + " Z1.0000" + AppSettings.Sigle);
                                cncfile.Add(NCSetModel.G1 + " Z" + (-depth).ToString("0.0000") +
                                    " F" + AppSettings.GrooveStSpreed + AppSettings.Sigle);
                            }
                            // Outline order is bottom-left, top-left, top-right, bottom-right and
                            // back to bottom-left, all at GrooveSpreed, leaving the tool at (x1,
                            // ys) for the fill.
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x11.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y11.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x22.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y22.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x33.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y33.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x44.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y44.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x11.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                y11.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);

                            // Each fill pass runs horizontally from x1 to x2 at the current ys,
                            // raised one cutter diameter per iteration. The last iteration is
                            // skipped because that height is the outline's top side.
                            if (count > 2)
                            {
                                for (var i = 2; i <= count; i++)
                                {
                                    if (i != count)
                                    {
                                        ys += cutterDiam;
                                        ye1 += cutterDiam;
                                        // Even i climbs the left side and cuts right; odd i climbs
                                        // the right side and cuts left, so the fill is one
                                        // continuous zig-zag.
                                        if (i % 2 == 0)
                                        {
                                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x1.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                                ys.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                                ys.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                                ys.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                            cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + x1.ToString("0.0000") + " Y" + AppSettings.NegativeY +
                                                ys.ToString("0.0000") + " F" + AppSettings.GrooveSpreed + AppSettings.Sigle);
                                        }
                                    }
                                }
                            }
                            // Retract after the outline and the passes.
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
                        }
                    }
                    // The drill is marked as handled only after its lines are written. Drills
                    // skipped as narrower than the cutter never reach this line.
                    drill.IsDealWidth = true;
                }
            }
        }
        #endregion
    }
}
