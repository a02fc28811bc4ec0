using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScenseBase;
using Xunit;

namespace ScenseBase.Tests
{
    public class PlanRuleTests
    {
        // The panels can be handed over again (the host re-initialises): the tool list is read anew, so the room
        // tool is registered once and does not collide with the previous list.
        [Fact]
        public void SetMainFromTwice_KeepsOneRoomTool()
        {
            using (PlanHost h = new PlanHost())
            {
                h.Scene.Extern_SetMainFrom(h.Panel2D, h.SmallPanel2D, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
                Assert.Equal("RoomOperater", h.Scene.getOpClassName("room"));
                Assert.NotNull(h.Scene.getOperateror("RoomOperater"));
            }
        }

        // A floor finished with fewer than three points is dropped, and the select tool comes back.
        [Fact]
        public void FloorWithTwoPoints_IsNotAdded()
        {
            using (PlanHost h = new PlanHost())
            {
                h.SendCommand("GroundOperate", "GroundCreate");
                h.Click(100, 100);
                h.Click(300, 100);
                h.Click(300, 100, MouseButtons.Right);
                Assert.Empty(h.Scene.getcurhouse().getObjList("floor"));
                Assert.Equal("Operator", h.Scene.getcuroperate().GetType().Name);
            }
        }

        // A .cxf written with one maker's key does not open with another's; a plain XML design opens as it is.
        [Fact]
        public void Cxf_WrongKeyFails_PlainXmlOpens()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 300, 300);
                string xml = h.Scene.New_GetXMLString(false);
                string cxf = Path.GetTempFileName();
                File.WriteAllText(cxf, h.Scene.N_EnCodeData("Normal", xml));
                string back = "";
                Assert.False(h.Scene.N_DeCodeData("PELNERIX", cxf, ref back));

                File.WriteAllText(cxf, xml);
                Assert.True(h.Scene.N_DeCodeData("PELNERIX", cxf, ref back));
                Assert.True(h.Scene.New_LoadXMLString(back));
                Assert.Equal(4, h.Scene.getWallList().Count);
                File.Delete(cxf);
            }
        }

        // A grid unit below 1 mm (the settings allow down to 0.01) snaps without dividing by zero, and a unit with a
        // fraction snaps to its own multiples, where initgrid draws the lines.
        [Fact]
        public void GridPos_FractionalUnit_SnapsToItsMultiples()
        {
            using (PlanHost h = new PlanHost())
            {
                h.Scene.grid.GridUint = 0.5f;
                PointH p = h.Scene.GetGridPos(new PointH(3, 7));
                Assert.Equal(3, p.X);
                Assert.Equal(7, p.Y);

                h.Scene.grid.GridUint = 2.5f;
                p = h.Scene.GetGridPos(new PointH(7, 11));
                Assert.Equal(7.5f, p.X);
                Assert.Equal(10, p.Y);
            }
        }

        // GetBackImgSize gives the range the background is drawn over in the plan (centred on the scene origin,
        // scaled by backMapScale, in mm), and fitting the view to it keeps a usable zoom when a ruler length of 0
        // scales the image to nothing.
        [Fact]
        public void BackImgSize_IsTheDrawnRange_ZeroRulerKeepsTheView()
        {
            using (PlanHost h = new PlanHost())
            {
                string img = Path.Combine(Path.GetTempPath(), "plan-trace-range.png");
                using (Bitmap bmp = new Bitmap(200, 100))
                    bmp.Save(img, System.Drawing.Imaging.ImageFormat.Png);
                Assert.True(h.Scene.newProject());
                h.Scene.isShowBackMap = true;
                h.Scene.loadbackmap(img);
                h.Scene.backMapScale = 2;
                RectangleF r = h.Scene.grid.GetBackImgSize();
                Assert.Equal((int)(h.Scene.ScreenXtoMM(200) * 2), r.Width);
                Assert.Equal((int)(h.Scene.ScreenYtoMM(100) * 2), r.Height);
                Assert.Equal(-(int)r.Width / 2, r.X);
                Assert.Equal(-(int)r.Height / 2, r.Y);

                h.Scene.YYF_ShowRule(img);
                h.Scene.YYF_RuleShowtext.Text = "0";
                h.Scene.AuToCreateHouse(1);
                Assert.False(h.Scene.bTestbackMapLength);
                h.Scene.draw();
            }
        }
    }
}
