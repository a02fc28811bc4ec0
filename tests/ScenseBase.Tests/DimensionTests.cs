using System.Linq;
using BrileZo;
using ElteRel;
using System.Windows.Forms;
using Xunit;

namespace ScenseBase.Tests
{
    /// <summary>
    /// 标注 手画, 自动, 清除
    /// </summary>
    public class DimensionTests
    {
        [Fact]
        public void DimensionsAreDrawnMadeAutomaticallyAndCleared()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                PointH a = ((Ground)house.getObjList("floor").Single()).Points[0];

                //两点一条标注, 向右画时整条上移 620
                h.Scene.isMoveSence = false;
                h.SendCommand("TextLineOperate", "createtextline");
                h.ClicksFrom(MouseButtons.None, a, 100, 300, 700, 300);
                TextLine dim = house.getTextLineList().Cast<TextLine>().Single();
                // A pixel is about 21 mm, so ±25 allows one pixel of rounding on the 600 drawn
                // length.
                Assert.InRange(CalTool.GetLineLength(dim.startPt, dim.endPt), 600 - 25, 600 + 25); //一个像素约 21 毫米
                // Both ends share one Y: the dimension is horizontal.
                Assert.Equal(dim.startPt.Y, dim.endPt.Y);

                //自动标注重建整套, 再做一次数目不变
                h.SendCommand("TextLineOperate", "autodimall");
                int auto = house.getTextLineList().Count;
                Assert.True(auto >= 4, "自动标注 " + auto);
                // A second run rebuilds the set instead of adding to it, so the count is
                // unchanged.
                h.SendCommand("TextLineOperate", "autodimall");
                Assert.Equal(auto, house.getTextLineList().Count);

                h.SendCommand("TextLineOperate", "clear");
                Assert.Empty(house.getTextLineList());
                h.Scene.draw();
            }
        }
    }
}
