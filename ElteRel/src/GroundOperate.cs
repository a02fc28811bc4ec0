using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ScenseBase;
using PrisaRel;

namespace ElteRel
{
    /// <summary>
    /// 地面操作类: 画地面(左键加点, 右键结束, 中键插入/删除点), 选中后移动点或整体, 贴图, 属性回写
    /// </summary>
    class GroundOperate : BaseOperate
    {
        /// <summary>
        /// While drawing, this is the temporary ground. After a selection it is the hit ground, and
        /// it stays set after mouse up.
        /// </summary>
        Ground m_cur_Ground = null;

        /// <summary>
        /// This decides which branch each mouse handler takes. Every finished action returns it to
        /// S_CREAT_NO.
        /// </summary>
        GroundOP m_opstate = GroundOP.S_CREAT_NO;

        PointH m_Cur_Point = null;

        /// <summary>
        /// Last handled pointer position, so a body move applies only the step since the previous
        /// event.
        /// </summary>
        PointH m_Mouse_DownPoint = new PointH();

        /// <summary>
        /// Index of the grabbed vertex, taken at press time and passed to UpPoint on every move.
        /// </summary>
        int m_Cur_Point_Index = -1;

        //拖入的贴图信息
        string m_dropinfo = "";

        public GroundOperate()
            : base(null, "GroundOperate")
        {
        }

        public GroundOperate(Scene sc)
            : base(sc, "GroundOperate")
        {
        }

        public override DrawObject instanceobject()
        {
            return new Ground(m_scene, "地面");
        }

        public override void ActCommand(string strcommand)
        {
            if (strcommand == "GroundCreate")
            {
                // The new ground is only a temporary object here. It joins the scene in
                // Finish_Create, and only if it has three or more points.
                m_opstate = GroundOP.S_CREAT_FIRST;
                m_cur_Ground = (Ground)instanceobject();
                m_cur_Ground.Y_isAdd = true;
                m_cur_Ground.isRoomGround = false;
                m_scene.ResetTempObject();
                m_scene.AddTempObject(m_cur_Ground);
            }
        }

        public void redraw()
        {
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }

