/*
 * Handles mouse and keyboard interaction for drawing and editing polygonal Platform objects in a
 * Scene. The state in m_opstate routes each event: commands choose a creation mode, right clicks
 * either add snapped vertices while drawing or hit-test an existing platform to start dragging one
 * vertex or the whole body, mouse moves update the live vertex or the dragged selection, and a
 * middle click or Escape ends drawing. The platform being drawn lives only as a scene temp object,
 * and a clone of it is what gets committed with addObjectBack. Typed values in TextLine boxes give
 * exact edge lengths and distances to the room walls; their Enter handlers move points or the body
 * and then rebuild the dimensions through SetDim. Records of suspended ceilings from old files can
 * also be rebuilt into platforms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScenseBase;
using BrileZo;
using PrisaRel;

namespace SolbeNex
{
    /// <summary>
    /// Operate registered under the name "PlatformOperate". Its fields hold the interaction state,
    /// so each instance works on at most one current platform at a time.
    /// </summary>
    class PlatformOperate : BaseOperate
    {
        private ToolStripMenuItem m_CtrGroundCreate;

        private ToolStripMenuItem m_CtrGroundEnd;

        private ToolStripMenuItem m_CtrGroundDelete;

        /// <summary>
        /// Platform being drawn, or the one last selected by a right click. Most handlers do
        /// nothing while it is null, and clicks and drags reassign it from the scene's hit info.
        /// </summary>
        Platform m_cur_Platform = null;

        ToolStripMenuItem m_CtrGroundCaption;

        ToolStripMenuItem m_CtrtoolStripSeparator1;

        /// <summary>
        /// Interaction state. S_CREAT_NO is idle selection, S_CREAT_FIRST and S_CREAT_NEXT are
        /// vertex-by-vertex drawing, S_Fast_Create fills a room outline with one click, and
        /// G_Move_Point and G_Move_Body are drags started by a right click on a platform.
        /// </summary>
        PlatformOP m_opstate = PlatformOP.S_CREAT_NO;

        List<PointH> m_GrounPoints = new List<PointH>();

        /// <summary>
        /// Vertex being dragged or edited by typed length. It is set from the hit point on mouse
        /// down and replaced by the new position after each successful UpPoint, so later lookups
        /// among the platform's points keep finding it.
        /// </summary>
        PointH VALLELIA_Cur_Point = new PointH();

        /// <summary>
        /// Last mouse position of a drag. A body move applies only the difference from it and then
        /// stores the new position, so offsets are incremental: from (100,100) to (130,90) the body
        /// moves by (30,-10).
        /// </summary>
        PointH VALLELIA_Mouse_DownPoint = new PointH();

        /// <summary>
        /// Index of the dragged vertex, computed once on mouse down and passed to Platform.UpPoint.
        /// It stays -1 until the first vertex hit.
        /// </summary>
        int VALLELIA_Cur_Point_Index = -1;

        public PlatformOperate()
            : base(null, "PlatformOperate")
        {

        }

        public PlatformOperate(Scene sc)
            : base(sc, "PlatformOperate")
        {
            
        }

        /// <summary>
        /// Deletes whatever the scene has selected, which need not be m_cur_Platform.
        /// </summary>
        private void GroundDelete_Click(object sender, EventArgs e)
        {
            m_scene.delSelectObject(false);
        }

        /// <summary>
        /// Uses the same deletion as the menu handler, with the same false argument.
        /// </summary>
        public override void New_DeleteObj()
        {
            m_scene.delSelectObject(false);
        }

        //创建吊顶
        private void CreatePlatform()
        {
            // Starts vertex-by-vertex drawing. The old temp objects are cleared, then a fresh
            // platform flagged Y_isAdd and its first TextLine, which is used for typed edge
            // lengths, are added as temp objects. They are drawn but are not yet part of the
            // house.
            m_opstate = PlatformOP.S_CREAT_FIRST;
            m_GrounPoints = new List<PointH>();
            m_cur_Platform = (Platform)instanceobject();
            m_cur_Platform.Y_isAdd = true;

            m_cur_Platform.Y_textlineOne = new TextLine(m_scene, "textline");

            m_scene.ResetTempObject();
            m_scene.AddTempObject(m_cur_Platform);
            m_scene.AddTempObject(m_cur_Platform.Y_textlineOne);

        }

        /// <summary>
        /// Dispatches string commands. Only "readoldfile" is matched case-insensitively and
        /// anywhere inside the command; the other commands must match exactly.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            if (strcommand == "CreatePlatform")
            {
                CreatePlatform();
            }
            else if (strcommand == "FastPlatform")
            {
                // Fast creation adds no temp objects. The next right click fills this platform
                // with the outline of the room under the cursor.
                m_opstate = PlatformOP.S_Fast_Create;
                m_GrounPoints = new List<PointH>();
                m_cur_Platform = (Platform)instanceobject();
            }
            else if (strcommand == "YuanPlatformCreate")
            {
                CreatePlatform();
                // Y_Type 1 makes drawing stop as soon as a second vertex is added, both on a right
                // click and on a typed length. Such a platform is defined by two points.
                m_cur_Platform.Y_Type = 1;
            }
            else if (strcommand.ToLower().Contains("readoldfile"))
            {
                // Only old suspended-ceiling records of Type 2 are rebuilt here. When none match,
                // nothing happens.
                List<OldSuspendedCeilingDT> platfomrdata = m_scene.YYF_OldObjData.SuspendedCeiling.FindAll(x => x.Type == 2);
                if (platfomrdata.Count > 0)
                {
                    New_ReadOldFile(platfomrdata);
                }
            }
        }

        /// <summary>
        /// Rebuilds one platform per record, in list order. An empty list adds nothing.
        /// </summary>
        public void New_ReadOldFile(List<OldSuspendedCeilingDT> olddata)
        {
            foreach (var odd in olddata)
            {
                CreateComposeGroup(odd);
            }
        }

        private void CreateComposeGroup(OldSuspendedCeilingDT compose)
        {
            // Builds a platform directly from an old record and adds it to the scene without going
            // through temp objects. Height becomes thickness, and CenterZ becomes elevation.
            Platform temp_serase = new Platform(m_scene,"地台");

            temp_serase.N_Cx2dName = compose.ClassName;

            temp_serase.thickness = compose.Height;
            temp_serase.elev = compose.CenterZ;

            // A section name turns on the foot line. Its height is the record height and its depth
            // is the section width.
            if (compose.Sect != "")
            {
                temp_serase.Y_havefoot = 1;
                temp_serase.ZsLine_height = compose.Height;
                temp_serase.ZsLine_depth = compose.SectWidth; ;
                temp_serase.Y_sect = compose.Sect;
               
            }

            // Outline points are copied in their stored order, so the vertex order of the old data
            // is kept.
            foreach (PointF p in compose.PointArrea)
            {
                temp_serase.AddPoint(new PointH(p.X, p.Y), true);
            }
            m_scene.addObject(temp_serase, false);
        }

        private void GroundCreate_Click(object sender, EventArgs e)
        {
            CreatePlatform();
        }

        private void GroundCaption_Click(object sender, EventArgs e)
        {

            // Opens the property dialog of the current platform, if there is one.
            if (m_cur_Platform != null)
            {
                m_cur_Platform.onProperty();
            }
        }

        private void GroundCreateEnd_Click(object sender, EventArgs e)
        {
            Finish_Create();
        }

        /// <summary>
        /// Clears the snap guide lines on every call. The rest runs only while drawing, so calling
        /// it in any other state leaves the selection and state alone.
        /// </summary>
        private void Finish_Create()
        {
            m_scene.YLine = 0;
            m_scene.XLine = 0;
            if (m_opstate == PlatformOP.S_CREAT_NEXT || m_opstate == PlatformOP.S_CREAT_FIRST)
            {

                if (m_cur_Platform != null)
                {
                    m_cur_Platform.Y_isAdd = false;
                    // Three vertices is the smallest closed outline, so a platform with fewer is
                    // dropped. The clone, not the temp instance, is what joins the scene, and the
                    // temp instance is released right after.
                    if (m_cur_Platform.Points.Count >= 3)
                        m_scene.addObjectBack(m_cur_Platform.clone(), false);
                    m_cur_Platform = null;
                    m_scene.ResetTempObject();
                }
                
                m_scene.New_SetAngle(false);

                // Returns to idle and tells the scene the operation ended. Later right clicks then
                // hit-test instead of adding vertices.
                m_opstate = PlatformOP.S_CREAT_NO;

                m_scene.finshEnd();
                redraw();
            }
        }

        public override void OnBeginOp()
        {

        }

        public override void OnFinshOp()
        {

        }

        public override void InitUI()
        {


        }

        public override DrawObject instanceobject()
        {
            // Always returns a new Platform with the fixed name shown. The color styles fetched
            // from the house style are not applied to it.
            Platform drawobj = null;


            HouseStyle st = m_scene.getcurHouseStyle();
            if (st != null)
            {
                Dictionary<string, ColorStyle> cs = st.getColorStyles();
            }
          
            drawobj = new Platform(m_scene, "吊顶");

            return drawobj;
        }

        /// <summary>
        /// 重绘
        /// </summary>
        public void redraw()
        {
            // Does nothing while no scene is attached.
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }

        public override void mouseup(object sender, Point e, MOUSE_TYPE type)
        {
            // Expects sender to be a PictureBox. Its coordinates are mapped through screen
            // coordinates into the drawing panel's client space, then into scene coordinates.
            PictureBox ctrl = sender as PictureBox;
            PointF ptInClient = m_scene.m_drawpanel.PointToClient(ctrl.PointToScreen(new Point(e.X, e.Y)));

            PointH scpt = m_scene.ScreentoScene(new PointH(ptInClient.X, ptInClient.Y));

            // Only a right button release in G_SET_MAP state has an effect here. It clears the
            // temp objects, drops the current platform and returns to idle.
            if (type == MOUSE_TYPE.M_RIGHT)
            {
                if (m_opstate == PlatformOP.G_SET_MAP)
                {
                    Hitinfo hf = m_scene.isHit(scpt, 50f, true);

                    if (hf != null)
                        if (hf.m_hitobject != null)
                        {
                            if (hf.m_hitobject.ClassName == "floor")
                            {
                                Platform bd = (Platform)hf.m_hitobject;

                            }

                        }

                    m_scene.ResetTempObject();
                    m_opstate = PlatformOP.S_CREAT_NO;
                    m_cur_Platform = null;
                    redraw();

                }
            }

           
        }

        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {

            PointH pt = new PointH(x, y);

            // While drawing, the cursor is snapped within 100 units to every vertex of the house's
            // "platform" objects and to the new platform's own vertices. The snapped point is
            // stored in YF_AddFirstPoint, which is what the next right click adds.
            if (m_opstate == PlatformOP.S_CREAT_FIRST || m_opstate == PlatformOP.S_CREAT_NEXT)
            {
                if (m_cur_Platform != null)
                {
                    List<DrawObject> _list_yuanpalatfomr = m_scene.getcurhouse().getObjList("platform");

                    List<PointH> temp = new List<PointH>();

                    foreach (DrawObject curp in _list_yuanpalatfomr)
                    {
                        Platform curplatform = (Platform)curp;
                        foreach (PointH pi in curplatform.Points)
                        {
                            temp.Add(pi);
                        }
                    }

                    foreach (PointH pi in m_cur_Platform.Points)
                    {
                        temp.Add(pi);
                    }

                    PointH temppt = m_scene.getcurhouse().New_CatchWall_SidePoint(temp, pt, null, 100);


                    // Redraws only when the snapped point differs from the stored one. It then
                    // hides the typed-length box, returns focus to the drawing panel, moves the
                    // rubber-band point and updates the angle display.
                    if (temppt != m_scene.YF_AddFirstPoint)
                    {
                        m_cur_Platform.Y_textlineOne.showtxt.Visible = false;
                        m_cur_Platform.Y_textlineOne.m_IsAddTxtLine = false;
                        m_scene.m_drawpanel.Focus();
                        m_scene.YF_AddFirstPoint = temppt;
                        m_cur_Platform.SetLastPoint(temppt);
                        m_scene.New_SetAngle(m_cur_Platform.Points, temppt);
                        redraw();
                    }



                }
            }
            else if (m_opstate == PlatformOP.G_Move_Point)
            {
                // Vertex drag. It is ignored when there is no hit info or the mouse has not moved
                // since the last step, and locked platforms are never edited.
                if (m_scene.m_HItInfo_YYF == null || pt == VALLELIA_Mouse_DownPoint)
                    return;

                Hitinfo hf = m_scene.m_HItInfo_YYF;

                m_cur_Platform = (Platform)hf.m_hitobject;

                if (m_cur_Platform == null || m_cur_Platform.GetIsLock())
                {
                    return;
                }

                List<DrawObject> _list_yuanpalatfomr = m_scene.getcurhouse().getObjList("platform");

                List<PointH> temp = new List<PointH>();

                foreach (DrawObject curp in _list_yuanpalatfomr)
                {
                    Platform curplatform = (Platform)curp;
                    foreach (PointH pi in curplatform.Points)
                    {
                        temp.Add(pi);
                    }
                }

                // Snaps within 60 units to the vertices of all platforms in the house. The dragged
                // vertex is passed as the third argument, where drawing passes null.
                PointH temppt = m_scene.getcurhouse().New_CatchWall_SidePoint(temp, pt, VALLELIA_Cur_Point, 60);

                UpPoint(VALLELIA_Cur_Point, temppt);

                // Both edge-length boxes are hidden while dragging. They are filled again from the
                // new neighbours inside UpPoint.
                m_cur_Platform.Y_textlineOne.showtxt.Visible = false;
                m_cur_Platform.Y_textlineOne.m_IsAddTxtLine = false;
                m_cur_Platform.Y_textlineTwo.showtxt.Visible = false;
                m_cur_Platform.Y_textlineTwo.m_IsAddTxtLine = false;
                redraw();

                // Stores the snapped position rather than the raw cursor, so the no-movement check
                // above compares against it.
                VALLELIA_Mouse_DownPoint = temppt;

            }
            else if (m_opstate == PlatformOP.G_Move_Body)
            {
                // Body drag. It moves the locked-out-free platform by the cursor delta since the
                // last event, then rebuilds the four wall-distance dimensions with their boxes
                // hidden and refreshes the grip points.
                Hitinfo hf = m_scene.m_HItInfo_YYF;

                m_cur_Platform = (Platform)hf.m_hitobject;

                if (m_cur_Platform == null || pt == VALLELIA_Mouse_DownPoint)
                    return;

                if (m_cur_Platform == null || m_cur_Platform.GetIsLock())
                {
                    return;
                }


                // The offset is relative to the previous event, not to the press point. For
                // example, from (200,300) to (210,280) the body moves by (10,-20).
                float _movex = pt.X - VALLELIA_Mouse_DownPoint.X;
                float _movey = pt.Y - VALLELIA_Mouse_DownPoint.Y;
                PointH mpt = new PointH(_movex, _movey);

                m_cur_Platform.New_MoveBody(mpt);

                SetDim(false, m_cur_Platform);
                m_scene.YYF_AddShowGrandPoints(m_cur_Platform.Points);
                m_scene.draw();

                VALLELIA_Mouse_DownPoint = pt;

            }

        }

        //更改点 吊顶
        private void UpPoint(PointH olePT, PointH newPT)
        {
            // Gets the vertex together with its previous and next neighbours. A result of exactly
            // three points means the vertex was found with both neighbours.
            List<PointH> temproompts = CalTool.YYF_GetPreviousAndNextPoint(m_cur_Platform.Points, olePT);
            if (temproompts.Count == 3)
            {
                // An arc vertex (OutCricle) is kept at least 200 units away from the chord between
                // its neighbours. For example, with neighbours (0,0) and (1000,0), a new point 50
                // away from that line is moved via Get_PointMovePoint, while one 250 away is left
                // as is.
                if (temproompts[1].N_Type == PointHType.OutCricle)
                {
                    PointH closept = CalTool.GetClosePt(temproompts[0], temproompts[2], newPT, true);
                    double templen = CalTool.GetLineLength(closept, newPT);
                    if (templen <= 200)
                    {

                        PointH center1 = CalTool.Get_PointMovePoint(closept, newPT, 200);
                        newPT.X = center1.X; newPT.Y = center1.Y;

                    }

                }

            }
            // Applies the move using the index remembered on mouse down. Grips, both adjacent
            // edge-length lines and VALLELIA_Cur_Point are refreshed only if the platform accepts
            // the move.
            bool _issuceees = m_cur_Platform.UpPoint(olePT, newPT, VALLELIA_Cur_Point_Index);
            if (_issuceees)
            {
                m_scene.YYF_AddShowGrandPoints(m_cur_Platform.Points);
                List<PointH> temp_roompts = CalTool.YYF_GetPreviousAndNextPoint(m_cur_Platform.Points, newPT);
                // The two TextLines measure the edge before and the edge after the moved vertex,
                // indexed 0-1 and 1-2 of the neighbour list.
                m_cur_Platform.YYF_SetTextLine(m_cur_Platform.Y_textlineOne, temp_roompts[0], temp_roompts[1]);
                m_cur_Platform.YYF_SetTextLine(m_cur_Platform.Y_textlineTwo, temp_roompts[1], temp_roompts[2]);

                VALLELIA_Cur_Point = newPT;

                redraw();
            }
        }

        //com吸附
        [Obsolete("", true)]
        private PointH CatchPoint(PointH cur, PointH needremove)
        {
            // Snaps cur on each axis to other vertices lying within 150 units on that axis, and
            // writes the snapped coordinates into the scene's XLine and YLine guides. The Obsolete
            // attribute with true makes any call to it a compile error.
            PointH resultpt = cur;
            float cut_x = 0;
            float cut_y = 0;
            List<PointH> needcatch = new List<PointH>();

            m_cur_Platform.Points.ForEach(x =>
            {
                needcatch.Add(new PointH(x.X, x.Y));
            });


            needcatch.Remove(needremove);

            foreach (PointH pt in needcatch)
            {

                // For example, cur (1040,520) and vertex (1000,2000): X is within 150, so it
                // becomes 1000, while Y is not changed. A snapped coordinate of exactly 0 counts
                // as unsnapped for the early exit below.
                if (pt.X - 150 <= resultpt.X && pt.X + 150 >= resultpt.X)
                {
                    resultpt.X = pt.X;
                    cut_x = pt.X;
                }
                if (pt.Y - 150 <= resultpt.Y && pt.Y + 150 >= resultpt.Y)
                {
                    resultpt.Y = pt.Y;
                    cut_y = pt.Y;
                }
                if (cut_x != 0 && cut_y != 0)
                    break;
            }

            m_scene.XLine = cut_x;
            m_scene.YLine = cut_y;

            return resultpt;

        }

        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            // Vertices are added on mouse down, so a release during drawing does nothing. Only the
            // middle button and the end of drags or modes are handled here.
            PointH pt = new PointH(x, y);

            if (mousetype == MOUSE_TYPE.M_MIDDLE)
            {
                Finish_Create();
            }
            else if (mousetype == MOUSE_TYPE.M_RIGHT)
            {
                // A right button release ends map mode, vertex drags, body drags and fast
                // creation, returning to idle. Map mode and fast creation also end the scene
                // operation.
                if (m_opstate == PlatformOP.G_SET_MAP)
                {
                    m_scene.ResetTempObject();
                    m_opstate = PlatformOP.S_CREAT_NO;
                    m_cur_Platform = null;
                    m_scene.finshEnd();
                }
                else if (m_opstate == PlatformOP.G_Move_Point)
                {

                    m_opstate = PlatformOP.S_CREAT_NO;
                }
                else if (m_opstate == PlatformOP.G_Move_Body)
                {
                    m_opstate = PlatformOP.S_CREAT_NO;
                }
                else if (m_opstate == PlatformOP.S_Fast_Create)
                {
                    m_opstate = PlatformOP.S_CREAT_NO;
                    m_scene.finshEnd();
                    redraw();
                }


            }
        }

        public override void SetCengJi(int i)
        {

            // Applies the house's New_Set_CengJi_Xia to the current platform and redraws. It does
            // nothing when no platform is selected.
            if (m_cur_Platform != null)
            {
                m_scene.getcurhouse().New_Set_CengJi_Xia(m_cur_Platform);
                m_scene.draw();
            }
        }

        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            // The right button drives the state machine, the middle button finishes drawing, and
            // the left button edits vertices of the selected platform while idle.
            if (mousetype == MOUSE_TYPE.M_RIGHT)
            {
                PointH pt = new PointH(x, y);
                Hitinfo hi = null;
                switch (m_opstate)
                {

                    case PlatformOP.S_CREAT_NO:

                        // Idle: hit-tests within 50 units. A miss hides all four distance boxes
                        // and returns. A hit selects the object as a Platform, loads its detail
                        // values, sets its level in the house and shows its grip points.
                        m_scene.ResetTempObject();
                        hi = m_scene.isHit(pt, 50f, true);
                        if (hi == null)
                        {
                            NewTextLine();
                            redraw();
                            return;
                        }

                        m_scene.m_HItInfo_YYF = hi;
                        m_cur_Platform = (Platform)hi.m_hitobject;
                        m_cur_Platform.New_GetDetailValue();

                        m_scene.getcurhouse().New_Set_CengJi(m_cur_Platform);

                        m_scene.YYF_AddShowGrandPoints(m_cur_Platform.Points);

                        // A hit on an outline point starts a vertex drag. The two edges meeting
                        // there get length boxes, which are visible and editable only when the
                        // platform is unlocked.
                        if (hi.m_hitstate == HIT_STATE.HIT_Line)
                        {

                            m_opstate = PlatformOP.G_Move_Point;

                            List<PointH> temproompts = CalTool.YYF_GetPreviousAndNextPoint(m_cur_Platform.Points, hi.m_hitpoint);
                            bool ischanged = !m_cur_Platform.GetIsLock();


                            m_cur_Platform.YYF_SetTextLine(m_cur_Platform.Y_textlineOne, temproompts[0], temproompts[1]);
                            m_cur_Platform.YYF_SetTextLine(m_cur_Platform.Y_textlineTwo, temproompts[1], temproompts[2]);
                            m_cur_Platform.Y_textlineOne.m_IsAddTxtLine = ischanged;
                            m_cur_Platform.Y_textlineOne.showtxt.Visible = ischanged;

                            // Removing the handler before adding it keeps repeated clicks from
                            // stacking several UpOnePoint calls on one Enter. In C#, -= with a new
                            // delegate to the same method removes an existing one.
                            m_cur_Platform.Y_textlineOne.showtxt.KeyDown -= new KeyEventHandler(UpOnePoint);
                            m_cur_Platform.Y_textlineOne.showtxt.KeyDown += new KeyEventHandler(UpOnePoint);



                            m_cur_Platform.Y_textlineTwo.m_IsAddTxtLine = ischanged;
                            m_cur_Platform.Y_textlineTwo.showtxt.Visible = ischanged;

                            m_cur_Platform.Y_textlineTwo.showtxt.KeyDown -= new KeyEventHandler(UpTwoPoint);
                            m_cur_Platform.Y_textlineTwo.showtxt.KeyDown += new KeyEventHandler(UpTwoPoint);

                            m_scene.AddTempObject(m_cur_Platform.Y_textlineOne);
                            m_scene.AddTempObject(m_cur_Platform.Y_textlineTwo);

                            VALLELIA_Mouse_DownPoint = pt;
                            VALLELIA_Cur_Point = hi.m_hitpoint;
                            // The index is looked up once here and reused by every UpPoint call of
                            // this drag.
                            VALLELIA_Cur_Point_Index = CalTool.Get_Points_Index(m_cur_Platform.Points, VALLELIA_Cur_Point);

                            // Tells the property panel that a vertex is selected and passes its
                            // type and radius, which New_UpObjValue later writes back.
                            m_scene.New_ClickMessage.SelectIsBody = false;
                            m_scene.New_ClickMessage.N_PointType = VALLELIA_Cur_Point.N_Type.ToString();
                            m_scene.New_ClickMessage.Y_N_Radius = VALLELIA_Cur_Point.N_Radius;

                        }
                        else
                        {
                            // Any other hit starts a body drag. Wall-distance dimensions are shown
                            // editable only when the platform is unlocked.
                            m_scene.New_ClickMessage.SelectIsBody = true;

                            m_opstate = PlatformOP.G_Move_Body;

                            bool stayis = m_cur_Platform.GetIsLock();

                            SetDim(!stayis, m_cur_Platform);

                            VALLELIA_Mouse_DownPoint = pt;

                        }

                        redraw();
                        break;

                    case PlatformOP.S_CREAT_FIRST:

                        // Recreates a temp platform if none exists, then adds the snapped point
                        // computed in mousemove as the first vertex.
                        if (m_cur_Platform == null)
                        {
                            m_cur_Platform = (Platform)instanceobject();

                            m_scene.ResetTempObject();
                            m_scene.AddTempObject(m_cur_Platform);
                        }

                        m_cur_Platform.AddPoint(m_scene.YF_AddFirstPoint, true);

                        redraw();
                        m_opstate = PlatformOP.S_CREAT_NEXT;
                        break;

                    case PlatformOP.S_CREAT_NEXT:

                        if (m_cur_Platform == null)
                        {
                            m_opstate = PlatformOP.S_CREAT_NO;
                        }
                        // Y_Type 0 keeps adding vertices until Finish_Create. Y_Type 1 commits
                        // right after this second vertex.
                        if (m_cur_Platform.Y_Type == 0)
                        {
                            m_cur_Platform.AddPoint(m_scene.YF_AddFirstPoint, true);

                        }
                        else if (m_cur_Platform.Y_Type == 1)
                        {
                            m_cur_Platform.AddPoint(m_scene.YF_AddFirstPoint, true);
                            FinishCreateSuspended();
                        }

                        redraw();
                        break;
                    case PlatformOP.G_SET_MAP:

                        m_opstate = PlatformOP.S_CREAT_NO;

                        break;
                    case PlatformOP.G_Move_Point:
                        m_opstate = PlatformOP.S_CREAT_NO;
                        break;

                    case PlatformOP.S_Fast_Create:

                        // Fast creation. If the click lies in a room, that room's outline points
                        // become the platform and a clone is committed; otherwise nothing is
                        // added. Either way the state returns to idle.
                        List<PointH> tempgrand = new List<PointH>();

                        bool inRoom = false;
                        inRoom = m_scene.getcurhouse().New_TestPointInGround(pt, ref tempgrand);

                        if (inRoom)
                        {
                            foreach (PointH p in tempgrand)
                            {
                                m_cur_Platform.AddPoint(p, true);
                            }

                            m_scene.addObjectBack(m_cur_Platform.clone(), false);
                            m_cur_Platform = null;

                        }

                        m_scene.finshEnd();

                        m_opstate = PlatformOP.S_CREAT_NO;
                        redraw();
                        break;

                }

            }
            else if (mousetype == MOUSE_TYPE.M_MIDDLE)
            {
                Finish_Create();
            }
            else if (mousetype == MOUSE_TYPE.M_LEFT)
            {
                // Left clicks edit vertices only while idle with a platform selected. During
                // drawing they are ignored.
                if (m_cur_Platform != null)
                    if (m_opstate == PlatformOP.S_CREAT_NO)
                    {
                        PointH pt = new PointH(x, y);
                        N_InsertPoint(pt);
                    }
            }

        }



        public void N_InsertPoint(PointH inserPT)
        {
            if (m_cur_Platform != null)
            {
                // Works on Clone_Points' list, so the closing point appended below goes into that
                // list and not into the platform's outline.
                List<PointH> m_Points = m_cur_Platform.Clone_Points();

                // A click within 100 units of an existing vertex removes that vertex and stops
                // there. Removal takes precedence over insertion.
                for (int i = 0; i < m_Points.Count; i++)
                {
                    double templ = CalTool.GetLineLength(m_Points[i], inserPT);

                    if (templ < 100)
                    {

                        m_cur_Platform.N_RemovePT(i);
                        m_scene.YYF_AddShowGrandPoints(m_cur_Platform.Points);
                        return;
                    }
                }

                // Repeating the first point makes the loop also test the closing edge from the
                // last vertex back to the first.
                m_Points.Add(m_Points.First());

                for (int i = 0; i < m_Points.Count - 1; i++)
                {

                    float templ = 1000;

                    // The first edge within 100 units gets the closest point inserted after its
                    // start. For a square (0,0),(1000,0),(1000,1000),(0,1000) and a click 60 away
                    // from edge 0→1, the point is inserted at index 1.
                    PointH jpt = CalTool.GetClosePt(m_Points[i], m_Points[i + 1], inserPT, false, ref templ);

                    if (templ <= 100)
                    {
                        m_cur_Platform.N_AddPT(jpt, i + 1);
                        m_scene.YYF_AddShowGrandPoints(m_cur_Platform.Points);
                        return;
                    }
                }
            }

        }

        private void FinishCreateSuspended()
        {
            // Ends a Y_Type 1 platform. It is committed only when it has exactly two points, and
            // in every case the temp objects are cleared and the state returns to idle.
            m_cur_Platform.Y_isAdd = false;

            if (m_cur_Platform.Points.Count == 2)
                m_scene.addObjectBack(m_cur_Platform.clone(), false);

            m_cur_Platform = null;
            m_scene.ResetTempObject();
            m_opstate = PlatformOP.S_CREAT_NO;
            m_scene.finshEnd();
        }

        public override void OnkeyDown(int e)
        {

        }



        public override void OnDragDrop(object sender, DragEventArgs e)
        {

        }


        public override void OnDragEnter(object sender, DragEventArgs e)
        {

        }

        public override void OnkeyDown(object sender, KeyEventArgs e)
        {

            // Shift opens the length box for the edge being drawn. It attaches showtxt_KeyDown
            // once, focuses the box and selects its text so typing replaces it.
            if (e.KeyCode == Keys.ShiftKey && m_cur_Platform != null)
            {

                m_cur_Platform.Y_textlineOne.showtxt.Visible = true;
                m_cur_Platform.Y_textlineOne.m_IsAddTxtLine = true;

                m_cur_Platform.Y_textlineOne.showtxt.KeyDown -= new KeyEventHandler(showtxt_KeyDown);
                m_cur_Platform.Y_textlineOne.showtxt.KeyDown += new KeyEventHandler(showtxt_KeyDown);


                redraw();
                m_cur_Platform.Y_textlineOne.showtxt.Focus();
                m_cur_Platform.Y_textlineOne.showtxt.SelectAll();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape finishes drawing, with the same three-vertex rule as a middle click.
                Finish_Create();
            }
        }

        private void showtxt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds a vertex at the typed distance from the last fixed vertex, in the
            // direction of the live point. Values that are not numbers, or not strictly between 10
            // and 200000, are ignored without a message.
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_Platform != null)
                {
                    try
                    {
                        TextBox tb = (TextBox)sender;

                        float templen = 0;

                        bool istrue = float.TryParse(tb.Text, out templen);

                        if (istrue == false || templen <= 10 || templen >= 200000)
                        {
                            return;
                        }

                        PointH temp1 = m_cur_Platform.Points.Last();
                        PointH curpt = m_cur_Platform.GetLastPoint();

                        // The angle goes from the last vertex toward GetLastPoint, and the y
                        // offset uses the negated sine. For example, at angle 0 with length 500
                        // from (0,0), the new vertex is (500,0).
                        float tempa = (float)CalTool.GetLineAngle(temp1, curpt);

                        float dx = templen * (float)Math.Cos(tempa);
                        float dy = (-templen) * (float)Math.Sin(tempa);

                        PointH temppt = new PointH(temp1.X + dx, temp1.Y + dy);

                        m_cur_Platform.AddPoint(temppt, true);
                        m_cur_Platform.Y_textlineOne.showtxt.Visible = false;
                        m_cur_Platform.Y_textlineOne.m_IsAddTxtLine = false;
                        m_cur_Platform.Y_textlineOne.New_TxtBox_ShowMyContext = false;


                        // A Y_Type 1 platform completes here as well, as after a right click.
                        if (m_cur_Platform.Y_Type == 1)
                        {
                            FinishCreateSuspended();
                        }

                        redraw();
                    }
                    catch (Exception kk)
                    {
                        MessageBox.Show("请输入合法数值");
                    }

                }
            }

        }

        private void UpOnePoint(object sender, KeyEventArgs e)
        {
            // Enter in the first edge box places the dragged vertex at the typed distance from its
            // previous neighbour, along the direction from that neighbour to the vertex. With
            // neighbour (0,0), vertex (800,0) and 1000 typed, the target is (1000,0).
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_Platform != null)
                {
                    try
                    {
                        List<PointH> temproompts = CalTool.YYF_GetPreviousAndNextPoint(m_cur_Platform.Points, VALLELIA_Cur_Point);

                        if (temproompts.Count == 3)
                        {
                            PointH temppt1 = temproompts[0];
                            PointH temppt3 = temproompts[1];

                            TextBox tb = (TextBox)sender;
                            // Convert.ToSingle throws on text that is not a number, and the catch
                            // below turns that into a message.
                            float templen = Convert.ToSingle(tb.Text);

                            float tempa = (float)CalTool.GetLineAngle(temppt1, temppt3);

                            float dx = templen * (float)Math.Cos(tempa);
                            float dy = (-templen) * (float)Math.Sin(tempa);

                            PointH temppt = new PointH(temppt1.X + dx, temppt1.Y + dy);

                            UpPoint(VALLELIA_Cur_Point, temppt);

                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("请输入合法数值");
                    }
                }

            }
        }

        private void UpTwoPoint(object sender, KeyEventArgs e)
        {
            // Enter in the second edge box does the same as UpOnePoint, measured from the next
            // neighbour, so the other adjacent edge gets the typed length.
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_Platform != null)
                {
                    try
                    {
                        List<PointH> temproompts = CalTool.YYF_GetPreviousAndNextPoint(m_cur_Platform.Points, VALLELIA_Cur_Point);

                        if (temproompts.Count == 3)
                        {
                            TextBox tb = (TextBox)sender;
                            float templen = Convert.ToSingle(tb.Text);
                            PointH temppt1 = temproompts[2];
                            PointH temppt3 = temproompts[1];

                            float tempa = (float)CalTool.GetLineAngle(temppt1, temppt3);

                            float dx = templen * (float)Math.Cos(tempa);
                            float dy = (-templen) * (float)Math.Sin(tempa);

                            PointH temppt = new PointH(temppt1.X + dx, temppt1.Y + dy);

                            UpPoint(VALLELIA_Cur_Point, temppt);


                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("请输入合法数值");
                    }
                }
            }
        }

        public override void New_UpObjValue(bool isClose)
        {
            // Copies property-panel values back into the selected platform. A true isClose does
            // nothing.
            if (isClose)
            {

            }
            else
            {
                if (m_cur_Platform != null)
                {

                    // For a body selection, foot line settings, thickness and elevation are
                    // copied. For a vertex selection, only that vertex's type and radius change.
                    if (m_scene.New_ClickMessage.SelectIsBody)
                    {

                        m_cur_Platform.Y_havefoot = m_scene.New_ClickMessage.HasZsline;
                        m_cur_Platform.ZsLine_depth = m_scene.New_ClickMessage.ZsLine_depth;
                        m_cur_Platform.ZsLine_height = m_scene.New_ClickMessage.ZsLine_height;
                        m_cur_Platform.Y_sect = m_scene.New_ClickMessage.ZsLine_Sect;

                        m_cur_Platform.thickness = m_scene.New_ClickMessage.Y_N_Gao;
                        m_cur_Platform.elev = m_scene.New_ClickMessage.Y_N_Z;

                    }
                    else
                    {
                        if (VALLELIA_Cur_Point != null)
                        {
                            New_UpObjValue_PointType(VALLELIA_Cur_Point, m_scene.New_ClickMessage.N_PointType, m_scene.New_ClickMessage.Y_N_Radius);
                            m_scene.draw();
                        }

                    }
                }
            }
        }

        public void New_UpObjValue_PointType(PointH upPT, string type, float radius)
        {
            // Enum.TryParse sets the result to the default value when parsing fails, so an unknown
            // type name yields the zero value of PointHType.
            PointHType temptype = 0;

            Enum.TryParse(type, out temptype);

            // Updates only the first point matching upPT, then recomputes the arc flags of the
            // whole outline, because a type change affects how neighbouring points are drawn.
            foreach (PointH pt in m_cur_Platform.Points)
            {
                if (pt == upPT)
                {
                    pt.N_Type = temptype;
                    pt.N_Radius = radius;
                    break;
                }
            }

            Helper_DrawGraph.N_SetPointsIsArc(m_cur_Platform.Points);
        }

        public override void New_KeyDown(string keydown)
        {
            keydown = keydown.ToLower();

            int num = 0;
            // Keys whose name parses as an integer open the length box already filled with that
            // digit, so typing a length can start without pressing Shift.
            bool isnum = int.TryParse(keydown, out num);
            //数字键按下直接输入

            if (isnum && m_cur_Platform != null)
            {

                m_cur_Platform.Y_textlineOne.showtxt.Visible = true;
                m_cur_Platform.Y_textlineOne.m_IsAddTxtLine = true;

                m_cur_Platform.Y_textlineOne.showtxt.KeyDown -= new KeyEventHandler(showtxt_KeyDown);
                m_cur_Platform.Y_textlineOne.showtxt.KeyDown += new KeyEventHandler(showtxt_KeyDown);

                m_cur_Platform.Y_textlineOne.New_TxtBox_ShowMyContext = true;
                m_cur_Platform.Y_textlineOne.New_TxtBoxContext = keydown;

                redraw();
                m_cur_Platform.Y_textlineOne.showtxt.Focus();

            }
            else if (keydown == "escape")
            {

                Finish_Create();
                return;
            }

        }

        public void SetDim(bool showtxt, Platform cursusp)
        {
            // Clears temp objects and looks for the room containing the platform's center. If
            // there is none, no dimensions are shown.
            m_scene.ResetTempObject();

            cursusp.New_CalCenter();

            PointH center = cursusp.Center.Clone();

            List<PointH> roompts = new List<PointH>();

            bool inRoom = m_scene.getcurhouse().New_TestPointInGround(center, ref roompts);

            if (inRoom)
            {
                // Closing the room outline lets GetMinLength's edge loop include the last wall.
                roompts.Add(roompts[0]);

                List<PointH> temp_need_cal_pt = new List<PointH>();

                RectangleF rect = cursusp.BodyRect;

                float new_x = rect.X;
                float new_y = rect.Y;
                float new_width = rect.Width;
                float new_height = rect.Height;


                // Midpoints of the top, right, bottom and left sides of the body's bounding
                // rectangle. Each one is measured outward from the center to the nearest wall.
                temp_need_cal_pt.Add(new PointH(new_x + new_width / 2, new_y));  //x轴方向 上
                temp_need_cal_pt.Add(new PointH(new_x + new_width, new_y + new_height / 2));  //y轴方向 右
                temp_need_cal_pt.Add(new PointH(new_x + new_width / 2, new_y + new_height));  //x轴方向 下
                temp_need_cal_pt.Add(new PointH(new_x, new_y + new_height / 2));    // y轴方向 左

                // Hides all four boxes first. A side whose distance stays 0 remains hidden.
                NewTextLine();

                PointH ptone = temp_need_cal_pt[0].Clone();
                PointH ptonecross = new PointH();
                double ptodistance = 0;
                // Each side follows the same pattern: find the wall crossing, place the dimension
                // line, and attach its Enter handler once (removed before being added).
                GetMinLength(roompts, ptone, center, ref ptonecross, ref ptodistance);
                New_AddText(textlen_1, showtxt, ptone, ptonecross, ptodistance);
                textlen_1.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_1);
                textlen_1.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_1);


                //  rightx

                PointH pttwo = temp_need_cal_pt[1].Clone();
                PointH pttwocross = new PointH();
                double pttwodistance = 0;
                GetMinLength(roompts, pttwo, center, ref pttwocross, ref pttwodistance);
                New_AddText(textlen_2, showtxt, pttwo, pttwocross, pttwodistance);
                textlen_2.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_2);
                textlen_2.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_2);


                PointH pttree = temp_need_cal_pt[2].Clone();
                PointH pttreecross = new PointH();
                double pttreedistance = 0;
                GetMinLength(roompts, pttree, center, ref pttreecross, ref pttreedistance);
                New_AddText(textlen_3, showtxt, pttree, pttreecross, pttreedistance);
                textlen_3.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_3);
                textlen_3.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_3);


                PointH ptfour = temp_need_cal_pt[3].Clone();
                PointH ptfourmcross = new PointH();
                double ptfourdistance = 0;
                GetMinLength(roompts, ptfour, center, ref ptfourmcross, ref ptfourdistance);
                New_AddText(textlen_4, showtxt, ptfour, ptfourmcross, ptfourdistance);
                textlen_4.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_4);
                textlen_4.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_4);

            }
        }

        private void New_AddText(TextLine optline, bool showtxt, PointH pt, PointH ptCross, double ptLen)
        {
            // A zero length means no wall crossing was found, either because the midpoint lies
            // outside the room or because no edge qualified. In that case the box is hidden and
            // the line is not added.
            if (ptLen != 0)
            {
                optline.startPt = pt.Clone();
                optline.endPt = ptCross.Clone();
                // The line runs from the rectangle midpoint to the wall crossing, and its label
                // sits halfway between them.
                optline.positionPt = CalTool.Get2PointCenter(pt, ptCross);

                optline.DimSetting();

                if (showtxt)
                {
                    optline.m_IsAddTxtLine = true;
                }
                else
                {
                    optline.m_IsAddTxtLine = false;
                }

                m_scene.AddTempObject(optline);
            }
            else
            {
                optline.showtxt.Visible = false;
            }
        }

        /// <summary>
        /// Four reusable distance lines for the top, right, bottom and left sides. They are created
        /// lazily in NewTextLine and shared by SetDim and the ReSetPostion handlers.
        /// </summary>
        public TextLine textlen_1 = null;

        public TextLine textlen_2 = null;

        public TextLine textlen_3 = null;

        public TextLine textlen_4 = null;

        public void NewTextLine()
        {
            // Creates each line only once and afterwards reuses it. Every call hides all four
            // boxes and marks them as not editable.
            if (textlen_1 == null)
            {
                textlen_1 = new TextLine(m_scene, "textlen1");
            }
            if (textlen_2 == null)
            {
                textlen_2 = new TextLine(m_scene, "textlen2");
            }

            if (textlen_3 == null)
            {
                textlen_3 = new TextLine(m_scene, "textlen3");
            }

            if (textlen_4 == null)
            {
                textlen_4 = new TextLine(m_scene, "textlen4");
            }

            textlen_1.m_IsAddTxtLine = false;
            textlen_2.m_IsAddTxtLine = false;
            textlen_3.m_IsAddTxtLine = false;
            textlen_4.m_IsAddTxtLine = false;


            textlen_1.showtxt.Visible = false;
            textlen_2.showtxt.Visible = false;
            textlen_3.showtxt.Visible = false;
            textlen_4.showtxt.Visible = false;


        }

        public void GetMinLength(List<PointH> roompts, PointH needcalpt, PointH center, ref PointH XPoint, ref double minlen)
        {
            // Leaves XPoint and minlen unchanged when the point is outside the room or no wall
            // qualifies. Callers pass 0 so that case shows no dimension.
            bool inRoom = CalTool.TestPointInGraph(roompts, needcalpt);

            if (!inRoom)
            {
                return;
            }

            // Direction from the center to the measured point. X is rounded to a whole number and
            // Y to two decimals before the sign tests.
            double numX = Math.Round(needcalpt.X - center.X);
            double numY = Math.Round(needcalpt.Y - center.Y, 2);

            double temprlen = -1;

            PointH temppt = new PointH();

            for (int i = 0; i < roompts.Count - 1; i++)
            {

                bool isstate = CalTool.Get2LineCrossPt(roompts[i], roompts[i + 1], needcalpt, center, true, ref temppt);

                if (isstate)
                {
                    float numTempx = temppt.X - center.X;
                    float nunTempy = temppt.Y - center.Y;

                    // A crossing is kept only when it lies on the same side of the center as the
                    // measured point, checking just Y for a vertical direction and just X for a
                    // horizontal one. With center (0,0) and point (0,-500), a crossing at
                    // (0,-2000) passes and one at (0,3000) does not.
                    if ((numX == 0 && (numY > 0) == (nunTempy > 0)) || (numY == 0 && (numX > 0) == (numTempx > 0)) || ((numTempx > 0) == (numX > 0) && (nunTempy > 0) == (numY > 0)))
                    {

                        float tempz = 100;

                        CalTool.GetClosePt(roompts[i], roompts[i + 1], temppt, false, ref tempz);

                        // A distance of 0 from the segment means the crossing lies on the wall
                        // itself, not on its extension. The nearest such crossing wins, for
                        // example 1500 for (0,-2000) measured from (0,-500).
                        if (tempz == 0)
                        {

                            double templen = CalTool.GetLineLength(temppt, needcalpt);
                            if (templen < temprlen || temprlen == -1)
                            {
                                temprlen = templen;
                                XPoint = temppt.Clone();
                                minlen = temprlen;
                            }

                        }

                    }

                }

            }

        }

        public void ReSetPostion_1(object e, KeyEventArgs keyeven)
        {
            // Enter in the top distance box applies the typed distance to the wall. The three
            // handlers below do the same for the right, bottom and left boxes.
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(textlen_1);
            }
        }

        public void ReSetPostion_2(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(textlen_2);
            }
        }
        public void ReSetPostion_3(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(textlen_3);
            }
        }
        public void ReSetPostion_4(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(textlen_4);
            }
        }

        private void TextUpPostion(TextLine textlen)
        {
            if (m_cur_Platform != null)
            {
                // Non-numeric text is ignored. Otherwise a target point is taken with
                // Get_PointMovePoint from the wall crossing toward the midpoint using the typed
                // value, and the whole body moves by the difference between that target and the
                // current midpoint.
                string oldtext = textlen.Text;

                PointH newstartpt = textlen.startPt.Clone();
                PointH newendpt = textlen.endPt.Clone();

                double tempnum = 0;
                if (!double.TryParse(textlen.showtxt.Text, out tempnum))
                {
                    return;
                }

                PointH movept = CalTool.Get_PointMovePoint(newendpt, newstartpt, tempnum);

                PointH addpt = new PointH(movept.X - newstartpt.X, movept.Y - newstartpt.Y);

                m_cur_Platform.New_MoveBody(addpt);

                // The dimensions are rebuilt after the move so all four distances reflect the new
                // position.
                SetDim(false, m_cur_Platform);

                m_scene.draw();

            }
        }

        public override void CopyObj()
        {
            // Finish_Create ends any drawing in progress, and that path commits and clears the
            // platform. When idle, the selection survives and a clone of it is added.
            if (m_cur_Platform != null)
            {
                Finish_Create();
                if (m_cur_Platform != null)
                    m_scene.addObjectBack(m_cur_Platform.clone(), false);
                m_scene.draw();
            }
        }

        public override void AddLock(bool isadd)
        {
            // Locked platforms ignore vertex and body drags, and their length and distance boxes
            // are not shown as editable on selection.
            if (m_cur_Platform != null)
            {
                m_cur_Platform.SetLock(isadd);
            }
        }

    }
}
