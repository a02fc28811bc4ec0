using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ScenseBase;

namespace Plan2D
{
    /// <summary>
    /// 二维户型: 平面面板和小地图, 按宿主 Panel_2D 的方式转发鼠标、键盘、绘图事件, 工具栏发送引擎命令
    /// </summary>
    public class Plan2DForm : Form
    {
        //方案文件的加密厂家, 与宿主默认的 Get_EnCodeData_Key 相同
        private const string EnCodeKey = "Normal";

        private Scene m_sence = new Scene();
        private Panel panel2D = new Panel() { Dock = DockStyle.Fill, BackColor = Color.White };
        private Panel SmallPanel2D = new Panel() { Width = 200, Height = 200, Dock = DockStyle.Right };
        private ToolStrip toolStrip = new ToolStrip();
        private ToolStrip toolStripEdit = new ToolStrip();
        private ToolStrip toolStripDrop = new ToolStrip();
        private ToolStrip toolStripCatalogue = new ToolStrip();
        //等下一次按下放置的梁柱
        private string m_dropObj = "";
        //下一次放开落下拖入的对象 (同 Panel_2D 的 isDropObj)
        private bool isDropObj = false;
        private ToolStripComboBox comboRoom = new ToolStripComboBox() { Items = { "矩形房间", "L形房间" }, Text = "矩形房间", Width = 80 };
        private ToolStripTextBox textBoxRoom = new ToolStripTextBox() { Text = "3000*4000", Width = 80, ToolTipText = "房间 A*B[*C*D*角度]" };
        //目录里的贴图或模型 (宿主的拖放数据)
        private ToolStripTextBox textBoxInfo = new ToolStripTextBox() { Text = "PartsNumber=T100&PartsSpecs=800*800&PicPath=", Width = 400 };
        private ToolStripButton buttonAutoSave = new ToolStripButton("自动保存") { CheckOnClick = true };
        private ToolStripTextBox textBoxAutoSave = new ToolStripTextBox() { Text = "5", Width = 30, ToolTipText = "自动保存 分钟" };
        private Timer autoSave = new Timer();
        //框选后的隐藏和删除 (同宿主的 Win_KuangXuanToolBar)
        private ContextMenuStrip menuKuangXuan = new ContextMenuStrip();
        //同 Panel_2D.GetDetailsData/UpDetailsData 传给属性栏的 New_ClickMessage 各项
        private static readonly string[] DetailFields = { "Y_Length", "Y_Width", "Y_Heigth", "Y_Thickness", "Y_Elev", "MenKan", "MenKan_Len", "MenTao", "MenTao_Len", "Y_MenTao_Sect",
            "HasZsline", "ZsLine_depth", "ZsLine_HasLight", "ZsLine_height", "ZsLine_LightColor", "ZsLine_Sect", "Ground_Area", "Ground_CalArea", "Ground_ShowArea", "Ground_Type",
            "N_Roomheight", "Y_N_Name", "Y_N_Pid3D", "Y_N_Kuan", "Y_N_Sheng", "Y_N_Gao", "Y_N_X", "Y_N_Y", "Y_N_Z", "Y_N_XAng", "Y_N_YAng", "Y_N_ZAng",
            "Y_Wall_Skb_Exist1", "Y_Wall_Skb_Exist2", "Y_Wall_Skb_Height1", "Y_Wall_Skb_Height2" };

