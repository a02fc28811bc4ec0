/*
 * Runs the interactive wall editor: mousemove snaps the cursor and stores the result in
 * m_scene.YF_AddFirstPoint, and mousedown reads that point to start, extend, split or finish walls
 * according to m_CreateState. m_CreateState is the switch the two handlers share. Left presses
 * move it from WALL_CREATE_FIRST to WALL_CREATE_NEXT, and to WALL_CREATE_FINISH once a segment
 * ends on an existing wall; in FINISH a press selects a wall and moves to Wall_Move_WallBody or
 * Wall_Move_Point for dragging. Each committed segment is joined as a free chain link, at an
 * existing joint, or by splitting the wall it lands on, using hit results chained through
 * Hitinfo.m_next. m_Last_ClickState and the VALLELIA_ fields carry what the previous press hit, so
 * the next press can finish joining the segment's start. Alone walls follow a separate two-press
 * path without this joint handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GARVILIO;
using PrisaRel;
using SymeVex;
using SelbeRio;
using BrileZo;

using NordeRio;


using ScenseBase;
using TorriRen;


namespace ElteRel
{
    using PointLIST = System.Collections.Generic.List<List<ScenseBase.PointH>>;
    using System.Windows.Forms;
    //墙体操作控制
    public partial class WallOperate : BaseOperate
    {
        #region mousedown
        /// <summary>
        /// A right press ends drawing: it finishes the chain, finishes the alone wall or cancels,
        /// depending on m_CreateState. A left press runs the branch for the current state, and most
        /// branches return, so one press advances the state machine by at most one step. For
        /// example, in WALL_CREATE_FIRST a left press creates a zero-length wall at the snapped
        /// point and switches to WALL_CREATE_NEXT; the next left press commits that wall through
        /// YYF_CalDrawWall.
        /// </summary>
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            // Temporary preview objects are dropped on every press, before any branch runs.
            // Branches that keep drawing add the current wall back with AddTempObject.
            m_scene.ResetTempObject();
            PointH dcur_pos = new PointH(x, y);


            if (mousetype == MOUSE_TYPE.DOWN_LBUTTON)
            {

                // The press position is recorded for every left press, before the state branches
                // below decide what the press means.
                m_mouseDownpos = dcur_pos.Clone();

            }
            //按下右键======绘制墙体结束
            if (mousetype == MOUSE_TYPE.DOWN_RBUTTON)
            {
                // With no wall in progress a right press only cancels, because the finishing
                // branches below need m_CurWall.
                if (m_CurWall == null)
                {
                    cancel_click();
                    return;
                }
                else
                {
                    //绘制墙体
                    if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
                    {
                        //增加新的方式===再次修改
                        m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                        // The state is already FINISH when YYFFinishCreate runs.
                        YYFFinishCreate();

                    }
                    else if (m_CreateState == WALL_CREATE_STATE.Wall_Create_AloneWall_Next)
                    {//Wall_Create_AloneWall_Next
                        // An alone wall still waiting for its second point is finished as it is.
                        // Unlike the left-press path, its end point is not updated and addWall is
                        // not called here.
                        YYFFinishCreate_AloneWall();
                    }
                    else
                    {
                        // Any other state with a wall in progress is treated as an abort.
                        cancel_click();
                    }
                }
            }
            //按下左键 ===绘制墙体===第一个点
            if (mousetype == MOUSE_TYPE.DOWN_LBUTTON)
            {
                //绘制房间
                if (m_CreateState == WALL_CREATE_STATE.Wall_Create_Room)
                {
                    // Room drawing takes a single press. After newmousedownroom, the room scratch
                    // state (m_CreateRoom, m_curwallarray, m_createroom) and the temp objects are
                    // reset and the areas are recomputed. This branch does not change
                    // m_CreateState itself.
                    newmousedownroom(dcur_pos);
                    m_CreateRoom = false; //避免频繁绘制

                    m_curwallarray.Clear();
                    m_createroom = null;
                    m_scene.ResetTempObject();
                    redraw();

                    New_ReCallAreals();

                    return;
                }

                if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_FINISH)
                {//第一次进入 移动墙体的代码会执行到这
                    // In FINISH a left press is a selection. A hit test with radius 50 decides
                    // whether to start a body drag, start a point drag, or call finshEnd.
                    Hitinfo hitinfo = m_scene.isHit(dcur_pos, 50, true);
                    if (hitinfo == null)
                    {
                        m_scene.finshEnd();
                        redraw();
                        return;
                    }
                    // Only objects whose runtime type name is exactly Wall can be selected.
                    // Anything else calls finshEnd and returns without redrawing.
                    if (hitinfo.m_hitobject.GetType().Name != "Wall")
                    {
                        m_scene.finshEnd();
                        return;
                    }
                    // A body hit selects the wall for translation and records the press position,
                    // so mousemove can measure movement from it.
                    if (hitinfo.m_hitstate == HIT_STATE.HIT_BODY)
                    {
                        m_CurWall = (Wall)hitinfo.m_hitobject;
                        m_CurWall.New_GetDetailValue(dcur_pos);
                        // Arc walls show their arc control point and their dimensions. This branch
                        // leaves m_CreateState at FINISH, so no body drag starts for them.
                        if (m_CurWall.N_WallType == WallType.Arc_Wall)
                        {
                            m_scene.YYF_AddShowGrandPoints(new List<PointH>() { m_CurWall.N_ArcPoint });
                            SetDim(m_CurWall, true);
                        }
                        else
                        {
                            //独立墙体专门处理
                            if (m_CurWall.N_WallType == WallType.Alone_Wall)
                            {
                                Set_AloneWall_Dim(true, m_CurWall);
                            }
                            else
                            {
                                SetDim(m_CurWall, true);
                            }
                             // For straight walls, both end points are shown as grip markers.
                             List<PointH> list = new List<PointH>();
                             list.Add(m_CurWall.getStartpoint());
                             list.Add(m_CurWall.getEndpoint());
                            m_scene.YYF_AddShowGrandPoints(list);
                            // Switching to Wall_Move_WallBody makes mousemove translate this wall
                            // from VALLELIA_Mouse_downPoint onward.
                            m_CreateState = WALL_CREATE_STATE.Wall_Move_WallBody;
                            VALLELIA_Mouse_downPoint = dcur_pos;
                        }
                    }
                    else if (hitinfo.m_hitstate == HIT_STATE.HIT_POINT)
                    {
                        // A point hit starts an end-point drag from the hit point rather than the
                        // raw cursor, so the first mousemove step is measured from the wall's own
                        // vertex.
                        VALLELIA_Mouse_downPoint = hitinfo.m_hitpoint;
                        m_CurWall = (Wall)hitinfo.m_hitobject;
                        m_CreateState = WALL_CREATE_STATE.Wall_Move_Point;
                    }

                    redraw();
                    return;
                }

                if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_FIRST)
                {//第一次创建
                    // mousemove fills YF_AddFirstPoint while in WALL_CREATE_FIRST. When it is null
                    // there is no snapped point, and the press finishes the tool instead of
                    // starting a wall.
                    if (m_scene.YF_AddFirstPoint == null)
                    {//使用吸附的时候
                        m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                        FinishCreate();
                        return;
                    }
                    // In centerline mode the point is a centre-line end, so the wall is built with
                    // setstartPoint and setendPoint. Only the head of the hit chain is checked: if
                    // it is not a wall, the whole hit is discarded and the start counts as free.
                    if (m_scene.m_WallDrawType == PrisaRel.WallCreateType.WALL_CENTERLINE)
                    {//使用====中线之间创建
                        Hitinfo hitinfo = New_HitWall(m_scene.YF_AddFirstPoint);
                        if (hitinfo != null)
                        {
                            if (hitinfo.m_hitobject.ClassName != "wall")//不为墙
                            {
                                hitinfo = null;
                            }
                        }
                        // The new wall starts with zero length (start equals end). mousemove
                        // stretches it and the next press commits it.
                        m_CurWall = NewWall();
                        m_CurWall.setstartPoint(m_scene.YF_AddFirstPoint);
                        m_CurWall.setendPoint(m_scene.YF_AddFirstPoint);

                        m_scene.AddTempObject(m_CurWall);

                        // The kind of hit at the start point is kept in m_Last_ClickState.
                        // YYF_CalDrawWall uses it later to join the segment's start: free, at an
                        // existing joint, or by splitting a wall body.
                        if (hitinfo == null)
                        {
                            m_Last_ClickState = WALL_Click_STATE.SelectNone;
                            m_CurWall.setLeftSide(true);
                        }
                        else if (hitinfo.m_hitstate == HIT_STATE.HIT_POINT)
                        {//hit到点
                            m_Last_ClickState = WALL_Click_STATE.SelectPoint;
                        }
                        else if (hitinfo.m_hitstate == HIT_STATE.HIT_BODY)
                        {//体内
                            m_Last_ClickState = WALL_Click_STATE.SelectBody;
                        }
                        VALLELIA_Last_Hitinfo = hitinfo;
                    }
                    else if (m_scene.m_WallDrawType == PrisaRel.WallCreateType.WALL_INBORDER)
                    {   //使用内边之间绘制
                        // Inner-border mode hit-tests with YYF_InHit and places the point as
                        // start1 and end1 instead of the centre-line start and end.
                        Hitinfo hitinfo = YYF_InHit(m_scene.YF_AddFirstPoint);

                        if (hitinfo != null)
                        {
                            if (hitinfo.m_hitobject.ClassName != "wall")//不为墙
                            {
                                hitinfo = null;
                            }
                        }
                        m_CurWall = NewWall();
                        m_CurWall.setstart1point(m_scene.YF_AddFirstPoint);
                        m_CurWall.setend1point(m_scene.YF_AddFirstPoint);
                        m_scene.AddTempObject(m_CurWall);
                        if (hitinfo == null)
                        {
                            m_Last_ClickState = WALL_Click_STATE.SelectNone;
                        }
                        else if (hitinfo.m_hitstate == HIT_STATE.HIT_POINT)
                        {//hit到点
                            m_Last_ClickState = WALL_Click_STATE.SelectPoint;
                        }
                        else if (hitinfo.m_hitstate == HIT_STATE.HIT_BODY)
                        {//体内
                            m_Last_ClickState = WALL_Click_STATE.SelectBody;
                        }
                        VALLELIA_Last_Hitinfo = hitinfo;
                    }
                    // The start point and its hit info are kept in the VALLELIA_ fields, because
                    // mouse moves overwrite YF_AddFirstPoint before the segment is committed.
                    VALLELIA_Last_HitPoint = m_scene.YF_AddFirstPoint;
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_NEXT;

                    return;
                }

                if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
                {//绘制 对变画了多堵墙进行新方式处理 2013-3-13
                    try
                    {
                        // Each further left press commits the current segment, and YYF_CalDrawWall
                        // either continues the chain or finishes it. Any exception is caught here:
                        // drawing is cancelled through cancel_click and a message box is shown.
                        YYF_CalDrawWall();
                    }
                    catch (Exception e)
                    {
                        cancel_click();
                        MessageBox.Show("绘制墙体发生异常,已结束绘制");
                    }
                    return;
                }

                if (m_CreateState == WALL_CREATE_STATE.Wall_Create_AloneWall_First)
                {
                    // Without a snapped point the press is ignored and the state stays at
                    // Wall_Create_AloneWall_First.
                    if (m_scene.YF_AddFirstPoint == null)
                    {
                        return;
                    }
                    // An alone wall has both side flags set and starts with zero length. mousemove
                    // updates its end and its centre fill until the second press.
                    m_CurWall = NewWall();
                    m_CurWall.N_WallType = WallType.Alone_Wall;
                    m_CurWall.setLeftSide(true);
                    m_CurWall.setRightSide(true);
                    m_CurWall.setstartPoint(m_scene.YF_AddFirstPoint);
                    m_CurWall.setendPoint(m_scene.YF_AddFirstPoint);
                    m_scene.AddTempObject(m_CurWall);
                    m_CreateState = WALL_CREATE_STATE.Wall_Create_AloneWall_Next;
                }
                else if (m_CreateState == WALL_CREATE_STATE.Wall_Create_AloneWall_Next)
                {
                    // The second press takes the last snapped point as the end, fills the wall
                    // around its centre line and commits it, then hides its live dimensions before
                    // finishing.
                    m_CurWall.setendPoint(m_scene.YF_AddFirstPoint);
                    m_CurWall.Fill_Center_Wall();
                    addWall(m_CurWall);
                    m_CurWall.New_SetShowDim(false, false);
                    YYFFinishCreate_AloneWall();
                }
                else
                {
                    // A left press in any state not handled above falls back to FINISH, so the
                    // next press acts as a selection.
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                }

            }
        }

        #endregion

        #region 交叉墙
        /// <summary>
        /// Hit-tests the point against each wall from getWallList(true) with radius 10 and links
        /// all hits into a chain through m_next, in list order. dreshitinfo is the tail being
        /// extended and dretemphitinfo is the head that is returned. Example: if walls A and C of
        /// [A, B, C] are hit, the result is A's Hitinfo, whose m_next points to C's. Returns null
        /// when no wall is hit.
        /// </summary>
        public Hitinfo New_HitWall(PointH curPT)
        {
            Hitinfo dreshitinfo = null;
            Hitinfo dretemphitinfo = dreshitinfo;
            List<Wall> wallList = m_scene.getcurhouse().getWallList(true);


            foreach (Wall tempW in wallList)
            {
                Hitinfo hitinfo = null;
                hitinfo = tempW.isHit(curPT, 10, true);
                // A miss is recognised by a null m_hitobject on the returned Hitinfo, not by a
                // null result.
                if (hitinfo.m_hitobject != null)
                {
                    if (dreshitinfo == null)
                    {
                        dretemphitinfo = dreshitinfo = hitinfo;
                    }
                    else
                    {
                        dreshitinfo.m_next = hitinfo;
                        dreshitinfo = hitinfo;

                    }

                }
                
            }
            return dretemphitinfo;
        }
        #endregion

        #region 标注
        /// <summary>
        /// Shows the dimensions that belong to optwall, after resetting the temp objects so that
        /// earlier dimensions are replaced. For a normal wall, it finds the walls meeting it at
        /// either end and shows dimensions only on those perpendicular to it, linking each back to
        /// optwall and to this operator. Arc walls are dimensioned on themselves. Alone walls show
        /// their own dimensions with the text off, whatever showtext is.
        /// </summary>
        public void SetDim(Wall optwall, bool showtext)
        {
            List<Wall> list = m_scene.getcurhouse().N_GetCalWallList();
            m_scene.ResetTempObject();

            if (optwall.N_WallType == WallType.Normal_Wall)
            {
                List<Wall> caculatelist = new List<Wall>();
                // The walls found at the start and at the end are concatenated without removing
                // duplicates, so a wall touching both ends is processed twice.
                List<Wall> startCalList = YYF_GetWallByPoint(optwall.getStartpoint());
                List<Wall> endCalLIst = YYF_GetWallByPoint(optwall.getEndpoint());
                caculatelist.AddRange(startCalList);
                caculatelist.AddRange(endCalLIst);
                foreach (Wall wall in caculatelist)
                {
                    //判断是否垂直
                    int angle = (int)(CalTool.Get2LineAngle(wall.getStartpoint(), wall.getEndpoint(), optwall.getStartpoint(), optwall.getEndpoint()) * 57.3);
                    if (angle == 90)
                    {

                        wall.N_TextBoxIsUp = 1;
                        wall.YYFMouseClickWall = optwall;
                        wall.YYFMouseClickWallOperate = this;
                        // Centerline mode calculates and shows the neighbour's own dimension; the
                        // other modes use the outer dimension setter instead.
                        if (m_scene.Get_WallDrawType() == PrisaRel.WallCreateType.WALL_CENTERLINE)
                        {
                            wall.New_CalWallDim(true);
                            wall.New_SetShowDim(true, showtext);
                        }
                        else
                        {
                            wall.New_Set_Out_Norman_WallDim(true, showtext);
                        }
                    }
                }
            }
            else if (optwall.N_WallType == WallType.Arc_Wall)
            {
                // An arc wall is dimensioned on itself with New_CalWallDim(false), while the
                // perpendicular neighbours above use true.
                optwall.YYFMouseClickWallOperate = this;
                optwall.N_TextBoxIsUp = 1;
                optwall.New_CalWallDim(false);
                optwall.New_SetShowDim(true, showtext);
            }
            else if (optwall.N_WallType == WallType.Alone_Wall)
            {
                optwall.New_CalWallDim(false);
                optwall.New_SetShowDim(true, false);
            }
        }

        /// <summary>
        /// 使用新方式绘制墙体的计算
        /// </summary>
        public void YYF_CalDrawWall()
        {
            // Commits m_CurWall when a press lands in WALL_CREATE_NEXT, in two halves. First it
            // joins the segment's start, using m_Last_ClickState and the VALLELIA_ fields saved by
            // the previous press. Then it checks what the current point YF_AddFirstPoint hits to
            // settle the end. A miss continues the chain with a fresh zero-length wall. A point or
            // body hit joins the end there and ends drawing with ReCalAll, roomcheck and
            // YYFFinishCreate.
            Hitinfo hitinfo1;
            if (m_scene.m_WallDrawType == PrisaRel.WallCreateType.WALL_CENTERLINE)
            {
                hitinfo1 = New_HitWall(m_scene.YF_AddFirstPoint);
                // Walks the hit chain to the first entry whose object is a wall. If there is none,
                // hitinfo1 ends up null and the end counts as free.
                while (hitinfo1 != null)
                {
                    if (hitinfo1.m_hitobject.ClassName == "wall")//为墙
                    {
                        hitinfo1 = hitinfo1;
                        break;
                    }
                    hitinfo1 = hitinfo1.m_next;
                }
                if (hitinfo1 != null)
                {
                    if (hitinfo1.m_hitobject.ClassName != "wall")//不为墙
                    {
                        hitinfo1 = null;
                    }
                }


                if (hitinfo1 != null)
                {
                    // A press on the body of a wall lying at 0 or 180 degrees to the segment
                    // (after truncation) is rejected. The segment stays as a preview and the state
                    // does not change.
                    if (hitinfo1.m_hitstate == HIT_STATE.HIT_BODY)
                    {
                        Wall curhitwall = (Wall)hitinfo1.m_hitobject;
                        int angle = (int)(CalTool.Get2LineAngle(m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), curhitwall.getStartpoint(), curhitwall.getEndpoint()) * 57.3);
                        if (angle == 0 || angle == 180)
                        {//交叉墙为水平
                            m_scene.AddTempObject(m_CurWall);
                            return;
                        }
                    }
                }
                // The segment's live dimensions are switched off before it becomes a permanent
                // wall.
                m_CurWall.New_SetShowDim(false, false);
                //接上一点
                if (m_Last_ClickState == WALL_Click_STATE.SelectNone)
                {
                    // Free start: the wall is added to the house and to m_arraylist, joined to the
                    // previous segment of the chain if there is one, and becomes the new
                    // m_lastwall.
                    addWall(m_CurWall);
                    Add_arraylist(m_CurWall);
                    if (m_lastwall != null)
                    {
                        m_CurWall.connectWall(m_lastwall);
                    }
                    m_lastwall = m_CurWall;

                }
                else if (m_Last_ClickState == WALL_Click_STATE.SelectPoint)
                {
                    // Start at an existing joint: every wall in the saved hit chain, plus the new
                    // wall, is passed to calShareWall at the saved start point, so they all share
                    // that vertex.
                    List<Wall> curHitWalls = new List<Wall>();
                    for (Hitinfo info = VALLELIA_Last_Hitinfo; info != null; info = info.m_next)
                    {
                        if (info.m_hitobject.ClassName == "wall")//为墙
                        {
                            curHitWalls.Add((Wall)info.m_hitobject);
                        }
                    }
                    curHitWalls.Add(m_CurWall);
                    calShareWall(VALLELIA_Last_HitPoint, curHitWalls);
                    addWall(m_CurWall);
                    Add_arraylist(m_CurWall);
                    if (m_lastwall != null)
                    {
                        m_CurWall.connectWall(m_lastwall);
                    }
                    m_lastwall = m_CurWall;
                }
                else if (m_Last_ClickState == WALL_Click_STATE.SelectBody)
                {
                    // Start on a wall body: breakWall splits the hit wall at the saved start
                    // point. The returned piece is added to the house and inserted into every room
                    // that held the original wall, and then both halves and the new wall share the
                    // split point.
                    Add_arraylist(m_CurWall);  
                    Wall cutwall = (Wall)VALLELIA_Last_Hitinfo.m_hitobject;
                    Wall newcreatewall = breakWall(cutwall, VALLELIA_Last_HitPoint);
                    addWall(newcreatewall);
                    Room temproom = new Room(m_scene, "temproom");
                    List<Room> rooms = temproom.getRoomsByWall(cutwall);
                    foreach (Room room in rooms)
                    {
                        room.YYF_InsertWall(newcreatewall);
                    }
                    List<Wall> tempcurhit = new List<Wall>();
                    tempcurhit.Add(cutwall);
                    tempcurhit.Add(newcreatewall);
                    tempcurhit.Add(m_CurWall);
                    calShareWall(VALLELIA_Last_HitPoint, tempcurhit);
                    addWall(m_CurWall);
                    if (m_lastwall != null)
                    {
                        m_CurWall.connectWall(m_lastwall);
                    }
                    m_lastwall = m_CurWall;
                }
                //当前选中信息	
                if (hitinfo1 == null)
                {//没击中任何东西 
                    // Nothing hit at the end: a new zero-length preview wall starts at this point
                    // and drawing continues. The VALLELIA_ hit fields are not refreshed here; with
                    // SelectNone the next commit does not read them.
                    m_CurWall = NewWall();
                    m_CurWall.setstartPoint(m_scene.YF_AddFirstPoint);
                    m_CurWall.setendPoint(m_scene.YF_AddFirstPoint);
                    m_scene.AddTempObject(m_CurWall);
                    m_Last_ClickState = WALL_Click_STATE.SelectNone;
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_NEXT;//继续绘制
                }
                else if (hitinfo1.m_hitstate == HIT_STATE.HIT_POINT)
                {
                    // End at an existing joint: all walls in the current hit chain plus the
                    // segment share the point. Then everything is recalculated and rooms are
                    // checked against this chain's walls. The snap point and the X/Y guide lines
                    // are cleared before finishing.
                    List<Wall> tempcurhit = new List<Wall>();
                    for (Hitinfo info = hitinfo1; info != null; info = info.m_next)
                    {
                        if (info.m_hitobject.ClassName == "wall")//为墙
                        {
                            tempcurhit.Add((Wall)info.m_hitobject);
                        }
                    }
                    tempcurhit.Add(m_CurWall);


                    calShareWall(m_scene.YF_AddFirstPoint, tempcurhit);
                    ReCalAll();
                    roomcheck(m_arraylist);
                    m_scene.YF_AddFirstPoint = null;
                    m_scene.XLine = 0;
                    m_scene.YLine = 0;
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                    YYFFinishCreate();

                }
                else if (hitinfo1.m_hitstate == HIT_STATE.HIT_BODY)
                {//选中墙体
                    // End on a wall body: the same split-and-share steps as on the start side, but
                    // at the current point, followed by the same finishing sequence.
                    PointH tempFirstPoint = m_scene.YF_AddFirstPoint;
                    Wall cutwall = (Wall)hitinfo1.m_hitobject;
                    Wall newcreatewall = breakWall(cutwall, tempFirstPoint);
                    addWall(newcreatewall);
                    Room temproom = new Room(m_scene, "temproom");
                    List<Room> rooms = temproom.getRoomsByWall(cutwall);
                    foreach (Room room in rooms)
                    {
                        room.YYF_InsertWall(newcreatewall);
                    }
                    List<Wall> tempcurhit = new List<Wall>();
                    tempcurhit.Add(cutwall);
                    tempcurhit.Add(newcreatewall);
                    tempcurhit.Add(m_CurWall);
                    calShareWall(tempFirstPoint, tempcurhit);
                    ReCalAll();   //重新计算  解决鼠标双击地面计算有几率搞死
                    roomcheck(m_arraylist);  //房间检查
                    m_scene.YF_AddFirstPoint = null;
                    m_scene.XLine = 0;
                    m_scene.YLine = 0;
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                    YYFFinishCreate();

                }
            }
            else if (m_scene.m_WallDrawType == PrisaRel.WallCreateType.WALL_INBORDER)
            {
                // Inner-border mode uses the same two halves, but joins walls at the crossing of
                // their lines from CalTool.Get2LineCrossPt instead of at the clicked point, and
                // reCalcrossWall then rebuilds the walls meeting there. Only the head of the hit
                // chain is checked for being a wall.
                hitinfo1 = YYF_InHit(m_scene.YF_AddFirstPoint);
                if (hitinfo1 != null)
                {
                    if (hitinfo1.m_hitobject.ClassName != "wall")//不为墙
                    {
                        hitinfo1 = null;
                    }
                }
                //关闭长度显示
                m_CurWall.m_textline.Visible = false;
                m_CurWall.m_textline.showtxt.Visible = false;
                m_CurWall.m_textline.m_IsAddTxtLine = false;
                //接上一点
                if (m_Last_ClickState == WALL_Click_STATE.SelectNone)
                {
                    
                    addWall(m_CurWall);
                    Add_arraylist(m_CurWall);
                    if (m_lastwall != null)
                    {
                        // In this mode connectWall is called with true, unlike the centerline
                        // branch.
                        m_CurWall.connectWall(m_lastwall, true);
                    }
                    m_lastwall = m_CurWall;

                }
                else if (m_Last_ClickState == WALL_Click_STATE.SelectPoint)
                {
                    addWall(m_CurWall);
                    Add_arraylist(m_CurWall);
                    PointH hitPT = new PointH();
                    List<Wall> crossWalls = new List<Wall>();
                    for (Hitinfo info = VALLELIA_Last_Hitinfo; info != null; info = info.m_next)
                    {
                        if (info.m_hitobject.ClassName == "wall")//为墙
                        {
                            crossWalls.Add((Wall)info.m_hitobject);
                        }
                    }
                    // Start at a joint with one wall: the crossing of the two lines becomes the
                    // shared vertex. The segment's start moves there, and so does the end of the
                    // hit wall that YYF_GetWallStartOrPoint picks for the saved hit point.
                    if (crossWalls.Count <= 1)
                    {
                        PointH croosPT = new PointH();
                        bool Flag1 = CalTool.Get2LineCrossPt(crossWalls[0].getStartpoint(),
                            crossWalls[0].getEndpoint(),
                            m_CurWall.getStartpoint(),
                            m_CurWall.getEndpoint(),
                            true,
                            ref croosPT);
                        if (Flag1)
                        {
                            Wall hitWall = crossWalls[0];
                            bool flagstart1 = hitWall.YYF_GetWallStartOrPoint(VALLELIA_Last_Hitinfo.m_hitpoint);
                            if (flagstart1)
                            {
                                hitWall.setstartPoint(croosPT);
                            }
                            else
                            {
                                hitWall.setendPoint(croosPT);
                            }
                            m_CurWall.setstartPoint(croosPT);
                            reCalcrossWall(croosPT);

                        }
                    }
                    else
                    {
                        PointH hitPT12 = new PointH();
                        List<Wall> crossWall = new List<Wall>();
                        // Several walls at the joint: only those whose lines cross the segment's
                        // line are kept, and hitPT12 ends up holding the crossing from the last
                        // test made.
                        foreach (Wall wall in crossWalls)
                        {
                            bool crossFlag = CalTool.Get2LineCrossPt(wall.getStartpoint(),
                                wall.getEndpoint(),
                                m_CurWall.getStartpoint(),
                                m_CurWall.getEndpoint(),
                                true,
                                ref hitPT12);
                            if (crossFlag)
                            {
                                crossWall.Add(wall);
                            }
                        }
                        // One crossing wall: its crossing is recomputed. If the point is already
                        // one of that wall's points, the segment just attaches there. Otherwise
                        // the wall is split at the crossing, and the new piece is added to each
                        // room of the original, whose wall list is rebuilt through YYF_SetWalls.
                        if (crossWall.Count <= 1)
                        {
                            Wall crossCenterBodyWall = crossWall[0];
                            bool Flag1 = CalTool.Get2LineCrossPt(crossCenterBodyWall.getStartpoint(),
                            crossCenterBodyWall.getEndpoint(),
                            m_CurWall.getStartpoint(),
                            m_CurWall.getEndpoint(),
                            true,
                            ref hitPT12);
                            if (Flag1)
                            {
                                if (crossCenterBodyWall.YYF_GetAllPoint().Contains(hitPT12))
                                {//接墙的Point点
                                    m_CurWall.setstartPoint(hitPT12);
                                    reCalcrossWall(hitPT12);
                                }
                                else
                                {//接墙体BODY
                                    m_CurWall.setstartPoint(hitPT12);
                                    Wall newcreatewall = breakWall(crossCenterBodyWall, hitPT12);
                                    addWall(newcreatewall);
                                    Room temproom = new Room(m_scene, "temproom");
                                    List<Room> rooms = temproom.getRoomsByWall(crossCenterBodyWall);
                                    foreach (Room room in rooms)
                                    {
                                        List<Wall> newroomWS = new List<Wall>();
                                        // The piece is appended to the room first; the room's full
                                        // wall list, which now includes it, is then copied and set
                                        // back together with the room's ground.
                                        room.AddWall(newcreatewall);
                                        room.getwalls().ForEach(x => { newroomWS.Add(x); });
                                        room.YYF_SetWalls(newroomWS, room.RoomGround);
                                    }
                                    List<Wall> tempcurhit = new List<Wall>();
                                    tempcurhit.Add(crossCenterBodyWall);
                                    tempcurhit.Add(newcreatewall);
                                    reCalcrossWall(hitPT12);

                                }
                            }
                        }
                        else//多条墙体相交
                        {
                            //这里考虑两条墙平像素的情况
                            PointH centerPointH = crossWall[0].YYF_GetWallCenterPoint(VALLELIA_Last_Hitinfo.m_hitpoint);
                            // More than one crossing wall: the segment starts at a centre point
                            // that the first crossing wall derives from the saved hit point, and
                            // the walls there are recalculated around it.
                            m_CurWall.setstartPoint(centerPointH);
                            reCalcrossWall(centerPointH);
                        }

                    }

                    if (m_lastwall != null)
                    {
                        m_CurWall.connectWall(m_lastwall, true);
                    }
                    m_lastwall = m_CurWall;
                }
                else if (m_Last_ClickState == WALL_Click_STATE.SelectBody)
                {
                    addWall(m_CurWall);
                    Add_arraylist(m_CurWall);
                    Wall cutwall = (Wall)VALLELIA_Last_Hitinfo.m_hitobject;
                    PointH hitPT = new PointH();
                    // Start on a wall body: the segment's start moves to the crossing of its line
                    // with the hit wall's line.
                    bool crosses = CalTool.Get2LineCrossPt(cutwall.getStartpoint(), cutwall.getEndpoint(), m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), true, ref hitPT);
                    if (crosses)
                    {
                        m_CurWall.setstartPoint(hitPT);
                        // When the crossing is already one of the hit wall's two ends, no split is
                        // made; otherwise the wall is split there and the rooms are updated.
                        if ((cutwall.getStartpoint() == hitPT) || (cutwall.getEndpoint() == hitPT))
                        {
                        }
                        else
                        {
                            Wall newcreatewall = breakWall(cutwall, hitPT);
                            addWall(newcreatewall);
                            Room temproom = new Room(m_scene, "temproom");
                            List<Room> rooms = temproom.getRoomsByWall(cutwall);
                            foreach (Room room in rooms)
                            {
                                List<Wall> newroomWS = new List<Wall>();
                                room.AddWall(newcreatewall);
                                room.getwalls().ForEach(x => { newroomWS.Add(x); });
                                room.YYF_SetWalls(newroomWS, room.RoomGround);
                            }
                            List<Wall> tempcurhit = new List<Wall>();
                            tempcurhit.Add(cutwall);
                            tempcurhit.Add(newcreatewall);
                            reCalcrossWall(hitPT);
                        }

                    }
                    if (m_lastwall != null)
                    {
                        m_CurWall.connectWall(m_lastwall, true);
                    }
                    m_lastwall = m_CurWall;
                }
                //当前选中信息	
                if (hitinfo1 == null)
                {//没击中任何东西 
                    // Nothing hit: the new preview wall is anchored by start1 and end1, the same
                    // way the first press placed it in this mode, and the saved hit info is set to
                    // null.
                    m_CurWall = NewWall();
                    m_CurWall.setstart1point(m_scene.YF_AddFirstPoint);
                    m_CurWall.setend1point(m_scene.YF_AddFirstPoint);
                    m_scene.AddTempObject(m_CurWall);
                    VALLELIA_Last_Hitinfo = hitinfo1;
                    m_Last_ClickState = WALL_Click_STATE.SelectNone;
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_NEXT;//继续绘制
                }
                else if (hitinfo1.m_hitstate == HIT_STATE.HIT_POINT)
                {
                    // End at a joint: mirrors the start-side joint handling, but moves end points
                    // and uses the current point instead of the saved hit point, then finishes
                    // drawing.
                    List<Wall> tempcurhit = new List<Wall>();
                    for (Hitinfo info = hitinfo1; info != null; info = info.m_next)
                    {
                        if (info.m_hitobject.ClassName == "wall")//为墙
                        {
                            tempcurhit.Add((Wall)info.m_hitobject);
                        }
                    }
                    if (tempcurhit.Count<=1)
                    {
                        PointH hitPT = new PointH();
                        bool crosses = CalTool.Get2LineCrossPt(tempcurhit[0].getStartpoint(), tempcurhit[0].getEndpoint(), m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), true, ref hitPT);
                        if (crosses)
                        {
                            bool flagstart = tempcurhit[0].YYF_GetWallStartOrPoint(m_scene.YF_AddFirstPoint);
                            if (flagstart)
                            {
                                tempcurhit[0].setstartPoint(hitPT);
                            }
                            else
                            {
                                tempcurhit[0].setendPoint(hitPT);
                            }
                            m_CurWall.setendPoint(hitPT);
                            reCalcrossWall(hitPT);
                        }
                    }
                    else
                    {
                        PointH hitPT = new PointH();
                        List<Wall> crossWall = new List<Wall>();
                        foreach (Wall wall in tempcurhit)
                        {
                            bool crossFlag = CalTool.Get2LineCrossPt(wall.getStartpoint(),
                                wall.getEndpoint(),
                                m_CurWall.getStartpoint(),
                                m_CurWall.getEndpoint(),
                                true,
                                ref hitPT);
                            if (crossFlag)
                            {
                                crossWall.Add(wall);
                            }
                        }
                        if (crossWall.Count <= 1)
                        {
                            Wall crossCenterBodyWall = crossWall[0];
                            bool Flag1 = CalTool.Get2LineCrossPt(crossCenterBodyWall.getStartpoint(),
                            crossCenterBodyWall.getEndpoint(),
                            m_CurWall.getStartpoint(),
                            m_CurWall.getEndpoint(),
                            true,
                            ref hitPT);
                            if (Flag1)
                            {
                                if (crossCenterBodyWall.YYF_GetAllPoint().Contains(hitPT))
                                {//接墙的Point点
                                    m_CurWall.setendPoint(hitPT);
                                    reCalcrossWall(hitPT);
                                }
                                else
                                {//接墙体BODY
                                    m_CurWall.setendPoint(hitPT);
                                    Wall newcreatewall = breakWall(crossCenterBodyWall, hitPT);
                                    addWall(newcreatewall);
                                    Room temproom = new Room(m_scene, "temproom");
                                    List<Room> rooms = temproom.getRoomsByWall(crossCenterBodyWall);
                                    foreach (Room room in rooms)
                                    {
                                        List<Wall> newroomWS = new List<Wall>();
                                        room.AddWall(newcreatewall);
                                        room.getwalls().ForEach(x => { newroomWS.Add(x); });
                                        room.YYF_SetWalls(newroomWS, room.RoomGround);
                                    }
                                    List<Wall> splitWalls = new List<Wall>();
                                    splitWalls.Add(crossCenterBodyWall);
                                    splitWalls.Add(newcreatewall);
                                    reCalcrossWall(hitPT);

                                }
                            }
                        }
                        else//多条墙体相交
                        {
                            //这里考虑两条墙平像素的情况
                            PointH centerPointH = tempcurhit[0].YYF_GetWallCenterPoint(m_scene.YF_AddFirstPoint);
                            // With several crossing walls, the segment's end goes to the centre
                            // point derived from the first hit wall and the current point.
                            m_CurWall.setendPoint(centerPointH);
                            reCalcrossWall(centerPointH);
                        }
                    }
                    ReCalAll();
                    roomcheck(m_arraylist);
                    m_scene.YF_AddFirstPoint = null;
                    m_scene.XLine = 0;
                    m_scene.YLine = 0;
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                    YYFFinishCreate();
                }
                else if (hitinfo1.m_hitstate == HIT_STATE.HIT_BODY)
                {//选中墙体  
                    Wall cutwall = (Wall)hitinfo1.m_hitobject;
                    PointH hitPT = new PointH();
                    // End on a wall body: when the lines cross, the segment's end moves to the
                    // crossing, the hit wall is split there, and each of its rooms receives the
                    // new piece.
                    bool crosses = CalTool.Get2LineCrossPt(cutwall.getStartpoint(), cutwall.getEndpoint(), m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), true, ref hitPT);
                    if (crosses)
                    {
                        m_CurWall.setendPoint(hitPT);
                        Wall newcreatewall = breakWall(cutwall, hitPT);
                        addWall(newcreatewall);
                        Room temproom = new Room(m_scene, "temproom");
                        List<Room> rooms = temproom.getRoomsByWall(cutwall);
                        foreach (Room room in rooms)
                        {
                            List<Wall> newroomWS = new List<Wall>();
                            room.AddWall(newcreatewall);
                            room.getwalls().ForEach(x => { newroomWS.Add(x); });
                            room.YYF_SetWalls(newroomWS, room.RoomGround);
                        }
                        List<Wall> tempcurhit = new List<Wall>();
                        tempcurhit.Add(cutwall);
                        tempcurhit.Add(newcreatewall);
                        reCalcrossWall(hitPT);
                    }
                    // Drawing finishes here even when the lines do not cross and the segment is
                    // left unchanged.
                    ReCalAll();   //重新计算  解决鼠标双击地面计算有几率搞死
                    roomcheck(m_arraylist);  //房间检查
                    m_scene.YF_AddFirstPoint = null;
                    m_scene.XLine = 0;
                    m_scene.YLine = 0;
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                    YYFFinishCreate();

                }
            }
            // Both modes redraw once at the end. The return for a rejected parallel body hit
            // leaves before this line.
            redraw();
        }

        #region 操作 方法
        //存储
        public void Add_arraylist(Wall addw)
        {
            // m_arraylist holds each wall of the current chain at most once, and roomcheck later
            // receives it.
            if (!m_arraylist.Contains(addw))
                m_arraylist.Add(addw);
        }

        #endregion 操作 方法
        #endregion 标注

        #region mousemove


        /// <summary>
        /// Handles pointer movement according to m_CreateState: room previews, wall and vertex
        /// drags, and snapping of the next point. Snapped points are written to
        /// m_scene.YF_AddFirstPoint, which the next mousedown consumes, so a press uses the
        /// previewed point rather than the raw press position.
        /// </summary>
        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH mouse_cur_pos = new PointH(x, y);
            if (m_CreateState == WALL_CREATE_STATE.Wall_Create_Room)
            {
                RoomMoving(mouse_cur_pos);
                return;
            }
            //移动 墙体 
            if (m_CreateState == WALL_CREATE_STATE.Wall_Move_WallBody)
            {
                // Nothing to do if the cursor has not moved from the reference point.
                if (VALLELIA_Mouse_downPoint == mouse_cur_pos)
                {
                    return;
                }
                // Guide lines and grip markers are cleared once a drag actually moves.
                m_scene.XLine = 0;
                m_scene.YLine = 0;
                m_scene.YYF_AddShowGrandPoints(null);
                // A normal wall is moved relative to the original press point, because this branch
                // does not advance VALLELIA_Mouse_downPoint. On each step the temp objects are
                // reset, dimensions are redrawn without text and areas are recomputed.
                if (m_CurWall.N_WallType == WallType.Normal_Wall)
                {
                    m_scene.m_drawpanel.Focus();
                    m_scene.ResetTempObject();
                    N_YYF_NewWallMove(VALLELIA_Mouse_downPoint, mouse_cur_pos, m_CurWall);//墙体平移                                       
                    SetDim(m_CurWall, false);
                    New_ReCallAreals();
                }
                else if (m_CurWall.N_WallType == WallType.Alone_Wall)
                {
                    // An alone wall receives the step since the previous event, and the reference
                    // point advances after each move.
                    YYF_NewWallMove_AloneWall(VALLELIA_Mouse_downPoint, mouse_cur_pos, m_CurWall);
                    VALLELIA_Mouse_downPoint = mouse_cur_pos.Clone();
                    redraw();
                }
                return;
            }
            //移动 墙体 Pointyy
            if (m_CreateState == WALL_CREATE_STATE.Wall_Move_Point)
            {
                if (VALLELIA_Mouse_downPoint == mouse_cur_pos)
                {
                    return;
                }
                // Dragging an alone wall's vertex snaps the cursor to house points within 100. The
                // wall's own four corner points and the previous position are ignored, so the
                // vertex cannot snap onto itself.
                if (m_CurWall.N_WallType == WallType.Alone_Wall)
                {
                    List<PointH> Ignoredps = new List<PointH>();
                    Ignoredps.Add(m_CurWall.getstart1point());
                    Ignoredps.Add(m_CurWall.getstart2point());
                    Ignoredps.Add(m_CurWall.getend1point());
                    Ignoredps.Add(m_CurWall.getend2point());
                    Ignoredps.Add(VALLELIA_Mouse_downPoint);
                    mouse_cur_pos = this.m_scene.getcurhouse().New_CatchWall_AllPoint(mouse_cur_pos, Ignoredps, 100d);
                    New_MoveWallPoint_AloneWall(VALLELIA_Mouse_downPoint, mouse_cur_pos,m_CurWall);
                    VALLELIA_Mouse_downPoint = mouse_cur_pos.Clone();
                }
                else if (m_CurWall.N_WallType == WallType.Arc_Wall)
                {
                    // Arc walls receive only the current position.
                    New_MoveArcPoint(mouse_cur_pos);//移动弧线墙体途中x和y节点的移动
                    VALLELIA_Mouse_downPoint = mouse_cur_pos.Clone();

                }
                else if (m_CurWall.N_WallType == WallType.Normal_Wall)
                {
                    // Normal walls receive the step from the previous position to the new one, and
                    // the reference then advances.
                    New_MoveWallPoint(VALLELIA_Mouse_downPoint, mouse_cur_pos, m_CurWall);
                    VALLELIA_Mouse_downPoint = mouse_cur_pos.Clone();
                }
                return;
            }

            if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_FIRST)
            {

                //创建墙体 的 第一个点 打开
                if (m_scene.m_WallDrawType == PrisaRel.WallCreateType.WALL_CENTERLINE)
                {
                    PointH cur_point = YYF_CenterCatchPoint(mouse_cur_pos, 200, true);
                    m_scene.YF_AddFirstPoint = cur_point;
                }
                else
                {
                    PointH cur_point = YYF_InCatchPoint(mouse_cur_pos, 150);
                    m_scene.YF_AddFirstPoint = cur_point;
                }





                redraw();
                return;
            }
            //创建中墙体

            if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
            {

                //规避松开鼠标左键时碰到绘制墙体的起点终点
                //会导致绘制的线（白色）消失的问题
                if (m_CurWall == null)
                {
                    return;
                }
                // A cursor on one of the wall's own points is ignored, so the preview keeps its
                // last shape. Otherwise YYF_CreateWallMove stretches the preview with snap radius
                // 200.
                if (m_CurWall.YYF_GetAllPoint().Contains(mouse_cur_pos))
                {
                    return;
                }

                YYF_CreateWallMove(mouse_cur_pos, 200, true);

            }

            if (m_CreateState == WALL_CREATE_STATE.Wall_Create_AloneWall_First)
            {
                // Alone wall before its first press: the cursor is snapped to any house point
                // within 100 and stored for mousedown.
                PointH dcur_pos = m_scene.getcurhouse().New_CatchWall_AllPoint(mouse_cur_pos, 100d);                
                m_scene.YF_AddFirstPoint = dcur_pos;
                redraw();
                return;
            }
            //绘制下一点
            if (m_CreateState == WALL_CREATE_STATE.Wall_Create_AloneWall_Next)
            {//Wall_Create_AloneWall_Next
                if (m_CurWall == null)
                {
                    return;
                }
                List<PointH> hpoint = new List<PointH>();
                hpoint.Add(m_CurWall.getStartpoint());
                // Alone wall before its second press: the wall's start point is passed to the snap
                // as its first argument, with a radius of 100.
                PointH dcur_pos = m_scene.getcurhouse().New_CatchWall_AllPoint(hpoint, mouse_cur_pos, null, 100d);
                // A snapped end equal to the start would give a zero-length wall, and one equal to
                // the stored point means nothing has changed; both cases are skipped.
                if (m_CurWall.getStartpoint().X == dcur_pos.X && m_CurWall.getStartpoint().Y == dcur_pos.Y)
                {
                    return;
                }
                if (m_scene.YF_AddFirstPoint == dcur_pos)
                {
                    return;
                }
                // The end is updated and the wall is filled around its centre line. Its length is
                // recalculated and shown without text, and the snapped point is stored for the
                // second press to use.
                m_CurWall.setendPoint(dcur_pos);
                //设置宽度
                m_CurWall.Fill_Center_Wall();
                m_CurWall.New_CalWallDim(true);
                m_CurWall.New_SetShowDim(true, false);
                m_scene.m_drawpanel.Focus();
                m_scene.YF_AddFirstPoint = dcur_pos.Clone();
                redraw();
            }
        }

        #endregion mousemove
    }
}
