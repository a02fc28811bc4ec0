using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScenseBase;

namespace ScenseBase.Tests
{
    /// <summary>
    /// 按宿主 Scence_Set/Panel_2D 的方式启动场景: 平面面板, 小地图面板, new Scene, Extern_SetMainFrom, New_CreateObject
    /// </summary>
    public sealed class PlanHost : IDisposable
    {
        public Form Form = new Form { ClientSize = new Size(900, 700) };
        public Panel Panel2D = new Panel { Dock = DockStyle.Fill };
        public Panel SmallPanel2D = new Panel { Width = 200, Height = 200, Dock = DockStyle.Right };
        public Scene Scene = new Scene();

        public PlanHost()
        {
            Form.Controls.Add(Panel2D);
            Form.Controls.Add(SmallPanel2D);
            // The form is shown and its events are pumped before the panels are handed over, so
            // the docked panels have their real size when resize reads it.
            Form.Show();
            Application.DoEvents();
            // Any trailing separator is trimmed from the base directory.
            Scene.Extern_SetMainFrom(Panel2D, SmallPanel2D, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Scene.resize(Panel2D.Width, Panel2D.Height);
            Scene.New_CreateObject();
        }

        //场景坐标(mm) -> 面板像素
        public Point ToScreen(PointH pt)
        {
            PointH p = Scene.ScenetoScreen(pt.Clone());
            // The result is rounded to the nearest pixel, not truncated.
            return new Point((int)Math.Round(p.X), (int)Math.Round(p.Y));
        }

        //面板上的一次点击, 先移动到该点(画墙、画地面按移动时吸附的点落点)
        public void Click(int x, int y, MouseButtons button = MouseButtons.Left)
        {
            Scene.mousemove(MOUSE_TYPE.None, x, y);
            Scene.mousedown((MOUSE_TYPE)button, x, y);
            Scene.mouseup((MOUSE_TYPE)button, x, y);
        }

        public void Drag(Point from, Point to)
        {
            Scene.mousemove(MOUSE_TYPE.None, from.X, from.Y);
            Scene.mousedown(MOUSE_TYPE.MOUSE_Left, from.X, from.Y);
            Scene.mousemove(MOUSE_TYPE.MOUSE_Left, to.X, to.Y);
            Scene.mouseup(MOUSE_TYPE.MOUSE_Left, to.X, to.Y);
        }

        //同 Panel_2D.SendCommand
        public void SendCommand(string operate, string command)
        {
            Scene.New_HiddenEleOpt();
            Scene.setcuroperate(operate);
            Scene.ActCommand(command);
        }

        //同 Panel_2D.CreateRoom (矩形房间)
        public void CreateRoom(float lenA, float lenB, int x, int y)
        {
            Scene.isMoveSence = false;
            Scene.setcuroperate("WallOperate");
            Scene.New_CreateRoom.RoomTP = "矩形房间";
            Scene.New_CreateRoom.LenA = lenA;
            Scene.New_CreateRoom.LenB = lenB;
            Scene.ActCommand("createroom");
            Click(x, y);
        }

        //引擎弹出的确认框(MessageBox)按 result 回答
        public void AnswerMessageBoxes(DialogResult result)
        {
            // Every 100 ms this answers all open message boxes with the given result. It keeps
            // running until the host form is disposed.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because setting DialogResult closes forms and changes
                // OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    f.DialogResult = result;
            };
            timer.Start();
            Form.Disposed += (s, e) => timer.Dispose();
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
