/*
 * Routes mouse events, editing actions and commands for a scene editor to the right behaviour. A
 * left press hit-tests the scene. A press on a selected room hands control to the scene's room
 * operator, a press on an object fetches that object's operator by class name, and a press on
 * empty space arms panning. Later left-button moves act according to the mode set through
 * setOpType or ActCommand: they grow a selection rectangle, pan the view, move the whole layout,
 * drag an object or feed the sub-operator. The left release applies the rectangle to the scene.
 * The press has to come first, because m_hit, m_curOp and m_downPoint set there steer every later
 * event, and the multi-select flag is stored on the scene itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScenseBase;


namespace MelveTor
{
    public class Operator : BaseOperate
    {
        //鼠标按下时的点
        private PointH m_downPoint = null;
        //选择矩形
        private RectangleF m_selectrect = new RectangleF();
        //选择颜色
        private Color m_selectcolor = Color.Blue;
        /// <summary>
        /// Starts in edit mode; ActCommand and setOpType switch it, and mousemove chooses its
        /// branch from it.
        /// </summary>
        private Operator_Type m_opType = Operator_Type.Operator_Edit;
        /// <summary>
        /// Sub-operator that receives forwarded events; set on a left press that lands on a
        /// selected room or a hit object, nulled when the hit has no object, and cleared when
        /// mousemove throws.
        /// </summary>
        private BaseOperate m_curOp = null;
        /// <summary>
        /// Result of the hit test on the last left press; null means the press hit nothing, which
        /// routes moves to rectangle selection, panning or whole-layout moving. It is not reset on
        /// release and is only reassigned by a left press that does not land on a selected room.
        /// </summary>
        private Hitinfo m_hit = null;
        /// <summary>
        /// Set by a left press on empty space; while true, left-button moves in move mode pan the
        /// view. A left release or the "finishmove" command clears it.
        /// </summary>
        public bool N_MoveScreen = false;
        public Operator() : base(null, "Operator")
        {

        }
        /// <summary>
        /// The multi-select flag is stored on the scene rather than here, so the scene's own
        /// selection code shares it; reading or writing it needs m_scene to be set.
        /// </summary>
        public bool m_isGroup
        {
            get { return m_scene.isSelsecGroup; }
            set { m_scene.isSelsecGroup = value; }
        }
        public Operator(Scene sc) : base(sc, "Operator")
        {

        }
        /// <summary>
        /// 设置操作类型
        /// </summary>
        /// <param name="opType"></param>
        public void setOpType(Operator_Type opType)
        {
            // No hit or selection state is reset, so the new mode applies from the next mouse
            // event.
            m_opType = opType;
        }
        public Operator_Type getoptype()
        {
            return m_opType;
        }
        //重绘scene
        public void redraw()
        {
            // Without a scene there is nothing to draw, so the call does nothing.
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }
        #region 物件操作(绘制，添加，选择，移动，复制，修改属性)
      
        /// <summary>
        /// This operator has no begin or finish work of its own; a sub-operator gets OnBeginOp when
        /// mousedown picks it.
        /// </summary>
        public override void OnBeginOp()
        {
        }
        public override void OnFinshOp()
        {
        }
        //读取命令
        public override void ActCommand(string strcommand)
        {
            // Commands are matched exactly and case-sensitively; "move", "Ration", "Scale" and
            // "select" pick a mode, "finishmove" stops panning, and any other string changes
            // nothing.
            if (strcommand == "move")
            {
                m_opType = Operator_Type.Operator_Move;
            }
            else if(strcommand == "Ration")
            {
                m_opType = Operator_Type.Operator_Ration;
            }
            else if(strcommand == "Scale")
            {
                m_opType = Operator_Type.Operator_Scale;
            }
            else if (strcommand == "select")
            {
                m_opType = Operator_Type.Operator_Edit;
            }
            else if (strcommand == "finishmove")
            {
                N_MoveScreen = false; ;
            }
        }

        //根据当前点以及起始点计算矩形
        public void calselectRect(PointH cur)
        {
            // Without a recorded press point there is no anchor, so the previous rectangle is
            // kept.
            if (m_downPoint == null)
            {
                return;
            }
            // Turns the drag into a rectangle with a top-left corner and non-negative size,
            // whichever way the cursor went from the press point.
            RectangleF rect = new RectangleF();
            float width = cur.X - m_downPoint.X;
            float height = cur.Y - m_downPoint.Y;
            if (width >= 0 && height >= 0)
            {
                rect.Location = (PointF)m_downPoint;
                rect.Width = width;
                rect.Height = height;
            }
            else if (width >= 0 && height < 0)
            {
                // Cursor above the press point: the top edge moves up by the height. E.g. press
                // (10,50) and cursor (30,20) give width 20 and height 30, so the rectangle is
                // (10,20,20,30).
                height = -height;
                rect.Location = (PointF)m_downPoint;
                rect.Y = rect.Y - height;
                rect.Width = width;
                rect.Height = height;
            }
            else if (width < 0 && height < 0)
            {
                // Cursor up and to the left: the cursor itself becomes the top-left corner.
                height = -height;
                width = -width;
                rect.Location = (PointF)cur;
                rect.Width = width;
                rect.Height = height;
            }
            else if (width < 0 && height >= 0)
            {
                // Cursor left of the press point: e.g. press (100,50) and cursor (60,80) give
                // width -40, flipped to 40, and X = 100-40 = 60, so the rectangle is
                // (60,50,40,30).
                width = -width;
                rect.Location = (PointF)m_downPoint;
                rect.X = rect.X - width;
                rect.Width = width;
                rect.Height = height;
            }
            // Only stored here; mouseup recomputes it at the release point before passing it to
            // the scene.
            m_selectrect = rect;
        }
        #endregion
        #region Mouse事件相关处理
        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            try
            {
                if (mousetype == MOUSE_TYPE.MOUSE_LEFT)
                {
                    PointH curPoint;
                    curPoint = new PointH(x, y);
                    switch (getoptype())
                    {
                        // In edit mode a left drag over empty space switches to multi-select and
                        // stretches the rectangle; a drag that began on a hit does nothing here.
                        case Operator_Type.Operator_Edit:
                            {
                                if (m_hit == null)
                                {

                                    m_isGroup = true;
                                    calselectRect(curPoint);
                                }
                            }
                            break;
                        case Operator_Type.Operator_Move:
                            {
                                if (m_hit == null)
                                {

                                    // While the whole-layout move is active, all objects move by
                                    // the change since the last point, then the press point
                                    // follows the cursor and the view is redrawn.
                                    if (m_scene.YYF_MoveHouse)
                                    {
                                        YYF_MoveHouse(m_downPoint, curPoint);
                                        m_downPoint = curPoint;
                                        redraw();
                                    }
                                    //屏幕移动
                                    if (N_MoveScreen)
                                    {
                                        // The pixel offset between the scene's two pan points is
                                        // converted through ScreenXtoMM/ScreenYtoMM and added to
                                        // the view position. The down point then catches up, so
                                        // each move adds only the change since the previous one.
                                        // E.g. down X 100 and move X 140 add the converted 40, and
                                        // an unchanged next point adds nothing.
                                        float X = m_scene.ScreenXtoMM(m_scene.N_Move_OriginalPT.X - m_scene.N_Down_OriginalPT.X);
                                        float Y = m_scene.ScreenYtoMM(m_scene.N_Move_OriginalPT.Y - m_scene.N_Down_OriginalPT.Y);
                                        m_scene.New_MoveSencePos.X += X;
                                        m_scene.New_MoveSencePos.Y += Y;
                                        m_scene.N_Down_OriginalPT = m_scene.N_Move_OriginalPT;
                                        redraw();
                                        //移动屏幕计算模块
                                    }
                                    
                                }
                                else
                                {
                                    //确定是物件命中
                                    if (m_hit.m_hitobject != null)
                                    {
                                        // In drag state the scene moves the hit object to the
                                        // cursor. Otherwise the object's operator gets the move,
                                        // or the view is only redrawn when no operator is set.
                                        if (m_scene.OpState == OP_STATE.OPS_DRAG)
                                        {
                                            Move(curPoint);
                                            redraw();
                                        }
                                        else
                                        {
                                            if (m_curOp == null)
                                            {
                                                redraw();
                                            }
                                            else
                                            {
                                               
                                                    m_curOp.mousemove(mousetype, x, y);
                                             
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case Operator_Type.Operator_Ration:
                            {
                                // Rotate and scale modes use the same rectangle behaviour as edit
                                // mode on empty space; on a hit they leave the work to the
                                // sub-operator.
                                if (m_hit == null)
                                {
                                    m_isGroup = true;
                                    calselectRect(curPoint);
                                }
                                else
                                {
                                    if (m_curOp != null)
                                    {
                                        
                                            m_curOp.mousemove(mousetype, x, y);
                                       
                                    }
                                }
                            }
                            break;
                        case Operator_Type.Operator_Scale:
                            {
                                if (m_hit == null)
                                {
                                    m_isGroup = true;
                                    calselectRect(curPoint);
                                }
                                else
                                {
                                    if (m_curOp != null)
                                    {

                                            m_curOp.mousemove(mousetype, x, y);
                                        
                                    }
                                }

                            }
                            break;
                        // Delete, draw and row modes ignore left-button moves.
                        case Operator_Type.Operator_Delete:
                            break;
                        case Operator_Type.Operator_Drwa:
                            break;
                        case Operator_Type.Operator_Row:
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    // Moves with any other button go to the sub-operator, if one is set, whatever
                    // the mode.
                    if (m_curOp != null)
                    {
                           
                            m_curOp.mousemove(mousetype, x, y);
                       
                    }
                }
            }
            catch (Exception)
            {
                // Any failure detaches the current sub-operator before rethrowing, so later events
                // are no longer forwarded to it.
                New_Clear_m_curOp();
                throw;
            }

        }

        public void New_Clear_m_curOp()
        {
            m_curOp = null;
        }

        //添加以下代码，实现整屋移动
        public void YYF_MoveHouse(PointH startPT, PointH endPT)
        {
            // Passes the previous and current cursor points to the scene's YYF_MoveAllObj; with no
            // scene nothing happens.
            if (m_scene == null)
            {
                return;
            }
            m_scene.YYF_MoveAllObj(startPT, endPT);
        }

        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            if (mousetype == MOUSE_TYPE.MOUSE_LEFT)
            {
                // Releasing the left button ends both whole-layout moving and panning, whatever
                // mode is active.
                m_scene.YYF_MoveHouse = false;
                N_MoveScreen = false;
                PointH endpoint = new PointH(x, y);

                if (m_hit == null)
                {
                    // A rectangle drag is finished with the release point, so a release with no
                    // move after the last one still gives the full rectangle; the scene applies it
                    // and the rectangle is emptied for the next drag.
                    if (m_isGroup)
                    {
                        calselectRect(endpoint);
                        if (m_scene != null)
                        {
                            m_scene.onhitrect(m_selectrect);
                            m_selectrect = new RectangleF();
                        }
                    }
                }

            }
            // A release of any button is forwarded to the sub-operator when one is set.
            if (m_curOp != null)
            {
                    m_curOp.mouseup(mousetype, x, y);
               

            }
        }

        /// <summary>
        /// Only left double-clicks are passed on, and only to a current sub-operator.
        /// </summary>
        public override void DoubleClick(MOUSE_TYPE mousetype, int x, int y)
        {
            if (mousetype == MOUSE_TYPE.MOUSE_LEFT)
            {

                if (m_curOp != null)
                {

                    {
                        m_curOp.DoubleClick(mousetype, x, y);
                    }
                }
            }
        }
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            if (mousetype == MOUSE_TYPE.MOUSE_LEFT)
            {
                // The scene's click message type is cleared before the new press is processed.
                m_scene.New_ClickMessage.optype = "";
                ;
                PointH downPoint = new PointH(x, y);
                m_downPoint = downPoint;
               
                // Outside multi-select, a press that isInselectRoom accepts makes the scene's
                // "RoomOperater" current and gives it the press. The return skips the hit test, so
                // m_hit keeps its earlier value.
                if (!m_isGroup)
                {
                    if (m_scene.isInselectRoom(downPoint,10, true))
                    {
                        m_scene.setcuroperate("RoomOperater");
                        m_curOp = m_scene.getcuroperate();
                        m_downPoint = downPoint;
                        m_curOp.mousedown(mousetype, x, y);
                        return;
                    }
                    else
                    {
                        // Otherwise the room selection is dropped before objects are hit-tested.
                        m_scene.clearSelectRooms();
                    }
             m_hit = m_scene.isHit(downPoint, 50, true);
                }
                else
                {
                        // In multi-select the hit test uses other arguments; a miss leaves
                        // multi-select and cancels the whole selection.
                        m_hit = m_scene.isHit(downPoint, 120, false);
                        if (m_hit == null)//取消多选状态
                        {
                            m_isGroup = false;
                            m_scene.cancelSelect();
                        }      
                    }
                m_downPoint = downPoint;
                if (m_hit != null)
                {
                    //碰撞到Object
                    if (m_hit.m_hitobject != null)
                    {
                        // A press on an object stops whole-layout moving and clears the scene's
                        // move flag. The operator for the object's class is then looked up and
                        // gets OnBeginOp before it receives the press.
                        m_scene.YYF_MoveHouse = false;
                       m_scene.isMoveSence = false;
                        m_curOp = m_scene.getOperateror(m_scene.getOpClassName(m_hit.m_hitobject.ClassName));
                        m_curOp.OnBeginOp();
                    }
                    else
                    {
                        // A hit without an object leaves no sub-operator.
                        m_curOp = null;
                    }
                }
                else
                {
                    // A press on empty space arms panning and resets the scene's temporary object
                    // before redrawing.
                    N_MoveScreen = true;
                    m_scene.New_ClickMessage.optype = "";
                    m_scene.ResetTempObject();
                    m_scene.draw();
                }
                // The chosen sub-operator receives the same press, so it sees the full press, move
                // and release sequence.
                if (m_curOp != null)
                {
                    m_curOp.mousedown(mousetype, x, y);
                }
            }
            else if (mousetype == MOUSE_TYPE.MOUSE_RIGHT)
            {

                // Right and middle presses do no hit test; they only reach an existing
                // sub-operator.
                if (m_curOp != null)
                {
                    m_curOp.mousedown(mousetype, x, y);
                }
            }
            else if (mousetype == MOUSE_TYPE.MOUSE_MIDDLE)
            {
                if (m_curOp != null)
                {
                    m_curOp.mousedown(mousetype, x, y);
                }
            }
        }

        #endregion
        /// <summary>
        /// This and the editing actions that follow are forwarded to the current sub-operator and
        /// do nothing when there is none.
        /// </summary>
        public override void JinXiang()
        {
            if (m_curOp != null)
            {
                m_curOp.JinXiang();
            }
        }

        public override void CopyObj()
        {
            if (m_curOp != null)
            {
                m_curOp.CopyObj();
            }
        }

        public override void SetCengJi(int i)
        {
            if (m_curOp != null)
            {
                m_curOp.SetCengJi(i);
            }
        }

        public override void AddLock(bool isadd)
        {
            if (m_curOp != null)
            {
                m_curOp.AddLock(isadd);
            }
        }


        public override void New_DeleteObj()
        {
            if (m_curOp != null)
            {
                m_curOp.New_DeleteObj();
            }
        }


        public override void New_UpObjValue(bool isClose)
        {
            if (m_curOp != null)
            {
                m_curOp.New_UpObjValue(isClose);
            }
        }

        /// <summary>
        /// Key codes are ignored here; string shortcuts go through New_KeyDown.
        /// </summary>
        public override void OnkeyDown(int e)
        {
        }
        public override void OnDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {

        }
        #region ObjectManager()
        //删除所选对象
        public void delSeleted()
        {
            // The scene does the deletion; without a scene the call does nothing.
            if (m_scene == null)
            {
                return;
            }
            m_scene.delSelectObject(false);
        }
        #endregion

        //Move
        public void Move(PointH p)
        {
            // mousemove calls this while a hit object is in drag state; the scene decides what
            // moves to p.
            if (m_scene == null)
            {
                return;
            }
            m_scene.Move(p);
        }
        #region 执行几何操作
        /// <summary>
        /// 旋转物件
        /// </summary>
        /// <param name="angle"></param>
        public void rotate(float angle)
        {
            // Rotation and scaling are done by the scene; without a scene both calls do nothing.
            if (m_scene == null)
            {
                return;
            }
            m_scene.rotate(angle);
        }
        /// <summary>
        /// 缩放物件
        /// </summary>
        /// <param name="scale"></param>
        public void scale(float scale)
        {
            if (m_scene == null)
            {
                return;
            }
            m_scene.scale(scale);
        }
        #endregion
        #region 执行命令 ,用于快捷键
        /// <summary>
        /// Shortcut strings only go to the sub-operator; this operator acts on none of them itself.
        /// </summary>
        public override void New_KeyDown(string keydown)
        {
            if (m_curOp != null)
            {
                m_curOp.New_KeyDown(keydown);
            }
        }
        #endregion
    }
}
