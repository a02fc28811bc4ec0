using System;
using System.Drawing;
using System.Linq;
using ElteRel;
using SelbeRio;
using Xunit;

namespace ScenseBase.Tests
{
    /// <summary>
    /// 阳台的外框: 绕点旋转, 弧形阳台存盘再打开
    /// </summary>
    public class BalconyTests
    {
        static BALCONY DropOnTopWall(PlanHost h, string name)
        {
            h.CreateRoom(3000, 4000, 400, 300);
            House house = h.Scene.getcurhouse();
            Wall top = house.getObjList("wall").Cast<Wall>().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
            PointH mid = CalTool.GetPointCenter(top.getStartpoint(), top.getEndpoint());
            h.Drop("BalconyOpreate", name, mid.X, mid.Y - 600);
            return house.getObjList("balcony").Cast<BALCONY>().Single();
        }

        static void AssertSame(PointF[] expected, PointF[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.Equal(expected[i].X, actual[i].X, 0);
                Assert.Equal(expected[i].Y, actual[i].Y, 0);
            }
        }

        //绕一点转 90 度, 外框每个角也只转 90 度
        [Fact]
        public void RotatingAboutAPointTurnsTheOutlineOnce()
        {
            using (PlanHost h = new PlanHost())
            {
                BALCONY balcony = DropOnTopWall(h, "阳台");
                PointH center = balcony.Center.Clone();
                float angle = (float)(Math.PI / 2);
                PointF[] expected = balcony.BalconyFourPts.Select(p => (PointF)cal.Angle(center, angle, new PointH(p))).ToArray();

                balcony.rotate(center, angle);
                AssertSame(expected, balcony.BalconyFourPts);
            }
        }

        //弧形阳台存盘再打开, 外框和存盘前一样大
        [Fact]
        public void CurvedBalconyKeepsItsOutlineOnSaveOpen()
        {
            using (PlanHost h = new PlanHost())
            {
                PointF[] before = DropOnTopWall(h, "弧形无窗阳台").BalconyFourPts.ToArray();
                string xml = h.Scene.New_GetXMLString(false);

                h.Scene.New_CreateObject();
                Assert.True(h.Scene.New_LoadXMLString(xml));
                BALCONY loaded = h.Scene.getcurhouse().getObjList("balcony").Cast<BALCONY>().Single();
                AssertSame(before, loaded.BalconyFourPts);
            }
        }

        //墙上的阳台存盘再打开, 墙仍带着它
        [Fact]
        public void WallKeepsItsBalconyOnSaveOpen()
        {
            using (PlanHost h = new PlanHost())
            {
                Assert.Contains(DropOnTopWall(h, "阳台"), h.Scene.getWallList().SelectMany(w => w.New_GetBalconyList()));
                string xml = h.Scene.New_GetXMLString(false);

                h.Scene.New_CreateObject();
                Assert.True(h.Scene.New_LoadXMLString(xml));
                BALCONY loaded = h.Scene.getcurhouse().getObjList("balcony").Cast<BALCONY>().Single();
                Assert.Contains(loaded, h.Scene.getWallList().SelectMany(w => w.New_GetBalconyList()));
            }
        }
    }
}
