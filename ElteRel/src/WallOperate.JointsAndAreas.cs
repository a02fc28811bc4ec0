/*
 * Keeps wall joints, wall moves and floor areas consistent in a plan editor. Where walls meet at a
 * point, they are sorted by the angle of their far ends, and each neighbouring pair has its edge
 * corners moved to where those edges cross. Arc walls use a line and circle intersection instead,
 * and two collinear walls at a point are merged into one. New_ReCalAllData and New_ReCalAllWall
 * redo every joint using each wall's CalState, and the move methods end by calling a recalculation
 * and redrawing. Built area comes from chaining the walls that bound a single room into a polygon
 * and keeping each wall's corners that fall outside it.
 */
namespace ElteRel
{
    using PrisaRel;
    using ScenseBase;
    using SymeVex;
    using SelbeRio;
    using GARVILIO;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;

    public partial class WallOperate : BaseOperate
    {
        /// <summary>
        /// 重新计算多面墙点
        /// </summary>
        public void PointWallreCal(PointH pt)
        {
            // Walls are gathered when their start or end compares equal to pt with ==, so only
            // walls that end on pt are found, not walls that pass through it.
            List<Wall> ShareWall = new List<Wall>();
            foreach (DrawObject obj in this.m_scene.getcurhouse().getWallList(true))
            {
                Wall wall = (Wall)obj;
                if ((wall.getStartpoint() == pt) || (wall.getEndpoint() == pt))
                {
                    ShareWall.Add(wall);
                }
            }
            // With no wall at pt nothing changes.
            if (ShareWall.Count != 0)
            {
                //1.单墙处理
                if (ShareWall.Count == 1)
                {
                    // A lone wall at pt is a free end. FillWall and the side flag are set on
                    // whichever end is pt, and DoorToPts then runs so the openings follow the new
                    // outline. If both of its ends are pt, both blocks run.
                    if (pt == ShareWall[0].getStartpoint())
                    {
                        ShareWall[0].FillWall(true);
                        ShareWall[0].setLeftSide(true);
                        ShareWall[0].DoorToPts();
                    }
                    if (pt == ShareWall[0].getEndpoint())
                    {
                        ShareWall[0].FillWall(false);
                        ShareWall[0].setRightSide(true);
                        ShareWall[0].DoorToPts();
                    }
                    return;
                }

                //2.多墙处理
                Room room = new Room(this.m_scene,"房间");
                // Rooms are looked up only to choose a branch. Both branches below run
                // calShareWall and then the same collinear merge.
                List<Room> rooms = room.getRoomsByWalls(ShareWall);
                if (rooms.Count == 0)
                {
                    this.calShareWall(pt, ShareWall);
                    // Index 1 is reachable here because a count of one returned above. The merge
                    // needs exactly two walls whose direction angles differ by under 0.001, a
                    // straight run split at pt, and reconnectTwoWall then replaces them with one
                    // wall.
                    float linAnge = CalTool.GetLineAngle(ShareWall[0].getStartpoint(), ShareWall[0].getEndpoint());
                    float linAnge2 = CalTool.GetLineAngle(ShareWall[1].getStartpoint(), ShareWall[1].getEndpoint());
                    if ((ShareWall.Count == 2) && (Math.Abs((double)(linAnge - linAnge2)) < 0.001))
                    {
                        this.reconnectTwoWall(ShareWall);
                    }
                    return;
                }
                this.calShareWall(pt, ShareWall);
                
                float LinAngle = CalTool.GetLineAngle(ShareWall[0].getStartpoint(), ShareWall[0].getEndpoint());
                float LinAngle2 = CalTool.GetLineAngle(ShareWall[1].getStartpoint(), ShareWall[1].getEndpoint());
                if ((ShareWall.Count == 2) && (Math.Abs((double)(LinAngle - LinAngle2)) < 0.001))
                {
                    this.reconnectTwoWall(ShareWall);
                }
            }
        }

        /// <summary>
        /// Replaces two walls that share a point with one wall spanning both. The rooms holding
        /// them are looked up first, while the old walls still exist. Each such room then swaps the
        /// pair for the new wall and drops its old ground before SetWalls rebuilds it. Openings
        /// from both old walls are moved onto the new wall and repositioned last, once its outline
        /// is final. Callers here pass exactly two walls.
        /// </summary>
        public void reconnectTwoWall(List<Wall> walls) {
            Room testroom = new Room(m_scene, "name");
            List<Room> roomlist = testroom.getRoomsByWalls(walls);
            Wall newwall = null;
            // When walls[0] starts where walls[1] ends, walls[1] is the first part of the run. Its
            // clone keeps its start and takes walls[0]'s end point and end corners; otherwise
            // walls[0] is cloned and extended. Example: walls[1] (0,0)-(500,0) and walls[0]
            // (500,0)-(1200,0) give a clone of walls[1] running (0,0)-(1200,0).
            if (walls[0].getStartpoint() == walls[1].getEndpoint())
            {
                newwall = (Wall)walls[1].clone();
                newwall.setendPoint(walls[0].getEndpoint());
                newwall.setend1point(walls[0].getend1point());
                newwall.setend2point(walls[0].getend2point());
            }
            else
            {
                newwall = (Wall)walls[0].clone();
                newwall.setendPoint(walls[1].getEndpoint());
                newwall.setend1point(walls[1].getend1point());
                newwall.setend2point(walls[1].getend2point());
            }
            addWall(newwall);
            if (roomlist.Count != 0)
            {
                foreach (Room room in roomlist)
                {
                    List<Wall> tempWalls = new List<Wall>();
                    // Both old walls are removed from the room's own list before copying, so the
                    // list handed to SetWalls holds the remaining walls plus newwall.
                    room.getwalls().Remove(walls[0]);
                    room.getwalls().Remove(walls[1]);
                    foreach (Wall wall in room.getwalls())
                    {
                        tempWalls.Add(wall);
                    }
                    tempWalls.Add(newwall);
                    Ground temp = (Ground)room.getground().clone();
                    m_scene.getcurhouse().delObject(room.getground());
                    room.SetWalls(tempWalls,null);
                }
            }
            // The old walls are deleted only after the rooms were updated, because getRoomsByWalls
            // above needed them in place.
            m_scene.getcurhouse().delObject(walls[0]);
            m_scene.getcurhouse().delObject(walls[1]);

            //调整孔洞坐标
            foreach (Wall wall in walls)
            {
                // Every window, balcony and door of both old walls is added to newwall.
                // ReCalDoorWindowBalcony then recomputes their positions against the merged
                // geometry.
                foreach (WINDOW window in wall.New_GetWindowList())
                {
                    newwall.addWindow(window);
                }
                foreach (BALCONY balcony in wall.New_GetBalconyList())
                {
                    newwall.addBalcony(balcony);
                }
                foreach (DOOR door in wall.New_GetDoorList())
                {
                    newwall.addDoor(door);
                }
            }
            newwall.ReCalDoorWindowBalcony();
        }

