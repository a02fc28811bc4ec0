using System;
using System.IO;
using System.Linq;
using System.Xml;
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
                Assert.InRange(CalTool.GetLineLength(dim.startPt, dim.endPt), 600 - 25, 600 + 25); //一个像素约 21 毫米
                Assert.Equal(dim.startPt.Y, dim.endPt.Y);

                //自动标注重建整套, 再做一次数目不变
                h.SendCommand("TextLineOperate", "autodimall");
                int auto = house.getTextLineList().Count;
                Assert.True(auto >= 4, "自动标注 " + auto);
                h.SendCommand("TextLineOperate", "autodimall");
                Assert.Equal(auto, house.getTextLineList().Count);

                h.SendCommand("TextLineOperate", "clear");
                Assert.Empty(house.getTextLineList());
                h.Scene.draw();
            }
        }

        //关了箭头又隐藏的标注, 存盘再打开, 复制整屋后仍是如此; 没有这两项的旧文件照旧带箭头显示
        [Fact]
        public void File_DimensionKeepsArrowAndVisibilityOnSaveOpen()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                PointH a = ((Ground)h.Scene.getcurhouse().getObjList("floor").Single()).Points[0];
                h.Scene.isMoveSence = false;
                h.SendCommand("TextLineOperate", "createtextline");
                h.ClicksFrom(MouseButtons.None, a, 100, 300, 700, 300);
                TextLine dim = h.Scene.getcurhouse().getTextLineList().Cast<TextLine>().Single();
                dim.hasArrow = false;
                dim.Visible = false;
                string cxf = Path.Combine(Path.GetTempPath(), "plan2d-" + Guid.NewGuid().ToString("N") + ".cxf");
                File.WriteAllText(cxf, h.Scene.N_EnCodeData("Normal", h.Scene.New_GetXMLString(false)));

                h.Scene.New_CreateObject();
                string xml = "";
                Assert.True(h.Scene.N_DeCodeData("Normal", cxf, ref xml));
                File.Delete(cxf);
                Assert.True(h.Scene.New_LoadXMLString(xml));
                TextLine loaded = h.Scene.getcurhouse().getTextLineList().Cast<TextLine>().Single();
                Assert.False(loaded.hasArrow);
                Assert.False(loaded.Visible);
                h.Scene.CopyCurHouse();
                TextLine copy = h.Scene.getcurhouse().getTextLineList().Cast<TextLine>().Single();
                Assert.NotSame(loaded, copy);
                Assert.False(copy.hasArrow);
                Assert.False(copy.Visible);

                XmlDocument old = new XmlDocument();
                old.LoadXml(xml);
                foreach (XmlElement line in old.SelectNodes("//textline"))
                {
                    line.RemoveAttribute("linetype");
                    line.RemoveAttribute("textlineshow");
                }
                h.Scene.New_CreateObject();
                Assert.True(h.Scene.New_LoadXMLString(old.OuterXml));
                TextLine older = h.Scene.getcurhouse().getTextLineList().Cast<TextLine>().Single();
                Assert.True(older.hasArrow);
                Assert.True(older.Visible);
            }
        }
    }
}
