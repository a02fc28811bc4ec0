/*
 * Drives interactive editing of decorative rib outlines in a scene. Ribs can be drawn point by
 * point or created in one click from a room outline, then selected, moved by a single vertex or as
 * a whole, given new or fewer vertices, and set to exact lengths and wall distances typed by the
 * user. The scene's mouse and key callbacks read and switch the m_opstate field, and every handler
 * shares m_cur_DecorativeRib, which holds the rib being drawn or the last one selected. Finished
 * ribs go to the scene as clones, so the working instance can be dropped afterwards. Ribs can also
 * be built from legacy suspended ceiling records.
 */
using ScenseBase;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using PrisaRel;
using VelviTro;
using BrileZo;

namespace ZalreTix
{
    /// <summary>
    /// Operation handler registered under the name DecorativeRibOperate; the scene calls its
    /// overrides, and this instance keeps the editing state between those calls.
    /// </summary>
    class DecorativeRibOperate : BaseOperate
    {

        /// <summary>
        /// Rib being drawn, or the rib picked by the last idle mousedown. It stays set after a
        /// selection so that right click, property edits, level and lock calls can act on it.
        /// Finish_Create, a successful fast create and the G_SET_MAP exit set it back to null.
        /// </summary>
        private DecorativeRib m_cur_DecorativeRib = null;
        /// <summary>
        /// Current mode. S_CREAT_NO is idle and selecting. S_CREAT_FIRST waits for the first vertex
        /// and S_CREAT_NEXT for later ones. G_Move_Point and G_Move_Body are drags that mousedown
        /// starts and mouseup ends. S_Fast_Create waits for one click inside an outline.
        /// </summary>
        private DecorativeRibOP m_opstate = DecorativeRibOP.S_CREAT_NO;
        /// <summary>
        /// Replaced with an empty list each time CreateSuspendedCeiling starts a new drawing.
        /// </summary>
        private List<PointH> m_GrounPoints = new List<PointH>();

        /// <summary>
        /// Pointer position from the previous drag step. Body moves use the difference from it, so
        /// it is advanced after every move.
        /// </summary>
        private PointH YYF_Mouse_DownPoint = new PointH();
        /// <summary>
        /// Vertex currently being edited. UpPoint replaces it with the moved point, so later
        /// keyboard edits still find it in the outline.
        /// </summary>
        private PointH YYF_Cur_Point = new PointH();
        /// <summary>
        /// Position of YYF_Cur_Point in the rib's point list, which is passed to the rib's UpPoint
        /// on each move; -1 until a vertex is picked.
        /// </summary>
        private int YYF_Cur_Point_Index = -1;

        /// <summary>
        /// Four distance dimensions that NewTextLine creates on first use. SetDim fills them from
        /// the top, right, bottom and left edge midpoints of the rib's bounding box, in that order.
        /// </summary>
        public TextLine textlen_1 = null;
        public TextLine textlen_2 = null;
        public TextLine textlen_3 = null;
        public TextLine textlen_4 = null;

        private ToolStripMenuItem m_CtrGroundCreate;
        private ToolStripMenuItem m_CtrGroundEnd;
        private ToolStripMenuItem m_CtrGroundDelete;
        private ToolStripMenuItem m_CtrGroundCaption;
        private ToolStripMenuItem m_CtrtoolStripSeparator1;



        /// <summary>
        /// Both this handler and New_DeleteObj forward to the scene's delSelectObject with the same
        /// false argument.
        /// </summary>
        private void GroundDelete_Click(object sender, EventArgs e)
        { m_scene.delSelectObject(false); }

        public override void New_DeleteObj()
        {

            m_scene.delSelectObject(false);
        }

        /// <summary>
        /// Starts point-by-point drawing. A fresh rib, flagged as still being added and not
        /// finished and given its own length text line, replaces every temporary object, so only
        /// the new rib and its text line are previewed. The next left mousedown then adds the
        /// snapped point held in the scene.
        /// </summary>
        void CreateSuspendedCeiling()
        {
            m_opstate = DecorativeRibOP.S_CREAT_FIRST;
            m_GrounPoints = new List<PointH>();
            m_cur_DecorativeRib = (DecorativeRib)instanceobject();
            m_cur_DecorativeRib.Y_isAdd = true;
            m_cur_DecorativeRib.finsh = false;
            m_cur_DecorativeRib.Y_textlineOne = new TextLine(m_scene, "textline");
            m_scene.ResetTempObject();
            m_scene.AddTempObject(m_cur_DecorativeRib);
            m_scene.AddTempObject(m_cur_DecorativeRib.Y_textlineOne);
        }

        /// <summary>
        /// Dispatches menu commands. The two create commands must match exactly, while the
        /// read-old-file command matches case-insensitively as a substring.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            if (strcommand == "DecorativeRibCreate")
            {
                CreateSuspendedCeiling();
            }
            else if (strcommand == "FastDecorativeRib")
            {
                // Fast creation needs no points yet; the next left click inside an outline
                // supplies all of them.
                m_opstate = DecorativeRibOP.S_Fast_Create;
                m_cur_DecorativeRib = (DecorativeRib)instanceobject();
            }
            else if (strcommand.ToLower().Contains("readoldfile"))
            {
                // Only legacy suspended ceiling records with Type -1 become ribs here; records of
                // any other Type are skipped.
                List<OldSuspendedCeilingDT> ribData = m_scene.YYF_OldObjData.SuspendedCeiling.FindAll(x => x.Type == -1);
                if (ribData.Count > 0)
                {
                    New_ReadOldFile(ribData);
                }
            }

        }


        void GroundCreate_Click(object sender, EventArgs e)
        {
            CreateSuspendedCeiling();
        }


        /// <summary>
        /// Opens the property view of the current rib. Nothing happens when no rib is being drawn
        /// or selected.
        /// </summary>
        void GroundCaption_Click(object sender, EventArgs e)
        {
            if (m_cur_DecorativeRib != null)
            {
                m_cur_DecorativeRib.onProperty();
            }
        }

        void GroundCreateEnd_Click(object sender, EventArgs e)
        {

            Finish_Create();
        }

