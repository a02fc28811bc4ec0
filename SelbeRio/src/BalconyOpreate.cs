/*
 * Handles the interactive editing of balcony objects in a floor-plan scene. It can create a
 * balcony from a named template and snap it onto the nearest wall while the mouse moves. It can
 * also drag a balcony along its wall, drag one end to change the width, resize it through a dialog
 * or panel, delete it, and rebuild balconies from older saved data. The current balcony (m_cur),
 * the mouse phase (m_state), a saved pre-shrink width (m_tempwidth) and an on-wall marker (m_flag)
 * carry state from one call to the next. Mouse down selects and picks a drag mode, mouse move
 * previews or drags, and mouse up commits and hands control back through FinishCreate. Two
 * dimension lines show the gaps to the wall ends, and their text boxes reposition the balcony when
 * Enter is pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ScenseBase;
using System.Drawing;
using ElteRel;
using BrileZo;
using PrisaRel;
using TorriRen;

namespace SelbeRio
{
    /// <summary>
    /// Overrides the BaseOperate hooks so that mouse, key, menu and command input is turned into
    /// balcony edits on m_scene.
    /// </summary>
    class BalconyOpreate : BaseOperate
    {
        /// <summary>
        /// Set only by a right-button mouse up. Property_Click hit-tests at this point, so the size
        /// dialog acts on the balcony under the right-click rather than on whatever m_cur held.
        /// </summary>
        PointH m_mouserightpos = new PointH(0, 0);  // 表示点击右键时的位置
        /// <summary>
        /// Non-zero only after a balcony was shrunk to 2/3 of a short wall; it then holds the
        /// original width, so dwgmove can restore it over a longer wall. It is reset to 0 when a
        /// new balcony starts and when one is committed.
        /// </summary>
        float m_tempwidth = 0;                      // 用于保存此时阳台的宽度，
        /// <summary>
        /// Null between operations. It is set by NewBalcony when drawing starts, by the hit chain
        /// in mousedown, and by Property_Click.
        /// </summary>
        BALCONY m_cur = null;                       // 记录当前阳台,用于保存画笔绘制和选择的阳台
        /// <summary>
        /// In YYF_SetDim this line runs from the wall's start limit to the balcony's startPt.
        /// </summary>
        TextLine m_leftdim = null;                  //保存阳台左边墙左面内表面线的垂直线的右线
        /// <summary>
        /// In YYF_SetDim this line runs from the balcony's endPt to the wall's end limit.
        /// </summary>
        TextLine m_rightdim = null;                 //保存阳台右边墙右面外表面线的垂直线的右线
        /// <summary>
        /// OPERATE means idle or selecting, DRAW means placing a new balcony, MOVE means dragging
        /// it whole along its wall, and MOVE_Point means dragging one end.
        /// </summary>
        BALCONY_CREATE_STATE m_state = BALCONY_CREATE_STATE.BALCONY_CREATE_OPERATE;
        /// <summary>
        /// Set to 1 only by a successful snap in dwgmove or New_MoveDoor, and to 0 when the balcony
        /// is left free. A left mouse up in DRAW commits the balcony only when this is 1.
        /// </summary>
        int m_flag = 0;//判断当前阳台是否在墙上，0表示空的地方，1表示在墙上

        private ContextMenuStrip m_CtrcontextMenuwall;//鼠标右键菜单
        private ToolStripMenuItem m_CtrDelBalcony;//删除菜单
        private ToolStripMenuItem m_CtrProperty;//修改尺寸

        /// <summary>
        /// 用于记录鼠标拖动阳台的最后一次位置
        /// </summary>
        public PointH YYF_Mouse_Down_Point = new PointH();
        /// <summary>
        /// 用于记录的起始点和终点方便判断当前拖动的是起始点还是终点
        /// </summary>
        public PointH YYF_Cur_Point = new PointH();
        #region :构造函数
        //构造函数
        public BalconyOpreate() : base(null, "BalconyOpreate")
        {
        }
        /// <summary>
        /// Registers this operation with the base class under the name "BalconyOpreate", tied to
        /// the given scene.
        /// </summary>
        public BalconyOpreate(Scene sc) : base(sc, "BalconyOpreate")
        {
        }
        //创建一个阳台
        public override DrawObject instanceobject()
        {
            // Returns a bare balcony with no template loaded; NewBalcony is the path that loads
            // the XML shape and sizes.
            BALCONY newBALCONY = new BALCONY(m_scene, "BALCONY");
            return newBALCONY;
        }
        #endregion

        #region   部件正在绘制，设定点或者选择,应该实现
        public override void InitUI()
        {
        }
        #endregion

        #region 菜单事件
        /// <summary>
        /// 删除阳台菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelBalcony_Click(object sender, EventArgs e)
        {
            // The menu item reuses the same confirm-and-delete path as other delete requests.
            New_DeleteObj();
        }

        /// <summary>
        /// 删除阳台
        /// </summary>
        public override void New_DeleteObj()
        {
            // Does nothing when no balcony is current.
            if (m_cur != null)
            {
                // Cancel leaves the balcony, its wall and the state untouched.
                if (MessageBox.Show(string.Format("确定删除阳台?"), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // The balcony is removed from the house and from its wall's balcony list, so
                    // the wall no longer treats it as one of its openings.
                    m_scene.getcurhouse().delObject(m_cur);
                    if (m_cur.getWall() != null)
                    {
                        m_cur.getWall().RemoveBalcony(m_cur);
                    }
                    m_cur = null;
                    // Returns to idle and hands control back to the general operator before the
                    // scene repaints.
                    m_state = BALCONY_CREATE_STATE.BALCONY_CREATE_OPERATE;
                    FinishCreate();
                    redraw();
                }
            }
        }
        /// <summary>
        /// 点击菜单修改尺寸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Property_Click(object sender, EventArgs e)
        {
            // Hit-tests with a tolerance of 10 at the stored right-click point, not at the current
            // cursor.
            Hitinfo hitt = this.m_scene.isHit(this.m_mouserightpos, 10, false);
            if (hitt == null)
            {
                return;
            }
            if (hitt.m_hitstate == HIT_STATE.NULL_STATE)
            {
                return;
            }
            // Hits on walls, doors or any other type end the handler without change.
            if (!(hitt.m_hitobject.gettype() == Object_Type.Balcony))//如果不是当前类型的话，返回
            {
                return;
            }
            m_cur = (BALCONY)hitt.m_hitobject;
            // The sizes before onProperty are kept so the change can be applied as a scale ratio;
            // for example, a width going from 1200 to 1500 gives scalewidth 1.25, and an unchanged
            // thickness gives 1.
            float cycTempwidth = m_cur.Balconywidth;
            float cycTempthickness = m_cur.BalconyThickness;

            m_cur.onProperty();
            float newwidth = m_cur.Balconywidth;
            float newheight = m_cur.BalconyThickness;
            //与修改的宽度比
            float scaleheight = newheight / cycTempthickness;
            float scalewidth = newwidth / cycTempwidth;
            m_cur.scale(scalewidth, scaleheight);

            // Measures the distance from corner 0 to corner 3, which is the thickness side, to get
            // a unit direction across the wall. tempa is half of the excess thickness over the
            // wall; a 1200 thick balcony on a 240 wall gives tempa 480.
            float linelength = (float)CalTool.GetLineLength(new PointH(m_cur.BalconyFourPts[0].X, m_cur.BalconyFourPts[0].Y), new PointH(m_cur.BalconyFourPts[3].X, m_cur.BalconyFourPts[3].Y));
            float tempa = (m_cur.BalconyThickness - m_cur.getWall().getwallweight()) / 2;
            // The guard skips the re-centring when the corners coincide, which avoids a division
            // by zero.
            if (linelength != 0)
            {
                // Puts the centre tempa along the corner 3 to corner 0 direction from insertPt,
                // which stays on the wall axis. This keeps the balcony's back edge on the far wall
                // face after the thickness change.
                PointH newpf = new PointH(m_cur.insertPt.X + (m_cur.BalconyFourPts[0].X - m_cur.BalconyFourPts[3].X) * tempa / linelength, m_cur.insertPt.Y + (m_cur.BalconyFourPts[0].Y - m_cur.BalconyFourPts[3].Y) * tempa / linelength);
                m_cur.Move(newpf);
            }
            // The end points are recomputed first; the wall's DoorToPts then reads the new ends.
            m_cur.lineToBalcony();
            m_cur.getWall().DoorToPts();
            redraw();
        }

        #endregion
        #region   公共接口函数
        public void redraw()
        {
            // Without a scene this is a no-op.
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }//调用redraw会触发场景重绘
        /// <summary>
        /// Starts every operation with fresh dimension lines; NewBalcony and YYF_SetDim may replace
        /// them later.
        /// </summary>
        public override void OnBeginOp()
        {
            //创建绘制图像
            m_leftdim = new TextLine(m_scene, "尺寸");
            m_rightdim = new TextLine(m_scene, "尺寸");
        }
        public override void OnFinshOp()
        {

        }
        /// <summary>
        /// This overload starts drawing. The sender carries the template name as a string, and the
        /// point and mouse type are ignored. Any earlier shrink width is discarded.
        /// </summary>
        public override void mousemove(object sender, Point e, MOUSE_TYPE pt)
        {
            //根据不同的输入做不同的事情
            string balconyname = (string)sender;
            m_tempwidth = 0;
            m_cur = NewBalcony(balconyname);
            m_state = BALCONY_CREATE_STATE.BALCONY_CREATE_DRAW;
        }

        /// <summary>
        /// 阳台的吸附及与墙的关系在这里
        /// </summary>
        /// <param name="w"></param>
        /// <param name="cur"></param>
        public void dwgmove(Wall w, PointH cur)
        {
            // Snaps m_cur onto wall w near the cursor, sizes it to fit, rotates it and offsets it
            // across the wall. If an earlier wall shrank it and the balcony is not being dragged,
            // the original width is restored first, so moving from a short wall to a long one
            // brings back the full size. The BodyRect size of the template is the base of the
            // scale.
            if (m_tempwidth != 0 && m_state != BALCONY_CREATE_STATE.BALCONY_CREATE_MOVE) //如果是从宽墙上移到窄墙上阳台的宽度要实时变化
            {
                m_cur.Balconywidth = m_tempwidth;//暂时保存阳台的宽度
                m_cur.scale(m_cur.Balconywidth / m_cur.Balcony.BodyRect.Width, m_cur.BalconyThickness / m_cur.Balcony.BodyRect.Height);
            }
          
          // The usable length is the shorter of the wall's two side lines. For example, sides of
          // 3000 and 2760 give 2760.
          float cycWallLeft = (float)CalTool.GetLineLength(w.getstart1point(), w.getend1point());
            float cycWallRight = (float)CalTool.GetLineLength(w.getstart2point(), w.getend2point());
            float upwidth = cycWallLeft < cycWallRight ? cycWallLeft : cycWallRight;//注意非直角梯形时应注意宽度转变时的问题

            // A balcony that is too wide keeps its true width in m_tempwidth and shrinks to 2/3 of
            // the usable length; a width of 3000 on 2760 becomes 1840.
            if (m_cur.Balconywidth > upwidth)//要覆盖的墙整段距离大于当前门的宽度时
            {
                //首先要记录下原来的长度
                m_tempwidth = m_cur.Balconywidth;
                m_cur.Balconywidth = upwidth * 2 / 3;//暂时保存门的宽度
                m_cur.scale(m_cur.Balconywidth / m_cur.Balcony.BodyRect.Width, m_cur.BalconyThickness / m_cur.Balcony.BodyRect.Height);//按比例计算尺寸
            }
            // Leaves the balcony free at the cursor, unrotated and marked as off-wall, with no
            // dimension lines added.
            if (m_cur.Balconywidth > upwidth)//此时的窗体宽度为最小值，如果此时仍然大于墙体的宽度,则返回
            {
                m_cur.Move(cur);
                m_cur.setAngle(0);
                m_flag = 0;
                return;
            }

            //画线，将墙覆盖的区域表示出来
            m_scene.AddTempObject(m_leftdim);
            m_scene.AddTempObject(m_rightdim);
            PointH topt = new PointH();
            PointH buomt = new PointH();
            // When DWType is 1 the wall's own start and end points form the axis. Otherwise the
            // axis runs from the midpoint of the two start points to the midpoint of the two end
            // points.
            if (w.DWType == 1)//墙条是真的
            {
                topt = w.getStartpoint();
                buomt = w.getEndpoint();
            }
            else
            {
                topt = new PointH((w.getstart1point().X + w.getstart2point().X) / 2, (w.getstart1point().Y + w.getstart2point().Y) / 2);
                buomt = new PointH((w.getend1point().X + w.getend2point().X) / 2, (w.getend1point().Y + w.getend2point().Y) / 2);
            }
            // This axis length turns the axis vector into a unit direction in the snap offsets
            // below.
            float functionlenth = (float)CalTool.GetLineLength(topt, buomt);
            //投影点(影响的阳台)获得鼠标所在点对应的墙的投影点
            PointH foot = CalTool.GetClosePt(topt, buomt, cur, false);
            //最终阳台的插入点   
            PointH newpf = new PointH();
            float functionangle = CalTool.GetLineAngle(topt, buomt);
            float anglex, angley;
            int ctrWallmaximum = 0;//判断此时的墙的类型   0：左侧墙  1：右侧墙 
            //得到梯形墙的左右轴线的墙图
            PointH axialleft = CalTool.GetClosePt(w.getstart1point(), w.getend1point(), topt, true);
            PointH axialright = CalTool.GetClosePt(w.getstart2point(), w.getend2point(), topt, true);
            //确定墙
            if (CalTool.GetLengthPtToLine(w.getstart1point(), w.getend1point(), cur) < CalTool.GetLengthPtToLine(w.getstart2point(), w.getend2point(), cur))
            {
                anglex = (axialleft.X - topt.X) * (m_cur.BalconyThickness - w.wallwidth) / w.wallwidth;
                angley = (axialleft.Y - topt.Y) * (m_cur.BalconyThickness - w.wallwidth) / w.wallwidth;
                ctrWallmaximum = 1;
            }
            else
            {
                anglex = (axialright.X - topt.X) * (m_cur.BalconyThickness - w.wallwidth) / w.wallwidth;
                angley = (axialright.Y - topt.Y) * (m_cur.BalconyThickness - w.wallwidth) / w.wallwidth;
                ctrWallmaximum = 0;
            }

            //判断吸附在哪一端非常关键的步骤
            #region   吸附投影点临界点技术
            PointH wallLeftMaximum = CalTool.GetClosePt(topt, buomt, w.getend1point(), true);//得到左侧上端点
            PointH wallRightMaximum = CalTool.GetClosePt(topt, buomt, w.getend2point(), true);//得到右侧上端点
            PointH wallLeftMinnimum = CalTool.GetClosePt(topt, buomt, w.getstart1point(), true);//得到左侧下端点
            PointH wallRightMinnimum = CalTool.GetClosePt(topt, buomt, w.getstart2point(), true);//得到右侧下端点
            PointH useMaximum = new PointH();//实际吸附的最上端点
            PointH useMinimum = new PointH();//实际吸附的最下端点
            if (CalTool.GetLineLength(topt, wallLeftMaximum) < CalTool.GetLineLength(topt, wallRightMaximum))
            { useMaximum = wallLeftMaximum; }
            else
            { useMaximum = wallRightMaximum; }

            if (CalTool.GetLineLength(buomt, wallLeftMinnimum) < CalTool.GetLineLength(buomt, wallRightMinnimum))
            { useMinimum = wallLeftMinnimum; }
            else
            { useMinimum = wallRightMinnimum; }


            // When the foot lies within half a width of a limit, the centre is placed exactly half
            // a width inside it, so the balcony ends flush. For example, with width 1200 and the
            // foot 400 from the end limit, the centre goes 600 from that limit toward topt.
            if ((float)CalTool.GetLineLength(foot, useMaximum) <= m_cur.Balconywidth / 2)//接近上端点
            {
                newpf.X = useMaximum.X + (topt.X - buomt.X) * m_cur.Balconywidth / (2 * functionlenth);
                newpf.Y = useMaximum.Y + (topt.Y - buomt.Y) * m_cur.Balconywidth / (2 * functionlenth);
            }
            else if ((float)CalTool.GetLineLength(foot, useMinimum) <= m_cur.Balconywidth / 2)//接近下端点
            {
                newpf.X = useMinimum.X + (buomt.X - topt.X) * m_cur.Balconywidth / (2 * functionlenth);
                newpf.Y = useMinimum.Y + (buomt.Y - topt.Y) * m_cur.Balconywidth / (2 * functionlenth);
            }
            else//远离两端
            {
                // Away from both limits the balcony simply follows the projected cursor.
                newpf = foot;
            }
            #endregion   吸附投影点临界点技术
            //找到其他起始的地方，用户想创建新的阳台，这些操作都应在m_cur中找到
            PointH a = new PointH();
            // The final centre is the snapped axis point plus the cross-wall offset, while
            // insertPt stays on the axis. setWall must run before Move so the balcony is tied to
            // this wall.
            a.X = newpf.X + anglex;
            a.Y = newpf.Y + angley;
            m_cur.insertPt = newpf;
            m_cur.setWall(w);
            m_cur.Move(a);

            PointH inpoint = CalTool.GetClosePt(topt, buomt, a, true);
            // BalconyMove becomes 0 when the angle from the axis to the centre lies in [0, π) and
            // 1 otherwise, which records the side of the wall the balcony is on.
            if (CalTool.GetLineAngle(inpoint, a) >= 0 && CalTool.GetLineAngle(inpoint, a) < Math.PI)
            {
                m_cur.BalconyMove = 0;
            }
            else
            {
                m_cur.BalconyMove = 1;
            }
            //判断是左还中
            //p1低，p2低，宽p1从小往大
            //p1高，p2高，宽p1从小往大
            if (ctrWallmaximum == 0)
            {
                // The two rotations differ by π, so the balcony faces the side of the wall the
                // cursor is on.
                m_cur.setAngle((float)(Math.PI * 2 - functionangle));
            }
            else {
                m_cur.setAngle((float)(Math.PI - functionangle));
            }

            // Marks the balcony as on a wall; its end points are then rebuilt and the wall's
            // DoorToPts reads them.
            m_flag = 1;
            m_cur.lineToBalcony(); ;//此时如果是在墙上移动，计算阳台左右端面点的坐标
            w.DoorToPts();

        }

        /// <summary>
        /// This overload dispatches on m_state: DRAW previews against the nearest wall, MOVE slides
        /// along the current wall, MOVE_Point drags one end, and other states ignore movement.
        /// </summary>
        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH cur = new PointH(x, y);
            if (m_state == BALCONY_CREATE_STATE.BALCONY_CREATE_DRAW)
            {
                if (m_cur == null)
                {
                    return;
                }
                // The temporary list is cleared on each move, so only the current preview is
                // drawn.
                m_scene.ResetTempObject();//清除正与绘制的临时图像
                m_scene.AddTempObject(m_cur); //注意每次重绘前为临时图像和鼠标位置添加移动后的图像和临时图像 ∨

                PointH foot = new PointH();
                // Searches for a wall within 1000 of the cursor; the found foot is not used
                // afterwards.
                DrawObject d = m_scene.getcurhouse().GetNearObject(cur, ref foot, 1000, Object_Type.Wall);
                //如果得到的当前墙体为空，则将其移动到鼠标位置并置角度为零 

                if (d == null)
                {
                    // With no wall nearby the balcony is drawn unrotated at the cursor. Its
                    // corners are rebuilt axis-aligned, with the width along X and the thickness
                    // along Y. A centre of (5000,3000) at 1200×1500 gives corners (4400,2250),
                    // (5600,2250), (5600,3750) and (4400,3750).
                    m_cur.Move(cur);
                    m_cur.setAngle(0);
                    m_cur.BalconyFourPts[0] = new PointF(m_cur.Center.X - m_cur.Balconywidth / 2, m_cur.Center.Y - m_cur.BalconyThickness / 2);
                    m_cur.BalconyFourPts[1] = new PointF(m_cur.Center.X + m_cur.Balconywidth / 2, m_cur.Center.Y - m_cur.BalconyThickness / 2);
                    m_cur.BalconyFourPts[2] = new PointF(m_cur.Center.X + m_cur.Balconywidth / 2, m_cur.Center.Y + m_cur.BalconyThickness / 2);
                    m_cur.BalconyFourPts[3] = new PointF(m_cur.Center.X - m_cur.Balconywidth / 2, m_cur.Center.Y + m_cur.BalconyThickness / 2);
                    m_flag = 0;
                    m_cur.init();
                    m_scene.HoldPoint = null;
                }
                else
                {
                    // After snapping, the balcony's four side end points and a 300-long line from
                    // its centre at BalconyAngle - π/2 are handed to the scene's Hold fields.
                    Wall w = (Wall)d;
                    dwgmove(w, cur);
                    m_scene.HoldPoint = new List<PointF>();
                    m_scene.HoldPoint.Add(m_cur.getend1point());
                    m_scene.HoldPoint.Add(m_cur.getend2point());
                    m_scene.HoldPoint.Add(m_cur.getstart2point());
                    m_scene.HoldPoint.Add(m_cur.getstart1point());
                    //求得文字用的那条线
                    PointH YYF_LineSHU1 = CalTool.New_CalPoint_ByAngAndLenth(m_cur.Center, 300, Convert.ToSingle(m_cur.BalconyAngle - Math.PI / 2));
                    m_scene.Hold_StartPT = m_cur.Center;
                    m_scene.Hold_EndPT = YYF_LineSHU1;
                }
                redraw();
            }
            else if (m_state == BALCONY_CREATE_STATE.BALCONY_CREATE_MOVE)
            {
                // Movement that returns to the stored press point is ignored.
                if (this.YYF_Mouse_Down_Point == cur)
                { return; }
                //之前识别是三点之间的关系，现在改为识别面
                Wall wall = m_cur.getWall();
                m_scene.New_ClickMessage.ShowElement = false;//画线画门窗阳台时正好文字重写请
                m_leftdim.m_IsAddTxtLine = false;
                m_rightdim.m_IsAddTxtLine = false;
                dwgmove(wall, cur);
                //SetDim
                YYF_SetDim(false);
                this.redraw();
            }
            else if (m_state == BALCONY_CREATE_STATE.BALCONY_CREATE_MOVE_Point)
            {
                if (this.YYF_Mouse_Down_Point == cur)
                { return; }
                // The dragged end is found by comparing the stored hit point with endPt and
                // startPt. For endPt, corner 2 moves against corners 3 and 0; for startPt, corner
                // 3 moves against corners 2 and 1.
                PointF[] pfarray = m_cur.pts;
                if (YYF_Cur_Point == m_cur.endPt)
                {
                    PointH Pt2 = new PointH(pfarray[2].X, pfarray[2].Y);
                    PointH Pt3 = new PointH(pfarray[3].X, pfarray[3].Y);
                    PointH Pt0 = new PointH(pfarray[0].X, pfarray[0].Y);
                    this.YYF_MoveOnePoint(cur, Pt2, Pt3, Pt0);
                    // The stored point is updated to the new end, so the next move still matches
                    // the same end.
                    YYF_Cur_Point = m_cur.endPt;
                }
                else if (YYF_Cur_Point == m_cur.startPt)
                {
                    PointH Pt3 = new PointH(pfarray[3].X, pfarray[3].Y);
                    PointH Pt2 = new PointH(pfarray[2].X, pfarray[2].Y);
                    PointH Pt1 = new PointH(pfarray[1].X, pfarray[1].Y);
                    this.YYF_MoveOnePoint(cur, Pt3, Pt2, Pt1);
                    YYF_Cur_Point = m_cur.startPt;
                }
                this.YYF_Mouse_Down_Point = cur;
                redraw();
            }
        }
        /// <summary>
        /// Projects the cursor onto the edge line through PT3 and PT2; the new width is the
        /// distance from the fixed corner PT3 to that projection. The new centre is the midpoint
        /// between PT0 and the projection.
        /// </summary>
        private void YYF_MoveOnePoint(PointH cur, PointH PT2, PointH PT3, PointH PT0)
        {
            //PointH cur 当前点击位置
            //PointH PT2 对应点击位置的对应点第一个点，内、左上角点 
            //PointH PT3 对应点击位置的对应点第二个点，外、右上角点 
            //如果触点为PT2位置的话
            //首先把PT3点挪到前左下角点
            PointH pfx = CalTool.GetClosePt(PT3, PT2, cur, true);
            double newwidth = CalTool.GetLineLength(pfx, PT3);
            float hth = m_cur.BalconyThickness;
            // Widths of 250 or less are ignored, so the balcony keeps its previous size.
            if (newwidth <= 250)//通知用户阳台长度太小重设
            {
            }
            else
            {
                PointH newCenter = new PointH((PT0.X + pfx.X) / 2, (PT0.Y + pfx.Y) / 2);

                // For example, dragging the end so that the projection lands 2000 from PT3
                // rescales the balcony to width 2000 and keeps its thickness.
                m_cur.YYF_Setscale((float)newwidth, (float)hth, newCenter);
                #region 如果是阳台点击PT3点的话
                Wall mainwall = m_cur.getWall();
                // The new centre is re-projected onto the wall axis so that insertPt stays on it.
                // End points, wall openings and dimensions are then refreshed in that order.
                m_cur.insertPt = CalTool.GetClosePt(mainwall.getStartpoint(), mainwall.getEndpoint(), newCenter, true);
                m_cur.lineToBalcony();
                m_cur.getWall().DoorToPts();
                YYF_SetDim(false);
                #endregion
            }
        }

        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH cur = new PointH(x, y);
            // A right-button release records the point for Property_Click and cancels any draw or
            // drag by returning to OPERATE.
            if ((int)mousetype == (int)(MOUSE_TYPE.MS_RECT))//又键点下
            {
                m_mouserightpos = cur;
                m_state = BALCONY_CREATE_STATE.BALCONY_CREATE_OPERATE;
            }
            if ((int)mousetype == (int)(MOUSE_TYPE.MS_LEFT))//左键点下
            {
                // Every left release clears the snap hints that DRAW mode publishes.
                m_scene.HoldPoint = null;
                if (m_state == BALCONY_CREATE_STATE.BALCONY_CREATE_DRAW)
                {
                    m_tempwidth = 0;
                    // Commits only a balcony that snapped onto a wall. A balcony left free is
                    // dropped with the preview, and nothing is added to the house.
                    if (m_flag == 1 && m_cur != null)
                    {
                        //用于多个阳台覆盖一个墙体使用
                        m_cur.getWall().addBalcony(m_cur);
                        // Templates with these two names are re-centred on the wall's covered
                        // span, whatever the cursor position.
                        if (m_cur.objCNname == "弧形带窗阳台" || m_cur.objCNname == "弧形无窗阳台")
                        {
                            float OldWidth = m_cur.Balconywidth;
                            PointH curPointStart = new PointH();
                            // Both start-side ends are projected onto the wall axis, and the one
                            // nearer the axis end is kept, which marks the inner start limit. The
                            // end-side pair below is chosen by nearness to the axis start.
                            PointH closePointStart = CalTool.GetClosePt(m_cur.getWall().getStartpoint(), m_cur.getWall().getEndpoint(), m_cur.getWall().getstart2point(), true);
                            PointH closePointEnd = CalTool.GetClosePt(m_cur.getWall().getStartpoint(), m_cur.getWall().getEndpoint(), m_cur.getWall().getstart1point(), true);
                            if (CalTool.GetLineLength(closePointStart, m_cur.getWall().getEndpoint()) < CalTool.GetLineLength(closePointEnd, m_cur.getWall().getEndpoint()))
                            {
                                curPointStart = closePointStart;
                            }
                            else
                            {
                                curPointStart = closePointEnd;
                            }
                            PointH curPointEnd = new PointH();
                            PointH closePointEnd2 = CalTool.GetClosePt(m_cur.getWall().getStartpoint(), m_cur.getWall().getEndpoint(), m_cur.getWall().getend2point(), true);
                            PointH closePointStart2 = CalTool.GetClosePt(m_cur.getWall().getStartpoint(), m_cur.getWall().getEndpoint(), m_cur.getWall().getend1point(), true);
                            if (CalTool.GetLineLength(closePointEnd2, m_cur.getWall().getStartpoint()) < CalTool.GetLineLength(closePointStart2, m_cur.getWall().getStartpoint()))
                            {
                                curPointEnd = closePointEnd2;
                            }
                            else
                            {
                                curPointEnd = closePointStart2;
                            }
                            PointH centerPt = new PointH();
                            // The midpoint of the two limits is projected onto both side lines,
                            // and those feet are averaged, so the centre lands midway between the
                            // side lines.
                            centerPt = new PointH((curPointStart.X + curPointEnd.X) / 2, (curPointStart.Y + curPointEnd.Y) / 2);
                            PointH line1PH = CalTool.GetClosePt(m_cur.getWall().getstart1point(), m_cur.getWall().getend1point(), centerPt, true);
                            PointH line2PH = CalTool.GetClosePt(m_cur.getWall().getstart2point(), m_cur.getWall().getend2point(), centerPt, true);
                            centerPt = new PointH((line1PH.X + line2PH.X) / 2, (line1PH.Y + line2PH.Y) / 2);
                            m_cur.insertPt = centerPt.Clone();
                            float newWidth = m_cur.Balconywidth;
                            float scale = newWidth / OldWidth;
                            m_cur.scale(scale, 1);
                            // Re-centres across the wall the same way as Property_Click: tempa
                            // along the corner 3 to corner 0 direction from insertPt.
                            float linelength = (float)CalTool.GetLineLength(new PointH(m_cur.BalconyFourPts[0].X, m_cur.BalconyFourPts[0].Y), new PointH(m_cur.BalconyFourPts[3].X, m_cur.BalconyFourPts[3].Y));
                            float tempa = (m_cur.BalconyThickness - m_cur.getWall().getwallweight()) / 2;
                            if (linelength != 0)
                            {
                                PointH newpf = new PointH(m_cur.insertPt.X + (m_cur.BalconyFourPts[0].X - m_cur.BalconyFourPts[3].X) * tempa / linelength, m_cur.insertPt.Y + (m_cur.BalconyFourPts[0].Y - m_cur.BalconyFourPts[3].Y) * tempa / linelength);
                                m_cur.Move(newpf);
                            }
                            m_cur.init();
                        }
                        m_cur.lineToBalcony();
                        addBalcony(m_cur);
                        m_cur.getWall().DoorToPts();
                    }
                    else
                    {
                        m_scene.ResetTempObject();
                    }
                    redraw();
                    // The balcony reference is cleared so the next draw starts a new object, and
                    // control passes back to the general operator.
                    m_cur = null;//保证每次都能重新绘制
                    m_state = BALCONY_CREATE_STATE.BALCONY_CREATE_OPERATE;
                    FinishCreate();//这个是为了确保每一次画图结束后再回到等待下一个命令的状态
                }
                else if (m_state == BALCONY_CREATE_STATE.BALCONY_CREATE_MOVE || m_state == BALCONY_CREATE_STATE.BALCONY_CREATE_MOVE_Point)
                {
                    m_state = BALCONY_CREATE_STATE.BALCONY_CREATE_OPERATE;
                    FinishCreate();//这个是为了确保每一次画图结束后再回到等待下一个命令的状态
                }
                //考虑在选择阳台的时候拖动tbshow 和 leftshowtxt rightshowtxt的情况
                else
                {
                    // A plain click while idle refreshes the dimension lines with their text
                    // hidden and clears the temporary drawings.
                    YYF_SetDim(false);
                    m_scene.ResetTempObject();
                    redraw();
                }
            }
        }

        /// <summary>
        /// //用于处理左键点下的事件
        /// </summary>
        /// <param name="mousetype"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            // Presses while drawing are ignored; placement is committed on mouse up.
            if (m_state == BALCONY_CREATE_STATE.BALCONY_CREATE_DRAW)
            {
            }
            else if (m_state == BALCONY_CREATE_STATE.BALCONY_CREATE_OPERATE)//这个时候是选择
            {
                //获得鼠标位置
                PointH cur = new PointH(x, y);
                //选择保存在hitt中,如果没有击中任何的物体,hitt为空
                Hitinfo hitt = this.m_scene.isHit(cur, 10, true);
                if (hitt == null)
                {
                    // A click on empty space hands control back to the general operator.
                    m_state = BALCONY_CREATE_STATE.BALCONY_CREATE_OPERATE;
                    FinishCreate();
                    redraw();
                }
                else
                {
                    //击中用户定制的阳台的话获取它
                    do
                    {
                        // Walks the linked hit list to the first balcony. Each non-balcony hit
                        // passed over is stored in the scene's m_HItInfo_YYF before moving on.
                        if (hitt.m_hitobject.gettype() == Object_Type.Balcony)
                        {
                            m_cur = (BALCONY)hitt.m_hitobject;
                            break;
                        }
                        //HitS【1】只有一个击中信息记录,所以不妨把用户定制的阳台给取出来，我们对用户定制的阳台进行操作
                        this.m_scene.m_HItInfo_YYF = hitt;
                        hitt = hitt.m_next;
                    } while (hitt != null);
                    // Stops if the chain held no balcony.
                    if (m_cur == null || hitt == null)
                    {
                        return;
                    }
                    if (hitt.m_hitstate == HIT_STATE.POINT_STATE)  //拖动一个端点的情况下
                    {
                        // A hit on a point starts an end drag and remembers which end was hit and
                        // where the press happened.
                        m_state = BALCONY_CREATE_STATE.BALCONY_CREATE_MOVE_Point;
                        YYF_Cur_Point = hitt.m_hitpoint;
                        YYF_Mouse_Down_Point = cur;

                        redraw();
                    }
                    else if (hitt.m_hitstate == HIT_STATE.INSIDE_STATE)//拖动整个对象
                    {
                        // A hit inside the shape starts a whole drag; New_GetDetailValue runs
                        // before the dimensions are set.
                        m_state = BALCONY_CREATE_STATE.BALCONY_CREATE_MOVE;
                        #region   修改阳台的问题
                        m_cur.New_GetDetailValue();
                        if (m_cur.objCNname == "弧形带窗阳台" || m_cur.objCNname == "弧形无窗阳台")
                        {
                        }
                        else//此时为阳台时
                        {
                            // Only balconies without the two arc names get editable dimension
                            // texts; true attaches the Enter handlers.
                            YYF_SetDim(true); ;
                        }
                        #endregion
                        redraw();
                        YYF_Mouse_Down_Point = cur;
                    }
                }
            }
        }
        //enter后事件处理
        private void leftshowtxt_KeyDown(object sender, KeyEventArgs e)
        {

            // On Enter, reads the typed gap from the wall start to the balcony. Text that is not a
            // number ends in the catch and shows a message instead of moving anything.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    double secondclick = Convert.ToDouble(m_leftdim.showtxt.Text);

                    //获得被移动墙
                    Wall mainwall = m_cur.getWall();
                    PointH startpointmain = new PointH();
                    PointH endpointmain = new PointH();
                    // Wall draw type 0 measures along the wall axis, and type 1 measures between
                    // the wall's inner start and end points.
                    if (m_scene.Get_WallDrawType() == 0)//此时两个墙条是虚拟的
                    {
                        startpointmain = mainwall.getStartpoint();
                        endpointmain = mainwall.getEndpoint();
                    }
                    else if (m_scene.Get_WallDrawType() == 1)
                    {
                        startpointmain = mainwall.Get_YYFInStart();
                        endpointmain = mainwall.Get_YYFInEnd();
                    }

                    // The gap is clamped so the balcony still fits. Half the width is then added
                    // to get the centre distance. On a 6000 wall with width 1200, typing 1000
                    // gives a centre at 1600, and typing 5500 clamps to 4800, giving a centre at
                    // 5400.
                    double allwalllength = CalTool.GetLineLength(startpointmain, endpointmain) - m_cur.Balconywidth;
                    if (secondclick >= allwalllength)//当第二个尺寸大于整个墙体长度是
                    {
                        secondclick = allwalllength;
                    }
                    //显示两个文字
                    secondclick = secondclick + m_cur.Balconywidth / 2;//数据库中从阳台开始算的，这边从左侧开始算的所以不同，要加上阳台的宽度
                                                                       //两点之间的角度
                    float anglemainwall = CalTool.GetLineAngle(startpointmain, endpointmain);
                    // Steps along the wall angle from its start; the Y term is negated against the
                    // X term.
                    double xscale = secondclick * Math.Cos(anglemainwall);
                    double yscale = -secondclick * Math.Sin(anglemainwall);
                    PointH newpf = new PointH((float)(startpointmain.X + xscale), (float)(startpointmain.Y + yscale));
                    //每次赋予一个新值
                    PointH ynfyPointH = m_cur.insertPt.Clone();
                    m_cur.YYF_Move(newpf, ynfyPointH);
                    m_cur.insertPt = newpf;
                    //防止下面箭头闪烁
                    m_cur.lineToBalcony();//每次拖拽都必须调用这个函数，才能重新画东西
                    m_cur.getWall().DoorToPts();
                    YYF_SetDim(false);
                    this.redraw();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("请输入正确的大小");
                }

            }
        }
        /// <summary>
        /// Sets the two dimension lines for m_cur: the left one from the wall's start limit to the
        /// balcony's start, and the right one from its end to the wall's end limit. With true, the
        /// text boxes become editable; with false, they are hidden and focus returns to the drawing
        /// panel. Any exception records m_cur with the scene.
        /// </summary>
        public void YYF_SetDim(bool isshowtext = false)
        {
            try
            {
                //要得到要移动点的墙面       
                Wall mainwall = m_cur.getWall();
                //处理由关窗引发的错误
                if (mainwall == null)
                { return; }

                // Dimension lines are created only when they are missing.
                if (m_leftdim == null)
                {
                    m_leftdim = Newdim();
                }
                if (m_rightdim == null)
                {
                    m_rightdim = Newdim();
                }
                PointH startPtwindow = m_cur.startPt;
                PointH endPtwindow = m_cur.endPt;
                // With wall draw type 0 the dimensions run to the wall axis end points.
                if (this.m_scene.Get_WallDrawType() == 0)
                {
                    this.m_leftdim.startPt = mainwall.getStartpoint();
                    this.m_leftdim.endPt = startPtwindow;
                    this.m_rightdim.startPt = endPtwindow;
                    this.m_rightdim.endPt = mainwall.getEndpoint();
                }
                else
                {
                    // For other draw types YYF_CalWallMinLength runs first. The wall's inner start
                    // and end are then projected onto its axis, so the dimensions stop at those
                    // projected points.
                    mainwall.YYF_CalWallMinLength();
                    PointH tempCHWallLeft = mainwall.getStartpoint();
                    PointH tempCHWallRight = mainwall.getEndpoint();
                    PointH YYF_WaiSart = (mainwall.YYF_InStart.Clone());
                    PointH YYF_WaiEnd = (mainwall.YYF_InEnd.Clone());
                    PointH minLeft = CalTool.GetClosePt(tempCHWallLeft, tempCHWallRight, YYF_WaiSart, true);
                    PointH minRight = CalTool.GetClosePt(tempCHWallLeft, tempCHWallRight, YYF_WaiEnd, true);
                    this.m_leftdim.startPt = minLeft;
                    this.m_leftdim.endPt = startPtwindow;
                    this.m_rightdim.startPt = endPtwindow;
                    this.m_rightdim.endPt = minRight;
                }
                // Both labels use the same anchor, 350 right of and 350 above insertPt in screen
                // terms.
                this.m_leftdim.positionPt = new PointH(m_cur.insertPt.X + 350, m_cur.insertPt.Y - 350);//这个值要工作范围但是在前面关于种墙体的处理时已经不考虑了
                this.m_rightdim.positionPt = new PointH(m_cur.insertPt.X + 350, m_cur.insertPt.Y - 350);
                this.m_leftdim.DimSetting();
                this.m_rightdim.DimSetting();
                //此时应该在窗体处于拖拽的情况下该过程才是有效的   
                if (isshowtext)
                {
                    this.m_leftdim.m_IsAddTxtLine = true;
                    this.m_rightdim.m_IsAddTxtLine = true;
                    // Each handler is removed before it is added, so repeated calls keep exactly
                    // one subscription and each Enter runs the handler once.
                    this.m_leftdim.showtxt.KeyDown -= new KeyEventHandler(leftshowtxt_KeyDown);
                    this.m_rightdim.showtxt.KeyDown -= new KeyEventHandler(rightshowtxt_KeyDown);
                    this.m_leftdim.showtxt.KeyDown += new KeyEventHandler(leftshowtxt_KeyDown);
                    this.m_rightdim.showtxt.KeyDown += new KeyEventHandler(rightshowtxt_KeyDown);
                }
                else
                {
                    m_scene.m_drawpanel.Focus();
                    this.m_leftdim.m_IsAddTxtLine = false;
                    this.m_rightdim.m_IsAddTxtLine = false;
                    this.m_leftdim.showtxt.Visible = false;
                    this.m_rightdim.showtxt.Visible = false;
                }
                // Afterwards the temporary list holds only the two dimension lines.
                this.m_scene.ResetTempObject();
                this.m_scene.AddTempObject(this.m_leftdim);
                this.m_scene.AddTempObject(this.m_rightdim);
            }
            catch (Exception ex)
            {
                this.m_scene.New_AddExceptionObject(this.m_cur);
            }
        }
        #endregion




        /// <summary>
        /// 打开文件用行为,输入es个命令都是不同的
        /// </summary>
        /// <param name="strcommand">readoldfile</param>
        public override void ActCommand(string strcommand)
        {
            // The match ignores case and also accepts longer command strings that contain
            // "readoldfile". An empty balcony list does nothing.
            if (strcommand.ToLower().Contains("readoldfile"))
            {
                List<OldBalconyDT> YYF_BalconyList = m_scene.YYF_OldObjData.Balconys;
                if (YYF_BalconyList.Count > 0)
                {
                    New_ReadOldFile(YYF_BalconyList);
                }
            }
        }

        /// <summary>
        /// Mirrors the left handler but measures the typed gap from the wall end back toward its
        /// start, so the same clamp and half-width rule apply from the other side.
        /// </summary>
        private void rightshowtxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    double secondclick = Convert.ToDouble(m_rightdim.showtxt.Text);

                    //获得被移动墙
                    Wall mainwall = m_cur.getWall();
                    PointH startpointmain = new PointH();
                    PointH endpointmain = new PointH();
                    if (m_scene.Get_WallDrawType() == 0)//此时两个墙条是虚拟的
                    {
                        startpointmain = mainwall.getEndpoint();
                        endpointmain = mainwall.getStartpoint();
                    }
                    else if (m_scene.Get_WallDrawType() == 1)
                    {
                        startpointmain = mainwall.Get_YYFInEnd();
                        endpointmain = mainwall.Get_YYFInStart();
                    }

                    double allwalllength = CalTool.GetLineLength(startpointmain, endpointmain) - m_cur.Balconywidth;
                    if (secondclick >= allwalllength)//当第二个尺寸大于整个墙体长度是
                    {
                        secondclick = allwalllength;
                    }
                    //显示两个文字
                    secondclick = secondclick + m_cur.Balconywidth / 2;//数据库中从阳台开始算的，这边从左侧开始算的所以不同，要加上阳台的宽度
                                                                       //两点之间的角度
                    float anglemainwall = CalTool.GetLineAngle(startpointmain, endpointmain);
                    double xscale = secondclick * Math.Cos(anglemainwall);
                    double yscale = -secondclick * Math.Sin(anglemainwall);
                    PointH newpf = new PointH((float)(startpointmain.X + xscale), (float)(startpointmain.Y + yscale));
                    //每次赋予一个新值
                    //这里调用的m_cur.insertPt为变化中件变化的东西
                    PointH ynfyPointH = m_cur.insertPt.Clone();
                    m_cur.YYF_Move(newpf, ynfyPointH);
                    m_cur.insertPt = newpf;
                    //防止下面箭头闪烁
                    m_cur.lineToBalcony();//每次拖拽都必须调用这个函数，才能重新画东西
                    m_cur.getWall().DoorToPts();
                    YYF_SetDim(false);
                    this.redraw();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("请输入正确的大小");
                }
            }
        }
        public override void OnkeyDown(int e)
        {
        }

        #region 事件处理
        public override void OnDragDrop(object sender, DragEventArgs e)
        {

        }
        #endregion

        //增加阳台到场景
        public void addBalcony(BALCONY balcony)
        {
            // Adds the balcony to the scene's objects, passing false as the second argument.
            m_scene.addObject(balcony, false);
        }//调用addObject可以改变场景的状态
        //根据给定阳台编号创建阳台
        public BALCONY NewBalcony(string balconyname)
        {
            // The name is made from the object ID. The shape comes from "<app
            // path>\product\dwg\<template name>.xml".
            BALCONY balc = new BALCONY(m_scene, "阳台");
            string name = "阳台" + balc.getObjectID().ToString();
            balc.setname(name); //每次创建阳台都为它设置名字

            //读取阳台的基本数据
            string FilItemName = m_scene.getAppPath() + "\\product\\dwg\\" + balconyname + ".xml";
            balc.Balcony.LoadXML(FilItemName);
            systeminfo sysinfo = m_scene.getsysteminfo();
            // The system info supplies the template's sizes: m_witdth becomes the width, m_heigth
            // becomes the thickness, and m_length sets both BalconyHeight and BalconyKKheight.
            BuildStruoct bscot = sysinfo.getStructSize(balconyname);
            balc.Balconywidth = bscot.m_witdth;
            balc.BalconyThickness = bscot.m_heigth;
            balc.BalconyHeight = bscot.m_length;
            balc.BalconyKKheight = bscot.m_length;
            balc.objCNname = balconyname;
            // Scales the template's body rectangle to the target size; a BodyRect 1000 wide with a
            // target width of 1200 scales X by 1.2.
            balc.scale(bscot.m_witdth / balc.Balcony.BodyRect.Width, bscot.m_heigth / balc.Balcony.BodyRect.Height);
            // Only the plain template name gets COMMON_BALCONY; other names keep the type the
            // constructor gives them.
            if (balconyname == "阳台")
            {
                balc.BalconyType = BALCONY_TYPE.COMMON_BALCONY;
            }
            // Each new balcony also gets new dimension lines.
            m_leftdim = Newdim();
            m_rightdim = Newdim();
            return balc;
        }

        public TextLine Newdim()
        {
            // Named "尺寸" plus the object ID, so each dimension line has its own name.
            TextLine dim = new TextLine(m_scene, "尺寸");
            string dimcreatename = "尺寸" + dim.getObjectID().ToString();
            dim.setname(dimcreatename);
            return dim;
        }

        private void FinishCreate()
        {
            // Switches the scene's current operation to "Operator" and sends it "move", which
            // moves input handling away from this class.
            m_scene.setcuroperate("Operator");
            m_scene.ActCommand("move");
        }

        /// <summary>
        /// /修改宽厚比
        /// </summary>
        /// <param name="isClose">isClose为true表示点的是穿的那个x号，isClose为flase表示点的是窗体中那个小叉</param>
        public override void New_UpObjValue(bool isClose)
        {
            // True means the panel was closed, and no values are applied.
            if (isClose) { return; }

            // Applies only to a current object whose ClassName is "balcony".
            if (m_cur != null && m_cur.ClassName == "balcony")
            {
                float cycTempwidth = m_cur.Balconywidth;
                float cycTempthickness = m_cur.BalconyThickness;
                //获取要修改的宽度
                m_cur.BalconyThickness = m_scene.New_ClickMessage.Y_N_Sheng;
                m_cur.Balconywidth = m_scene.New_ClickMessage.Y_N_Kuan;
                m_cur.BalconyHeight = m_scene.New_ClickMessage.Y_N_Gao;

                //与修改的宽度比
                float scaleheight = m_cur.BalconyThickness / cycTempthickness;
                float scalewidth = m_cur.Balconywidth / cycTempwidth;
                m_cur.scale(scalewidth, scaleheight);

                // Re-centres using the direction from insertPt to the current centre, unlike
                // Property_Click, which uses corners 3 and 0. With a thickness of 1200 and a wall
                // weight of 240, the centre ends up 480 from insertPt.
                float linelength = (float)CalTool.GetLineLength(m_cur.Center, m_cur.insertPt);
                float tempa = (m_cur.BalconyThickness - m_cur.getWall().getwallweight()) / 2;
                if (linelength != 0)
                {
                    PointH newpf = new PointH(m_cur.insertPt.X + (m_cur.Center.X - m_cur.insertPt.X) * tempa / linelength, m_cur.insertPt.Y + (m_cur.Center.Y - m_cur.insertPt.Y) * tempa / linelength);
                    m_cur.Move(newpf);
                }
                m_cur.lineToBalcony();//计算阳台左右端面点的坐标
                m_cur.getWall().DoorToPts();
            }

        }

        /// <summary>
        /// 新版读取老版本数据文件
        /// </summary>
        /// <param name="olddata"></param>
        public void New_ReadOldFile(List<OldBalconyDT> olddata)
        {
            // CreateBalcony goes through New_MoveDoor, which can overwrite m_tempwidth, so the
            // value is saved and restored around the loop.
            float savedtempwidth = m_tempwidth;
            foreach (OldBalconyDT item in olddata)
            {
                CreateBalcony(item);
            }
            m_tempwidth = savedtempwidth;
        }

        public void CreateBalcony(OldBalconyDT balcony)
        {
            // Finds a wall within 1000 of the stored centre; old entries with no wall nearby are
            // skipped.
            PointH itempt = CalTool.PointFToPointH(balcony.CenterPT);
            PointH foot = new PointH();
            DrawObject d = m_scene.getcurhouse().GetNearObject(itempt, ref foot, 1000, Object_Type.Wall);

            if (d != null)
            {
                //用于创建阳台的对象
                string filename = balcony.BalconyName.TrimEnd('_');//去掉数据库中的乱码
                if (filename == "阳台")
                {
                    filename = "阳台";
                }
                // Uses the stored width, length and height instead of the template sizes; a
                // missing template XML returns null, and the entry is skipped.
                BALCONY curOpt_Balcony = New_CreateWindow(filename, balcony.Width, balcony.Length, balcony.Height);
                if (curOpt_Balcony != null)
                {
                    curOpt_Balcony.N_Cx2dName = balcony.ClassName;
                    Wall NewWall = (Wall)d;//当前操作的墙
                    // The distance passed to Get_PointMovePoint is twice the gap between the
                    // stored centre and its foot on the wall. A centre 480 from the wall gives
                    // 960.
                    double halfWall = CalTool.GetLineLength(itempt, foot);
                    PointH Allmove = CalTool.Get_PointMovePoint(itempt, foot, halfWall * 2);
                    // Snaps the balcony onto the found wall, then registers it first with the wall
                    // and then with the scene.
                    New_MoveDoor(curOpt_Balcony, NewWall, Allmove);
                    curOpt_Balcony.getWall().addBalcony(curOpt_Balcony);
                    addBalcony(curOpt_Balcony);
                }
            }

        }

        /// <summary>
        ///阳台生成的相关操作
        /// </summary>
        /// <param name="balconyname"></param>
        /// <returns></returns>
        public BALCONY New_CreateWindow(string balconyname, float width, float length, float height)
        {
            // Differs from NewBalcony in three ways: the sizes come from the arguments, no
            // dimension lines are made, and BalconyKKheight is not set.
            BALCONY balc = new BALCONY(m_scene, "阳台");
            string name = "阳台" + balc.getObjectID().ToString();
            balc.setname(name); //每次创建阳台都为它设置名字
            //读取阳台的基本数据
            string odorpath = N_SelectDoorPath(balconyname);
            // When the template file is missing, the method shows a message and returns null
            // without loading anything.
            if (string.IsNullOrWhiteSpace(odorpath))
            {
                //基本表格文件丢失不能识别
                MessageBox.Show(m_scene.getAppPath() + "\\product\\dwg\\" + balconyname + ".xml  目录下缺少门文件");
                return null;
            }

            bool issuccure = balc.Balcony.LoadXML(odorpath);
            systeminfo sysinfo = m_scene.getsysteminfo();
            BuildStruoct bscot = sysinfo.getStructSize(balconyname);
            balc.Balconywidth = width;
            balc.BalconyThickness = length;
            balc.BalconyHeight = height;

            balc.objCNname = balconyname;
            // Scales the template's body rectangle to the stored width and length.
            balc.scale(width / balc.Balcony.BodyRect.Width, length / balc.Balcony.BodyRect.Height);
            if (balconyname == "阳台")
            {
                balc.BalconyType = BALCONY_TYPE.COMMON_BALCONY;
            }
            return balc;
        }
        public string N_SelectDoorPath(string doorname)
        {
            // Returns an empty string when the file is missing, which New_CreateWindow checks with
            // IsNullOrWhiteSpace.
            string XMLPath = m_scene.getAppPath() + "\\product\\dwg\\" + doorname + ".xml";

            if (!System.IO.File.Exists(XMLPath))
            { return ""; }
            return XMLPath;
        }
        /// <summary>
        /// 机械的复制粘贴导致每次都要调用它移动以赋予门窗正确的角度和位置
        /// </summary>
        /// <param name="optObj">要操作的门窗对象</param>
        /// <param name="OpeWall">当前操作的墙体对象</param>
        /// <param name="CurPt">当前点击的点</param>
        public void New_MoveDoor(BALCONY optObj, Wall OpeWall, PointH CurPt)
        {
            // Performs the same snap as dwgmove on the given object, without restoring a saved
            // width and without adding dimension lines. It writes m_tempwidth and m_flag just as
            // dwgmove does.
            float cycWallLeft = (float)CalTool.GetLineLength(OpeWall.getstart1point(), OpeWall.getend1point());
            float cycWallRight = (float)CalTool.GetLineLength(OpeWall.getstart2point(), OpeWall.getend2point());
            float upwidth = cycWallLeft < cycWallRight ? cycWallLeft : cycWallRight;

            // Same 2/3 shrink as in dwgmove: a width of 3000 on a usable length of 2760 becomes
            // 1840.
            if (optObj.Balconywidth > upwidth)//要覆盖的墙整段距离大于当前门的宽度时
            {
                m_tempwidth = optObj.Balconywidth;
                optObj.Balconywidth = upwidth * 2 / 3;//暂时保存门的宽度
                optObj.scale(optObj.Balconywidth / optObj.Balcony.BodyRect.Width, optObj.BalconyThickness / optObj.Balcony.BodyRect.Height);//按比例计算尺寸
            }

            if (optObj.Balconywidth > upwidth)//此时的窗体宽度为最小值，如果此时仍然大于墙体的宽度,则返回
            {
                optObj.Move(CurPt);
                optObj.setAngle(0);
                m_flag = 0;
                return;
            }

            PointH topt = new PointH();
            PointH buomt = new PointH();
            // DWType 1 uses the wall's start and end points as the axis; otherwise the midpoints
            // of the side-line ends form it.
            if (OpeWall.DWType == 1)//墙条是真的
            {
                topt = OpeWall.getStartpoint();
                buomt = OpeWall.getEndpoint();
            }
            else
            {
                topt = new PointH((OpeWall.getstart1point().X + OpeWall.getstart2point().X) / 2, (OpeWall.getstart1point().Y + OpeWall.getstart2point().Y) / 2);
                buomt = new PointH((OpeWall.getend1point().X + OpeWall.getend2point().X) / 2, (OpeWall.getend1point().Y + OpeWall.getend2point().Y) / 2);
            }
            float functionlenth = (float)CalTool.GetLineLength(topt, buomt);
            //投影点(影响的阳台)获得鼠标所在点对应的墙的投影点
            PointH foot = CalTool.GetClosePt(topt, buomt, CurPt, false);
            //最终阳台的插入点   
            PointH newpf = new PointH();

            //得到阳台的角度信息:相对于主墙的角度
            float functionangle = CalTool.GetLineAngle(topt, buomt);
            float anglex, angley;
            int ctrWallmaximum = 0;//判断此时的墙的类型   0：左侧墙  1：右侧墙 
            //得到梯形墙的左右轴线的墙图
            PointH axialleft = CalTool.GetClosePt(OpeWall.getstart1point(), OpeWall.getend1point(), topt, true);
            PointH axialright = CalTool.GetClosePt(OpeWall.getstart2point(), OpeWall.getend2point(), topt, true);

            //确定墙
            if (CalTool.GetLengthPtToLine(OpeWall.getstart1point(), OpeWall.getend1point(), CurPt) < CalTool.GetLengthPtToLine(OpeWall.getstart2point(), OpeWall.getend2point(), CurPt))
            {
                anglex = (axialleft.X - topt.X) * (optObj.BalconyThickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                angley = (axialleft.Y - topt.Y) * (optObj.BalconyThickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                ctrWallmaximum = 1;
            }
            else
            {
                anglex = (axialright.X - topt.X) * (optObj.BalconyThickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                angley = (axialright.Y - topt.Y) * (optObj.BalconyThickness - OpeWall.wallwidth) / OpeWall.wallwidth;
                ctrWallmaximum = 0;
            }

            //判断吸附在哪一端非常关键的步骤
            #region   吸附投影点临界点技术
            PointH wallLeftMaximum = CalTool.GetClosePt(topt, buomt, OpeWall.getend1point(), true);//得到左侧上端点
            PointH wallRightMaximum = CalTool.GetClosePt(topt, buomt, OpeWall.getend2point(), true);//得到右侧上端点
            PointH wallLeftMinnimum = CalTool.GetClosePt(topt, buomt, OpeWall.getstart1point(), true);//得到左侧下端点
            PointH wallRightMinnimum = CalTool.GetClosePt(topt, buomt, OpeWall.getstart2point(), true);//得到右侧下端点
            PointH useMaximum = new PointH();//实际吸附的最上端点
            PointH useMinimum = new PointH();//实际吸附的最下端点
            if (CalTool.GetLineLength(topt, wallLeftMaximum) < CalTool.GetLineLength(topt, wallRightMaximum))
            { useMaximum = wallLeftMaximum; }
            else
            { useMaximum = wallRightMaximum; }

            if (CalTool.GetLineLength(buomt, wallLeftMinnimum) < CalTool.GetLineLength(buomt, wallRightMinnimum))
            { useMinimum = wallLeftMinnimum; }
            else
            { useMinimum = wallRightMinnimum; }


            // Same end snap as dwgmove: within half a width of a limit, the centre sits exactly
            // half a width inside it.
            if ((float)CalTool.GetLineLength(foot, useMaximum) <= optObj.Balconywidth / 2)//接近上端点
            {
                newpf.X = useMaximum.X + (topt.X - buomt.X) * optObj.Balconywidth / (2 * functionlenth);
                newpf.Y = useMaximum.Y + (topt.Y - buomt.Y) * optObj.Balconywidth / (2 * functionlenth);
            }
            else if ((float)CalTool.GetLineLength(foot, useMinimum) <= optObj.Balconywidth / 2)//接近下端点
            {
                newpf.X = useMinimum.X + (buomt.X - topt.X) * optObj.Balconywidth / (2 * functionlenth);
                newpf.Y = useMinimum.Y + (buomt.Y - topt.Y) * optObj.Balconywidth / (2 * functionlenth);
            }
            else//远离两端
            {
                newpf = foot;
            }
            #endregion   吸附投影点临界点技术
            //调整位置前要首先记录下位置
            PointH a = new PointH();
            a.X = newpf.X + anglex;
            a.Y = newpf.Y + angley;
            optObj.insertPt = newpf;
            // The wall must be set before Move and lineToBalcony, which rely on the balcony's
            // wall.
            optObj.setWall(OpeWall);//这一步还是必须的
            optObj.Move(a);
            PointH inpoint = CalTool.GetClosePt(topt, buomt, a, true);
            if (CalTool.GetLineAngle(inpoint, a) >= 0 && CalTool.GetLineAngle(inpoint, a) < Math.PI)
            {
                optObj.BalconyMove = 0;
            }
            else
            {
                optObj.BalconyMove = 1;
            }

            // The two choices differ by π, so the balcony turns toward the side selected above.
            if (ctrWallmaximum == 0)//注意在旋转问题角度单位为弧度
            {
                optObj.setAngle((float)(Math.PI * 2 - functionangle));
            }
            else
            {
                optObj.setAngle((float)(Math.PI - functionangle));
            }

            // The end points are rebuilt after the move and rotation, and the wall's DoorToPts
            // then reads them.
            m_flag = 1;
            optObj.lineToBalcony();//此时如果是在墙上移动，计算左右端面点的坐标
            OpeWall.DoorToPts();
        }
        public override void AddLock(bool isadd)
        {
            // Locks or unlocks only the current balcony; when none is current, nothing happens.
            if (m_cur != null)
            {
                m_cur.SetLock(isadd);
            }
        }
    }
}
