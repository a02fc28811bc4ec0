/*
 * Connects a WinForms drawing panel and a mini-map panel to a Scene object. Mouse, wheel, key and
 * paint events on the panels are forwarded to the scene. Afterwards the scene's New_ClickMessage
 * is read to raise events that show a point panel or an option toolbar. On the mini-map, two
 * stored points can be dragged, and each move is reported through OnSmallMap as a command string.
 * Toolbar choices, build commands, drag-and-drop of doors, windows and other objects, and encoded
 * file save and load are turned into setcuroperate/ActCommand and other scene calls. Initialize2D
 * must run before anything else, because every handler dereferences m_sence; isDropObj/dropcommand
 * and SmallMap_MovePoint carry state from one mouse event to the next.
 */
using JallaNex;
using JallaNex.EnumClass;
using LorriVo._2DModel;
using ScenseBase;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace GarraVia
{
    /// <summary>
    /// Holds no drawing logic of its own: every result comes from the Scene passed to Initialize2D,
    /// and this class only routes input, translates values and raises events.
    /// </summary>
    public class Panel_2D
    {
        /// <summary>
        /// Created once and reused by New_GetSavePath; its title and filter are set in
        /// Initialize2D, so a save dialog shown before that call has neither.
        /// </summary>
        readonly SaveFileDialog Save_FileDialog = new SaveFileDialog();
        /// <summary>
        /// Reused by New_GetOpenPath; like the save dialog, it is configured only in Initialize2D.
        /// </summary>
        readonly OpenFileDialog Open_FileDialogDesign = new OpenFileDialog();
        public ElementHost elementHost = new ElementHost { AutoSize = true };//工具条
        public bool ShowElement = true;
        /// <summary>
        /// The panel whose mouse, key and paint events are wired to the scene in Initialize2D.
        /// </summary>
        private Panel optPanel;
        /// <summary>
        /// Set only by Initialize2D; every other method reads it without a null check, so it must
        /// be assigned before any event or public call arrives.
        /// </summary>
        private Scene m_sence;
        /// <summary>
        /// The mini-map panel; its press, move and paint handlers read and update the scene's
        /// N_SmallMap_3DCameraPT and N_SmallMap_3DTargetPT, and SmallMap_MovePoint records which of
        /// the two a left-button drag is moving (-1 none, 1 camera field, 2 target field).
        /// </summary>
        private Panel SmallPanel;//小地图容器
        /// <summary>
        /// 小地图中的移动点方法
        /// </summary>
        private int SmallMap_MovePoint = -1;
        /// <summary>
        /// 初始化2D模块
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="sence"></param>
        public void Initialize2D(Panel panel, Scene sence, Panel smallpanel, Panel_3D panel_3D)
        {
            // Each call adds the handlers again rather than replacing them, so calling this twice
            // on the same panels makes every event run its handler twice.
            m_sence = sence;
            optPanel = panel;
            optPanel.MouseDown += OptPanel_MouseDown;
            optPanel.MouseMove += Panel2D_MouseMove;
            optPanel.MouseUp += Panel2D_MouseUp;
            optPanel.MouseWheel += Panel2D_MouseWheel;
            optPanel.DoubleClick += OptPanel_DoubleClick;
            optPanel.Paint += Panel2D_Paint;
            optPanel.PreviewKeyDown += OptPanel_PreviewKeyDown;
            SmallPanel = smallpanel;
            SmallPanel.MouseDown += SmallPanel_MouseDown;
            SmallPanel.MouseMove += SmallPanel_MouseMove;

            SmallPanel.Paint += SmallPanel_Paint;

            // Both dialogs share one filter, so open and save show only files with the .cxf
            // extension.
            Save_FileDialog.Title = "保存创想3D场景文件";
            Save_FileDialog.Filter = "创想2020版3D设计文件|*.cxf";
            Open_FileDialogDesign.Title = "打开创想3D场景文件";
            Open_FileDialogDesign.Filter = "创想2020版3D设计文件|*.cxf";
        }

        private void Uc_Toolbar_OnYingCang()
        {
            // Same effect as the 显示或者隐藏属性 toolbar option, followed by hiding the floating element
            // host.
            m_sence.New_HiddenSelect();
            HiddenElementHost();
        }

        /// <summary>
        /// 小地图重绘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SmallPanel_Paint(object sender, PaintEventArgs e)
        {
            // The mini-map is repainted entirely by the scene; this handler only triggers it on
            // each Paint of the small panel.
            m_sence.Draw_SmallMap();
        }



        /// <summary>
        /// Raised with a command string made of a prefix ending in '*' and "xpos=…&amp;ypos=…", for
        /// example "移动相机点*xpos=120.5&amp;ypos=80"; every call in this class passes "" as optType.
        /// </summary>
        public delegate void SmallMap(ref string str, string optType);
        public event SmallMap OnSmallMap;

        /// <summary>
        /// Raised with true and a filled PointDetails_Model when a press selects a point rather
        /// than a body, and with false and null to hide the point panel.
        /// </summary>
        public delegate void ShowUpPoint(bool show, PointDetails_Model model);
        public event ShowUpPoint OnShowUpPoint;

        /// <summary>
        /// 计算某个Opt可以显示的操作按钮
        /// </summary>
        /// <param name="optType"></param>
        /// <returns></returns>
        public delegate void ShowToolBarOpt(bool show, int x, int y, List<ToolBar2DOpt_Enum> opts, string optName);
        /// <summary>
        /// Raised from OptPanel_MouseDown with the click position, the list from Click_ShowToolBar
        /// and the lowercased optype, or with false, zeros and null to hide the toolbar.
        /// </summary>
        public event ShowToolBarOpt OnShow2DToolBarOpt;

        /// <summary>
        /// 小地图上的跳转地图操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SmallPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // The left button either grabs one of the two map points or jumps to a room; the right
            // button moves only the point stored in N_SmallMap_3DTargetPT.
            if (e.Button == MouseButtons.Left)
            {
                // Converts the panel's client position into the scene's mini-map coordinates, the
                // same space as the two stored points, so the 300 thresholds below are in those
                // coordinates.
                PointF movepoint = m_sence.New_GetSmallMapPt(e.X, e.Y);
                double look_Mini_dis = CalTool.GetLineLength(m_sence.N_SmallMap_3DCameraPT, movepoint);//小地图上的面积点
                double camera_Mini_dis = CalTool.GetLineLength(m_sence.N_SmallMap_3DTargetPT, movepoint);//小地图上的面积点
                // The camera field is tested first, so a press within 300 of both points (say 200
                // from each) grabs the camera field and sets mode 1.
                if (look_Mini_dis <= 300)//如果移动的是面积点
                {
                    SmallMap_MovePoint = 1;
                }
                else if (camera_Mini_dis <= 300)//如果移动的是相机点
                {
                    SmallMap_MovePoint = 2;
                }
                else
                {
                    // Only when the press hits a room are the points moved; otherwise the map is
                    // just redrawn.
                    if (m_sence.New_SmallMouseDown_SelectRoom(movepoint))
                    {
                        //给3D发送跳转指令
                        string str = "移动目标点*";
                        // The clicked position becomes the new N_SmallMap_3DCameraPT, and it is
                        // reported with the "移动目标点*" prefix before the field is updated.
                        str = str + "xpos=" + movepoint.X + "&ypos=" + movepoint.Y;
                        OnSmallMap?.Invoke(ref str, "");
                        m_sence.N_SmallMap_3DCameraPT.X = movepoint.X;
                        m_sence.N_SmallMap_3DCameraPT.Y = movepoint.Y;
                        //当移动了相机点以后，目标点的位置随之变化，以目标点到相机点的距离为参数，比例设置为 3000
                        PointF CamaraPt = CalTool.Get_PointMovePoint(movepoint, m_sence.N_SmallMap_3DTargetPT, 3000);
                        string str1 = "移动相机点*";
                        str1 = str1 + "xpos=" + CamaraPt.X + "&ypos=" + CamaraPt.Y;
                        OnSmallMap?.Invoke(ref str1, "");
                        m_sence.N_SmallMap_3DTargetPT.X = CamaraPt.X;
                        m_sence.N_SmallMap_3DTargetPT.Y = CamaraPt.Y;
                    }
                    m_sence.Draw_SmallMap();
                    // Resetting the mode here means a drag that begins away from both points does
                    // nothing in SmallPanel_MouseMove.
                    SmallMap_MovePoint = -1;
                }




            }
            //右键--只移动目标点
            else if (e.Button == MouseButtons.Right)
            {
                PointF movepoint = m_sence.New_GetSmallMapPt(e.X, e.Y);
                // The current separation of the two points is measured before either one changes
                // and is passed to Get_PointMovePoint, so the new position is computed from the
                // existing gap and the clicked direction.
                double distance = CalTool.GetLineLength(m_sence.N_SmallMap_3DTargetPT, m_sence.N_SmallMap_3DCameraPT);
                PointF target_pt = CalTool.Get_PointMovePoint(m_sence.N_SmallMap_3DCameraPT, movepoint, distance);

                string str = "移动相机点*";
                str = str + "xpos=" + target_pt.X + "&ypos=" + target_pt.Y;
                OnSmallMap?.Invoke(ref str, "");

                m_sence.N_SmallMap_3DTargetPT.X = target_pt.X;
                m_sence.N_SmallMap_3DTargetPT.Y = target_pt.Y;
                // The camera field is left untouched on a right click; only the target field and
                // the redraw change.
                m_sence.Draw_SmallMap();

            }
        }

        /// <summary>
        /// 小地图上的跳转地图操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SmallPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Acts only while the left button is held and only in a mode chosen by
            // SmallPanel_MouseDown; with mode -1 the move is ignored.
            if (e.Button == MouseButtons.Left)
            {
                PointF movepoint = m_sence.New_GetSmallMapPt(e.X, e.Y);
                // Measured from the stored points before this move updates either of them, so each
                // step works from the gap as it stood after the previous step.
                double distance = CalTool.GetLineLength(m_sence.N_SmallMap_3DTargetPT, m_sence.N_SmallMap_3DCameraPT);

                if (SmallMap_MovePoint == 1)
                {
                    // Mode 1 computes the new position starting from the target field and stores
                    // it in the camera field, sending it with the "移动目标点*" prefix.
                    PointF target_pt = CalTool.Get_PointMovePoint(m_sence.N_SmallMap_3DTargetPT, movepoint, distance);//小地图上的面积点
                    //给3D发送跳转指令
                    string str = "移动目标点*";
                    str = str + "xpos=" + target_pt.X + "&ypos=" + target_pt.Y;
                    OnSmallMap?.Invoke(ref str, "");
                    m_sence.N_SmallMap_3DCameraPT.X = target_pt.X;
                    m_sence.N_SmallMap_3DCameraPT.Y = target_pt.Y;

                    m_sence.Draw_SmallMap();
                }
                else if (SmallMap_MovePoint == 2)//如果移动的是相机点
                {
                    // Mode 2 computes from the camera field and stores the result in the target
                    // field, sending it with the "移动相机点*" prefix.
                    PointF target_pt = CalTool.Get_PointMovePoint(m_sence.N_SmallMap_3DCameraPT, movepoint, distance);//小地图上的相机点
                    //给3D发送跳转指令
                    string str = "移动相机点*";
                    str = str + "xpos=" + target_pt.X + "&ypos=" + target_pt.Y;
                    OnSmallMap?.Invoke(ref str, "");
                    m_sence.N_SmallMap_3DTargetPT.X = target_pt.X;
                    m_sence.N_SmallMap_3DTargetPT.Y = target_pt.Y;

                    m_sence.Draw_SmallMap();
                }
            }
        }
        /// <summary>
        /// The lowercase comparison makes an optype such as "Floor" take the New_JinXiangX branch;
        /// every other type goes to JinXiang, the same split used in UpToolBar2DOpt.
        /// </summary>
        private void Uc_Toolbar_onjinxiang()
        {
            if (m_sence.New_ClickMessage.optype.ToLower() == "floor")
                m_sence.New_JinXiangX();
            else
                m_sence.JinXiang();
        }
        /// <summary>
        /// Unlike the handler above, this one does not check the selected type.
        /// </summary>
        private void Uc_Toolbar_onjinxiangY()
        {
            m_sence.New_JinXiangY();
        }
        /// <summary>
        /// 获取详情得数据
        /// </summary>
        /// <returns></returns>
        public DetailsModel GetDetailsData()
        {
            // Snapshots the scene's current selection, New_ClickMessage, into a new DetailsModel
            // for a details form. The values are copied as they stand, except that optype is
            // lowercased, and a few fields change names, such as MenTao_Len becoming MenTao_Kuan.
            DetailsModel model = new DetailsModel
            {
                Y_OptType = m_sence.New_ClickMessage.optype.ToLower(),
                Y_Name = m_sence.New_ClickMessage.Y_OptName,
                Y_Chang = m_sence.New_ClickMessage.Y_Length,
                Y_Kuan = m_sence.New_ClickMessage.Y_Width,
                Y_Gao = m_sence.New_ClickMessage.Y_Heigth,
                Y_Hou = m_sence.New_ClickMessage.Y_Thickness,
                Y_BiaoGao = m_sence.New_ClickMessage.Y_Elev,

                MenKan = m_sence.New_ClickMessage.MenKan,
                MenKan_Len = m_sence.New_ClickMessage.MenKan_Len,
                MenTao = m_sence.New_ClickMessage.MenTao,
                MenTao_Kuan = m_sence.New_ClickMessage.MenTao_Len,
                Y_MenTao_Sect = m_sence.New_ClickMessage.Y_MenTao_Sect,
                HasZsline = m_sence.New_ClickMessage.HasZsline,
                ZsLine_depth = m_sence.New_ClickMessage.ZsLine_depth,
                ZsLine_HasLight = m_sence.New_ClickMessage.ZsLine_HasLight,
                ZsLine_height = m_sence.New_ClickMessage.ZsLine_height,
                ZsLine_LightColor = m_sence.New_ClickMessage.ZsLine_LightColor,
                ZsLine_Sect = m_sence.New_ClickMessage.ZsLine_Sect,


                Ground_Area = m_sence.New_ClickMessage.Ground_Area,
                Ground_CalArea = m_sence.New_ClickMessage.Ground_CalArea,
                Ground_ShowArea = m_sence.New_ClickMessage.Ground_ShowArea,
                Ground_Type = m_sence.New_ClickMessage.Ground_Type,
                Ground_IsRoomGround = m_sence.New_ClickMessage.Ground_IsRoomGround,
                N_Roomheight = m_sence.New_ClickMessage.N_Roomheight,

                Y_N_Name = m_sence.New_ClickMessage.Y_N_Name,
                Y_N_Pid3D = m_sence.New_ClickMessage.Y_N_Pid3D,
                Y_N_Kuan = m_sence.New_ClickMessage.Y_N_Kuan,
                Y_N_Sheng = m_sence.New_ClickMessage.Y_N_Sheng,
                Y_N_Gao = m_sence.New_ClickMessage.Y_N_Gao,
                Y_N_X = m_sence.New_ClickMessage.Y_N_X,
                Y_N_Y = m_sence.New_ClickMessage.Y_N_Y,
                Y_N_Z = m_sence.New_ClickMessage.Y_N_Z,
                Y_N_XAng = m_sence.New_ClickMessage.Y_N_XAng,
                Y_N_YAng = m_sence.New_ClickMessage.Y_N_YAng,
                Y_N_ZAng = m_sence.New_ClickMessage.Y_N_ZAng,
                Y_Wall_Skb_Exist1 = m_sence.New_ClickMessage.Y_Wall_Skb_Exist1,
                Y_Wall_Skb_Exist2 = m_sence.New_ClickMessage.Y_Wall_Skb_Exist2,
                Y_Wall_Skb_Height1 = m_sence.New_ClickMessage.Y_Wall_Skb_Height1,
                Y_Wall_Skb_Height2 = m_sence.New_ClickMessage.Y_Wall_Skb_Height2
            };

            // The returned model is independent of the scene's message object, so editing it
            // changes nothing until UpDetailsData is called.
            return model;
        }

        /// <summary>
        /// 根据模型上更新当前的详情数据
        /// </summary>
        public void UpDetailsData(DetailsModel details)
        {
            // isValue starts false, so the block below always copies the fields and New_UpObjValue
            // always receives false.
            bool isValue = false;
            if (!isValue)
            {
                // Writes back the editable fields from GetDetailsData; Y_OptType, Y_Name and
                // Ground_IsRoomGround are not copied back, so the form cannot change them through
                // this method.
                m_sence.New_ClickMessage.Y_Length = details.Y_Chang;
                m_sence.New_ClickMessage.Y_Width = details.Y_Kuan;
                m_sence.New_ClickMessage.Y_Heigth = details.Y_Gao;
                m_sence.New_ClickMessage.Y_Thickness = details.Y_Hou;
                m_sence.New_ClickMessage.Y_Elev = details.Y_BiaoGao;
                m_sence.New_ClickMessage.MenKan = details.MenKan;
                m_sence.New_ClickMessage.MenKan_Len = details.MenKan_Len;
                m_sence.New_ClickMessage.MenTao = details.MenTao;
                m_sence.New_ClickMessage.MenTao_Len = details.MenTao_Kuan;
                m_sence.New_ClickMessage.Y_MenTao_Sect = details.Y_MenTao_Sect;

                m_sence.New_ClickMessage.HasZsline = details.HasZsline;
                m_sence.New_ClickMessage.ZsLine_depth = details.ZsLine_depth;
                m_sence.New_ClickMessage.ZsLine_HasLight = details.ZsLine_HasLight;
                m_sence.New_ClickMessage.ZsLine_height = details.ZsLine_height;
                m_sence.New_ClickMessage.ZsLine_LightColor = details.ZsLine_LightColor;
                m_sence.New_ClickMessage.ZsLine_Sect = details.ZsLine_Sect;
                m_sence.New_ClickMessage.Ground_Area = details.Ground_Area;
                m_sence.New_ClickMessage.Ground_CalArea = details.Ground_CalArea;
                m_sence.New_ClickMessage.Ground_ShowArea = details.Ground_ShowArea;
                m_sence.New_ClickMessage.Ground_Type = details.Ground_Type;
                m_sence.New_ClickMessage.N_Roomheight = details.N_Roomheight;
                m_sence.New_ClickMessage.Y_N_Name = details.Y_N_Name;
                m_sence.New_ClickMessage.Y_N_Pid3D = details.Y_N_Pid3D;
                m_sence.New_ClickMessage.Y_N_Kuan = details.Y_N_Kuan;
                m_sence.New_ClickMessage.Y_N_Sheng = details.Y_N_Sheng;
                m_sence.New_ClickMessage.Y_N_Gao = details.Y_N_Gao;
                m_sence.New_ClickMessage.Y_N_X = details.Y_N_X;

                m_sence.New_ClickMessage.Y_N_Y = details.Y_N_Y;
                m_sence.New_ClickMessage.Y_N_Z = details.Y_N_Z;
                m_sence.New_ClickMessage.Y_N_XAng = details.Y_N_XAng;
                m_sence.New_ClickMessage.Y_N_YAng = details.Y_N_YAng;
                m_sence.New_ClickMessage.Y_N_ZAng = details.Y_N_ZAng;
                m_sence.New_ClickMessage.Y_Wall_Skb_Exist1 = details.Y_Wall_Skb_Exist1;
                m_sence.New_ClickMessage.Y_Wall_Skb_Exist2 = details.Y_Wall_Skb_Exist2;
                m_sence.New_ClickMessage.Y_Wall_Skb_Height1 = details.Y_Wall_Skb_Height1;
                m_sence.New_ClickMessage.Y_Wall_Skb_Height2 = details.Y_Wall_Skb_Height2;
            }

            // New_UpObjValue applies the edited message to the selected object, and draw then
            // repaints the panel so the change shows at once.
            m_sence.New_UpObjValue(isValue);
            m_sence.draw();

        }

        /// <summary>
        /// 更新各种操作按钮 
        /// </summary>
        /// <param name="opt"></param>
        public void UpToolBar2DOpt(ToolBar2DOpt_Enum opt)
        {
            // Values without a case here, such as 会笔 and 清除, which Click_ShowToolBar can offer,
            // cause no scene call in this method.
            switch (opt)
            {
                case ToolBar2DOpt_Enum.删除: m_sence.New_DeleteObj(); break;
                case ToolBar2DOpt_Enum.进深否则相反: if (m_sence.New_ClickMessage.optype.ToLower() == "floor") m_sence.New_JinXiangX(); else m_sence.JinXiang(); break;
                case ToolBar2DOpt_Enum.进深垂直于墙线方向: m_sence.New_JinXiangY(); break;
                case ToolBar2DOpt_Enum.显示或者隐藏属性: m_sence.New_HiddenSelect(); break;
                // The wall-type strings must match the ones Click_ShowToolBar compares against, or
                // the next click would offer neither conversion.
                case ToolBar2DOpt_Enum.转换成弧形墙: m_sence.New_ClickMessage.N_WallType = "Arc_Wall"; m_sence.New_UpObjValue(false); break;
                case ToolBar2DOpt_Enum.转换成直线墙: m_sence.New_ClickMessage.N_WallType = "Normal_Wall"; m_sence.New_UpObjValue(false); break;
                case ToolBar2DOpt_Enum.复制一份: m_sence.New_Copy(); break;
                // Passes -1 to New_SetCengJi.
                case ToolBar2DOpt_Enum.设置项目分层: m_sence.New_SetCengJi(-1); break;
                case ToolBar2DOpt_Enum.锁定: m_sence.New_AddLock(true); break;
                case ToolBar2DOpt_Enum.解锁: m_sence.New_AddLock(false); break;

            }
        }

        /// <summary>
        /// 删除2D工程中的某个模型对象
        /// </summary>
        private void Uc_Toolbar_onshanchu()
        {
            // Deletes the selected object in the scene and then hides the floating element host.
            m_sence.New_DeleteObj();
            HiddenElementHost();
        }
        /// <summary>
        /// 键盘响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptPanel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift is checked before Alt, so Shift+Alt reports only "shift"; with either modifier
            // down the key itself is not passed on, and otherwise the key name and its numeric
            // value go through, for example "A" and "65".
            if (e.Shift)
                m_sence.New_KeyDown("shift", "");
            else if (e.Alt)
                m_sence.New_KeyDown("alt", "");
            else
                m_sence.New_KeyDown(e.KeyCode.ToString(), e.KeyValue.ToString());
        }
        /// <summary>
        /// 绘图事件
        /// </summary>
        void Panel2D_Paint(object sender, PaintEventArgs e)
        {
            // The scene paints the whole 2D view; this handler does nothing but call it.
            m_sence.draw();
        }

        /// <summary>
        /// 缩放事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel2D_MouseWheel(object sender, MouseEventArgs e)
        {
            // Zooming is handled by the scene; the floating element host is hidden on every wheel
            // step.
            m_sence.onMouseWheel(sender, e);
            HiddenElementHost();
        }
        /// <summary>
        /// 鼠标放开执行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel2D_MouseUp(object sender, MouseEventArgs e)
        {
            // isDropObj is set only by DropOBJ_MouseDown and MouseDown_Drop_TieTuAndMoXin, so only
            // those drags end through the New_MouseUp_DrowOBJ branch.
            if (isDropObj)
            {
                dropcommand = Drop_Command.Drop_None;
                // New_MouseUp_DrowOBJ takes screen coordinates, as the drop's mouse down does; the
                // event's are optPanel's client coordinates. Both routes end by clearing dropcommand.
                Point cur = m_sence.m_drawpanel.PointToScreen(new Point(e.X, e.Y));
                m_sence.New_MouseUp_DrowOBJ(cur);
                m_sence.finshEnd();
            }
            else
            {
                MOUSE_TYPE button = (MOUSE_TYPE)e.Button;
                // Button values are cast straight from MouseButtons to MOUSE_TYPE, the same
                // conversion used by every mouse handler in this class.
                m_sence.mouseup(button, e.X, e.Y);
                dropcommand = Drop_Command.Drop_None;
            }
            // Focus goes back to the scene's draw panel and the drop flag is cleared on both
            // branches, so the next release is treated as an ordinary click unless a new drop
            // begins.
            m_sence.m_drawpanel.Focus();
            isDropObj = false;
        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        private void Panel2D_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves are forwarded on every event with whatever buttons are held, including none.
            MOUSE_TYPE button = (MOUSE_TYPE)e.Button;
            m_sence.mousemove(button, e.X, e.Y);
        }
        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptPanel_DoubleClick(object sender, EventArgs e)
        {
            // The cast assumes the double-click arrives with MouseEventArgs, which is what
            // supplies the button and client position forwarded here.
            MouseEventArgs mo = e as MouseEventArgs;
            MOUSE_TYPE button = (MOUSE_TYPE)mo.Button;
            m_sence.mousedoubleclick(button, mo.X, mo.Y);

        }
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptPanel_MouseDown(object sender, MouseEventArgs e)
        {
            MOUSE_TYPE button = (MOUSE_TYPE)e.Button;
            // The scene handles the press first and fills New_ClickMessage; everything below reads
            // that result, so this call must stay ahead of the checks.
            m_sence.mousedown(button, e.X, e.Y);

            // A press that does not select a body is treated as a point selection: the toolbar is
            // hidden and the point panel is shown at the click position.
            if (m_sence.New_ClickMessage.SelectIsBody == false)
            {
                OnShow2DToolBarOpt(false, 0, 0, null, "");
                // Replaces the enum-name value in N_PointType with the label the point panel
                // shows; UpPointType converts the label back. A value matching none of the three
                // names is left as it is.
                if (m_sence.New_ClickMessage.N_PointType == PointHType.Line.ToString())
                {
                    m_sence.New_ClickMessage.N_PointType = "直角";
                }
                else if (m_sence.New_ClickMessage.N_PointType == PointHType.InCricle.ToString())
                {
                    m_sence.New_ClickMessage.N_PointType = "内切圆";
                }
                else if (m_sence.New_ClickMessage.N_PointType == PointHType.OutCricle.ToString())
                {
                    m_sence.New_ClickMessage.N_PointType = "外接圆";
                }
                PointDetails_Model line_M = new PointDetails_Model
                {
                    XLoc = e.X,
                    YLoc = e.Y,
                    Redius = m_sence.New_ClickMessage.Y_N_Radius,
                    PointType = m_sence.New_ClickMessage.N_PointType
                };
                OnShowUpPoint?.Invoke(true, line_M);
                m_sence.m_drawpanel.Focus();

            }
            else
            {
                OnShowUpPoint?.Invoke(false, null);
                // The lowercased type picks the toolbar options; an empty list, for example when
                // optype is "", hides the toolbar instead of showing an empty one.
                string optname = m_sence.New_ClickMessage.optype.ToLower();
                List<ToolBar2DOpt_Enum> opts = Click_ShowToolBar(optname);
                if (opts.Count > 0)
                {
                    OnShow2DToolBarOpt(true, e.X, e.Y, opts, optname);
                    m_sence.m_drawpanel.Focus();
                }
                else
                {
                    OnShow2DToolBarOpt(false, 0, 0, null, "");
                }

            }

        }
        /// <summary>
        /// 点击某一模型出来的操作栏的显示枚举
        /// </summary>
        /// <param name="opttype"></param>
        public List<ToolBar2DOpt_Enum> Click_ShowToolBar(string opttype)
        {
            // The first matching branch wins. wall, floor, door, window and balcony match as
            // substrings; the other types must match exactly. A caller should pass lowercase text,
            // since the comparisons are case-sensitive.
            List<ToolBar2DOpt_Enum> OptList = new List<ToolBar2DOpt_Enum> { };
            // Any type containing "wall" stops here, even if it also contains a later keyword; a
            // wall whose N_WallType is neither "Arc_Wall" nor "Normal_Wall" gets no conversion
            // option.
            if (opttype.Contains("wall"))
            {
                OptList.Add(ToolBar2DOpt_Enum.删除);
                OptList.Add(ToolBar2DOpt_Enum.显示或者隐藏属性);
                OptList.Add(ToolBar2DOpt_Enum.会笔);
                if (m_sence.New_ClickMessage.N_WallType == "Arc_Wall")
                {
                    OptList.Add(ToolBar2DOpt_Enum.转换成直线墙);
                }
                else if (m_sence.New_ClickMessage.N_WallType == "Normal_Wall")
                {
                    OptList.Add(ToolBar2DOpt_Enum.转换成弧形墙);
                }
            }
            else if (opttype.Contains("floor"))
            {
                OptList.Add(ToolBar2DOpt_Enum.设置项目分层);
                OptList.Add(ToolBar2DOpt_Enum.删除);
                OptList.Add(ToolBar2DOpt_Enum.显示或者隐藏属性);
                OptList.Add(ToolBar2DOpt_Enum.会笔);
                OptList.Add(ToolBar2DOpt_Enum.进深否则相反);
                OptList.Add(ToolBar2DOpt_Enum.进深垂直于墙线方向);
                OptList.Add(ToolBar2DOpt_Enum.清除);

                if (m_sence.New_ClickMessage.N_IsLock)
                {
                    OptList.Add(ToolBar2DOpt_Enum.解锁);
                }
                else
                {
                    OptList.Add(ToolBar2DOpt_Enum.锁定);
                }
            }
            else if (opttype.Contains("door") || opttype.Contains("window") || opttype.Contains("balcony"))
            {
                OptList.Add(ToolBar2DOpt_Enum.删除);
                OptList.Add(ToolBar2DOpt_Enum.显示或者隐藏属性);
                OptList.Add(ToolBar2DOpt_Enum.会笔);
                OptList.Add(ToolBar2DOpt_Enum.进深否则相反);
            }
            else if (opttype == "textlineoperate")
            {
                OptList.Add(ToolBar2DOpt_Enum.删除);
            }
            else if (opttype == "ceilinghole" || opttype == "platform")
            {
                OptList.Add(ToolBar2DOpt_Enum.设置项目分层);
                OptList.Add(ToolBar2DOpt_Enum.删除);
                OptList.Add(ToolBar2DOpt_Enum.显示或者隐藏属性);
                OptList.Add(ToolBar2DOpt_Enum.会笔);
                OptList.Add(ToolBar2DOpt_Enum.复制一份);
                if (m_sence.New_ClickMessage.N_IsLock)
                {
                    OptList.Add(ToolBar2DOpt_Enum.解锁);
                }
                else
                {
                    OptList.Add(ToolBar2DOpt_Enum.锁定);
                }
            }
            else if (opttype == "composegroup")
            {
                OptList.Add(ToolBar2DOpt_Enum.显示或者隐藏属性);
                OptList.Add(ToolBar2DOpt_Enum.设置项目分层);

            }
            else if (opttype == "furniture")
            {
                OptList.Add(ToolBar2DOpt_Enum.删除);
                OptList.Add(ToolBar2DOpt_Enum.显示或者隐藏属性);
                OptList.Add(ToolBar2DOpt_Enum.会笔);
                OptList.Add(ToolBar2DOpt_Enum.设置项目分层);
                if (m_sence.New_ClickMessage.N_IsLock)
                {
                    OptList.Add(ToolBar2DOpt_Enum.解锁);
                }
                else
                {
                    OptList.Add(ToolBar2DOpt_Enum.锁定);
                }
            }
            else if (opttype != "")
            {
                OptList.Add(ToolBar2DOpt_Enum.设置项目分层);
                OptList.Add(ToolBar2DOpt_Enum.删除);
                OptList.Add(ToolBar2DOpt_Enum.显示或者隐藏属性);
                OptList.Add(ToolBar2DOpt_Enum.会笔);
            }


            return OptList;
        }

        public void HiddenElementHost()
        {
            elementHost.Hide();
        }
        /// <summary>
        /// The host is moved before it is shown, so it never appears at its previous location.
        /// </summary>
        public void ShowElementHost(Point point)
        {
            elementHost.Location = point;
            elementHost.Show();
        }

        /// <summary>
        /// 自动创房间的指令传递
        /// </summary>
        /// <param name="select"></param>
        public void CreateRoom(CreateRoomModel select)
        {
            // RoomTP is copied on both paths; only the four side lengths depend on DrawType.
            m_sence.New_CreateRoom.RoomTP = select.RoomTP;//是否增加墙体厚度
            if (select.DrawType == 0)
            {
                m_sence.New_CreateRoom.LenA = select.LenA;
                m_sence.New_CreateRoom.LenB = select.LenB;
                m_sence.New_CreateRoom.LenC = select.LenC;
                m_sence.New_CreateRoom.LenD = select.LenD;
                m_sence.New_CreateRoom.Angle = select.Angle;
            }
            else
            {
                // For any DrawType other than 0, the scene's wall thickness is added to each side;
                // with LenA 3000 and thickness 240, the scene receives 3240. Angle is passed
                // unchanged.
                float WallThick = m_sence.N_Paramets.N_WallThickness;
                m_sence.New_CreateRoom.LenA = select.LenA + WallThick;
                m_sence.New_CreateRoom.LenB = select.LenB + WallThick;
                m_sence.New_CreateRoom.LenC = select.LenC + WallThick;
                m_sence.New_CreateRoom.LenD = select.LenD + WallThick;
                m_sence.New_CreateRoom.Angle = select.Angle;
            }

            // The room is built by the scene's "createroom" command only after all lengths are
            // set.
            m_sence.ActCommand("createroom");
        }


        //获取所有的点位类型
        public List<string> GetPointType()
        {
            // Returns the scene's list as it is.
            return m_sence.New_GetAllPointType();
        }
        //获取所有点位的数据
        public void UpPointType(PointDetails_Model model)
        {
            // Reverses the label mapping done in OptPanel_MouseDown. Only 内切圆 also takes a radius,
            // and an unknown label leaves N_PointType unchanged before the object is updated.
            if (model.PointType == "直角")
            {
                m_sence.New_ClickMessage.N_PointType = PointHType.Line.ToString();
            }
            else if (model.PointType == "内切圆")
            {
                m_sence.New_ClickMessage.N_PointType = PointHType.InCricle.ToString();
                m_sence.New_ClickMessage.Y_N_Radius = model.Redius;
            }
            else if (model.PointType == "外接圆")
            {
                m_sence.New_ClickMessage.N_PointType = PointHType.OutCricle.ToString();
            }
            m_sence.New_UpObjValue(false);
            // Hides the point panel once the change has been applied.
            OnShowUpPoint?.Invoke(false, null);
        }


        /// <summary>
        /// 界面传递自动造墙的函数
        /// </summary>
        /// <param name="command2d"></param>
        public void SendCommand(Command2D command2d)
        {
            // The scene's element options and the floating host are hidden before any command,
            // including values with no case below.
            m_sence.New_HiddenEleOpt();
            HiddenElementHost();
            switch (command2d)
            {
                // Wall commands clear isMoveSence, as CloseMove does, before choosing the wall
                // operation and starting the build.
                case Command2D.Create_Wall: m_sence.isMoveSence = false; m_sence.setcuroperate("WallOperate"); m_sence.ActCommand("createOutWall"); break;
                case Command2D.Create_AloneWall: m_sence.isMoveSence = false; m_sence.setcuroperate("WallOperate"); m_sence.ActCommand("createGuWall"); break;
                case Command2D.Create_Ground: m_sence.setcuroperate("GroundOperate"); m_sence.ActCommand("GroundCreate"); break;
                // Create_Room issues no ActCommand; in this class "createroom" is sent only by
                // CreateRoom.
                case Command2D.Create_Room: CloseMove(); m_sence.setcuroperate("WallOperate"); break;
                case Command2D.Create_DiaoDing: m_sence.setcuroperate("SuspendedCeilingOperate"); m_sence.ActCommand("SuspendedCeilingCreate"); break;
                case Command2D.Create_Hole: m_sence.setcuroperate("CeilingHoleOperate"); m_sence.ActCommand("FangHoldCreate"); break;
                case Command2D.Create_YuanDing: m_sence.setcuroperate("SuspendedCeilingOperate"); m_sence.ActCommand("YuanSuspendedCeilingCreate"); break;
                case Command2D.Create_YuanHole: m_sence.setcuroperate("CeilingHoleOperate"); m_sence.ActCommand("YuanHoldCreate"); break;
                case Command2D.Create_ZSLine: m_sence.setcuroperate("DecorativeRibOperate"); m_sence.ActCommand("DecorativeRibCreate"); break;
                case Command2D.Auto_ZSLine: m_sence.setcuroperate("DecorativeRibOperate"); m_sence.ActCommand("FastDecorativeRib"); break;
                case Command2D.Auto_DiaoDing: m_sence.setcuroperate("SuspendedCeilingOperate"); m_sence.ActCommand("FastSuspendedCeiling"); break;
                case Command2D.Create_BiaoZhu: CloseMove(); m_sence.setcuroperate("TextLineOperate"); m_sence.ActCommand("createtextline"); break;
                // Clearing also finishes the operation and repaints at once, unlike the other
                // cases, which leave drawing to later input.
                case Command2D.Clear_BiaoZhu: CloseMove(); m_sence.setcuroperate("TextLineOperate"); m_sence.ActCommand("clear"); m_sence.finshEnd(); m_sence.draw(); break;
                case Command2D.Auto_BiaoZhu: CloseMove(); m_sence.setcuroperate("TextLineOperate"); m_sence.ActCommand("autodimall"); break;
                // Sends the same scene calls as Create_Ground.
                case Command2D.Auto_CreateGround: m_sence.setcuroperate("GroundOperate"); m_sence.ActCommand("GroundCreate"); break;
                case Command2D.Auto_InsertBack:
                    // Anything other than Yes, including Cancel, returns before a file is chosen.
                    if (MessageBox.Show(null, "导入临摹图会清空所有内容，是否继续？", "提示", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                        return;
                    OpenFileDialog dlg1 = new OpenFileDialog();
                    if (dlg1.ShowDialog() != DialogResult.OK) return;
                    CloseMove();
                    // If the scene refuses to start a new project, the grid and snapping settings
                    // below are not changed and no background is loaded.
                    if (!m_sence.newProject()) return;
                    m_sence.AdsorptionWall = 1;   //auto connect
                    m_sence.GridAdsorption = true;
                    m_sence.showGrid = 0;

                    m_sence.isShowBackMap = true;
                    // The chosen file is loaded as the background map and then passed to
                    // YYF_ShowRule.
                    m_sence.loadbackmap(dlg1.FileName);
                    m_sence.YYF_ShowRule(dlg1.FileName);
                    break;
                case Command2D.Create_DiTai: m_sence.setcuroperate("PlatformOperate"); m_sence.ActCommand("CreatePlatform"); break;
            }
        }
        /// <summary>
        /// 界面传递绘制墙体的函数
        /// </summary>
        /// <param name="obj_command"></param>
        public void SendCommand(Obj_Command obj_command)
        {
            switch (obj_command)
            {
                // The Delete command makes the same scene calls as Command2D.Create_Wall.
                case Obj_Command.Delete: m_sence.isMoveSence = false; m_sence.setcuroperate("WallOperate"); m_sence.ActCommand("createOutWall"); break;
            }
        }


        #region    拖拽事件

        /// <summary>
        /// Set when a drop starts through DropOBJ_MouseDown or MouseDown_Drop_TieTuAndMoXin, and
        /// cleared in Panel2D_MouseUp.
        /// </summary>
        bool isDropObj = false;
        /// <summary>
        /// The item being dragged in; Send2D_Drop_MouseMoveCommand turns it into a name on every
        /// move, and both mouse-up paths reset it to Drop_None.
        /// </summary>
        private Drop_Command dropcommand;

        /// <summary>
        /// Takes a screen point, converts it to draw-panel client coordinates and finishes the drag
        /// as a left-button release.
        /// </summary>
        public void Send2D_Drop_MouseMoUpCommand(Point e)
        {
            dropcommand = Drop_Command.Drop_None;
            Point cur = m_sence.m_drawpanel.PointToClient(new Point(e.X, e.Y));
            m_sence.mouseup((MOUSE_TYPE)MouseButtons.Left, cur.X, cur.Y);
            m_sence.finshEnd();
        }

        /// <summary>
        /// Chooses the path from the enum name's suffix. Drop_DanKaiMen and Drop_YiXingKaiKou both
        /// go to the door operation, and Drop_YuanHuChuang goes to windows. Every value is stored
        /// in dropcommand.
        /// </summary>
        public void Send2D_Drop_MouseDownCommand(Drop_Command command, Point cur)
        {
            m_sence.New_HiddenEleOpt();
            HiddenElementHost();
            string commandStr = command.ToString();
            if (commandStr.EndsWith("Men") || commandStr.EndsWith("KaiKou"))
            {
                dropcommand = command;
                m_sence.setcuroperate("DoorOperate");
            }
            else if (commandStr.EndsWith("Chuang"))
            {
                dropcommand = command;
                m_sence.setcuroperate("windowoperate");
            }
            else if (commandStr.EndsWith("YangTai"))
            {
                dropcommand = command;
                m_sence.setcuroperate("BalconyOpreate");
            }
            else
            {
                // Objects without a door, window or balcony suffix, such as Drop_Liang or
                // Drop_FangZhu, are placed by name through DropOBJ_MouseDown with an empty path,
                // size and info and a price of 0, which also sets isDropObj.
                dropcommand = command;
                commandStr = GetDropObjName(dropcommand);
                DropOBJ_MouseDown(cur, commandStr, "", "", 0, "");
            }

        }
        /// <summary>
        /// Drop_None and any value GetDropObjName does not list give "", so moves are ignored until
        /// a named item is being dragged.
        /// </summary>
        public void Send2D_Drop_MouseMoveCommand(Point e)
        {
            string Co_Name = GetDropObjName(dropcommand);
            if (!string.IsNullOrWhiteSpace(Co_Name))
            {
                // The named overload receives the screen point; the plain move that follows
                // receives the same point converted to client coordinates.
                m_sence.mousemove(Co_Name, e, (MOUSE_TYPE)MouseButtons.Left);

                Point cur = m_sence.m_drawpanel.PointToClient(new Point(e.X, e.Y));
                m_sence.mousemove((MOUSE_TYPE)MouseButtons.Left, cur.X, cur.Y);
            }
        }

        /// <summary>
        /// Maps each listed drag item to the product name the scene uses; any value not listed,
        /// including Drop_None, returns "".
        /// </summary>
        public string GetDropObjName(Drop_Command drop)
        {
            string ProductName = "";
            switch (drop)
            {
                case Drop_Command.Drop_DanKaiMen:
                    ProductName = "单开门";
                    break;
                case Drop_Command.Drop_ShuangKaiMen:
                    ProductName = "双开门";
                    break;
                case Drop_Command.Drop_TuiLaMen:
                    ProductName = "推拉门";
                    break;
                case Drop_Command.Drop_ZiMuMen:
                    ProductName = "子母门";
                    break;
                case Drop_Command.Drop_KaiKou:
                    ProductName = "开口";
                    break;
                case Drop_Command.Drop_PinKaiChuang:
                    ProductName = "普通推拉窗";
                    break;
                case Drop_Command.Drop_WaiPiaoChuang:
                    ProductName = "飘窗";
                    break;
                case Drop_Command.Drop_LuoDiChuang:
                    ProductName = "落地窗";
                    break;
                case Drop_Command.Drop_JuXingYangTai:
                    ProductName = "阳台";
                    break;
                case Drop_Command.Drop_HuXingYangTai:
                    ProductName = "弧形无窗阳台";
                    break;
                case Drop_Command.Drop_Liang:
                    ProductName = "梁";
                    break;
                case Drop_Command.Drop_FangZhu:
                    ProductName = "方柱";
                    break;
                case Drop_Command.Drop_YuanZhu:
                    ProductName = "圆柱";
                    break;
                case Drop_Command.Drop_YuanHuChuang:
                    ProductName = "弧形窗";
                    break;
                case Drop_Command.Drop_YuanHuMen:
                    ProductName = "弧形门";
                    break;
                case Drop_Command.Drop_YiXingKaiKou:
                    ProductName = "异形开口";
                    break;
            }
            return ProductName;
        }
        #endregion

        #region 2D场景中的基本操作
        /// <summary>
        /// 关闭画墙的功能
        /// </summary>
        private void CloseMove()
        {
            // Cleared before saving, loading and several build commands; SendCommand's wall cases
            // clear the same flag directly.
            m_sence.isMoveSence = false;
        }

        /// <summary>
        /// 2D拖拽中的鼠标按下事件
        /// </summary>
        /// <param name="cur"></param>
        /// <param name="ProductName"></param>
        /// <param name="ProductPath"></param>
        public void DropOBJ_MouseDown(Point cur, string ProductName, string ProductPath, string ProductSize, float ProductPrice, string info)
        {
            // Marks the drag so that Panel2D_MouseUp completes it through New_MouseUp_DrowOBJ; the
            // scene call receives info before ProductPrice, in a different order from this
            // method's parameters.
            isDropObj = true;
            m_sence.New_MouseDown_DrowOBJ(cur, ProductName, ProductPath, ProductSize, info, ProductPrice);
        }
        public void MouseDown_Drop_TieTuAndMoXin(string type, string Info)
        {
            // Sets the same drop flag as DropOBJ_MouseDown, so its release also goes through
            // New_MouseUp_DrowOBJ.
            isDropObj = true;
            m_sence.New_MouseDown_Drop_TieTuAndMoXin(type, Info);
        }
        #endregion

        #region 文件操作
        #region 底层文件读入存出
        /// <summary>
        /// 加密保存数据 传入的是2D数据
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public bool N_SaveFile_EnCode_2D(string filepath)
        {
            CloseMove();
            // Serializes the scene to XML with false, then encodes and writes it; the house image
            // is saved afterwards under the same path.
            string xmldata = m_sence.New_GetXMLString(false);
            bool issuc = N_SaveFile_EnCode(filepath, xmldata);
            // Because strings are passed by value, the ".cxf" that N_SaveFile_EnCode may append
            // does not reach this filepath. The return value reports only the data file, not the
            // image.
            m_sence.New_SaveHouseImg(filepath);
            return issuc;
        }



        /// <summary>
        /// 加密读取数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="xmldata"></param>
        /// <returns></returns>
        public bool N_OpenFile_DeCode(string path, ref string xmldata, ref bool is2d)
        {
            // Decodes with the configured key; only on success is the scene reloaded and is2d set,
            // and on failure is2d keeps the caller's value.
            if (m_sence.N_DeCodeData(AppSettingUser.Get_EnCodeData_Key(), path, ref xmldata))
            {
                CloseMove();
                m_sence.New_LoadXMLString(xmldata);
                // is2d is true when N_DesignMode is 0 or negative, so mode 0 gives true and mode 1
                // gives false.
                is2d = m_sence.N_DesignMode > 0 ? false : true;
                return true;
            }
            return false;
        }
        public int Get_DesignMode()
        {
            // Returns the same value as GetDesignModel.
            return m_sence.N_DesignMode;
        }
        /// <summary>
        /// 另外保存数据文件
        /// </summary>
        /// <param name="savepath"></param>
        /// <param name="readPath"></param>
        /// <returns></returns>
        public bool N_SaveFile_EnCode_ByFilePath(string savepath, string readPath)
        {
            // Encodes an XML file from disk straight into a new file without touching the scene.
            string xmlData = EncryptionData.ConvertXmlToString(readPath);
            return N_SaveFile_EnCode(savepath, xmlData);
        }

        /// <summary>
        /// 加密保存数据
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="xmldata"></param>
        /// <returns></returns>
        public bool N_SaveFile_EnCode(string filepath, string xmldata)
        {
            // Path.GetExtension returns "" when there is no extension, so "plan" becomes
            // "plan.cxf" while "plan.xml" is kept as given.
            if (string.IsNullOrWhiteSpace(Path.GetExtension(filepath)))
                filepath += ".cxf";
            string enCodeStr = m_sence.N_EnCodeData(AppSettingUser.Get_EnCodeData_Key(), xmldata);
            // The constructor argument true makes the writer emit a UTF-8 byte order mark at the
            // start of the file.
            System.Text.UTF8Encoding utf8noBOM = new System.Text.UTF8Encoding(true);
            // append is false, so an existing file at the path is overwritten.
            StreamWriter write = new StreamWriter(filepath, false, utf8noBOM);
            write.Write(enCodeStr);
            write.Dispose();
            // Returns true once the write finishes; an exception from the encoder or the writer
            // propagates instead of producing false.
            return true;
        }


        /// <summary>
        /// 覆盖式转XMl字符串
        /// </summary>
        /// <param name="path"></param>
        /// <param name="xmlData"></param>
        /// <param name="DesignModel"></param>
        /// <returns></returns>
        public bool OverWrite_OpenFile_DeCode(string path, out string xmlData, out int DesignModel)
        {
            // The outs are preset, so a failed decode returns false with DesignModel at -1; unlike
            // N_OpenFile_DeCode, this decodes with AppSettingUser.ClientName_Original as the key.
            xmlData = "";
            DesignModel = -1;
            if (m_sence.N_DeCodeData(AppSettingUser.ClientName_Original, path, ref xmlData))
            {
                CloseMove();
                m_sence.New_LoadXMLString(xmlData);
                DesignModel = m_sence.N_DesignMode;
                return true;
            }
            return false;
        }
        #endregion

        #region 实体文件读入或存入


        /// <summary>
        /// 保存工程
        /// </summary>
        public void New_SaveFile(string path)
        {
            // Writes through the scene's own XML save, with no encoding step in this class.
            CloseMove();
            m_sence.New_SaveXMLFile(path);
        }
        /// <summary>
        /// Returns the chosen path, or "" when the dialog is cancelled or the name does not contain
        /// "cxf".
        /// </summary>
        public string New_GetSavePath()
        {
            string path = "";
            if (m_sence.New_OpenFilePath != "")
            {
                string filepath = m_sence.New_OpenFilePath;
                // Pre-fills the text after the last backslash and before the first dot:
                // "dir\\plan.v2.cxf" becomes "plan".
                Save_FileDialog.FileName = filepath.Substring(filepath.LastIndexOf("\\") + 1).Split('.')[0];
            }
            else
            {
                Save_FileDialog.FileName = "";
            }

            if (Save_FileDialog.ShowDialog() == DialogResult.OK)
            {
                // The test looks for "cxf" anywhere in the full path, not only as the extension.
                if (Save_FileDialog.FileName.Contains("cxf"))
                {
                    path = Save_FileDialog.FileName;
                }
            }
            return path;
        }
        /// <summary>
        /// 打开一个设计文件
        /// </summary>
        /// <param name="path"></param>
        public bool New_OpenFile(string path, ref string xmldata, ref bool is2d)
        {
            // Decodes and loads the file through N_OpenFile_DeCode, with its return value and ref
            // outputs passed through unchanged.
            return N_OpenFile_DeCode(path, ref xmldata, ref is2d);
        }


        /// <summary>
        /// 获取设计模式
        /// </summary>
        /// <returns></returns>
        public int GetDesignModel()
        {
            // Reads the same mode that N_OpenFile_DeCode uses to set is2d.
            return m_sence.N_DesignMode;
        }
        /// <summary>
        /// Writes the scene's mode directly, which changes what later Get_DesignMode,
        /// GetDesignModel and N_OpenFile_DeCode read from the scene.
        /// </summary>
        public void SetDesignModel(int designModel)
        {
            m_sence.N_DesignMode = designModel;
        }

        /// <summary>
        /// Returns "" when the dialog is cancelled; otherwise the selected file name, without
        /// checking its extension.
        /// </summary>
        public string New_GetOpenPath()
        {
            string path = "";
            if (Open_FileDialogDesign.ShowDialog() == DialogResult.OK)
            {
                path = Open_FileDialogDesign.FileName;

            }
            return path;
        }
        #endregion
        #endregion

    }

}
