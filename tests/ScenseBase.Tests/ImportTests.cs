using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ElteRel;
using GARVILIO;
using SelbeRio;
using SymeVex;
using Xunit;

namespace ScenseBase.Tests
{
    /// <summary>
    /// 临摹图和比例尺, 自动识别 (housedll 替身认不出时走手动), 旧文本户型和 XML 户型导入, 找房间
    /// </summary>
    public class ImportTests
    {
        static string Rooms(PlanHost h)
        {
            House house = h.Scene.getcurhouse();
            return string.Join(" ", new[] { "wall", "floor", "door", "window" }.Select(x => x + "=" + house.getObjList(x).Count));
        }

        [Fact]
        public void TracingImageGetsARulerAndFallsBackToDrawingByHand()
        {
            using (PlanHost h = new PlanHost())
            {
                string img = Path.Combine(Path.GetTempPath(), "plan-trace.png");
                using (Bitmap bmp = new Bitmap(400, 300))
                    bmp.Save(img, ImageFormat.Png);

                //同 Panel_2D 的 Auto_InsertBack
                Assert.True(h.Scene.newProject());
                h.Scene.isShowBackMap = true;
                h.Scene.loadbackmap(img);
                h.Scene.YYF_ShowRule(img);
                //认不出比例尺: 5000 长的尺子, 长度由用户填
                Assert.True(h.Scene.bTestbackMapLength);
                Assert.Equal("", h.Scene.YYF_RuleShowtext.Text);

                h.Scene.YYF_RuleShowtext.Text = "10000";
                h.Scene.AuToCreateHouse(1);
                Assert.False(h.Scene.bTestbackMapLength);
                Assert.Equal(2, h.Scene.backMapScale);
                Assert.Equal("wall=0 floor=0 door=0 window=0", Rooms(h));
                h.Scene.draw();
            }
        }

        //旧文本户型: 首段是比例, 每段一个对象, 墙的 length 是厚度, width 是长度
        [Fact]
        public void OldTextPlanImportsWallsRoomAndDoor()
        {
            using (PlanHost h = new PlanHost())
            {
                h.Scene.New_ReadOld_String("scale=10&v=1!"
                    + "name=自由墙1&xpos=0&ypos=-150&zpos=0&rot=0&length=24&width=400&zheight=280!"
                    + "name=自由墙2&xpos=0&ypos=150&zpos=0&rot=0&length=24&width=400&zheight=280!"
                    + "name=自由墙3&xpos=-200&ypos=0&zpos=0&rot=90&length=24&width=300&zheight=280!"
                    + "name=自由墙4&xpos=200&ypos=0&zpos=0&rot=90&length=24&width=300&zheight=280!"
                    + "name=单开门#1&xpos=0&ypos=-150&zpos=0&rot=0&length=24&width=90&zheight=210");
                Assert.Equal("wall=4 floor=1 door=1 window=0", Rooms(h));
                Wall w = h.Scene.getcurhouse().getObjList("wall").Cast<Wall>().First();
                Assert.Equal(240, w.wallwidth);
                Ground g = h.Scene.getcurhouse().getObjList("floor").Cast<Ground>().Single();
                RectangleF r = CalTool.GetPointRect(g.Points);
                Assert.Equal(new SizeF(4000 - 240, 3000 - 240), r.Size);
                DOOR door = h.Scene.getcurhouse().getObjList("door").Cast<DOOR>().Single();
                Assert.Equal("单开门", door.objCNname);
                Assert.NotNull(door.getWall());
            }
        }

        //旧文本户型文件读完即关闭
        [Fact]
        public void OldTextPlanFileIsClosedAfterReading()
        {
            string path = Path.Combine(Path.GetTempPath(), "plan-old.txt");
            File.WriteAllText(path, "scale=10&v=1!name=自由墙1&xpos=0&ypos=0&zpos=0&rot=0&length=24&width=400&zheight=280");
            using (PlanHost h = new PlanHost())
            {
                h.Scene.New_ReadOld_CXD(path, PrisaRel.Old_DataSours_TP.CXF旧文件);
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            }
        }

