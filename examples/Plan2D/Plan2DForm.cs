using System;
using System.Drawing;
using System.IO;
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
        //等下一次按下放置的梁柱 (同 Panel_2D 的 isDropObj)
        private string m_dropObj = "";
        private ToolStripTextBox textBoxRoom = new ToolStripTextBox() { Text = "3000*4000", Width = 80, ToolTipText = "房间 长*宽" };

        public Plan2DForm()
        {
            Text = "二维户型";
            ClientSize = new Size(1100, 750);
            Controls.Add(panel2D);
            Controls.Add(SmallPanel2D);
            Controls.Add(toolStripDrop);
            Controls.Add(toolStripEdit);
            Controls.Add(toolStrip);

            AddButton(toolStrip, "画墙", () => { m_sence.isMoveSence = false; SendCommand("WallOperate", "createOutWall"); });
            AddButton(toolStrip, "独立墙", () => { m_sence.isMoveSence = false; SendCommand("WallOperate", "createGuWall"); });
            toolStrip.Items.Add(textBoxRoom);
            AddButton(toolStrip, "矩形房间", CreateRoom);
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
            AddButton(toolStripEdit, "镜像", () => { if (m_sence.New_ClickMessage.optype.ToLower() == "floor") m_sence.New_JinXiangX(); else m_sence.JinXiang(); });
            AddButton(toolStripEdit, "置底", () => m_sence.New_SetCengJi(-1));
            AddButton(toolStripEdit, "锁定", () => m_sence.New_AddLock(true));
            AddButton(toolStripEdit, "解锁", () => m_sence.New_AddLock(false));
            AddButton(toolStripEdit, "旋转90°", () => m_sence.HouseRate(90));
            toolStripEdit.Items.Add(new ToolStripSeparator());
            AddButton(toolStripEdit, "保存", SaveFile);
            AddButton(toolStripEdit, "打开", OpenFile);
            //门窗阳台跟着鼠标, 靠近墙吸附, 左键放开落下; 梁柱在下一次按下处放置
            foreach (string name in new[] { "单开门", "双开门", "推拉门", "子母门", "开口", "异形开口", "弧形门" })
                AddDrop(name, "DoorOperate");
            foreach (string name in new[] { "普通推拉窗", "飘窗", "落地窗", "弧形窗" })
                AddDrop(name, "windowoperate");
            foreach (string name in new[] { "阳台", "弧形无窗阳台" })
                AddDrop(name, "BalconyOpreate");
            foreach (string name in new[] { "梁", "方柱", "圆柱" })
                AddButton(toolStripDrop, name, () => m_dropObj = name);
            toolStripEdit.Items.Add(new ToolStripSeparator());
            AddButton(toolStripEdit, "临摹图", InsertBackMap);
            AddButton(toolStripEdit, "导入户型", ImportPlan);
            AddButton(toolStripEdit, "导出户型图", SaveMap);
            AddButton(toolStripEdit, "系统设置", () => SendCommand("SystemSet", ""));

            panel2D.MouseDown += (s, e) =>
            {
                if (m_dropObj != "")
                    m_sence.New_MouseDown_DrowOBJ(panel2D.PointToScreen(e.Location), m_dropObj, "", "", "");
                else
                    m_sence.mousedown((MOUSE_TYPE)e.Button, e.X, e.Y);
            };
            panel2D.MouseMove += (s, e) => m_sence.mousemove((MOUSE_TYPE)e.Button, e.X, e.Y);
            panel2D.MouseUp += (s, e) =>
            {
                if (m_dropObj != "")
                {
                    m_sence.New_MouseUp_DrowOBJ(panel2D.PointToScreen(e.Location));
                    m_sence.finshEnd();
                    m_dropObj = "";
                    return;
                }
                m_sence.mouseup((MOUSE_TYPE)e.Button, e.X, e.Y);
                m_sence.m_drawpanel.Focus();
            };
            panel2D.MouseWheel += (s, e) => m_sence.onMouseWheel(s, e);
            panel2D.DoubleClick += (s, e) =>
            {
                MouseEventArgs mo = (MouseEventArgs)e;
                m_sence.mousedoubleclick((MOUSE_TYPE)mo.Button, mo.X, mo.Y);
            };
            panel2D.Paint += (s, e) => m_sence.draw();
            panel2D.PreviewKeyDown += (s, e) =>
            {
                if (e.Shift)
                    m_sence.New_KeyDown("shift", "");
                else if (e.Alt)
                    m_sence.New_KeyDown("alt", "");
                else
                    m_sence.New_KeyDown(e.KeyCode.ToString(), e.KeyValue.ToString());
            };
            SmallPanel2D.Paint += (s, e) => m_sence.Draw_SmallMap();
            SmallPanel2D.MouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && m_sence.New_SmallMouseDown_SelectRoom(m_sence.New_GetSmallMapPt(e.X, e.Y)))
                    m_sence.Draw_SmallMap();
                else if (e.Button == MouseButtons.Right)
                    m_sence.New_SmallMouseRightDown(e.X, e.Y);
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_sence.Extern_SetMainFrom(panel2D, SmallPanel2D, Application.StartupPath);
            panel2D.SizeChanged += (s, a) => m_sence.resize(panel2D.Width, panel2D.Height);
            SmallPanel2D.SizeChanged += (s, a) => m_sence.New_SetSmallMapSize(SmallPanel2D.Width, SmallPanel2D.Height);
            m_sence.resize(panel2D.Width, panel2D.Height);
            m_sence.New_CreateObject();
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
                m_sence.New_HiddenEleOpt();
                m_sence.setcuroperate(operate);
                m_sence.mousemove(name, Point.Empty, MOUSE_TYPE.MOUSE_Left);
            });
        }

        //同 Panel_2D 的 Auto_InsertBack: 新方案, 载入临摹图, 显示比例尺 (填长度后手动画墙或自动识别)
        private void InsertBackMap()
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "图片|*.jpg;*.png;*.bmp" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            m_sence.isMoveSence = false;
            if (!m_sence.newProject())
                return;
            m_sence.AdsorptionWall = 1;
            m_sence.GridAdsorption = true;
            m_sence.showGrid = 0;
            m_sence.isShowBackMap = true;
            m_sence.loadbackmap(dlg.FileName);
            m_sence.YYF_ShowRule(dlg.FileName);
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
                string data = File.ReadAllText(dlg.FileName, Encoding.Default);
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

        //同 Panel_2D.CreateRoom
        private void CreateRoom()
        {
            string[] lens = textBoxRoom.Text.Split('*');
            float lenA, lenB;
            if (lens.Length != 2 || !float.TryParse(lens[0], out lenA) || !float.TryParse(lens[1], out lenB))
                return;
            m_sence.isMoveSence = false;
            m_sence.setcuroperate("WallOperate");
            m_sence.New_CreateRoom.RoomTP = "矩形房间";
            m_sence.New_CreateRoom.LenA = lenA;
            m_sence.New_CreateRoom.LenB = lenB;
            m_sence.ActCommand("createroom");
        }

        private void SaveFile()
        {
            SaveFileDialog dlg = new SaveFileDialog() { Filter = "3D设计文件|*.cxf" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            string xmldata = m_sence.New_GetXMLString(false);
            File.WriteAllText(dlg.FileName, m_sence.N_EnCodeData(EnCodeKey, xmldata), new UTF8Encoding(true));
            m_sence.New_SaveHouseImg(dlg.FileName);
        }

        private void OpenFile()
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "3D设计文件|*.cxf" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            string xmldata = "";
            if (m_sence.N_DeCodeData(EnCodeKey, dlg.FileName, ref xmldata))
            {
                m_sence.New_LoadXMLString(xmldata);
                m_sence.draw();
            }
        }
    }
}