        //画外墙
        private void YYFFinishCreate()
        {
            // Clears the angle setting and the temporary objects, sets WallOperate as the current
            // operation and issues createOutWall again, so drawing continues instead of ending.
            m_scene.New_SetAngle(false);
            m_scene.ResetTempObject();
            m_scene.setcuroperate("WallOperate");
            m_scene.ActCommand("createOutWall");
        }

        //画孤墙
        private void YYFFinishCreate_AloneWall()
        {
            // Works like YYFFinishCreate but for the createGuWall command, and leaves the angle
            // setting untouched.
            m_scene.ResetTempObject();
            m_scene.setcuroperate("WallOperate");
            m_scene.ActCommand("createGuWall");
        }

        /// <summary>
        /// Ends wall drawing. It restores the default cursor, drops the temporary objects and lets
        /// the scene finish the operation.
        /// </summary>
        private void FinishCreate()
        {
            m_scene.N_MouseCursorType = System.Windows.Forms.Cursors.Default;
            m_scene.ResetTempObject();
            m_scene.finshEnd();
        }

        /// <summary>
        /// Returns the point where the line through p1 and p2 meets the circle with centre (xc, yc)
        /// and radius r, choosing the crossing nearer p2. When the line misses the circle the
        /// discriminant is clamped to zero. This yields the point of the line closest to the centre
        /// instead of failing.
        /// </summary>
        public PointF getArcLinePt(PointF p1, PointF p2, double xc, double yc, double r)
        {
            PointF pf;
            pf = new PointF(0,0);
            double d = 0;
            // Points whose x values differ by under 0.5 are treated as a vertical line, because
            // the slope below would become huge. x is fixed to p1.X and y is solved from the
            // circle. Example: p1.X = 3, centre (0,0), r = 5 gives d = 16, so y = 4 when p2.Y is
            // at or above the centre and -4 otherwise.
            if (Math.Abs((double)(p2.X - p1.X)) < 0.5)
            {
                pf.X = p1.X;
                d = (r * r) - ((p1.X - xc) * (p1.X - xc));
                if (d < 0)
                {
                    d = 0;
                }
                // A half chord under 0.5 is snapped to zero, so a near-tangent line lands exactly
                // on the centre's y.
                if (Math.Sqrt(d) < 0.5)
                {
                    d = 0.0;
                }
                if (p2.Y >= yc)
                {
                    pf.Y = Convert.ToSingle(yc + Math.Sqrt(d));
                    return pf;
                }
                pf.Y = Convert.ToSingle(yc - Math.Sqrt(d));
                return pf;
            }
            // The line is written as y = g*x + c and put into the circle equation, giving m*x^2 -
            // 2*p*x + q = 0 with n = c - yc. Example: p1 = (0,3), p2 = (1,3), centre (0,0),
            // r = 5 gives g = 0, n = 3, m = 1, p = 0, q = -16, d = 16, so x = +4 or -4 and y
            // = 3.
            double g = (p2.Y - p1.Y) / (p2.X - p1.X);
            double n = (p1.Y - (g * p1.X)) - yc;
            double m = 1.0 + (g * g);
            double p = xc - (g * n);
            double q = ((xc * xc) + (n * n)) - (r * r);
            d = (p * p) - (m * q);
            if (d < 0)
            {
                d = 0;
            }
            // Both roots are kept and mapped back onto the line through p1. Continuing the example
            // above with p2 = (1,3): (4,3) lies 3 from p2 and (-4,3) lies 5 away, so (4,3) is
            // returned. On equal distances the + root wins.
            double x1 = (p + Math.Sqrt(d)) / m;
            double y1 = p1.Y + (g * (x1 - p1.X));
            double x2 = (p - Math.Sqrt(d)) / m;
            double y2 = p1.Y + (g * (x2 - p1.X));
            double dist1 = Math.Sqrt(((p2.X - x1) * (p2.X - x1)) + ((p2.Y - y1) * (p2.Y - y1)));
            double dist2 = Math.Sqrt(((p2.X - x2) * (p2.X - x2)) + ((p2.Y - y2) * (p2.Y - y2)));
            if (dist1 <= dist2)
            {
                return new PointF(Convert.ToSingle(x1), Convert.ToSingle(y1));
            }
            return new PointF(Convert.ToSingle(x2), Convert.ToSingle(y2));
        }

