/*
 * Handles the editing side of the wall tool: dragging an arc's midpoint, dragging one end or the
 * whole of a single wall, previewing the wall being drawn, deleting and splitting walls, and the
 * click handlers that finish a new wall against existing walls. Drawing is a two-click state
 * machine. A click in WALL_CREATE_FIRST makes m_CurWall a temporary preview anchored on the hit
 * point or wall, and YYF_CreateWallMove then drags its end. A click in WALL_CREATE_NEXT commits it
 * with addWall, joins it to neighbours through newbreakwall and calShareWall, rechecks rooms and
 * returns to WALL_CREATE_FIRST. m_WallDrawType picks centre-line points (0) or side-1 points (1),
 * and MouseClickState records which joining case the first click set up; state is shared through
 * fields such as m_CurWall, m_lastwall, m_lastwallarray, m_arraylist, m_selectrooms and
 * m_scene.YF_AddFirstPoint.
 */
using System;
using System.Collections.Generic;
using ScenseBase;
using System.Windows.Forms;

namespace ElteRel
{
    public partial class WallOperate : BaseOperate
    {
        #region 弧线新的实现

        /// <summary>
        /// 重新计算圆弧中线点
        /// </summary>
        /// <param name="curPT"></param>
        public void New_MoveArcPoint(PointH curPT)
        {
            // The centre is recalculated first so that N_Center matches the wall's current shape
            // before it anchors the guide line below.
            m_CurWall.New_CalCenter();
            PointH V_temppt = m_CurWall.N_Center;
            // The guide line for the arc point starts at N_Center and ends at N_Center offset by
            // the point Cal_LineCenterPoint returns for the chord with 500f, with that point's X
            // added and its Y subtracted.
            PointH M_Point = CalTool.Cal_LineCenterPoint(m_CurWall.getStartpoint(),
                        m_CurWall.getEndpoint(), 500f);
            PointH N_EndPoint = new PointH(m_CurWall.N_Center.X + M_Point.X, m_CurWall.N_Center.Y - M_Point.Y);
            // Projects the cursor onto that guide line, so the arc point can only move along it
            // whatever the cursor's sideways position.
            PointH SClosePT = CalTool.GetClosePt(V_temppt, N_EndPoint, curPT, true);
            double length = CalTool.GetLineLength(SClosePT, V_temppt);
            // Example: a projection 200 from the centre leaves the wall as it was, while one 290
            // or more away turns the wall into an arc through the projected point.
            if (length >= 290)
            {
                m_CurWall.New_CalThisIsArc(SClosePT);
                // House-wide data is recalculated after the shape change and before this wall's
                // dimensions, so the dimension step sees the new arc.
                New_ReCalAllData(m_scene.getcurhouse());

                m_CurWall.New_CalWallDim(true);
                m_CurWall.New_SetShowDim(true, false);

                // The new arc point is handed to the scene as the only grip point to show.
                m_scene.YYF_AddShowGrandPoints(new List<PointH> { m_CurWall.N_ArcPoint });
            }
            // Runs whether or not the threshold was met, so the view refreshes on every call.
            redraw();
        }

        
        #endregion

        #region YYF

        //改变墙的端点
        private void New_MoveWallPoint_AloneWall(PointH OldPT, PointH NewPT, Wall curwall)
        {
            // Moves whichever end of curwall equals OldPT to NewPT, provided the wall stays at
            // least 300 long; if the two points compare equal there is nothing to move.
            if (OldPT == NewPT)
                return;

            if (curwall.getStartpoint() == OldPT)
            {
                // Length is measured from the new point to the end that stays fixed. Example: with
                // start (0,0) and end (1000,0), dragging the start to (800,0) gives 200, below
                // 300, so the wall is left as it was.
                double newLength = CalTool.GetLineLength(NewPT, curwall.getEndpoint());
                if (newLength >= 300)
                {
                    curwall.setstartPoint(NewPT);
                    // Attached objects are moved using the fixed end together with the old and new
                    // positions of the moved end.
                    curwall.YYF_MoveObject(curwall.getEndpoint(), OldPT, NewPT);

                    curwall.Fill_Center_Wall();
                }
            }

            // The end is tested with a separate if, not else, so the same rule is applied to
            // whichever end matches OldPT.
            if (curwall.getEndpoint() == OldPT)
            {
                double newLength = CalTool.GetLineLength(NewPT, curwall.getStartpoint());
                if (newLength >= 300)
                {
                    curwall.setendPoint(NewPT);
                    curwall.YYF_MoveObject(curwall.getStartpoint(), OldPT, NewPT);

                    curwall.Fill_Center_Wall();
                }
            }
            // Dimensions are refreshed even when the 300 limit rejected the move.
            Set_AloneWall_Dim(false, curwall);

            redraw();
        }

