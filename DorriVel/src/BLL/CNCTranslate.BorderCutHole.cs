/*
 * Turns the hole records of each panel into CNC lines appended to cncfile. Each panel's HoleData
 * holds '!'-separated records. A record's first ';' field carries a type, a flag and a depth, and
 * its other fields are points. Type "1" records are round holes, cut as circular passes or as a
 * single plunge. Other records are outlines: they are profiled once along an offset path when the
 * depth reaches the board thickness, and otherwise cleared by shrinking rectangular passes that
 * end with a centre-line cut. Every move is written with the NCSetModel codes, the
 * NegativeX/NegativeY prefixes and the Sigle suffix, and the wide-board mirror applies whenever
 * Level is "2" and both prefixes are equal.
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

namespace DorriVel.BLL
{
    /// <summary>
    /// 开料数据终极处理类
    /// </summary>
    public partial class CNCTranslate
    {
        /// <summary>
        /// 根据工件坐标生成洞口的加工代码
        /// </summary>
        private static void OutPutBorderCutHole(List<Panel> holeList, List<string> cncfile, XmlDocument xmldoc, Board border, double dis, double aq, double length, double width, string ptype,string cutDirection)
        {
            // Board thickness is the default depth of every record and the reference height for
            // lower-surface moves; dis serves as the cutter width for ring radii, offsets and pass
            // steps, and aq as the retract height.
            double boardthick = Convert.ToDouble(border.thickness);
            string holebySpearChar;
            string[] holebySpearCharArray;
            string[] holeSingleDataArray;
            double z = boardthick;
            string[] holeSingleDataAttribute;
            string attributeType;
            string attrCleanDepth;
            double attrCleanEdDepth;
            string[] attriType;
            Position start;
            double sx, sy, d, x2, y2, yt, cr;
            Position pt1, pt2, pt3;
            int i;
            List<Position> oLstpath;
            bool isCornerCutter;
            Position midCenterPoint;
            List<Position> midCenterPointsList;
            double areaPath;
            int dir;
            List<Position> liCalPath;
            int midCenterIndex;
            Position p1; Position p2; Position p3;
            string firstrep; string secondrep;
            double yx = 0; double fy;
            double cWidth; double cHeight;
            double startX; double endX; double startY; double endY;
            Position ps; Position pe; Position pt; Position pv; Position pw;
            List<Position> ofloatpsh;
            List<Position> offsetpsh;
            List<Position> cutPointsList;
            double minx;
            double maxx; double miny; double maxy;

            // Each panel is handled inside its own try, so a failure can be reported together with
            // the board and the panel that produced it.
            foreach (Panel sg in holeList)
            {
                try
                {
                    holebySpearChar = sg.HoleData;
                    // Records are separated by '!'. An empty HoleData still yields one empty
                    // record, which has type "" and no points, so it reaches the outline branch
                    // and is skipped there.
                    holebySpearCharArray = holebySpearChar.Split('!');
                    foreach (string point in holebySpearCharArray)
                    {
                        holeSingleDataArray = point.Split(';');
                        // z is reset to the thickness for every record because the blind
                        // round-hole branch overwrites it with the requested depth.
                        z = boardthick;
                        // The first field reads "type,flag,depth". With fewer than three parts,
                        // the flag stays "0" and the depth defaults to the full thickness.
                        holeSingleDataAttribute = holeSingleDataArray[0].Split(',');
                        attributeType = holeSingleDataAttribute[0];
                        attrCleanDepth = "0";
                        attrCleanEdDepth = z;
                        if (holeSingleDataAttribute.Length > 2)
                        {
                            attrCleanDepth = holeSingleDataAttribute[1];
                            attrCleanEdDepth = Convert.ToDouble(holeSingleDataAttribute[2]);
                        }
                        // Only flag values "0" and "1" are cut; any other flag skips the whole
                        // record.
                        if ((attrCleanDepth != "0") && (attrCleanDepth != "1"))
                        {
                            continue;
                        }
                        // Type "1" is a round hole. Its second field must hold exactly three
                        // comma-separated values, which Arc.getPoint turns into a centre with
                        // radius R on the current Surface.
                        if (attributeType == "1")
                        {
                            attriType = holeSingleDataArray[1].Split(',');
                            if (attriType.Length != 3)
                            {
                                continue;
                            }
                            start = Arc.getPoint(holeSingleDataArray[1],Surface);
                            sx = start.X;
                            sy = start.Y;
                            // Wide-board mirror: when Level is "2" and both sign prefixes match, X
                            // is reflected as PanelLength - X - MinX. Every mirrored point in this
                            // method uses this same formula.
                            if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                            {
                                sx = PanelLength - start.X-MinX;
                            }
                            // Example: R 15 gives d 30. With dis 6, the through branch cuts a
                            // circle of radius 12 around the centre, so the cutter's outer edge
                            // runs along the 15 mm wall.
                            d = start.R * 2;
                            // Retract to the safe height aq before any positioning move.
                            cncfile.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000") + DataModel.AppSettings.Sigle);
                            // There are three cases. Holes wider than the cutter are milled in
                            // circles, holes equal to it get one plunge, and smaller holes produce
                            // only the retracts.
                            if (d > dis)
                            {
                                // A depth at or beyond the thickness means a through hole, so a
                                // single ring along the wall is enough to free the core.
                                if (attrCleanEdDepth >= z)
                                {
                                    // The cut starts at the bottom of a circle of radius (d -
                                    // dis)/2. Two G3 half-arcs go to the top and back to close the
                                    // ring, and each G1 line restates the end point just reached.
                                    x2 = sx;
                                    y2 = sy - (d - dis) / 2;
                                    yt = sy + (d - dis) / 2;
                                    cr = (d - dis) / 2;
                                    cncfile.Add(DataModel.NCSetModel.G0 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY + y2.ToString("0.0000") + AppSettings.Sigle);
                                    // On the lower surface, Z is measured from the other face: the
                                    // tool approaches at thickness + 1 and plunges to thickness
                                    // minus depth, which is zero here. On the other surface it
                                    // approaches at Z 1 and plunges to minus the depth.
                                    if (ptype == "板件下表面")
                                    {
                                        cncfile.Add(DataModel.NCSetModel.G0 + " Z" + ((Convert.ToSingle(z) + 1)).ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(DataModel.NCSetModel.G1 + " Z" + (Convert.ToSingle(z) - z).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                    }
                                    else
                                    {
                                        cncfile.Add(DataModel.NCSetModel.G0 + " Z 1.0000" + AppSettings.Sigle);
                                        cncfile.Add(DataModel.NCSetModel.G1 + " Z-" + z.ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                    }
                                    // The arcs use CyclecutSpreed as feed, while the plunges use
                                    // DrillSpreed.
                                    cncfile.Add(DataModel.NCSetModel.G3 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY + yt.ToString("0.0000") + " " + DataModel.NCSetModel.R + cr.ToString("0.0000") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                                    cncfile.Add(DataModel.NCSetModel.G1 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY + yt.ToString("0.0000") + AppSettings.Sigle);
                                    cncfile.Add(DataModel.NCSetModel.G3 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY + y2.ToString("0.0000") + " " + DataModel.NCSetModel.R + cr.ToString("0.0000") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                                    cncfile.Add(DataModel.NCSetModel.G1 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY + y2.ToString("0.0000") + AppSettings.Sigle);
                                }
                                else
                                {
                                    // Blind hole: from here z holds the requested depth, so every
                                    // plunge below stops there instead of at the thickness.
                                    z = attrCleanEdDepth;
                                    // The plunge is made at the centre, and the rings below are
                                    // then cut at that single depth.
                                    cncfile.Add(DataModel.NCSetModel.G0 + " X" + AppSettings.NegativeX + sx.ToString("0.0000") + " Y" + AppSettings.NegativeY + sy.ToString("0.0000") + AppSettings.Sigle);
                                    if (ptype == "板件下表面")
                                    {
                                        // The lower-surface blind plunge ends at thickness minus
                                        // depth. For example, 18 thick and 5 deep gives Z 13.0000.
                                        cncfile.Add(DataModel.NCSetModel.G0 + " Z" + ((Convert.ToSingle(boardthick) + 1)).ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(DataModel.NCSetModel.G1 + " Z" + (Convert.ToSingle(boardthick) - z).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                    }
                                    else
                                    {
                                        cncfile.Add(DataModel.NCSetModel.G0 + " Z 1.0000" + AppSettings.Sigle);
                                        cncfile.Add(DataModel.NCSetModel.G1 + " Z-" + z.ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                    }
                                    // k is the number of cutter widths across the diameter,
                                    // rounded up.
                                    int k = Convert.ToInt32(Math.Ceiling(d / dis));
                                    int kz = Convert.ToInt32(Math.Floor(d / dis));
                                    x2 = sx;
                                    y2 = sy - (d - dis) / 2;
                                    yt = sy + (d - dis) / 2;
                                    cr = (d - dis) / 2;
                                    // Ring i has radius (d - dis*(i+1))/2, and the last index is
                                    // skipped. Example: d 30 and dis 6 give k 5 and rings of
                                    // radius 12, 9, 6 and 3; the centre itself was cleared by the
                                    // plunge.
                                    for (i = 0; i < k; i++)
                                    {
                                        if (i != k - 1)
                                        {
                                            y2 = sy - (d - dis * (i + 1)) / 2;
                                            yt = sy + (d - dis * (i + 1)) / 2;
                                            cr = (d - dis * (i + 1)) / 2;
                                            cncfile.Add(DataModel.NCSetModel.G0 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY + y2.ToString("0.0000") + AppSettings.Sigle);
                                            cncfile.Add(DataModel.NCSetModel.G3 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY + yt.ToString("0.0000") + " " + DataModel.NCSetModel.R + cr.ToString("0.0000") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                                            cncfile.Add(DataModel.NCSetModel.G1 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY + yt.ToString("0.0000") + AppSettings.Sigle);
                                            cncfile.Add(DataModel.NCSetModel.G3 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY + y2.ToString("0.0000") + " " + DataModel.NCSetModel.R + cr.ToString("0.0000") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                                            cncfile.Add(DataModel.NCSetModel.G1 + " X" + AppSettings.NegativeX + x2.ToString("0.0000") + " Y" + AppSettings.NegativeY + y2.ToString("0.0000") + AppSettings.Sigle);
                                        }
                                    }
                                    // Retract after the rings. The retract that follows the branch
                                    // adds a second one.
                                    cncfile.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000") + DataModel.AppSettings.Sigle);
                                }
                            }
                            else if (d == dis)
                            {
                                cncfile.Add(DataModel.NCSetModel.G0 + " X" + AppSettings.NegativeX + sx.ToString("0.0000") + " Y" + AppSettings.NegativeY + sy.ToString("0.0000") + AppSettings.Sigle);
                                if (ptype == "板件下表面")
                                {
                                    cncfile.Add(DataModel.NCSetModel.G0 + " Z" + ((Convert.ToSingle(z) + 1)).ToString("0.0000") + AppSettings.Sigle);
                                    cncfile.Add(DataModel.NCSetModel.G1 + " Z" + (Convert.ToSingle(z) - Math.Min(attrCleanEdDepth, z)).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                }
                                else
                                {
                                    cncfile.Add(DataModel.NCSetModel.G0 + " Z 1.0000" + AppSettings.Sigle);
                                    cncfile.Add(DataModel.NCSetModel.G1 + " Z-" + Math.Min(attrCleanEdDepth, z).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                }
                            }
                            // Every round-hole record ends with a retract to aq and moves straight
                            // to the next record, whichever branch ran.
                            cncfile.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000") + DataModel.AppSettings.Sigle);
                            continue;
                        }
                        else
                        {
                            // Any other type is an outline. Each later field is a vertex, and a
                            // positive R on any vertex marks the outline as having rounded
                            // corners.
                            oLstpath = new List<Position>();
                            isCornerCutter = false;
                            for (i = 1; i < holeSingleDataArray.Length; i++)
                            {
                                start = Arc.getPoint(holeSingleDataArray[i],Surface);
                                oLstpath.Add(start);
                                if (start.R > 0)
                                    isCornerCutter = true;
                            }
                            // An outline needs at least two vertices. Records with fewer are
                            // skipped, including an empty record.
                            if (oLstpath.Count < 2)
                            {
                                continue;
                            }
                            cutPointsList = new List<Position>();
                            // With rounded corners, the points handed to the offset come from
                            // CalArcStartEndPoint; otherwise the vertices are used as they are.
                            if (isCornerCutter)
                                cutPointsList = CalArcStartEndPoint(oLstpath);
                            else
                                cutPointsList.AddRange(oLstpath);

                            // Through outline: one profile pass at full thickness, offset by half
                            // the cutter width.
                            if (attrCleanEdDepth >= z)
                            {
                                // The sign of the polygon area (its winding) picks the offset
                                // direction. A negative area gives +dis/2; anything else gives
                                // -dis/2.
                                areaPath = Arc.Get_Pline_Area(oLstpath); dir = -1; if (areaPath < 0) dir = 1;
                                // The offset list returned here is the path the cutter follows.
                                liCalPath = Arc.offset_ptarray_hole(cutPointsList, true, dis * dir / 2);
                                midCenterIndex = 0;
                                midCenterPoint = new Position();
                                midCenterPoint.X = liCalPath[0].X;
                                midCenterPoint.Y = liCalPath[0].Y;
                                // The loop finds the first straight vertex (R == 0) and starts the
                                // cut halfway along that vertex's outgoing edge, so the path
                                // begins and ends mid-edge. If no vertex is straight,
                                // midCenterIndex ends at Count and the start stays on the first
                                // vertex.
                                for (i = 0; i < liCalPath.Count; i++)
                                {
                                    midCenterIndex = i + 1;
                                    p1 = i != 0 ? liCalPath[i - 1] : liCalPath[liCalPath.Count - 1];
                                    p2 = liCalPath[i];
                                    p3 = i != liCalPath.Count - 1 ? liCalPath[i + 1] : liCalPath[0];
                                    if (p2.R == 0)
                                    {
                                        midCenterPoint.X = p2.X + (p3.X - p2.X) / 2;
                                        midCenterPoint.Y = p2.Y + (p3.Y - p2.Y) / 2;
                                        break;
                                    }
                                }
                                midCenterPointsList = new List<Position>();
                                midCenterPointsList.Add(midCenterPoint);

                                // The vertices are rotated to follow that start. With vertices A
                                // to D and A straight, the list becomes [mid(A,B), B, C, D, A],
                                // and p3 wrapping from A back to the midpoint closes the loop.
                                if (midCenterIndex > 0)
                                {
                                    // Count means no straight vertex was found. The rotation then
                                    // starts at index 0, so the first vertex follows its own copy.
                                    if(midCenterIndex==liCalPath.Count)
                                    {
                                        midCenterIndex = 0;
                                    }
                                    for (i = midCenterIndex; i < liCalPath.Count; i++)
                                    {
                                        midCenterPointsList.Add(liCalPath[i]);
                                    }
                                    for (i = 0; i < midCenterIndex; i++)
                                    {
                                        midCenterPointsList.Add(liCalPath[i]);
                                    }
                                }
                                // The mirror is applied after the rotation, to the listed points;
                                // for arc points it also reflects the centre CX.
                                for (i = 0; i < midCenterPointsList.Count; i++)
                                {
                                    p2 = midCenterPointsList[i];
                                    //宽板镜像
                                    if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                                    {
                                        p2.X = PanelLength - p2.X-MinX;
                                        if(p2.R>0)
                                        {
                                            p2.CX = PanelLength - p2.CX-MinX;
                                        }
                                    }
                                }
                                // Each step cuts from p2 to p3, and p3 wraps to the first point on
                                // the last step, so n points give n moves and the loop closes.
                                for (i = 0; i < midCenterPointsList.Count; i++)
                                {
                                    p1 = i != 0 ? midCenterPointsList[i - 1] : midCenterPointsList[midCenterPointsList.Count - 1];
                                    p2 = midCenterPointsList[i];
                                    p3 = i != midCenterPointsList.Count - 1 ? midCenterPointsList[i + 1] : midCenterPointsList[0];

                                    // Only the first point gets the retract, the rapid move and
                                    // the plunge. z is still the thickness on this branch.
                                    if (i == 0)
                                    {
                                        cncfile.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000") + DataModel.AppSettings.Sigle);
                                        cncfile.Add(DataModel.NCSetModel.G0 + " X" + AppSettings.NegativeX + p2.X.ToString("0.0000") + " Y" + AppSettings.NegativeY + p2.Y.ToString("0.0000") + AppSettings.Sigle);
                                        if (ptype == "板件下表面")
                                        {
                                            cncfile.Add(DataModel.NCSetModel.G0 + " Z" + ((Convert.ToSingle(z) + 1)).ToString("0.0000") + AppSettings.Sigle);
                                            cncfile.Add(DataModel.NCSetModel.G1 + " Z" + (Convert.ToSingle(z) - z).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                        }
                                        else
                                        {
                                            cncfile.Add(DataModel.NCSetModel.G0 + " Z 1.0000" + AppSettings.Sigle);
                                            cncfile.Add(DataModel.NCSetModel.G1 + " Z-" + z.ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                        }
                                    }
                                    // An arc point describes the move that leaves it. With 逆时针,
                                    // ArcCW "1" gives G3 and anything else gives G2. With 顺时针 the
                                    // mapping is swapped. Any other cutDirection leaves G2.
                                    if (p2.R > 0)
                                    {
                                        string cutArcAction = DataModel.NCSetModel.G2;
                                        if (cutDirection == "逆时针")
                                            cutArcAction = p2.ArcCW == "1" ? DataModel.NCSetModel.G3 : DataModel.NCSetModel.G2;
                                        if (cutDirection == "顺时针")
                                            cutArcAction = p2.ArcCW == "1" ? DataModel.NCSetModel.G2 : DataModel.NCSetModel.G3;
                                        // When the prefix is "-" and the target is negative, the
                                        // absolute value is printed without the prefix; for
                                        // example, -12.34 becomes 12.3. Arc ends and radii use one
                                        // decimal, while straight moves use four.
                                        firstrep = (DataModel.AppSettings.NegativeX == "-" && p3.X < 0) ? Math.Abs(p3.X).ToString("0.0") : DataModel.AppSettings.NegativeX + p3.X.ToString("0.0");
                                        secondrep = (DataModel.AppSettings.NegativeY == "-" && p3.Y < 0) ? Math.Abs(p3.Y).ToString("0.0") : DataModel.AppSettings.NegativeY + p3.Y.ToString("0.0");

                                        cncfile.Add(cutArcAction + " X" + firstrep + " Y" + secondrep + " " + DataModel.NCSetModel.R + Math.Abs(p2.R).ToString("0.0") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                                    }
                                    else
                                    {
                                        // A straight point is written as a G1 to the next point at
                                        // the current feed.
                                        cncfile.Add(DataModel.NCSetModel.G1 + " X" + AppSettings.NegativeX + p3.X.ToString("0.0000") + " Y" + AppSettings.NegativeY + p3.Y.ToString("0.0000") + AppSettings.Sigle);
                                    }

                                    // Retract after the closing move.
                                    if (i == midCenterPointsList.Count - 1)
                                    {
                                        cncfile.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000") + DataModel.AppSettings.Sigle);
                                    }
                                }
                            }
                            else
                            {
                                // Blind outline: the area is cleared in passes that shrink toward
                                // the middle, all cut at attrCleanEdDepth.
                                cWidth = 0; cHeight = 0;
                                startX = 0; endX = 0; startY = 0; endY = 0;
                                //计算外包轮廓
                                CalMinAndMaxValue(cutPointsList, out startX, out endX, out startY, out endY);
                                cWidth = Math.Abs(endX - startX);
                                cHeight = Math.Abs(endY - startY);
                                // yx is the smaller side of the bounding box, taken as the width
                                // still to clear. The first pass is offset by half a cutter, so fy
                                // = dis/2.
                                yx = cWidth > cHeight ? cHeight : cWidth;
                                fy = dis / 2;

                                // Each pass narrows the band by two cutter widths. Example: a 40 x
                                // 100 box with dis 6 gives yx 40, 28, 16 and then 4, so three
                                // passes run and 4 is left for the final cut.
                                while (yx > dis)
                                {
                                    // The first pass follows the real outline. Later passes follow
                                    // the rectangle built from the previous pass, so from the
                                    // second pass on, every offset starts from a rectangle.
                                    areaPath = Arc.Get_Pline_Area(oLstpath); dir = -1; if (areaPath < 0) dir = 1;
                                    ofloatpsh = Arc.offset_ptarray_hole(cutPointsList, true, fy * dir);
                                    // The offset points go through Arc.DealWidthCoincidencePoint
                                    // before the start point is chosen.
                                    offsetpsh = Arc.DealWidthCoincidencePoint(ofloatpsh);
                                    // Start selection, rotation and mirroring work the same way as
                                    // in the through branch.
                                    midCenterIndex = 0;
                                    midCenterPoint = new Position();
                                    midCenterPoint.X = offsetpsh[0].X;
                                    midCenterPoint.Y = offsetpsh[0].Y;
                                    for (i = 0; i < offsetpsh.Count; i++)
                                    {
                                        midCenterIndex = i + 1;
                                        p1 = i != 0 ? offsetpsh[i - 1] : offsetpsh[offsetpsh.Count - 1];
                                        p2 = offsetpsh[i];
                                        p3 = i != offsetpsh.Count - 1 ? offsetpsh[i + 1] : offsetpsh[0];
                                        if (p2.R == 0)
                                        {
                                            midCenterPoint.X = p2.X + (p3.X - p2.X) / 2;
                                            midCenterPoint.Y = p2.Y + (p3.Y - p2.Y) / 2;
                                            break;
                                        }
                                    }
                                    midCenterPointsList = new List<Position>();
                                    midCenterPointsList.Add(midCenterPoint);

                                    if (midCenterIndex > 0)
                                    {
                                        if(midCenterIndex==offsetpsh.Count)
                                        {
                                            midCenterIndex = 0;
                                        }
                                        for (i = midCenterIndex; i < offsetpsh.Count; i++)
                                        {
                                            midCenterPointsList.Add(offsetpsh[i]);
                                        }
                                        for (i = 0; i < midCenterIndex; i++)
                                        {
                                            midCenterPointsList.Add(offsetpsh[i]);
                                        }
                                    }
                                    for (i = 0; i < midCenterPointsList.Count; i++)
                                    {
                                        p2 = midCenterPointsList[i];
                                        //宽板镜像
                                        if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                                        {
                                            p2.X = PanelLength - p2.X - MinX;
                                            if (p2.R > 0)
                                            {
                                                p2.CX = PanelLength - p2.CX-MinX;
                                            }
                                        }
                                    }
                                    for (i = 0; i < midCenterPointsList.Count; i++)
                                    {
                                        p1 = i != 0 ? midCenterPointsList[i - 1] : midCenterPointsList[midCenterPointsList.Count - 1];
                                        p2 = midCenterPointsList[i];
                                        p3 = i != midCenterPointsList.Count - 1 ? midCenterPointsList[i + 1] : midCenterPointsList[0];
                                        // The plunge goes to attrCleanEdDepth, while the
                                        // lower-surface approach height still uses z, which is the
                                        // thickness on this branch.
                                        if (i == 0)
                                        {
                                            cncfile.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000") + DataModel.AppSettings.Sigle);
                                            cncfile.Add(DataModel.NCSetModel.G0 + " X" + AppSettings.NegativeX + p2.X.ToString("0.0000") + " Y" + AppSettings.NegativeY + p2.Y.ToString("0.0000") + AppSettings.Sigle);
                                            if (ptype == "板件下表面")
                                            {
                                                cncfile.Add(DataModel.NCSetModel.G0 + " Z" + ((Convert.ToSingle(z) + 1)).ToString("0.0000") + AppSettings.Sigle);
                                                cncfile.Add(DataModel.NCSetModel.G1 + " Z" + (Convert.ToSingle(z) - attrCleanEdDepth).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                            }
                                            else
                                            {
                                                cncfile.Add(DataModel.NCSetModel.G0 + " Z 1.0000" + AppSettings.Sigle);
                                                cncfile.Add(DataModel.NCSetModel.G1 + " Z-" + attrCleanEdDepth.ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                            }
                                        }
                                        if (p2.R > 0)
                                        {
                                            string cutArcAction = DataModel.NCSetModel.G2;
                                            if (cutDirection == "逆时针")
                                                cutArcAction = p2.ArcCW == "1" ? DataModel.NCSetModel.G3 : DataModel.NCSetModel.G2;
                                            if (cutDirection == "顺时针")
                                                cutArcAction = p2.ArcCW == "1" ? DataModel.NCSetModel.G2 : DataModel.NCSetModel.G3;
                                            firstrep = (DataModel.AppSettings.NegativeX == "-" && p3.X < 0) ? Math.Abs(p3.X).ToString("0.0") : DataModel.AppSettings.NegativeX + p3.X.ToString("0.0");
                                            secondrep = (DataModel.AppSettings.NegativeY == "-" && p3.Y < 0) ? Math.Abs(p3.Y).ToString("0.0") : DataModel.AppSettings.NegativeY + p3.Y.ToString("0.0");
                                            // In the pocket passes, the arc code follows the cut
                                            // direction in the same way as the through cut.
                                            cncfile.Add(cutArcAction + " X" + firstrep + " Y" + secondrep + " " + DataModel.NCSetModel.R + Math.Abs(p2.R).ToString("0.0") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                                        }
                                        else
                                        {
                                            cncfile.Add(DataModel.NCSetModel.G1 + " X" + AppSettings.NegativeX + p3.X.ToString("0.0000") + " Y" + AppSettings.NegativeY + p3.Y.ToString("0.0000") + AppSettings.Sigle);
                                        }
                                    }
                                    // After each pass, the tool retracts to aq before the next
                                    // rectangle is computed.
                                    cncfile.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000") + DataModel.AppSettings.Sigle);
                                    // The box is read from the points after mirroring, so with the
                                    // mirror on, min and max X are swapped back through the same
                                    // formula. Example: PanelLength 1000 and MinX 0 turn mirrored
                                    // X 700..900 back into 100..300.
                                    CalMinAndMaxValue(midCenterPointsList, out startX, out endX, out startY, out endY);
                                    if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                                    {
                                        minx = startX;
                                        startX = PanelLength - endX - MinX;
                                        endX = PanelLength - minx - MinX;
                                    }
                                    // The next outline is the rectangle built from this box. fy
                                    // becomes a full cutter width, so the next pass sits one width
                                    // inside this one.
                                    oLstpath = CalNewRoutData(startX, endX, startY, endY);
                                    cutPointsList = oLstpath;

                                    yx = yx - 2 * dis;
                                    fy = dis;
                                }

                                // After the loop, yx is at most dis. A positive remainder is
                                // cleared by one straight line through the middle of the last box;
                                // at zero or below, nothing more is cut.
                                if (yx > 0)//最后一刀
                                {
                                    // The box is the last pass's, or the outline's own box if no
                                    // pass ran; in both cases it is in unmirrored coordinates.
                                    minx = startX;
                                    maxx = endX;
                                    miny = startY;
                                    maxy = endY;
                                    pt1 = new Position();
                                    pt1.X = minx; pt1.Y = miny;
                                    pt2 = new Position();
                                    pt2.X = minx; pt2.Y = maxy;
                                    pt3 = new Position();
                                    pt3.X = maxx; pt3.Y = maxy;
                                    pv = new Position();
                                    pv.X = maxx; pv.Y = miny;
                                    oLstpath = new List<Position>();
                                    // cWidth and cHeight come from the original outline, so the
                                    // direction of the last cut follows the original shape even
                                    // after several passes.
                                    if (cWidth > cHeight)
                                    {
                                        midCenterPoint = new Position();
                                        midCenterPoint.X = pt1.X + (pt2.X - pt1.X) / 2;
                                        midCenterPoint.Y = pt1.Y + (pt2.Y - pt1.Y) / 2;
                                        oLstpath.Add(midCenterPoint);
                                        oLstpath.Add(pt2);
                                        oLstpath.Add(pt3);
                                        oLstpath.Add(pv);
                                        oLstpath.Add(pt1);
                                    }
                                    else
                                    {
                                        midCenterPoint = new Position();
                                        midCenterPoint.X = pt1.X + (pv.X - pt1.X) / 2;
                                        midCenterPoint.Y = pt1.Y + (pv.Y - pt1.Y) / 2;
                                        oLstpath.Add(midCenterPoint);
                                        oLstpath.Add(pt1);
                                        oLstpath.Add(pt2);
                                        oLstpath.Add(pt3);
                                        oLstpath.Add(pv);
                                    }
                                    // This check always holds after the loop, so the centre line
                                    // is cut whenever some width remains.
                                    if (yx <= dis)
                                    {
                                        ps = new Position();
                                        pe = new Position();

                                        // If wider, the line runs along X from the middle of the
                                        // left edge (pt2, pt1) to the middle of the right edge
                                        // (pt3, pv). Example: a box of x 20..80 and y 10..14 gives
                                        // a line from (20,12) to (80,12). Otherwise it runs along
                                        // Y from the middle of the bottom edge to the middle of
                                        // the top edge.
                                        if (cWidth > cHeight)
                                        {
                                            pt1 = oLstpath[1]; pt2 = oLstpath[4];
                                            ps.X = pt1.X + (pt2.X - pt1.X) / 2;
                                            ps.Y = pt1.Y + (pt2.Y - pt1.Y) / 2;
                                            pt = oLstpath[2];
                                            pw = oLstpath[3];
                                            pe.X = pt.X + (pw.X - pt.X) / 2;
                                            pe.Y = pt.Y + (pw.Y - pt.Y) / 2;
                                        }
                                        else
                                        {
                                            pt1 = oLstpath[1]; pw = oLstpath[4];
                                            ps.X = pt1.X + (pw.X - pt1.X) / 2;
                                            ps.Y = pt1.Y + (pw.Y - pt1.Y) / 2;
                                            pt = oLstpath[2];
                                            pw = oLstpath[3];
                                            pe.X = pt.X + (pw.X - pt.X) / 2;
                                            pe.Y = pt.Y + (pw.Y - pt.Y) / 2;
                                        }
                                        //宽板镜像
                                        if (DataModel.AppSettings.Level == "2" && DataModel.AppSettings.NegativeX == DataModel.AppSettings.NegativeY)
                                        {
                                            ps.X = PanelLength - ps.X - MinX;
                                            pe.X = PanelLength - pe.X - MinX;
                                        }
                                        cncfile.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000") + DataModel.AppSettings.Sigle);
                                        // Retract, move to the line start and plunge to the blind
                                        // depth, using the same lower-surface rule as the passes.
                                        cncfile.Add(DataModel.NCSetModel.G0 + " X" + AppSettings.NegativeX + ps.X.ToString("0.0000") + " Y" + AppSettings.NegativeY + ps.Y.ToString("0.0000") + AppSettings.Sigle);
                                        if (ptype == "板件下表面")
                                        {
                                            cncfile.Add(DataModel.NCSetModel.G0 + " Z" + ((Convert.ToSingle(z) + 1)).ToString("0.0000") + AppSettings.Sigle);
                                            cncfile.Add(DataModel.NCSetModel.G1 + " Z" + (Convert.ToSingle(z) - attrCleanEdDepth).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                        }
                                        else
                                        {
                                            cncfile.Add(DataModel.NCSetModel.G0 + " Z 1.0000" + AppSettings.Sigle);
                                            cncfile.Add(DataModel.NCSetModel.G1 + " Z-" + attrCleanEdDepth.ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                                        }
                                        // One straight move along the centre line, then a retract.
                                        cncfile.Add(DataModel.NCSetModel.G1 + " X" + AppSettings.NegativeX + pe.X.ToString("0.0000") + " Y" + AppSettings.NegativeY + pe.Y.ToString("0.0000") + AppSettings.Sigle);
                                        cncfile.Add(DataModel.NCSetModel.G0 + " Z" + aq.ToString("0.0000") + DataModel.AppSettings.Sigle);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is rethrown as a new exception whose text carries the board ID,
                    // the panel name and ID, and the inner message and stack trace. The exception
                    // leaves the method, so the remaining panels are not processed.
                    throw new Exception("洞口数据生成异常！ \n异常大板编号：" + border.ID + "\n异常工件名称：" + sg.Name + "\n异常工件编号：" + sg.ID + "\n" + ex.Message + "\n" + ex.StackTrace);
                }
            }
        }
    }
}