        /// <summary>
        /// 墙的连接
        /// </summary>
        public bool LinkWallOneLine(PointH center, Wall onewall1, Wall onewall2)
        {
            // If either wall is an arc, the joint goes to the arc routine, and the result is
            // reported as true.
            if (onewall1.N_WallType == PrisaRel.WallType.Arc_Wall || onewall2.N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                this.LinkWallOneLine_Arc(center, onewall1, onewall2);
                return true;
            }
            // end1ptN is the corner of the chosen edge at the joint, and end2ptN is the corner at
            // the other end of that edge. onewall1 uses side 2 when it starts at center and side 1
            // when it ends there, while onewall2 takes the opposite sides. A wall with neither end
            // at center keeps both points null.
            ScenseBase.POINT_TYPE ptype = onewall1.PointType(center);
            PointH end1pt1 = null;
            PointH end2pt1 = null;
            if (ptype == ScenseBase.POINT_TYPE.POINT_START)
            {
                end1pt1 = onewall1.getstart2point();
                end2pt1 = onewall1.getend2point();
            }
            else if (ptype == ScenseBase.POINT_TYPE.POINT_END)
            {
                end1pt1 = onewall1.getend1point();
                end2pt1 = onewall1.getstart1point();
            }
            PointH end1pt2 = null;
            PointH end2pt2 = null;
            ptype = onewall2.PointType(center);
            if (ptype == ScenseBase.POINT_TYPE.POINT_START)
            {
                end1pt2 = onewall2.getstart1point();
                end2pt2 = onewall2.getend1point();
            }
            else if (ptype == ScenseBase.POINT_TYPE.POINT_END)
            {
                end1pt2 = onewall2.getend2point();
                end2pt2 = onewall2.getstart2point();
            }
            //计算两根墙的中线点
            PointH pt11 = onewall1.getStartpoint();
            PointH pt12 = onewall1.getEndpoint();
            PointH pt21 = onewall2.getStartpoint();
            PointH pt22 = onewall2.getEndpoint();
            PointH crossPt = new PointH();

            // The centre lines do not cross here. The thicker wall's end at the joint gets a side
            // flag set on the matching side, and equal widths leave both walls as they are. At
            // this point ptype holds onewall2's end type.
            if (CalTool.Get2LineCrossPt(pt11, pt12, pt21, pt22, true, ref crossPt) == false)
            {
                float wallline1 = onewall1.getwallweight();
                float wallline2 = onewall2.getwallweight();
                if (!(wallline1 != wallline2))
                {
                }
                else
                {
                    if (wallline1 <= wallline2)
                    {
                        if (ptype == ScenseBase.POINT_TYPE.POINT_START)
                        {
                            onewall2.setLeftSide(true);
                        }
                        else
                        {
                            onewall2.setRightSide(true);
                        }
                    }
                    else
                    {
                        if (onewall1.PointType(center) == ScenseBase.POINT_TYPE.POINT_START)
                        {
                            onewall1.setLeftSide(true);
                        }
                        else
                        {
                            onewall1.setRightSide(true);
                        }
                    }
                }
            }
            PointH pt = new PointH();

            float dd = ScenseBase.CalTool.Get2LineAngle(end2pt1, end1pt1, end1pt2, end2pt2);
            
            // Edges parallel within 0.001 cannot be mitred, so for walls whose style names differ
            // the joint is given up with false. Walls of the same style go on to the crossing
            // test.
            if ((ScenseBase.CalTool.Get2LineAngle(end2pt1, end1pt1, end1pt2, end2pt2) < 0.001) && (onewall1.getwallstyle().m_name != onewall2.getwallstyle().m_name))
            {
                return false;
            }
            // With no crossing between the two edge lines, false is returned and the corners stay
            // where they were.
            if (CalTool.Get2LineCrossPt(end1pt1, end2pt1, end1pt2, end2pt2, true, ref pt) == false)
            {
                return false;
            }
            else
            {
                // Both joint corners are moved onto the crossing point. Example: if onewall1's
                // edge runs along y = 100 and onewall2's edge along x = 100, they cross at
                // (100,100) and both corners are set there.
                PointH pt8 = end1pt1;
                PointH pt10 = end1pt2;
                float ab;
                pt10.X = ab = pt.X;
                pt8.X =ab;
                PointH pt9 = end1pt1;
                pt10.Y = ab = pt.Y;
                pt9.Y = ab;
                return true;
            }
        }

