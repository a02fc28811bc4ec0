using System.Collections.Generic;
using System.Linq;
using DormeRel;
using ElteRel;
using SolbeNex;
using VelviTro;
using System.Windows.Forms;
using Xunit;

namespace ScenseBase.Tests
{
    /// <summary>
    /// 吊顶 (方, 圆, 自动), 洞口, 装饰线, 地台; 都在一间 3000*4000 的房间里画
    /// </summary>
    public class CeilingTests
    {
        static List<T> Objs<T>(PlanHost h, string classname)
        {
            return h.Scene.getcurhouse().getObjList(classname).Cast<T>().ToList();
        }

        //地台: 画到一半复制只结束画; 选中地台再开工具按 Esc, 按数字键什么也不做; 复制选中的地台带踢脚线和 3D 数据, 挪复制品不动原地台
        [Fact]
        public void PlatformCopiedWhileDrawingAndWhenSelected()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                PointH a = Objs<Ground>(h, "floor").Single().Points[0];
                h.SendCommand("PlatformOperate", "CreatePlatform");
                // MouseButtons.None ends with no finishing click, leaving the platform half-drawn
                // when New_Copy runs.
                h.ClicksFrom(MouseButtons.None, a, 100, 100, 600, 100, 600, 500);
                h.Scene.New_Copy();
                Platform p = Objs<Platform>(h, "platform").Single();
                // New_Copy only finished the drawing: one platform, holding the three clicked
                // points.
                Assert.Equal(3, p.Points.Count);
                // Clicking inside the platform selects it.
                h.ClickAt(a.X + 500, a.Y + 200);
                h.SendCommand("PlatformOperate", "CreatePlatform");
                h.Scene.New_KeyDown("Escape", "27");
                // After Escape, digit 5 must add no platform.
                h.Scene.New_KeyDown("D5", "53");
                Assert.Single(Objs<Platform>(h, "platform"));

