using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ScenseBase;
using BrileZo;
using VelviTro;
using PrisaRel;
namespace DormeRel
{
    /// <summary>
    /// Handles creating, selecting, moving and editing ceiling holes, rectangular (Y_Type 0) or
    /// round (Y_Type 1), inside suspended ceilings. m_opstate drives which mouse and key handling
    /// applies.
    /// </summary>
    class CeilingHoleOperate : BaseOperate
    {
        #region ==== 洞口鼠标右键菜单 ====
        private ContextMenuStrip m_CtrcontextMenuHold;
        private ToolStripMenuItem m_CtrHoldCreate;
        private ToolStripMenuItem m_CtrHoldEnd;
        private ToolStripMenuItem m_CtrHoldDelete;
        private ToolStripMenuItem m_CtrHoldCaption;
        private ToolStripMenuItem m_CtrtoolStripSeparator1;
        #endregion

        #region ==== 方法事件 ====
        private void HoldDelete_Click(object sender, EventArgs e)
        {
            m_scene.delSelectObject(false);
        }
        public override void New_DeleteObj()
        {
            m_scene.delSelectObject(false);
        }
        
        private CeilingHole m_cur_Hold = null;     //当前的洞口
        private HoldOP m_opstate = HoldOP.S_CREAT_NO;
        private List<PointH> m_HoldPoints = new List<PointH>();
        private PointH YYF_Mouse_DownPoint = new PointH();     //记录鼠标按下的点
        private PointH YYF_Cur_Point = new PointH();    //当前的点
        private int YYF_Cur_Point_Index = -1;
        //四个方向的标尺
        public TextLine textlen_1 = null;
        public TextLine textlen_2 = null;
        public TextLine textlen_3 = null;
        public TextLine textlen_4 = null;

        private void CreateHold()
        {
            m_opstate = HoldOP.S_CREAT_FIRST;
            m_HoldPoints = new List<PointH>();
            m_cur_Hold = (CeilingHole)instanceobject();
            m_cur_Hold.Y_isAdd = true;
            m_cur_Hold.m_textlineOne = new TextLine(m_scene, "textline");
            m_scene.ResetTempObject();
            m_scene.AddTempObject(m_cur_Hold);
            m_scene.AddTempObject(m_cur_Hold.m_textlineOne);
        }

        public override void ActCommand(string strcommand)
        {
            if (strcommand == "FangHoldCreate")
            {
                CreateHold();
                m_cur_Hold.Y_Type = 0;
            }
            else if (strcommand == "YuanHoldCreate")
            {
                CreateHold();
                m_cur_Hold.Y_Type = 1;
            }
            else if (strcommand.ToLower().Contains("readoldfile"))
            {
                // Type 3 entries in the old suspended-ceiling data are the openings that
                // New_ReadOldFile converts.
                List<OldSuspendedCeilingDT> yByType = m_scene.YYF_OldObjData.SuspendedCeiling.FindAll(x => x.Type == 3);
                if (yByType.Count > 0)
                {
                    New_ReadOldFile(yByType);
                }
            }
        }

        #region == 菜单选项 ==
        private void HoldCreate_Click(object sender, EventArgs e)
        {
            CreateHold();
        }
        private void HoldCaption_Click(object sender, EventArgs e)
        {
            if (m_cur_Hold != null)
            {
                m_cur_Hold.onProperty();
            }
        }
        private void HoldCreateEnd_Click(object sender, EventArgs e)
        {
            Finish_Create();
        }
      
        #endregion

        private void Finish_Create()
        {
            m_scene.XLine = 0;
            m_scene.YLine = 0;
            if (m_opstate == HoldOP.S_CREAT_NEXT || m_opstate == HoldOP.S_CREAT_FIRST)
            {
                if (m_cur_Hold != null)
                {
                    m_cur_Hold.Y_isAdd = false;
                    // Fewer than three points do not make a polygon, so the rectangular hole is
                    // dropped and not added. A clone is committed so the scene does not share the
                    // temp object that is reset next.
                    if (m_cur_Hold.Points.Count >= 3)
                    {
                        Helper_DrawGraph.N_SetPointsIsArc(m_cur_Hold.Points);
                        m_scene.addObjectBack(m_cur_Hold.clone(), false);
                    }
                    m_cur_Hold = null;
                    m_scene.ResetTempObject();
                }
                m_scene.New_SetAngle(false);
                m_opstate = HoldOP.S_CREAT_NO;
                m_scene.finshEnd();
                redraw();
            }
        }

        #region == 基类方法 ==
        public override void OnBeginOp()
        {
        }
        public override void OnFinshOp()//操作完成
        {
        }
        //初始化UI
        public override void InitUI()
        {
        }
        #endregion
        #endregion

        #region == 构造函数 ==
        public CeilingHoleOperate()
            : base(null, "CeilingHoleOperate")
        {

        }
        public CeilingHoleOperate(Scene sc)
            : base(sc, "CeilingHoleOperate")
        {
        }

        public override DrawObject instanceobject()
        {
            CeilingHole hole=null;
            HouseStyle hs = m_scene.getcurHouseStyle();
            if (hs != null)
            {
                Dictionary<string, ColorStyle> sc = hs.getColorStyles();
            }
            hole = new CeilingHole(m_scene, "hold");
            return hole;
        }

        public void redraw()
        {
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }

        public void mousemove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PictureBox pb = sender as PictureBox;
                PointF sendp = m_scene.m_drawpanel.PointToClient((pb).PointToScreen(new Point(e.X, e.Y)));
                PointH cur = m_scene.ScreentoScene(new PointH(sendp.X, sendp.Y));