        /// <summary>
        /// Arc version of the corner join, picking the same edge points as LinkWallOneLine. For
        /// each arc wall, the offset circle on the side of the chosen edge is intersected with the
        /// other wall's edge line, and the joint corners are set to that point. It returns true in
        /// every case.
        /// </summary>
        public bool New_LinkWallOneLine_Arc(PointH center, Wall onewall1, Wall onewall2)
        {
            ScenseBase.POINT_TYPE ptype = onewall1.PointType(center);
            PointH end1pt1 = null;
            PointH end2pt1 = null;
            if (ptype == ScenseBase.POINT_TYPE.POINT_START)
            {
                end1pt1 = onewall1.getstart2point();
                end2pt1 = onewall1.getend2point();
            }
            else if (ptype == ScenseBase.POINT_TYPE.POINT_END)
            {
                end1pt1 = onewall1.getend1point();
                end2pt1 = onewall1.getstart1point();
            }
            PointH end1pt2 = null;
            PointH end2pt2 = null;
            ScenseBase.POINT_TYPE ptype2 = onewall2.PointType(center);
            if (ptype2 == ScenseBase.POINT_TYPE.POINT_START)
            {
                end1pt2 = onewall2.getstart1point();
                end2pt2 = onewall2.getend1point();
            }
            else if (ptype2 == ScenseBase.POINT_TYPE.POINT_END)
            {
                end1pt2 = onewall2.getend2point();
                end2pt2 = onewall2.getstart2point();
            }

            double CenterPtX = 0.0;
            double CenterPtY = 0.0;
            double radius = 0.0;
            // The side radius is only compared with the centre-line radius to tell whether this
            // edge lies outside or inside. The radius is then rebuilt as the centre radius plus or
            // minus half the wall width. Example: centre radius 3000 and width 240 give 3120 on
            // the outer side and 2880 on the inner side.
            if (onewall1.N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                CenterPtX = onewall1.N_ArcPoint.N_RCenterPT.X;
                CenterPtY = onewall1.N_ArcPoint.N_RCenterPT.Y;
                if (ptype == ScenseBase.POINT_TYPE.POINT_START)
                {
                    radius = onewall1.N_ArcPoint_2.N_Radius;
                }
                else if (ptype == ScenseBase.POINT_TYPE.POINT_END)
                {
                    radius = onewall1.N_ArcPoint_1.N_Radius;
                }
                float arcRadius = onewall1.N_ArcPoint.N_Radius;
                if (radius > arcRadius)
                {
                    radius = arcRadius + onewall1.wallwidth / 2;
                }
                else
                {
                    radius = arcRadius - onewall1.wallwidth / 2;
                }
                // onewall2's edge is passed as p1 = far corner and p2 = joint corner, so of the
                // two circle crossings the one nearer the joint is taken. That point is written
                // into the X and Y of both end1pt1 and end1pt2.
                PointF ptf = this.getArcLinePt((PointF)end2pt2, (PointF)end1pt2, CenterPtX, CenterPtY, radius);
                float ff;
                PointH pt8 = end1pt1;
                end1pt2.X = ff = ptf.X;
                pt8.X = ff;
                PointH pt9 = end1pt1;
                end1pt2.Y = ff = ptf.Y;
                pt9.Y = ff;
            }

            // For an arc onewall2 the same steps run with its own centre and sides, intersecting
            // onewall1's edge. When both walls are arcs this runs second, and its point replaces
            // the one set above.
            if (onewall2.N_WallType == PrisaRel.WallType.Arc_Wall)
            {
                CenterPtX = onewall2.N_ArcPoint.N_RCenterPT.X;
                CenterPtY = onewall2.N_ArcPoint.N_RCenterPT.Y;
                if (ptype2 == ScenseBase.POINT_TYPE.POINT_START)
                {
                    radius = onewall2.N_ArcPoint_1.N_Radius;
                }
                else if (ptype2 == ScenseBase.POINT_TYPE.POINT_END)
                {
                    radius = onewall2.N_ArcPoint_2.N_Radius;
                }
                float arcRadius = onewall2.N_ArcPoint.N_Radius;
                if (radius > arcRadius)
                {
                    radius = arcRadius + onewall2.wallwidth / 2;
                }
                else
                {
                    radius = arcRadius - onewall2.wallwidth / 2;
                }
                PointF ptf = this.getArcLinePt((PointF)end2pt1, (PointF)end1pt1, CenterPtX, CenterPtY, radius);
                float ff;
                PointH pt8 = end1pt1;
                end1pt2.X = ff = ptf.X;
                pt8.X = ff;
                PointH pt9 = end1pt1;
                end1pt2.Y = ff = ptf.Y;
                pt9.Y = ff;
            }
            return true;
        }

        /// <summary>
        /// Second name for New_LinkWallOneLine_Arc; LinkWallOneLine calls this one.
        /// </summary>
        public bool LinkWallOneLine_Arc(PointH center, Wall onewall1, Wall onewall2)
        {
            return this.New_LinkWallOneLine_Arc(center,onewall1,onewall2);
        }

        /// <summary>
        /// Recomputes every joint at center. Each wall first has its end at center refilled and
        /// that end's side flag cleared, so corners and flags from an earlier join do not carry
        /// over. The walls are then put in angle order and each neighbouring pair is linked, ending
        /// with last and first to close the ring. Three walls give links (0,1), (1,2), (2,0), and
        /// two walls are linked twice, once in each order. Callers here pass at least two walls.
        /// </summary>
        public void calShareWall(PointH center, List<Wall> ShareWall)
        {
            foreach (Wall wall in ShareWall)
            {
                POINT_TYPE ptype = wall.PointType(center);
                if (ptype == POINT_TYPE.POINT_START)
                {
                    wall.FillWall(true);
                    wall.setLeftSide(false);
                    continue;
                }
                wall.FillWall(false);
                wall.setRightSide(false);
            }
            Wall[] orderwall = null;
            this.OrderByAngle(center, ShareWall, ref orderwall);
            for (int i = 0; i < (orderwall.Count<Wall>() - 1); i++)
            {
                Wall wall2 = orderwall[i];
                Wall wall3 = orderwall[i + 1];
                this.LinkWallOneLine(center, wall2, wall3);
            }
            this.LinkWallOneLine(center, orderwall[orderwall.Count<Wall>() - 1], orderwall[0]);
        }

        /// <summary>
        /// Sorts the walls by the angle from center to each wall's other end, smallest first. The
        /// bubble sort swaps only on a strictly larger angle, so walls with equal angles keep their
        /// list order. The angle is stored in each wall's levelAngle, overwriting any earlier
        /// value. Example: angles 270, 0, 90 come out as 0, 90, 270.
        /// </summary>
        public void OrderByAngle(PointH center, List<Wall> ShareWall, ref Wall[] orderwall)
        {
            orderwall = new Wall[ShareWall.Count];
            for (int i = 0; i < ShareWall.Count; i++)
            {
                orderwall[i] = ShareWall[i];
                PointH otherpt = orderwall[i].GetOtherPoint(center, true);
                orderwall[i].levelAngle = CalTool.GetLineAngle(center, otherpt);
            }
            for (int j = 0; j < (orderwall.Count<Wall>() - 1); j++)
            {
                for (int k = 0; k < ((orderwall.Count<Wall>() - j) - 1); k++)
                {
                    if (orderwall[k].levelAngle > orderwall[k + 1].levelAngle)
                    {
                        Wall wall = orderwall[k];
                        orderwall[k] = orderwall[k + 1];
                        orderwall[k + 1] = wall;
                    }
                }
            }
        }

