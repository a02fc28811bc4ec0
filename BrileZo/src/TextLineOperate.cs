/*
 * Drives the interactive creation, selection, moving and deletion of TextLine dimension lines in a
 * Scene, and generates dimension lines automatically around the current House's walls. Mouse
 * events run two state machines. The first is m_OneTooLState, for the two-click tool started by
 * the "createtextline" command; it takes precedence. The second is m_CreateState, for the
 * three-click tool started from the menu, for selecting a TextLine when idle and for dragging its
 * position point. m_curtextline holds the line being built or moved and is shared by mousedown,
 * mousemove and mouseup, and each finished or cancelled action ends in FinishCreate, which hands
 * the scene back to the "Operator" operate. Automatic dimensioning clears the house's text lines,
 * adds one per horizontal or vertical wall through DrawDim, pulls nested dimensions inward, merges
 * end-to-end chains into overall dimensions with findbigdim, then deletes dimension lines shorter
 * than 1000.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ScenseBase;
using ElteRel;

namespace BrileZo
{
    /// <summary>
    /// Operate for TextLine objects. Both constructors pass the name "TextLineOperate" to
    /// BaseOperate, and the parameterless one leaves the scene null, so only redraw guards against
    /// a missing m_scene; every other method uses it directly.
    /// </summary>
    public class TextLineOperate : BaseOperate
    {
        private System.Windows.Forms.ContextMenuStrip m_CtrcontextMenuwall;
        private System.Windows.Forms.ToolStripMenuItem m_CtrTextLineDraw;
        private System.Windows.Forms.ToolStripMenuItem m_CtrDel;
        private System.Windows.Forms.ToolStripMenuItem m_CtrProperty;

        /// <summary>
        /// Stages of the menu-started tool: FIRST waits for the start click, SECOND for the end
        /// click and THIRD for the click that fixes the position point. FINISH is the idle state,
        /// in which a left click selects a TextLine. MOVE drags the selected line's position point
        /// until the left button is released.
        /// </summary>
        public enum TEXTLINE_CREATE_STATE
        {
            TEXTLINE_CREATE_FIRST = 1,
            TEXTLINE_CREATE_SECOND,
            TEXTLINE_CREATE_THIRD,
            TEXTLINE_CREATE_FINISH,
            TEXTLINE_CREATE_MOVE,
        }

        public override void InitUI()
        {
        }

        /// <summary>
        /// Opens the current line's properties through onProperty and repaints. It does nothing
        /// when no line is selected or being built.
        /// </summary>
        private void m_CtrProperty_Click(object sender, EventArgs e)
        {
            if (m_curtextline == null)
                return;
            m_curtextline.onProperty();
            redraw();
        }

        /// <summary>
        /// Only arms the three-click tool. The TextLine itself is created by the next left
        /// mousedown while the state is FIRST.
        /// </summary>
        private void TextLineDraw_Click(object sender, EventArgs e)
        {
            setCreateState(TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FIRST);
        }

        private void Del_Click(object sender, EventArgs e)
        {
            New_DeleteObj();
        }

        /// <summary>
        /// Deletes after an OK/Cancel confirmation. The removal goes through
        /// m_scene.delSelectObject, so m_curtextline is only checked for the prompt and then
        /// cleared. Afterwards the state is forced to FINISH, control returns to the default
        /// operate, the temp objects are reset and the scene is repainted.
        /// </summary>
        public override void New_DeleteObj()
        {
            if (m_curtextline != null)
            {
                if (MessageBox.Show("确定删除标注?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    m_scene.delSelectObject(false);
                    m_curtextline = null;
                    m_CreateState = TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FINISH;
                    this.FinishCreate();
                    m_scene.ResetTempObject();
                    redraw();
                }
            }
        }

        /// <summary>
        /// States of the two-click tool started by "createtextline": BEGIN waits for the start
        /// point, NEXT for the end point, and FINISH means the tool is inactive. Any state other
        /// than FINISH takes priority over m_CreateState in mousedown and mousemove.
        /// </summary>
        public enum ONE_TEXTLINE_STATE
        {
            ONE_TEXTLINE_CREATE_BEGIN = 1,
            ONE_TEXTLINE_CREATE_NEXT,
            ONE_TEXTLINE_CREATE_FINISH,
        }
        private ONE_TEXTLINE_STATE m_OneTooLState = ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_FINISH;

        PointH m_mouserightpos = new PointH(0, 0);   //记录鼠标右击的位置
        private TEXTLINE_CREATE_STATE m_CreateState = TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FINISH;
        /// <summary>
        /// Line under construction or being dragged. It is set by mousedown, read by mousemove and
        /// reset to null when an action completes or the two-click tool is cancelled.
        /// </summary>
        private TextLine m_curtextline = null;
        public TextLineOperate()
            : base(null, "TextLineOperate")
        {
        }
        public TextLineOperate(Scene sc)
            : base(sc, "TextLineOperate")
        {
        }
        /// <summary>
        /// Repaints the whole scene. The null check covers an operate built with the parameterless
        /// constructor.
        /// </summary>
        public void redraw()
        {
            if (m_scene != null)
                m_scene.draw();
        }

        public override void OnBeginOp()
        {
        }
        public override void OnFinshOp()
        {
        }

        /// <summary>
        /// Dispatches text commands. "autodim" and "autodimall" both regenerate the dimensions of
        /// the current house only, "createtextline" arms the two-click tool without creating
        /// anything yet, and "clear" removes the text lines of every house in the scene's "house"
        /// list.
        /// </summary>
        public override void ActCommand(string strcommand)
        {
            if (strcommand == "autodim")
            {
                YYF_AutoGenLineText();
            }
            else if (strcommand == "autodimall")
            {
                YYF_AutoGenLineText();
            }
            else if (strcommand == "createtextline")
            {
                m_OneTooLState = ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_BEGIN;
            }
            else if (strcommand == "clear")
            {
                House pCurHouse = m_scene.getcurhouse();
                List<DrawObject> allhouses = m_scene.getObjList("house");
                foreach (House h in allhouses)
                {
                    h.clearTextLine();
                }
            }
        }

        /// <summary>
        /// Creates a TextLine with the fixed name "TextLine", without the object-ID suffix that
        /// NewTextline adds. The two-click tool creates its line here.
        /// </summary>
        public override DrawObject instanceobject()
        {
            TextLine newobj = new TextLine(m_scene, "TextLine");
            return newobj;
        }
        /// <summary>
        /// Live preview. Nothing happens until mousedown has set m_curtextline, and an active
        /// two-click tool overrides the three-click states.
        /// </summary>
        public override void mousemove(MOUSE_TYPE mousetype, int x,int y)
        {
            PointH curpos = new PointH(x, y);
            if (m_curtextline != null)
            {
                if (m_OneTooLState == ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_FINISH)
                {
                    // Idle: nothing is being built or dragged, so the cursor is ignored.
                    if (m_CreateState == TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FINISH)
                    {
                        return;
                    }
                    else if (m_CreateState == TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_MOVE)
                    {
                        // Dragging a selected line: only its position point follows the cursor,
                        // and DimSetting is rerun after the change, as it is wherever a point of a
                        // line is moved in this class.
                        m_curtextline.positionPt = curpos;
                        m_curtextline.DimSetting();
                        redraw();
                    }
                    else
                    {
                        // The scene is repainted first and the preview is then painted over it
                        // with DrawWin. The three-click line is not part of the scene until the
                        // third click, so a plain redraw would not show it.
                        redraw();
                        if (m_CreateState == TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FIRST)
                        {

                        }
                        else if (m_CreateState == TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_SECOND)
                        {
                            // End point and position point both follow the cursor, so the position
                            // point sits at the end point until the third stage moves it away.
                            if (m_curtextline.startPt != curpos)
                            {
                                m_curtextline.endPt = curpos;
                                m_curtextline.positionPt = curpos;
                                m_curtextline.DimSetting();
                                m_curtextline.DrawWin();
                            }

                        }
                        else if (m_CreateState == TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_THIRD)
                        {
                            // Third stage: both end points are fixed, and only the position point
                            // follows the cursor.
                            m_curtextline.positionPt = curpos;
                            m_curtextline.DimSetting();
                            m_curtextline.DrawWin();
                        }
                    }
                }
                else if (m_OneTooLState == ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_NEXT)
                {
                    // Two-click preview. When wall snapping is on (AdsorptionWall == 1), a wall
                    // hit test at the cursor with the argument 200 that reports a line hit with a
                    // hit point replaces the cursor by a clone of that point.
                    Hitinfo hitinfo = null;
                    if (m_scene.AdsorptionWall == 1)
                    {
                        hitinfo = m_scene.isHitWall(curpos, 200, false);
                        if (hitinfo != null)
                        {
                            if (hitinfo.m_hitstate == HIT_STATE.HIT_LINE)
                            {
                                if (hitinfo.m_hitpoint != null)
                                    curpos = hitinfo.m_hitpoint.Clone();
                            }
                        }
                    }
                    // Without a snapped line hit, the start point and the cursor are passed to
                    // cal.GetOrathPoint before the cursor becomes the end point. A snapped point
                    // is used as it is.
                    if (hitinfo == null)
                        cal.GetOrathPoint(m_curtextline.startPt, curpos);
                    else
                    {
                        if (hitinfo.m_hitstate != HIT_STATE.HIT_LINE)
                            cal.GetOrathPoint(m_curtextline.startPt, curpos);
                    }

                    m_curtextline.endPt = curpos;
                    // The preview lacks the 620 sideways offset that mousedown applies to the
                    // committed line, so the final line lands 620 away from the previewed one.
                    m_curtextline.SetOneDimension(200);
                    redraw();
                }
            }

        }
        /// <summary>
        /// A right release cancels. The three-click state returns to FINISH, an unfinished
        /// two-click line is dropped from the temp objects, and control goes back to the default
        /// operate in every case. A left release matters only at the end of a drag.
        /// </summary>
        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH curpos = new PointH(x, y);
            if (mousetype == MOUSE_TYPE.RightButton)
            {
                m_mouserightpos = curpos;
                m_CreateState = TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FINISH;
                if (m_OneTooLState != ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_FINISH)
                {
                    m_OneTooLState = ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_FINISH;
                    m_scene.ResetTempObject();
                    m_curtextline = null;
                    redraw();
                }
                this.FinishCreate();
            }
            else if (mousetype == MOUSE_TYPE.LeftButton)
            {
                // End of a drag: the line already sits where mousemove left it, so only a repaint
                // and the state reset are needed.
                if (m_CreateState == TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_MOVE)
                {
                    redraw();
                    m_CreateState = TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FINISH;
                    this.FinishCreate();
                }
            }
        }

        public void drawDimension()
        {

        }
        /// <summary>
        /// Left clicks advance the active tool. The two-click tool is checked first, and the method
        /// returns after handling it. Otherwise an idle click selects a line, and FIRST, SECOND and
        /// THIRD build one. A right press only hands control back.
        /// </summary>
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH curpos = new PointH(x, y);
            Hitinfo hitinfo = null;
            if (mousetype == MOUSE_TYPE.LeftButton)
            {
                if (m_OneTooLState != ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_FINISH)
                {
                    // Snapping is applied before the switch, so both clicks of the two-click tool
                    // can land on a wall.
                    if (m_scene.AdsorptionWall == 1)
                    {
                        hitinfo = m_scene.isHitWall(curpos, 200, false);
                        if (hitinfo != null)
                        {
                            if (hitinfo.m_hitstate == HIT_STATE.HIT_LINE)
                            {
                                if (hitinfo.m_hitpoint != null)
                                {
                                    curpos = hitinfo.m_hitpoint.Clone();
                                }
                            }
                        }
                    }
                    switch (m_OneTooLState)
                    {
                        case ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_BEGIN:
                            // First click: the line goes into the scene as a temp object, which
                            // lets mousemove preview it. endPt stays null until the second click.
                            m_curtextline = (TextLine)instanceobject();
                            m_curtextline.startPt = curpos;
                            m_curtextline.endPt = null;
                            m_scene.AddTempObject(m_curtextline);
                            m_OneTooLState = ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_NEXT;
                            break;
                        // Second click: the same snap-or-cal.GetOrathPoint rule as the mousemove
                        // preview decides the end point.
                        case ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_NEXT:
                            //判断终点的坐标值
                            if (hitinfo == null)
                                cal.GetOrathPoint(m_curtextline.startPt, curpos);
                            else
                            {
                                if (hitinfo.m_hitstate != HIT_STATE.HIT_LINE)
                                    cal.GetOrathPoint(m_curtextline.startPt, curpos);
                            }

                            m_curtextline.endPt = curpos;

                            // Both end points are shifted 620 sideways, with the side chosen by
                            // the line's direction. Example: start (0,0) and end (3000,0) take the
                            // first branch because end.X is greater, so both Y values drop by 620
                            // to (0,-620) and (3000,-620). A vertical line whose end.Y is greater
                            // instead moves both X values by +620. If start and end coincide, no
                            // branch matches and nothing moves.
                            float MIN_DIM=620;

                            if (m_curtextline.endPt.X>m_curtextline.startPt.X)
                            {
                                m_curtextline.endPt.Y= m_curtextline.endPt.Y -MIN_DIM;
                                m_curtextline.startPt.Y = m_curtextline.startPt.Y - MIN_DIM;
                            }
                            else if (m_curtextline.endPt.X < m_curtextline.startPt.X)
                            {
                                m_curtextline.endPt.Y = m_curtextline.endPt.Y + MIN_DIM;
                                m_curtextline.startPt.Y = m_curtextline.startPt.Y + MIN_DIM;
                            }
                            else if (m_curtextline.endPt.Y > m_curtextline.startPt.Y)
                            {
                                m_curtextline.endPt.X = m_curtextline.endPt.X + MIN_DIM;
                                m_curtextline.startPt.X = m_curtextline.startPt.X + MIN_DIM;
                            }
                            else if (m_curtextline.endPt.Y < m_curtextline.startPt.Y)
                            {
                                m_curtextline.endPt.X = m_curtextline.endPt.X - MIN_DIM;
                                m_curtextline.startPt.X = m_curtextline.startPt.X - MIN_DIM;
                            }

                            //设置最小的状态
                            m_curtextline.SetOneDimension(200);
                            //将此尺寸标注添加到场景中
                            m_scene.addObject(m_curtextline, false);
                            // The temp preview is cleared only after the line has been added
                            // permanently. The tool then returns to FINISH, releases m_curtextline
                            // and hands control back.
                            m_scene.ResetTempObject();
                            m_scene.draw();
                            
                            m_curtextline = null;
                            m_OneTooLState = ONE_TEXTLINE_STATE.ONE_TEXTLINE_CREATE_FINISH;
                            this.FinishCreate();
                            break;
                    }
                    return;
                }

                // Idle click: the scene is hit-tested at the cursor, and the m_next chain of hits
                // is walked to the first TEXTLINE, because the first hit may be another object
                // type.
                if (m_CreateState == TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FINISH)
                {
                    hitinfo = m_scene.isHit(curpos, 200, true);
                    if (hitinfo == null)
                    {
                        // Nothing was hit, so this operate is left.
                        m_CreateState = TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FINISH;
                        this.FinishCreate();
                    }
                    else
                    {
                        m_curtextline = null;
                        do
                        {
                            if (hitinfo.m_hitobject.gettype() == Object_Type.TEXTLINE)
                            {
                                m_curtextline = (TextLine)hitinfo.m_hitobject;
                                break;
                            }
                            hitinfo = hitinfo.m_next;

                        } while (hitinfo != null);

                        // Hits that contain no TEXTLINE leave the state unchanged.
                        if (m_curtextline == null)
                            return;
                        // Entering MOVE makes mousemove drag this line's position point until the
                        // left button is released. The scene's New_ClickMessage.optype is set to
                        // this operate's m_name.
                        m_CreateState = TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_MOVE;
                        m_scene.New_ClickMessage.optype = m_name;
                    }
                    return;
                }

                if (m_CreateState == TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FIRST)
                {
                    // First click: NewTextline gives the line an ID-based name, and start and end
                    // both begin at the click. The line is not added to the scene until the third
                    // click.
                    m_curtextline = this.NewTextline();
                    m_curtextline.startPt = curpos;
                    m_curtextline.endPt = curpos;
                    this.setCreateState(TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_SECOND);
                }
                else if (m_CreateState == TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_SECOND)
                {
                    // Second click fixes the end point. The position point starts there and is
                    // moved during THIRD.
                    m_curtextline.endPt = curpos;
                    m_curtextline.positionPt = curpos;
                    this.setCreateState(TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_THIRD);
                }
                else if (m_CreateState == TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_THIRD)
                {
                    // Third click commits the line to the scene with the position point that
                    // mousemove last set.
                    this.setCreateState(TEXTLINE_CREATE_STATE.TEXTLINE_CREATE_FINISH);
                    this.addTextline(m_curtextline);
                    redraw();
                    m_curtextline = null;
                    this.FinishCreate();

                }
                else
                {
                    return;
                }
            }

            else if (mousetype == MOUSE_TYPE.RightButton)
            {
                this.FinishCreate();
                return;
            }
        }

        public override void OnkeyDown(int e)
        {

        }
        public override void OnDragDrop(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Adds a line permanently. Every addObject call in this class passes false as its second
        /// argument.
        /// </summary>
        public void addTextline(TextLine t)
        {
            m_scene.addObject(t, false);
        }

        /// <summary>
        /// Creates a TextLine that is not yet in the scene. It is named with a fixed prefix
        /// followed by its object ID, so names stay distinct as long as IDs do.
        /// </summary>
        public TextLine NewTextline()
        {
            TextLine newobj = new TextLine(m_scene, "尺寸线");
            string objname = "尺寸线" + newobj.getObjectID().ToString();
            newobj.setname(objname);
            return newobj;
        }

        public void setCreateState(TEXTLINE_CREATE_STATE CreateState)
        {
            m_CreateState = CreateState;
        }

        public TEXTLINE_CREATE_STATE getCreateState()
        {
            return m_CreateState;
        }

        public void New_SetHouseDim(House objHouse)
        {
        }

        /// <summary>
        /// Entry point for both auto-dimension commands. It does nothing when the scene has no
        /// current house.
        /// </summary>
        public void YYF_AutoGenLineText()
        {
            if (m_scene.getcurhouse() == null)
                return;
            AutoGenLineTextNeiQiang(m_scene.getcurhouse());
        }

        /// <summary>
        /// Rebuilds the current house's dimension lines from its walls, measuring between the
        /// Get_YYFInStart and Get_YYFInEnd points rather than the wall end points. Dimension lines
        /// lie 620 outside the bounding rectangle of all walls, and each position point starts at a
        /// reference point 800 outside a corner of that rectangle.
        /// </summary>
        public void AutoGenLineTextNeiQiang(House hcurhouse)
        {
            List<DrawObject> objTextLineList = hcurhouse.getTextLineList();
            // Existing text lines of the house are cleared first, so the run starts from the walls
            // alone.
            hcurhouse.clearTextLine();

            RectangleF houserect = hcurhouse.CalAllWallRect();
            // Reference points lie 800 outside the rectangle: horzstandardpoint1 at the top-left,
            // horzstandardpoint2 at the bottom-right, vertstandardpoint1 at the top-right and
            // vertstandardpoint2 at the bottom-left. Example: Left 0, Top 0, Right 10000 and
            // Bottom 8000 give (-800,-800), (10800,8800), (10800,-800) and (-800,8800).
            PointH horzstandardpoint1 = new PointH(houserect.Left - 800, houserect.Top - 800);
            PointH horzstandardpoint2 = new PointH(houserect.Right + 800, houserect.Bottom + 800);

            PointH vertstandardpoint1 = new PointH(houserect.Right + 800, houserect.Top - 800);
            PointH vertstandardpoint2 = new PointH(houserect.Left - 800, houserect.Bottom + 800);

            List<Wall> horzline = new List<Wall>();
            List<Wall> vertline = new List<Wall>();
            // Only exactly horizontal walls (equal Y) and exactly vertical walls (equal X) are
            // collected, so sloped walls get no dimension. YYF_CalWallMinLength still runs on
            // every wall first.
            foreach (DrawObject ww in hcurhouse.getWallList(true))
            {
                Wall p = (Wall)ww;
                p.YYF_CalWallMinLength();//这里要计算墙体的分段因为要得到按照系统门窗分段 这样才能标注门窗分段长度
                if (p.getStartpoint().Y == p.getEndpoint().Y)
                {
                    horzline.Add(p);
                }
                else if (p.getStartpoint().X == p.getEndpoint().X)
                {
                    vertline.Add(p);
                }
            }

            // Horizontal walls fill vertdims1 (top) and vertdims2 (bottom), and vertical walls
            // fill horzdims1 (left) and horzdims2 (right).
            List<TextLine> horzdims1 = new List<TextLine>();
            List<TextLine> horzdims2 = new List<TextLine>();
            List<TextLine> vertdims1 = new List<TextLine>();
            List<TextLine> vertdims2 = new List<TextLine>();
            // Every dimension on one side shares this distance from the rectangle edge, which puts
            // them on a single line that findbigdim can later chain end to end.
            float vert_diff = 620;
            foreach (Wall w in horzline)
            {
                // A horizontal wall goes to the side whose edge is closer to its start Y, and a
                // tie goes to the bottom. For a wall running left to right, its in-start X becomes
                // the dimension start. Example: wall (0,0)-(4000,0) in the rectangle above gives
                // |0-0| < |0-8000|, so it is dimensioned at Y = -620, positioned at (-800,-800)
                // and listed in vertdims1.
                if (Math.Abs(w.getStartpoint().Y - houserect.Top) < Math.Abs(w.getStartpoint().Y - houserect.Bottom))
                {
                    if (w.getStartpoint().X < w.getEndpoint().X)
                        DrawDim(new PointH(w.Get_YYFInStart().X, houserect.Top - vert_diff), new PointH(w.Get_YYFInEnd().X, houserect.Top - vert_diff), horzstandardpoint1, vertdims1);
                    else
                        DrawDim(new PointH(w.Get_YYFInEnd().X, houserect.Top - vert_diff), new PointH(w.Get_YYFInStart().X, houserect.Top - vert_diff), horzstandardpoint1, vertdims1);
                }
                else
                {
                    if (w.getStartpoint().X < w.getEndpoint().X)
                        DrawDim(new PointH(w.Get_YYFInStart().X, houserect.Bottom + vert_diff), new PointH(w.Get_YYFInEnd().X, houserect.Bottom + vert_diff), horzstandardpoint2, vertdims2);
                    else
                        DrawDim(new PointH(w.Get_YYFInEnd().X, houserect.Bottom + vert_diff), new PointH(w.Get_YYFInStart().X, houserect.Bottom + vert_diff), horzstandardpoint2, vertdims2);
                }
            }
            foreach (Wall w in vertline)
            {
                // Vertical walls go left or right by the nearer edge, with ties to the right.
                // Left-side dimensions start at the wall end with the larger Y, and right-side
                // ones at the end with the smaller Y. The nesting passes below rely on this order.
                if (Math.Abs(w.getStartpoint().X - houserect.Left) < Math.Abs(w.getStartpoint().X - houserect.Right))
                {
                    if (w.getStartpoint().Y > w.getEndpoint().Y)
                        DrawDim(new PointH(houserect.Left - vert_diff, w.Get_YYFInStart().Y), new PointH(houserect.Left - vert_diff, w.Get_YYFInEnd().Y), horzstandardpoint1, horzdims1);
                    else
                        DrawDim(new PointH(houserect.Left - vert_diff, w.Get_YYFInEnd().Y), new PointH(houserect.Left - vert_diff, w.Get_YYFInStart().Y), horzstandardpoint1, horzdims1);
                }
                else
                {
                    if (w.getStartpoint().Y < w.getEndpoint().Y)
                        DrawDim(new PointH(houserect.Right + vert_diff, w.Get_YYFInStart().Y), new PointH(houserect.Right + vert_diff, w.Get_YYFInEnd().Y), horzstandardpoint2, horzdims2);
                    else
                        DrawDim(new PointH(houserect.Right + vert_diff, w.Get_YYFInEnd().Y), new PointH(houserect.Right + vert_diff, w.Get_YYFInStart().Y), horzstandardpoint2, horzdims2);
                }
            }


            List<TextLine> ss = new List<TextLine>();

            vert_diff = 620;

            // Left side: horzdims1 spans run from larger to smaller Y, so the test holds when t's
            // span contains tt's. Each contained dimension gets its position point moved 400
            // inward, to X = Left - 400, which leaves only the outermost spans at
            // horzstandardpoint1.
            foreach (TextLine t in horzdims1)
            {
                foreach (TextLine tt in horzdims1)
                {
                    if (t == tt)
                        continue;
                    if (t.startPt.Y >= tt.startPt.Y && t.endPt.Y <= tt.endPt.Y)
                    {
                        tt.positionPt = new PointH(horzstandardpoint1.X + 400, horzstandardpoint1.Y);
                        tt.DimSetting();
                    }
                }
            }

            // Right side: spans run from smaller to larger Y, so the comparisons flip. Contained
            // spans move to X = vertstandardpoint1.X - 400, that is Right + 400.
            foreach (TextLine t in horzdims2)
            {
                foreach (TextLine tt in horzdims2)
                {
                    if (t == tt)
                        continue;
                    if (t.startPt.Y <= tt.startPt.Y && t.endPt.Y >= tt.endPt.Y)
                    {
                        tt.positionPt = new PointH(vertstandardpoint1.X - 400, vertstandardpoint1.Y);
                        tt.DimSetting();
                    }
                }
            }

            // Bottom side: contained spans get the position Y = horzstandardpoint2.Y - 400, that
            // is Bottom + 400.
            foreach (TextLine t in vertdims2)
            {
                foreach (TextLine tt in vertdims2)
                {
                    if (t == tt)
                        continue;
                    if (t.startPt.X <= tt.startPt.X && t.endPt.X >= tt.endPt.X)
                    {
                        tt.positionPt = new PointH(horzstandardpoint2.X, horzstandardpoint2.Y - 400);
                        tt.DimSetting();
                    }
                }
            }

            // Top side: contained spans get the position Y = horzstandardpoint1.Y + 400, that is
            // Top - 400.
            foreach (TextLine t in vertdims1)
            {
                foreach (TextLine tt in vertdims1)
                {
                    if (t == tt)
                        continue;
                    if (t.startPt.X <= tt.startPt.X && t.endPt.X >= tt.endPt.X)
                    {
                        tt.positionPt = new PointH(horzstandardpoint1.X, horzstandardpoint1.Y + 400);
                        tt.DimSetting();
                    }
                }
            }

            // findbigdim keeps only the dimensions whose position point still compares equal to
            // the given reference point, which are the ones not moved inward above. It then adds
            // one overall dimension for each end-to-end chain.
            findbigdim(horzdims1, horzstandardpoint1);
            findbigdim(horzdims2, horzstandardpoint2);
            findbigdim(vertdims1, horzstandardpoint1);
            findbigdim(vertdims2, horzstandardpoint2);
            findbigdim(ss, null);
            // Short pieces are deleted last, after the overall dimensions were built from them, so
            // a chain of short pieces still yields its total.
            del1000dim();
            redraw();
            FinishCreate();
        }

        /// <summary>
        /// Same process as AutoGenLineTextNeiQiang, except that only walls whose style name is the
        /// literal "外墙" are dimensioned, the walls' own start and end points are measured, and the
        /// dimension lines lie 500 outside the rectangle instead of 620.
        /// </summary>
        public void AutoGenLineText(House hcurhouse)
        {
            List<DrawObject> objTextLineList = hcurhouse.getTextLineList();
            hcurhouse.clearTextLine();

            RectangleF houserect = hcurhouse.CalAllWallRect();
            PointH horzstandardpoint1 = new PointH(houserect.Left - 800, houserect.Top - 800);
            PointH horzstandardpoint2 = new PointH(houserect.Right + 800, houserect.Bottom + 800);

            PointH vertstandardpoint1 = new PointH(houserect.Right + 800, houserect.Top - 800);
            PointH vertstandardpoint2 = new PointH(houserect.Left - 800, houserect.Bottom + 800);

            List<Wall> horzline = new List<Wall>();
            List<Wall> vertline = new List<Wall>();
            List<Wall> nowline = new List<Wall>();
            foreach (DrawObject ww in hcurhouse.getWallList(true))
            {
                Wall p = (Wall)ww;
                if (p.getwallstyle().m_name == "外墙")
                {
                    if (p.getStartpoint().Y == p.getEndpoint().Y)
                    {
                        horzline.Add(p);
                    }
                    else if (p.getStartpoint().X == p.getEndpoint().X)
                    {
                        vertline.Add(p);
                    }
                }
            }


            List<TextLine> horzdims1 = new List<TextLine>();
            List<TextLine> horzdims2 = new List<TextLine>();
            List<TextLine> vertdims1 = new List<TextLine>();
            List<TextLine> vertdims2 = new List<TextLine>();
            float vert_diff = 500;
            // Side choice and span ordering follow the same rules as in AutoGenLineTextNeiQiang,
            // with getStartpoint and getEndpoint as the span ends.
            foreach (Wall w in horzline)
            {
                if (Math.Abs(w.getStartpoint().Y - houserect.Top) < Math.Abs(w.getStartpoint().Y - houserect.Bottom))
                {
                    if (w.getStartpoint().X < w.getEndpoint().X)
                        DrawDim(new PointH(w.getStartpoint().X, houserect.Top - vert_diff), new PointH(w.getEndpoint().X, houserect.Top - vert_diff), horzstandardpoint1, vertdims1);
                    else
                        DrawDim(new PointH(w.getEndpoint().X, houserect.Top - vert_diff), new PointH(w.getStartpoint().X, houserect.Top - vert_diff), horzstandardpoint1, vertdims1);
                }
                else
                {
                    if (w.getStartpoint().X < w.getEndpoint().X)
                        DrawDim(new PointH(w.getStartpoint().X, houserect.Bottom + vert_diff), new PointH(w.getEndpoint().X, houserect.Bottom + vert_diff), horzstandardpoint2, vertdims2);
                    else
                        DrawDim(new PointH(w.getEndpoint().X, houserect.Bottom + vert_diff), new PointH(w.getStartpoint().X, houserect.Bottom + vert_diff), horzstandardpoint2, vertdims2);
                }
            }
            foreach (Wall w in vertline)
            {
                if (Math.Abs(w.getStartpoint().X - houserect.Left) < Math.Abs(w.getStartpoint().X - houserect.Right))
                {
                    if (w.getStartpoint().Y > w.getEndpoint().Y)
                        DrawDim(new PointH(houserect.Left - vert_diff, w.getStartpoint().Y), new PointH(houserect.Left - vert_diff, w.getEndpoint().Y), horzstandardpoint1, horzdims1);
                    else
                        DrawDim(new PointH(houserect.Left - vert_diff, w.getEndpoint().Y), new PointH(houserect.Left - vert_diff, w.getStartpoint().Y), horzstandardpoint1, horzdims1);
                }
                else
                {
                    if (w.getStartpoint().Y < w.getEndpoint().Y)
                        DrawDim(new PointH(houserect.Right + vert_diff, w.getStartpoint().Y), new PointH(houserect.Right + vert_diff, w.getEndpoint().Y), horzstandardpoint2, horzdims2);
                    else
                        DrawDim(new PointH(houserect.Right + vert_diff, w.getEndpoint().Y), new PointH(houserect.Right + vert_diff, w.getStartpoint().Y), horzstandardpoint2, horzdims2);
                }
            }

            //斜线外墙生成标注的专用代码
            List<TextLine> ss = new List<TextLine>();
            vert_diff = 620;
            foreach (Wall w in nowline)
            {
                float iangle = CalTool.GetLineAngle(w.getStartpoint(), w.getEndpoint());
                if ((iangle < (Math.PI / 4) && iangle > 0) || (iangle > Math.PI && iangle < 4.71238898038469))
                {
                    if (CalTool.GetLengthPtToLine(w.getStartpoint(), w.getEndpoint(), horzstandardpoint1) < CalTool.GetLengthPtToLine(w.getStartpoint(), w.getEndpoint(), horzstandardpoint2))
                    {
                        PointH fangwaipt = CalTool.GetClosePt(w.getStartpoint(), w.getEndpoint(), horzstandardpoint1, true);
                        float flength = (float)CalTool.GetLineLength(fangwaipt, horzstandardpoint1);
                        if (flength <= 0.01)
                            return;
                        PointH genzebiaoziwaipt = new PointH(fangwaipt.X + (horzstandardpoint1.X - fangwaipt.X) * 800 / flength, fangwaipt.Y + (horzstandardpoint1.Y - fangwaipt.Y) * 800 / flength);
                        PointH modifystartpt = new PointH(w.getStartpoint().X + (horzstandardpoint1.X - fangwaipt.X) * vert_diff / flength, w.getStartpoint().Y + (horzstandardpoint1.Y - fangwaipt.Y) * vert_diff / flength);
                        PointH modifyendpt = new PointH(w.getEndpoint().X + (horzstandardpoint1.X - fangwaipt.X) * vert_diff / flength, w.getEndpoint().Y + (horzstandardpoint1.Y - fangwaipt.Y) * vert_diff / flength);
                        this.DrawDim(modifystartpt, modifyendpt, genzebiaoziwaipt, ss);
                    }
                    else
                    {
                        PointH fangwaipt = CalTool.GetClosePt(w.getStartpoint(), w.getEndpoint(), horzstandardpoint2, true);
                        float flength = (float)CalTool.GetLineLength(fangwaipt, horzstandardpoint2);
                        if (flength <= 0.01)
                            return;
                        PointH genzebiaoziwaipt = new PointH(fangwaipt.X + (horzstandardpoint2.X - fangwaipt.X) * 800 / flength, fangwaipt.Y + (horzstandardpoint2.Y - fangwaipt.Y) * 800 / flength);
                        PointH modifystartpt = new PointH(w.getStartpoint().X + (horzstandardpoint2.X - fangwaipt.X) * vert_diff / flength, w.getStartpoint().Y + (horzstandardpoint2.Y - fangwaipt.Y) * vert_diff / flength);
                        PointH modifyendpt = new PointH(w.getEndpoint().X + (horzstandardpoint2.X - fangwaipt.X) * vert_diff / flength, w.getEndpoint().Y + (horzstandardpoint2.Y - fangwaipt.Y) * vert_diff / flength);
                        this.DrawDim(modifystartpt, modifyendpt, genzebiaoziwaipt, ss);
                    }
                }
                else
                {
                    if (CalTool.GetLengthPtToLine(w.getStartpoint(), w.getEndpoint(), vertstandardpoint1) < CalTool.GetLengthPtToLine(w.getStartpoint(), w.getEndpoint(), vertstandardpoint2))
                    {
                        PointH fangwaipt = CalTool.GetClosePt(w.getStartpoint(), w.getEndpoint(), vertstandardpoint1, true);
                        float flength = (float)CalTool.GetLineLength(fangwaipt, vertstandardpoint1);
                        if (flength <= 0.01)
                            return;
                        PointH genzebiaoziwaipt = new PointH(fangwaipt.X + (vertstandardpoint1.X - fangwaipt.X) * 800 / flength, fangwaipt.Y + (vertstandardpoint1.Y - fangwaipt.Y) * 800 / flength);
                        PointH modifystartpt = new PointH(w.getStartpoint().X + (vertstandardpoint1.X - fangwaipt.X) * vert_diff / flength, w.getStartpoint().Y + (vertstandardpoint1.Y - fangwaipt.Y) * vert_diff / flength);
                        PointH modifyendpt = new PointH(w.getEndpoint().X + (vertstandardpoint1.X - fangwaipt.X) * vert_diff / flength, w.getEndpoint().Y + (vertstandardpoint1.Y - fangwaipt.Y) * vert_diff / flength);
                        this.DrawDim(modifystartpt, modifyendpt, genzebiaoziwaipt, ss);
                    }
                    else
                    {
                        PointH fangwaipt = CalTool.GetClosePt(w.getStartpoint(), w.getEndpoint(), vertstandardpoint2, true);
                        float flength = (float)CalTool.GetLineLength(fangwaipt, vertstandardpoint2);
                        if (flength <= 0.01)
                            return;
                        PointH genzebiaoziwaipt = new PointH(fangwaipt.X + (vertstandardpoint2.X - fangwaipt.X) * 800 / flength, fangwaipt.Y + (vertstandardpoint2.Y - fangwaipt.Y) * 800 / flength);
                        PointH modifystartpt = new PointH(w.getStartpoint().X + (vertstandardpoint2.X - fangwaipt.X) * vert_diff / flength, w.getStartpoint().Y + (vertstandardpoint2.Y - fangwaipt.Y) * vert_diff / flength);
                        PointH modifyendpt = new PointH(w.getEndpoint().X + (vertstandardpoint2.X - fangwaipt.X) * vert_diff / flength, w.getEndpoint().Y + (vertstandardpoint2.Y - fangwaipt.Y) * vert_diff / flength);
                        this.DrawDim(modifystartpt, modifyendpt, genzebiaoziwaipt, ss);
                    }
                }
            }

            // Nesting and chaining passes identical to those in AutoGenLineTextNeiQiang, with the
            // same 400 inward offsets and reference points.
            foreach (TextLine t in horzdims1)
            {
                foreach (TextLine tt in horzdims1)
                {
                    if (t == tt)
                        continue;
                    if (t.startPt.Y >= tt.startPt.Y && t.endPt.Y <= tt.endPt.Y)
                    {
                        tt.positionPt = new PointH(horzstandardpoint1.X + 400, horzstandardpoint1.Y);
                        tt.DimSetting();
                    }
                }
            }

            foreach (TextLine t in horzdims2)
            {
                foreach (TextLine tt in horzdims2)
                {
                    if (t == tt)
                        continue;
                    if (t.startPt.Y <= tt.startPt.Y && t.endPt.Y >= tt.endPt.Y)
                    {
                        tt.positionPt = new PointH(vertstandardpoint1.X - 400, vertstandardpoint1.Y);
                        tt.DimSetting();
                    }
                }
            }

            foreach (TextLine t in vertdims2)
            {
                foreach (TextLine tt in vertdims2)
                {
                    if (t == tt)
                        continue;
                    if (t.startPt.X <= tt.startPt.X && t.endPt.X >= tt.endPt.X)
                    {
                        tt.positionPt = new PointH(horzstandardpoint2.X, horzstandardpoint2.Y - 400);
                        tt.DimSetting();
                    }
                }
            }

            foreach (TextLine t in vertdims1)
            {
                foreach (TextLine tt in vertdims1)
                {
                    if (t == tt)
                        continue;
                    if (t.startPt.X <= tt.startPt.X && t.endPt.X >= tt.endPt.X)
                    {
                        tt.positionPt = new PointH(horzstandardpoint1.X, horzstandardpoint1.Y + 400);
                        tt.DimSetting();
                    }
                }
            }

            findbigdim(horzdims1, horzstandardpoint1);
            findbigdim(horzdims2, horzstandardpoint2);
            findbigdim(vertdims1, horzstandardpoint1);
            findbigdim(vertdims2, horzstandardpoint2);
            findbigdim(ss, null);
            del1000dim();
            redraw();
            FinishCreate();
        }

        /// <summary>
        /// Adds one dimension built from copies of the given points, so later edits to the line
        /// never touch the caller's points. The line is skipped when the current house already
        /// holds a TEXTLINE with the same two end points in either order; the position point is
        /// ignored in this check. brepeat stays true when no such line is found, and only then is
        /// the line set up, drawn, added and, if dims is given, appended to it.
        /// </summary>
        public void DrawDim(PointH startPt, PointH endPt, PointH positionPt, List<TextLine> dims = null)
        {
            TextLine newobj = this.NewTextline();
            newobj.startPt = new PointH(startPt.X, startPt.Y);
            newobj.endPt = new PointH(endPt.X, endPt.Y);
            float length = (float)CalTool.GetLineLength(newobj.startPt, newobj.endPt);
            newobj.positionPt = new PointH(positionPt.X, positionPt.Y);
            bool brepeat = true;
            foreach (DrawObject tmpobj in m_scene.getcurhouse().getObjList(Object_Type.TEXTLINE))
            {
                TextLine pline = (TextLine)tmpobj;
                if ((pline.startPt == newobj.startPt && pline.endPt == newobj.endPt) || (pline.endPt == newobj.startPt && pline.startPt == newobj.endPt))
                {
                    brepeat = false;
                    break;
                }
            }
            if (brepeat)
            {
                newobj.DimSetting();
                newobj.draw();
                this.addTextline(newobj);
                if (dims != null)
                    dims.Add(newobj);
            }
        }

        /// <summary>
        /// Hands control back to the scene's "Operator" operate and issues its "move" command.
        /// Every finished or cancelled action in this class ends here.
        /// </summary>
        private void FinishCreate()
        {
            this.m_scene.setcuroperate("Operator");
            this.m_scene.ActCommand("move");
        }

        /// <summary>
        /// Builds overall dimensions for chains of dimensions placed end to end. With a non-null
        /// test point, dims is first filtered in place. Each pass removes one element whose
        /// positionPt != test and breaks out of the foreach, because a List cannot be changed while
        /// it is enumerated. The loop stops after a pass removes nothing.
        /// </summary>
        public void findbigdim(List<TextLine> dims, PointH test)
        {
            if (test != null)
            {
                while (true)
                {
                    int icount1 = dims.Count;
                    foreach (TextLine tmpline in dims)
                    {
                        if (tmpline.positionPt != test)
                        {
                            dims.Remove(tmpline);
                            break;
                        }
                    }
                    int icount2 = dims.Count;
                    if (icount1 == icount2)
                    {
                        break;
                    }
                }
            }
            // A chain needs at least two dimensions. The caller's list is consumed, because
            // members are removed from dims as each chain closes.
            if (dims.Count > 1)
            {
                List<TextLine> same = new List<TextLine>();
                PointH startpt = new PointH();
                PointH endpt = new PointH();
                // The first dimension seeds a chain, and startpt and endpt track the chain's
                // current outer ends.
                same.Add(dims[0]);
                startpt = dims[0].startPt.Clone();
                endpt = dims[0].endPt.Clone();
                dims.RemoveAt(0);

                // Runs until every dimension has been taken into some chain.
                while (dims.Count != 0)
                {
                    int isamecount1 = same.Count;
                    foreach (TextLine pline in dims)
                    {
                        // A dimension joins when its end meets the chain start, or its start meets
                        // the chain end, and the angle between it and the chain is below 0.1. Only
                        // touching, nearly collinear continuations in the same direction join.
                        // Example: A (0→3000) seeds the chain; B (3000→5000) has a startPt equal
                        // to endpt, so endpt becomes 5000.
                        if (pline.endPt == startpt && CalTool.Get2LineAngle(pline.startPt, pline.endPt, startpt, endpt) < 0.1)
                        {
                            startpt = pline.startPt;
                            same.Add(pline);
                        }
                        else if (pline.startPt == endpt && CalTool.Get2LineAngle(startpt, endpt, pline.startPt, pline.endPt) < 0.1)
                        {
                            endpt = pline.endPt;
                            same.Add(pline);
                        }
                    }

                    int isamecount2 = same.Count;
                    if (isamecount1 == isamecount2)//如果经过这个遍历没有更多的数据加入  
                    {
                        // A pass that adds nothing closes the chain. Two or more members give one
                        // overall dimension from startpt to endpt, positioned from the seed's
                        // position point, while a single member draws nothing. The members are
                        // then removed, and the next remaining dimension seeds a new chain.
                        if (same.Count > 1)
                        {
                            this.drawbigdim(startpt, endpt, same[0].positionPt);
                        }
                        foreach (TextLine tmpt in same)
                        {
                            dims.Remove(tmpt);
                        }
                        same.Clear();
                        if (dims.Count != 0)
                        {
                            same.Add(dims[0]);
                            startpt = dims[0].startPt.Clone();
                            endpt = dims[0].endPt.Clone();
                            dims.RemoveAt(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds an overall dimension from startPt to endPt and pushes its position point outward by
        /// mirroring. With q being the point CalTool.GetClosePt returns for pos, the position
        /// becomes pos + (pos - q). Example: for pos (-800,-800), a q of (-800,-620) gives
        /// (-800,-980).
        /// </summary>
        public void drawbigdim(PointH startPt, PointH endPt, PointH pos)
        {
            TextLine newobj = this.NewTextline();
            newobj.startPt = new PointH(startPt.X, startPt.Y);
            newobj.endPt = new PointH(endPt.X, endPt.Y);
            PointH tmpPointH = CalTool.GetClosePt(startPt, endPt, pos, true);
            PointH tmppos1 = new PointH(pos.X + pos.X - tmpPointH.X, pos.Y + pos.Y - tmpPointH.Y);
            newobj.positionPt = new PointH(tmppos1.X, tmppos1.Y);
            float length = (float)CalTool.GetLineLength(newobj.startPt, newobj.endPt);
            bool brepeat = true;
            // Unlike in DrawDim, a line counts as existing only if its position point also
            // matches. The new line is set up and added but not drawn here, and the callers
            // repaint the scene afterwards.
            foreach (DrawObject tmpobj in m_scene.getcurhouse().getObjList(Object_Type.TEXTLINE))
            {
                TextLine pline = (TextLine)tmpobj;
                if ((pline.positionPt == newobj.positionPt && pline.startPt == newobj.startPt && pline.endPt == newobj.endPt) || (pline.positionPt == newobj.positionPt && (pline.endPt == newobj.startPt && pline.startPt == newobj.endPt)))
                {
                    brepeat = false;
                    break;
                }
            }
            if (brepeat)
            {
                newobj.DimSetting();
                this.addTextline(newobj);
            }
        }

        /// <summary>
        /// Removes any TEXTLINE of the current house shorter than 1000, regardless of how it was
        /// created. Lines are collected first and deleted in a second loop, so no deletion happens
        /// during the enumeration.
        /// </summary>
        public void del1000dim()
        {
            List<TextLine> dims = new List<TextLine>();
            foreach (DrawObject tmpobj in m_scene.getcurhouse().getObjList(Object_Type.TEXTLINE))
            {
                TextLine pline = (TextLine)tmpobj;
                float length = (float)CalTool.GetLineLength(pline.startPt, pline.endPt);
                if (length < 1000)
                {
                    dims.Add(pline);
                }
            }
            foreach (TextLine pline in dims)
            {
                m_scene.getcurhouse().delObject(pline);
            }
        }
    }
}
