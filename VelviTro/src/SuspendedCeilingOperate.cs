/*
 * Runs the interactive tool for drawing and editing suspended-ceiling outlines, and branches every
 * mouse and key event on the mode held in m_opstate. Commands or menu clicks start one of three
 * ways of creating a ceiling: a polygon, a two-point type, or a one-click fill of the room or
 * platform under the cursor. Mouse moves snap a preview point into the scene's YF_AddFirstPoint,
 * mouse downs commit that point, and Finish_Create adds a clone of the draft to the scene and
 * returns to idle. In the idle mode a left click hit-tests an existing ceiling and starts dragging
 * either one vertex or the whole body, and shows length boxes whose Enter handlers move the vertex
 * or body. SetDim measures from the edge midpoints of the ceiling's bounding box to the walls of
 * the enclosing room, using four TextLine fields that are shared and reused; old-file records and
 * property-panel values are also written into ceilings here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScenseBase;
using BrileZo;
using PrisaRel;
using DormeRel;

namespace VelviTro
{
    /// <summary>
    /// A new mode added to SuspendedCeilingOP has to be handled in mousemove, mousedown and both
    /// mouseup overloads, because each of them switches on m_opstate on its own.
    /// </summary>
    class SuspendedCeilingOperate : BaseOperate
    {
        /// <summary>
        /// While a ceiling is being created this is a draft that exists only as a temporary object,
        /// and committing it adds a clone, so later changes to this instance do not reach the
        /// committed copy. While editing, it is the scene object returned by the hit test.
        /// </summary>
        private SuspendedCeiling m_cur_SuspendedCeiling = null;
        /// <summary>
        /// S_CREAT_NO is the idle mode, in which a left click selects a ceiling rather than adding
        /// points.
        /// </summary>
        private SuspendedCeilingOP m_opstate = SuspendedCeilingOP.S_CREAT_NO;
        /// <summary>
        /// Replaced with an empty list each time creation starts in CreateSuspendedCeiling.
        /// </summary>
        private List<PointH> m_GrounPoints = new List<PointH>();

        private ToolStripMenuItem m_CtrGroundCreate;
        private ToolStripMenuItem m_CtrGroundEnd;
        private ToolStripMenuItem m_CtrGroundDelete;
        private ToolStripMenuItem m_CtrGroundCaption;
        private ToolStripMenuItem m_CtrtoolStripSeparator1;

        /// <summary>
        /// Deletes whatever the scene currently has selected, making the same call as
        /// New_DeleteObj.
        /// </summary>
        private void GroundDelete_Click(object sender, EventArgs e)
        {
            m_scene.delSelectObject(false);
        }
        /// <summary>
        /// The vertex being edited. Mousedown sets it to the hit point, and UpPoint replaces it
        /// with the new position after each move, so later lookups by value still find the vertex.
        /// </summary>
        PointH YYF_Cur_Point = new PointH();
        /// <summary>
        /// The last mouse position seen during a drag. Body moves use the offset from it and point
        /// drags store the snapped position in it after each step.
        /// </summary>
        PointH YYF_Mouse_DownPoint = new PointH();

        /// <summary>
        /// The position of the edited vertex within Points, passed to SuspendedCeiling.UpPoint. It
        /// stays -1 until a vertex is hit in mousedown.
        /// </summary>
        int YYF_Cur_Point_Index = -1;

        public override void New_DeleteObj()
        {
            m_scene.delSelectObject(false);
        }
        public BrileZo.TextLine textlen_1 = null;
        public BrileZo.TextLine textlen_2 = null;
        public BrileZo.TextLine textlen_3 = null;
        public BrileZo.TextLine textlen_4 = null;
        /// <summary>
        /// Starts a new draft in S_CREAT_FIRST. Resetting the temporary objects first leaves only
        /// the draft and its own length line in the preview. The first point is not taken here:
        /// mousemove keeps YF_AddFirstPoint up to date and the next left click adds it.
        /// </summary>
        private void CreateSuspendedCeiling()
        {
            m_opstate = SuspendedCeilingOP.S_CREAT_FIRST;
            m_GrounPoints = new List<PointH>();
            m_cur_SuspendedCeiling = (SuspendedCeiling)instanceobject();
            m_cur_SuspendedCeiling.Y_isAdd = true;
            m_cur_SuspendedCeiling.Y_textlineOne = new TextLine(m_scene, "textline");
            m_scene.ResetTempObject();
            m_scene.AddTempObject(m_cur_SuspendedCeiling);
            m_scene.AddTempObject(m_cur_SuspendedCeiling.Y_textlineOne);
        }

        /// <summary>
        /// Strings that match no branch are ignored. The last branch matches any command that
        /// contains readoldfile in any letter case.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            if (strcommand == "SuspendedCeilingCreate")
            {
                CreateSuspendedCeiling();
            }
            else if (strcommand == "FastSuspendedCeiling")
            {
                // In fast mode the draft is not added to the temporary objects, so nothing is
                // previewed. The next left click in mousedown fills the draft from the outline
                // under the cursor.
                m_opstate = SuspendedCeilingOP.S_Fast_Create;
                m_cur_SuspendedCeiling = (SuspendedCeiling)instanceobject();
            }
            else if (strcommand == "YuanSuspendedCeilingCreate")
            {
                CreateSuspendedCeiling();
                // Y_Type 1 is the two-point variant: Finish_Create accepts it with two points, and
                // mousedown finishes it as soon as the second point is added.
                m_cur_SuspendedCeiling.Y_Type = 1;
            }
            else if (strcommand.ToLower().Contains("readoldfile"))
            {
                // Only old records whose Type is 1 are imported, and an empty match does nothing.
                List<OldSuspendedCeilingDT> alldata = m_scene.YYF_OldObjData.SuspendedCeiling.FindAll(x => x.Type == 1);

                if (alldata.Count > 0)
                {
                    New_ReadOldFile(alldata);
                }
            }
        }
        /// <summary>
        /// 创建吊顶
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroundCreate_Click(object sender, EventArgs e)
        {
            // Same entry point as the SuspendedCeilingCreate command.
            CreateSuspendedCeiling();
        }
        private void GroundCaption_Click(object sender, EventArgs e)
        {
            // Opens the property view only when a draft or selected ceiling exists.
            if (m_cur_SuspendedCeiling != null)
            {
                m_cur_SuspendedCeiling.onProperty();
            }
        }
        private void GroundCreateEnd_Click(object sender, EventArgs e)
        {
            Finish_Create();

        }
        /// <summary>
        /// Clears the XLine and YLine guides in every case. Everything after that runs only while a
        /// ceiling is being created, so a right click or Escape while dragging or idle changes
        /// neither the mode nor the selection.
        /// </summary>
        private void Finish_Create()
        {
            m_scene.YLine = 0;
            m_scene.XLine = 0;
            if (m_opstate != SuspendedCeilingOP.S_CREAT_NEXT && m_opstate != SuspendedCeilingOP.S_CREAT_FIRST)
            {
                return;
            }
            if (m_cur_SuspendedCeiling != null)
            {
                m_cur_SuspendedCeiling.Y_isAdd = false;
                m_cur_SuspendedCeiling.New_CalCenter();
                // Sets the elevation so the ceiling body ends at the floor height. For example, a
                // floor height of 2800 and a thickness of 100 give an elevation of 2700.
                m_cur_SuspendedCeiling.Y_elev = m_scene.m_floorheigth - m_cur_SuspendedCeiling.thickness;
                if (m_cur_SuspendedCeiling.Y_Type == 1)
                {
                    // Type 1 needs at least two points and other types at least three. A draft
                    // with fewer points is thrown away without being added.
                    if (m_cur_SuspendedCeiling.Points.Count >= 2)
                    {
                        // Arc flags on the points are worked out from the point types before the
                        // copy is made, so the committed clone carries them.
                        Helper_DrawGraph.N_SetPointsIsArc(m_cur_SuspendedCeiling.Points);
                        m_scene.addObjectBack(m_cur_SuspendedCeiling.clone(), false);
                    }
                }
                else
                {
                    if (m_cur_SuspendedCeiling.Points.Count >= 3)
                    {
                        Helper_DrawGraph.N_SetPointsIsArc(m_cur_SuspendedCeiling.Points);

                        m_scene.addObjectBack(m_cur_SuspendedCeiling.clone(), false);
                    }
                }
                // The draft is dropped whether or not it was committed, so the next creation
                // starts from a fresh instance.
                m_cur_SuspendedCeiling = null;
                m_scene.ResetTempObject();
            }

            m_scene.New_SetAngle(false);
            m_opstate = SuspendedCeilingOP.S_CREAT_NO;
            m_scene.finshEnd();
            redraw();

        }


        /// <summary>
        /// No setup or teardown runs when the operation begins or ends. State is reset only through
        /// Finish_Create and the mouse handlers.
        /// </summary>
        public override void OnBeginOp()
        {

        }

        public override void OnFinshOp()
        {

        }
        public override void InitUI()
        {
        }


        /// <summary>
        /// Passes a null scene to the base. The handlers here all use m_scene, so a scene must be
        /// present before they run.
        /// </summary>
        public SuspendedCeilingOperate()
            : base(null, "SuspendedCeilingOperate")
        {

        }
        public SuspendedCeilingOperate(Scene sc)
            : base(sc, "SuspendedCeilingOperate")
        {

        }

        /// <summary>
        /// Returns a new ceiling that is bound to the scene but not yet added to it; callers decide
        /// whether it becomes a temporary object or is committed.
        /// </summary>
        public override DrawObject instanceobject()
        {
            SuspendedCeiling pFloor = null;

            HouseStyle cstype = m_scene.getcurHouseStyle();
            if (cstype != null)
                cstype.getColorStyles();
            pFloor = new SuspendedCeiling(m_scene, "吊顶");
            return pFloor;
        }
        public void redraw()
        {
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }

        /// <summary>
        /// This overload receives coordinates relative to the sending PictureBox. It maps them to
        /// the draw panel through screen coordinates and then into scene space before the hit test.
        /// </summary>
        public override void mouseup(object sender, Point e, MOUSE_TYPE type)
        {
            PictureBox pb = sender as PictureBox;
            PointF p = m_scene.m_drawpanel.PointToClient(pb.PointToScreen(new Point(e.X, e.Y)));
            PointH pp = m_scene.ScreentoScene(new PointH(p.X, p.Y));
            switch (type)
            {
                case MOUSE_TYPE.M_LUP:
                    {
                        switch (m_opstate)
                        {
                            // A left release in G_SET_MAP always clears the temporary objects and
                            // the draft and returns to idle, whatever the hit test found.
                            case SuspendedCeilingOP.G_SET_MAP:
                                {
                                    Hitinfo it = m_scene.isHit(pp, 50, true);
                                    if (it != null)
                                    {
                                        if (it.m_hitobject != null)
                                        {
                                            if (it.m_hitobject.ClassName == "floor")
                                            {
                                                SuspendedCeiling floor = (SuspendedCeiling)it.m_hitobject;
                                            }
                                        }
                                    }
                                    m_scene.ResetTempObject();
                                    m_opstate = SuspendedCeilingOP.S_CREAT_NO;
                                    m_cur_SuspendedCeiling = null;
                                    redraw();
                                }
                                break;
                        }

                    }
                    break;

            }
        }
        /// <summary>
        /// Unlike the PictureBox mouseup, this overload uses x and y as given, with no
        /// screen-to-scene conversion.
        /// </summary>
        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH p = new PointH(x, y);
            if (m_opstate == SuspendedCeilingOP.S_CREAT_FIRST || m_opstate == SuspendedCeilingOP.S_CREAT_NEXT)
            {
                if (m_cur_SuspendedCeiling != null)
                {
                    // Collects snap targets: the draft's own points plus every point of every
                    // ceiling and ceiling hole in the current house. Contains skips values already
                    // in the list, so duplicates are added once.
                    List<PointH> points = new List<PointH>();
                    foreach (PointH item in m_cur_SuspendedCeiling.Points)
                    {
                        if (!points.Contains(item))
                        {
                            points.Add(item);
                        }
                    }
                    if (m_scene.getcurhouse() != null)
                    {
                        List<SuspendedCeiling> allsu = m_scene.getcurhouse().get_All_Suspendedceiling();
                        foreach (SuspendedCeiling su in allsu)
                        {
                            foreach (PointH item in su.Points)
                            {
                                if (!points.Contains(item))
                                {
                                    points.Add(item);
                                }
                            }
                        }
                        List<CeilingHole> holeall = m_scene.getcurhouse().get_All_Hole();
                        foreach (CeilingHole item in holeall)
                        {
                            foreach (PointH item2 in item.Points)
                            {
                                if (!points.Contains(item2))
                                {
                                    points.Add(item2);
                                }
                            }
                        }

                    }
                    // Snaps the cursor to walls or to the collected points within a tolerance of
                    // 100.
                    PointH sidept = m_scene.getcurhouse().New_CatchWall_SidePoint(points, p, null, 100);
                    // Work is done only when the snapped point differs from the current preview,
                    // so a move that snaps to the same spot causes no redraw. The draft's trailing
                    // point follows the cursor through SetLastPoint, which gives the rubber-band
                    // edge.
                    if (sidept != m_scene.YF_AddFirstPoint)
                    {
                        m_cur_SuspendedCeiling.Y_textlineOne.showtxt.Visible = false;//选中状态下不需要显示，
                        m_cur_SuspendedCeiling.Y_textlineOne.m_IsAddTxtLine = false;//不添加按钮
                        m_scene.m_drawpanel.Focus();
                        m_scene.YF_AddFirstPoint = sidept;
                        m_cur_SuspendedCeiling.SetLastPoint(sidept);
                        m_scene.New_SetAngle(m_cur_SuspendedCeiling.Points, sidept);
                        redraw();
                    }
                }
            }
            else if (m_opstate == SuspendedCeilingOP.G_Move_Point)
            {
                // Dragging needs the hit info stored by mousedown, and does nothing while the
                // cursor is still at the last stored position.
                if (m_scene.m_HItInfo_YYF == null || p == YYF_Mouse_DownPoint)
                {
                    return;
                }
                Hitinfo linghitinfor = m_scene.m_HItInfo_YYF;
                m_cur_SuspendedCeiling = (SuspendedCeiling)linghitinfor.m_hitobject;
                // Locked ceilings ignore vertex drags.
                if (m_cur_SuspendedCeiling == null || m_cur_SuspendedCeiling.GetIsLock())
                {
                    return;
                }
                // Snaps with a tolerance of 60, passing the dragged vertex as the third argument.
                PointH needp = m_scene.getcurhouse().New_CatchWall_SidePoint(m_cur_SuspendedCeiling.Points, p, YYF_Cur_Point, 60);
                UpPoint(YYF_Cur_Point, needp);
                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.Visible = false;//选中状态下不需要显示，
                m_cur_SuspendedCeiling.Y_textlineOne.m_IsAddTxtLine = false;//不添加按钮


                m_cur_SuspendedCeiling.Y_textlineTwo.showtxt.Visible = false;//选中状态下不需要显示，
                m_cur_SuspendedCeiling.Y_textlineTwo.m_IsAddTxtLine = false;//不添加按钮


                // Stores the snapped point rather than the raw cursor, so the next check compares
                // the raw cursor with the last snapped position.
                YYF_Mouse_DownPoint = needp;
            }
            else if (m_opstate == SuspendedCeilingOP.G_Move_Body)
            {
                // The body moves by the change since the last event. For example, a last position
                // of (100,200) and a cursor at (130,180) move it by (30,-20).
                if (YYF_Mouse_DownPoint == p || m_cur_SuspendedCeiling == null || m_cur_SuspendedCeiling.GetIsLock())
                {
                    return;
                }
                m_scene.New_ClickMessage.ShowElement = false;
                float xset = p.X - YYF_Mouse_DownPoint.X;
                float yset = p.Y - YYF_Mouse_DownPoint.Y;
                PointH mp = new PointH(xset, yset);

                m_cur_SuspendedCeiling.New_MoveBody(mp);
                // Recomputes the four wall distances with their text boxes hidden while the drag
                // is in progress.
                SetDim(false, m_cur_SuspendedCeiling);
                m_scene.YYF_AddShowGrandPoints(m_cur_SuspendedCeiling.Points);
                YYF_Mouse_DownPoint = p;
                m_scene.draw();
            }
            else if (SuspendedCeilingOP.S_Fast_Create == m_opstate)
            {
                // In fast mode only the preview marker follows the cursor; the outline is chosen
                // on the click.
                m_scene.YF_AddFirstPoint = p;
                m_scene.draw();
            }
        }
        /// <summary>
        /// Moves one vertex to newPT. When the vertex has the OutCricle type and both neighbours
        /// exist, a position within 200 of the closest point on the neighbour line is replaced by
        /// Get_PointMovePoint(xcal, newPT, 200). The caller's newPT object is changed in place.
        /// Only a successful SuspendedCeiling.UpPoint refreshes the handles, the two length lines
        /// and YYF_Cur_Point.
        /// </summary>
        private void UpPoint(PointH olePT, PointH newPT)
        {

            List<PointH> calpts = CalTool.YYF_GetPreviousAndNextPoint(m_cur_SuspendedCeiling.Points, olePT);
            if (calpts.Count == 3)
            {
                if (calpts[1].N_Type == PointHType.OutCricle)
                {
                    PointH xcal = CalTool.GetClosePt(calpts[0], calpts[2], newPT, true);
                    double lengthafter = CalTool.GetLineLength(xcal, newPT);
                    if (lengthafter <= 200)
                    {
                        PointH newpt = CalTool.Get_PointMovePoint(xcal, newPT, 200);
                        newPT.X = newpt.X;
                        newPT.Y = newpt.Y;
                    }
                }
            }
            bool isupsuccessful = m_cur_SuspendedCeiling.UpPoint(olePT, newPT, YYF_Cur_Point_Index);
            if (isupsuccessful)
            {
            
                m_scene.YYF_AddShowGrandPoints(m_cur_SuspendedCeiling.Points);
                // XPTS holds the previous vertex, the moved vertex and the next vertex, so the two
                // lines measure the edges on each side of the moved vertex.
                List<PointH> XPTS = CalTool.YYF_GetPreviousAndNextPoint(m_cur_SuspendedCeiling.Points, newPT);
                m_cur_SuspendedCeiling.VALLELIA_SetTextLine(m_cur_SuspendedCeiling.Y_textlineOne, XPTS[0], XPTS[1]);


                m_cur_SuspendedCeiling.VALLELIA_SetTextLine(m_cur_SuspendedCeiling.Y_textlineTwo, XPTS[1], XPTS[2]);
                YYF_Cur_Point = newPT;
                redraw();
            }
        }
        /// <summary>
        /// Snaps each axis of a copy of cur to any draft vertex within 150 on that axis, and
        /// records the values for the scene's guide lines. The loop stops once both values are
        /// non-zero, so a snap to coordinate 0 counts as not found and the search continues. For
        /// example, cur (1030,480) and vertex (1000,2000) give X 1000 and leave Y at 480.
        /// </summary>
        private PointH CatchPoint(PointH cur)
        {
            PointH p = new PointH(cur.X, cur.Y);


            float resetty = 0;
            float resetx = 0;
            foreach (PointH item in m_cur_SuspendedCeiling.Points)
            {
                if (item.X - 150 <= p.X && item.X + 150 >= p.X)
                {
                    p.X = item.X;
                    resetx = item.X;
                }
                if (item.Y - 150 <= p.Y && item.Y + 150 >= p.Y)
                {
                    p.Y = item.Y;
                    resetty = item.Y;
                }
                if (resetx != 0 && resetty != 0)
                {
                    break;
                }
            }
            m_scene.XLine = resetx;
            m_scene.YLine = resetty;
            return p;
        }
        /// <summary>
        /// Same snapping, but the vertex equal to needremove is taken out of the candidates, and
        /// cur itself is changed because p refers to it rather than to a copy.
        /// </summary>
        private PointH CatchPoint(PointH cur, PointH needremove)
        {
            PointH p = cur;

            float resetty = 0;
            float resetx = 0;
            List<PointH> needcatch = new List<PointH>();
            m_cur_SuspendedCeiling.Points.ForEach(x =>
            {
                needcatch.Add(new PointH(x.X, x.Y));
            });
            // The candidates are new PointH values, so Remove finds the vertex through PointH
            // equality, not by reference.
            needcatch.Remove(needremove);
            foreach (PointH item in needcatch)
            {
                if (item.X - 150 <= p.X && item.X + 150 >= p.X)
                {
                    p.X = item.X;
                    resetx = item.X;
                }
                if (item.Y - 150 <= p.Y && item.Y + 150 >= p.Y)
                {
                    p.Y = item.Y;
                    resetty = item.Y;
                }
                if (resetx != 0 && resetty != 0)
                {
                    break;
                }
            }
            m_scene.XLine = resetx;
            m_scene.YLine = resetty;
            return p;
        }
        /// <summary>
        /// A right release always calls Finish_Create. A left release ends a point or body drag and
        /// returns to idle while keeping the edited ceiling in m_cur_SuspendedCeiling, which
        /// New_UpObjValue and AddLock later use.
        /// </summary>
        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH p = new PointH(x, y);
            switch (mousetype)
            {
                case MOUSE_TYPE.M_RUP:
                    {
                        Finish_Create();
                    }
                    break;
                case MOUSE_TYPE.M_LUP:
                    {
                        switch (m_opstate)
                        {
                            case SuspendedCeilingOP.G_SET_MAP:
                                {
                                    m_scene.ResetTempObject();
                                    m_opstate = SuspendedCeilingOP.S_CREAT_NO;
                                    m_cur_SuspendedCeiling = null;
                                    m_scene.finshEnd();
                                }
                                break;

                            case SuspendedCeilingOP.G_Move_Point:
                            case SuspendedCeilingOP.G_Move_Body:
                                {
                                    m_opstate = SuspendedCeilingOP.S_CREAT_NO;
                                }
                                break;


                            case SuspendedCeilingOP.S_Fast_Create:
                                {
                                    m_opstate = SuspendedCeilingOP.S_CREAT_NO;
                                    // Clears the fast-mode preview marker.
                                    m_scene.YF_AddFirstPoint = null;
                                    m_scene.finshEnd();
                                    redraw();
                                }
                                break;
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Only a left press changes the mode here. A right release finishes creation, and a middle
        /// press on a selected ceiling in idle mode adds or removes a vertex.
        /// </summary>
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            if (mousetype == MOUSE_TYPE.M_LDOWN)
            {
                PointH p = new PointH(x, y);
                Hitinfo hitinfo = null;

                switch (m_opstate)
                {
                    case SuspendedCeilingOP.S_CREAT_NO:
                        {
                            m_scene.ResetTempObject();

                            // Hit test with a tolerance of 50. The class name is compared in lower
                            // case, so any other object counts as a miss.
                            hitinfo = m_scene.isHit(p, 50, true);

                            if (hitinfo == null
                                || hitinfo.m_hitobject.ClassName.ToLower() != "suspendedceiling")
                            {
                                // On a miss, all dimension lines are hidden and the scene leaves
                                // its current operation.
                                NewTextLine();
                                m_scene.finshEnd();
                                redraw();
                                return;
                            }
                            // The stored hit info is what mousemove reads during a vertex drag.
                            m_scene.m_HItInfo_YYF = hitinfo;
                            m_cur_SuspendedCeiling = (SuspendedCeiling)hitinfo.m_hitobject;
                            m_scene.getcurhouse().New_Set_CengJi(m_cur_SuspendedCeiling);
                            m_cur_SuspendedCeiling.New_GetDetailValue();
                            m_scene.YYF_AddShowGrandPoints(m_cur_SuspendedCeiling.Points);
                            // HIT_STATE.ON means a vertex was hit, and starts a vertex drag; any
                            // other hit drags the whole body.
                            if (hitinfo.m_hitstate == HIT_STATE.ON)
                            {
                                m_opstate = SuspendedCeilingOP.G_Move_Point;
                                List<PointH> past = CalTool.YYF_GetPreviousAndNextPoint(m_cur_SuspendedCeiling.Points, hitinfo.m_hitpoint);
                                // Length boxes are editable only when the ceiling is not locked.
                                bool isshowtxt = !m_cur_SuspendedCeiling.GetIsLock();
                                m_cur_SuspendedCeiling.VALLELIA_SetTextLine(m_cur_SuspendedCeiling.Y_textlineOne, past[0], past[1]);



                                m_cur_SuspendedCeiling.VALLELIA_SetTextLine(m_cur_SuspendedCeiling.Y_textlineTwo, past[1], past[2]);


                                m_cur_SuspendedCeiling.Y_textlineOne.m_IsAddTxtLine = isshowtxt;
                                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.Visible = isshowtxt;
                                // Removing before adding keeps a single handler even after the
                                // same ceiling has been selected many times.
                                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.KeyDown -= UpOnePoint;
                                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.KeyDown += UpOnePoint;


                                m_cur_SuspendedCeiling.Y_textlineTwo.m_IsAddTxtLine = isshowtxt;
                                m_cur_SuspendedCeiling.Y_textlineTwo.showtxt.Visible = isshowtxt;
                                m_cur_SuspendedCeiling.Y_textlineTwo.showtxt.KeyDown -= UpTwoPoint;
                                m_cur_SuspendedCeiling.Y_textlineTwo.showtxt.KeyDown += UpTwoPoint;
                                m_scene.AddTempObject(m_cur_SuspendedCeiling.Y_textlineOne);
                                m_scene.AddTempObject(m_cur_SuspendedCeiling.Y_textlineTwo);

                                YYF_Mouse_DownPoint = p;
                                YYF_Cur_Point = hitinfo.m_hitpoint;
                                YYF_Cur_Point_Index = CalTool.Get_Points_Index(m_cur_SuspendedCeiling.Points, YYF_Cur_Point);
                                m_scene.New_ClickMessage.SelectIsBody = false;
                                // These values fill the property panel, and New_UpObjValue reads
                                // them back when the panel applies changes.
                                m_scene.New_ClickMessage.N_PointType = YYF_Cur_Point.N_Type.ToString();
                                m_scene.New_ClickMessage.Y_N_Radius = YYF_Cur_Point.N_Radius;
                            }
                            else
                            {
                                m_scene.New_ClickMessage.SelectIsBody = true;
                                m_opstate = SuspendedCeilingOP.G_Move_Body;
                                YYF_Mouse_DownPoint = p;
                                bool isshowtxt = !m_cur_SuspendedCeiling.GetIsLock();
                                SetDim(isshowtxt, m_cur_SuspendedCeiling);
                            }
                            redraw();
                        }
                        break;
                    case SuspendedCeilingOP.S_CREAT_FIRST:
                        {
                            if (m_cur_SuspendedCeiling == null)
                            {
                                m_cur_SuspendedCeiling = (SuspendedCeiling)instanceobject();
                                m_scene.ResetTempObject();
                                m_scene.AddTempObject(m_cur_SuspendedCeiling);
                            }
                            // Adds the snapped preview point from mousemove, not the raw click
                            // position p.
                            m_cur_SuspendedCeiling.AddPoint(m_scene.YF_AddFirstPoint, true);
                            redraw();
                            m_opstate = SuspendedCeilingOP.S_CREAT_NEXT;
                        }
                        break;
                    case SuspendedCeilingOP.S_CREAT_NEXT:
                        {
                            if (m_cur_SuspendedCeiling == null)
                                m_opstate = SuspendedCeilingOP.S_CREAT_NO;
                            // Type 0 passes the point through OrathPoint before adding it and
                            // keeps collecting points until Finish_Create. Type 1 finishes as soon
                            // as its second point is added.
                            if (m_cur_SuspendedCeiling.Y_Type == 0)
                            {
                                m_cur_SuspendedCeiling.OrathPoint(m_scene.YF_AddFirstPoint);
                                m_cur_SuspendedCeiling.AddPoint(m_scene.YF_AddFirstPoint, true);
                            }
                            else if (m_cur_SuspendedCeiling.Y_Type == 1)
                            {

                                m_cur_SuspendedCeiling.AddPoint(m_scene.YF_AddFirstPoint, true);
                                Finish_Create();
                            }

                            redraw();
                        }
                        break;
                    case SuspendedCeilingOP.G_SET_MAP:
                        {
                            m_opstate = SuspendedCeilingOP.S_CREAT_NO;
                        }
                        break;
                    case SuspendedCeilingOP.G_Move_Point:
                        {
                            m_opstate = SuspendedCeilingOP.S_CREAT_NO;
                        }
                        break;

                    case SuspendedCeilingOP.S_Fast_Create:
                        {
                            // Looks for a platform outline containing the click first, then for a
                            // ground outline. The outline points found become the ceiling, which
                            // is committed at once. A click inside neither just ends fast mode.
                            List<PointH> addpts = new List<PointH>();
                            bool ishas = m_scene.getcurhouse().New_TestPointInPlatform(p, ref addpts);
                            if (!ishas)
                            {
                                ishas = m_scene.getcurhouse().New_TestPointInGround(p, ref addpts);
                            }
                            if (ishas)
                            {
                                foreach (PointH item in addpts)
                                {
                                    m_cur_SuspendedCeiling.AddPoint(item, true);
                                }
                                m_cur_SuspendedCeiling.Y_elev = m_scene.m_floorheigth - m_cur_SuspendedCeiling.thickness;
                                m_scene.addObjectBack(m_cur_SuspendedCeiling.clone(), false);
                                m_cur_SuspendedCeiling = null;
                            }
                            m_scene.finshEnd();
                            m_opstate = SuspendedCeilingOP.S_CREAT_NO;

                            redraw();
                        }
                        break;
                }

            }
            else if (mousetype == MOUSE_TYPE.M_RUP)
            {
                Finish_Create();
            }
            else if (mousetype == MOUSE_TYPE.M_NDOWN)
            {
                // Only a selected ceiling in idle mode takes a vertex insert or removal.
                if (m_cur_SuspendedCeiling != null
                    && m_opstate == SuspendedCeilingOP.S_CREAT_NO)
                {
                    PointH inserPT = new PointH(x, y);
                    N_InsertPoint(inserPT);
                }
            }
        }

        /// <summary>
        /// A middle click within 100 of an existing vertex removes that vertex; otherwise a click
        /// within 100 of an edge inserts the point GetClosePt returns on that edge, directly after
        /// the edge's start vertex. The first match found wins. For example, with vertices (0,0),
        /// (1000,0) and (1000,1000), a click at (500,40) is inserted at index 1.
        /// </summary>
        public void N_InsertPoint(PointH inserPT)
        {
            if (m_cur_SuspendedCeiling != null)
            {
                // Works on a copy of the points, so the removal or insert does not disturb the
                // loop that is reading them.
                List<PointH> ps = m_cur_SuspendedCeiling.Clone_Points();
                for (int i = 0; i < ps.Count; i++)
                {
                    double length = CalTool.GetLineLength(ps[i], inserPT);
                    if (length < 100)
                    {
                        m_cur_SuspendedCeiling.N_RemovePT(i);
                        m_scene.YYF_AddShowGrandPoints(m_cur_SuspendedCeiling.Points);
                        return;
                    }
                }
                // Appending the first point again adds the closing edge from the last vertex back
                // to the first.
                ps.Add(ps.First());
                for (int i = 0; i < ps.Count - 1; i++)
                {
                    float distance = 1000;
                    PointH ptcal = CalTool.GetClosePt(ps[i], ps[i + 1], inserPT, false, ref distance);
                    if (distance <= 100)
                    {
                        m_cur_SuspendedCeiling.N_AddPT(ptcal, i + 1);
                        m_scene.YYF_AddShowGrandPoints(m_cur_SuspendedCeiling.Points);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Commit path for a type 1 ceiling after a typed length. It adds the ceiling only when
        /// there are exactly two points and leaves the redraw to the caller.
        /// </summary>
        private void FinishCreateSuspended()
        {
            m_cur_SuspendedCeiling.Y_isAdd = false;
            m_cur_SuspendedCeiling.New_CalCenter();
            m_cur_SuspendedCeiling.Y_elev = m_scene.m_floorheigth - m_cur_SuspendedCeiling.thickness;
            if (m_cur_SuspendedCeiling.Points.Count == 2)//只有两个点时创建吊顶，添加到场景上
            {
                Helper_DrawGraph.N_SetPointsIsArc(m_cur_SuspendedCeiling.Points);
                m_scene.addObjectBack(m_cur_SuspendedCeiling.clone(), false);
            }
            m_cur_SuspendedCeiling = null;
            m_scene.ResetTempObject();
            m_scene.New_SetAngle(false);
            m_opstate = SuspendedCeilingOP.S_CREAT_NO;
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

        /// <summary>
        /// Shift opens the first length box for typing, focused with its text selected. Escape
        /// finishes creation.
        /// </summary>
        public override void OnkeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey && m_cur_SuspendedCeiling != null)
            {
                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.Visible = true;
                m_cur_SuspendedCeiling.Y_textlineOne.m_IsAddTxtLine = true;
                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.KeyDown -= showtxt_KeyDown;
                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.KeyDown += showtxt_KeyDown;
                redraw();
                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.Focus();
                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.SelectAll();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Finish_Create();
            }
        }
        /// <summary>
        /// Enter adds a point at the typed distance from the last added point, in the direction of
        /// the rubber-band point. Values that fail to parse, or fall outside the range strictly
        /// between 10 and 200000, are ignored with no message.
        /// </summary>
        private void showtxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_SuspendedCeiling != null)
                {
                    try
                    {
                        TextBox txt = (TextBox)sender;
                        float txtlen = 0;
                        bool istrue = float.TryParse(txt.Text, out txtlen);
                        if (!istrue
                            || txtlen <= 10
                            || txtlen >= 200000)
                        {
                            return;
                        }
                        PointH p1 = m_cur_SuspendedCeiling.Points.Last();
                        PointH p0 = m_cur_SuspendedCeiling.GetLastPoint();
                        // p1 is the last entry in Points and p0 is the trailing point that
                        // mousemove sets through SetLastPoint. With an angle of 0 and a length of
                        // 1000 the new point is (p1.X+1000, p1.Y).
                        float jiao = (float)CalTool.GetLineAngle(p1, p0);
                        float sx = txtlen * (float)Math.Cos(jiao);
                        float sy = -txtlen * (float)Math.Sin(jiao);
                        PointH addp = new PointH(p1.X + sx, p1.Y + sy);
                        m_cur_SuspendedCeiling.AddPoint(addp, true);
                        m_cur_SuspendedCeiling.Y_textlineOne.showtxt.Visible = false;
                        m_cur_SuspendedCeiling.Y_textlineOne.m_IsAddTxtLine = false;
                        m_cur_SuspendedCeiling.Y_textlineOne.New_TxtBox_ShowMyContext = false;
                        // A type 1 ceiling is complete after one typed length.
                        if (m_cur_SuspendedCeiling.Y_Type == 1)
                        {
                            FinishCreateSuspended();
                        }
                        redraw();

                    }
                    catch (Exception)
                    {
                        MessageBox.Show("请输入合法数值");

                    }
                }
            }
        }
        /// <summary>
        /// Enter in the first length box sets the length of the edge from the previous vertex to
        /// the edited vertex. The edited vertex is placed that far from the previous vertex, along
        /// the angle from the previous vertex to it. Text that Convert.ToSingle rejects shows a
        /// message, and there is no range check here.
        /// </summary>
        private void UpOnePoint(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_SuspendedCeiling != null)
                {
                    try
                    {
                        List<PointH> staorpt = CalTool.YYF_GetPreviousAndNextPoint(m_cur_SuspendedCeiling.Points, YYF_Cur_Point);
                        if (staorpt.Count == 3)
                        {
                            PointH p0 = staorpt[0];
                            PointH p1 = staorpt[1];
                            TextBox txt = (TextBox)sender;
                            float txtlen = Convert.ToSingle(txt.Text);
                            float jiao = (float)CalTool.GetLineAngle(p0, p1);
                            float sx = txtlen * (float)Math.Cos(jiao);
                            float sy = -txtlen * (float)Math.Sin(jiao);
                            PointH addp = new PointH(p0.X + sx, p0.Y + sy);
                            UpPoint(YYF_Cur_Point, addp);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("请输入合法数值");

                    }
                }
            }
        }
        /// <summary>
        /// Enter in the second length box sets the length of the edge to the next vertex. The
        /// edited vertex is placed that far from the next vertex, along the angle from the next
        /// vertex back to it.
        /// </summary>
        private void UpTwoPoint(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_SuspendedCeiling != null)
                {
                    try
                    {
                        List<PointH> staorpt = CalTool.YYF_GetPreviousAndNextPoint(m_cur_SuspendedCeiling.Points, YYF_Cur_Point);
                        if (staorpt.Count == 3)
                        {
                            TextBox txt = (TextBox)sender;
                            float txtlen = Convert.ToSingle(txt.Text);
                            PointH p1 = staorpt[2];
                            PointH p0 = staorpt[1];
                            float jiao = (float)CalTool.GetLineAngle(p1, p0);
                            float sx = txtlen * (float)Math.Cos(jiao);
                            float sy = -txtlen * (float)Math.Sin(jiao);
                            PointH addp = new PointH(p1.X + sx, p1.Y + sy);
                            UpPoint(YYF_Cur_Point, addp);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("请输入合法数值");

                    }
                }
            }
        }

        /// <summary>
        /// Nothing happens when isClose is true. When the body was selected, the decorative-line
        /// settings, thickness and elevation are copied from the panel; otherwise the panel's point
        /// type and radius are applied to the edited vertex.
        /// </summary>
        public override void New_UpObjValue(bool isClose)
        {
            if (isClose)
            {
            }
            else
            {
                if (m_cur_SuspendedCeiling != null)
                {
                    if (m_scene.New_ClickMessage.SelectIsBody)
                    {
                        m_cur_SuspendedCeiling.Y_HasZsline = m_scene.New_ClickMessage.HasZsline;
                        m_cur_SuspendedCeiling.ZsLine_depth = m_scene.New_ClickMessage.ZsLine_depth;
                        m_cur_SuspendedCeiling.ZsLine_height = m_scene.New_ClickMessage.ZsLine_height;
                        m_cur_SuspendedCeiling.ZsLine_HasLight = m_scene.New_ClickMessage.ZsLine_HasLight;
                        m_cur_SuspendedCeiling.Y_sect = m_scene.New_ClickMessage.ZsLine_Sect;

                        m_cur_SuspendedCeiling.Y_thickness = m_scene.New_ClickMessage.Y_N_Gao;
                        m_cur_SuspendedCeiling.Y_elev = m_scene.New_ClickMessage.Y_N_Z;
                    }
                    else
                    {
                        if (YYF_Cur_Point != null)
                        {
                            New_UpObjValue_PointType(YYF_Cur_Point, m_scene.New_ClickMessage.N_PointType, m_scene.New_ClickMessage.Y_N_Radius);
                            m_scene.draw();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// If the type string does not parse, Enum.TryParse leaves cur_type at the enum's default
        /// value, and that value is still applied. Only the first vertex equal to upPT is changed,
        /// and arc flags are recalculated afterwards.
        /// </summary>
        public void New_UpObjValue_PointType(PointH upPT, string type, float radius)
        {
            PointHType cur_type;
            Enum.TryParse(type, out cur_type);
            foreach (PointH item in m_cur_SuspendedCeiling.Points)
            {
                if (item == upPT)
                {
                    item.N_Type = cur_type;
                    item.N_Radius = radius;
                    Helper_DrawGraph.N_SetPointsIsArc(m_cur_SuspendedCeiling.Points);
                    break;
                }
            }
        }

        /// <summary>
        /// A numeric key string opens the first length box already filled with that text and wired
        /// to showtxt_KeyDown, so Enter then adds the point. The string "escape" finishes creation.
        /// </summary>
        public override void New_KeyDown(string keydown)
        {
            keydown = keydown.ToLower();
            int result = 0;
            bool isint = int.TryParse(keydown, out result);
            if (isint && m_cur_SuspendedCeiling != null)
            {
                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.Visible = true;
                m_cur_SuspendedCeiling.Y_textlineOne.m_IsAddTxtLine = true;
                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.KeyDown -= showtxt_KeyDown;
                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.KeyDown += showtxt_KeyDown;
                m_cur_SuspendedCeiling.Y_textlineOne.New_TxtBox_ShowMyContext = true;
                m_cur_SuspendedCeiling.Y_textlineOne.New_TxtBoxContext = keydown;
                redraw();
                m_cur_SuspendedCeiling.Y_textlineOne.showtxt.Focus();
            }
            if (keydown == "escape")
            {
                Finish_Create();
            }
        }
        /// <summary>
        /// Shows the distances from the ceiling's bounding-box edge midpoints to the walls of the
        /// room that contains its center. Temporary objects are cleared first, so when no room
        /// contains the center, no dimensions or handles remain.
        /// </summary>
        public void SetDim(bool showtxt, SuspendedCeiling cursusp)
        {
            m_scene.ResetTempObject();
            cursusp.New_CalCenter();
            PointH center = cursusp.Center.Clone();
            List<PointH> roompts = new List<PointH>();
            bool hasroom = m_scene.getcurhouse().New_TestPointInGround(center, ref roompts);
            if (hasroom)
            {
                // Repeating the first point closes the room outline, so the last wall segment is
                // tested as well.
                roompts.Add(roompts[0]);
                List<PointH> midpori = new List<PointH>();
                RectangleF rectt = cursusp.BodyRect;
                float x = rectt.X;
                float y = rectt.Y;
                float width = rectt.Width;
                float height = rectt.Height;
                midpori.Add(new PointH(x + width / 2, y));
                midpori.Add(new PointH(x + width, y + height / 2));
                midpori.Add(new PointH(x + width / 2, y + height));
                midpori.Add(new PointH(x, y + height / 2));



                // All four lines are hidden first, and only lines that find a wall crossing are
                // shown again.
                NewTextLine();
                {
                    PointH ptdim1 = midpori[0].Clone();//方向上该点离墙体中线middcalpt 最近
                    PointH crossptdim1 = new PointH();//离middcalpt 最近的离墙体中线交点
                    double mincurlen = 0;
                    GetMinLength(roompts, ptdim1, center, ref crossptdim1, ref mincurlen);
                    New_AddText(textlen_1, showtxt, ptdim1, crossptdim1, mincurlen);

                    textlen_1.showtxt.KeyUp -= ReSetPostion_1;
                    textlen_1.showtxt.KeyUp += ReSetPostion_1;
                }




                {
                    PointH ptdim2 = midpori[1].Clone();//方向上该点离墙体中线middcalpt 最近
                    PointH crossptdim2 = new PointH();//离middcalpt 最近的离墙体中线交点
                    double mincurlen = 0;
                    GetMinLength(roompts, ptdim2, center, ref crossptdim2, ref mincurlen);
                    New_AddText(textlen_2, showtxt, ptdim2, crossptdim2, mincurlen);
                    textlen_2.showtxt.KeyUp -= ReSetPostion_2;
                    textlen_2.showtxt.KeyUp += ReSetPostion_2;


                }




                {

                    PointH ptdim3 = midpori[2].Clone();//方向上该点离墙体中线middcalpt 最近
                    PointH crossptdim3 = new PointH();//离middcalpt 最近的离墙体中线交点
                    double mincurlen = 0;
                    GetMinLength(roompts, ptdim3, center, ref crossptdim3, ref mincurlen);
                    New_AddText(textlen_3, showtxt, ptdim3, crossptdim3, mincurlen);
                    textlen_3.showtxt.KeyUp -= ReSetPostion_3;
                    textlen_3.showtxt.KeyUp += ReSetPostion_3;
                }



                {
                    PointH ptdim4 = midpori[3].Clone();//方向上该点离墙体中线middcalpt 最近
                    PointH crossptdim4 = new PointH();//离middcalpt 最近的离墙体中线交点
                    double mincurlen = 0;
                    GetMinLength(roompts, ptdim4, center, ref crossptdim4, ref mincurlen);
                    New_AddText(textlen_4, showtxt, ptdim4, crossptdim4, mincurlen);
                    textlen_4.showtxt.KeyUp -= ReSetPostion_4;
                    textlen_4.showtxt.KeyUp += ReSetPostion_4;
                }
            }
        }

        /// <summary>
        /// A zero ptLen means GetMinLength found no crossing: the box is hidden and the line is not
        /// added to the temporary objects. Otherwise the line runs from the edge midpoint to the
        /// wall crossing, with its label at their center.
        /// </summary>
        private void New_AddText(BrileZo.TextLine optline, bool showtxt, PointH pt, PointH ptCross, double ptLen)
        {
            if (ptLen != 0)
            {
                optline.startPt = pt.Clone();
                optline.endPt = ptCross.Clone();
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
        /// Creates the four dimension lines only when they are null, and then hides all of them.
        /// Lines created earlier keep their handlers and positions.
        /// </summary>
        public void NewTextLine()
        {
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
        /// <summary>
        /// Returns nothing unless needcalpt lies inside the room. For each wall segment it takes
        /// the crossing of the line through center and needcalpt, keeps only crossings on the same
        /// side of center as needcalpt that lie on the segment, and returns the one nearest
        /// needcalpt. When nothing qualifies, XPoint and minlen keep the caller's values.
        /// </summary>
        public void GetMinLength(List<PointH> roompts, PointH needcalpt, PointH center, ref PointH XPoint, ref double minlen)
        {
            bool iscal = CalTool.TestPointInGraph(roompts, needcalpt);
            if (!iscal)
            {
                return;
            }
            // The x difference is rounded to whole units and the y difference to two decimals.
            double cha_x = Math.Round(needcalpt.X - center.X);
            double cha_y = Math.Round(needcalpt.Y - center.Y, 2);
            double curlen = -1;
            PointH p2 = new PointH();
            for (int j = 0; j < roompts.Count - 1; j++)
            {
                bool ist = CalTool.Get2LineCrossPt(roompts[j], roompts[j + 1], needcalpt, center, true, ref p2);
                if (ist)
                {
                    float x2 = p2.X - center.X;
                    float y2 = p2.Y - center.Y;
                    //cha_x，计算出的值，x2,y2实际值，同在x正方向上或者x负方向上
                    if ((cha_x == 0 && (cha_y > 0) == (y2 > 0)) || (cha_y == 0 && (cha_x > 0) == (x2 > 0))
                        || (x2 > 0 == (cha_x > 0) && y2 > 0 == (cha_y > 0)))
                    {
                        float distance = 100;
                        CalTool.GetClosePt(roompts[j], roompts[j + 1], p2, false, ref distance);
                        // A distance of exactly 0 from the segment means the crossing lies on it
                        // rather than on the segment's extension.
                        if (distance == 0)
                        {
                            double len = CalTool.GetLineLength(p2, needcalpt);
                            if (len < curlen || curlen == -1)
                            {
                                curlen = len;
                                minlen = curlen;
                                XPoint = p2.Clone();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Enter in dimension box 1 moves the ceiling to the typed distance; boxes 2 to 4 below
        /// work the same way.
        /// </summary>
        public void ReSetPostion_1(object e, KeyEventArgs keyeven)
        {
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

        /// <summary>
        /// Moves the whole ceiling by calpt minus startpt, so the edge midpoint lands on the point
        /// Get_PointMovePoint gives for the typed length from the wall crossing. The dimensions are
        /// then rebuilt with their boxes hidden.
        /// </summary>
        private void TextUpPostion(TextLine textlen)
        {

            if (m_cur_SuspendedCeiling != null)
            {
                string txtlen = textlen.Text;
                PointH startpt = textlen.startPt.Clone();
                PointH endpt = textlen.endPt.Clone();

                // A non-numeric entry is ignored and nothing moves.
                double newlen;
                if (!double.TryParse(textlen.showtxt.Text, out newlen))
                {
                    return;
                }
                PointH calpt = CalTool.Get_PointMovePoint(endpt, startpt, newlen);
                PointH cha = new PointH(calpt.X - startpt.X, calpt.Y - startpt.Y);
                m_cur_SuspendedCeiling.New_MoveBody(cha);
                SetDim(false, m_cur_SuspendedCeiling);
                m_scene.draw();
            }
        }


        /// <summary>
        /// Creates one ceiling for each record, in list order.
        /// </summary>
        public void New_ReadOldFile(List<OldSuspendedCeilingDT> olddata)
        {
            foreach (OldSuspendedCeilingDT item in olddata)
            {
                CreateComposeGroup(item);
            }
        }
        /// <summary>
        /// A non-empty Sect turns on the decorative line, with Height as its height. Height also
        /// becomes the thickness and CenterZ the elevation. Arc records with R above 0 become type
        /// 1 ceilings made of the first point and a point R to its right; for example, (500,500)
        /// with R 300 adds (800,500). Arc records with R at or below 0 add nothing.
        /// </summary>
        public void CreateComposeGroup(OldSuspendedCeilingDT compose)
        {
            SuspendedCeiling suspend = new SuspendedCeiling(m_scene, "吊顶");

            suspend.N_Cx2dName = compose.ClassName;
            if (compose.Sect != "")
            {
                suspend.Y_HasZsline = 1;
                suspend.ZsLine_height = compose.Height;
                suspend.ZsLine_depth = compose.SectWidth;//注意此处R的宽度实际为SectWidth
                suspend.Y_sect = compose.Sect;
            }
            suspend.Y_thickness = compose.Height;
            suspend.Y_elev = compose.CenterZ;
            if (compose.IsArc)
            {
                if (compose.R > 0)
                {
                    suspend.Y_Type = 1;
                    PointH p1 = new PointH(compose.PointArrea[0].X, compose.PointArrea[0].Y);
                    PointH p2 = new PointH(p1.X + compose.R, p1.Y);
                    suspend.AddPoint(p1, true);
                    suspend.AddPoint(p2, true);
                    m_scene.addObject(suspend, false);
                }
            }
            else
            {
                foreach (PointF p2 in compose.PointArrea)
                {
                    suspend.AddPoint(new PointH(p2.X, p2.Y), true);
                }
                m_scene.addObject(suspend, false);
            }
        }

        /// <summary>
        /// Passes the selected ceiling to the house's New_Set_CengJi_Xia and redraws; without a
        /// selection nothing happens.
        /// </summary>
        public override void SetCengJi(int i)
        {
            if (m_cur_SuspendedCeiling != null)
            {
                m_scene.getcurhouse().New_Set_CengJi_Xia(m_cur_SuspendedCeiling);
                m_scene.draw();
            }
        }
        /// <summary>
        /// A locked ceiling is skipped by the drag branches of mousemove and gets read-only length
        /// boxes when selected in mousedown.
        /// </summary>
        public override void AddLock(bool isadd)
        {
            if (m_cur_SuspendedCeiling != null)
            {
                m_cur_SuspendedCeiling.SetLock(isadd);
            }
        }
    }
}