        /// <summary>
        /// Joins self with the walls sharing center. self is appended to the caller's ShareWall
        /// list, so a single sharing wall already forms a pair. With an empty list nothing is
        /// joined and self's end stays as it is.
        /// </summary>
        public void ReCalWallShare(Wall self, PointH center, List<Wall> ShareWall)
        {
            if (ShareWall.Count >= 1)
            {
                Wall[] orderwall = null;
                ShareWall.Add(self);
                this.OrderByAngle(center, ShareWall, ref orderwall);
                for (int i = 0; i < (orderwall.Count<Wall>() - 1); i++)
                {
                    Wall wall = orderwall[i];
                    Wall wall2 = orderwall[i + 1];
                    this.LinkWallOneLine(center, wall, wall2);
                }
                this.LinkWallOneLine(center, orderwall[orderwall.Count<Wall>() - 1], orderwall[0]);
            }
        }

        /// <summary>
        /// Sorts every other wall in listWall by which end of self it touches, using PointType. A
        /// wall touching self's start goes only to ShareBgingWall, even if it also touches the end.
        /// CheckDW runs for each touching wall in list order.
        /// </summary>
        public void FindShareWall(Wall self, List<Wall> listWall, ref List<Wall> ShareBgingWall, ref List<Wall> ShareEndWall)
        {
            foreach (Wall wall in listWall)
            {
                if (self.Equals(wall))
                {
                    continue;
                }
                if (wall.PointType(self.getStartpoint()) != POINT_TYPE.POINT_NONE)
                {
                    ShareBgingWall.Add(wall);
                    //这里临时加上进行墙体线宽处理
                    this.CheckDW(self, wall);
                    continue;
                }
                if (wall.PointType(self.getEndpoint()) != POINT_TYPE.POINT_NONE)
                {
                    ShareEndWall.Add(wall);
                    //这里临时加上进行墙体线宽处理
                    this.CheckDW(self, wall);
                }
            }
        }

        /// <summary>
        /// Sets self.DW from the style names alone. A wall of style 内墙 meeting one of style 外墙 gets
        /// half the width difference, e.g. 240 and 120 give 60. Any wall not of style 内墙 is reset
        /// to 0. A 内墙 wall meeting anything else keeps its current value, which may come from an
        /// earlier call.
        /// </summary>
        public void CheckDW(Wall self, Wall onewall)
        {

            if (self.getwallstyle().m_name == "内墙")
            {
                if (onewall.getwallstyle().m_name == "外墙")
                {
                    self.DW = (onewall.wallwidth - self.wallwidth) / 2;
                }
            }
            else
            {
                self.DW = 0;
            }
        }

        /// <summary>
        /// 墙体重新计算位置、偏移量等
        /// </summary>
        public void New_ReCalAllData(House onehouse)
        {
            // Works in three passes over the house's calculation wall list. It drops zero-length
            // walls and recomputes the rest, joins every kept wall at both ends, then rebuilds
            // each room without the dropped walls. Application.DoEvents in each loop keeps the
            // window responsive and lets other UI events run mid-recalculation.
            List<Wall> walls = onehouse.N_GetCalWallList();
            List<Wall> newwalls = new List<Wall>();
            List<Wall> delwalls = new List<Wall>();
            foreach (Wall wall in walls)
            {
                Application.DoEvents();
                double length = ScenseBase.CalTool.GetLineLength(wall.getStartpoint(), wall.getEndpoint());
                // Only an exact zero length counts. The wall's dimensions are hidden before it is
                // deleted from the scene's current house, and it is kept in delwalls for the room
                // pass.
                if (length == 0)
                {
                    //把长度为0的墙体删掉
                    wall.New_SetShowDim(false, false);
                    m_scene.getcurhouse().delObject(wall);
                    delwalls.Add(wall);
                }
                else
                {
                    // Every kept wall starts at CAL_NO, so the join pass below handles both of its
                    // ends.
                    wall.CalState = CALWALL_STATE.CAL_NO;
                    wall.New_ReCalWallData();
                    newwalls.Add(wall);
                }
            }
            foreach (Wall wall in newwalls)
            {
                Application.DoEvents();
                List<Wall> ShareBgingWall = new List<Wall>();
                List<Wall> ShareEndWall = new List<Wall>();
                this.FindShareWall(wall, newwalls, ref ShareBgingWall, ref ShareEndWall);
                // CalState moves from CAL_NO to CAL_START to CAL_ALL for the wall being handled.
                // Only that wall's state changes, so a joint is rebuilt once for each wall meeting
                // there; three walls at a point mean three joins of that point.
                if ((wall.CalState != CALWALL_STATE.CAL_START) && (wall.CalState != CALWALL_STATE.CAL_ALL))
                {
                    this.ReCalWallShare(wall, wall.getStartpoint(), ShareBgingWall);
                    wall.CalState = CALWALL_STATE.CAL_START;
                }
                if ((wall.CalState != CALWALL_STATE.CAL_END) && (wall.CalState != CALWALL_STATE.CAL_ALL))
                {
                    this.ReCalWallShare(wall, wall.getEndpoint(), ShareEndWall);
                    wall.CalState = CALWALL_STATE.CAL_ALL;
                }
            }

            List<Room> roomlist = onehouse.GetRoomList();
            foreach (Room room in roomlist)
            {
                Application.DoEvents();
                List<Wall> roomwalls = new List<Wall>();
                List<Wall> delwalllist = room.getwalls();
                foreach (Wall wall in delwalllist)
                {
                    if (!delwalls.Contains(wall))
                    {
                        roomwalls.Add(wall);
                    }
                }
                // Rooms are rebuilt from their walls minus those deleted above, so the deleted
                // walls are not handed back to the room.
                room.New_ReSetAutoRoom(roomwalls);
            }
            // Runs for every wall in the list read at the start, after all joints and rooms were
            // rebuilt.
            walls.ForEach(x => x.YYF_CalWallMinLength());
        }

