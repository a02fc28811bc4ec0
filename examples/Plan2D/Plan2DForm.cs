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
        private ToolStripTextBox textBoxRoom = new ToolStripTextBox() { Text = "3000*4000", Width = 80, ToolTipText = "房间 长*宽" };

        public Plan2DForm()
        {
            Text = "二维户型";
            ClientSize = new Size(1100, 750);
            Controls.Add(panel2D);
            Controls.Add(SmallPanel2D);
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

            panel2D.MouseDown += (s, e) => m_sence.mousedown((MOUSE_TYPE)e.Button, e.X, e.Y);
            panel2D.MouseMove += (s, e) => m_sence.mousemove((MOUSE_TYPE)e.Button, e.X, e.Y);
            panel2D.MouseUp += (s, e) => { m_sence.mouseup((MOUSE_TYPE)e.Button, e.X, e.Y); m_sence.m_drawpanel.Focus(); };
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