        public Plan2DForm()
        {
            Text = "二维户型";
            ClientSize = new Size(1250, 775);
            // WinForms docks controls in reverse order of this collection. The Fill panel is added
            // first so it takes what is left, and toolStrip, added last, ends up as the topmost
            // strip.
            Controls.Add(panel2D);
            Controls.Add(SmallPanel2D);
            Controls.Add(toolStripCatalogue);
            Controls.Add(toolStripDrop);
            Controls.Add(toolStripEdit);
            Controls.Add(toolStrip);

            AddButton(toolStrip, "画墙", () => { m_sence.isMoveSence = false; SendCommand("WallOperate", "createOutWall"); });
            AddButton(toolStrip, "独立墙", () => { m_sence.isMoveSence = false; SendCommand("WallOperate", "createGuWall"); });
            toolStrip.Items.Add(comboRoom);
            toolStrip.Items.Add(textBoxRoom);
            AddButton(toolStrip, "建房间", CreateRoom);
            AddButton(toolStrip, "地面", () => SendCommand("GroundOperate", "GroundCreate"));
            AddButton(toolStrip, "吊顶", () => SendCommand("SuspendedCeilingOperate", "SuspendedCeilingCreate"));
            AddButton(toolStrip, "圆吊顶", () => SendCommand("SuspendedCeilingOperate", "YuanSuspendedCeilingCreate"));
            AddButton(toolStrip, "自动吊顶", () => SendCommand("SuspendedCeilingOperate", "FastSuspendedCeiling"));
            AddButton(toolStrip, "洞口", () => SendCommand("CeilingHoleOperate", "FangHoldCreate"));
            AddButton(toolStrip, "圆洞口", () => SendCommand("CeilingHoleOperate", "YuanHoldCreate"));
            AddButton(toolStrip, "装饰线", () => SendCommand("DecorativeRibOperate", "DecorativeRibCreate"));
            AddButton(toolStrip, "自动装饰线", () => SendCommand("DecorativeRibOperate", "FastDecorativeRib"));
            AddButton(toolStrip, "地台", () => SendCommand("PlatformOperate", "CreatePlatform"));
            AddButton(toolStrip, "标注", () => { m_sence.isMoveSence = false; SendCommand("TextLineOperate", "createtextline"); });
            AddButton(toolStrip, "清除标注", () => { m_sence.isMoveSence = false; SendCommand("TextLineOperate", "clear"); m_sence.finshEnd(); m_sence.draw(); });
            AddButton(toolStrip, "自动标注", () => { m_sence.isMoveSence = false; SendCommand("TextLineOperate", "autodimall"); });
            AddButton(toolStripEdit, "删除", () => m_sence.New_DeleteObj());
            AddButton(toolStripEdit, "复制", () => m_sence.New_Copy());
            // Only floors use New_JinXiangX. The lowercase compare also matches "Floor".
            AddButton(toolStripEdit, "镜像", () => { if (m_sence.New_ClickMessage.optype.ToLower() == "floor") m_sence.New_JinXiangX(); else m_sence.JinXiang(); });
            AddButton(toolStripEdit, "进深", () => m_sence.New_JinXiangY());
            AddButton(toolStripEdit, "隐藏", () => m_sence.New_HiddenSelect());
            AddButton(toolStripEdit, "弧形墙", () => { m_sence.New_ClickMessage.N_WallType = "Arc_Wall"; m_sence.New_UpObjValue(false); });
            AddButton(toolStripEdit, "直线墙", () => { m_sence.New_ClickMessage.N_WallType = "Normal_Wall"; m_sence.New_UpObjValue(false); });
            AddButton(toolStripEdit, "属性", ShowDetails);
            AddButton(toolStripEdit, "置底", () => m_sence.New_SetCengJi(-1));
            AddButton(toolStripEdit, "锁定", () => m_sence.New_AddLock(true));
            AddButton(toolStripEdit, "解锁", () => m_sence.New_AddLock(false));
            AddButton(toolStripEdit, "旋转90°", () => m_sence.HouseRate(90));
            toolStripEdit.Items.Add(new ToolStripSeparator());
            AddButton(toolStripEdit, "保存", SaveFile);
            AddButton(toolStripEdit, "打开", OpenFile);
            toolStripEdit.Items.Add(buttonAutoSave);
            toolStripEdit.Items.Add(textBoxAutoSave);
            buttonAutoSave.Click += (s, e) => SetAutoSave();
            autoSave.Tick += (s, e) => AutoSaveFile();
            //门窗阳台跟着鼠标, 靠近墙吸附, 左键放开落下; 梁柱在下一次按下处放置
            foreach (string name in new[] { "单开门", "双开门", "推拉门", "子母门", "开口", "异形开口", "弧形门" })
                AddDrop(name, "DoorOperate");
            foreach (string name in new[] { "普通推拉窗", "飘窗", "落地窗", "弧形窗" })
                AddDrop(name, "windowoperate");
            foreach (string name in new[] { "阳台", "弧形无窗阳台" })
                AddDrop(name, "BalconyOpreate");
            foreach (string name in new[] { "梁", "方柱", "圆柱" })
                AddButton(toolStripDrop, name, () => m_dropObj = name);
            toolStripCatalogue.Items.Add(textBoxInfo);
            foreach (string type in new[] { "贴图", "模型" })
                AddButton(toolStripCatalogue, type, () => { isDropObj = true; m_sence.New_MouseDown_Drop_TieTuAndMoXin(type, textBoxInfo.Text); });
            toolStripEdit.Items.Add(new ToolStripSeparator());
            AddButton(toolStripEdit, "临摹图", InsertBackMap);
            AddButton(toolStripEdit, "导入户型", ImportPlan);
            AddButton(toolStripEdit, "导出户型图", SaveMap);
            AddButton(toolStripEdit, "系统设置", () => SendCommand("SystemSet", ""));
            AddButton(toolStripEdit, "参数设置", SetParameters);
            menuKuangXuan.Items.Add("隐藏", null, (s, e) => m_sence.New_HiddenSelect());
            menuKuangXuan.Items.Add("删除", null, (s, e) => m_sence.New_DeleteKuangXuan());

            //同 Panel_2D.DropOBJ_MouseDown; 从目录拖入的贴图和模型在平面上没有按下
            panel2D.MouseDown += (s, e) =>
            {
                // A pending beam or column is placed at this press, given in screen coordinates.
                // isDropObj makes the next release finish the drop instead of a normal mouseup.
                if (m_dropObj != "")
                {
                    isDropObj = true;
                    m_sence.New_MouseDown_DrowOBJ(panel2D.PointToScreen(e.Location), m_dropObj, "", "", "");
                }
                else if (!isDropObj)
                    m_sence.mousedown((MOUSE_TYPE)e.Button, e.X, e.Y);
            };
            panel2D.MouseMove += (s, e) => m_sence.mousemove((MOUSE_TYPE)e.Button, e.X, e.Y);
            panel2D.MouseUp += (s, e) =>
            {
                if (isDropObj)
                {
                    // Drop calls take screen points, while the ordinary mouse calls take
                    // panel-relative X and Y.
                    m_sence.New_MouseUp_DrowOBJ(panel2D.PointToScreen(e.Location));
                    m_sence.finshEnd();
                }
                else
                    m_sence.mouseup((MOUSE_TYPE)e.Button, e.X, e.Y);
                m_sence.m_drawpanel.Focus();
                // Both drop flags are cleared on every release, so a chosen beam, column or
                // catalogue item drops only once.
                isDropObj = false;
                m_dropObj = "";
            };
            panel2D.MouseWheel += (s, e) => m_sence.onMouseWheel(s, e);
            panel2D.DoubleClick += (s, e) =>
            {
                // The cast relies on WinForms raising DoubleClick with MouseEventArgs for mouse
                // double-clicks.
                MouseEventArgs mo = (MouseEventArgs)e;
                m_sence.mousedoubleclick((MOUSE_TYPE)mo.Button, mo.X, mo.Y);
            };
            // The scene draws by itself, and the Paint Graphics is not used.
            panel2D.Paint += (s, e) => m_sence.draw();
            panel2D.PreviewKeyDown += (s, e) =>
            {
                // Shift and Alt take precedence, and the key code is not sent with them.
                if (e.Shift)
                    m_sence.New_KeyDown("shift", "");
                else if (e.Alt)
                    m_sence.New_KeyDown("alt", "");
                else
                    m_sence.New_KeyDown(e.KeyCode.ToString(), e.KeyValue.ToString());
            };
            SmallPanel2D.Paint += (s, e) => m_sence.Draw_SmallMap();
            SmallPanel2D.MouseDown += (s, e) => SmallMapMouseDown(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The scene is bound to both panels and the start-up path before any resize, object
            // creation or parameter load.
            m_sence.Extern_SetMainFrom(panel2D, SmallPanel2D, Application.StartupPath);
            panel2D.SizeChanged += (s, a) => m_sence.resize(panel2D.Width, panel2D.Height);
            SmallPanel2D.SizeChanged += (s, a) => m_sence.New_SetSmallMapSize(SmallPanel2D.Width, SmallPanel2D.Height);
            // The size handlers were attached after layout had already run, so the current size is
            // pushed once by hand.
            m_sence.resize(panel2D.Width, panel2D.Height);
            m_sence.New_CreateObject();
            m_sence.New_GetParameters(true);
            // The toolbar is synced from the loaded parameters, then SetAutoSave writes them back
            // with its one-minute floor and starts the timer.
            buttonAutoSave.Checked = m_sence.N_Paramets.N_AutoSave;
            textBoxAutoSave.Text = m_sence.N_Paramets.N_AutoSaveTime.ToString();
            SetAutoSave();
            //同 Server_2D 转发的 Even_KuangXuanOpt: Alt 框选到对象后在放开处下方显示
            m_sence.N_Paramets.Even_KuangXuanOpt += (show, x, y) =>
            {
                if (show)
                    menuKuangXuan.Show(panel2D, x, y + 20);
                else
                    menuKuangXuan.Hide();
            };
            m_sence.draw();
        }

        private void AddButton(ToolStrip strip, string text, Action action)
        {
            strip.Items.Add(new ToolStripButton(text, null, (s, e) => action()));
        }

        //同 Panel_2D.Send2D_Drop_MouseDownCommand: 选操作类, 按名字生成对象
        private void AddDrop(string name, string operate)
        {
            AddButton(toolStripDrop, name, () =>
            {
                // Hides any editing element and selects the operate class first. The mousemove
                // with the name and a left button then creates the object that follows the mouse.
                m_sence.New_HiddenEleOpt();
                m_sence.setcuroperate(operate);
                m_sence.mousemove(name, Point.Empty, MOUSE_TYPE.MOUSE_Left);
            });
        }

        //同宿主的导入户型图 (Scence_Set.CreateProgect, MainWindow.ShowInserBackImg): 新方案, 临摹图和比例尺 (填长度后手动画墙或自动识别)
        private void InsertBackMap()
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "图片|*.jpg;*.jpeg;*.jpe;*.png" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            // Starts a new plan before the background image, so the current plan is replaced.
            m_sence.New_CreateObject();
            m_sence.New_InsertBackImg(dlg.FileName);
        }