        public void New_ReCalAllWall()
        {
            // Rejoins all walls of the current house without removing zero-length walls or
            // touching rooms. Each wall is reset to CAL_NO and refilled by New_Fill_Arc_Wall, then
            // joined at its start and end as in New_ReCalAllData.
            List<Wall> walls = m_scene.getcurhouse().N_GetCalWallList();
            foreach (Wall wall in walls)
            {
                wall.CalState = CALWALL_STATE.CAL_NO;
                wall.New_Fill_Arc_Wall();
            }
            foreach (Wall wall in walls)
            {
                List<Wall> ShareBgingWall = new List<Wall>();
                List<Wall> ShareEndWall = new List<Wall>();
                this.FindShareWall(wall, walls, ref ShareBgingWall, ref ShareEndWall);
                if ((wall.CalState != CALWALL_STATE.CAL_START) && (wall.CalState != CALWALL_STATE.CAL_ALL))
                {
                    this.ReCalWallShare(wall, wall.getStartpoint(), ShareBgingWall);
                    wall.CalState = CALWALL_STATE.CAL_START;
                }
                if ((wall.CalState != CALWALL_STATE.CAL_END) && (wall.CalState != CALWALL_STATE.CAL_ALL))
                {
                    this.ReCalWallShare(wall, wall.getEndpoint(), ShareEndWall);
                    wall.CalState = CALWALL_STATE.CAL_ALL;
                }
                // Openings are placed per wall inside the join loop, once both of its own ends
                // were processed.
                wall.ReCalDoorWindowBalcony();
            }
        }

        /// <summary>
        /// Delegates to New_ReCalAllData.
        /// </summary>
        public void ReCalHouse(House onehouse)
        {
            this.New_ReCalAllData(onehouse);
        }

        public void ReCalAll()
        {
            // Recalculates every object the scene lists under "house", not just the current one.
            foreach (House house in this.m_scene.getObjList("house"))
            {
                this.ReCalHouse(house);
            }

        }