                // Non-default values, so the copy can be checked for carrying them.
                p.Y_havefoot = 1;
                p.ZsLine_height = 80;
                p.Y_data3D = "<m/>";
                h.ClickAt(a.X + 500, a.Y + 200);
                h.Scene.New_Copy();
                // The copy is whichever platform is not the original.
                Platform copy = Objs<Platform>(h, "platform").Single(x => x != p);
                Assert.Equal((1, 80f, "<m/>"), (copy.Y_havefoot, copy.ZsLine_height, copy.Y_data3D));
                float x0 = p.Center.X;
                copy.New_MoveBody(new PointH(1000, 0));
                // Moving the copy must not move the original, which would happen if their points
                // were shared.
                Assert.Equal(x0, p.Center.X);
            }
        }

        [Fact]
        public void CeilingsHolesLinesAndPlatformsAreDrawnInTheRoom()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                Ground g = Objs<Ground>(h, "floor").Single();
                PointH a = g.Points[0];
                PointH c = CalTool.GetPointCenter(g.Points[0], g.Points[2]);

                //自动吊顶: 点房间, 取地面轮廓, 贴在层高下
                h.SendCommand("SuspendedCeilingOperate", "FastSuspendedCeiling");
                h.ClickAt(c.X, c.Y);
                SuspendedCeiling fast = Objs<SuspendedCeiling>(h, "suspendedceiling").Single();
                // The fast ceiling takes the floor outline point for point.
                Assert.Equal(g.Points.Select(p => (p.X, p.Y)), fast.Points.Select(p => (p.X, p.Y)));
                // Its elevation is the floor height minus its thickness, so its top sits at the
                // floor height.
                Assert.Equal(h.Scene.m_floorheigth - fast.thickness, fast.Y_elev);

                //方吊顶: 左键加点, 右键结束; 圆吊顶: 两点
                h.SendCommand("SuspendedCeilingOperate", "SuspendedCeilingCreate");
                h.ClicksFrom(MouseButtons.Right, a, 100, 100, 600, 100, 600, 500);
                h.SendCommand("SuspendedCeilingOperate", "YuanSuspendedCeilingCreate");
                h.ClicksFrom(MouseButtons.None, c, 0, 0, 200, 0);
                List<SuspendedCeiling> ceilings = Objs<SuspendedCeiling>(h, "suspendedceiling");
                Assert.Equal(3, ceilings.Count);
                // Y_Type 0 is the polygon with three clicks. Y_Type 1 is the round ceiling, given
                // by two points.
                Assert.Contains(ceilings, x => x.Y_Type == 0 && x.Points.Count == 3);
                Assert.Contains(ceilings, x => x.Y_Type == 1 && x.Points.Count == 2);

                //洞口开在吊顶里, 记下所在吊顶
                h.SendCommand("CeilingHoleOperate", "FangHoldCreate");
                // The hole spans (400..550, 150..300) from a. That is inside the square ceiling at
                // (100..600, 100..500).
                h.ClicksFrom(MouseButtons.Right, a, 400, 150, 550, 150, 550, 300);
                h.SendCommand("CeilingHoleOperate", "YuanHoldCreate");
                // Radius 100 at c, inside the round ceiling of radius 200 at c.
                h.ClicksFrom(MouseButtons.None, c, 0, 0, 100, 0);
                List<CeilingHole> holes = Objs<CeilingHole>(h, "ceilinghole");
                Assert.Equal(2, holes.Count);
                // Each hole records the ceiling it was opened in, and that id must resolve in the
                // house.
                Assert.All(holes, x => Assert.NotNull(h.Scene.getcurhouse().GetObjectByID(x.Y_Suspend_Id)));

                //装饰线: 自动 (沿房间) 和手画
                h.SendCommand("DecorativeRibOperate", "FastDecorativeRib");
                h.ClickAt(c.X, c.Y);
                h.SendCommand("DecorativeRibOperate", "DecorativeRibCreate");
                h.ClicksFrom(MouseButtons.Right, a, 100, 100, 600, 100, 600, 500);
                Assert.Equal(2, h.Scene.getcurhouse().getObjList("decorativerib").Count);

                //地台: 中键结束
                h.SendCommand("PlatformOperate", "CreatePlatform");
                h.ClicksFrom(MouseButtons.Middle, a, 100, 100, 600, 100, 600, 500);
                Assert.Equal(3, Objs<Platform>(h, "platform").Single().Points.Count);
                // Painting runs once over every kind of object drawn above.
                h.Scene.draw();
            }
        }

        //选中画好的对象, 再开工具并按 Esc 退出, 这时按数字键什么也不做
        [Fact]
        public void DigitKeyAfterEscapeDoesNothing()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                PointH a = Objs<Ground>(h, "floor").Single().Points[0];
                // Each entry is the operate class, the create command, and the object list name.
                foreach (string[] tool in new[] { new[] { "SuspendedCeilingOperate", "SuspendedCeilingCreate", "suspendedceiling" },
                    new[] { "DecorativeRibOperate", "DecorativeRibCreate", "decorativerib" } })
                {
                    h.SendCommand(tool[0], tool[1]);
                    h.ClicksFrom(MouseButtons.Right, a, 300, 300, 1500, 300, 1500, 1500);
                    // Selects the shape just drawn.
                    h.ClickAt(a.X + 300, a.Y + 300);
                    h.SendCommand(tool[0], tool[1]);
                    h.Scene.New_KeyDown("Escape", "27");
                    h.Scene.New_KeyDown("D5", "53");
                    Assert.Single(h.Scene.getcurhouse().getObjList(tool[2]));
                    // Clicks at (2500,3500), outside the shape (300..1500), before the next tool.
                    h.ClickAt(a.X + 2500, a.Y + 3500);
                }
            }
        }

        //洞口的第一点要落在吊顶里, 否则提示并不开洞
        [Fact]
        public void HoleOutsideEveryCeilingIsRefused()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                PointH a = Objs<Ground>(h, "floor").Single().Points[0];
                // Refusing the hole shows a message box. It is answered OK so the test does not
                // block.
                h.AnswerMessageBoxes(DialogResult.OK);
                h.SendCommand("CeilingHoleOperate", "FangHoldCreate");
                // No ceiling exists, so the first point lies in none.
                h.ClicksFrom(MouseButtons.Right, a, 400, 150, 550, 150, 550, 300);
                Assert.Empty(h.Scene.getcurhouse().getObjList("ceilinghole"));
            }
        }

        //画洞口时复制: 先结束画的洞口, 不复制它; 复制出的洞口有自己的中心点, 带着三维数据
        [Fact]
        public void CopyWhileDrawingEndsTheHole_AndACopyKeepsItsOwnCentreAndData()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                PointH a = Objs<Ground>(h, "floor").Single().Points[0];
                h.SendCommand("SuspendedCeilingOperate", "SuspendedCeilingCreate");
                h.ClicksFrom(MouseButtons.Right, a, 100, 100, 600, 100, 600, 500);
                h.SendCommand("CeilingHoleOperate", "FangHoldCreate");
                // None leaves the hole half-drawn. New_Copy ends it without copying, so exactly
                // one hole remains.
                h.ClicksFrom(MouseButtons.None, a, 400, 150, 550, 150, 550, 300);
                h.Scene.New_Copy();
                CeilingHole hole = Objs<CeilingHole>(h, "ceilinghole").Single();

                hole.Y_data3D = "<data3D/>";
                // The centre is cloned before the copy moves, so the comparison sees the
                // original's own value.
                PointH centre = hole.Center.Clone();
                CeilingHole copy = (CeilingHole)hole.clone();
                copy.Move(new PointH(centre.X + 1000, centre.Y));
                Assert.Equal((centre.X, centre.Y), (hole.Center.X, hole.Center.Y));
                Assert.Equal("<data3D/>", copy.Y_data3D);
            }
        }
    }
}