        //将墙移动
        private void YYF_NewWallMove_AloneWall(PointH YYF_Mouse_downPoint, PointH cur, Wall m_CurWall)
        {
            // Passes null to the grip display before moving, in place of the list New_MoveArcPoint
            // supplies.
            m_scene.YYF_AddShowGrandPoints(null);

            
            // The offset is taken from the mouse-down point. Example: down at (100,100) and cursor
            // at (150,80) give (50,-20), moving a wall (0,0)-(1000,0) to (50,-20)-(1050,-20).
            float deltax = cur.X - YYF_Mouse_downPoint.X;
            float deltay = cur.Y - YYF_Mouse_downPoint.Y;

            PointH Point1 = m_CurWall.getStartpoint();
            PointH Point2 = m_CurWall.getEndpoint();

            m_CurWall.setstartPoint(new PointH(Point1.X + deltax, Point1.Y + deltay));
            m_CurWall.setendPoint(new PointH(Point2.X + deltax, Point2.Y + deltay));
            m_CurWall.Fill_Center_Wall();

            // Attached objects get the same two points so they shift by the same offset as the
            // wall; no redraw is issued here.
            m_CurWall.YYF_MoveObject(YYF_Mouse_downPoint, cur);
            Set_AloneWall_Dim(false, m_CurWall);
        }

        //一点指向固定点位置改变
        private void YYF_MovePoint(PointH StartPT, PointH NewPT, PointH OptionPT, Wall m_CurWall)
        {
        }


        ///实时提示两墙之间的尺寸标注
        public void YYF_CreateWallMove(PointH cur, float catchLen = 200f, bool showDim = true)
        {
            // Mode 0 drags the centre-line end of the preview wall; mode 1 drags its side-1 end.
            // Any other value does nothing.
            if (m_scene.m_WallDrawType == 0)
            {
                // Snaps the cursor within catchLen of nearby points before it is used.
                PointH A_PT = YYF_CenterCatchPoint(cur, catchLen, true);

                // When the snapped point has not changed since the last call, everything below is
                // skipped, including the dimension work and the redraw.
                if (m_scene.YF_AddFirstPoint == A_PT)
                {
                    return;
                }
                // YF_AddFirstPoint holds the latest snapped cursor; the click handlers later read
                // it as the new wall's point.
                m_scene.YF_AddFirstPoint = A_PT;

                // The angle shown is formed from the previous wall's start, the current wall's
                // start and the snapped point.
                if (m_lastwall != null)
                {
                    //复制的时候上一面墙可能为NULL
                    
                    m_scene.New_SetAngle(true, m_CurWall.getStartpoint(), m_lastwall.getStartpoint(), A_PT);                    
                }

                // Only the end moves; the start stays where the first click put it.
                m_CurWall.setendPoint(m_scene.YF_AddFirstPoint);
                m_CurWall.Fill_Center_Wall();
                m_CurWall.New_CalWallDim(showDim);
                m_CurWall.New_SetShowDim(showDim, false);
              
                //确定焦点是否在绘图窗体中
                m_scene.m_drawpanel.Focus();
                m_scene.New_ShowAng_IsShowTxt = false;
                redraw();
            }
            else if (m_scene.m_WallDrawType == 1)
            {
                // Same flow as mode 0, but snapping with YYF_InCatchPoint and working on side-1
                // points, with Fill_In_Wall in place of Fill_Center_Wall.
                PointH A_PT = YYF_InCatchPoint(cur, catchLen);
                if (m_scene.YF_AddFirstPoint == A_PT)
                {
                    return;
                }
                m_scene.YF_AddFirstPoint = A_PT;

                if (m_lastwall != null)
                {
                    m_scene.New_SetAngle(true, m_CurWall.getstart1point(), m_lastwall.getstart1point(), A_PT);
                }

                m_CurWall.setend1point(m_scene.YF_AddFirstPoint);
                m_CurWall.Fill_In_Wall();
                m_CurWall.New_CalWallDim(showDim);
                m_CurWall.New_SetShowDim(showDim, false);

                //确定焦点是否在绘图窗体中
                m_scene.m_drawpanel.Focus();
                m_scene.New_ShowAng_IsShowTxt = false;
                redraw();
            }
        }

        