        /// <summary>
        /// Returns false only when walls holds both a wall of style 外墙 and one of style 内墙,
        /// appending matching walls to the caller's outwalls and inwalls. With fewer than two walls
        /// it returns true before filling either list. Other style names go into neither list.
        /// </summary>
        public bool wallstylesame(List<Wall> walls, List<Wall> inwalls, List<Wall> outwalls)
        {
            if (walls.Count < 2)
            {
                return true;
            }
            bool noOuterWall = true;
            bool noInnerWall = true;
            foreach (Wall wall in walls)
            {
                if (wall.getwallstyle().m_name == "外墙")
                {
                    outwalls.Add(wall);
                    noOuterWall = false;
                }
                if (wall.getwallstyle().m_name == "内墙")
                {
                    inwalls.Add(wall);
                    noInnerWall = false;
                }
            }
            if (!noOuterWall && !noInnerWall)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sums built area over every house. userAreal is reset to zero, then receives the total
        /// areal of grounds flagged isRoomGround in each house's "floor" list, so its incoming
        /// value is ignored.
        /// </summary>
        public float CalAreaSize(ref float userAreal)
        {
            float builtArea = 0f;
            userAreal = 0.0f;
            foreach (House house in m_scene.getObjList("house"))
            {
                builtArea += CalAreaSize(house);
                foreach (Ground ground in house.getObjList("floor"))
                {
                    if (ground.isRoomGround)
                    {
                        userAreal += ground.areal;
                    }
                }
            }
            return builtArea;
        }

        /// <summary>
        /// Built area of one house, 0 when it has no rooms. Boundary walls are those in exactly one
        /// room with neither side flag set. orderPts chains them into a centre-line polygon,
        /// getAreaPts picks their corners outside it, and that area is divided by 1,000,000, so
        /// 12,000,000 square units give 12.
        /// </summary>
        public float CalAreaSize(House curhouse)
        {
            if ((curhouse).getRoomList().Count == 0)
            {
                return 0f;
            }
            List<Wall> mWalls = new List<Wall>();
            Room testroom = new Room(this.m_scene, "房间");
            foreach (DrawObject obj in curhouse.getWallList(true))
            {
                Wall item = (Wall)obj;
                if (testroom.getRoomsByWall(item).Count == 1)
                {
                    if (!item.getLeftSide() && !item.getRightSide())
                    {
                        mWalls.Add(item);
                    }
                }
            }
            List<PointH> regionpts = new List<PointH>();
            List<Wall> orderwalls = new List<Wall>();
            this.orderPts(mWalls, orderwalls, regionpts);
            List<PointH> areapts = new List<PointH>();
            this.getAreaPts(regionpts, areapts, orderwalls);
            return (ScenseBase.cal.CalAreal(areapts) / 1.0E+006f);
        }

        /// <summary>
        /// Chains walls end to end into a point ring seeded with the first wall's start and end.
        /// Each outer pass adds at most one wall. A wall linking the last point back to the first
        /// closes the ring without a new point, and a wall starting or ending at the last point
        /// adds its far end. Example: (0,0)-(10,0), (10,0)-(10,10), (10,10)-(0,10), (0,10)-(0,0)
        /// yield (0,0), (10,0), (10,10), (0,10), with the last wall closing the ring. Walls that
        /// never connect are left out.
        /// </summary>
        public void orderPts(List<Wall> unorderwalls, List<Wall> orderwalls, List<PointH> orderpts)
        {
            if (unorderwalls.Count >= 1)
            {
                orderwalls.Add(unorderwalls[0]);
                orderpts.Add(unorderwalls[0].getStartpoint());
                orderpts.Add(unorderwalls[0].getEndpoint());
                for (int i = 0; i < unorderwalls.Count; i++)
                {
                    foreach (Wall wall in unorderwalls)
                    {
                        if (!orderwalls.Contains(wall))
                        {
                            if ((wall.getStartpoint() == orderpts[orderpts.Count - 1]) && (wall.getEndpoint() == orderpts[0]))
                            {
                                orderwalls.Add(wall);
                                break;
                            }
                            if ((wall.getEndpoint() == orderpts[orderpts.Count - 1]) && (wall.getStartpoint() == orderpts[0]))
                            {
                                orderwalls.Add(wall);
                                break;
                            }
                            if (wall.getStartpoint() == orderpts[orderpts.Count - 1])
                            {
                                orderpts.Add(wall.getEndpoint());
                                orderwalls.Add(wall);
                                break;
                            }
                            if (wall.getEndpoint() == orderpts[orderpts.Count - 1])
                            {
                                orderpts.Add(wall.getStartpoint());
                                orderwalls.Add(wall);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks one corner at each end of every wall. If side 1's corner lies inside the polygon
        /// from regionpts, side 2's corner is taken, otherwise side 1's, so only corners outside
        /// the centre-line polygon are kept. Points already in areapts are skipped, and the order
        /// follows the wall order from orderPts. An empty regionpts leaves areapts empty.
        /// </summary>
        public void getAreaPts(List<PointH> regionpts, List<PointH> areapts, List<Wall> walls)
        {
            if (regionpts.Count >= 1)
            {
                GraphicsPath path = new GraphicsPath();
                PointF[] points = new PointF[regionpts.Count];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = new PointF(regionpts[i].X, regionpts[i].Y);
                }
                // AddLines leaves the figure open, but IsVisible tests against its fill, which is
                // closed by a straight line back to the first point.
                path.AddLines(points);
                GraphicsPath region = path;
                foreach (Wall wall in walls)
                {
                    if (region.IsVisible((PointF)wall.getstart1point()))
                    {
                        if (!areapts.Contains(wall.getstart2point()))
                        {
                            areapts.Add(wall.getstart2point());
                        }
                    }
                    else if (!areapts.Contains(wall.getstart1point()))
                    {
                        areapts.Add(wall.getstart1point());
                    }
                    if (region.IsVisible((PointF)wall.getend1point()))
                    {
                        if (!areapts.Contains(wall.getend2point()))
                        {
                            areapts.Add(wall.getend2point());
                        }
                    }
                    else if (!areapts.Contains(wall.getend1point()))
                    {
                        areapts.Add(wall.getend1point());
                    }
                }
            }
        }

        /// <summary>
        /// Both end moves go through calcal on a throwaway Wall, then the current house is fully
        /// recalculated and redrawn.
        /// </summary>
        public void wallmove(PointH startPt, PointH endPt, PointH newstartPt, PointH newendPt)
        {
            Wall temp = new Wall(m_scene, "temp");

            temp.calcal(startPt, newstartPt);
            temp.calcal(endPt, newendPt);
            this.ReCalHouse(this.m_scene.getcurhouse());
            this.redraw();
        }

        /// <summary>
        /// Drags a shared endpoint to catchpoint. The move is refused when catchpoint equals the
        /// current point or lies within 150 of any other wall endpoint. movestartPt is removed from
        /// that list first, so its own position does not block the move.
        /// </summary>
        private void YYF_MoveWallPoint(PointH movestartPt, PointH catchpoint, Wall curwall)
        {
            if (movestartPt == catchpoint)
            {
                return;
            }
            List<PointH> otherpts = this.YYF_GetWallAllPoints();
            otherpts.Remove(movestartPt);
            foreach (PointH otherpt in otherpts)
            {
                if (CalTool.GetLineLength(catchpoint, otherpt) <= 150.0)
                {
                    return;
                }
            }
            // YYF_GetWallByPoint sets Y_StartOrEnd and Y_StarOrEnd_Point on each wall it returns.
            // The loop reads them to choose which end to move and which fixed end YYF_MoveObject
            // works from, so the call must stay before the loop.
            List<Wall> walllist = this.YYF_GetWallByPoint(movestartPt);
            List<Room> roomlist = new List<Room>();
            Room testroom = new Room(this.m_scene,"房间");
            foreach (Wall wall in walllist)
            {
                if (wall.Y_StartOrEnd)
                {
                    wall.setstartPoint(catchpoint);
                }
                else
                {
                    wall.setendPoint(catchpoint);
                }
                wall.YYF_MoveObject(wall.Y_StarOrEnd_Point, movestartPt, catchpoint);
                List<Room> rooms = testroom.getRoomsByWall(wall);
                foreach (Room r in rooms)
                {
                    if (!roomlist.Contains(r))
                    {
                        roomlist.Add(r);
                    }
                }
            }
            // Grounds of every room touched by a moved wall are rebuilt, each room once because
            // the list skips duplicates, before the whole house is recalculated.
            m_CurWall.YYF_ReCalGround(roomlist);

            this.ReCalHouse(this.m_scene.getcurhouse());

            this.redraw();
        }

        /// <summary>
        /// Moves a free wall end. It acts only when fewer than two walls meet at OldPT and OldPT is
        /// an end of curwall. XLine and YLine are cleared first, so no guide line remains when the
        /// move is refused.
        /// </summary>
        private void New_MoveWallPoint(PointH OldPT, PointH NewPT, Wall curwall)
        {
            m_scene.XLine = 0;
            m_scene.YLine = 0;
            List<Wall> walls = this.YYF_GetWallByPoint(OldPT);
            if (walls.Count < 2)
            {
                PointH pt1 = curwall.getStartpoint();
                PointH pt2 = curwall.getEndpoint();
                PointH CommonPt = null;
                if (pt1 == OldPT)
                {
                    CommonPt = pt2;
                }
                if (pt2 == OldPT)
                {
                    CommonPt = pt1;
                }
                if (OldPT == NewPT)
                {
                    return;
                }
                if (CommonPt != null)
                {
                    // Snaps NewPT to the fixed end on each axis within 150 and records the guide
                    // line. Example: fixed end (1000,500) and NewPT (1100,2000) give X 100 away,
                    // snapped to 1000, while Y is 1500 away and stays, making the wall vertical.
                    // NewPT is changed in place.
                    if (((CommonPt.X - 150) <= NewPT.X) && ((CommonPt.X + 150) >= NewPT.X))
                    {
                        m_scene.XLine = CommonPt.X;
                        NewPT.X = CommonPt.X;
                    }
                    if (((CommonPt.Y - 150) <= NewPT.Y) && ((CommonPt.Y + 150) >= NewPT.Y))
                    {
                        m_scene.YLine = CommonPt.Y;
                        NewPT.Y = CommonPt.Y;
                    }
                    if (curwall.getStartpoint() == OldPT)
                    {
                        curwall.setstartPoint(NewPT);
                        curwall.YYF_MoveObject(curwall.getEndpoint(), OldPT, NewPT);
                    }
                    if (curwall.getEndpoint() == OldPT)
                    {
                        curwall.setendPoint(NewPT);
                        curwall.YYF_MoveObject(curwall.getStartpoint(), OldPT, NewPT);
                    }
                    // Recalculates every house, not only the current one.
                    this.ReCalAll();
                    redraw();
                }
            }
        }

        /// <summary>
        /// Lists the distinct endpoints of all walls in the current house; a point shared by
        /// several walls appears once.
        /// </summary>
        public List<PointH> YYF_GetWallAllPoints()
        {
            List<Wall> allwalls = this.m_scene.getcurhouse().getWallList(true);
            return this.YYF_GetWallAllPoints(allwalls);
        }

        public List<PointH> YYF_GetWallAllPoints(List<Wall> walls)
        {
            List<PointH> otherpts = new List<PointH>();
            foreach (Wall wall in walls)
            {
                PointH start = wall.getStartpoint();
                PointH end = wall.getEndpoint();
                if (!otherpts.Contains(start))
                {
                    otherpts.Add(start);
                }
                if (!otherpts.Contains(end))
                {
                    otherpts.Add(end);
                }
            }
            return otherpts;
        }

        /// <summary>
        /// Returns walls whose start or end matches curpoint by Equals. Each match also gets
        /// Y_StartOrEnd, true when its start matched, and Y_StarOrEnd_Point, its other end. The
        /// start is tested first, so a wall with both ends on curpoint is marked as a start.
        /// </summary>
        public List<Wall> YYF_GetWallByPoint(PointH curpoint)
        {
            List<Wall> walls = new List<Wall>();
            foreach (Wall wall in this.m_scene.getcurhouse().getWallList(true))
            {
                if (wall.getStartpoint().Equals(curpoint))
                {
                    wall.Y_StartOrEnd = true;
                    wall.Y_StarOrEnd_Point = wall.getEndpoint();
                    if (!walls.Contains(wall))
                    {
                        walls.Add(wall);
                    }
                }
                else if (wall.getEndpoint().Equals(curpoint))
                {
                    wall.Y_StartOrEnd = false;
                    wall.Y_StarOrEnd_Point = wall.getStartpoint();
                    if (!walls.Contains(wall))
                    {
                        walls.Add(wall);
                    }
                }
            }
            return walls;
        }

        /// <summary>
        /// Tolerant variant: an end within 2 units of curpoint counts, and walls come from the
        /// calculation list. OptPT receives the actual endpoint of the last wall added. Both ends
        /// are tested, so when both lie within 2 units the end test runs last and its flags are
        /// kept.
        /// </summary>
        public List<Wall> YYF_GetWallByPoint(PointH curpoint, ref PointH OptPT)
        {
            List<Wall> walls = new List<Wall>();
            foreach (Wall wall in this.m_scene.getcurhouse().N_GetCalWallList()) 
            {
                if (CalTool.GetLineLength(wall.getStartpoint(), curpoint) <= 2)
                {
                    wall.Y_StartOrEnd = true;
                    wall.Y_StarOrEnd_Point = wall.getEndpoint();
                    if (!walls.Contains(wall))
                    {
                        walls.Add(wall);
                        OptPT = wall.getStartpoint();
                    }
                }
                if (CalTool.GetLineLength(wall.getEndpoint(), curpoint) <= 2)
                {
                    wall.Y_StartOrEnd = false;
                    wall.Y_StarOrEnd_Point = wall.getStartpoint();
                    if (!walls.Contains(wall))
                    {
                        walls.Add(wall);
                        OptPT = wall.getEndpoint();
                    }
                }
            }
            return walls;
        }

        /// <summary>
        /// Moves CurWall to NewPT through FindWalls over all scene walls, then recalculates the
        /// current house, which also removes zero-length walls.
        /// </summary>
        public void OverWrite_YYF_NewWallMove(PointH OldPT, PointH NewPT, Wall CurWall)
        {
            List<Wall> walls = this.m_scene.getWallList();
            FindWalls findWalls = new FindWalls(walls);
            findWalls.Cal_MoveWall(CurWall, NewPT);
            this.New_ReCalAllData(this.m_scene.getcurhouse());
        }
    }
}