        /// <summary>
        /// Ends point-by-point drawing, whether it is reached by double click, Escape or closing
        /// the outline. In any other mode it only clears the scene's guide lines and changes
        /// nothing else.
        /// </summary>
        void Finish_Create()
        {
            // XLine and YLine hold the guide line coordinates that CatchPoint sets; they are reset
            // to zero here.
            m_scene.XLine = 0;
            m_scene.YLine = 0;
            if (m_opstate == DecorativeRibOP.S_CREAT_NEXT || m_opstate == DecorativeRibOP.S_CREAT_FIRST)
            {
                if (m_cur_DecorativeRib != null)
                {
                    m_cur_DecorativeRib.finsh = true;
                    m_cur_DecorativeRib.Y_isAdd = false;
                    // An outline with fewer than three points is discarded: only the temporary
                    // preview is cleared and nothing is added to the scene.
                    if (m_cur_DecorativeRib.Points.Count >= 3)
                    {
                        Helper_DrawGraph.N_SetPointsIsArc(m_cur_DecorativeRib.Points);
                        List<PointH> tempout = new List<PointH>();
                        // The default height is floor height minus rib thickness minus 100, for
                        // example 2800 - 50 - 100 = 2650. New_TestPointIn_Suspendedceiling
                        // receives it by ref and may replace it with a value taken from the
                        // suspended ceiling under the first point.
                        float thickness = m_scene.m_floorheigth - m_cur_DecorativeRib.thickness - 100;
                        m_scene.getcurhouse().New_TestPointIn_Suspendedceiling(m_cur_DecorativeRib.Points[0], ref tempout, ref thickness);

                        m_cur_DecorativeRib.Y_elev = thickness;

                        // A clone is stored, so the working instance, which the next line drops,
                        // never becomes the scene object itself.
                        m_scene.addObjectBack(m_cur_DecorativeRib.clone(), false);

                    }
                    m_cur_DecorativeRib = null;
                    m_scene.ResetTempObject();
                }
                m_scene.New_SetAngle(false);
                m_opstate = DecorativeRibOP.S_CREAT_NO;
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
        /// <summary>
        /// The parameterless constructor leaves the scene null. redraw checks for that, but most
        /// other members use m_scene directly.
        /// </summary>
        public DecorativeRibOperate()
            : base(null, "DecorativeRibOperate")
        {
        }
        public DecorativeRibOperate(Scene sc)
            : base(sc, "DecorativeRibOperate")
        {

        }
        /// <summary>
        /// Creates a new rib with the fixed label shown. Every creation path in this class uses
        /// this method except CreateComposeGroup, which builds its own rib.
        /// </summary>
        public override DrawObject instanceobject()
        {
            DecorativeRib result = null;
            HouseStyle curstyle = m_scene.getcurHouseStyle();
            Dictionary<string, ColorStyle> style;
            if (curstyle != null)
            {
                style = curstyle.getColorStyles();
            }

            result = new DecorativeRib(m_scene, "装饰线");

            return result;

        }
        public override void InitUI()
        {

        }

        /// <summary>
        /// Redraws the scene, and skips the call when the handler was built without a scene.
        /// </summary>
        public void redraw()
        {

            if (m_scene != null)
            {
                m_scene.draw();
            }
        }

        /// <summary>
        /// Picture box handler. Only a left click in G_SET_MAP has an effect: it ends that mode,
        /// clears the preview and drops the current rib.
        /// </summary>
        public void mouseup(object sender, MouseEventArgs e)
        {

            PictureBox pic = sender as PictureBox;

            // Maps the click from the sender's client coordinates to the drawing panel's through
            // screen coordinates, since the two controls can have different origins. The result is
            // then converted to scene coordinates.
            PointF pta = m_scene.m_drawpanel.PointToClient(pic.PointToScreen(new Point(e.X, e.Y)));

            PointH spta = m_scene.ScreentoScene(new PointH(pta.X, pta.Y));
            if (e.Button == MouseButtons.Left)
            {
                if (m_opstate == DecorativeRibOP.G_SET_MAP)
                {
                    Hitinfo hit = m_scene.isHit(spta, 50f, true);
                    if (hit != null)
                    {
                        if (hit.m_hitobject != null)
                        {
                            if (hit.m_hitobject.ClassName == "floor")
                            {
                                DecorativeRib ground = (DecorativeRib)hit.m_hitobject;
                            }
                        }
                    }
                    m_scene.ResetTempObject();
                    m_opstate = DecorativeRibOP.S_CREAT_NO;
                    m_cur_DecorativeRib = null;
                    redraw();
                }
            }
        }

        /// <summary>
        /// Handles pointer motion in scene coordinates for each mode: the rubber-band preview while
        /// drawing, vertex and body drags, and cursor tracking for fast creation.
        /// </summary>
        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {

            PointH spta = new PointH(x, y);
            if (m_opstate == DecorativeRibOP.S_CREAT_FIRST || m_opstate == DecorativeRibOP.S_CREAT_NEXT)
            {
                if (m_cur_DecorativeRib != null)
                {

                    // Snap candidates are the rib's own vertices plus every suspended ceiling
                    // vertex and every ceiling hole vertex of the current house, so new points can
                    // line up with existing features.
                    List<PointH> roompts = new List<PointH>();
                    foreach (PointH ponit in m_cur_DecorativeRib.Points)
                    {
                        roompts.Add(ponit);
                    }

                    if (m_scene.getcurhouse() != null)
                    {
                        List<SuspendedCeiling> allSuspendedceiling = m_scene.getcurhouse().get_All_Suspendedceiling();
                        foreach (SuspendedCeiling sus in allSuspendedceiling)
                        {
                            foreach (PointH ponit in sus.Points)
                            {
                                roompts.Add(ponit);
                            }
                        }
                        List<PointH> ceilingholepts = m_scene.getcurhouse().New_GetCeilingHole_AllPoint(null);
                        foreach (PointH ppt in ceilingholepts)
                        {
                            roompts.Add(ppt);
                        }
                    }
                    // Snaps the cursor with tolerance 100 against the candidates. The result is
                    // the point the next click adds.
                    PointH newpt = m_scene.getcurhouse().New_CatchWall_SidePoint(roompts, spta, null, 100);
                    // The preview is updated only when the snap position changes. The length box
                    // is then hidden and focus returns to the drawing panel.
                    if (m_scene.YF_AddFirstPoint != newpt)
                    {
                        m_cur_DecorativeRib.Y_textlineOne.showtxt.Visible = false;
                        m_cur_DecorativeRib.Y_textlineOne.m_IsAddTxtLine = false;
                        m_scene.m_drawpanel.Focus();
                        // SetLastPoint moves the floating preview point, which showtxt_KeyDown
                        // later reads through GetLastPoint as the drawing direction.
                        m_cur_DecorativeRib.SetLastPoint(newpt);
                        m_scene.YF_AddFirstPoint = newpt;
                        m_scene.New_SetAngle(m_cur_DecorativeRib.Points, newpt);
                        redraw();
                    }
                }
            }
            else if (m_opstate == DecorativeRibOP.G_Move_Point)
            {
                // No movement since the last step, so there is nothing to do.
                if (spta == YYF_Mouse_DownPoint)
                {
                    return;
                }
                Hitinfo hitinfo = m_scene.m_HItInfo_YYF;
                // The dragged rib is read again from the hit info stored in the scene at
                // mousedown. A missing or locked rib ignores the drag.
                m_cur_DecorativeRib = (DecorativeRib)hitinfo.m_hitobject;
                if (m_cur_DecorativeRib == null || m_cur_DecorativeRib.GetIsLock())
                {
                    return;
                }
                // Snaps the dragged vertex with tolerance 60 against the rib's own points, passing
                // the vertex being moved as the extra argument.
                PointH newpt = m_scene.getcurhouse().New_CatchWall_SidePoint(m_cur_DecorativeRib.Points, spta, YYF_Cur_Point, 60);
                UpPoint(YYF_Cur_Point, newpt);
                // The segment length boxes are hidden while dragging; UpPoint has already
                // repositioned their lines.
                m_cur_DecorativeRib.Y_textlineOne.showtxt.Visible = false;
                m_cur_DecorativeRib.Y_textlineOne.m_IsAddTxtLine = false;
                m_cur_DecorativeRib.Y_textlineTwo.showtxt.Visible = false;
                m_cur_DecorativeRib.Y_textlineTwo.m_IsAddTxtLine = false;
                // Stores the snapped position rather than the raw cursor, so the next step
                // compares against where the vertex actually went.
                YYF_Mouse_DownPoint = newpt;
            }
            else if (m_opstate == DecorativeRibOP.G_Move_Body)
            {
                if (m_cur_DecorativeRib != null && spta != YYF_Mouse_DownPoint)
                {
                    if (m_cur_DecorativeRib == null || m_cur_DecorativeRib.GetIsLock())
                    {
                        return;
                    }
                    // Relative move by the offset since the last step. For example, a last
                    // position of (1000,500) and a new one of (1030,480) move the body by
                    // (30,-20).
                    float newx = spta.X - YYF_Mouse_DownPoint.X;
                    float newy = spta.Y - YYF_Mouse_DownPoint.Y;
                    PointH newpt = new PointH(newx, newy);
                    m_cur_DecorativeRib.New_MoveBody(newpt);
                    // Recomputes the wall distances with their edit boxes hidden during the drag.
                    SetDim(false, m_cur_DecorativeRib);
                    m_scene.YYF_AddShowGrandPoints(m_cur_DecorativeRib.Points);
                    // Advancing the reference point keeps each offset incremental instead of
                    // measuring from the press position every time.
                    YYF_Mouse_DownPoint = spta;
                    m_scene.draw();
                }
            }


            else if (m_opstate == DecorativeRibOP.S_Fast_Create)
            {
                // Fast creation only tracks the cursor here; mousedown does the creating.
                m_scene.YF_AddFirstPoint = spta;
                m_scene.draw();
            }
        }

        /// <summary>
        /// Snaps X and Y independently to the coordinate of any vertex within 150 on that axis, and
        /// publishes the matches as guide lines. The scan stops once both axes have matched, and 0
        /// stands for no match on an axis. Example: with vertices (1000,0) and (2000,3000) and
        /// cursor (1100,2950), the first vertex sets X to 1000 and the second sets Y to 3000,
        /// giving (1000,3000).
        /// </summary>
        private PointH CatchPoint(PointH cur)
        {
            PointH result = new PointH(cur.X, cur.Y);
            float newx = 0;
            float newy = 0;
            foreach (PointH pt in m_cur_DecorativeRib.Points)
            {
                if ((pt.X - 150 <= result.X) && (pt.X + 150 >= result.X))
                {
                    result.X = pt.X;
                    newx = pt.X;
                }
                if ((pt.Y - 150 <= result.Y) && (pt.Y + 150 >= result.Y))
                {
                    result.Y = pt.Y;
                    newy = pt.Y;
                }

                if (newx != 0 && newy != 0)
                {
                    break;
                }
            }
            m_scene.XLine = newx;
            m_scene.YLine = newy;
            return result;
        }

        /// <summary>
        /// Works like the other overload but takes an adjustable range and scans copies of the
        /// vertices. Every copy that Equals needremove is taken out, so a dragged point cannot snap
        /// to its own position.
        /// </summary>
        private PointH CatchPoint(PointH cur, PointH needremove, float range = 150)
        {
            PointH result = new PointH(cur.X, cur.Y);
            float newx = 0;
            float newy = 0;
            List<PointH> needcatch = new List<PointH>();
            m_cur_DecorativeRib.Points.ForEach(x =>
            {
                needcatch.Add(new PointH(x.X, x.Y));
            });
            needcatch.RemoveAll(x => x.Equals(needremove));
            foreach (PointH pt in needcatch)
            {
                if ((pt.X - range <= result.X) && (pt.X + range >= result.X))
                {
                    result.X = pt.X;
                    newx = pt.X;
                }
                if ((pt.Y - range <= result.Y) && (pt.Y + range >= result.Y))
                {
                    result.Y = pt.Y;
                    newy = pt.Y;
                }

                if (newx != 0 && newy != 0)
                {
                    break;
                }
            }
            m_scene.XLine = newx;
            m_scene.YLine = newy;
            return result;
        }

        /// <summary>
        /// Release ends drags, map mode and fast mode; a double click ends drawing.
        /// </summary>
        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {

            PointH pta = new PointH(x, y);



            if (mousetype == MOUSE_TYPE.MOUSE_DOUBLECLICK)
            {
                Finish_Create();

            }
            else if (mousetype == MOUSE_TYPE.MOUSE_LEFT_BUTTON)
            {
                if (m_opstate == DecorativeRibOP.G_SET_MAP)
                {
                    m_scene.ResetTempObject();
                    m_opstate = DecorativeRibOP.S_CREAT_NO;
                    m_cur_DecorativeRib = null;
                    m_scene.finshEnd();
                }
                else if (m_opstate == DecorativeRibOP.G_Move_Point || m_opstate == DecorativeRibOP.G_Move_Body)
                {
                    // Clearing the guide lines and returning to idle ends either drag. The rib
                    // stays selected in m_cur_DecorativeRib.
                    m_scene.XLine = 0;
                    m_scene.YLine = 0;
                    m_opstate = DecorativeRibOP.S_CREAT_NO;
                    redraw();
                }
                else if (m_opstate == DecorativeRibOP.S_Fast_Create)
                {
                    m_opstate = DecorativeRibOP.S_CREAT_NO;
                    m_scene.finshEnd();
                    // Clears the cursor position that mousemove recorded for fast creation.
                    m_scene.YF_AddFirstPoint = null;
                    redraw();
                }
            }
        }
        /// <summary>
        /// Left clicks advance the mode machine: when idle they select a rib or start a drag, while
        /// drawing they add vertices, and in fast mode they create a rib in one click. A double
        /// click finishes drawing, and a right click inserts or removes a vertex of the selected
        /// rib.
        /// </summary>
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            if (mousetype == MOUSE_TYPE.MOUSE_LEFT_BUTTON)
            {
                PointH pta = new PointH(x, y);

                Hitinfo hit = null;
                switch (m_opstate)
                {
                    case DecorativeRibOP.S_CREAT_NO:

                        // Selection starts by dropping every temporary preview object, including
                        // old dimension lines.
                        m_scene.ResetTempObject();
                        // Hit test with tolerance 50. A miss hides the four dimension lines and
                        // ends the operation in the scene.
                        hit = m_scene.isHit(pta, 50f, true);
                        if (hit == null)
                        {
                            NewTextLine();
                            m_scene.finshEnd();
                            redraw();
                            return;
                        }
                        // The hit is kept in the scene so that mousemove can get the dragged rib
                        // back during G_Move_Point.
                        m_scene.m_HItInfo_YYF = hit;
                        m_cur_DecorativeRib = (DecorativeRib)hit.m_hitobject;
                        m_scene.getcurhouse().New_Set_CengJi(m_cur_DecorativeRib);
                        m_scene.YYF_AddShowGrandPoints(m_cur_DecorativeRib.Points);
                        m_cur_DecorativeRib.New_GetDetailValue();
                        

                        if (hit.m_hitstate == HIT_STATE.HIT_POINT)
                        {

                            m_opstate = DecorativeRibOP.G_Move_Point;
                            // In the neighbour list, index 0 is the previous vertex, 1 the hit
                            // vertex and 2 the next one. The checks below treat null at 0 or 2 as
                            // a missing neighbour at an open end.
                            List<PointH> point_2 = m_cur_DecorativeRib.YYF_FindNextAndPreviousPoint(hit.m_hitpoint);
                            // A locked rib still gets its segment length lines placed, but without
                            // edit boxes.
                            bool isAddtxtLine = !m_cur_DecorativeRib.GetIsLock();

                            if (point_2[0] != null)
                            {
                                m_cur_DecorativeRib.YYF_SetTextLine(m_cur_DecorativeRib.Y_textlineOne, point_2[0], point_2[1]);
                                m_cur_DecorativeRib.Y_textlineOne.m_IsAddTxtLine = isAddtxtLine;
                                m_cur_DecorativeRib.Y_textlineOne.showtxt.Visible = isAddtxtLine;
                                // Removing the handler before adding it keeps exactly one
                                // subscription, however often the same vertex is picked.
                                m_cur_DecorativeRib.Y_textlineOne.showtxt.KeyDown -= UpOnePoint;
                                m_cur_DecorativeRib.Y_textlineOne.showtxt.KeyDown += UpOnePoint;
                                m_scene.AddTempObject(m_cur_DecorativeRib.Y_textlineOne);
                            }

                            if (point_2[2] != null)
                            {
                                m_cur_DecorativeRib.YYF_SetTextLine(m_cur_DecorativeRib.Y_textlineTwo, point_2[1], point_2[2]);
                                m_cur_DecorativeRib.Y_textlineTwo.m_IsAddTxtLine = isAddtxtLine;
                                m_cur_DecorativeRib.Y_textlineTwo.showtxt.Visible = isAddtxtLine;
                                m_cur_DecorativeRib.Y_textlineTwo.showtxt.KeyDown -= UpTwoPoint;
                                m_cur_DecorativeRib.Y_textlineTwo.showtxt.KeyDown += UpTwoPoint;
                                m_scene.AddTempObject(m_cur_DecorativeRib.Y_textlineTwo);
                            }
                            YYF_Mouse_DownPoint = pta;
                            YYF_Cur_Point = hit.m_hitpoint;
                            // Index of the hit vertex in the outline, which UpPoint passes to the
                            // rib on every move.
                            YYF_Cur_Point_Index = CalTool.Get_Points_Index(m_cur_DecorativeRib.Points, YYF_Cur_Point);
                            // The property panel gets point type and radius for every vertex of a
                            // closed rib, but on an open rib only for interior vertices that have
                            // both neighbours.
                            if (m_cur_DecorativeRib.Y_isclose == 1)
                            {
                                m_scene.New_ClickMessage.SelectIsBody = false;
                                m_scene.New_ClickMessage.N_PointType = YYF_Cur_Point.N_Type.ToString();
                                m_scene.New_ClickMessage.Y_N_Radius = YYF_Cur_Point.N_Radius;
                            }
                            else
                            {
                                if (point_2[0] != null && point_2[2] != null)
                                {
                                    m_scene.New_ClickMessage.SelectIsBody = false;
                                    m_scene.New_ClickMessage.N_PointType = YYF_Cur_Point.N_Type.ToString();
                                    m_scene.New_ClickMessage.Y_N_Radius = YYF_Cur_Point.N_Radius;
                                }
                            }
                        }
                        else
                        {
                            m_scene.New_ClickMessage.SelectIsBody = true;
                            m_opstate = DecorativeRibOP.G_Move_Body;
                            // A body drag measures its offsets from the hit position the hit test
                            // reported.
                            YYF_Mouse_DownPoint = hit.m_hitpoint;
                            bool childrenislock = m_cur_DecorativeRib.GetIsLock();
                            // Edit boxes for the wall distances appear only when the rib is not
                            // locked.
                            SetDim(!childrenislock, m_cur_DecorativeRib);
                        }
                        break;
                    case DecorativeRibOP.S_CREAT_FIRST:

                        // If no rib exists yet in this mode, one is created and made the only
                        // temporary object.
                        if (m_cur_DecorativeRib == null)
                        {
                            m_cur_DecorativeRib = (DecorativeRib)instanceobject();
                            m_scene.ResetTempObject();
                            m_scene.AddTempObject(m_cur_DecorativeRib);
                        }
                        // Adds the snapped point that mousemove recorded, not the raw click
                        // position.
                        m_cur_DecorativeRib.AddPoint(m_scene.YF_AddFirstPoint);
                        redraw();
                        m_opstate = DecorativeRibOP.S_CREAT_NEXT;

                        break;
                    case DecorativeRibOP.S_CREAT_NEXT:

                        if (m_cur_DecorativeRib == null)
                        {
                            m_opstate = DecorativeRibOP.S_CREAT_NO;
                        }
                        hit = m_cur_DecorativeRib.isHit(pta, 10f, true);

                        // If the snap landed on the first vertex (compared with ==), the outline
                        // closes. The start point is added again as the last point, the rib is
                        // marked closed and drawing ends.
                        if (m_scene.YF_AddFirstPoint == m_cur_DecorativeRib.Points[0])
                        {
                            m_cur_DecorativeRib.AddPoint(m_scene.YF_AddFirstPoint);
                            m_cur_DecorativeRib.Y_isclose = 1;
                            Finish_Create();
                        }

                        else
                        {
                            m_cur_DecorativeRib.AddPoint(m_scene.YF_AddFirstPoint);

                        }
                        redraw();


                        break;
                    case DecorativeRibOP.G_SET_MAP:

                        break;

                    case DecorativeRibOP.G_Move_Point:

                        break;
                    case DecorativeRibOP.S_Fast_Create:
                        {
                            List<PointH> result = new List<PointH>();
                            bool istrue = false;
                            // Fast creation uses the first outline found under the click, testing
                            // platform, then ground, then suspended ceiling. The height starts as
                            // floor height minus rib thickness. For a suspended ceiling,
                            // New_TestPointIn_Suspendedceiling may replace it by ref, and the rib
                            // thickness is then subtracted once more.
                            float thickness = m_scene.m_floorheigth - m_cur_DecorativeRib.thickness;
                            istrue = m_scene.getcurhouse().New_TestPointInPlatform(pta, ref result);
                            if (!istrue)//如果现在不在平台上
                            { 
                             istrue = m_scene.getcurhouse().New_TestPointInGround(pta, ref result);
                            }
                            if (!istrue)
                            {
                                istrue = m_scene.getcurhouse().New_TestPointIn_Suspendedceiling(pta, ref result, ref thickness);
                                if (istrue)
                                {
                                    thickness -= m_cur_DecorativeRib.thickness;
                                }
                                else
                                {
                                    istrue = m_scene.getcurhouse().New_TestPointInGround(pta, ref result);
                                }
                            }
                           
                            // The rib takes every point of the found outline, is marked closed and
                            // is stored as a clone. If no outline is found nothing is added, but
                            // the mode still returns to idle.
                            if (istrue)
                            {
                                foreach (PointH ponit in result)
                                {
                                    m_cur_DecorativeRib.AddPoint(ponit);
                                }
                                m_cur_DecorativeRib.Y_isclose = 1;
                                m_cur_DecorativeRib.Y_elev = thickness;

                                m_scene.addObjectBack(m_cur_DecorativeRib.clone(), false);
                                m_cur_DecorativeRib = null;
                            }

                            m_scene.finshEnd();
                            m_opstate = DecorativeRibOP.S_CREAT_NO;
                            redraw();
                            break;
                        }
                }
            }
            else if (mousetype == MOUSE_TYPE.MOUSE_DOUBLECLICK)
            {//双击 

                Finish_Create();
            }
            else if (mousetype == MOUSE_TYPE.MOUSE_RIGHT_CLICK)
            {
                //右键画插入点
                if (m_cur_DecorativeRib != null && m_opstate == DecorativeRibOP.S_CREAT_NO)
                {
                    // Insertion works only on a selected rib while idle, not during drawing or
                    // dragging.
                    PointH spta = new PointH(x, y);
                    N_InsertPoint(spta);
                }

            }



        }

        /// <summary>
        /// Toggles a vertex near the click. A click within 100 of an existing vertex removes that
        /// vertex. Otherwise, the first segment whose col comes back at most 100 gets its closest
        /// point inserted after the segment's start. The copy is closed before the scan, so the
        /// segment from the last vertex back to the first is tested too. Example: with vertices
        /// (0,0) and (1000,0) and a click at (500,40), both vertices are over 100 away, so if
        /// segment one yields (500,0) with an accepted col, that point goes in at index 1.
        /// </summary>
        public void N_InsertPoint(PointH inserPT)
        {
            if (m_cur_DecorativeRib != null)
            {
                //添加点，如果点靠近已有节点就变为删除
                List<PointH> temp_points = m_cur_DecorativeRib.Clone_Points();
                for (int i = 0; i < temp_points.Count; i++)
                {
                    double temp_length = CalTool.GetLineLength(temp_points[i], inserPT);
                    if (temp_length < 100)
                    {
                        m_cur_DecorativeRib.N_RemovePT(i);
                        m_scene.YYF_AddShowGrandPoints(m_cur_DecorativeRib.Points);
                        return;
                    }
                }
                temp_points.Add(temp_points.First());
                for (int i = 0; i < temp_points.Count - 1; i++)
                {
                    // col is passed by ref with a start value of 1000 and read back for the
                    // acceptance test below.
                    float col = 1000f;
                    PointH clospoint = CalTool.GetClosePt(temp_points[i], temp_points[i + 1], inserPT, false, ref col);
                    if (col <= 100f)
                    {
                        m_cur_DecorativeRib.N_AddPT(clospoint, i + 1);
                        m_scene.YYF_AddShowGrandPoints(m_cur_DecorativeRib.Points);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Enter in the first segment box moves the edited vertex so that it lies the typed length
        /// from the previous vertex, keeping the direction from the previous vertex to the edited
        /// one. The Y offset is negated before it is added. Example: previous vertex (0,0), angle 0
        /// and typed 500 move the vertex to (500,0). Text that Convert.ToSingle cannot parse ends
        /// in the message box.
        /// </summary>
        private void UpOnePoint(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_DecorativeRib != null)
                {
                    try
                    {
                        List<PointH> pt_s = m_cur_DecorativeRib.YYF_FindNextAndPreviousPoint(YYF_Cur_Point);
                        // Only a full neighbour triple is handled; otherwise the key press does
                        // nothing.
                        if (pt_s.Count == 3)
                        {
                            PointH point_1 = pt_s[0];
                            PointH startPT = pt_s[1];
                            TextBox curTextBox = (TextBox)sender;
                            float setLine = Convert.ToSingle(curTextBox.Text);
                            float jiao = (float)CalTool.GetLineAngle(point_1, startPT);
                            float setX = (float)((float)setLine * (float)Math.Cos((double)jiao));
                            float setY = (float)((float)-setLine * (float)Math.Sin((double)jiao));

                            PointH uppoint_1 = new PointH((point_1.X + setX), (point_1.Y + setY));
                            UpPoint(YYF_Cur_Point, uppoint_1);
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
        /// The mirror of UpOnePoint: on Enter, the edited vertex ends up the typed length from the
        /// next vertex, along the direction from the next vertex to the edited one. The neighbours
        /// here come from CalTool's list helper rather than from the rib itself.
        /// </summary>
        private void UpTwoPoint(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_DecorativeRib != null)
                {
                    try
                    {
                        List<PointH> pt_s = CalTool.YYF_GetPreviousAndNextPoint(m_cur_DecorativeRib.Points, YYF_Cur_Point);
                        if (pt_s.Count == 3)
                        {
                            TextBox curTextBox = (TextBox)sender;
                            float setLine = Convert.ToSingle(curTextBox.Text);
                            PointH pt = pt_s[2];
                            PointH endpt = pt_s[1];
                            float startJiao = (float)CalTool.GetLineAngle(pt, endpt);
                            float springX = (float)((float)setLine * (float)Math.Cos((double)startJiao));
                            float springY = (float)((float)-setLine * (float)Math.Sin((double)startJiao));

                            PointH UppPT = new PointH((pt.X + springX), (pt.Y + springY));
                            UpPoint(YYF_Cur_Point, UppPT);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("请输入合法数值");
                    }
                }
            }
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
        /// Shift opens the length box of the drawing text line so a segment length can be typed;
        /// Escape ends drawing.
        /// </summary>
        public override void OnkeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey && m_cur_DecorativeRib != null)
            {
                m_cur_DecorativeRib.Y_textlineOne.showtxt.Visible = true;
                m_cur_DecorativeRib.Y_textlineOne.m_IsAddTxtLine = true;
                // This uses the same single-subscription pattern as mousedown.
                m_cur_DecorativeRib.Y_textlineOne.showtxt.KeyDown -= showtxt_KeyDown;
                m_cur_DecorativeRib.Y_textlineOne.showtxt.KeyDown += showtxt_KeyDown;
                redraw();
                m_cur_DecorativeRib.Y_textlineOne.showtxt.Focus();
                // Selecting all lets the typed digits replace the text already shown.
                m_cur_DecorativeRib.Y_textlineOne.showtxt.SelectAll();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Finish_Create();
            }
        }
        /// <summary>
        /// Enter in the drawing length box adds a point the typed length from the last committed
        /// vertex, in the direction of the floating preview point. Example: last vertex (0,0),
        /// preview at angle 0 and typed 1200 add (1200,0).
        /// </summary>
        private void showtxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_DecorativeRib != null)
                {
                    try
                    {
                        TextBox curTextBox = (TextBox)sender;
                        float hua_FD;
                        bool YF_pdhuangd = float.TryParse(curTextBox.Text, out hua_FD);
                        // Non-numeric text and values outside 10 to 200000 (both bounds excluded)
                        // are ignored silently, and the box stays open.
                        if (!YF_pdhuangd || hua_FD <= 10 || hua_FD >= 200000)
                        {
                            return;
                        }
                        PointH LastPoint = m_cur_DecorativeRib.Points.Last();
                        PointH Apt = m_cur_DecorativeRib.GetLastPoint();
                        float jiao = (float)CalTool.GetLineAngle(LastPoint, Apt);
                        float setX = (float)((float)hua_FD * (float)Math.Cos((double)jiao));
                        float setY = (float)((float)-hua_FD * (float)Math.Sin((double)jiao));

                        PointH point_3 = new PointH((LastPoint.X + setX), (LastPoint.Y + setY));
                        m_cur_DecorativeRib.AddPoint(point_3);
                        m_cur_DecorativeRib.Y_textlineOne.showtxt.Visible = false;
                        m_cur_DecorativeRib.Y_textlineOne.m_IsAddTxtLine = false;
                        m_cur_DecorativeRib.Y_textlineOne.New_TxtBox_ShowMyContext = false;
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
        /// Moves a vertex and refreshes the dimensions of its neighbouring segments. newPT is
        /// changed in place, so the caller sees any adjusted position.
        /// </summary>
        private void UpPoint(PointH olePT, PointH newPT)
        {
            List<PointH> FrontAndAfter = CalTool.YYF_GetPreviousAndNextPoint(m_cur_DecorativeRib.Points, olePT);

            if (FrontAndAfter.Count == 3)
            {
                // An OutCricle vertex that would come within 200 of the chord joining its
                // neighbours is replaced by Get_PointMovePoint(linePt, newPT, 200).
                if (FrontAndAfter[1].N_Type == PointHType.OutCricle)
                {
                    PointH linePt = CalTool.GetClosePt(FrontAndAfter[0], FrontAndAfter[2], newPT, true);
                    double MinLine = CalTool.GetLineLength(linePt, newPT);
                    if (MinLine <= 200)
                    {
                        PointH abpt = CalTool.Get_PointMovePoint(linePt, newPT, 200);
                        newPT.X = abpt.X;
                        newPT.Y = abpt.Y;
                    }
                }
            }
            // Only when the rib accepts the move are the shown points, the segment dimensions and
            // YYF_Cur_Point updated. A rejected move leaves YYF_Cur_Point on the old vertex.
            bool ztblurButton = m_cur_DecorativeRib.UpPoint(olePT, newPT, YYF_Cur_Point_Index);
            if (ztblurButton)
            {
                m_scene.YYF_AddShowGrandPoints(m_cur_DecorativeRib.Points);
                List<PointH> point_3 = m_cur_DecorativeRib.YYF_FindNextAndPreviousPoint(newPT);
                if (point_3[0] != null)
                {
                    m_cur_DecorativeRib.YYF_SetTextLine(m_cur_DecorativeRib.Y_textlineOne, point_3[0], point_3[1]);
                }
                if (point_3[2] != null)
                {
                    m_cur_DecorativeRib.YYF_SetTextLine(m_cur_DecorativeRib.Y_textlineTwo, point_3[1], point_3[2]);
                }
                YYF_Cur_Point = newPT;
                redraw();
            }
        }

        /// <summary>
        /// Applies values from the property panel. SelectIsBody, set in mousedown, decides whether
        /// the rib's body fields are written or the type and radius of the picked vertex. Closing
        /// the panel changes nothing.
        /// </summary>
        public override void New_UpObjValue(bool isClose)
        {

            if (isClose)
            {
                //关属性栏
            }
            else
            {
                if (m_cur_DecorativeRib != null)
                {
                    if (m_scene.New_ClickMessage.SelectIsBody)
                    {
                        // Y_thickness and ZsLine_height both take the panel's ZsLine_height value.
                        m_cur_DecorativeRib.Y_thickness = m_scene.New_ClickMessage.ZsLine_height;
                        m_cur_DecorativeRib.Y_sect = m_scene.New_ClickMessage.ZsLine_Sect;
                        m_cur_DecorativeRib.ZsLine_depth = m_scene.New_ClickMessage.ZsLine_depth;
                        m_cur_DecorativeRib.ZsLine_height = m_scene.New_ClickMessage.ZsLine_height;
                        m_cur_DecorativeRib.ZsLine_HasLight = m_scene.New_ClickMessage.ZsLine_HasLight;
                        m_cur_DecorativeRib.Y_elev = m_scene.New_ClickMessage.Y_N_Z;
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
        /// Sets type and radius on the point that matches by ==. Only the first match changes. An
        /// unknown type string leaves the point as Line. Arc flags are recomputed for the whole
        /// outline afterwards.
        /// </summary>
        public void New_UpObjValue_PointType(PointH upPT, string type, float radius)
        {
            PointHType pType = PointHType.Line;
            Enum.TryParse<PointHType>(type, out pType);
            foreach (PointH pt in m_cur_DecorativeRib.Points)
            {
                if (pt == upPT)
                {
                    pt.N_Type = pType;
                    pt.N_Radius = radius;
                    break;
                }
            }
            Helper_DrawGraph.N_SetPointsIsArc(m_cur_DecorativeRib.Points);
        }

        /// <summary>
        /// While drawing, a typed digit opens the length box pre-filled with that key, so a length
        /// can be entered without pressing Shift. The key name is lowercased first, so only escape
        /// among the other keys has an effect, which is to end drawing.
        /// </summary>
        public override void New_KeyDown(string keydown)
        {
            keydown = keydown.ToLower();
            int wd_s = 0;
            bool wd_s_xw = int.TryParse(keydown, out wd_s);
            if (wd_s_xw && m_cur_DecorativeRib != null && (m_opstate == DecorativeRibOP.S_CREAT_FIRST || m_opstate == DecorativeRibOP.S_CREAT_NEXT))
            {
                m_cur_DecorativeRib.Y_textlineOne.showtxt.Visible = true;
                m_cur_DecorativeRib.Y_textlineOne.m_IsAddTxtLine = true;
                m_cur_DecorativeRib.Y_textlineOne.showtxt.KeyDown -= showtxt_KeyDown;
                m_cur_DecorativeRib.Y_textlineOne.showtxt.KeyDown += showtxt_KeyDown;
                m_cur_DecorativeRib.Y_textlineOne.New_TxtBox_ShowMyContext = true;
                m_cur_DecorativeRib.Y_textlineOne.New_TxtBoxContext = keydown;
                redraw();
                m_cur_DecorativeRib.Y_textlineOne.showtxt.Focus();
            }
            else if (keydown == "escape")
            {
                Finish_Create();
            }
        }

        /// <summary>
        /// Builds the four wall-distance dimensions for a rib. From each bounding-box edge
        /// midpoint, the line away from the rib's center is cut against the ground outline that
        /// contains the center, and the nearest crossing becomes a dimension line. Temporary
        /// objects are reset first, so only these dimensions remain as previews. If no ground
        /// outline contains the center, nothing is added. Enter in any box moves the rib through
        /// TextUpPostion.
        /// </summary>
        public void SetDim(bool showtxt, DecorativeRib cursusp)
        {

            m_scene.ResetTempObject();
            cursusp.New_CalCenter();
            PointH center = cursusp.Center.Clone();
            List<PointH> roompts = new List<PointH>();
            bool result = m_scene.getcurhouse().New_TestPointInGround(center, ref roompts);
            if (result)
            {
                // Repeating the first point lets the segment loop in GetMinLength test the closing
                // wall as well.
                roompts.Add(roompts[0]);
                List<PointH> alllenlinePT = new List<PointH>();
                RectangleF bodyrect = cursusp.BodyRect;
                float cx = bodyrect.X;
                float cy = bodyrect.Y;
                float width = bodyrect.Width;
                float height = bodyrect.Height;
                alllenlinePT.Add(new PointH(cx + width / 2, (cy)));

                alllenlinePT.Add(new PointH((cx + width), (cy + height / 2)));

                alllenlinePT.Add(new PointH((cx + width / 2), (cy + height)));


                alllenlinePT.Add(new PointH(cx, (cy + height / 2)));
                NewTextLine();
                PointH linetest_1 = alllenlinePT[0].Clone();
                PointH crossPT_1 = new PointH();

                double Length_1 = 0;

                GetMinLength(roompts, linetest_1, center, ref crossPT_1, ref Length_1);
                New_AddText(textlen_1, showtxt, linetest_1, crossPT_1, Length_1);
                textlen_1.showtxt.KeyUp -= ReSetPostion_1;
                textlen_1.showtxt.KeyUp += ReSetPostion_1;

                PointH linetest_2 = alllenlinePT[1].Clone();
                PointH crossPT_2 = new PointH();

                double Length_2 = 0;

                GetMinLength(roompts, linetest_2, center, ref crossPT_2, ref Length_2);
                New_AddText(textlen_2, showtxt, linetest_2, crossPT_2, Length_2);
                textlen_2.showtxt.KeyUp -= ReSetPostion_2;
                textlen_2.showtxt.KeyUp += ReSetPostion_2;

                PointH linetest_3 = alllenlinePT[2].Clone();
                PointH crossPT_3 = new PointH();

                double Length_3 = 0;

                GetMinLength(roompts, linetest_3, center, ref crossPT_3, ref Length_3);
                New_AddText(textlen_3, showtxt, linetest_3, crossPT_3, Length_3);
                textlen_3.showtxt.KeyUp -= ReSetPostion_3;
                textlen_3.showtxt.KeyUp += ReSetPostion_3;



                PointH linetest_4 = alllenlinePT[3].Clone();
                PointH crossPT_4 = new PointH();

                double Length_4 = 0;

                GetMinLength(roompts, linetest_4, center, ref crossPT_4, ref Length_4);
                New_AddText(textlen_4, showtxt, linetest_4, crossPT_4, Length_4);
                textlen_4.showtxt.KeyUp -= ReSetPostion_4;
                textlen_4.showtxt.KeyUp += ReSetPostion_4;
            }
        }

        /// <summary>
        /// A zero length means GetMinLength found no crossing and left its ref value at 0, so the
        /// box is hidden instead. Otherwise the line runs from the edge midpoint to the wall
        /// crossing, with its label at the middle.
        /// </summary>
        private void New_AddText(TextLine optline, bool showtxt, PointH pt, PointH ptCross, double ptLen)
        {
            if (ptLen != 0.0)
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
                //隐藏text
                optline.showtxt.Visible = false;
            }
        }

        /// <summary>
        /// Creates the four dimension lines on first use and hides them on every call. Callers then
        /// show only those that SetDim fills.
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
        /// Finds where the line from center through needcalpt meets the room outline beyond
        /// needcalpt. Points outside the outline return at once and leave XPoint and minlen
        /// unchanged. Among the crossings that pass the tests below, the one nearest to needcalpt
        /// wins. Example: with center (0,0), midpoint (0,-500) and walls at y=-2000 and y=2000,
        /// only (0,-2000) qualifies, giving a length of 1500.
        /// </summary>
        public void GetMinLength(List<PointH> roompts, PointH needcalpt, PointH center, ref PointH XPoint, ref double minlen)
        {
            bool istrue = CalTool.TestPointInGraph(roompts, needcalpt);
            if (!istrue)
            {
                return;
            }
            // The X offset is rounded to whole units and the Y offset to two decimals, so nearly
            // axis-aligned directions count as exactly vertical or horizontal.
            double addx = Math.Round(needcalpt.X - center.X);
            double addy = Math.Round(needcalpt.Y - center.Y, 2);
            double yf_crosslen = -1;
            PointH cpt = new PointH();
            for (int i = 0; i < roompts.Count - 1; i++)
            {
                bool YF_iscross = CalTool.Get2LineCrossPt(roompts[i], roompts[i + 1], needcalpt, center, true, ref cpt);
                if (YF_iscross)
                {
                    float YFW_addx = cpt.X - center.X;
                    float YFW_addy = cpt.Y - center.Y;

                    // Sign test: for a vertical direction (addx 0) only the Y signs must agree,
                    // for a horizontal one only the X signs, and otherwise both must agree. This
                    // rejects crossings on the far side of the center.
                    if (((addx == 0 && ((addy > 0) == (YFW_addy > 0))) || (addy == 0 && ((addx > 0) == (YFW_addx > 0)))) || ((YFW_addx > 0) == (addx > 0) && ((YFW_addy > 0) == (addy > 0))))
                    {
                        float col = 100;
                        CalTool.GetClosePt(roompts[i], roompts[i + 1], cpt, false, ref col);
                        // A col of 0 is taken to mean the crossing lies on the wall segment
                        // itself.
                        if (col == 0)
                        {
                            double templen = CalTool.GetLineLength(cpt, needcalpt);
                            if (templen < yf_crosslen || yf_crosslen == -1)
                            {
                                yf_crosslen = templen;
                                XPoint = cpt.Clone();
                                minlen = yf_crosslen;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each box's KeyUp handler applies only its own dimension, and only on Enter.
        /// </summary>
        public void ReSetPostion_1(object e, System.Windows.Forms.KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return) { TextUpPostion(textlen_1); }
        }
        public void ReSetPostion_2(object e, System.Windows.Forms.KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return) { TextUpPostion(textlen_2); }
        }
        public void ReSetPostion_3(object e, System.Windows.Forms.KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return) { TextUpPostion(textlen_3); }
        }
        public void ReSetPostion_4(object e, System.Windows.Forms.KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return) { TextUpPostion(textlen_4); }
        }

        /// <summary>
        /// Moves the whole rib so that the chosen edge midpoint ends up the typed distance from its
        /// wall crossing. The target is Get_PointMovePoint from the crossing toward the midpoint
        /// with that distance, and the target minus the midpoint is the body offset. The dimensions
        /// are then rebuilt with their boxes hidden. Example: with crossing (0,-2000), midpoint
        /// (0,-500) and typed 1000, a target of (0,-1000) moves the rib by (0,-500).
        /// </summary>
        private void TextUpPostion(TextLine textlen)
        {
            if (m_cur_DecorativeRib != null)
            {
                string tx_txt = textlen.Text;
                PointH startpt = textlen.startPt.Clone();
                PointH XPoint = textlen.endPt.Clone();
                double ABlen;
                // Non-numeric text shows the message box and leaves the rib where it is.
                if (!double.TryParse(textlen.showtxt.Text, out ABlen))
                {
                    MessageBox.Show("请输入合法数值");
                    return;
                }

                PointH newA = CalTool.Get_PointMovePoint(XPoint, startpt, ABlen);
                PointH newpt = new PointH(newA.X - startpt.X, newA.Y - startpt.Y);

                m_cur_DecorativeRib.New_MoveBody(newpt);
                SetDim(false, m_cur_DecorativeRib);
                m_scene.draw();
            }
        }

        /// <summary>
        /// Converts each legacy record into a rib and adds it to the scene, in list order.
        /// </summary>
        public void New_ReadOldFile(List<OldSuspendedCeilingDT> olddata)
        {
            foreach (OldSuspendedCeilingDT Olddt in olddata)
            {
                CreateComposeGroup(Olddt);
            }
        }

        /// <summary>
        /// Builds a rib directly from a legacy record, without snapping or height tests. The 2D
        /// points are copied as given, and the rib goes into the scene with addObject itself,
        /// unlike drawn ribs, which are added through addObjectBack as clones.
        /// </summary>
        public void CreateComposeGroup(OldSuspendedCeilingDT compose)
        {
            DecorativeRib curCompose = new DecorativeRib(m_scene, "装饰线");
            curCompose.N_Cx2dName = compose.ClassName;


            // An empty Sect leaves section name, depth and height as the new rib has them.
            if (compose.Sect != "")
            {
                curCompose.ZsLine_height = compose.SectHeight;
                curCompose.ZsLine_depth = compose.SectWidth;
                curCompose.Y_sect = compose.Sect;
            }
            curCompose.Y_thickness = compose.Height;
            // The record's center Z becomes the elevation, and its height becomes the thickness.
            curCompose.Y_elev = compose.CenterZ;
            curCompose.Y_isclose = compose.IsClose;

            foreach (PointF ponit in compose.PointArrea)
            {
                curCompose.AddPoint(new PointH(ponit.X, ponit.Y));
            }
            m_scene.addObject(curCompose, false);
        }

        /// <summary>
        /// The level argument is ignored; the current rib is always passed to New_Set_CengJi_Xia.
        /// </summary>
        public override void SetCengJi(int i)
        {
            if (m_cur_DecorativeRib != null)
            {
                m_scene.getcurhouse().New_Set_CengJi_Xia(m_cur_DecorativeRib);
                m_scene.draw();
            }
        }

        /// <summary>
        /// Locks or unlocks the current rib. A locked rib ignores vertex and body drags and shows
        /// no edit boxes when picked.
        /// </summary>
        public override void AddLock(bool isadd)
        {
            if (m_cur_DecorativeRib != null)
            {
                m_cur_DecorativeRib.SetLock(isadd);
            }
        }
    }
}