        //XML 户型 (New_Read_3VJFile, 版本是客户类型): 版本相同才读, 墙, 柜体布局里的门, 墙上的窗和阳台 (Y 取反, 同墙)
        [Fact]
        public void XmlPlanImportsWhenTheVersionMatches()
        {
            string path = Path.Combine(Path.GetTempPath(), "plan-3vj.xml");
            File.WriteAllText(path, "<Scheme>"
                + "<CabinetLayout type=\"doorWindow\"><Part type=\"SingleDoor\"><Values CXMTVersion=\"零售\" PX=\"0\" PY=\"3000\" PZ=\"0\" D=\"240\" W=\"900\" H=\"2100\" RZ=\"0\" /></Part></CabinetLayout>"
                + "<WallData StartX=\"-2000\" StartY=\"3000\" EndX=\"2000\" EndY=\"3000\" Thickness=\"240\" Height=\"2800\" />"
                + "<WallData StartX=\"2000\" StartY=\"3000\" EndX=\"2000\" EndY=\"0\" Thickness=\"240\" Height=\"2800\" />"
                + "<WallData StartX=\"2000\" StartY=\"0\" EndX=\"-2000\" EndY=\"0\" Thickness=\"240\" Height=\"2800\" />"
                + "<WallData StartX=\"-2000\" StartY=\"0\" EndX=\"-2000\" EndY=\"3000\" Thickness=\"240\" Height=\"2800\" />"
                + "<InWallData Type=\"Window\" PosX=\"2000\" PosY=\"1500\" Length=\"1500\" Width=\"240\" Height=\"1500\" RotateZ=\"90\" />"
                + "<InWallData Type=\"Balcony\" PosX=\"-2000\" PosY=\"1500\" Length=\"1500\" Width=\"240\" Height=\"2400\" RotateZ=\"90\" />"
                + "</Scheme>");
            using (PlanHost h = new PlanHost())
            {
                Assert.True(h.Scene.New_Read_3VJFile(path, "零售"));
                Assert.Equal("wall=4 floor=1 door=1 window=1", Rooms(h));
                House house = h.Scene.getcurhouse();
                Assert.Equal("开口", house.getObjList("door").Cast<DOOR>().Single().objCNname);
                Assert.Equal(2800, h.Scene.N_Paramets.N_WallHeight);
                Wall right = house.getObjList("window").Cast<WINDOW>().Single().getWall();
                Assert.Equal(new[] { 2000f, 2000f }, new[] { right.getStartpoint().X, right.getEndpoint().X });
                Wall left = house.getObjList("balcony").Cast<BALCONY>().Single().getWall();
                Assert.Equal(new[] { -2000f, -2000f }, new[] { left.getStartpoint().X, left.getEndpoint().X });
            }
        }

        //柜体布局里部件之间有注释的 XML 户型照样读出门
        [Fact]
        public void XmlPlanWithCommentsImports()
        {
            string path = Path.Combine(Path.GetTempPath(), "plan-3vj-comment.xml");
            File.WriteAllText(path, "<Scheme>"
                + "<CabinetLayout type=\"doorWindow\"><!-- 门 --><Part type=\"SingleDoor\"><Values CXMTVersion=\"零售\" PX=\"0\" PY=\"3000\" PZ=\"0\" D=\"240\" W=\"900\" H=\"2100\" RZ=\"0\" /></Part></CabinetLayout>"
                + "<WallData StartX=\"-2000\" StartY=\"3000\" EndX=\"2000\" EndY=\"3000\" Thickness=\"240\" Height=\"2800\" />"
                + "</Scheme>");
            using (PlanHost h = new PlanHost())
            {
                Assert.True(h.Scene.New_Read_3VJFile(path, "零售"));
                Assert.Single(h.Scene.getcurhouse().getObjList("door"));
            }
        }

        //部件的版本 (客户类型) 和软件的不同: 提示后不读, 场景不动
        [Fact]
        public void XmlPlanOfAnotherVersionIsRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), "plan-3vj-old.xml");
            File.WriteAllText(path, "<Scheme>"
                + "<CabinetLayout type=\"doorWindow\"><Part type=\"SingleDoor\"><Values CXMTVersion=\"装企\" PX=\"0\" PY=\"0\" D=\"240\" W=\"900\" H=\"2100\" /></Part></CabinetLayout>"
                + "<WallData StartX=\"-2000\" StartY=\"1500\" EndX=\"2000\" EndY=\"1500\" Thickness=\"240\" Height=\"2800\" />"
                + "</Scheme>");
            using (PlanHost h = new PlanHost())
            {
                h.AnswerMessageBoxes(System.Windows.Forms.DialogResult.OK);
                Assert.False(h.Scene.New_Read_3VJFile(path, "零售"));
                Assert.Equal("wall=0 floor=0 door=0 window=0", Rooms(h));
            }
        }

        //同一个读取对象再读另一个旧文本户型文件, 读到的是新文件
        [Fact]
        public void OldTextPlanReaderReadsTheNextFileItIsGiven()
        {
            string first = Path.Combine(Path.GetTempPath(), "plan-old-1.txt"), second = Path.Combine(Path.GetTempPath(), "plan-old-2.txt");
            File.WriteAllText(first, "scale=10&v=1!name=自由墙1&xpos=0&ypos=0&zpos=0&rot=0&length=24&width=400&zheight=280|||");
            File.WriteAllText(second, "scale=10&v=1!name=自由墙1&xpos=0&ypos=0&zpos=0&rot=0&length=24&width=600&zheight=280|||");
            using (PlanHost h = new PlanHost())
            {
                ReadOldFile reader = new ReadOldFile { m_sence = h.Scene };
                reader.ReadFile(first, PrisaRel.Old_DataSours_TP.CXF旧文件);
                h.Scene.New_CreateObject();
                reader.ReadFile(second, PrisaRel.Old_DataSours_TP.CXF旧文件);
                Wall w = h.Scene.getcurhouse().getObjList("wall").Cast<Wall>().Single();
                Assert.Equal(6000, CalTool.GetLineLength(w.getStartpoint(), w.getEndpoint()), 0);
            }
        }
    }
}