                if (m_opstate != HoldOP.G_SET_MAP)
                {
                    m_cur_Hold = (CeilingHole)instanceobject();
                    List<KeyValuePair<string, string>> prolist = (List<KeyValuePair<string, string>>)pb.Image.Tag;
                    string imgSpecs = "";
                    string imgProName = "";
                    string imgPrice = "";
                    string imgFilePath = "";
                    foreach (KeyValuePair<string, string> kv in prolist)
                    {
                        switch (kv.Key)
                        {
                            case "imgSpecs":
                                imgSpecs = kv.Value;
                                break;
                            case "imgProName":
                                imgProName = kv.Value;
                                break;
                            case "imgPrice":
                                imgPrice = kv.Value;
                                break;
                            case "imgFilePath":
                                imgFilePath = kv.Value;
                                break;
                        }
                    }
                    string[] szArr = imgSpecs.Split('*');
                    string filePath = imgFilePath;
                    int index1 = filePath.LastIndexOf('\\');
                    int index2 = filePath.LastIndexOf('.');
                    // proName is the file name with no directory and no extension. For a path like
                    // a\b\hole.png it gives "hole".
                    string proName = filePath.Remove(0, index1 + 1);
                    proName = proName.Remove(proName.LastIndexOf('.'));
                    if (szArr.Length > 2)
                    {
                        // Only the third '*'-separated spec field is used, as the thickness, and
                        // only when it parses as a float.
                        if (cal.isfloat(szArr[2])) m_cur_Hold.thickness= float.Parse(szArr[2]);
                    }

                    m_opstate = HoldOP.G_SET_MAP;
                    m_scene.ResetTempObject();
                    m_scene.AddTempObject(m_cur_Hold);
                }
            }
        }

        public void mouseup(object sender, MouseEventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            PointF sendp = m_scene.m_drawpanel.PointToClient((pb).PointToScreen(new Point(e.X, e.Y)));
            PointH cur = m_scene.ScreentoScene(new PointH(sendp.X, sendp.Y));

            if (e.Button == MouseButtons.Left)
            {
                if (m_opstate == HoldOP.G_SET_MAP)
                {
                    //判定鼠标选中的家具模型
                    Hitinfo hi = m_scene.isHit(cur, 50, true);
                    if (hi != null)
                    {
                        if (hi.m_hitobject != null)
                        {
                            if (hi.m_hitobject.ClassName == "floor")
                            {
                                CeilingHole floor = hi.m_hitobject as CeilingHole;
                            }
                        }
                    }
                    m_scene.ResetTempObject();
                    m_opstate = HoldOP.S_CREAT_NO;
                    m_cur_Hold = null;
                    redraw();
                }
            }
        }

        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)//光标移动
        {
            PointH cur = new PointH(x, y);
            if (m_opstate == HoldOP.S_CREAT_FIRST || m_opstate == HoldOP.S_CREAT_NEXT)
            {
                //移动最后一个点
                if (m_cur_Hold != null)
                {
                    List<PointH> cure_clonepoints = m_scene.getcurhouse().New_GetCeilingHole_AllPoint(m_cur_Hold.Points);
                    PointH catchpt = m_scene.getcurhouse().New_CatchWall_SidePoint(cure_clonepoints, cur, null, 100);
                    // The snapped point is applied only when it differs from the last one, which
                    // avoids redundant redraws while the cursor stays in the same snap.
                    if (catchpt != null && m_scene.YF_AddFirstPoint != catchpt)
                    {
                        m_cur_Hold.m_textlineOne.showtxt.Visible = false;
                        m_cur_Hold.m_textlineOne.m_IsAddTxtLine = false;
                        m_scene.m_drawpanel.Focus();
                        m_cur_Hold.SetLastPoint(catchpt);
                        m_scene.YF_AddFirstPoint = catchpt;
                        m_scene.New_SetAngle(m_cur_Hold.Points, catchpt);
                        redraw();
                    }
                }
            }
            else if (m_opstate == HoldOP.G_Move_Point)
            {
                //在点运动
                if (cur == YYF_Mouse_DownPoint)
                {//如果这一次与上一次点击的地方相等就不用重新绘制
                    return;
                }
                Hitinfo hitinfo = m_scene.m_HItInfo_YYF;
                m_cur_Hold = (CeilingHole)hitinfo.m_hitobject;

                //过滤掉锁定的对象
                if (m_cur_Hold == null || m_cur_Hold.GetIsLock())
                {
                    return;
                }
                // The moved vertex is excluded from snapping. Otherwise it would always lock onto
                // its own old position within 150 units.
                PointH tempPT = CatchPoint(cur, YYF_Cur_Point);

                tempPT = m_scene.getcurhouse().VALLELIA_CatchRoomInWallPoint(tempPT);
                UpPoint(YYF_Cur_Point, tempPT);
                m_cur_Hold.m_textlineOne.showtxt.Visible = false;
                m_cur_Hold.m_textlineOne.m_IsAddTxtLine = false;
                m_cur_Hold.m_textlineTwo.showtxt.Visible = false;
                m_cur_Hold.m_textlineTwo.m_IsAddTxtLine = false;
                YYF_Mouse_DownPoint = tempPT;
            }
            else if (m_opstate == HoldOP.G_Move_Body)
            {
                if ((YYF_Mouse_DownPoint == cur) || m_cur_Hold == null)
                {
                    return;
                }
                if (m_cur_Hold == null || m_cur_Hold.GetIsLock())
                {//如果锁定就跳出
                    return;
                }
                // The move is incremental: each event shifts the body by the delta since the
                // previous event, then makes the current position the new reference.
                float x_l = cur.X - YYF_Mouse_DownPoint.X;
                float y_l = cur.Y - YYF_Mouse_DownPoint.Y;
                PointH m_v = new PointH(x_l, y_l);
                m_cur_Hold.New_MoveBody(m_v);
                SetDim(false, m_cur_Hold);
                m_scene.YYF_AddShowGrandPoints(m_cur_Hold.Points);
                YYF_Mouse_DownPoint = cur;
                m_scene.draw();
            }
        }

        /// <summary>
        /// 捕捉位置
        /// </summary>
        /// <param name="cur"></param>
        /// <returns></returns>
        private PointH CatchPoint(PointH cur)
        {
            PointH catchPT = new PointH(cur.X, cur.Y);
            float x_cat = 0, y_cat = 0;
            foreach (PointH pt in m_cur_Hold.Points)
            {
                if (pt.X - 150 <= catchPT.X && pt.X + 150 >= catchPT.X)
                {
                    catchPT.X = pt.X;
                    x_cat = pt.X;
                }
                if (pt.Y - 150 <= catchPT.Y && pt.Y + 150 >= catchPT.Y)
                {
                    catchPT.Y = pt.Y;
                    y_cat = pt.Y;
                }
                // The search stops once both axes have a match. Because the test is against zero,
                // a match at coordinate exactly 0 is not counted as found, and the scan keeps
                // going.
                if (x_cat != 0 && y_cat != 0)
                {
                    break;
                }
            }
            // XLine and YLine hold the snapped coordinates for the alignment guide lines. A value
            // of 0 means no guide on that axis, which is why Finish_Create resets them to 0.
            m_scene.XLine = x_cat;
            m_scene.YLine = y_cat;
            return catchPT;
        }
        private PointH CatchPoint(PointH cur, PointH needremove)
        {
            PointH catchPT = new PointH(cur.X, cur.Y);
            float x_cat = 0, y_cat = 0;
            //克隆一个list并且去掉需要去除的点
            List<PointH> needcatch = new List<PointH>();
            m_cur_Hold.Points.ForEach(x => { needcatch.Add(new PointH(x.X, x.Y)); });
            // The list holds copies, so removing needremove depends on PointH equality by value,
            // not by reference.
            needcatch.Remove(needremove);

            foreach (PointH pt in needcatch)
            {
                if (pt.X - 150 <= catchPT.X && pt.X + 150 >= catchPT.X)
                {
                    catchPT.X = pt.X;
                    x_cat = pt.X;
                }
                if (pt.Y - 150 <= catchPT.Y && pt.Y + 150 >= catchPT.Y)
                {
                    catchPT.Y = pt.Y;
                    y_cat = pt.Y;
                }
                if (x_cat != 0 && y_cat != 0)
                {
                    break;
                }
            }
            m_scene.XLine = x_cat;
            m_scene.YLine = y_cat;
            return catchPT;
        }
      
        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH m_Move = new PointH(x, y);
            if ((int)mousetype == (int)MOUSE_TYPE.MOUSE_UP)
            {
                this.Finish_Create();
            }
            else if ((int)mousetype == (int)MOUSE_TYPE.MOUSE_LEFT_UP)
            {
                if (m_opstate == HoldOP.G_SET_MAP)
                {
                    m_scene.ResetTempObject();
                    m_opstate = HoldOP.S_CREAT_NO;
                    m_cur_Hold = null;
                    m_scene.finshEnd();
                }
                else if (m_opstate == HoldOP.G_Move_Point || m_opstate == HoldOP.G_Move_Body)
                {
                    m_opstate = HoldOP.S_CREAT_NO;
                }
            }
        }
        #region == 楼层 ==
        public override void SetCengJi(int i)
        {
            if (m_cur_Hold != null)
            {
                m_scene.getcurhouse().New_Set_CengJi_Xia(m_cur_Hold); //设置层级关系                    
                m_scene.draw();
            }
        }
        #endregion
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            if ((int)mousetype == (int)MOUSE_TYPE.MOUSE_LEFT_DOWN)
            {
                PointH p = new PointH(x, y);
                Hitinfo hitinfo = null;
                switch (m_opstate)
                {
                    case HoldOP.S_CREAT_NO:
                        m_scene.ResetTempObject();
                        hitinfo = m_scene.isHit(p, 50, true);
                        // A click on empty space or on any object other than a ceiling hole clears
                        // the rulers and ends the current operation.
                        if (hitinfo == null || !hitinfo.m_hitobject.ClassName.Contains("ceilinghole"))
                        {
                            NewTextLine();
                            m_scene.finshEnd();
                            redraw();
                            return;
                        }
                        m_scene.m_HItInfo_YYF = hitinfo;
                        m_cur_Hold = (CeilingHole)hitinfo.m_hitobject;
                        m_scene.getcurhouse().New_Set_CengJi(m_cur_Hold);
                        m_cur_Hold.New_GetDetailValue();
                        m_scene.YYF_AddShowGrandPoints(m_cur_Hold.Points);

                        if (hitinfo.m_hitstate == HIT_STATE.FRAMEPOINT)
                        {
                            m_opstate = HoldOP.G_Move_Point;
                            // The hit vertex and its neighbours are used as prev, current and
                            // next. The two rulers show the lengths of the two edges that meet at
                            // the dragged vertex.
                            List<PointH> prenext = CalTool.YYF_GetPreviousAndNextPoint(m_cur_Hold.Points, hitinfo.m_hitpoint);
                            // Locked holes can still be selected, but their length boxes stay
                            // hidden so they cannot be edited.
                            bool visible = !m_cur_Hold.GetIsLock();
                            m_cur_Hold.YYF_SetTextLine(m_cur_Hold.m_textlineOne, prenext[0], prenext[1]);
                            m_cur_Hold.YYF_SetTextLine(m_cur_Hold.m_textlineTwo, prenext[1], prenext[2]);
                            m_cur_Hold.m_textlineOne.m_IsAddTxtLine = visible;
                            m_cur_Hold.m_textlineOne.showtxt.Visible = visible;
                            // The handler is detached before it is attached, so repeated
                            // selections of the same hole never run UpOnePoint twice for one
                            // Enter.
                            m_cur_Hold.m_textlineOne.showtxt.KeyDown -= UpOnePoint;
                            m_cur_Hold.m_textlineOne.showtxt.KeyDown += UpOnePoint;
                            m_cur_Hold.m_textlineTwo.m_IsAddTxtLine = visible;
                            m_cur_Hold.m_textlineTwo.showtxt.Visible = visible;
                            m_cur_Hold.m_textlineTwo.showtxt.KeyDown -= UpTwoPoint;
                            m_cur_Hold.m_textlineTwo.showtxt.KeyDown += UpTwoPoint;
                            m_scene.AddTempObject(m_cur_Hold.m_textlineOne);
                            m_scene.AddTempObject(m_cur_Hold.m_textlineTwo);
                            YYF_Mouse_DownPoint = p;
                            YYF_Cur_Point = hitinfo.m_hitpoint;
                            // The vertex index is stored so that UpPoint can find the vertex even
                            // when several points share its coordinates.
                            YYF_Cur_Point_Index = CalTool.Get_Points_Index(m_cur_Hold.Points, YYF_Cur_Point);

                            m_scene.New_ClickMessage.SelectIsBody = false;
                            m_scene.New_ClickMessage.N_PointType = YYF_Cur_Point.N_Type.ToString();
                            m_scene.New_ClickMessage.Y_N_Radius = YYF_Cur_Point.N_Radius;
                        }
                        else
                        {
                            m_scene.New_ClickMessage.SelectIsBody = true;
                            m_opstate = HoldOP.G_Move_Body;
                            YYF_Mouse_DownPoint = hitinfo.m_hitpoint;
                            bool visible = !m_cur_Hold.GetIsLock();
                            SetDim(visible, m_cur_Hold);
                        }
                        redraw();
                        break;
                    case HoldOP.S_CREAT_FIRST:
                        if (m_cur_Hold == null)
                        {
                            m_cur_Hold = (CeilingHole)instanceobject();
                            m_scene.ResetTempObject();
                            m_scene.AddTempObject(m_cur_Hold);
                        }
                        {
                            bool iscontain = false;
                            // The first point must fall inside some suspended ceiling. The hole
                            // takes that ceiling's id, thickness and elevation, and the first
                            // matching ceiling wins.
                            List<DrawObject> susplist = m_scene.getsubObjList("suspendedceiling");
                            foreach (DrawObject d in susplist)
                            {
                                SuspendedCeiling sus = (SuspendedCeiling)d;

                                iscontain = sus.VALLELIA_TestPintInSuspended(p);
                                if (iscontain)
                                {
                                    // The point added is the snapped YF_AddFirstPoint set by
                                    // mousemove, not the raw click.
                                    m_cur_Hold.AddPoint(m_scene.YF_AddFirstPoint);
                                    m_cur_Hold.Y_Suspend_Id = sus.getObjectID();
                                    m_cur_Hold.thickness = sus.thickness;
                                    m_cur_Hold.elev = sus.elev;
                                    m_opstate = HoldOP.S_CREAT_NEXT;
                                    break;
                                }
                            }
                            if (!iscontain)
                            {
                                MessageBox.Show("请确保洞口在吊顶里面");
                                m_opstate = HoldOP.S_CREAT_FIRST;
                                m_scene.m_drawpanel.Focus();
                            }
                        }
                        redraw();
                        break;
                    case HoldOP.S_CREAT_NEXT:
                        {
                            if (m_cur_Hold == null)
                            {
                                m_opstate = HoldOP.S_CREAT_NO;
                            }
                            // For a rectangular hole, each later click adds a point only if it
                            // lies inside the ceiling chosen by the first click. Clicks outside
                            // are ignored without a message.
                            if (m_cur_Hold.Y_Type == 0)
                            {
                                long id = m_cur_Hold.Y_Suspend_Id;
                                DrawObject drawob = m_scene.getcurhouse().GetObjectByID(id);
                                SuspendedCeiling suspend = (SuspendedCeiling)drawob;
                                bool iscontain = suspend.VALLELIA_TestPintInSuspended(p);
                                if (iscontain)
                                {
                                    m_cur_Hold.AddPoint(m_scene.YF_AddFirstPoint);
                                }
                            }
                            else if (m_cur_Hold.Y_Type == 1)
                            {
                                // For a round hole, OrathPoint adjusts the second point before it
                                // is added, and the hole is finished at once.
                                m_cur_Hold.OrathPoint(m_scene.YF_AddFirstPoint);
                                m_cur_Hold.AddPoint(m_scene.YF_AddFirstPoint);
                                FinishCreateHold();
                            }
                            break;
                        }
                    case HoldOP.G_SET_MAP:
                        break;
                    case HoldOP.G_Move_Point:
                        break;
                }
            }
            else if ((int)mousetype == (int)MOUSE_TYPE.MOUSE_UP)
            {
                Finish_Create();
            }
            else if ((int)mousetype == (int)MOUSE_TYPE.MOUSE_MIDDLE_UP)
            {
                if (m_cur_Hold != null && m_opstate == HoldOP.S_CREAT_NO)
                {
                    PointH cur = new PointH(x, y);
                    N_InsertPoint(cur);
                }
            }
        }

        public void N_InsertPoint(PointH inserPT)
        {
            if (m_cur_Hold != null)
            {
                List<PointH> new_pts = m_cur_Hold.Clone_Points();
                //碰到点就进行删除,以点吸附,碰到线就进其添加
                for (int i = 0; i < new_pts.Count; i++)
                {
                    double dis = CalTool.GetLineLength(new_pts[i], inserPT);
                    // A middle click within 100 units of a vertex deletes that vertex. Otherwise,
                    // within 100 units of an edge, including the closing edge, it inserts a vertex
                    // at the nearest point on that edge.
                    if (dis < 100)
                    {
                        m_cur_Hold.N_RemovePT(i);
                        m_scene.YYF_AddShowGrandPoints(m_cur_Hold.Points);
                        return;
                    }
                }
                // The first point is appended so that the loop also tests the closing edge from
                // the last vertex back to the first.
                new_pts.Add(new_pts.First());//添加首点
                for (int i = 0; i < new_pts.Count - 1; i++)
                {
                    float length = 1000;
                    PointH tempPT = CalTool.GetClosePt(new_pts[i], new_pts[i + 1], inserPT, false, ref length);
                    if (length <= 100)
                    {//添加点
                        m_cur_Hold.N_AddPT(tempPT, i + 1);
                        m_scene.YYF_AddShowGrandPoints(m_cur_Hold.Points);
                        return;
                    }
                }
            }
        }
        #endregion

        #region == 创建结束 ==
        private void FinishCreateHold()
        {
            m_cur_Hold.Y_isAdd = false;
            // Only a round hole with exactly its two defining points is committed to the scene.
            // Otherwise the temp hole is discarded.
            if (m_cur_Hold.Points.Count == 2)
            {
                m_scene.addObjectBack(m_cur_Hold.clone(), false);
            }
            m_cur_Hold = null;
            m_scene.ResetTempObject();
            m_scene.XLine = 0;
            m_scene.YLine = 0;
            m_scene.New_SetAngle(false);
            m_opstate = HoldOP.S_CREAT_NO;
            m_scene.finshEnd();
            m_scene.draw();
        }
        #endregion

        /// <summary>
        /// keydown
        /// </summary>
        /// <param name="e"></param>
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
            if (e.KeyCode == Keys.ShiftKey && m_cur_Hold != null)//用户选择输入长度
            {
                m_cur_Hold.m_textlineOne.showtxt.Visible = true;
                m_cur_Hold.m_textlineOne.m_IsAddTxtLine = true;
                m_cur_Hold.m_textlineOne.showtxt.KeyDown -= showtxt_KeyDown;
                m_cur_Hold.m_textlineOne.showtxt.KeyDown += showtxt_KeyDown;
                redraw();
                m_cur_Hold.m_textlineOne.showtxt.Focus();
                m_cur_Hold.m_textlineOne.showtxt.SelectAll();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Finish_Create();
            }
        }

        private void showtxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //完成创建并且把洞加入到场景中去
                if (m_cur_Hold != null)
                {
                    try
                    {
                        TextBox sendertxt = (TextBox)sender;
                        float length = 0;
                        bool istrue = float.TryParse(sendertxt.Text, out length);
                        // Only lengths strictly between 10 and 200000 are accepted. Anything else,
                        // or text that does not parse, is ignored without a message.
                        if (istrue && length >10 && length < 200000)
                        {
                            // The new point is placed at the typed distance from the last fixed
                            // vertex, in the direction of the rubber-band point that follows the
                            // cursor. The Y component is negated because GetLineAngle's angle is
                            // applied with screen Y pointing down.
                            PointH prept = m_cur_Hold.Points.Last();
                            PointH cur = m_cur_Hold.GetLastPoint();
                            float angle = (float)CalTool.GetLineAngle(prept, cur);
                            float x_l = length * (float)Math.Cos(angle);
                            float y_l = -length * (float)Math.Sin(angle);
                            PointH lastpoint = new PointH(prept.X + x_l, prept.Y + y_l);
                            m_cur_Hold.AddPoint(lastpoint);
                            m_cur_Hold.m_textlineOne.showtxt.Visible = false;
                            m_cur_Hold.m_textlineOne.m_IsAddTxtLine = false;
                            m_cur_Hold.m_textlineOne.New_TxtBox_ShowMyContext = false;

                            // A round hole (Y_Type 1) is defined by two points, center and radius
                            // point, so it is finished as soon as the second point is typed.
                            if (m_cur_Hold.Y_Type == 1)
                            {
                                FinishCreateHold();
                            }
                            redraw();
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("请输入合法数值");
                    }
                }
            }
        }
        private void UpOnePoint(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_Hold != null)
                {
                    try
                    {
                        List<PointH> p_temp = CalTool.YYF_GetPreviousAndNextPoint(m_cur_Hold.Points, YYF_Cur_Point);
                        if (p_temp.Count == 3)
                        {
                            PointH prePoint = p_temp[0];
                            PointH cur_point = p_temp[1];
                            TextBox sendertxt = (TextBox)sender;
                            float length = Convert.ToSingle(sendertxt.Text);

                            float angle = (float)CalTool.GetLineAngle(prePoint, cur_point);
                            float x_l = length * (float)Math.Cos(angle);
                            float y_l = -length * (float)Math.Sin(angle);
                            PointH newpoint = new PointH(prePoint.X + x_l, prePoint.Y + y_l);
                          
                            UpPoint(YYF_Cur_Point, newpoint);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("请输入合法数值");
                    }
                }
            }
        }

        private void UpTwoPoint(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_cur_Hold != null)
                {
                    try
                    {
                        List<PointH> p_temp = CalTool.YYF_GetPreviousAndNextPoint(m_cur_Hold.Points, YYF_Cur_Point);
                        if (p_temp.Count == 3)
                        {
                            TextBox sendertxt = (TextBox)sender;
                            float length = Convert.ToSingle(sendertxt.Text);
                            PointH nextPoint = p_temp[2];
                            PointH cur_point = p_temp[1];
                            float angle = (float)CalTool.GetLineAngle(nextPoint, cur_point);
                            float x_l = length * (float)Math.Cos(angle);
                            float y_l = -length * (float)Math.Sin(angle);
                            PointH newpoint = new PointH(nextPoint.X + x_l, nextPoint.Y + y_l);
                            UpPoint(YYF_Cur_Point, newpoint);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("请输入合法数值");
                    }
                }
            }
        }

        private void UpPoint(PointH olePT, PointH newPT)
        {
            //吸附到中线
            List<PointH> p_temp = CalTool.YYF_GetPreviousAndNextPoint(m_cur_Hold.Points, olePT);
            if (p_temp.Count == 3)
            {
                // Next to an arc vertex, a drag that comes within 200 of the chord between the
                // neighbours is pushed out to 200 from it, so the arc keeps a minimum bulge.
                if (p_temp[1].N_Type == PointHType.OutCricle)
                {
                    PointH pt = CalTool.GetClosePt(p_temp[0], p_temp[2], newPT,true);
                    double len = CalTool.GetLineLength(pt, newPT);
                    //提示可以吸附
                    if (len <= 200)
                    {
                        PointH cxPt = CalTool.Get_PointMovePoint(pt, newPT, 200);
                        newPT.X = cxPt.X;
                        newPT.Y = cxPt.Y;
                    }
                }
            }
            // The hole itself decides whether the move is valid. Rulers and the current point are
            // updated only when it accepts.
            bool isuped = m_cur_Hold.UpPoint(olePT, newPT, YYF_Cur_Point_Index);
            //判定合法性
            if (isuped)
            {
                m_scene.YYF_AddShowGrandPoints(m_cur_Hold.Points);
                List<PointH> newpoints = CalTool.YYF_GetPreviousAndNextPoint(m_cur_Hold.Points, newPT);
                m_cur_Hold.YYF_SetTextLine(m_cur_Hold.m_textlineOne, newpoints[0], newpoints[1]);
                m_cur_Hold.YYF_SetTextLine(m_cur_Hold.m_textlineTwo, newpoints[1], newpoints[2]);
                // The tracked point becomes the new position, so later typed lengths and drags
                // refer to the moved vertex.
                YYF_Cur_Point = newPT;
                redraw();
            }
        } 

        /// <summary>
        /// 更新属性界面
        /// </summary>
        /// <param name="isclose"></param>
        public override void New_UpObjValue(bool isclose)
        {
            if (m_cur_Hold != null)
            {
                if (m_scene.New_ClickMessage.SelectIsBody)
                {
                    m_cur_Hold.Y_HasZsline = m_scene.New_ClickMessage.HasZsline;
                    m_cur_Hold.ZsLine_depth = m_scene.New_ClickMessage.ZsLine_depth;
                    m_cur_Hold.ZsLine_height = m_scene.New_ClickMessage.ZsLine_height;
                    m_cur_Hold.ZsLine_HasLight = m_scene.New_ClickMessage.ZsLine_HasLight;
                    m_cur_Hold.Y_sect = m_scene.New_ClickMessage.ZsLine_Sect;
                    m_cur_Hold.Y_thickness = m_scene.New_ClickMessage.Y_N_Gao;
                    m_cur_Hold.Y_elev = m_scene.New_ClickMessage.Y_N_Z;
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

        public void New_UpObjValue_PointType(PointH upPT, string type, float radius)
        {
            PointHType pointtype = PointHType.Line;
            // If TryParse fails it writes the default enum value into pointtype, so the Line
            // initializer above does not survive a bad string.
            Enum.TryParse<PointHType>(type, out pointtype);
            foreach (PointH element in m_cur_Hold.Points)
            {
                if (element == upPT)
                {
                    element.N_Type = pointtype;
                    element.N_Radius = radius;
                    // Arc flags are recomputed after a vertex type change so the outline is drawn
                    // with the new curvature.
                    Helper_DrawGraph.N_SetPointsIsArc(m_cur_Hold.Points);
                    break;
                }
            }
        }
        public override void New_KeyDown(string keydown)
        {
            keydown = keydown.ToLower();
            int i = 0;
            bool can = int.TryParse(keydown, out i);
            if (can && m_cur_Hold != null)
            {
                m_cur_Hold.m_textlineOne.showtxt.Visible = true;
                m_cur_Hold.m_textlineOne.m_IsAddTxtLine = true;
                m_cur_Hold.m_textlineOne.showtxt.KeyDown -= new KeyEventHandler(showtxt_KeyDown);
                m_cur_Hold.m_textlineOne.showtxt.KeyDown += new KeyEventHandler(showtxt_KeyDown);
                m_cur_Hold.m_textlineOne.New_TxtBox_ShowMyContext = true;
                m_cur_Hold.m_textlineOne.New_TxtBoxContext = keydown;
                redraw();
                m_cur_Hold.m_textlineOne.showtxt.Focus();
            }
            else if (keydown == "escape")
            {
                Finish_Create();
            }
        }

        #region == 标尺 ==
        public void SetDim(bool showtxt, CeilingHole cursusp)
        {
            // Temp objects are cleared first because each ruler is added again by New_AddText.
            // Without this, every call while dragging would stack duplicate rulers.
            m_scene.ResetTempObject();
            //找到中心点
            cursusp.New_CalCenter();
            PointH center = cursusp.Center.Clone();
            //找到洞口所在的天花
            List<PointH> ptlist = new List<PointH>();
            float curelev = 0f;
            bool istrue = m_scene.getcurhouse().New_TestPointIn_Suspendedceiling(center, ref ptlist, ref curelev);
            if (!istrue)
            {
                istrue = m_scene.getcurhouse().New_TestPointInGround(center, ref ptlist);
            }
            if (istrue)
            {
                // The first vertex is appended again to close the outline, so that the edge loop
                // in GetMinLength (i to i + 1) also tests the last-to-first edge.
                ptlist.Add(ptlist[0]);

                List<PointH> Rectangle = new List<PointH>();
                RectangleF re = cursusp.BodyRect;
                float x = re.X;
                float y = re.Y;
                float w = re.Width;
                float h = re.Height;
                // Probe points are the midpoints of the four bounding-box sides: top, right,
                // bottom, left. For x=0, y=0, w=400, h=200 they are (200,0), (400,100), (200,200),
                // (0,100). Each gets a ruler from the probe outward, away from the center.
                Rectangle.Add(new PointH(x + w / 2, y));
                Rectangle.Add(new PointH(x + w, y + h / 2));
                Rectangle.Add(new PointH(x + w / 2, y + h));
                Rectangle.Add(new PointH(x, y + h / 2));
                NewTextLine();
                //1处理
                PointH nPoint1_Y = Rectangle[0].Clone();
                PointH cur1PointCross_Y = new PointH();
                double dis1_Y = 0;
                GetMinLength(ptlist, nPoint1_Y, center, ref cur1PointCross_Y, ref dis1_Y);
                New_AddText(this.textlen_1, showtxt, nPoint1_Y, cur1PointCross_Y, dis1_Y);
                // Each handler is removed before it is added, so repeated SetDim calls during a
                // body move leave exactly one KeyUp subscription per ruler and not one per call.
                textlen_1.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_1);
                textlen_1.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_1);

                //3
                PointH nPoint3_Y = Rectangle[1].Clone();
                PointH cur3PointCross_Y = new PointH();
                double dis3_Y = 0;
                GetMinLength(ptlist, nPoint3_Y, center, ref cur3PointCross_Y, ref dis3_Y);
                New_AddText(this.textlen_2, showtxt, nPoint3_Y, cur3PointCross_Y, dis3_Y);
                textlen_2.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_2);
                textlen_2.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_2);

                //5
                PointH nPoint5_Y = Rectangle[2].Clone();
                PointH cur5PointCross_Y = new PointH();
                double dis5_Y = 0;
                GetMinLength(ptlist, nPoint5_Y, center, ref cur5PointCross_Y, ref dis5_Y);
                New_AddText(this.textlen_3, showtxt, nPoint5_Y, cur5PointCross_Y, dis5_Y);
                textlen_3.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_3);
                textlen_3.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_3);

                //7
                PointH nPoint7_Y = Rectangle[3].Clone();
                PointH cur7PointCross_Y = new PointH();
                double dis7_Y = 0;
                GetMinLength(ptlist, nPoint7_Y, center, ref cur7PointCross_Y, ref dis7_Y);
                New_AddText(this.textlen_4, showtxt, nPoint7_Y, cur7PointCross_Y, dis7_Y);
                textlen_4.showtxt.KeyUp -= new KeyEventHandler(ReSetPostion_4);
                textlen_4.showtxt.KeyUp += new KeyEventHandler(ReSetPostion_4);
            }
        }

        /// <summary>
        /// 进行标尺添加
        /// </summary>
        /// <param name="optline"></param>
        /// <param name="showtxt"></param>
        /// <param name="pt"></param>
        /// <param name="ptCross"></param>
        /// <param name="ptLen"></param>
        private void New_AddText(TextLine optline, bool showtxt, PointH pt, PointH ptCross, double ptLen)
        {
            if (ptLen != 0)
            {
                optline.startPt = pt.Clone();
                optline.endPt = ptCross.Clone();
                optline.positionPt = CalTool.Get2PointCenter(pt, ptCross);
                optline.DimSetting();
                optline.m_IsAddTxtLine = showtxt ? true : false;
                m_scene.AddTempObject(optline);
            }
            else
            {
                optline.showtxt.Visible = false;
            }
        }

        /// <summary>
        /// 创建标尺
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
        /// 计算来自各种方向的最短距离
        /// </summary>
        /// <returns></returns>
        public void GetMinLength(List<PointH> roompts, PointH needcalpt, PointH center,
            ref PointH XPoint, ref double minlen)
        {
            bool intruepoints = CalTool.TestPointInGraph(roompts, needcalpt);
            // A probe point outside the room outline returns without touching XPoint or minlen.
            // The caller then keeps dis = 0, and New_AddText hides that ruler.
            if (!intruepoints)
            {
                return;
            }
            // The X offset is rounded to whole units but the Y offset to two decimals. So a
            // horizontal offset under 0.5 counts as zero and takes the vertical-only branch below.
            double S_jx_x = Math.Round((double)(needcalpt.X - center.X));
            double S_jx_y = Math.Round((double)(needcalpt.Y - center.Y), 2);

            double result_len = -1;
            PointH cross_pt = new PointH();
            for (int i = 0; i < roompts.Count - 1; i++)
            {
                bool iscross = CalTool.Get2LineCrossPt(roompts[i], roompts[i + 1], needcalpt, center, true, ref cross_pt);
                if (iscross)
                {
                    double x_jx_x = cross_pt.X - center.X;
                    double x_jx_y = cross_pt.Y - center.Y;
                    bool samedir;
                    // Same-side test: a crossing counts only when it lies on the same side of the
                    // center as the probe point on each axis. The exact-zero branch handles a
                    // probe straight above, below or beside the center, whose offset on that axis
                    // is rounded to 0.
                    if ((S_jx_x == 0 && (S_jx_y > 0) == (x_jx_y > 0)) || (S_jx_y == 0 && (S_jx_x > 0) == (x_jx_x > 0)))
                    {
                        samedir = true;
                    }
                    else
                    {
                        samedir = ((S_jx_x > 0) == (x_jx_x > 0)) && ((S_jx_y > 0) == (x_jx_y > 0));
                    }
                    if (samedir)
                    {
                        float len = 100;
                        //判读交点是否为在图形的点上
                        CalTool.GetClosePt(roompts[i], roompts[i + 1], cross_pt, false, ref len);
                        // GetClosePt measures the crossing's distance to the segment itself. A
                        // length of exactly 0 means the crossing lies on the edge and not on its
                        // extension, so only real boundary hits are kept.
                        if (len == 0)
                        {
                            double newlen = CalTool.GetLineLength(cross_pt, needcalpt);
                            // result_len starts at -1 to mean no hit yet. Of all edges hit on the
                            // probe's side, the nearest crossing wins, and XPoint and minlen are
                            // left untouched if none qualifies.
                            if (newlen < result_len || result_len == -1)
                            {
                                result_len = newlen;
                                XPoint = cross_pt.Clone();
                                minlen = result_len;
                            }
                        }
                    }
                }
            }
        }

        #region == 标尺改变长度 ==
        public void ReSetPostion_1(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(this.textlen_1);
            }
        }
        public void ReSetPostion_2(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(this.textlen_2);
            }
        }
        public void ReSetPostion_3(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(this.textlen_3);
            }
        }
        public void ReSetPostion_4(object e, KeyEventArgs keyeven)
        {
            if (keyeven.KeyCode == Keys.Return)
            {
                TextUpPostion(this.textlen_4);
            }
        }
        private void TextUpPostion(TextLine textlen)
        {
            if (m_cur_Hold != null)
            {
                string txt = textlen.Text;
                PointH start = textlen.startPt.Clone();
                PointH end = textlen.endPt.Clone();
                // The typed text must parse as a number. A non-numeric entry is ignored.
                double len;
                if (!double.TryParse(textlen.showtxt.Text, out len))
                {
                    return;
                }
                // The hole is moved along the ruler so that its probe point ends up len away from
                // the room edge. Worked numbers: with the edge at end (0,0), start at (0,300) and
                // 500 typed, the probe goes to (0,500) and the body shifts by (0,200).
                PointH catchpoint = CalTool.Get_PointMovePoint(end, start, len);
                PointH m_v = new PointH(catchpoint.X - start.X, catchpoint.Y - start.Y);
                m_cur_Hold.New_MoveBody(m_v);
                SetDim(false, m_cur_Hold);
                m_scene.draw();
            }
        }
        #endregion
        #endregion

        #region ==转化老版本洞口==
        public void New_ReadOldFile(List<OldSuspendedCeilingDT> olddata)
        {
            foreach (OldSuspendedCeilingDT dt in olddata)
            {
                CreateComposeGroup(dt);
            }
        }
        private void CreateComposeGroup(OldSuspendedCeilingDT compose)
        {
            List<DrawObject> sussion = m_scene.getcurhouse().getObjList("suspendedceiling");
            foreach (DrawObject one in sussion)
            {
                SuspendedCeiling suspend = (SuspendedCeiling)one;
                List<PointH> pts = suspend.Points;
                bool istrue = true;
                // An old opening is converted only under a ceiling that holds all its points. It
                // is added once for each ceiling that contains it.
                foreach (PointF pt in compose.PointArrea)
                {
                    PointH ph = CalTool.PointFToPointH(pt);
                    if (!CalTool.TestPointInGraph(pts, ph))
                    {
                        istrue = false;
                        break;
                    }
                }
                if (istrue)
                {
                    DrawObject obj = one;
                    if (obj != null)
                    {
                        CeilingHole hole = new CeilingHole(m_scene, "洞口");

                        hole.N_Cx2dName = compose.ClassName;
                        hole.Y_thickness = compose.Height;
                        hole.Y_elev = compose.CenterZ;
                        // A non-empty Sect means the old opening had a decorative line, so its
                        // height, depth and section are carried over.
                        if (compose.Sect != "")
                        {
                            hole.Y_HasZsline = 1;
                            hole.ZsLine_height = compose.SectHeight;
                            hole.ZsLine_depth = compose.SectWidth;
                            hole.Y_sect = compose.Sect;
                        }

                        // An old round opening becomes a center point plus a point R to its right.
                        // Openings flagged as arcs with R ≤ 0 are skipped.
                        if (compose.IsArc)
                        {
                            if (compose.R > 0)
                            {
                                hole.Y_Type = 1;
                                PointH point1 = new PointH(compose.PointArrea[0].X, compose.PointArrea[0].Y);
                                PointH point2 = new PointH(point1.X + compose.R, point1.Y);
                                hole.AddPoint(point1);
                                hole.AddPoint(point2);
                                hole.Y_Suspend_Id = obj.getObjectID();
                                m_scene.addObject(hole, false);
                            }
                        }
                        else
                        {
                            foreach (PointF pt in compose.PointArrea)
                            {
                                hole.AddPoint(new PointH(pt.X, pt.Y));
                            }
                            hole.Y_Suspend_Id = obj.getObjectID();
                            m_scene.addObject(hole, false);
                        }
                    }
                }
            }
        }
        #endregion

        #region ==实现基类方法==
        public override void AddLock(bool isadd)
        {
            if (m_cur_Hold != null)
            {
                m_cur_Hold.SetLock(isadd);
            }
        }

        public override void CopyObj()
        {
            if (m_cur_Hold != null)
            {
                // Finish_Create runs first; a hole still being created is ended there and is
                // not copied.
                this.Finish_Create();
                if (m_cur_Hold != null)
                {
                    m_scene.addObjectBack(m_cur_Hold.clone(), false);
                    m_scene.draw();
                }
            }
        }
        #endregion
    }
}