        //同 Panel_2D.SmallPanel_MouseDown: 左键选房间, 相机跳到该点; 右键转相机的目标点. 消息 (宿主发给三维) 显示在标题栏
        private void SmallMapMouseDown(MouseEventArgs e)
        {
            PointF movepoint = m_sence.New_GetSmallMapPt(e.X, e.Y);
            // The left button acts only when the point falls in a room. A left click elsewhere
            // just redraws.
            if (e.Button == MouseButtons.Left && m_sence.New_SmallMouseDown_SelectRoom(movepoint))
            {
                m_sence.N_SmallMap_3DCameraPT.X = movepoint.X;
                m_sence.N_SmallMap_3DCameraPT.Y = movepoint.Y;
                // The new target is computed from the old target before that field is overwritten
                // below.
                PointF CamaraPt = CalTool.Get_PointMovePoint(movepoint, m_sence.N_SmallMap_3DTargetPT, 3000);
                Text = "移动目标点*xpos=" + movepoint.X + "&ypos=" + movepoint.Y + " 移动相机点*xpos=" + CamaraPt.X + "&ypos=" + CamaraPt.Y;
                m_sence.N_SmallMap_3DTargetPT.X = CamaraPt.X;
                m_sence.N_SmallMap_3DTargetPT.Y = CamaraPt.Y;
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Keeps the camera-to-target distance and only turns the target toward the clicked
                // point.
                double distance = CalTool.GetLineLength(m_sence.N_SmallMap_3DTargetPT, m_sence.N_SmallMap_3DCameraPT);
                PointF target_pt = CalTool.Get_PointMovePoint(m_sence.N_SmallMap_3DCameraPT, movepoint, distance);
                Text = "移动相机点*xpos=" + target_pt.X + "&ypos=" + target_pt.Y;
                m_sence.N_SmallMap_3DTargetPT.X = target_pt.X;
                m_sence.N_SmallMap_3DTargetPT.Y = target_pt.Y;
            }
            m_sence.Draw_SmallMap();
        }

