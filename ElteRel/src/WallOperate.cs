/*
 * Edits walls in a scene: menu items, keys, typed values and string commands start, extend,
 * resize, open and delete walls. ActCommand sets the creation state (m_CreateState) and the wall
 * style that later input reads. Key and text-box handlers then move or finish the wall in progress
 * (m_CurWall), placing typed lengths and angles relative to its start or to the previous wall
 * (m_lastwall). Openings are DOOR objects made through a DoorOperate, sized, moved and rotated
 * onto the wall, then registered with both the wall and the scene. Deletion asks for confirmation,
 * detaches each selected wall and merges or clears the rooms it bounded, then recomputes the wall
 * nodes at its former ends.
 */
using GARVILIO;
using BrileZo;
using PrisaRel;
using ScenseBase;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElteRel
{
    /// <summary>
    /// 墙当服操作类
    /// </summary>
    public partial class WallOperate : ScenseBase.BaseOperate
    {
        //记录最后一次按下的点
        private ScenseBase.PointH m_mouseDownpos = null;
        private List<Wall> m_hitWalls = new List<Wall>();

        //右键菜单
        private ContextMenuStrip m_CtrcontextMenuwall;
        /// <summary>
        /// Menu items paired with the *_Click handlers in this class; OnBeginOp sets
        /// m_CtrcontextMenuwall as the draw panel's ContextMenuStrip, so these items show on a
        /// right-click there while this operation is active.
        /// </summary>
        private ToolStripMenuItem m_CtrFinishUnclose;
        private ToolStripMenuItem m_CtrFinishClose;
        private ToolStripSeparator m_CtrtoolStripSeparator1;
        private ToolStripMenuItem m_CtrWallDel;
        private ToolStripMenuItem m_CtrProperty;
        private ToolStripMenuItem m_CtrCancel;
        private ToolStripMenuItem m_CtrBreak;
        private ToolStripMenuItem m_CtrBigBreak;

        private ScenseBase.PointH m_textboxLength = new ScenseBase.PointH();
        private ScenseBase.PointH m_textboxAngle = new ScenseBase.PointH();

        public FormCreateWall m_fromCreateWall = null;
        public int MouseClickState = 0;
        public ScenseBase.PointH SlectPointCorrsPoint = new ScenseBase.PointH();
        public ScenseBase.PointH MoveWallCenterpoint = new ScenseBase.PointH();
        public ScenseBase.PointH VALLELIA_Mouse_downPoint = new ScenseBase.PointH();
        public bool m_MovePointOrWall = true;
        public BrileZo.TextLine textlen_1 = null;
        public BrileZo.TextLine textlen_2 = null;
        public BrileZo.TextLine textlen_3 = null;
        public BrileZo.TextLine textlen_4 = null;
        public BrileZo.TextLine textlen_center = null;

        /// <summary>
        /// Style string passed to Wall.SetWallType; createOutWall and outwall store this initial
        /// value, and createInWall and inwall store the other one.
        /// </summary>
        private string m_wallstyle = "外墙";
        private List<Room> m_selectrooms = new List<Room>();

        private Room m_curRoom = null;
        private Room m_createroom = null;

        //用于判断房间是矩形多边形
        private Boolean m_Createwall_Type { get; set; }

        //是否闭合
        private int m_close = 0;
        //鼠标span
        private int m_LastwallFlag = 0;

        /// <summary>
        /// Wall being drawn, or the wall the menu and key handlers act on; null when nothing is in
        /// progress, and Break_Click and m_CtrBigBreak_Click return early in that case.
        /// </summary>
        private Wall m_CurWall = null;
        /// <summary>
        /// Previously drawn wall; N_TextAddWall_ByAng measures a typed angle from its direction and
        /// starts the new segment at its end point.
        /// </summary>
        private Wall m_lastwall = null;
        private List<Wall> m_curwallarray = new List<Wall>();
        private List<Wall> m_lastwallarray = new List<Wall>();

        //右键点击的点位置
        private ScenseBase.PointH m_mouserightpos = new ScenseBase.PointH(0.0f, 0.0f);
        /// <summary>
        /// Creation state, starting as finished. Typed lengths extend a chained wall in
        /// WALL_CREATE_NEXT, finish a free-standing wall in Wall_Create_AloneWall_Next, and are
        /// otherwise not applied; "inwall" and "outwall" are ignored in the finished and move
        /// states.
        /// </summary>
        private WALL_CREATE_STATE m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
        //墙体选择状态(是否起（上）始点、终（下）点、中心点或者内部点)
        private WALL_Click_STATE m_Last_ClickState = WALL_Click_STATE.SelectFirst;

        private ScenseBase.Hitinfo VALLELIA_Last_Hitinfo = new ScenseBase.Hitinfo();
        private ScenseBase.PointH VALLELIA_Last_HitPoint = new ScenseBase.PointH();

        //中心墙体连接墙体的过渡集合
        private List<Wall> m_arraylist = new List<Wall>();
        //房间绘制开关
        private bool m_CreateRoom = false;

        /// <summary>
        /// 类构造
        /// </summary>
        public WallOperate() : base(null, "WallOperate") { }

        /// <summary>
        /// Binds the operation to a scene; the parameterless constructor leaves m_scene null, which
        /// redraw checks before drawing.
        /// </summary>
        public WallOperate(ScenseBase.Scene sc) : base(sc, "WallOperate") { }

        /// <summary>
        /// 初始化菜单资源
        /// </summary>
        public override void InitUI()
        {
            // Registers a RoomOperater on the same scene under the name "RoomOperater" and only
            // then runs its InitUI; no wall menu is built in this method.
            BaseOperate myoperate = new RoomOperater(this.m_scene);
            this.m_scene.addoperate("RoomOperater", myoperate);
            myoperate.InitUI();
        }

        /// <summary>
        /// Inserts a visible opening that fills the wall's clear length between its end corners,
        /// centred across the wall's thickness.
        /// </summary>
        private void m_CtrBigBreak_Click(Object sender, EventArgs e)
        {
            if (m_CurWall == null)
            {
                return;
            }

            ScenseBase.PointH p = new ScenseBase.PointH();
            ScenseBase.PointH p2 = new ScenseBase.PointH();

            //计算墙体的开口中心点
            ScenseBase.PointH p1 = ScenseBase.CalTool.GetClosePt(m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), m_CurWall.getstart2point(), true);
            // Both start corners are projected onto the centre line and the one nearer the end
            // point becomes p2, so the opening starts at the inner corner. Example: centre line
            // (0,0)-(100,0) with start corners projecting to x=0 and x=10 gives p2 at x=10.
            ScenseBase.PointH ap1 = ScenseBase.CalTool.GetClosePt(m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), m_CurWall.getstart1point(), true);
            if (ScenseBase.CalTool.GetLineLength(p1, m_CurWall.getEndpoint()) < ScenseBase.CalTool.GetLineLength(ap1, m_CurWall.getEndpoint()))
            {
                p2 = p1;
            }
            else
            {
                p2 = ap1;
            }

            ScenseBase.PointH p3 = new ScenseBase.PointH();
            ScenseBase.PointH p4 = ScenseBase.CalTool.GetClosePt(m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), m_CurWall.getend2point(), true);
            ScenseBase.PointH ap2 = ScenseBase.CalTool.GetClosePt(m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), m_CurWall.getend1point(), true);
            // The same choice at the other end, measured against the start point: end corners
            // projecting to x=90 and x=100 give p3 at x=90, so the example opening runs from 10 to
            // 90.
            if (ScenseBase.CalTool.GetLineLength(p4, m_CurWall.getStartpoint()) < ScenseBase.CalTool.GetLineLength(ap2, m_CurWall.getStartpoint()))
            {
                p3 = p4;
            }
            else
            {
                p3 = ap2;
            }

            // p starts as the midpoint of p2 and p3 (x=50 in the example). It is then projected
            // onto both side lines, and the midpoint of those two projections becomes the centre,
            // so the opening sits midway between the faces even if the centre line is not.
            p = new ScenseBase.PointH((p2.X + p3.X) / 2, (p2.Y + p3.Y) / 2);
            ScenseBase.PointH d1 = ScenseBase.CalTool.GetClosePt(m_CurWall.getstart1point(), m_CurWall.getend1point(), p, true);
            ScenseBase.PointH d2 = ScenseBase.CalTool.GetClosePt(m_CurWall.getstart2point(), m_CurWall.getend2point(), p, true);
            p = new ScenseBase.PointH((d1.X + d2.X) / 2, (d1.Y + d2.Y) / 2);

            GARVILIO.DoorOperate myoperate = new GARVILIO.DoorOperate();
            myoperate.setScene(m_scene);
            GARVILIO.DOOR door = myoperate.NewDoor("开口");
            // Width equals the p2-p3 distance (80 in the example). The scale below divides by the
            // body rectangle's size, so the body ends up Doorwidth by DoorThickness.
            door.Doorwidth = ScenseBase.CalTool.GetLineLength(p2, p3);

            //门大小改变
            door.scale(door.Doorwidth / door.Door.BodyRect.Width, door.DoorThickness / door.Door.BodyRect.Height);

            //移动门
            door.Move(p);
            door.insertPt = p;
            //旋转门
            float angle = ScenseBase.CalTool.GetLineAngle(m_CurWall.getStartpoint(), m_CurWall.getEndpoint());
            // Rotates about the centre by 2π minus the wall angle, which is the same turn as
            // rotating by the negative wall angle; for a wall at 0.5 rad the call passes about
            // 5.78 rad.
            door.rotate(p, 6.2831855f - angle);
            // The door is tied to the wall before lineToDoor builds its outline, and the wall
            // recomputes its points with DoorToPts only after the door has been added to it; the
            // scene gets the door last.
            door.setWall(m_CurWall);
            door.lineToDoor();
            m_CurWall.addDoor(door);
            m_CurWall.DoorToPts();
            m_scene.addObject(door, false);
            redraw();
        }

        private void Property_Click(Object sender, EventArgs e)
        {
            // Hit-tests at the stored right-click position, not the current mouse position. A miss
            // or a non-wall hit returns without opening anything; a wall hit becomes m_CurWall and
            // shows its properties.
            ScenseBase.Hitinfo hit = m_scene.isHitWall(m_mouserightpos, 100f, false);
            //如果不是我们的类型则直接返回
            if (hit != null)
            {
                if (hit.m_hitstate == HIT_STATE.NON_HIT)
                {
                    return;
                }

                ScenseBase.DrawObject obj = hit.m_hitobject;
                if (obj.gettype() != Object_Type.WALL)
                {
                    return;
                }
                m_CurWall = (Wall)obj;
                m_CurWall.onProperty();
            }
        }

        private void Cancel_Click(Object sender, EventArgs e)
        {
            cancel_click();
        }

        /// <summary>
        /// Shared cancel path for the Cancel menu item. Unlike Escape in OnkeyDown, it runs in
        /// every creation state, also hides the text line only when one exists, and additionally
        /// clears N_Paramets.N_IsDrawWall.
        /// </summary>
        private void cancel_click()
        {
            m_scene.XLine = 0.0f;
            m_scene.YLine = 0.0f;
            m_scene.YF_AddFirstPoint = null;
            // While chaining, the unfinished wall's start point is recomputed through
            // PointWallreCal before the wall reference is dropped.
            if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
            {
                ScenseBase.PointH startp = m_CurWall.getStartpoint();
                PointWallreCal(startp);
            }
            if (m_CurWall != null)
            {
                if (m_CurWall.m_textline != null)
                {
                    m_CurWall.m_textline.showtxt.Visible = false;
                    m_CurWall.m_textline.m_IsAddTxtLine = false;
                }
            }
            m_CurWall = null;
            m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
            FinishCreate();
            m_scene.N_Paramets.N_IsDrawWall = false;
            redraw();
        }

        /// <summary>
        /// Inserts an opening a third of the wall's length long, centred on its midpoint. Example:
        /// a 300-unit wall gets a 100-unit opening centred at 150.
        /// </summary>
        private void Break_Click(Object sender, EventArgs e)
        {
            if (m_CurWall == null)
            {
                return;
            }

            ScenseBase.PointH p1 = new ScenseBase.PointH();
            ScenseBase.PointH p2 = new ScenseBase.PointH();
            // DWType 1 measures between the start and end points; any other value measures between
            // the midpoints of the start corner pair and the end corner pair.
            if (m_CurWall.DWType == 1)
            {
                p1 = m_CurWall.getStartpoint();
                p2 = m_CurWall.getEndpoint();
            }
            else
            {
                p1 = new ScenseBase.PointH((m_CurWall.getstart1point().X + m_CurWall.getstart2point().X) / 2, (m_CurWall.getstart1point().Y + m_CurWall.getstart2point().Y) / 2);
                p2 = new ScenseBase.PointH((m_CurWall.getend1point().X + m_CurWall.getend2point().X) / 2, (m_CurWall.getend1point().Y + m_CurWall.getend2point().Y) / 2);
            }

            // The angle always comes from the start and end points, even when the length was
            // measured from the corner midpoints.
            float angle = ScenseBase.CalTool.GetLineAngle(m_CurWall.getStartpoint(), m_CurWall.getEndpoint());
            float wallength = ScenseBase.CalTool.GetLineLength(p1, p2);

            ScenseBase.PointH p = new ScenseBase.PointH((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);

            GARVILIO.DoorOperate myoperate = new GARVILIO.DoorOperate();
            myoperate.setScene(m_scene);
            GARVILIO.DOOR door = myoperate.NewDoor("开口");
            door.Doorwidth = wallength * 1.0f / 3.0f;

            //门大小改变
            door.scale(door.Doorwidth / door.Door.BodyRect.Width, door.DoorThickness / door.Door.BodyRect.Height);

            //移动门
            door.Move(p);
            door.insertPt = p;
            //旋转门
            door.rotate(p, 6.2831855f - angle);
            // Unlike m_CtrBigBreak_Click, this opening is hidden, although it is still attached to
            // the wall, used by DoorToPts and added to the scene.
            door.visible = false;
            door.setWall(m_CurWall);
            door.lineToDoor();
            m_CurWall.addDoor(door);
            m_CurWall.DoorToPts();
            m_scene.addObject(door, false);
            redraw();
        }

        private void WallDel_Click(Object sender, EventArgs e)
        {
            New_DeleteObj();
        }

        /// <summary>
        /// Copies dialog values from New_ClickMessage onto m_CurWall and does nothing when no wall
        /// is current. With isClose true it only clears Show_Sbk; otherwise it sets width, height
        /// and elevation, applies the wall type, refreshes the dialog and recomputes the house
        /// data.
        /// </summary>
        public override void New_UpObjValue(Boolean isClose)
        {
            //选中则更新底边属性数值
            if (m_CurWall != null)
            {
                if (isClose)
                {
                    m_CurWall.Show_Sbk = false;
                }
                else
                {
                    float Wall_Height = m_scene.New_ClickMessage.Y_N_Gao;
                    m_CurWall.wallwidth = m_scene.New_ClickMessage.Y_N_Kuan;

                    m_CurWall.wallheight = Wall_Height;
                    m_CurWall.m_elev = m_scene.New_ClickMessage.Y_N_Z;

                    WallType WType = default(WallType);
                    // If N_WallType names no WallType member, TryParse sets WType to the enum's
                    // default (value 0), so the branch taken then depends on which member has
                    // value 0.
                    Enum.TryParse(m_scene.New_ClickMessage.N_WallType, out WType);

                    // A free-standing wall is refilled between its ends, and its doors, windows
                    // and balconies are recomputed.
                    if (WType == WallType.Alone_Wall)
                    {
                        m_CurWall.N_WallType = WType;
                        m_CurWall.Fill_Center_Wall();
                        m_CurWall.ReCalDoorWindowBalcony();
                    }
                    else
                        if (WType == WallType.Normal_Wall)
                        {
                            m_CurWall.N_WallType = WType;
                            ReCalHouse(m_scene.getcurhouse());
                            Room myroom = new Room(m_scene, "fangjian");
                            foreach (Room room in myroom.getRoomsByWall(m_CurWall))
                            {
                                Ground ground = room.getground();
                                ground.New_CalCenter();
                            }
                        }
                        else
                            if (m_CurWall.N_WallType != WallType.Arc_Wall && WType == WallType.Arc_Wall)
                            {
                                //设置相同属性
                                m_CurWall.N_WallType = WType;
                                PointH APoint = m_CurWall.New_CalCenter();
                                double wallength = ScenseBase.CalTool.GetLineLength(m_CurWall.getStartpoint(), m_CurWall.getEndpoint());
                                PointH Cpoint = new ScenseBase.PointH();
                                // The offset comes from Cal_LineCenterPoint with a sixth of the
                                // wall length (a 120-unit wall passes 20). The arc point then
                                // subtracts its X from, and adds its Y to, the wall centre
                                // returned by New_CalCenter.
                                Cpoint = ScenseBase.CalTool.Cal_LineCenterPoint(m_CurWall.getStartpoint(), m_CurWall.getEndpoint(), Convert.ToSingle(wallength / 6));
                                PointH NewPoint = new PointH(APoint.X - Cpoint.X, APoint.Y + Cpoint.Y);
                                m_CurWall.New_CalThisIsArc(NewPoint);
                            }

                    //更新对话框数值
                    m_CurWall.Set_Skb(m_scene.New_ClickMessage);
                    //更新围成的房间面积信息
                    New_ReCalAllData(m_scene.getcurhouse());
                    // Draws through the scene directly, after the dialog values and room areas
                    // have been updated.
                    m_scene.draw();
                }
            }
        }

        /// <summary>
        /// Deletes the selected objects whose ClassName is "wall" in the current house, after an
        /// OK/Cancel prompt. An empty selection returns before the prompt, and other selected
        /// objects are not removed here.
        /// </summary>
        public override void New_DeleteObj()
        {
            List<ScenseBase.DrawObject> AInteract_Objlist = new List<ScenseBase.DrawObject>();
            AInteract_Objlist = m_scene.GetCurHouseSelectObject();
            if (AInteract_Objlist.Count == 0)
            {
                return;
            }

            //提示是否删除
            if (MessageBox.Show("确定删除吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                foreach (ScenseBase.DrawObject IObject in AInteract_Objlist)
                {
                    if (IObject.ClassName == "wall")
                    {
                        Wall delwall = (Wall)IObject;
                        //清楚子类与墙体的联系
                        this.delwall(delwall);

                        // The end points are copied into new PointH values before delObject runs,
                        // and both are then passed to PointWallreCal.
                        ScenseBase.PointH startPoint = new ScenseBase.PointH(delwall.getStartpoint().X, delwall.getStartpoint().Y);
                        ScenseBase.PointH endPoint = new ScenseBase.PointH(delwall.getEndpoint().X, delwall.getEndpoint().Y);
                        m_scene.getcurhouse().delObject(IObject); ;
                        // Both former end nodes are recomputed and ReCalAll runs once for each
                        // deleted wall; the redraw and finshEnd run once, after the loop.
                        PointWallreCal(startPoint);
                        PointWallreCal(endPoint);
                        ReCalAll();
                    }
                }
                redraw();
                //创建结束
                m_scene.finshEnd();
            }
        }

        /// <summary>
        /// Detaches the wall's related objects, then fixes the rooms that used it. No room: nothing
        /// more. One room: its ground and room entry are removed. Two rooms: they are merged. Three
        /// or more: the rooms are left as they are.
        /// </summary>
        public void delwall(Wall delwall)
        {
            //清除和它关联的所有对象以及对象的子对象
            delwall.delwallobj();

            //寻找与该墙关联的房间
            Room tempRoom = new Room(m_scene, "房间");
            List<Room> rooms = tempRoom.getRoomsByWall(delwall);

            List<Wall> sameNodSWallList = new List<Wall>(); //与起点相同的墙列表
            List<Wall> sameNodEWallList = new List<Wall>(); //与终点相同的墙列表
            //寻找与删除的墙关联的其他墙体
            foreach (ScenseBase.DrawObject item in m_scene.getcurhouse().getWallList(true))
            {
                Wall findWall = (Wall)item;
                if (findWall == delwall)
                {
                    continue;
                }

                if ((findWall.getStartpoint() == delwall.getStartpoint()) || (findWall.getEndpoint() == delwall.getStartpoint()))
                {
                    sameNodSWallList.Add(findWall);
                }

                if ((findWall.getStartpoint() == delwall.getEndpoint()) || (findWall.getEndpoint() == delwall.getEndpoint()))
                {
                    sameNodEWallList.Add(findWall);
                }
            }

            if (rooms.Count == 0)
            {
                //没找到房间 什么都不做
                return;
            }
            else if (rooms.Count == 1)//找到1个房间 则直接设置这个房间为空
            {
                Room room = rooms[0];
                Ground ground = room.getground();

                m_scene.getcurhouse().delObject(ground);
                m_scene.getcurhouse().getRoomList().Remove(room);

                return;
            }
            else if (rooms.Count == 2)//找到2个房间 则合并为一个房间
            {
                // The merged room keeps only the walls that belong to exactly one of the two
                // rooms, so a wall shared by both is excluded just like the deleted one. Example:
                // {a,b,c,x} and {x,e,f} with x deleted give {a,b,c,e,f}.
                Room room1 = rooms[0];
                Room room2 = rooms[1];

                List<Wall> walls = new List<Wall>();

                foreach (Wall wall in room1.getwalls())
                {
                    if (wall == delwall)
                    {
                        continue;
                    }
                    if (!walls.Contains(wall) && !room2.getwalls().Contains(wall))
                    {
                        walls.Add(wall);
                    }
                }

                foreach (Wall wall in room2.getwalls())
                {
                    if (wall == delwall)
                    {
                        continue;
                    }
                    if (!walls.Contains(wall) && !room1.getwalls().Contains(wall))
                    {
                        walls.Add(wall);
                    }
                }

                // Both old grounds and room entries are removed before the merged room is built
                // and added to the house.
                Ground gr1 = room1.getground();
                m_scene.getcurhouse().delObject(gr1);
                m_scene.getcurhouse().getRoomList().Remove(room1);

                Ground gr2 = room2.getground();
                m_scene.getcurhouse().delObject(gr2);
                m_scene.getcurhouse().getRoomList().Remove(room2);

                //新增一个房间
                Room newRoom = new Room(m_scene, "房间");
                newRoom.SetWalls(walls, null);
                m_scene.getcurhouse().AddRoom(newRoom);

                return;
            }
        }

        public override void downenter()
        {
        }

        public override void OnkeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                // Shift opens the length input only for normal and free-standing walls. It focuses the
                // text box and selects its text so that a typed number replaces the old value.
                if (this.m_CurWall != null && (m_CurWall.N_WallType == WallType.Normal_Wall || m_CurWall.N_WallType == WallType.Alone_Wall))
                {
                    m_CurWall.YYFMouseClickWallOperate = this;
                    m_CurWall.N_TextBoxIsUp = 2;
                    m_CurWall.New_SetShowDim(true, true);
                    this.redraw();
                    this.m_CurWall.m_textline.showtxt.Focus();
                    this.m_CurWall.m_textline.showtxt.SelectAll();
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                // Guide lines and the first-point marker are cleared on every Escape, but drawing
                // is cancelled only in WALL_CREATE_FIRST or WALL_CREATE_NEXT; in other states
                // Escape changes nothing else.
                m_scene.XLine = 0.0f;
                m_scene.YLine = 0.0f;
                m_scene.YF_AddFirstPoint = null;
                if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT || m_CreateState == WALL_CREATE_STATE.WALL_CREATE_FIRST)
                {
                    if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
                    {
                        // While chaining, the unfinished wall's start point is recomputed through
                        // PointWallreCal before the wall is dropped, as cancel_click also does.
                        ScenseBase.PointH startp = m_CurWall.getStartpoint();
                        PointWallreCal(startp);
                    }
                    if (m_CurWall != null)
                    {
                        m_CurWall.m_textline.showtxt.Visible = false;
                        m_CurWall.m_textline.m_IsAddTxtLine = false;
                        m_CurWall = null;
                    }
                    m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                    FinishCreate();
                    redraw();
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
            }
        }

        /// <summary>
        /// Places the end at distance len from the start along the wall's current direction, then
        /// commits the wall, hides its dimension and finishes free-standing creation. Unlike
        /// N_TextAddWall, it does not check m_CreateState first.
        /// </summary>
        public void N_TextAdd_AlongWall(float len)
        {
            if (this.m_CurWall != null)
            {
                ScenseBase.PointH p2 = ScenseBase.CalTool.Get_PointMovePoint(this.m_CurWall.getStartpoint(), this.m_CurWall.getEndpoint(), len);
                this.m_CurWall.setendPoint(p2);
                this.m_CurWall.Fill_Center_Wall();
                this.addWall(m_CurWall);
                this.m_CurWall.New_SetShowDim(false, false);
                this.YYFFinishCreate_AloneWall();
            }
        }

        /// <summary>
        /// Applies a typed angle in degrees, measured from the previous wall, while chaining. It
        /// needs both a current wall in WALL_CREATE_NEXT and a non-null m_lastwall; otherwise it
        /// does nothing.
        /// </summary>
        public void N_TextAddWall_ByAng(float angle)
        {
            if (m_CurWall != null)
            {
                if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
                {
                    if (m_lastwall != null)
                    {
                        // The previous wall's direction (end to start) is converted to degrees and
                        // negated, the typed value is added, and the sum is negated again and
                        // converted back to radians. Example: a direction of 0 and a typed 90 give
                        // -π/2.
                        double g1 = (-ScenseBase.CalTool.GetLineAngle(m_lastwall.getEndpoint(), m_lastwall.getStartpoint()) * 180 / Math.PI);
                        double angg = g1 + angle;
                        angle = Convert.ToSingle((-angg / 180) * Math.PI);

                        ScenseBase.PointH lastendp = m_lastwall.getEndpoint();
                        float l = Convert.ToSingle(ScenseBase.CalTool.GetLineLength(m_CurWall.getStartpoint(), m_CurWall.getEndpoint()));
                        ScenseBase.PointH newendp = ScenseBase.CalTool.New_CalPoint_ByAngAndLenth(lastendp, l, angle);
                        // The new end is offset from the previous wall's end by the current wall's
                        // length, with Y subtracted. Example: length 100 and angle -π/2 give l1 ≈
                        // 0 and l2 = -100, so the end lies 100 units from the previous end along
                        // +Y.
                        float l1 = (float)(l * Math.Cos(angle));
                        float l2 = (float)(l * Math.Sin(angle));
                        float r = (float)lastendp.X + l1;
                        float t = (float)lastendp.Y - l2;

                        // The computed point takes the same path as a typed length in
                        // N_TextAddWall, through YYF_CreateWallMove and YYF_CalDrawWall.
                        YYF_CreateWallMove(new PointH(r, t), 10, false);
                        YYF_CalDrawWall();
                        m_scene.New_SetAngle(false);
                    }
                }
            }
        }

        /// <summary>
        /// Applies a typed length to the wall in progress. Its end point comes from
        /// YYF_CalWallEndPoint, measured along the centre line when m_WallDrawType is 0 and along
        /// the start1-end1 side line otherwise.
        /// </summary>
        public void N_TextAddWall(float len)
        {
            if (this.m_CurWall != null)
            {
                ScenseBase.PointH m_MousePoint = new ScenseBase.PointH();
                if (m_scene.m_WallDrawType == 0)
                {
                    m_MousePoint = this.YYF_CalWallEndPoint(this.m_CurWall.getStartpoint(), this.m_CurWall.getEndpoint(), len);
                    ScenseBase.PointH hitStartPoint = m_CurWall.getStartpoint();
                    // An end point equal to the start in both coordinates is discarded, and the
                    // method returns before any state change or redraw.
                    if (m_MousePoint.X == hitStartPoint.X && hitStartPoint.Y == m_MousePoint.Y)
                    {
                        return;
                    }
                }
                else
                {
                    m_MousePoint = this.YYF_CalWallEndPoint(this.m_CurWall.getstart1point(), this.m_CurWall.getend1point(), len);
                    ScenseBase.PointH hitStartPoint = m_CurWall.getstart1point();
                    if (m_MousePoint.X == hitStartPoint.X && hitStartPoint.Y == m_MousePoint.Y)
                    {
                        return;
                    }
                }

                // Chaining feeds the point through the move path; a free-standing wall is instead
                // committed and finished. In any other state only the angle display is reset and
                // the scene redrawn.
                if (this.m_CreateState == WALL_CREATE_STATE.WALL_CREATE_NEXT)
                {
                    this.YYF_CreateWallMove(m_MousePoint, 10, false);
                    this.YYF_CalDrawWall();
                    //第二点动态绘图
                }
                else if (m_CreateState == WALL_CREATE_STATE.Wall_Create_AloneWall_Next)
                {
                    this.m_CurWall.setendPoint(m_MousePoint);
                    this.m_CurWall.Fill_Center_Wall();
                    this.addWall(m_CurWall);
                    this.m_CurWall.New_SetShowDim(false, false);
                    this.YYFFinishCreate_AloneWall();
                }
                m_scene.New_SetAngle(false);
                this.redraw();
            }
        }

        public override void OnkeyDown(int e)
        {
        }

        public override void OnDragEnter(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on exact command strings; an unknown string does nothing.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            if (strcommand == "createroom")//按房间参数创建房间墙体
            {
                List<ScenseBase.PointH> roomPoints = new List<ScenseBase.PointH>();
                List<Wall> roomWalls = new List<Wall>();
                m_scene.ResetTempObject();

                // A rectangle starts at the origin, with LenB along X and LenA along Y, each
                // converted to an integer and passed through FacttoScreen.
                if (m_scene.New_CreateRoom.RoomTP == "矩形房间")
                {
                    float lenA = m_scene.FacttoScreen((float)Convert.ToInt32(m_scene.New_CreateRoom.LenA));
                    float lenB = m_scene.FacttoScreen((float)Convert.ToInt32(m_scene.New_CreateRoom.LenB));
                    roomPoints.Add(new ScenseBase.PointH(0.0f, 0.0f));
                    roomPoints.Add(new ScenseBase.PointH(lenB, 0.0f));
                    roomPoints.Add(new ScenseBase.PointH(lenB, lenA));
                    roomPoints.Add(new ScenseBase.PointH(0.0f, lenA));
                }
                else if (m_scene.New_CreateRoom.RoomTP == "L形房间")
                {
                    float lenA = m_scene.FacttoScreen((float)Convert.ToInt32(m_scene.New_CreateRoom.LenA));
                    float lenB = m_scene.FacttoScreen((float)Convert.ToInt32(m_scene.New_CreateRoom.LenB));
                    float lenC = m_scene.FacttoScreen((float)Convert.ToInt32(m_scene.New_CreateRoom.LenC));
                    float lenD = m_scene.FacttoScreen((float)Convert.ToInt32(m_scene.New_CreateRoom.LenD));

                    // The Angle value picks one of four corner layouts. For "90", A=6, B=2, C=4
                    // and D=8 give (0,0), (6,0), (6,4), (4,4), (4,8), (0,8); any value other than
                    // "90", "180" and "270" uses the last layout.
                    if (m_scene.New_CreateRoom.Angle == "90")
                    {
                        roomPoints.Add(new ScenseBase.PointH(0.0f, 0.0f));
                        roomPoints.Add(new ScenseBase.PointH(lenA, 0.0f));
                        roomPoints.Add(new ScenseBase.PointH(lenA, lenC));
                        roomPoints.Add(new ScenseBase.PointH(lenA - lenB, lenC));
                        roomPoints.Add(new ScenseBase.PointH(lenA - lenB, lenD));
                        roomPoints.Add(new ScenseBase.PointH(0.0f, lenD));
                    }
                    else if (m_scene.New_CreateRoom.Angle == "180")
                    {
                        roomPoints.Add(new ScenseBase.PointH(0.0f, 0.0f));
                        roomPoints.Add(new ScenseBase.PointH(lenD, 0.0f));
                        roomPoints.Add(new ScenseBase.PointH(lenD, lenA));
                        roomPoints.Add(new ScenseBase.PointH(-(lenC - lenD), lenA));
                        roomPoints.Add(new ScenseBase.PointH(-(lenC - lenD), lenA - lenB));
                        roomPoints.Add(new ScenseBase.PointH(0.0f, lenA - lenB));
                    }
                    else if (m_scene.New_CreateRoom.Angle == "270")
                    {
                        roomPoints.Add(new ScenseBase.PointH(0.0f, 0.0f));
                        roomPoints.Add(new ScenseBase.PointH(lenB, 0.0f));
                        roomPoints.Add(new ScenseBase.PointH(lenB, lenC - lenD));
                        roomPoints.Add(new ScenseBase.PointH(lenA, lenC - lenD));
                        roomPoints.Add(new ScenseBase.PointH(lenA, lenC));
                        roomPoints.Add(new ScenseBase.PointH(0.0f, lenC));
                    }
                    else
                    {
                        roomPoints.Add(new ScenseBase.PointH(0.0f, 0.0f));
                        roomPoints.Add(new ScenseBase.PointH(lenC, 0.0f));
                        roomPoints.Add(new ScenseBase.PointH(lenC, lenB));
                        roomPoints.Add(new ScenseBase.PointH(lenD, lenB));
                        roomPoints.Add(new ScenseBase.PointH(lenD, lenA));
                        roomPoints.Add(new ScenseBase.PointH(0.0f, lenA));
                    }
                }

                //首尾闭合
                roomPoints.Add(roomPoints[0]);
                // The first corner is appended again, so N corners yield N walls, the last one
                // closing back to the start: 4 corners become 5 points and 4 walls.
                for (int i = 0; i < roomPoints.Count - 1; i++)
                {
                    Wall wall = NewWall();
                    wall.setstartPoint(roomPoints[i]);
                    wall.setendPoint(roomPoints[i + 1]);
                    wall.Fill_Center_Wall();
                    roomWalls.Add(wall);
                    // The walls go to the scene's temporary objects, which ResetTempObject cleared
                    // above, not into the house.
                    m_scene.AddTempObject(wall);
                }

                //依次连接相邻墙体，最后一面墙与第一面墙相连
                for (int i = 0; i < roomWalls.Count; i++)
                {
                    // Below the last index, wall i+1 links to wall i. At the last index,
                    // roomWalls[i + 1] throws ArgumentOutOfRangeException, and the catch links the
                    // first wall to the last, closing the ring.
                    try
                    {
                        roomWalls[i + 1].LinkWall(roomWalls[i]);
                    }
                    catch
                    {
                        roomWalls[0].LinkWall(roomWalls[roomWalls.Count - 1]);
                    }
                }

                // The temporary walls become the current wall array, and creation enters
                // Wall_Create_Room with m_CreateRoom set; this branch does not add them to the
                // house.
                m_curwallarray = roomWalls;
                m_CreateRoom = true;
                m_CreateState = WALL_CREATE_STATE.Wall_Create_Room;
            }
            else if (strcommand == "createOutWall")
            {
                m_scene.N_MouseCursorType = Cursors.Hand;
                m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                m_wallstyle = "外墙";
                m_CreateRoom = false;
                m_scene.cancelSelect();
                // m_Createwall_Type is true only when m_WallDrawType is 0.
                this.m_Createwall_Type = (m_scene.m_WallDrawType != 0) ? false : true;
                redraw();
                DrawInit();
            }
            else if (strcommand == "createInWall")
            {
                m_scene.N_Paramets.N_IsDrawWall = true;
                m_wallstyle = "内墙";
                m_CreateRoom = false;
                m_scene.cancelSelect();
                redraw();
                DrawInit();
            }
            else if (strcommand == "inwall")
            {
                // Style changes apply only while a wall is being created, returning in the
                // finished and move states. With a current wall, the new style is also pushed onto
                // it through SetWallType.
                if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_FINISH || m_CreateState == WALL_CREATE_STATE.WALL_CREATE_MOVE)
                {
                    return;
                }

                if (m_CurWall == null)
                {
                    m_wallstyle = "内墙";
                }
                else
                {
                    m_wallstyle = "内墙";
                    m_CurWall.SetWallType(m_wallstyle);
                }
            }
            else if (strcommand == "outwall")
            {
                if (m_CreateState == WALL_CREATE_STATE.WALL_CREATE_FINISH || m_CreateState == WALL_CREATE_STATE.WALL_CREATE_MOVE)
                {
                    return;
                }

                if (m_CurWall == null)
                {
                    m_wallstyle = "外墙";
                }
                else
                {
                    m_wallstyle = "外墙";
                    m_CurWall.SetWallType(m_wallstyle);
                }
            }
            else if (strcommand == "recal") //重新计算房间
            {
                ReCalAll();
            }
            else if (strcommand == "fromcreatewall")
            {
                // The form is created once, on the first "fromcreatewall", and the same instance
                // is shown on later calls.
                if (m_fromCreateWall == null)
                {
                    m_fromCreateWall = new FormCreateWall(this);
                }

                m_fromCreateWall.Show();
            }
            else if (strcommand == "resetoption")
            {
                // Clears the first-point marker and the connected-wall list, then returns to the
                // finished state.
                m_scene.YF_AddFirstPoint = null;
                m_arraylist.Clear();
                m_CreateState = WALL_CREATE_STATE.WALL_CREATE_FINISH;
                FinishCreate();
            }
            else if (strcommand == "ReadOldFile")
            {
                List<PrisaRel.OldWallDT> OLDWs = new List<PrisaRel.OldWallDT>();
                OLDWs = m_scene.YYF_OldObjData.Walls;
                // FinishCreate is not called here, and an empty list skips New_ReadOldFile
                // entirely.
                if (OLDWs.Count > 0)
                {
                    New_ReadOldFile(OLDWs);
                }
            }
            else if (strcommand == "createGuWall")
            {
                m_CreateRoom = false;
                m_scene.cancelSelect();
                DrawInit_AloneWall();
            }
            else if (strcommand == "CreateWallByAngle")
            {
                // Only a non-zero whole number from the angle text box is applied; non-integer
                // text and 0 are ignored.
                string s = m_scene.New_ShowAng_TxtBox.Text;
                int ii = 0;
                if (Int32.TryParse(s, out ii))
                {
                    if (ii != 0)
                    {
                        this.N_TextAddWall_ByAng(ii);
                    }
                }
            }
        }

        public void redraw()
        {
            // Guards the parameterless constructor's case, where m_scene is null.
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }
        public override void OnBeginOp()
        {
            // Swapping the draw panel's context menu here means the wall menu is shown only after
            // this operation begins.
            this.m_scene.m_drawpanel.ContextMenuStrip = m_CtrcontextMenuwall;
        }
        public override void OnFinshOp()
        {
        }
    }
}