        private void m_ShowOption_OnDeleteWall(object sender, EventArgs e)
        {
            // Every selected object is cast to Wall below, so the selection must hold only walls.
            List<DrawObject> selectlist = m_scene.GetCurHouseSelectObject();
            if (selectlist.Count == 0)
                return;

            // Nothing is deleted unless the user confirms with OK.
            if (MessageBox.Show("确定删除墙?", "提示",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                foreach (DrawObject w in selectlist)
                {
                    Wall tempWall = (Wall)w;
                    delwall(tempWall);
                    // The end coordinates are copied into new points so they can still be used
                    // after the wall is removed from the house.
                    PointH pt1 = new PointH(tempWall.getStartpoint().X, tempWall.getStartpoint().Y);
                    PointH pt2 = new PointH(tempWall.getEndpoint().X, tempWall.getEndpoint().Y);

                    m_scene.getcurhouse().delObject(w);

                    // The joints at both former ends are recalculated after the removal, so the
                    // remaining walls that met there are rejoined without it.
                    PointWallreCal(pt1);
                    PointWallreCal(pt2);
                }

                redraw();
            }
        }

        private void m_ShowOption_OnLockWall(object sender, EventArgs e)
        {
        }

        private void m_ShowOption_OnSplitWall(object sender, EventArgs e)
        {
            // The split point is the midpoint of the centre line. Example: (0,0) to (1000,400)
            // splits at (500,200).
            if (m_CurWall != null)
            {
                //墙分割
                PointH pt = new PointH((m_CurWall.getStartpoint().X + m_CurWall.getEndpoint().X) / 2.0f,
                                        (m_CurWall.getStartpoint().Y + m_CurWall.getEndpoint().Y) / 2.0f);

                // The wall returned by newbreakwall is added to the scene as a separate wall.
                Wall wall = newbreakwall(m_CurWall, pt);
                addWall(wall);

                // The current wall is cleared once the split is done.
                m_CurWall = null;
            }
            redraw();
        }

        public Wall newbreakwall(Wall w, PointH pt)
        {
            // Forwards to the three-argument overload with true.
            return newbreakwall(w, pt, true);
        }

        public void newmousedownroom(PointH cur)
        {
            // Builds a room from the walls in m_curwallarray. Where their points lie on existing
            // walls, or existing points lie on them, walls are split. Walls that duplicate
            // existing ones are not added twice, and the junctions touched are recalculated.
            // lastpoints collects every point whose junction must be recalculated.
            List<PointH> lastpoints = new List<PointH>();
            //遍历所有房间，查找共边墙及该墙组成的房间有否与背景房间相交，
            //相交则需要重铺
            List<Wall> allWalls = m_scene.getcurhouse().getWallList(true);
            // allpoint holds each distinct end of the house's walls.
            List<PointH> allpoint = new List<PointH>();
            foreach (Wall wall in allWalls)
            {
                if(!allpoint.Contains(wall.getStartpoint()))
                {
                    allpoint.Add(wall.getStartpoint());
                }
                if(!allpoint.Contains(wall.getEndpoint()))
                {
                    allpoint.Add(wall.getEndpoint());
                }
            }
            //组成房间的联接点
            List<PointH> nextPts = new List<PointH>();
            // nextPts holds each distinct end of the new room's walls.
            foreach (Wall wall in m_curwallarray)
            {
                if(!nextPts.Contains(wall.getStartpoint()))
                {
                    nextPts.Add(wall.getStartpoint());
                }
                if(!nextPts.Contains(wall.getEndpoint()))
                {
                    nextPts.Add(wall.getEndpoint());
                }
            }

            //点在墙线上与墙体联通
            foreach (PointH point in allpoint)
            {
                foreach (Wall wall in m_curwallarray)
                {
                    if (point != wall.getStartpoint()
                        && point != wall.getEndpoint())
                    {
                        if (CalTool.Get2LineAngle(wall.getStartpoint(),
                                point, point, wall.getEndpoint()) == 0)
                        {
                            nextPts.Add(point);

                            if (!lastpoints.Contains(point))
                            {
                                lastpoints.Add(point);
                            }
                            Wall lastwall = newbreakwall(wall, point);
                            // The tail is appended to the list being iterated; the break right
                            // after ends that enumeration, so each point splits at most one wall
                            // per pass.
                            m_curwallarray.Add(lastwall);
                            break;
                        }
                    }
                    else
                    {
                        if (!lastpoints.Contains(point))
                        {
                            lastpoints.Add(point);
                        }
                    }
                }
            }

            //点在房间线上与墙体联通
            foreach (PointH point in nextPts)
            {
                foreach (Wall wall in allWalls)
                {
                    if (point != wall.getStartpoint()
                        && point != wall.getEndpoint())
                    {
                        if (CalTool.Get2LineAngle(wall.getStartpoint(),
                                point, point, wall.getEndpoint()) == 0)
                        {
                            allpoint.Add(point);
                            if (!lastpoints.Contains(point))
                            {
                                lastpoints.Add(point);
                            }

                            Wall lastwall = newbreakwall(wall, point);
                            allWalls.Add(lastwall);
                            addWall(lastwall);
                            break;
                        }
                    }
                    else
                    {
                        if (!lastpoints.Contains(point))
                        {
                            lastpoints.Add(point);
                        }
                    }
                }
            }

            //添加最后添加的3（4）面墙
            List<Wall> removewalls = new List<Wall>();
            // A new wall whose ends match an existing wall's, in either direction, is taken out of
            // m_curwallarray so it is not added twice. The existing wall is kept in removewalls.
            foreach (Wall wall in allWalls)
            {
                foreach (Wall wall2 in m_curwallarray)
                {
                    if ((wall.getStartpoint() == wall2.getStartpoint() &&
                        wall.getEndpoint() == wall2.getEndpoint()) ||
                        (wall.getEndpoint() == wall2.getStartpoint() &&
                        wall.getStartpoint() == wall2.getEndpoint()))
                    {
                        m_curwallarray.Remove(wall2);
                        removewalls.Add(wall);
                        break;
                    }
                }
            }
            // Only the new walls with no existing duplicate are added to the scene.
            foreach (Wall wall in m_curwallarray)
            {
                addWall(wall);
            }
            foreach (PointH point in lastpoints)
            {
                reCalcrossWall(point);
            }

            // The matching existing walls are put back into m_curwallarray after the additions, so
            // the room is built from the existing wall objects instead of the duplicates.
            foreach (Wall wall in removewalls)
            {
                m_curwallarray.Add(wall);
            }
            m_createroom = new Room(m_scene, "房间");
            m_createroom.SetWalls(m_curwallarray, null);
            m_scene.getcurhouse().AddRoom(m_createroom);
            redraw();
            // The state is set to finished before FinishCreate runs.
            m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
            FinishCreate();
        }

        public void reCalcrossWall(PointH pt)
        {
            // Collects the walls with an end exactly at pt. Example: three walls ending at pt are
            // joined there by calShareWall, while a single wall is left alone by the count check.
            List<Wall> allwall = m_scene.getcurhouse().getWallList(true);
            List<Wall> pointwall = new List<Wall>();
            foreach (Wall wall in allwall)
            {
                if (wall.getStartpoint() == pt || wall.getEndpoint() == pt)
                {
                    pointwall.Add(wall);
                }
            }
            if (pointwall.Count < 2)
            {
                return;
            }
            calShareWall(pt, pointwall);
        }
        
        //将线段打碎
        public Wall breakWall(Wall w, PointH pt)
        {
            // Projects pt onto both side lines so each face is cut at the point matching the cut
            // on the centre line.
            PointH start1 = CalTool.GetClosePt(w.getstart1point(), w.getend1point(), pt, false);
            PointH start2 = CalTool.GetClosePt(w.getstart2point(), w.getend2point(), pt, false);
            PointH start = new PointH(pt.X, pt.Y);
            // The clone is taken before w is changed, so the new wall keeps w's original end
            // points. Example: w (0,0)-(1000,0) cut at (400,0) becomes (0,0)-(400,0), and the
            // clone becomes (400,0)-(1000,0).
            Wall newwall = (Wall)w.clone();
            // The cut points are cloned for each wall so the two halves do not share point
            // objects.
            w.setend1point(start1.Clone());
            w.setend2point(start2.Clone());
            w.setendPoint(start);
            // The side flags are cleared at the cut ends: the right flag on the first half and the
            // left flag on the second. This matches startToend, which swaps the two flags when it
            // swaps the ends.
            w.setRightSide(false);

            newwall.setstart1point(start1.Clone());
            newwall.setstart2point(start2.Clone());
            newwall.setstartPoint (start);
            newwall.setLeftSide (false);

            w.setlastpoint();
            w.setfirstpoint();
            newwall.setlastpoint();
            newwall.setfirstpoint();
            // Objects attached to the wall are divided between the two halves.
            w.separateobjs(newwall);
            return newwall;
        }

        //选中点
        public void selectPoint(Hitinfo hit)
        {
            // A hit with no m_next touches one wall's point; otherwise the hits chain through the
            // walls meeting at that point.
            if (hit.m_next == null)
            {
                m_LastwallFlag = 0;
                // First click: the new wall starts from the clicked point of w.
                if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_FIRST)
                {
                    Wall w = (Wall)hit.m_hitobject;
                    //确保总是背景墙点为墙的起点
                    if (w.getEndpoint() != hit.m_hitpoint)
                    {
                        startToend(w);
                    }
                    w.setRightSide(false);      //比较合理
                    m_lastwall = w;
                    Wall temp = NewWall();
                    if (m_scene.m_WallDrawType == 0)
                    {
                        temp.setstartPoint(w.getEndpoint());
                        temp.setendPoint(w.getEndpoint());
                        m_CurWall = temp;
                    }
                    else if (m_scene.m_WallDrawType == 1)
                    {
                        // In mode 1, w becomes the only wall to join, and MouseClickState 5 later
                        // selects the series-join branch.
                        m_lastwallarray.Clear();
                        m_lastwallarray.Add(w);
                        temp.setstart1point(m_scene.YF_AddFirstPoint);
                        temp.setend1point(m_scene.YF_AddFirstPoint);                        
                        m_CurWall = temp;
                        MouseClickState = 5;
                    }
                    // The preview wall replaces any earlier temporary object in the scene.
                    m_scene.ResetTempObject();
                    m_scene.AddTempObject(m_CurWall);
                    temp.setLeftSide(false);
                    temp.setRightSide(true);
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_NEXT;
                }
                else if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
                {
                    // Second click on a lone wall point. Here w is swapped when the hit is its
                    // end, so the clicked point becomes w's start, the opposite of the first
                    // click.
                    Wall w = (Wall)hit.m_hitobject;
                    if (w.getEndpoint() == hit.m_hitpoint)
                    {
                        startToend(w);
                    }
                    if (m_scene.m_WallDrawType == 0)
                    {
                        m_CurWall.setendPoint(hit.m_hitpoint);
                        m_CurWall.setRightSide(false);
                        m_CurWall.Fill_Center_Wall();
                    }
                    else if (m_scene.m_WallDrawType == 1)
                    {
                        m_lastwallarray.Clear();
                        m_lastwallarray.Add(w);
                        m_CurWall.setend1point(m_scene.YF_AddFirstPoint );
                        m_CurWall.setRightSide(false);
                        m_CurWall.Fill_In_Wall();
                        // In mode 1 the new wall is connected to the previous wall and the clicked
                        // wall is connected to the new one.
                        m_CurWall.connectWall(m_lastwall, true);
                        w.connectWall(m_CurWall, true);
                    }

                    // Commit order: add the wall, rejoin both ends, record it in m_arraylist, then
                    // run the room check on that list.
                    addWall(m_CurWall);
                    reCalcrossWall(hit.m_hitpoint);
                    reCalcrossWall(m_CurWall.getStartpoint());
                    Add_arraylist(m_CurWall);
                    roomcheck(m_arraylist);
                    redraw();
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FIRST;
                    YYFFinishCreate();
                }
            }
            else
            {
                // First click on a shared point: every wall at the point goes into
                // m_lastwallarray, and the rooms using any of them are gathered without duplicates
                // into m_selectrooms.
                if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_FIRST)
                {
                    m_LastwallFlag = 1;
                    m_lastwallarray.Clear();
                    Wall w = (Wall)hit.m_hitobject;
                    // This Room is only used to query rooms by wall and is not added to the house.
                    Room temproom = new Room(m_scene, "房间temp");
                    m_selectrooms = temproom.getRoomsByWall(w);
                    PointH m_catchpt = hit.m_hitpoint;
                    while (hit != null)
                    {
                        Wall hitwall = (Wall)hit.m_hitobject;
            
                        List<Room> temp2rooms = temproom.getRoomsByWall(hitwall);
                        foreach (Room r in temp2rooms)
                        {
                            if (!m_selectrooms.Contains(r))
                            {
                                m_selectrooms.Add(r);
                            }
                        }
                        m_lastwallarray.Add(hitwall);

                        hit = hit.m_next;
                    }
                    m_CurWall = NewWall();
                    m_scene.ResetTempObject();
                    m_scene.AddTempObject(m_CurWall);

                    if (m_scene.m_WallDrawType == 0)
                    {
                        m_CurWall.setstartPoint(m_catchpt);
                        m_CurWall.setendPoint(m_catchpt);
                        // MouseClickState 4 (mode 0) or 5 (mode 1) picks the series-join branch on
                        // the next click.
                        MouseClickState = 4;
                    }
                    else if (m_scene.m_WallDrawType == 1)
                    {
                        if (w.getStartpoint() == m_catchpt)
                        {
                            m_CurWall.setstart1point(m_scene.YF_AddFirstPoint);
                            m_CurWall.setend1point(m_scene.YF_AddFirstPoint);
                        }
                        else
                        {
                            m_CurWall.setstart1point(m_scene.YF_AddFirstPoint);
                            m_CurWall.setend1point(m_scene.YF_AddFirstPoint);
                        }

                        MouseClickState = 5;
                    }
                    foreach (Wall wall in m_lastwallarray)
                    {
                        wall.setfirstpoint();
                        wall.setlastpoint();
                    }

                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_NEXT;
                }
                else if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
                {
                    // Second click on a shared point: first finish the join set up by the first
                    // click, then commit the wall.
                    if (m_scene.m_WallDrawType == 1)
                    {
                        if (MouseClickState == 3)//开始连接上一个墙
                        { 
                            if (m_lastwall != null)
                            {
                                m_CurWall.connectWall(m_lastwall, true);
                            } 
                        }

                        // The new wall starts at the first crossing found between consecutive
                        // walls in m_lastwallarray, and all those walls plus the new one are
                        // joined there.
                        if (MouseClickState == 5)//开始连接一系列墙
                        {
                            if (m_lastwallarray.Count >= 2)
                            {
                                PointH startpt1 = new PointH();

                                for (int i = 0; i < m_lastwallarray.Count - 1; i++)
                                {
                                    bool crossFound = false;
                                    crossFound = CalTool.Get2LineCrossPt(m_lastwallarray[i].getStartpoint(),
                                           m_lastwallarray[i].getEndpoint(), m_lastwallarray[i + 1].getStartpoint(),
                                           m_lastwallarray[i + 1].getEndpoint(), true, ref startpt1);
                                    if (crossFound)
                                    {
                                        break;
                                    }
                                }

                                m_CurWall.setstartPoint(startpt1);

                                List<Wall> jointWalls = new List<Wall>();

                                foreach (Wall w in m_lastwallarray)
                                {
                                    jointWalls.Add(w);
                                }

                                // When WallOverlappingWalls returns false the click is ignored and
                                // the wall stays the one being drawn.
                                bool noOverlap = WallOverlappingWalls(m_CurWall, jointWalls);
                                if (noOverlap == false)
                                    return;

                                jointWalls.Add(m_CurWall);
                                calShareWall(startpt1, jointWalls);

                                m_CurWall.setLeftSide(false);
                            }
                        }

                        // Joins the new wall to the body of the previous wall. That wall is split
                        // at the crossing of the two lines, and the two halves plus the new wall
                        // share the joint; without a crossing the click is ignored.
                        if (MouseClickState == 7)//开始连接上一个墙
                        {
                            PointH NextPt = new PointH();
                            bool IsJoint = CalTool.Get2LineCrossPt(m_lastwall.getStartpoint(),
                                   m_lastwall.getEndpoint(), m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), true, ref NextPt);
                            
                            if (IsJoint)
                            {
                                Wall wall = newbreakwall(m_lastwall, NextPt);

                                addWall(wall);

                                m_CurWall.setstartPoint(NextPt);

                                List<Wall> L = new List<Wall>();
                                L.Add(m_lastwall);
                                L.Add(wall);
                                L.Add(m_CurWall);
                                calShareWall(NextPt, L);

                                MouseClickState = 1;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else//模型绘制
                    {
                        if (MouseClickState == 6)//开始连接上一个墙
                        {
                            PointH NextPt = new PointH();
                            bool IsJoint = CalTool.Get2LineCrossPt(m_lastwall.getStartpoint(),
                                   m_lastwall.getEndpoint(), m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), true, ref NextPt);
                            
                            if (IsJoint)
                            {
                                Wall wall = newbreakwall(m_lastwall, NextPt);

                                addWall(wall);
                                m_CurWall.setstartPoint(NextPt);

                                List<Wall> L = new List<Wall>();
                                L.Add(m_lastwall);
                                L.Add(wall);
                                L.Add(m_CurWall);
                                calShareWall(NextPt, L);

                                MouseClickState = 1;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    // Rooms touching any of the clicked walls are gathered here.
                    Room room = new Room(m_scene, "房间temp");
                    List<Room> temp2rooms = new List<Room>();

                    PointH m_catchpt = hit.m_hitpoint.Clone();
                    while (hit != null)
                    {
                        Wall hitwall = (Wall)hit.m_hitobject;

                        List<Room> temprooms = room.getRoomsByWall(hitwall);
                        foreach (Room r in temprooms)
                        {
                            if (!temp2rooms.Contains(r))
                            {
                                temp2rooms.Add(r);
                            }
                        }
                        hit = hit.m_next;
                    }
                    // m_curRoom becomes a room found both among the first click's rooms and these.
                    // The break leaves only the inner loop, so the last such room wins.
                    foreach (Room r in m_selectrooms)
                    {
                        foreach (Room r2 in temp2rooms)
                        {
                            if (r == r2)
                            {
                                m_curRoom = r;
                                break;
                            }
                        }
                    }
                    // The end is a clone of the hit point, so the wall does not share the hit's
                    // point object.
                    m_CurWall.setendPoint(m_catchpt);
                    m_CurWall.setRightSide(false);
                    m_CurWall.Fill_Center_Wall();
                    addWall(m_CurWall);
                    if (m_lastwall != null)
                    {
                        m_CurWall.connectWall(m_lastwall, true);
                    }
                    // Junctions at both ends are recalculated after the wall is added so both
                    // joints include it.
                    reCalcrossWall(m_catchpt);
                    reCalcrossWall(m_CurWall.getStartpoint());
                    Add_arraylist(m_CurWall);
                    roomcheck(m_arraylist);

                    redraw();
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FIRST;
                    YYFFinishCreate();
                }
            }
        }

        //选中墙体
        public void selectBody(Hitinfo hit)
        {
            // Clicking a wall's body. The first click stores the wall in m_lastwall and sets
            // MouseClickState 6 (mode 0) or 7 (mode 1); the second click joins the new wall's
            // start to that wall.
            if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_FIRST)
            {
                m_LastwallFlag = 1;
                m_lastwallarray.Clear();
                Wall w = (Wall)hit.m_hitobject;

                m_lastwall = w;
                m_CurWall = NewWall();
                m_scene.ResetTempObject();
                m_scene.AddTempObject(m_CurWall);

                if (m_scene.m_WallDrawType == 0)
                {
                    // The start is the last snapped cursor from YYF_CreateWallMove, not a wall
                    // end.
                    m_CurWall.setstartPoint(m_scene.YF_AddFirstPoint);
                    m_CurWall.setendPoint(m_scene.YF_AddFirstPoint);
                    MouseClickState = 6;
                }
                else if (m_scene.m_WallDrawType == 1)
                {
                    MouseClickState = 7;
                    m_CurWall.setstart1point(m_scene.YF_AddFirstPoint);
                    m_CurWall.setend1point(m_scene.YF_AddFirstPoint);
                }
                m_CreateState = WALL_CREATE_STATE.WALL_CREATE_NEXT;
            }
            else if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
            {
                if (m_scene.m_WallDrawType == 1)
                {
                    if (MouseClickState == 3)//开始连接上一个墙
                    { 
                            if (m_lastwall != null)
                            {
                                m_CurWall.connectWall(m_lastwall, true);
                            } 
                    }

                    if (MouseClickState == 5)//开始连接一系列墙
                    {
                        if (m_lastwallarray.Count >= 2)
                        {
                            PointH startpt1 = new PointH();

                            for (int i = 0; i < m_lastwallarray.Count - 1; i++)
                            {
                                bool crossFound = false;
                                crossFound = CalTool.Get2LineCrossPt(m_lastwallarray[i].getStartpoint(),
                                       m_lastwallarray[i].getEndpoint(), m_lastwallarray[i + 1].getStartpoint(),
                                       m_lastwallarray[i + 1].getEndpoint(), true, ref startpt1);
                                if (crossFound)
                                { break; }
                            }

                            m_CurWall.setstartPoint(startpt1);

                            List<Wall> jointWalls = new List<Wall>();

                            foreach (Wall w in m_lastwallarray)
                            {
                                jointWalls.Add(w);
                            }

                            bool noOverlap=WallOverlappingWalls(m_CurWall, jointWalls);
                            if (noOverlap == false)
                                return;

                            jointWalls.Add(m_CurWall);
                            calShareWall(startpt1, jointWalls);

                            m_CurWall.setLeftSide(false);
                        }
                    }

                    if (MouseClickState == 7)//开始连接上一个墙                    
                    {
                        PointH NextPt = new PointH();
                        bool IsJoint = CalTool.Get2LineCrossPt(m_lastwall.getStartpoint(),
                               m_lastwall.getEndpoint(), m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), true, ref NextPt);
                        
                        if (IsJoint)
                        {
                            Wall wall = newbreakwall(m_lastwall, NextPt);

                            addWall(wall);

                            m_CurWall.setstartPoint(NextPt);

                            List<Wall> L = new List<Wall>();
                            L.Add(m_lastwall);
                            L.Add(wall);
                            L.Add(m_CurWall);
                            calShareWall(NextPt, L);

                            MouseClickState = 1;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else//模型绘制
                {
                    // Mode 0 series join: the start goes to the first crossing between consecutive
                    // walls in m_lastwallarray, and all of them plus the new wall share it.
                    if (MouseClickState == 4)//开始连接一系列墙
                    {
                        PointH startpt1 = new PointH();
                        for (int i = 0; i < m_lastwallarray.Count - 1; i++)
                        {
                            bool crossFound = false;
                            crossFound = CalTool.Get2LineCrossPt(m_lastwallarray[i].getStartpoint(),
                                   m_lastwallarray[i].getEndpoint(), m_lastwallarray[i + 1].getStartpoint(),
                                   m_lastwallarray[i + 1].getEndpoint(), true, ref startpt1);
                            if (crossFound)
                            { break; }
                        }
                        m_CurWall.setstartPoint(startpt1);

                        List<Wall> jointWalls = new List<Wall>();

                        foreach (Wall w in m_lastwallarray)
                        {
                            jointWalls.Add(w);
                        }

                        bool noOverlap = WallOverlappingWalls(m_CurWall, jointWalls);
                        if (noOverlap == false)
                            return;

                        jointWalls.Add(m_CurWall);
                        calShareWall(startpt1, jointWalls);

                        MouseClickState = 1;
                    }

                    // Mode 0 body join: the previous wall is split where the new wall's line
                    // crosses it and the three walls share that point. Unlike mode 1,
                    // MouseClickState becomes 0 afterwards.
                    if (MouseClickState == 6)//开始连接上一个墙
                    {
                        PointH NextPt = new PointH();
                        bool IsJoint = CalTool.Get2LineCrossPt(m_lastwall.getStartpoint(),
                               m_lastwall.getEndpoint(), m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), true, ref NextPt);
                        
                        if (IsJoint)
                        {
                            Wall wall = newbreakwall(m_lastwall, NextPt);

                            addWall(wall);
                            m_CurWall.setstartPoint(NextPt);

                            List<Wall> L = new List<Wall>();
                            L.Add(m_lastwall);
                            L.Add(wall);
                            L.Add(m_CurWall);
                            calShareWall(NextPt, L);

                            MouseClickState = 0;
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                // The body just clicked is the wall the new wall ends on; m_curRoom becomes a room
                // shared by the new wall and that wall.
                Wall targetWall = (Wall)hit.m_hitobject;
                Room temproom = new Room(m_scene, "房间temp");
                m_selectrooms = temproom.getRoomsByWall(m_CurWall);
                foreach (Room r in m_selectrooms)
                {
                    foreach (Room r2 in temproom.getRoomsByWall(targetWall))
                    {
                        if (r == r2)
                        {
                            m_curRoom = r;
                            break;
                        }
                    }
                }
                // Clicking the wall whose end is the new wall's start ends the handler without
                // adding anything.
                if (targetWall.getEndpoint() == m_CurWall.getStartpoint())
                {
                    return;
                }
                PointH pt = new PointH();
                // The wall is added and recorded only once its line crosses the target wall's.
                // When the test fails the click is ignored and the wall stays the one being drawn.
                bool crosses = CalTool.Get2LineCrossPt(targetWall.getStartpoint(),
                           targetWall.getEndpoint(), m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), true, ref pt);
                if (!crosses)
                {
                    return;
                }
                // The wall is added and recorded before its end moves to the crossing point.
                addWall(m_CurWall);
                m_arraylist.Add(m_CurWall);
                m_CurWall.setendPoint(pt);
                if (m_lastwall != null)
                {
                    m_CurWall.connectWall(m_lastwall);
                }
                // The target wall is split at the crossing, and its two halves plus the new wall
                // are joined there.
                Wall secondHalf = newbreakwall(targetWall, pt);
                addWall(secondHalf);
                List<Wall> Walllist = new List<Wall>();
                Walllist.Add(secondHalf);
                Walllist.Add(targetWall);
                Walllist.Add(m_CurWall);
                calShareWall(pt, Walllist);
                roomcheck(m_arraylist);
          
                // A full recalculation runs after the room check and before the redraw.
                ReCalAll();
                redraw();
                m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FIRST;
                YYFFinishCreate();
            }
        }

        public void separateRoom(PointH startPt, PointH endPt, List<Wall> walls, ref List<Wall> array1)
        {
            // Walks a chain of walls from startPt toward endPt. Each wall touching the current
            // point is moved from walls into array1, and the walk continues from that wall's other
            // end. Example: A(p0-p1), B(p1-p2), C(p2-p3) walked from p0 to p2 gives array1 [A,B]
            // and leaves walls [C].
            foreach (Wall w in walls)
            {
                if (w.getStartpoint() == startPt || w.getEndpoint() == startPt)
                {
                    array1.Add(w);
                    // Removing from the list being iterated is followed on both paths by a break,
                    // so that enumeration ends right after the removal.
                    walls.Remove(w);
                    if (w.getStartpoint() == endPt || w.getEndpoint() == endPt)
                    {
                        break;
                    }
                    separateRoom(w.GetOtherPoint(startPt, true), endPt, walls, ref array1);
                    break;
                }
            }
        }

        public void roomcheck(List<Wall> lists)
        {
            // Rooms are detected first, then areas are recalculated for the rooms found.
            New_RoomCheck(lists);
            New_ReCallAreals();
        }

        public override void OnDragDrop(object sender, DragEventArgs e)
        {
        }

        public void startToend(Wall w)
        {
            // Reverses the wall's direction. Ends are copied before any setter runs, so the second
            // assignment of each pair does not read a value already overwritten.
            PointH pt1 = new PointH(w.getEndpoint().X, w.getEndpoint().Y);
            PointH pt2 = new PointH(w.getStartpoint().X, w.getStartpoint().Y);
            w.setendPoint(pt2);
            w.setstartPoint(pt1);
            // Reversing also swaps the two sides. The new side 1 runs from the old end2 to the old
            // start2, and the new side 2 from the old end1 to the old start1.
            pt1 = new PointH(w.getend1point().X, w.getend1point().Y);
            pt2 = new PointH(w.getstart2point().X, w.getstart2point().Y);
            w.setend1point(pt2);
            w.setstart2point(pt1);
            pt1 = new PointH(w.getend2point().X, w.getend2point().Y);
            pt2 = new PointH(w.getstart1point().X, w.getstart1point().Y);
            w.setend2point(pt2);
            w.setstart1point(pt1);
            // Left and right flags are swapped along with the ends, as breakWall's use of them per
            // end requires.
            bool leftSide = w.getLeftSide();
            w.setLeftSide(w.getRightSide());
            w.setRightSide(leftSide);
            w.setlastpoint();
            w.setfirstpoint();
        }

        public void addWall(Wall w)
        {
            // Adds the wall to the scene first, then re-adds its attached objects, then refreshes
            // its end points.
            m_scene.addObject(w, false);
            w.readdobjs();
            w.setfirstpoint();
            w.setlastpoint();
        }

        //端点取整后添加墙
        [Obsolete("", true)]
        public void AddInWall(Wall w)
        {
            PointH startPt = w.getStartpoint();
            PointH endPt = w.getEndpoint();
            // Math.Round with no mode rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
            // Example: (12.4, 7.6) becomes (12, 8). Because the attribute's error flag is true,
            // any call to this method fails to compile.
            float startX = Convert.ToSingle(Math.Round((double)startPt.X));
            float startY = Convert.ToSingle(Math.Round((double)startPt.Y));
            float endX = Convert.ToSingle(Math.Round((double)endPt.X));
            float endY = Convert.ToSingle(Math.Round((double)endPt.Y));
            w.setstartPoint(new PointH(startX, startY));
            w.setendPoint(new PointH(endX, endY));
            m_scene.addObject(w, false);
            w.readdobjs();
            w.setfirstpoint();
            w.setlastpoint();
        }

        public override DrawObject instanceobject()
        {
            // Each instance this operation creates is a wall built by NewWall.
            return NewWall();
        }

        public Wall NewWall()
        {
            // Each wall created here uses the current m_wallstyle.
            Wall wall = new Wall(m_scene, "墙");
            wall.SetWallType(m_wallstyle);
            return wall;
        }

        #endregion
    }
}
