using System.Drawing;
using System.Windows.Forms;
using ScenseBase;

namespace ScenseBase.Tests
{
    /// <summary>
    /// 按场景坐标 (毫米) 点击, 和宿主 Panel_2D 的两种拖放
    /// </summary>
    public static class PlanHostDrops
    {
        public static void ClickAt(this PlanHost h, float x, float y, MouseButtons button = MouseButtons.Left)
        {
            Point p = h.ToScreen(new PointH(x, y));
            h.Click(p.X, p.Y, button);
        }

        //依次点 from 偏移 (dx, dy) 的各点, 最后在末点用 finish 键结束 (None 不结束)
        public static void ClicksFrom(this PlanHost h, MouseButtons finish, PointH from, params float[] d)
        {
            for (int i = 0; i + 1 < d.Length; i += 2)
                h.ClickAt(from.X + d[i], from.Y + d[i + 1]);
            if (finish != MouseButtons.None)
                h.ClickAt(from.X + d[d.Length - 2], from.Y + d[d.Length - 1], finish);
        }

        //同 Panel_2D 拖门窗阳台: 选操作类, 带名字的 mousemove 生成对象, 移到 (x, y) 放开
        public static void Drop(this PlanHost h, string operate, string name, float x, float y)
        {
            h.Scene.setcuroperate(operate);
            h.Scene.mousemove(name, Point.Empty, MOUSE_TYPE.MOUSE_Left);
            Point p = h.ToScreen(new PointH(x, y));
            h.Scene.mousemove(MOUSE_TYPE.MOUSE_Left, p.X, p.Y);
            h.Scene.mouseup(MOUSE_TYPE.MOUSE_Left, p.X, p.Y);
        }

        //同 Panel_2D.DropOBJ_MouseDown 和放开: 梁柱按名字取 product\dwg 的图元, 传屏幕坐标
        public static void DropOBJ(this PlanHost h, string name, float x, float y)
        {
            Point client = h.ToScreen(new PointH(x, y));
            Point p = h.Panel2D.PointToScreen(client);
            h.Scene.New_MouseDown_DrowOBJ(p, name, "", "", "");
            //按着左键移过来, 物体跟着鼠标
            h.Scene.mousemove(MOUSE_TYPE.MOUSE_Left, client.X, client.Y);
            h.Scene.New_MouseUp_DrowOBJ(p);
            h.Scene.finshEnd();
        }
    }
}
