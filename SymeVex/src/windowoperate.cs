/*
 * Lets the user place windows on walls of a floor-plan scene and then move, resize, edit and
 * delete them, all driven by mouse and key events. Creation starts when mousemove(sender, ...)
 * receives a window name: NewWindow builds the window and sets DRAW state, each later mouse move
 * snaps it to the nearest wall through dwgmove, and a left mouse-up calls CreateFinish to attach
 * it to the wall and the scene. In OPERATE state, mousedown hit-tests and enters MOVE (slide along
 * the wall) or MOVE_Point (drag one end to resize), and the next left mouse-up returns to OPERATE.
 * Every path that ends an operation calls FinishCreate, which hands control back to the "Operator"
 * operation. The handlers share m_cur, m_state, m_flag, m_tempwidth and the two dimension lines,
 * so they must run in that order of calls.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScenseBase;
using PrisaRel;
using ElteRel;
using BrileZo;

namespace SymeVex
{
    /// <summary>
    /// 窗操作类
    /// </summary>
    internal class windowoperate : BaseOperate
    {
        #region 定义变量
        /// <summary>
        /// 右键菜单
        /// </summary>
        ContextMenuStrip m_CtrcontextMenuwall;
        /// <summary>
        /// 右键菜单删除
        /// </summary>
        ToolStripMenuItem m_CtrDelWindow;
        /// <summary>
        /// 右键菜单属性
        /// </summary>
        ToolStripMenuItem m_CtrProperty;

        /// <summary>
        /// 初始化操作菜单
        /// </summary>
        public override void InitUI()
        {
        }
        /// <summary>
        /// 响应删除菜单函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DelWindow_Click(object sender, EventArgs e)
        {
            // The menu path reuses New_DeleteObj, so deleting from the menu and deleting through
            // the override share one confirmation and one cleanup sequence.
            New_DeleteObj();
        }
        /// <summary>
        /// 删除窗函数
        /// </summary>
        public override void New_DeleteObj()
        {
            // With no current window this does nothing. Otherwise, after the user confirms, the
            // window is removed from the current house before it is detached from its wall.
            if (m_cur != null)
            {
                if (MessageBox.Show("确定删除窗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    m_scene.getcurhouse().delObject(m_cur);
                    //将与窗有关的其他对象删除
                    if (m_cur.getWall() != null)
                    {
                        // The wall is asked to drop the window only when it is attached to one; a
                        // window still following the cursor has no wall.
                        m_cur.getWall().RemoveWindow(m_cur);
                    }
                    // Clearing m_cur and returning to OPERATE comes before FinishCreate, so the
                    // scene switches back to the "Operator" operation with no window left selected
                    // here.
                    m_cur = null;
                    m_state = WINDOWS_CREATE_STATE.WINDOWS_CREATE_OPERATE;
                    FinishCreate();
                    redraw();
                }
            }
        }
        /// <summary>
        /// 右键属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Property_Click(object sender, EventArgs e)
        {
            // The hit test uses m_mouserightpos, saved by the last right mouse-up, not the current
            // cursor, with a tolerance of 10. A NONE_POINT hit is ignored.
            Hitinfo hit = m_scene.isHit(m_mouserightpos, 10f, false);
            if (hit != null)
            {
                if (hit.m_hitstate == HIT_STATE.NONE_POINT)
                {
                    return;
                }
                DrawObject hitobj = hit.m_hitobject;
                // Only the first hit is checked. If it is not a window, nothing happens, whereas
                // mousedown walks the whole m_next chain.
                if (hitobj.gettype() == Object_Type.WINDOW_OBJECT)
                {
                    m_cur = (WINDOW)hitobj;
                    // Width and thickness are read before onProperty so the scale factors can be
                    // ratios. Example: width 1200 edited to 1500 gives wscale 1.25, and an
                    // unchanged thickness of 240 gives hscale 1.
                    float oldwidth = m_cur.Windowwidth;
                    float oldthickness = m_cur.WindowThickness;
                    m_cur.onProperty();
                    float newwidth = m_cur.Windowwidth;
                    float newthickness = m_cur.WindowThickness;
                    float hscale = newthickness / oldthickness;
                    float wscale = newwidth / oldwidth;
                    m_cur.scale(wscale, hscale);
                    //计算窗的移动值
                    float length = (float)CalTool.GetLineLength(m_cur.Center, m_cur.insertPt);
                    // dimmenttionlength is half the gap between window thickness and the
                    // getwallweight() value. The window is placed that far from insertPt along the
                    // insertPt-to-Center direction. Example: thickness 300 and wall 240 give 30,
                    // so a Center 10 from insertPt ends up 30 from it in the same direction.
                    float dimmenttionlength = (m_cur.WindowThickness - m_cur.getWall().getwallweight()) / 2.0f;
                    // When Center lies exactly on insertPt the direction cannot be formed, since
                    // the division would be by zero, so the window keeps its position.
                    if (length != 0.0)
                    {
                        PointH movept = new PointH(m_cur.insertPt.X + (m_cur.Center.X - m_cur.insertPt.X) * dimmenttionlength / length,
                                                   m_cur.insertPt.Y + (m_cur.Center.Y - m_cur.insertPt.Y) * dimmenttionlength / length);
                        m_cur.Move(movept);
                    }
                    // The window outline is rebuilt first and the wall's opening points after it.
                    // Every edit in this class follows that order.
                    m_cur.lineToWindow();
                    m_cur.getWall().DoorToPts();
                    redraw();
                }
            }
        }

        /// <summary>
        /// 右键点击处点
        /// </summary>
        PointH m_mouserightpos = new PointH(0, 0);
        /// <summary>
        /// 当墙的宽度小于当前门的宽度时记录下门原来的宽度值
        /// </summary>
        float m_tempwidth = 0.0f;
        /// <summary>
        /// 当前操作的窗变量
        /// </summary>
        WINDOW m_cur = null;
        /// <summary>
        /// 左边尺寸
        /// </summary>
        TextLine m_leftdim = null;
        /// <summary>
        /// 右边尺寸
        /// </summary>
        TextLine m_rightdim = null;
        /// <summary>
        /// 状态
        /// </summary>
        WINDOWS_CREATE_STATE m_state = WINDOWS_CREATE_STATE.WINDOWS_CREATE_OPERATE;
        /// <summary>
        /// 是否创建完成，是否要设置墙的尺寸
        /// </summary>
        int m_flag = 0;
        #endregion

        #region 构造函数
        /// <summary>
        /// Last cursor position handled in the MOVE and MOVE_Point states. Move events that report
        /// the same point again return early.
        /// </summary>
        public PointH VALLELIA_Mouse_Down_Point = new PointH();
        /// <summary>
        /// In MOVE_Point state this holds the window end point that was grabbed, as set by
        /// mousedown from the hit point.
        /// </summary>
        public PointH VALLELIA_Cur_Point = new PointH();
        /// <summary>
        /// 构造函数
        /// </summary>
        public windowoperate()
            :
            base(null, "windowoperate")
        {

        }
        public windowoperate(Scene sc)
            :
            base(sc, "windowoperate")
        {

        }
        /// <summary>
        /// 返回对象
        /// </summary>
        /// <returns></returns>
        public override DrawObject instanceobject()
        {
            // Returns a bare WINDOW with no shape file loaded and no size set. NewWindow and
            // New_CreateWindow do that work.
            WINDOW window = new WINDOW(m_scene, "WINDOW");
            return window;
        }
        /// <summary>
        /// 重绘
        /// </summary>
        public void redraw()
        {
            // Safe to call before a scene is assigned, for example when the parameterless
            // constructor was used.
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }
        #endregion

        #region 父类继承函数
        /// <summary>
        /// 窗开始创建
        /// </summary>
        public override void OnBeginOp()
        {

        }
        /// <summary>
        /// 窗结束创建
        /// </summary>
        public override void OnFinshOp()
        {

        }
        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="strcommand"></param>
        public override void ActCommand(string strcommand)
        {
            // The match is a case-insensitive substring test, so any command containing
            // "readoldfile" imports m_scene.YYF_OldObjData.Windows. An empty list is skipped.
            if (strcommand.ToLower().Contains("readoldfile"))
            {
                List<OldWindowDT> olddatas = m_scene.YYF_OldObjData.Windows;
                if (olddatas.Count > 0)
                {
                    New_ReadOldFile(olddatas);
                }
            }
        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void mousemove(object sender, Point e, MOUSE_TYPE tp)
        {
            // sender must be the window type name as a string; the cast fails on any other type.
            // N_CalAngle stays true while the window is being placed and is cleared in
            // CreateFinish. DRAW state makes the coordinate overload of mousemove drag this new
            // window.
            string windowname = (string)sender;
            m_cur = NewWindow(windowname);
            m_cur.N_CalAngle = true;
            m_state = WINDOWS_CREATE_STATE.WINDOWS_CREATE_DRAW;
        }
        /// <summary>
        /// 测试点是否在直线上的函数
        /// </summary>
        /// <param name="startPt"></param>
        /// <param name="endPt"></param>
        /// <param name="testPt"></param>
        /// <returns></returns>
        public bool pointOnline(PointH startPt, PointH endPt, PointH testPt)
        {
            // Returns true when the value Get2LineAngle gives for startPt→testPt against
            // testPt→endPt is below 0.1, or when testPt is within 0.1 of either end. Example:
            // testPt (5,0) on (0,0)-(10,0) runs in one direction, so the result is true.
            float length = (float)CalTool.GetLineLength(startPt, testPt);
            float endlength = (float)CalTool.GetLineLength(endPt, testPt);
            if (CalTool.Get2LineAngle(startPt, testPt, testPt, endPt) < 0.1 || CalTool.GetLineLength(startPt, testPt) < 0.1 || CalTool.GetLineLength(endPt, testPt) < 0.1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 找出墙或墙垛空间最大可用长度的函数
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        public float wallmaxlength(Wall w)
        {
            // Gives the length over which the wall's two side lines overlap. Temppt1 and Temppt2
            // project side 1's ends onto side 2, and Temppt3 and Temppt4 project side 2's ends
            // onto side 1. If one side projects wholly inside the other, that side's length is
            // returned. If they overlap only partly, the span from the inner projection to the far
            // end of side 2 is returned, and with no overlap the result is 0.
            float length = (float)CalTool.GetLineLength(w.getStartpoint(), w.getEndpoint());
            PointH Temppt1 = CalTool.GetClosePt(w.getstart2point(), w.getend2point(), w.getstart1point(), true);
            PointH Temppt2 = CalTool.GetClosePt(w.getstart2point(), w.getend2point(), w.getend1point(), true);
            PointH Temppt3 = CalTool.GetClosePt(w.getstart1point(), w.getend1point(), w.getstart2point(), true);
            PointH Temppt4 = CalTool.GetClosePt(w.getstart1point(), w.getend1point(), w.getend2point(), true);
            if (pointOnline(w.getstart2point(), w.getend2point(), Temppt1) && pointOnline(w.getstart2point(), w.getend2point(), Temppt2))
            {
                length = (float)CalTool.GetLineLength(w.getstart1point(), w.getend1point());
            }
            else if (pointOnline(w.getstart1point(), w.getend1point(), Temppt3) && pointOnline(w.getstart1point(), w.getend1point(), Temppt4))
            {
                length = (float)CalTool.GetLineLength(w.getstart2point(), w.getend2point());
            }
            else if (pointOnline(w.getstart2point(), w.getend2point(), Temppt1) && pointOnline(w.getstart1point(), w.getend1point(), Temppt4))
            {
                length = (float)CalTool.GetLineLength(Temppt1, w.getend2point());
            }
            else if (pointOnline(w.getstart2point(), w.getend2point(), Temppt2) && pointOnline(w.getstart1point(), w.getend1point(), Temppt3))
            {
                length = (float)CalTool.GetLineLength(Temppt2, w.getstart2point());
            }
            else
            {
                length = 0;
            }
            return length;
        }
        /// <summary>
        /// 窗移动函数
        /// </summary>
        /// <param name="w"></param>
        /// <param name="cur"></param>
        public void dwgmove(Wall w, PointH cur)
        {
            //复原窗的宽度和尺寸值;确保改变方向之后如果窗能够插入墙，保持原有大小;
            if ((m_tempwidth != 0) && (m_state != WINDOWS_CREATE_STATE.WINDOWS_CREATE_MOVE))
            {
                // A non-zero m_tempwidth means an earlier call shrank this window. Outside MOVE
                // state the saved width is restored and the body rescaled first, so a window
                // dragged from a short wall onto a longer one regains its original size. The scale
                // ratios are the target size over the current BodyRect size.
                m_cur.Windowwidth = m_tempwidth;
                m_cur.scale(m_cur.Windowwidth / (m_cur.Window.BodyRect.Width), m_cur.WindowThickness / (m_cur.Window.BodyRect.Height));
            }
            //判断窗的位置是否有冲突,要插入的墙的长度与墙垛长度的最小值;
            float startlen = (float)CalTool.GetLineLength(w.getstart1point(), w.getend1point());//墙垛长度1
            float endlen = (float)CalTool.GetLineLength(w.getstart2point(), w.getend2point());//墙垛长度2
            // The usable span is the shorter of the two side lines. Example: sides of 900 and 1000
            // give 900.
            float length = startlen < endlen ? startlen : endlen; //最小长度值;
            //如果窗的宽度大于墙的宽度时会自动缩放
            if (m_cur.Windowwidth > length)
            {
                // The original width is kept in m_tempwidth before shrinking to two thirds of the
                // span. Example: a 1200 window on a 900 span becomes 600, and 1200 is saved for
                // later restoring.
                m_tempwidth = m_cur.Windowwidth;
                m_cur.Windowwidth = length * 2.0f / 3.0f;
                m_cur.scale(m_cur.Windowwidth / (m_cur.Window.BodyRect.Width), m_cur.WindowThickness / (m_cur.Window.BodyRect.Height));
            }
            //如果窗的宽度大于墙的宽度插入到屏幕的外面
            if (m_cur.Windowwidth > length)
            {
                // In this branch the window just follows the cursor with no rotation. m_flag 0
                // tells CreateFinish not to attach it.
                m_cur.Move(cur);
                m_cur.setAngle(0);
                m_flag = 0;
            }
            else
            {
                //得到要放置窗的墙的起点和终点;
                PointH start = new PointH();
                PointH end = new PointH();

                // DWType 1 uses the wall's own start and end points. Otherwise the centre line
                // joins the midpoints of the two side lines' ends. Example: start1 (0,0) and
                // start2 (0,240) give start (0,120).
                if (w.DWType == 1)//二维墙时起点和终点得到方式;
                {
                    start = w.getStartpoint();
                    end = w.getEndpoint();
                }
                else//三维墙起点和终点得到方式;
                {
                    start = new PointH((w.getstart1point().X + w.getstart2point().X) / 2.0f,
                                       (w.getstart1point().Y + w.getstart2point().Y) / 2.0f);
                    end = new PointH((w.getend1point().X + w.getend2point().X) / 2.0f,
                                     (w.getend1point().Y + w.getend2point().Y) / 2.0f);
                }
                length = (float)CalTool.GetLineLength(start, end);
                //得到要放置窗的墙的垂直点和窗的角度;
                PointH closept = CalTool.GetClosePt(start, end, cur, false);
                PointH movept = new PointH();
                float angle = CalTool.GetLineAngle(start, end); 
                #region 找门的每一个边线上的边点

                PointH Temppt1 = new PointH();
                PointH Temppt2 = new PointH();
                PointH Temppt3 = new PointH();
                PointH Temppt4 = new PointH();
                PointH Temppt5 = new PointH();
                PointH Temppt6 = new PointH();
                PointH jiaodian1, jiaodian2;

                // Temppt1 and Temppt2 are the feet of the wall start on each side line, so each
                // vector start→Temppt points across the wall toward that side. Scaling it by
                // (thickness − wallwidth)/wallwidth gives the sideways offset. Example: wall 240,
                // window 300 and a vector of length 120 give an offset of 30 toward that side.
                Temppt1 = CalTool.GetClosePt(w.getstart1point(), w.getend1point(), start, true);
                Temppt2 = CalTool.GetClosePt(w.getstart2point(), w.getend2point(), start, true);
                //根据鼠标靠近的墙边计算窗的偏移值
                float offsetx, offsety;
                int flag = 0;
                // The side line nearer the cursor decides the offset direction. flag 1 (side 1) or
                // 0 (side 2) later picks between the two rotation formulas.
                if (CalTool.GetLengthPtToLine(w.getstart1point(), w.getend1point(), cur.ToPointF()) < CalTool.GetLengthPtToLine(w.getstart2point(), w.getend2point(), cur.ToPointF()))
                {
                    offsetx = (Temppt1.X - start.X) * (m_cur.WindowThickness - w.wallwidth) / w.wallwidth;
                    offsety = (Temppt1.Y - start.Y) * (m_cur.WindowThickness - w.wallwidth) / w.wallwidth;
                    flag = 1;
                }
                else
                {
                    offsetx = (Temppt2.X - start.X) * (m_cur.WindowThickness - w.wallwidth) / w.wallwidth;
                    offsety = (Temppt2.Y - start.Y) * (m_cur.WindowThickness - w.wallwidth) / w.wallwidth;
                    flag = 0;
                }
                // The four wall corners are projected onto the centre line. jiaodian1 is whichever
                // projected end corner lies nearer start, and jiaodian2 whichever projected start
                // corner lies nearer end, so together they bound the span the window may occupy.
                Temppt3 = CalTool.GetClosePt(start, end, w.getend1point(), true);
                Temppt4 = CalTool.GetClosePt(start, end, w.getend2point(), true);
                Temppt5 = CalTool.GetClosePt(start, end, w.getstart1point(), true);
                Temppt6 = CalTool.GetClosePt(start, end, w.getstart2point(), true);

                jiaodian1 = CalTool.GetLineLength(start, Temppt3) < CalTool.GetLineLength(start, Temppt4) ? Temppt3 : Temppt4;
                jiaodian2 = CalTool.GetLineLength(end, Temppt5) < CalTool.GetLineLength(end, Temppt6) ? Temppt5 : Temppt6;

                #endregion
                #region 判断放窗的删除的不同情况;
                // If the cursor foot is within half a window width of jiaodian1, the centre is
                // pulled back toward start by half a width, so that window edge sits on jiaodian1.
                // Example: start (0,0), end (3000,0), jiaodian1 (2900,0), width 1000 and foot
                // (2700,0) give movept (2400,0), so the window spans 1900 to 2900.
                if (CalTool.GetLineLength(closept, jiaodian1) <= m_cur.Windowwidth / 2.0f)//左边时

                {
                    movept.X = jiaodian1.X + (start.X - end.X) * m_cur.Windowwidth / 2.0f / length;
                    movept.Y = jiaodian1.Y + (start.Y - end.Y) * m_cur.Windowwidth / 2.0f / length;
                }
                else if (CalTool.GetLineLength(closept, jiaodian2) <= m_cur.Windowwidth / 2.0f) //右边时
                {
                    movept.X = jiaodian2.X + (end.X - start.X) * m_cur.Windowwidth / 2.0f / length;
                    movept.Y = jiaodian2.Y + (end.Y - start.Y) * m_cur.Windowwidth / 2.0f / length;
                }
                else//中间;
                {
                    movept = closept;
                }

                #endregion
                //窗的插入点;
                PointH offset = new PointH();
                offset.X = movept.X + offsetx;
                offset.Y = movept.Y + offsety;
                // A PUSH_WINDOW gets no sideways offset and stays centred on the wall's centre
                // line.
                if (m_cur.WindowType == WINDOW_TYPE.PUSH_WINDOW)
                {
                    offset = movept.Clone();
                }
                // insertPt stays on the centre line while the window body moves to the offset
                // point. Property_Click, New_UpObjValue and the dimension code read insertPt
                // later.
                m_cur.insertPt = movept;
                m_cur.setWall(w);
                m_cur.Move(offset);
                //WINDOW的move函数会刷新WindowMove值所以这里设置判断是否凹窗

                PointH p = CalTool.GetClosePt(start, end, offset, true);
                // WindowMove is 0 when the direction from the centre-line foot p to the window
                // position is at least 0 and below Scene.PI, and 1 otherwise, recording which side
                // of the wall the window was pushed to.
                if (CalTool.GetLineAngle(p, offset) >= 0 && CalTool.GetLineAngle(p, offset) < Scene.PI)
                {
                    m_cur.WindowMove = 0;
                }
                else
                {
                    m_cur.WindowMove = 1;
                }


                //设置窗的角度值
                if (m_cur.objCNname != "飘窗")
                {                  
                    // For every name except "飘窗", two test points are taken on the wall's
                    // perpendicular, half the wall weight plus 100 to each side, and checked with
                    // New_TestPointInGround.
                    float length1 = w.getwallweight() / 2.0f + 100;
                    PointH p1 = CalTool.Cal_ChuiZhi_Center_Point(w.getStartpoint().ToPointF(), w.getEndpoint().ToPointF(), length1);
                    PointH p2 = CalTool.Cal_ChuiZhi_Center_Point(w.getStartpoint().ToPointF(), w.getEndpoint().ToPointF(), -length1);
                    bool b1 = m_scene.getcurhouse().New_TestPointInGround(p1.ToPointF());
                    bool b2 = m_scene.getcurhouse().New_TestPointInGround(p2.ToPointF());
                    // When both points or neither lie inside, the chosen side (flag) decides the
                    // rotation. When exactly one lies inside, the first formula is used whatever
                    // the side.
                    if ((b1 && b2) || (!b1 && !b2))
                    {
                        if (flag == 0)
                        {
                            // 6.2831855f is 2π in float. Example: with angle 0, flag 0 gives
                            // 6.2831855 and flag 1 gives Scene.PI.
                            m_cur.setAngle(6.2831855f - angle);
                        }
                        else//删除门的时候两边的情况不同，进行角度补偿;;
                        {
                            m_cur.setAngle(Scene.PI - angle);
                        }
                    }
                    else
                    {
                        m_cur.setAngle(6.2831855f - angle);
                    }
                }
                else
                {
                    // The "飘窗" type skips the ground test, so only the side chosen by the cursor
                    // decides its rotation.
                    if (flag == 0)
                    {
                        m_cur.setAngle(6.2831855f - angle);
                    }
                    else//删除门的时候两边的情况不同，进行角度补偿;;
                    {
                        m_cur.setAngle(Scene.PI - angle);
                    }
                }
                //创建尺寸;
                PointH p1n, p4n;
                p1n = new PointH();
                // p1n and p4n lie half a window width from movept toward start and toward end, so
                // they are the window's two edges on the centre line. Example: start (0,0), movept
                // (1500,0) and width 1000 give p1n (1000,0) and p4n (2000,0).
                p1n.X = movept.X + (start.X - movept.X) * m_cur.Windowwidth / 2.0f / (float)CalTool.GetLineLength(start, movept);
                p1n.Y = movept.Y + (start.Y - movept.Y) * m_cur.Windowwidth / 2.0f / (float)CalTool.GetLineLength(start, movept);
                p4n = new PointH();
                p4n.X = movept.X + (end.X - movept.X) * m_cur.Windowwidth / 2.0f / (float)CalTool.GetLineLength(end, movept);
                p4n.Y = movept.Y + (end.Y - movept.Y) * m_cur.Windowwidth / 2.0f / (float)CalTool.GetLineLength(end, movept);

                // The left dimension runs from the wall start to the near edge and the right one
                // from the far edge to the wall end. Both are then built at the window position.
                m_leftdim.startPt = start;
                m_leftdim.endPt = p1n;
                m_rightdim.startPt = p4n;
                m_rightdim.endPt = end;

                //设置门标注的位置且将标注创建出来;
                m_leftdim.positionPt = offset;
                m_rightdim.positionPt = offset;

                m_leftdim.DimSetting();
                m_rightdim.DimSetting();
                // m_flag 1 marks a valid placement on this wall; CreateFinish attaches the window
                // only when it is set.
                m_flag = 1;
                m_cur.lineToWindow();
                w.DoorToPts();
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="mousetype"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            // The three drag states are handled here. In OPERATE state mouse moves do nothing in
            // this operation.
            PointH curpt = new PointH(x, y);
            if (m_state == WINDOWS_CREATE_STATE.WINDOWS_CREATE_DRAW)
            {
                if (m_cur == null)
                {
                    return;
                }
                // The temporary list is rebuilt on every move, so only the current preview of the
                // window is drawn.
                m_scene.ResetTempObject();
                m_scene.AddTempObject(m_cur);
                PointH nearpt = new PointH();
                // Only walls within 1000 of the cursor count. With none found, the window floats
                // unrotated at the cursor, is detached, and the snap points are cleared.
                DrawObject nearobj = m_scene.getcurhouse().GetNearObject(curpt, ref nearpt, 1000f, Object_Type.WALL_OBJECT);
                if (nearobj == null)
                {
                    m_cur.Move(curpt);
                    m_cur.setAngle(0);
                    m_flag = 0;
                    m_cur.setWall(null);
                    m_scene.HoldPoint = null;
                }
                else
                {
                    Wall wall = (Wall)nearobj;
                    dwgmove(wall, curpt);
                    // dwgmove sets the wall only in its placing branch, so it is set again here
                    // for the fallback branch too.
                    m_cur.setWall(wall);
                    //窗的四个角点作为捕捉点
                    m_scene.HoldPoint = new List<PointF>();
                    m_scene.HoldPoint.Add(m_cur.getend1point().ToPointF());
                    m_scene.HoldPoint.Add(m_cur.getend2point().ToPointF());
                    m_scene.HoldPoint.Add(m_cur.getstart2point().ToPointF());
                    m_scene.HoldPoint.Add(m_cur.getstart1point().ToPointF());
                    PointH holdend = CalTool.New_CalPoint_ByAngAndLenth(m_cur.Center, 300f, Convert.ToSingle(m_cur.WindowAngle - Math.PI / 2));
                    m_scene.Hold_StartPT = m_cur.Center.ToPointF();
                    m_scene.Hold_EndPT = holdend.ToPointF();
                    //这几种窗的厚度与墙厚一致
                    if (m_cur.objCNname == "弧形窗" || m_cur.objCNname == "普通推拉窗" || m_cur.objCNname == "落地窗")
                    {
                        // For these three names the thickness follows the wall after placement and
                        // the body is rescaled to match.
                        m_cur.WindowThickness = wall.getwallweight();
                        m_cur.scale(m_cur.Windowwidth / (m_cur.Window.BodyRect.Width), m_cur.WindowThickness / (m_cur.Window.BodyRect.Height));
                    }
                }
                redraw();
            }
            else if (m_state == WINDOWS_CREATE_STATE.WINDOWS_CREATE_MOVE)
            {
                // MOVE state slides the window along its current wall. A move that reports the
                // last handled point again is ignored.
                Wall wall = m_cur.getWall();
                if (VALLELIA_Mouse_Down_Point == curpt)
                {
                    return;
                }
                // The dimension text boxes are hidden during a drag, and VALLELIA_SetDim(false)
                // then repositions the dimensions.
                m_leftdim.m_IsAddTxtLine = false;
                m_rightdim.m_IsAddTxtLine = false;
                dwgmove(wall, curpt);
                VALLELIA_SetDim(false);
                redraw();
                VALLELIA_Mouse_Down_Point = curpt;
            }
            else if (m_state == WINDOWS_CREATE_STATE.WINDOWS_CREATE_MOVE_Point)
            {
                if (VALLELIA_Mouse_Down_Point == curpt)
                {
                    return;
                }
                // pts are the window's corner points. Each branch passes the corners on the side
                // opposite the grabbed end, so that side stays fixed while the width changes.
                PointF[] pts = m_cur.pts;
                // VALLELIA_Cur_Point records which end was grabbed. The opposite corners become
                // the fixed side, and the point is refreshed after each resize so the same end
                // keeps matching on the next event.
                if (VALLELIA_Cur_Point == m_cur.endPt)
                {
                    PointH pt2 = new PointH(pts[2].X, pts[2].Y);
                    PointH pt3 = new PointH(pts[3].X, pts[3].Y);
                    PointH pt0 = new PointH(pts[0].X, pts[0].Y);
                    VALLELIA_MoveOnePoint(curpt, pt2, pt3, pt0);
                    VALLELIA_Cur_Point = m_cur.endPt;
                }
                else if (VALLELIA_Cur_Point == m_cur.startPt)
                {
                    PointH pt3 = new PointH(pts[3].X, pts[3].Y);
                    PointH pt2 = new PointH(pts[2].X, pts[2].Y);
                    PointH pt1 = new PointH(pts[1].X, pts[1].Y);
                    VALLELIA_MoveOnePoint(curpt, pt3, pt2, pt1);
                    VALLELIA_Cur_Point = m_cur.startPt;
                }
                VALLELIA_Mouse_Down_Point = curpt;
                redraw();
            }
        }
        /// <summary>
        /// 拖动窗的一个端点改变窗的宽度
        /// </summary>
        /// <param name="cur"></param>
        /// <param name="PT2"></param>
        /// <param name="PT3"></param>
        /// <param name="PT0"></param>
        private void VALLELIA_MoveOnePoint(PointH cur, PointH PT2, PointH PT3, PointH PT0)
        {
            // The width is measured from fixed corner PT3 to the cursor's projection on the
            // PT3-PT2 edge line, and the new centre is the midpoint of PT0 and that projection.
            // Example: PT3 (0,0), PT0 (0,240) and projection (1500,0) give width 1500 and centre
            // (750,120). A width of 250 or less leaves the window unchanged.
            PointH closept = CalTool.GetClosePt(PT3, PT2, cur, true);
            double width = CalTool.GetLineLength(closept, PT3);
            float thickness = m_cur.WindowThickness;
            //宽度太小时不改变
            if (width > 250d)
            {
                PointH center = new PointH((PT0.X + closept.X) / 2.0f, (PT0.Y + closept.Y) / 2.0f);
                m_cur.YYF_Setscale((float)width, thickness, center);
                Wall wall = m_cur.getWall();
                // insertPt is re-projected from the new centre onto the wall's start-end line, so
                // later moves and dimensions measure from the wall again.
                m_cur.insertPt = CalTool.GetClosePt(wall.getStartpoint(), wall.getEndpoint(), center, true);
                m_cur.lineToWindow();
                m_cur.getWall().DoorToPts();
                VALLELIA_SetDim(false);
            }
        }
        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="mousetype"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH curpt = new PointH(x, y);
            // mousetype is compared by integer value with MouseButtons. A right release records
            // the point for Property_Click and returns to OPERATE without calling FinishCreate.
            if ((int)mousetype == (int)MouseButtons.Right)
            {
                m_mouserightpos = curpt;
                m_state = WINDOWS_CREATE_STATE.WINDOWS_CREATE_OPERATE;
            }
            if ((int)mousetype == (int)MouseButtons.Left)
            {
                // A left release in DRAW state ends creation. In either drag state it ends the
                // edit, returns control to "Operator" and clears m_flag.
                if (m_state == WINDOWS_CREATE_STATE.WINDOWS_CREATE_DRAW)
                {
                    CreateFinish();
                }
                else if (m_state == WINDOWS_CREATE_STATE.WINDOWS_CREATE_MOVE || m_state == WINDOWS_CREATE_STATE.WINDOWS_CREATE_MOVE_Point)
                {
                    m_state = WINDOWS_CREATE_STATE.WINDOWS_CREATE_OPERATE;
                    FinishCreate();
                    m_flag = 0;
                }
            }
        }
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="mousetype"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            // Presses act only in OPERATE state. The hit tolerance here is 200, far wider than the
            // 10 used by Property_Click.
            if (m_state == WINDOWS_CREATE_STATE.WINDOWS_CREATE_OPERATE)
            {
                PointH curpt = new PointH(x, y);
                Hitinfo hit = m_scene.isHit(curpt, 200f, true);
                if (hit == null)
                {
                    // Clicking empty space ends the operation and hides both dimension input
                    // boxes, if those dimension lines exist yet.
                    m_scene.ResetTempObject();
                    m_state = WINDOWS_CREATE_STATE.WINDOWS_CREATE_OPERATE;
                    FinishCreate();
                    if (m_leftdim != null)
                    {
                        m_leftdim.showtxt.Visible = false;
                    }
                    if (m_rightdim != null)
                    {
                        m_rightdim.showtxt.Visible = false;
                    }
                    redraw();
                }
                else
                {
                    //找出选中的窗
                    do
                    {
                        // The hit chain is walked until a window is found. Each non-window hit
                        // passed over is stored in m_scene.m_HItInfo_YYF, so that field ends up
                        // holding the last one. When no window is in the chain, hit is null
                        // afterwards and neither branch below runs.
                        if (hit.m_hitobject.gettype() == Object_Type.WINDOW_OBJECT)
                        {
                            m_cur = (WINDOW)hit.m_hitobject;
                            break;
                        }
                        m_scene.m_HItInfo_YYF = hit;
                        hit = hit.m_next;
                    } while (hit != null);
                    if (m_cur == null)
                    {
                        return;
                    }
                    if (hit != null && hit.m_hitstate == HIT_STATE.HIT_POINT)
                    {
                        // Grabbing a hit point enters resize mode and records which end was taken
                        // and where the press happened.
                        m_state = WINDOWS_CREATE_STATE.WINDOWS_CREATE_MOVE_Point;
                        VALLELIA_Cur_Point = hit.m_hitpoint;
                        VALLELIA_Mouse_Down_Point = curpt;
                        redraw();
                    }
                    else if (hit != null && hit.m_hitstate == HIT_STATE.HIT_BODY)
                    {
                        // Grabbing the body enters move mode. It registers this operation's name
                        // with the click message, loads the window's details, and shows the
                        // dimensions with editable input boxes.
                        m_scene.New_ClickMessage.optype = m_name;
                        m_state = WINDOWS_CREATE_STATE.WINDOWS_CREATE_MOVE;
                        m_cur.New_GetDetailValue();
                        VALLELIA_SetDim(true);
                        redraw();
                        VALLELIA_Mouse_Down_Point = curpt;
                    }
                }
            }
        }
        /// <summary>
        /// 左边尺寸输入框回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void leftshowtxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // The typed value is the distance from the wall start, or from the inner start
                    // when m_WallDrawType is 1, to the window's near edge. It is capped at wall
                    // length minus window width, then half a width is added to get the centre.
                    // Example: wall 3000, width 1000 and input 2500 give 2000, so the centre is
                    // 2500 along. Text that does not parse throws and ends in the message box.
                    double distance = Convert.ToDouble(m_leftdim.showtxt.Text);
                    Wall wall = m_cur.getWall();
                    PointH start = new PointH();
                    PointH end = new PointH();
                    if (m_scene.m_WallDrawType == 0)
                    {
                        start = wall.getStartpoint();
                        end = wall.getEndpoint();
                    }
                    else if (m_scene.m_WallDrawType == 1)
                    {
                        start = wall.Get_YYFInStart();
                        end = wall.Get_YYFInEnd();
                    }
                    double maxdistance = CalTool.GetLineLength(start, end) - m_cur.Windowwidth;
                    if (distance >= maxdistance)
                    {
                        distance = maxdistance;
                    }
                    distance += m_cur.Windowwidth / 2.0f;
                    float angle = CalTool.GetLineAngle(start, end);
                    // The new centre is start plus distance along the wall angle, with the Y
                    // component negated.
                    double dx = distance * Math.Cos(angle);
                    double dy = -distance * Math.Sin(angle);
                    PointH newpt = new PointH((float)(start.X + dx), (float)(start.Y + dy));
                    // The old insert point is copied before YYF_Move receives both points, and
                    // only then is insertPt replaced.
                    PointH oldpt = m_cur.insertPt.Clone();
                    m_cur.YYF_Move(newpt, oldpt);
                    m_cur.insertPt = newpt;
                    m_cur.lineToWindow();
                    m_cur.getWall().DoorToPts();
                    VALLELIA_SetDim(false);
                    redraw();
                }
                catch (Exception)
                {
                    MessageBox.Show("请输入正确的大小");
                }
            }
        }
        /// <summary>
        /// 设置窗两边的尺寸标注
        /// </summary>
        /// <param name="isshowtext">是否显示尺寸输入框</param>
        public void VALLELIA_SetDim(bool isshowtext = false)
        {
            try
            {
                // A window with no wall gets no dimensions. The two dimension lines are created on
                // first use. Any exception puts the window on the scene's exception list instead
                // of passing the error on.
                Wall wall = m_cur.getWall();
                if (wall == null)
                {
                    return;
                }
                if (m_leftdim == null)
                {
                    m_leftdim = Newdim();
                }
                if (m_rightdim == null)
                {
                    m_rightdim = Newdim();
                }
                PointH start = m_cur.startPt;
                PointH end = m_cur.endPt;
                if (m_scene.m_WallDrawType == 0)
                {
                    // With m_WallDrawType 0 the dimensions run from the wall's own ends to the
                    // window's start and end points.
                    m_leftdim.startPt = wall.getStartpoint();
                    m_leftdim.endPt = start;
                    m_rightdim.startPt = end;
                    m_rightdim.endPt = wall.getEndpoint();
                }
                else
                {
                    // This must run before reading YYF_InStart and YYF_InEnd, because it
                    // refreshes them. The inner ends are projected onto the centre line so the
                    // dimensions lie along it.
                    wall.YYF_CalWallMinLength();
                    PointH wallstart = wall.getStartpoint();
                    PointH wallend = wall.getEndpoint();
                    PointH instart = wall.YYF_InStart.Clone();
                    PointH inend = wall.YYF_InEnd.Clone();
                    PointH dimstart = CalTool.GetClosePt(wallstart, wallend, instart, true);
                    PointH dimend = CalTool.GetClosePt(wallstart, wallend, inend, true);
                    m_leftdim.startPt = dimstart;
                    m_leftdim.endPt = start;
                    m_rightdim.startPt = end;
                    m_rightdim.endPt = dimend;
                }
                // Both dimension texts are placed at insertPt offset by +350 in X and −350 in Y.
                m_leftdim.positionPt = new PointH(m_cur.insertPt.X + 350f, m_cur.insertPt.Y - 350f);
                m_rightdim.positionPt = new PointH(m_cur.insertPt.X + 350f, m_cur.insertPt.Y - 350f);
                m_leftdim.DimSetting();
                m_rightdim.DimSetting();
                if (isshowtext)
                {
                    m_leftdim.m_IsAddTxtLine = true;
                    m_rightdim.m_IsAddTxtLine = true;
                    // Removing the handlers before adding them keeps the subscriptions to one
                    // each, however often the boxes are shown. Removing an equal delegate that is
                    // not subscribed does nothing.
                    m_leftdim.showtxt.KeyDown -= new KeyEventHandler(leftshowtxt_KeyDown);
                    m_rightdim.showtxt.KeyDown -= new KeyEventHandler(rightshowtxt_KeyDown);
                    m_leftdim.showtxt.KeyDown += new KeyEventHandler(leftshowtxt_KeyDown);
                    m_rightdim.showtxt.KeyDown += new KeyEventHandler(rightshowtxt_KeyDown);
                }
                else
                {
                    // Focus returns to the drawing panel before the boxes are hidden, so key input
                    // goes back to the drawing.
                    m_scene.m_drawpanel.Focus();
                    m_leftdim.m_IsAddTxtLine = false;
                    m_rightdim.m_IsAddTxtLine = false;
                    m_leftdim.showtxt.Visible = false;
                    m_rightdim.showtxt.Visible = false;
                }
                // After this only the two dimension lines are temporary objects; the window is no
                // longer in that list.
                m_scene.ResetTempObject();
                m_scene.AddTempObject(m_leftdim);
                m_scene.AddTempObject(m_rightdim);
            }
            catch (Exception)
            {
                m_scene.New_AddExceptionObject(m_cur);
            }
        }
        /// <summary>
        /// 右边尺寸输入框回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rightshowtxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // Mirrors the left box with start and end swapped, so the typed distance runs
                    // from the wall end (or inner end) to the window's far edge.
                    double distance = Convert.ToDouble(m_rightdim.showtxt.Text);
                    Wall wall = m_cur.getWall();
                    PointH start = new PointH();
                    PointH end = new PointH();
                    if (m_scene.m_WallDrawType == 0)
                    {
                        start = wall.getEndpoint();
                        end = wall.getStartpoint();
                    }
                    else if (m_scene.m_WallDrawType == 1)
                    {
                        start = wall.Get_YYFInEnd();
                        end = wall.Get_YYFInStart();
                    }
                    double maxdistance = CalTool.GetLineLength(start, end) - m_cur.Windowwidth;
                    if (distance >= maxdistance)
                    {
                        distance = maxdistance;
                    }
                    distance += m_cur.Windowwidth / 2.0f;
                    float angle = CalTool.GetLineAngle(start, end);
                    double dx = distance * Math.Cos(angle);
                    double dy = -distance * Math.Sin(angle);
                    PointH newpt = new PointH((float)(start.X + dx), (float)(start.Y + dy));
                    PointH oldpt = m_cur.insertPt.Clone();
                    m_cur.YYF_Move(newpt, oldpt);
                    m_cur.insertPt = newpt;
                    m_cur.lineToWindow();
                    m_cur.getWall().DoorToPts();
                    VALLELIA_SetDim(false);
                    redraw();
                }
                catch (Exception)
                {
                    MessageBox.Show("请输入正确的大小");
                }
            }
        }
        /// <summary>
        /// 键盘按下事件
        /// </summary>
        /// <param name="e"></param>
        public override void OnkeyDown(int e)
        {
        }
        /// <summary>
        /// 拖放事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnDragDrop(object sender, DragEventArgs e)
        {
        }
        #endregion

        #region 窗的创建
        /// <summary>
        /// 将窗加入场景
        /// </summary>
        /// <param name="window"></param>
        public void addWindow(WINDOW window)
        {
            // Only adds the window to the scene. Callers attach it to its wall separately, before
            // this call.
            m_scene.addObject(window, false);
        }
        /// <summary>
        /// 新建窗
        /// </summary>
        /// <param name="windowname">窗的名称</param>
        /// <returns></returns>
        public WINDOW NewWindow(string windowname)
        {
            // The window's name comes from its object id. Its shape loads from
            // product\dwg\<windowname>.xml under the application path. getStructSize supplies
            // width (m_witdth), thickness (m_heigth), height (m_length) and elevation
            // (m_groundheigth).
            WINDOW window = new WINDOW(m_scene, "窗");
            string name = "窗" + window.getObjectID().ToString();
            window.setname(name);
            string path = m_scene.getAppPath() + "\\product\\dwg\\" + windowname + ".xml";
            window.Window.LoadXML(path);
            systeminfo info = m_scene.getsysteminfo();
            BuildStruoct size = info.getStructSize(windowname);
            window.Windowwidth = size.m_witdth;
            window.WindowThickness = size.m_heigth;
            window.WindowHeight = size.m_length;
            window.elev = size.m_groundheigth;
            window.objCNname = windowname;
            window.scale(size.m_witdth / window.Window.BodyRect.Width, size.m_heigth / window.Window.BodyRect.Height);
            // Only these four names set a WindowType; any other name keeps the WINDOW default.
            if (windowname == "普通推拉窗")
            {
                window.WindowType = WINDOW_TYPE.PUSH_WINDOW;
            }
            else if (windowname == "弧形窗")
            {
                window.WindowType = WINDOW_TYPE.ARC_WINDOW;
            }
            else if (windowname == "落地窗")
            {
                window.WindowType = WINDOW_TYPE.FRENCH_WINDOW;
            }
            else if (windowname == "飘窗")
            {
                window.WindowType = WINDOW_TYPE.FLOAT_WINDOW;
            }
            // Each new window clears the saved width and gets fresh dimension lines, replacing
            // those of any earlier window.
            m_tempwidth = 0.0f;
            m_leftdim = Newdim();
            m_rightdim = Newdim();
            return window;
        }
        /// <summary>
        /// 新建尺寸
        /// </summary>
        /// <returns></returns>
        public TextLine Newdim()
        {
            TextLine dim = new TextLine(m_scene, "尺寸");
            string name = "尺寸" + dim.getObjectID().ToString();
            dim.setname(name);
            return dim;
        }
        /// <summary>
        /// 结束操作，切换回默认操作
        /// </summary>
        private void FinishCreate()
        {
            // The scene switches to the "Operator" operation first and then receives the "move"
            // command.
            m_scene.setcuroperate("Operator");
            m_scene.ActCommand("move");
        }
        /// <summary>
        /// 根据属性栏的值更新窗
        /// </summary>
        /// <param name="isClose"></param>
        public override void New_UpObjValue(bool isClose)
        {
            // Applies property-panel values only when the panel is not closing and the current
            // window's ClassName is "window". The resize and re-offset then follow the same steps
            // as Property_Click.
            if (!isClose && m_cur != null && m_cur.ClassName == "window")
            {
                m_cur.Frame_IsExists = m_scene.New_ClickMessage.MenTao;
                m_cur.Sill_IsExists = m_scene.New_ClickMessage.MenKan;
                m_cur.Sill_height = m_scene.New_ClickMessage.MenKan_Len;
                m_cur.Frame_ZSline_Depth = m_scene.New_ClickMessage.MenTao_Len;
                m_cur.Frame_ZSline_Sect = m_scene.New_ClickMessage.Y_MenTao_Sect;
                m_cur.WindowHeight = m_scene.New_ClickMessage.Y_N_Gao;
                m_cur.elev = m_scene.New_ClickMessage.Y_N_Z;
                float oldwidth = m_cur.Windowwidth;
                float oldthickness = m_cur.WindowThickness;
                m_cur.WindowThickness = m_scene.New_ClickMessage.Y_N_Sheng;
                m_cur.Windowwidth = m_scene.New_ClickMessage.Y_N_Kuan;
                float hscale = m_cur.WindowThickness / oldthickness;
                float wscale = m_cur.Windowwidth / oldwidth;
                m_cur.scale(wscale, hscale);
                //计算窗的移动值
                float length = (float)CalTool.GetLineLength(m_cur.Center, m_cur.insertPt);
                float dimmenttionlength = (m_cur.WindowThickness - m_cur.getWall().getwallweight()) / 2.0f;
                if (length != 0.0)
                {
                    PointH movept = new PointH(m_cur.insertPt.X + (m_cur.Center.X - m_cur.insertPt.X) * dimmenttionlength / length,
                                               m_cur.insertPt.Y + (m_cur.Center.Y - m_cur.insertPt.Y) * dimmenttionlength / length);
                    m_cur.Move(movept);
                }
                m_cur.lineToWindow();
                m_cur.getWall().DoorToPts();
                // The dimensions are rebuilt without input boxes, so the property edit leaves them
                // in their shown-only state.
                VALLELIA_SetDim(false);
            }
        }
        /// <summary>
        /// 读取旧文件中的窗
        /// </summary>
        /// <param name="olddata"></param>
        public void New_ReadOldFile(List<OldWindowDT> olddata)
        {
            // Entries are imported one at a time in list order; each one looks up its nearest wall
            // against the current house as it stands at that moment.
            foreach (OldWindowDT window in olddata)
            {
                CreateWindow(window);
            }
        }
        /// <summary>
        /// 根据旧数据创建窗
        /// </summary>
        /// <param name="window"></param>
        public void CreateWindow(OldWindowDT window)
        {
            // Entries with non-positive Width or Length are skipped, and so are those with no wall
            // within 1000 of CenterPT. Trailing underscores are trimmed from the name and two
            // names are mapped before lookup. The wall's width, not the stored data, becomes the
            // thickness.
            if (window.Width > 0 && window.Length > 0)
            {
                PointH center = CalTool.PointFToPointH(window.CenterPT);
                PointH nearpt = new PointH();
                DrawObject nearobj = m_scene.getcurhouse().GetNearObject(center, ref nearpt, 1000f, Object_Type.WALL_OBJECT);
                if (nearobj != null)
                {
                    Wall wall = (Wall)nearobj;
                    string windowname = window.WindowName.TrimEnd('_');
                    if (windowname == "平开窗")
                    {
                        windowname = "普通推拉窗";
                    }
                    if (windowname == "外飘窗")
                    {
                        windowname = "飘窗";
                    }
                    WINDOW newwindow = New_CreateWindow(windowname, window.Width, wall.wallwidth, window.Height);
                    if (newwindow != null)
                    {
                        newwindow.N_Cx2dName = window.ClassName;
                        double distance = CalTool.GetLineLength(center, nearpt);
                        // The point handed to New_MoveDoor comes from Get_PointMovePoint using
                        // center, nearpt and twice their distance. New_MoveDoor uses it to pick
                        // the wall side and the position along the wall.
                        PointH movept = CalTool.Get_PointMovePoint(center, nearpt, distance * 2d);
                        New_MoveDoor(newwindow, wall, movept);
                        // The window is added to its wall and then to the scene. Unlike
                        // CreateFinish, no wall elevation is added here.
                        newwindow.getWall().addWindow(newwindow);
                        addWindow(newwindow);
                    }
                }
            }
        }
        /// <summary>
        /// 按指定尺寸创建窗
        /// </summary>
        /// <param name="windowname"></param>
        /// <param name="width"></param>
        /// <param name="length"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public WINDOW New_CreateWindow(string windowname, float width, float length, float height)
        {
            WINDOW window = new WINDOW(m_scene, "窗");
            string name = "窗" + window.getObjectID().ToString();
            window.setname(name);
            // A missing shape file produces a message and a null result, which CreateWindow skips.
            string path = N_SelectDoorPath(windowname);
            if (string.IsNullOrWhiteSpace(path))
            {
                MessageBox.Show(m_scene.getAppPath() + "\\product\\dwg\\" + windowname + ".xml  目录下缺少窗文件");
                return null;
            }
            window.Window.LoadXML(path);
            systeminfo info = m_scene.getsysteminfo();
            BuildStruoct size = info.getStructSize(windowname);
            window.Windowwidth = width;
            window.WindowThickness = length;
            // A height of 0 or less falls back to the catalogue height from getStructSize.
            window.WindowHeight = height <= 0 ? size.m_length : height;
            window.objCNname = windowname;
            window.scale(width / window.Window.BodyRect.Width, length / window.Window.BodyRect.Height);
            if (windowname == "普通推拉窗")
            {
                window.WindowType = WINDOW_TYPE.PUSH_WINDOW;
            }
            else if (windowname == "弧形窗")
            {
                window.WindowType = WINDOW_TYPE.ARC_WINDOW;
            }
            else if (windowname == "落地窗")
            {
                window.WindowType = WINDOW_TYPE.FRENCH_WINDOW;
            }
            else if (windowname == "飘窗")
            {
                window.WindowType = WINDOW_TYPE.FLOAT_WINDOW;
            }
            return window;
        }
        /// <summary>
        /// 得到窗文件的路径，文件不存在时返回空
        /// </summary>
        /// <param name="doorname"></param>
        /// <returns></returns>
        public string N_SelectDoorPath(string doorname)
        {
            // Returns an empty string when the file is missing, which callers test with
            // IsNullOrWhiteSpace.
            string path = m_scene.getAppPath() + "\\product\\dwg\\" + doorname + ".xml";
            if (!File.Exists(path))
            {
                return "";
            }
            return path;
        }
        /// <summary>
        /// 将窗放到墙上
        /// </summary>
        /// <param name="optObj"></param>
        /// <param name="OpeWall"></param>
        /// <param name="CurPt"></param>
        public void New_MoveDoor(WINDOW optObj, Wall OpeWall, PointH CurPt)
        {
            // Applies dwgmove's placement to a given window without building dimensions or snap
            // points. The reduced width is applied through scale and used for placement, and the
            // rotation depends only on the chosen side, with no ground test.
            float startlen = (float)CalTool.GetLineLength(OpeWall.getstart1point(), OpeWall.getend1point());
            float endlen = (float)CalTool.GetLineLength(OpeWall.getstart2point(), OpeWall.getend2point());
            float length = startlen < endlen ? startlen : endlen;
            float width = optObj.Windowwidth;
            float thickness = optObj.WindowThickness;
            if (width > length)
            {
                m_tempwidth = width;
                width = length * 2.0f / 3.0f;
                optObj.scale(width / optObj.Window.BodyRect.Width, optObj.WindowThickness / optObj.Window.BodyRect.Height);
            }
            if (width > length)
            {
                optObj.Move(CurPt);
                optObj.setAngle(0);
                m_flag = 0;
            }
            else
            {
                PointH start = new PointH();
                PointH end = new PointH();
                if (OpeWall.DWType == 1)
                {
                    start = OpeWall.getStartpoint().Clone();
                    end = OpeWall.getEndpoint().Clone();
                }
                else
                {
                    start = new PointH((OpeWall.getstart1point().X + OpeWall.getstart2point().X) / 2.0f,
                                       (OpeWall.getstart1point().Y + OpeWall.getstart2point().Y) / 2.0f);
                    end = new PointH((OpeWall.getend1point().X + OpeWall.getend2point().X) / 2.0f,
                                     (OpeWall.getend1point().Y + OpeWall.getend2point().Y) / 2.0f);
                }
                length = (float)CalTool.GetLineLength(start, end);
                PointH closept = CalTool.GetClosePt(start, end, CurPt, false);
                PointH movept = new PointH();
                float angle = CalTool.GetLineAngle(start, end);
                float offsetx, offsety;
                int flag = 0;
                PointH sidept1 = CalTool.GetClosePt(OpeWall.getstart1point(), OpeWall.getend1point(), start, true);
                PointH sidept2 = CalTool.GetClosePt(OpeWall.getstart2point(), OpeWall.getend2point(), start, true);
                if (CalTool.GetLengthPtToLine(OpeWall.getstart1point(), OpeWall.getend1point(), CurPt.ToPointF()) < CalTool.GetLengthPtToLine(OpeWall.getstart2point(), OpeWall.getend2point(), CurPt.ToPointF()))
                {
                    offsetx = (sidept1.X - start.X) * (thickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                    offsety = (sidept1.Y - start.Y) * (thickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                    flag = 1;
                }
                else
                {
                    offsetx = (sidept2.X - start.X) * (thickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                    offsety = (sidept2.Y - start.Y) * (thickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                    flag = 0;
                }
                PointH endpt1 = CalTool.GetClosePt(start, end, OpeWall.getend1point(), true);
                PointH endpt2 = CalTool.GetClosePt(start, end, OpeWall.getend2point(), true);
                PointH startpt1 = CalTool.GetClosePt(start, end, OpeWall.getstart1point(), true);
                PointH startpt2 = CalTool.GetClosePt(start, end, OpeWall.getstart2point(), true);
                PointH jiaodian1 = CalTool.GetLineLength(start, endpt1) < CalTool.GetLineLength(start, endpt2) ? endpt1 : endpt2;
                PointH jiaodian2 = CalTool.GetLineLength(end, startpt1) < CalTool.GetLineLength(end, startpt2) ? startpt1 : startpt2;
                if (CalTool.GetLineLength(closept, jiaodian1) <= width / 2.0f)//左边时
                {
                    movept.X = jiaodian1.X + (start.X - end.X) * width / 2.0f / length;
                    movept.Y = jiaodian1.Y + (start.Y - end.Y) * width / 2.0f / length;
                }
                else if (CalTool.GetLineLength(closept, jiaodian2) <= width / 2.0f)//右边时
                {
                    movept.X = jiaodian2.X + (end.X - start.X) * width / 2.0f / length;
                    movept.Y = jiaodian2.Y + (end.Y - start.Y) * width / 2.0f / length;
                }
                else//中间;
                {
                    movept = closept;
                }
                //窗的插入点;
                PointH offset = new PointH();
                offset.X = movept.X + offsetx;
                offset.Y = movept.Y + offsety;
                if (optObj.WindowType == WINDOW_TYPE.PUSH_WINDOW)
                {
                    offset = movept.Clone();
                }
                optObj.insertPt = movept;
                optObj.setWall(OpeWall);
                optObj.Move(offset);
                PointH p = CalTool.GetClosePt(start, end, offset, true);
                if (CalTool.GetLineAngle(p, offset) >= 0 && CalTool.GetLineAngle(p, offset) < Scene.PI)
                {
                    optObj.WindowMove = 0;
                }
                else
                {
                    optObj.WindowMove = 1;
                }
                // Same rotation formulas as dwgmove: flag 0 gives 6.2831855f − angle and flag 1
                // gives Scene.PI − angle.
                if (flag == 0)
                {
                    optObj.setAngle(6.2831855f - angle);
                }
                else
                {
                    optObj.setAngle(Scene.PI - angle);
                }
                m_flag = 1;
                optObj.lineToWindow();
                OpeWall.DoorToPts();
            }
        }
        /// <summary>
        /// 锁定窗
        /// </summary>
        /// <param name="isadd"></param>
        public override void AddLock(bool isadd)
        {
            // Locking acts only on the current window; with none selected the call does nothing.
            if (m_cur != null)
            {
                m_cur.SetLock(isadd);
            }
        }
        /// <summary>
        /// 拖入窗对象
        /// </summary>
        /// <param name="info"></param>
        public override void New_DropObject(string info)
        {
            // The info string is split on commas and the PSTypeName entry is read with '=' as its
            // separator. Every path below sets windowname to "普通推拉窗".
            string[] infos = info.Split(',');
            string typename = "";
            XMLHelper.Get_SplicString<string>(infos, "PSTypeName", '=', ref typename);
            string windowname = "普通推拉窗";
            if (typename == "平开窗")
            {
                windowname = "普通推拉窗";
            }
            m_cur = NewWindow(windowname);
            if (m_cur == null)
            {
                m_scene.finshEnd();
            }
            else
            {
                // The full drop string is kept on the window. DRAW state makes mouse moves drag it
                // until New_MouseUp_DropObj finishes it.
                m_cur.N_Info = info;
                m_state = WINDOWS_CREATE_STATE.WINDOWS_CREATE_DRAW;
            }
        }
        /// <summary>
        /// 拖入对象后鼠标弹起
        /// </summary>
        /// <param name="downPT"></param>
        public override void New_MouseUp_DropObj(PointH downPT)
        {
            // Finishing only in DRAW state keeps a drop that never started creation from calling
            // CreateFinish, which needs a current window.
            if (m_state == WINDOWS_CREATE_STATE.WINDOWS_CREATE_DRAW)
            {
                CreateFinish();
            }
        }
        /// <summary>
        /// 完成窗的创建
        /// </summary>
        public void CreateFinish()
        {
            // The window is attached only when the last placement was valid (m_flag 1) and a wall
            // is set. Its elevation then has the wall's m_elev added. Example: 900 on a wall at
            // 3000 becomes 3900.
            m_scene.HoldPoint = null;
            m_cur.N_CalAngle = false;
            m_scene.ResetTempObject();
            if (m_flag == 1 && m_cur.getWall() != null)
            {
                float wallelev = m_cur.getWall().m_elev;
                m_cur.elev += wallelev;
                m_cur.lineToWindow();
                m_cur.getWall().addWindow(m_cur);
                addWindow(m_cur);
                m_cur.getWall().DoorToPts();
                //窗朝向室内时翻转角度
                if (m_cur.objCNname == "弧形窗" || m_cur.objCNname == "普通推拉窗" || m_cur.objCNname == "落地窗")
                {
                    // Test points 500 to either side along WindowAngle − π/2 are checked against
                    // the ground. When only the + side is inside, WindowAngle is turned by π
                    // directly, without setAngle.
                    PointH pt1 = CalTool.New_CalPoint_ByAngAndLenth(m_cur.Center, 500f, Convert.ToSingle(m_cur.WindowAngle - Math.PI / 2));
                    PointH pt2 = CalTool.New_CalPoint_ByAngAndLenth(m_cur.Center, -500f, Convert.ToSingle(m_cur.WindowAngle - Math.PI / 2));
                    bool b1 = m_scene.getcurhouse().New_TestPointInGround(pt1.ToPointF());
                    bool b2 = m_scene.getcurhouse().New_TestPointInGround(pt2.ToPointF());
                    if (b1 && !b2)
                    {
                        m_cur.WindowAngle = Convert.ToSingle(Math.PI + m_cur.WindowAngle);
                    }
                }
            }
            else
            {
                m_scene.ResetTempObject();
            }
            // This runs on both paths, so a window that never reached a wall is simply dropped.
            // The operation then resets and hands control back to "Operator".
            redraw();
            m_cur = null;
            m_state = WINDOWS_CREATE_STATE.WINDOWS_CREATE_OPERATE;
            FinishCreate();
        }
        #endregion
    }
}