        //同 Panel_2D.GetDetailsData/UpDetailsData: 选中对象的属性, 改后写回
        private void ShowDetails()
        {
            New_ClickRetMessage msg = m_sence.New_ClickMessage;
            DataGridView grid = new DataGridView() { Dock = DockStyle.Fill, AllowUserToAddRows = false };
            // The first column header shows the selected object's optype.
            grid.Columns.Add("name", msg.optype);
            grid.Columns.Add("value", "值");
            foreach (string name in DetailFields)
                grid.Rows.Add(name, typeof(New_ClickRetMessage).GetField(name).GetValue(msg));
            Button ok = new Button() { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Form dlg = new Form() { Text = "属性", ClientSize = new Size(300, 600), Controls = { grid, ok }, AcceptButton = ok };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            foreach (DataGridViewRow row in grid.Rows)
            {
                FieldInfo field = typeof(New_ClickRetMessage).GetField((string)row.Cells[0].Value);
                // Cells hold the original boxed value or the edited text. Either must convert to
                // the field's type.
                field.SetValue(msg, Convert.ChangeType(row.Cells[1].Value, field.FieldType));
            }
            m_sence.New_UpObjValue(false);
            m_sence.draw();
        }

        //同 Scence_Set.Set_Parameters 的自动保存开关
        private void SetAutoSave()
        {
            int minutes;
            // A failed parse leaves minutes at 0, which the next lines raise to 1.
            int.TryParse(textBoxAutoSave.Text, out minutes);
            m_sence.N_Paramets.N_AutoSave = buttonAutoSave.Checked;
            m_sence.N_Paramets.N_AutoSaveTime = minutes < 1 ? 1 : minutes;
            // Minutes to milliseconds: 5 gives 300000.
            autoSave.Interval = m_sence.N_Paramets.N_AutoSaveTime * 1000 * 60;
            autoSave.Enabled = m_sence.N_Paramets.N_AutoSave;
        }

        //同 MainWindow 的参数设置和 Scence_Set.Set_Parameters: 墙厚, 墙高, 踢脚线高, 户型名称, 自动保存, 存进 systeminfo.xml
        private void SetParameters()
        {
            Parameter p = m_sence.N_Paramets;
            DataGridView grid = new DataGridView() { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            grid.Columns.Add("name", "参数");
            grid.Columns.Add("value", "值");
            grid.Rows.Add("墙厚", p.N_WallThickness);
            grid.Rows.Add("墙高", p.N_WallHeight);
            grid.Rows.Add("踢脚线高", p.N_SkbHeight);
            grid.Rows.Add("户型名称", p.N_HouseName);
            grid.Rows.Add("自动保存", p.N_AutoSave);
            grid.Rows.Add("自动保存分钟", p.N_AutoSaveTime);
            // Rows must stay in the order added, because the write-back below reads them by index
            // 0 to 5.
            foreach (DataGridViewColumn column in grid.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            Button ok = new Button() { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Form dlg = new Form() { Text = "参数设置", ClientSize = new Size(300, 220), Controls = { grid, ok }, AcceptButton = ok };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            p.N_WallThickness = Convert.ToSingle(grid.Rows[0].Cells[1].Value);
            p.N_WallHeight = Convert.ToSingle(grid.Rows[1].Cells[1].Value);
            p.N_SkbHeight = Convert.ToSingle(grid.Rows[2].Cells[1].Value);
            p.N_HouseName = Convert.ToString(grid.Rows[3].Cells[1].Value);
            // Auto-save goes through the toolbar controls so SetAutoSave applies the same parsing
            // and floor.
            buttonAutoSave.Checked = Convert.ToBoolean(grid.Rows[4].Cells[1].Value);
            textBoxAutoSave.Text = Convert.ToString(grid.Rows[5].Cells[1].Value);
            SetAutoSave();
            m_sence.Set_Parameters(true, true);
        }

        //同 Scence_Set.AutoSaveFile: 房间有数据才存到 autobackup
        private void AutoSaveFile()
        {
            // CreateDirectory does nothing when the folder already exists.
            string apppath = m_sence.getAppPath() + "\\autobackup";
            Directory.CreateDirectory(apppath);
            // A plan with no wall or ground is not backed up. The name is stamped to the second,
            // so each tick writes a new file.
            if (m_sence.New_TestHaveWallOrGround())
                m_sence.New_AutoSave2DXML(apppath + "\\自动备份_" + DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒") + ".cxf");
        }

        //旧户型: 文本格式 (同 Server_Base.OpenCFDF_From_String 取 "|||" 前的 2D 部分) 或 XML 格式 (版本同宿主默认的客户类型 零售)
        private void ImportPlan()
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "旧户型|*.txt;*.cfd|XML户型|*.xml" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            if (Path.GetExtension(dlg.FileName).ToLower() == ".xml")
            {
                m_sence.New_Read_3VJFile(dlg.FileName, "零售");
            }
            else
            {
                // Encoding.Default is the system ANSI code page on .NET Framework.
                string data = File.ReadAllText(dlg.FileName, Encoding.Default);
                // RemoveEmptyEntries skips a leading "|||", so [0] is the first non-empty section.
                m_sence.New_ReadOld_String(data.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries)[0]);
            }
            m_sence.draw();
        }

        private void SaveMap()
        {
            SaveFileDialog dlg = new SaveFileDialog() { Filter = "户型图|*.jpg" };
            if (dlg.ShowDialog() == DialogResult.OK)
                m_sence.savemap(dlg.FileName);
        }

        //同 Panel_2D.SendCommand: 先选操作类, 再发命令
        private void SendCommand(string operate, string command)
        {
            m_sence.New_HiddenEleOpt();
            m_sence.setcuroperate(operate);
            m_sence.ActCommand(command);
        }

        //同 Panel_2D 的 Create_Room 和 CreateRoom: 边长 A*B[*C*D], L形房间再加缺角的角度 (90/180/270)
        private void CreateRoom()
        {
            // Padding makes the four lengths and the angle optional: "3000*4000" becomes
            // "3000*4000*0*0*0", giving A=3000, B=4000, C=0, D=0 and angle "0". "a*b*c*d*90" still
            // puts "90" in lens[4].
            string[] lens = (textBoxRoom.Text + "*0*0*0").Split('*');
            float lenA, lenB, lenC, lenD;
            // A non-numeric length cancels the room silently, and no command is sent.
            if (!float.TryParse(lens[0], out lenA) || !float.TryParse(lens[1], out lenB) || !float.TryParse(lens[2], out lenC) || !float.TryParse(lens[3], out lenD))
                return;
            m_sence.isMoveSence = false;
            m_sence.setcuroperate("WallOperate");
            m_sence.New_CreateRoom.RoomTP = comboRoom.Text;
            m_sence.New_CreateRoom.LenA = lenA;
            m_sence.New_CreateRoom.LenB = lenB;
            m_sence.New_CreateRoom.LenC = lenC;
            m_sence.New_CreateRoom.LenD = lenD;
            m_sence.New_CreateRoom.Angle = lens[4];
            m_sence.ActCommand("createroom");
        }

        private void SaveFile()
        {
            SaveFileDialog dlg = new SaveFileDialog() { Filter = "3D设计文件|*.cxf" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            string xmldata = m_sence.New_GetXMLString(false);
            // Written as UTF-8 with a BOM. OpenFile must decode with the same EnCodeKey.
            File.WriteAllText(dlg.FileName, m_sence.N_EnCodeData(EnCodeKey, xmldata), new UTF8Encoding(true));
            // The house image is saved from the same file name as the plan.
            m_sence.New_SaveHouseImg(dlg.FileName);
        }

        private void OpenFile()
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "3D设计文件|*.cxf" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            string xmldata = "";
            // When decoding reports failure, nothing is loaded and the current plan stays.
            if (m_sence.N_DeCodeData(EnCodeKey, dlg.FileName, ref xmldata))
            {
                m_sence.New_LoadXMLString(xmldata);
                m_sence.draw();
            }
        }
    }
}