        //结束画地面, 三个点以上才加入户型
        private void Finish_Create()
        {
            // Outside drawing, this only ends the scene action and redraws.
            if (m_opstate == GroundOP.S_CREAT_FIRST || m_opstate == GroundOP.S_CREAT_NEXT)
            {
                if (m_cur_Ground != null && m_cur_Ground.Points.Count >= 3)
                {
                    m_cur_Ground.Y_isAdd = false;
                    m_cur_Ground.N_ClearTextLine();
                    m_cur_Ground.calAreal();
                    m_scene.addObjectBack(m_cur_Ground, false);
                }
                // A ground with fewer than three points is dropped together with the temporary
                // object.
                m_cur_Ground = null;
                m_scene.ResetTempObject();
                m_scene.New_SetAngle(false);
            }
            m_opstate = GroundOP.S_CREAT_NO;
            m_scene.finshEnd();
            redraw();
        }

        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH pt = new PointH(x, y);
            if (mousetype == MOUSE_TYPE.MOUSE_Left)
            {
                switch (m_opstate)
                {
                    case GroundOP.S_CREAT_FIRST:
                    case GroundOP.S_CREAT_NEXT:
                        // YF_AddFirstPoint is the snapped point from the last mouse move, and the
                        // raw click is used when it is null. The same point then starts the
                        // rubber-band segment.
                        m_cur_Ground.AddPoint(m_scene.YF_AddFirstPoint ?? pt, true);
                        m_cur_Ground.SetLastPoint(m_scene.YF_AddFirstPoint ?? pt);
                        m_opstate = GroundOP.S_CREAT_NEXT;
                        redraw();
                        break;
                    case GroundOP.S_CREAT_NO:
                        // Selection uses a hit tolerance of 50.
                        Hitinfo hi = m_scene.isHit(pt, 50f, true);
                        if (hi == null || !(hi.m_hitobject is Ground))
                        {
                            return;
                        }
                        m_scene.m_HItInfo_YYF = hi;
                        m_cur_Ground = (Ground)hi.m_hitobject;
                        m_cur_Ground.New_GetDetailValue();
                        m_scene.YYF_AddShowGrandPoints(m_cur_Ground.Points);
                        // Starting point for the move deltas in mousemove.
                        m_Mouse_DownPoint = pt;
                        if (hi.m_hitstate == HIT_STATE.HIT_POINT)
                        {
                            m_opstate = GroundOP.G_Move_Point;
                            m_Cur_Point = hi.m_hitpoint;
                            m_Cur_Point_Index = CalTool.Get_Points_Index(m_cur_Ground.Points, m_Cur_Point);
                            m_scene.New_ClickMessage.SelectIsBody = false;
                            m_scene.New_ClickMessage.N_PointType = m_Cur_Point.N_Type.ToString();
                            m_scene.New_ClickMessage.Y_N_Radius = m_Cur_Point.N_Radius;
                        }
                        else
                        {
                            // 房间地面随墙体变化, 不单独移动
                            m_opstate = m_cur_Ground.isRoomGround ? GroundOP.S_CREAT_NO : GroundOP.G_Move_Body;
                            // Room grounds stay in the idle state but are still marked as body
                            // selections, so property edits still reach them.
                            m_scene.New_ClickMessage.SelectIsBody = true;
                        }
                        redraw();
                        break;
                }
            }
            else if (mousetype == MOUSE_TYPE.MOUSE_Right)
            {
                Finish_Create();
            }
            else if (mousetype == MOUSE_TYPE.MOUSE_Middle)
            {
                // This works only on a ground selected earlier, and only while no drag or drawing
                // is active.
                if (m_cur_Ground != null && m_opstate == GroundOP.S_CREAT_NO)
                {
                    N_InsertPoint(pt);
                }
            }
        }

        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
            PointH pt = new PointH(x, y);
            if (m_opstate == GroundOP.S_CREAT_FIRST || m_opstate == GroundOP.S_CREAT_NEXT)
            {
                //吸附墙内角和已画的点
                List<PointH> temp = new List<PointH>(m_cur_Ground.Points);
                PointH temppt = m_scene.getcurhouse().New_CatchWall_SidePoint(temp, pt, null, 100);
                m_scene.YF_AddFirstPoint = temppt;
                m_cur_Ground.SetLastPoint(temppt);
                m_scene.New_SetAngle(m_cur_Ground.Points, temppt);
                redraw();
            }
            else if (m_opstate == GroundOP.G_Move_Point)
            {
                if (m_cur_Ground == null || m_cur_Ground.GetIsLock() || pt == m_Mouse_DownPoint)
                {
                    return;
                }
                // Moving a vertex snaps with the tighter radius 60 and passes the vertex itself to
                // the snap call.
                PointH temppt = m_scene.getcurhouse().New_CatchWall_SidePoint(m_cur_Ground.Points, pt, m_Cur_Point, 60);
                if (m_cur_Ground.UpPoint(m_Cur_Point, temppt, m_Cur_Point_Index))
                {
                    m_cur_Ground.calAreal();
                    m_scene.YYF_AddShowGrandPoints(m_cur_Ground.Points);
                    redraw();
                }
                // Updated even when UpPoint rejects the move, so the next step is measured from
                // the snapped point.
                m_Mouse_DownPoint = temppt;
            }
            else if (m_opstate == GroundOP.G_Move_Body)
            {
                if (m_cur_Ground == null || m_cur_Ground.GetIsLock())
                {
                    return;
                }
                // 按上一步的位置增量移动
                m_cur_Ground.New_MoveBody(new PointH(pt.X - m_Mouse_DownPoint.X, pt.Y - m_Mouse_DownPoint.Y));
                m_scene.YYF_AddShowGrandPoints(m_cur_Ground.Points);
                redraw();
                m_Mouse_DownPoint = pt;
            }
        }

        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
            // Only a left release ends a drag or applies a dropped map.
            if (mousetype != MOUSE_TYPE.MOUSE_Left)
            {
                return;
            }
            if (m_opstate == GroundOP.G_SET_MAP)
            {
                New_MouseUp_DropObj(new PointH(x, y));
            }
            else if (m_opstate == GroundOP.G_Move_Point || m_opstate == GroundOP.G_Move_Body)
            {
                // m_cur_Ground is kept, so property edits, lock, copy and middle click still act
                // on it.
                m_opstate = GroundOP.S_CREAT_NO;
            }
        }

        /// <summary>
        /// 中键: 靠近顶点删除该点, 靠近边插入点
        /// </summary>
        public void N_InsertPoint(PointH inserPT)
        {
            // The scan runs on a copy, and changes go through N_RemovePT and N_AddPT.
            List<PointH> pts = m_cur_Ground.Clone_Points();
            for (int i = 0; i < pts.Count; i++)
            {
                // A click within 100 of a vertex never inserts, even when that vertex cannot be
                // removed.
                if (CalTool.GetLineLength(pts[i], inserPT) <= 100)
                {
                    // A ground keeps at least three points.
                    if (pts.Count > 3)
                    {
                        m_cur_Ground.N_RemovePT(i);
                        m_scene.YYF_AddShowGrandPoints(m_cur_Ground.Points);
                    }
                    return;
                }
            }
            // Repeating the first point adds the closing edge, so a click near the edge from the
            // last point back to the first inserts at the end.
            pts.Add(pts.First());
            for (int i = 0; i < pts.Count - 1; i++)
            {
                // GetClosePt writes the distance back through length.
                float length = 1000;
                PointH tempPT = CalTool.GetClosePt(pts[i], pts[i + 1], inserPT, false, ref length);
                if (length <= 100)
                {
                    // i + 1 places the new point between pts[i] and pts[i + 1].
                    m_cur_Ground.N_AddPT(tempPT, i + 1);
                    m_scene.YYF_AddShowGrandPoints(m_cur_Ground.Points);
                    return;
                }
            }
        }

        /// <summary>
        /// 拖入贴图, 松开鼠标时贴到所在地面
        /// </summary>
        public override void New_DropObject(string info)
        {
            // This only records the drop; the map is applied on the next left release.
            m_dropinfo = info;
            m_opstate = GroundOP.G_SET_MAP;
        }

        /// <summary>
        /// 拖入贴图后松开 (宿主的拖放路径): 贴到松开处的地面
        /// </summary>
        public override void New_MouseUp_DropObj(PointH downPT)
        {
            if (m_opstate != GroundOP.G_SET_MAP)
            {
                return;
            }
            Hitinfo hi = m_scene.isHit(downPT, 50f, false);
            if (hi != null && hi.m_hitobject is Ground)
            {
                SetMap((Ground)hi.m_hitobject, m_dropinfo);
            }
            // Returns to idle whether or not a ground was under the pointer.
            m_opstate = GroundOP.S_CREAT_NO;
            m_scene.finshEnd();
            redraw();
        }

        /// <summary>
        /// 地面贴图: info 为 PartsNumber=..,PartsSpecs=长*宽,PicPath=.. 本地没有图片时交给宿主下载
        /// </summary>
        public void SetMap(Ground ground, string info)
        {
            // "PartsNumber=A1,PartsSpecs=600*600,PicPath=a.jpg" gives pid3d A1 and an image size
            // of 600 by 600.
            string[] names = info.Split(',');
            string PartsNumber = "";
            string PartsSpecs = "";
            string PicPath = "";
            XMLHelper.Get_SplicString<string>(names, "PartsNumber", '=', ref PartsNumber);
            XMLHelper.Get_SplicString<string>(names, "PartsSpecs", '=', ref PartsSpecs);
            XMLHelper.Get_SplicString<string>(names, "PicPath", '=', ref PicPath);
            // Without a part number the ground is left unchanged.
            if (PartsNumber == "")
            {
                return;
            }
            ground.n_info = info;
            ground.pid3d = PartsNumber;
            string[] sizes = PartsSpecs.Split('*');
            float w, l;
            // A missing or unparsable spec keeps the old size. Fractions are cut, so 600.7 becomes
            // 600.
            if (sizes.Length >= 2 && float.TryParse(sizes[0], out w) && float.TryParse(sizes[1], out l))
            {
                ground.imgsize = new System.Drawing.Size((int)w, (int)l);
            }
            // The image is cleared before reloading, so a null afterwards means no local file was
            // found.
            ground.gimg = null;
            ground.New_ReLoadImg();
            if (ground.gimg == null && PicPath != "")
            {
                m_scene.N_Paramets.SetDownFilePath("贴图", PicPath, PartsNumber, "normal");
            }
        }

        /// <summary>
        /// 属性栏的值写回地面
        /// </summary>
        public override void New_UpObjValue(bool isClose)
        {
            // Closing the property panel writes nothing back.
            if (isClose || m_cur_Ground == null)
            {
                return;
            }
            New_ClickRetMessage msg = m_scene.New_ClickMessage;
            if (msg.SelectIsBody)
            {
                // An empty type keeps the current style.
                if (msg.Ground_Type != "" && msg.Ground_Type != m_cur_Ground.groundType)
                {
                    m_cur_Ground.New_SetGroundStyle(msg.Ground_Type);
                }
                m_cur_Ground.m_bShowAreal = msg.Ground_ShowArea;
                m_cur_Ground.iscalareal = msg.Ground_CalArea;
                // With area calculation on, the typed area is not used.
                if (msg.Ground_CalArea)
                {
                    m_cur_Ground.calAreal();
                }
                else
                {
                    m_cur_Ground.areal = msg.Ground_Area;
                }
                m_cur_Ground.thickness = msg.Y_N_Gao;
                m_cur_Ground.elev = msg.Y_N_Z;
                m_cur_Ground.N_Floorheight = msg.N_Roomheight;
            }
            else if (m_Cur_Point != null)
            {
                PointHType temptype;
                // If the text does not parse, temptype stays at the enum's default value and is
                // still assigned.
                Enum.TryParse(msg.N_PointType, out temptype);
                m_Cur_Point.N_Type = temptype;
                m_Cur_Point.N_Radius = msg.Y_N_Radius;
                // Arc flags are recomputed for all points after a point type or radius change.
                Helper_DrawGraph.N_SetPointsIsArc(m_cur_Ground.Points);
            }
            m_cur_Ground.New_GetDetailValue();
            redraw();
        }

        public override void New_KeyDown(string keydown)
        {
            // Escape ends drawing the same way a right click does, in any letter case.
            if (keydown.ToLower() == "escape")
            {
                Finish_Create();
            }
        }

        public override void New_DeleteObj()
        {
            m_scene.delSelectObject(false);
        }

        public override void AddLock(bool isadd)
        {
            if (m_cur_Ground != null)
            {
                m_cur_Ground.SetLock(isadd);
            }
        }

        public override void SetCengJi(int i)
        {
            if (m_cur_Ground != null)
            {
                m_scene.getcurhouse().New_Set_CengJi_Xia(m_cur_Ground);
                m_scene.draw();
            }
        }

        public override void CopyObj()
        {
            // Room grounds are not copied, since they are bound to their room.
            if (m_cur_Ground != null && !m_cur_Ground.isRoomGround)
            {
                m_scene.addObjectBack(m_cur_Ground.clone(), false);
                m_scene.draw();
            }
        }
    }
}
