using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ElteRel;
using PrisaRel;
using ScenseBase;
using Xunit;

namespace ScenseBase.Tests
{
    public class PlanTests
    {
        static List<Ground> Floors(PlanHost h)
        {
            return h.Scene.getcurhouse().getObjList("floor").Cast<Ground>().ToList();
        }

        static List<Wall> AllWalls(PlanHost h)
        {
            return h.Scene.getcurhouse().getWallList(false);
        }

        // the tools listed in systeminfo.xml, the room tool and the house tool are loaded, a house exists,
        // the select tool is current and the settings come from systeminfo.xml.
        [Fact]
        public void Start_LoadsToolsHouseAndSettings()
        {
            using (PlanHost h = new PlanHost())
            {
                Scene sc = h.Scene;
                foreach (string op in new[] { "WallOperate", "GroundOperate", "DoorOperate", "FurnitureOperate", "RoomOperater", "HouseOperate" })
                    Assert.NotNull(sc.getOperateror(op));
                Assert.Equal("Operator", sc.getcuroperate().GetType().Name);
                Assert.NotNull(sc.getcurhouse());
                Assert.Equal("GroundOperate", sc.getOpClassName("floor"));
                Assert.Equal("RoomOperater", sc.getOpClassName("room"));
                sc.New_GetParameters(true);
                Assert.Equal(240f, sc.N_Paramets.N_WallThickness);
                Assert.Equal(2800f, sc.N_Paramets.N_WallHeight);
            }
        }

        // an outer wall chain clicked round a rectangle and closed on its first point becomes a room with its floor.
        [Fact]
        public void Walls_OuterChainClosesIntoRoomWithFloor()
        {
            using (PlanHost h = new PlanHost())
            {
                h.Scene.isMoveSence = false;
                h.SendCommand("WallOperate", "createOutWall");
                foreach (Point p in new[] { new Point(200, 150), new Point(400, 150), new Point(400, 300), new Point(200, 300), new Point(200, 150) })
                    h.Click(p.X, p.Y);
                h.Click(200, 150, MouseButtons.Right);

                Assert.Equal(4, h.Scene.getWallList().Count);
                Assert.Single(h.Scene.getcurhouse().getRoomList());
                Ground floor = Assert.Single(Floors(h));
                Assert.True(floor.isRoomGround);
                Assert.True(floor.areal > 0);

                // a second chain from one corner of the room to another adds the room beside it; the built area is the outer box of both.
                h.SendCommand("WallOperate", "createOutWall");
                foreach (Point p in new[] { new Point(400, 150), new Point(550, 150), new Point(550, 300), new Point(400, 300) })
                    h.Click(p.X, p.Y);
                h.Click(400, 300, MouseButtons.Right);

                Assert.Equal(2, h.Scene.getcurhouse().getRoomList().Count);
                List<PointH> ends = AllWalls(h).SelectMany(w => new[] { w.getStartpoint(), w.getEndpoint() }).ToList();
                float outer = (ends.Max(p => p.X) - ends.Min(p => p.X) + 240) * (ends.Max(p => p.Y) - ends.Min(p => p.Y) + 240) / 1e6f;
                float user = 0;
                Assert.Equal(outer, ((WallOperate)h.Scene.getOperateror("WallOperate")).CalAreaSize(ref user), 2);
            }
        }

        // a free-standing wall is one segment of type Alone_Wall and makes no room.
        [Fact]
        public void Walls_FreeStandingWall()
        {
            using (PlanHost h = new PlanHost())
            {
                h.SendCommand("WallOperate", "createGuWall");
                h.Click(300, 300);
                h.Click(500, 300);

                Wall wall = Assert.Single(AllWalls(h));
                Assert.Equal(WallType.Alone_Wall, wall.N_WallType);
                Assert.Empty(h.Scene.getcurhouse().getRoomList());
            }
        }

        // a free-standing wall given its length as typed runs that long from its first point towards the mouse.
        [Fact]
        public void Walls_FreeStandingWallTakesTypedLength()
        {
            using (PlanHost h = new PlanHost())
            {
                h.SendCommand("WallOperate", "createGuWall");
                h.Click(300, 300);
                h.Scene.mousemove(MOUSE_TYPE.None, 500, 300);
                ((WallOperate)h.Scene.getOperateror("WallOperate")).N_TextAddWall(2000);

                Wall wall = Assert.Single(AllWalls(h));
                Assert.Equal(2000f, CalTool.GetLineLength(wall.getStartpoint(), wall.getEndpoint()), 0);
            }
        }

        // a 3000 x 4000 room from parameters: four centre-line walls, one room, the floor inside the 240 walls.
        [Fact]
        public void Walls_RoomFromParameters()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 300, 300);

                List<Wall> walls = h.Scene.getWallList();
                Assert.Equal(4, walls.Count);
                Assert.Equal(14000f, walls.Sum(w => CalTool.GetLineLength(w.getStartpoint(), w.getEndpoint())), 0);
                Assert.Single(h.Scene.getcurhouse().getRoomList());
                Assert.Equal((3000 - 240) * (4000 - 240) / 1e6, Assert.Single(Floors(h)).areal, 2);
            }
        }

        // a room handed its walls one by one (as a copied room is) traces its outline from them: four corners, still four walls.
        [Fact]
        public void Walls_RoomOutlineFromItsWalls()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 300, 300);
                Room room = new Room(h.Scene, "房间");
                h.Scene.getWallList().ForEach(room.AddWall);

                Assert.Equal(4, room.YYF_GetRoomCenterPoint().Count);
                Assert.Equal(4, room.getwalls().Count);
            }
        }

        // a floor drawn point by point, finished with the right button; its type set in the property sheet;
        // a texture dropped on it; a corner dragged.
        [Fact]
        public void Floors_CreateTextureEdit()
        {
            using (PlanHost h = new PlanHost())
            {
                h.SendCommand("GroundOperate", "GroundCreate");
                foreach (Point p in new[] { new Point(100, 100), new Point(300, 100), new Point(300, 200), new Point(100, 200) })
                    h.Click(p.X, p.Y);
                h.Click(100, 200, MouseButtons.Right);
                Ground floor = Assert.Single(Floors(h));
                Assert.Equal(4, floor.Points.Count);
                float area = floor.areal;
                Assert.True(area > 0);
                Assert.Equal("Operator", h.Scene.getcuroperate().GetType().Name);

                // the property sheet: another room type (before any texture is chosen)
                h.Click(150, 150);
                Assert.Equal("floor", h.Scene.New_ClickMessage.optype);
                h.Scene.New_ClickMessage.Ground_Type = "卧室";
                h.Scene.New_UpObjValue(false);
                Assert.Equal("卧室", floor.groundType);

                // a texture without a local picture: the scene asks the host to download it
                List<string> asked = new List<string>();
                h.Scene.N_Paramets.OnGetDownFilePath += (name, url, pid, type) => asked.Add(name + "|" + url + "|" + pid);
                h.Scene.New_MouseDown_Drop_TieTuAndMoXin("贴图", "PartsNumber=T100&PartsSpecs=800*800&PicPath=http://localhost/t100.jpg");
                h.Scene.mouseup(MOUSE_TYPE.MOUSE_Left, 200, 150);
                Assert.Equal("T100", floor.pid3d);
                Assert.Equal(new Size(800, 800), floor.imgsize);
                Assert.Equal(new[] { "贴图|http://localhost/t100.jpg|T100" }, asked);

                // a texture found in product\maps is loaded at once
                string maps = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "product", "maps");
                Directory.CreateDirectory(maps);
                using (Bitmap bmp = new Bitmap(16, 16))
                    bmp.Save(Path.Combine(maps, "T200.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                h.Scene.New_MouseDown_Drop_TieTuAndMoXin("贴图", "PartsNumber=T200&PartsSpecs=600*600&PicPath=http://localhost/t200.jpg");
                h.Scene.mouseup(MOUSE_TYPE.MOUSE_Left, 200, 150);
                File.Delete(Path.Combine(maps, "T200.jpg"));
                Assert.Equal("T200", floor.pid3d);
                Assert.True(floor.isHaveImg());
                Assert.Single(asked);

                // drag the corner (300,200) outwards: the floor grows
                Point corner = h.ToScreen(floor.Points[2]);
                h.Drag(corner, new Point(corner.X + 50, corner.Y + 50));
                Assert.True(floor.areal > area);
            }
        }

        // walls boxed with Alt are selected; a wall clicked with the select tool is selected and its sheet filled, dragged it moves,
        // it takes and drops the lock, deleted it is gone. A house turns by 90 degrees and mirrors.
        [Fact]
        public void Edit_SelectMoveLockDeleteRotateMirror()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 300, 300);

                // box select with Alt: the walls inside are selected and the host is told to show the box options
                bool boxed = false;
                h.Scene.N_Paramets.Even_KuangXuanOpt += (show, x, y) => boxed |= show;
                h.Scene.New_KeyDown("alt", "");
                h.Drag(new Point(150, 150), new Point(500, 450));
                Assert.True(boxed);
                Assert.True(h.Scene.getWallList().All(w => w.isSelected()));

                Wall top = h.Scene.getWallList().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                float y0 = top.getStartpoint().Y;
                Point mid = h.ToScreen(CalTool.GetPointCenter(top.getStartpoint(), top.getEndpoint()));

                h.Drag(mid, new Point(mid.X, mid.Y - 20));
                Assert.True(top.isSelected());
                Assert.Equal("wall", h.Scene.New_ClickMessage.optype);
                Assert.True(top.getStartpoint().Y < y0 - 300);

                // the property sheet writes back: a 120 mm wall
                h.Scene.New_ClickMessage.Y_N_Kuan = 120;
                h.Scene.New_UpObjValue(false);
                Assert.Equal(120f, top.wallwidth);

                h.Scene.New_AddLock(true);
                Assert.True(top.GetIsLock());
                h.Scene.New_AddLock(false);
                Assert.False(top.GetIsLock());

                PointH a = top.getStartpoint().Clone(), b = top.getEndpoint().Clone();
                h.Scene.HouseRate(90);
                PointH c = top.getStartpoint(), d = top.getEndpoint();
                Assert.Equal(CalTool.GetLineLength(a, b), CalTool.GetLineLength(c, d), 0);
                Assert.Equal(Math.PI / 2, CalTool.Get2LineAngle(a, b, c, d), 3);

                // mirrored across a vertical line the wall keeps its side by swapping its ends
                a = top.getStartpoint().Clone(); b = top.getEndpoint().Clone();
                h.Scene.New_JinXiangX();
                c = top.getStartpoint(); d = top.getEndpoint();
                Assert.Equal(b.Y, c.Y, 0);
                Assert.Equal(a.Y, d.Y, 0);
                Assert.Equal(b.X + c.X, a.X + d.X, 0);
                Assert.NotEqual(b.X, c.X, 0);

                mid = h.ToScreen(CalTool.GetPointCenter(h.Scene.getWallList()[0].getStartpoint(), h.Scene.getWallList()[0].getEndpoint()));
                h.Click(mid.X, mid.Y);
                h.AnswerMessageBoxes(DialogResult.OK);
                h.Scene.New_DeleteObj();
                Assert.Equal(3, h.Scene.getWallList().Count);
            }
        }

        // a floor of its own is copied, and sent to the bottom layer.
        [Fact]
        public void Edit_CopyAndLayerFloor()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 300, 300);
                h.SendCommand("GroundOperate", "GroundCreate");
                foreach (Point p in new[] { new Point(600, 500), new Point(680, 500), new Point(680, 580) })
                    h.Click(p.X, p.Y);
                h.Click(680, 580, MouseButtons.Right);
                Ground own = Floors(h).Single(g => !g.isRoomGround);

                h.Click(665, 520);
                Assert.True(own.isSelected());
                h.Scene.New_Copy();
                Assert.Equal(2, Floors(h).Count(g => !g.isRoomGround));
                h.Scene.New_SetCengJi(-1);
                Assert.Same(own, h.Scene.getcurhouse().getObectList()[0]);
            }
        }

        // the design is saved as .cxf (AES with the host's key) and opened again into a new plan with the same
        // walls, room and floor; the auto-save writes the plain XML.
        [Fact]
        public void File_SaveOpenAndAutoSave()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 300, 300);
                string dir = Path.Combine(Path.GetTempPath(), "plan2d-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string cxf = Path.Combine(dir, "方案.cxf");
                File.WriteAllText(cxf, h.Scene.N_EnCodeData("Normal", h.Scene.New_GetXMLString(false)));
                Assert.DoesNotContain("<dxdeco", File.ReadAllText(cxf));

                h.Scene.New_CreateObject();
                Assert.Empty(h.Scene.getWallList());
                string xml = "";
                Assert.True(h.Scene.N_DeCodeData("Normal", cxf, ref xml));
                Assert.True(h.Scene.New_LoadXMLString(xml));
                Assert.Equal(4, h.Scene.getWallList().Count);
                Assert.Single(h.Scene.getcurhouse().getRoomList());
                Assert.Equal((3000 - 240) * (4000 - 240) / 1e6, Assert.Single(Floors(h)).areal, 2);

                string auto = Path.Combine(dir, "auto.xml");
                h.Scene.New_AutoSave2DXML(auto);
                Assert.Contains("<dxdeco", File.ReadAllText(auto));
                Directory.Delete(dir, true);
            }
        }

        // a 3000 x 4000 room whose first wall is turned into an arc from the property panel
        static Wall ArcWallOfNewRoom(PlanHost h)
        {
            h.CreateRoom(3000, 4000, 300, 300);
            Wall arc = h.Scene.getWallList()[0];
            Point a = h.ToScreen(arc.getStartpoint()), b = h.ToScreen(arc.getEndpoint());
            h.Click((a.X + b.X) / 2, (a.Y + b.Y) / 2);
            h.Scene.New_ClickMessage.N_WallType = "Arc_Wall";
            h.Scene.New_UpObjValue(false);
            return arc;
        }

        // a room whose first wall is turned into an arc is saved and opened again: the floor outline has the arc
        // point between the arc wall's two inner corners, so the floor is not crossed (a crossed one loses area).
        [Fact]
        public void File_ArcWallRoomFloorKeepsOutlineOnSaveOpen()
        {
            using (PlanHost h = new PlanHost())
            {
                Wall arc = ArcWallOfNewRoom(h);
                Assert.Equal(WallType.Arc_Wall, arc.N_WallType);
                float area = Assert.Single(Floors(h)).areal;
                string xml = h.Scene.New_GetXMLString(false);

                h.Scene.New_CreateObject();
                Assert.True(h.Scene.New_LoadXMLString(xml));
                Ground floor = Assert.Single(Floors(h));
                List<PointH> pts = floor.Points;
                PointH[] arcs = { arc.N_ArcPoint, arc.N_ArcPoint_1, arc.N_ArcPoint_2 };
                PointH[] ends = { arc.getstart1point(), arc.getstart2point(), arc.getend1point(), arc.getend2point() };
                Func<PointH, PointH[], bool> among = (p, qs) => qs.Any(q => CalTool.GetLineLength(p, q) < 1);
                int i = pts.FindIndex(p => among(p, arcs)), n = pts.Count;
                Assert.True(i >= 0);
                Assert.True(among(pts[(i + n - 1) % n], ends) && among(pts[(i + 1) % n], ends));
                Assert.True(floor.areal >= area);
            }
        }

        // a plan whose file carries "extra" elements (on the plan and on the house) is opened and saved again:
        // both are written back.
        [Fact]
        public void File_ExtraElementsAreKeptWhenAnOpenedPlanIsSaved()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 300, 300);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(h.Scene.New_GetXMLString(false));
                XmlElement planExtra = doc.CreateElement("extra");
                planExtra.SetAttribute("of", "plan");
                doc.DocumentElement.AppendChild(planExtra);
                XmlElement houseExtra = doc.CreateElement("extra");
                houseExtra.SetAttribute("of", "house");
                doc.SelectSingleNode("/dxdeco/objects/*[@class='house']").AppendChild(houseExtra);

                h.Scene.New_CreateObject();
                Assert.True(h.Scene.New_LoadXMLString(doc.OuterXml));
                XmlDocument saved = new XmlDocument();
                saved.LoadXml(h.Scene.New_GetXMLString(false));
                Assert.NotNull(saved.SelectSingleNode("/dxdeco/extra[@of='plan']"));
                Assert.NotNull(saved.SelectSingleNode("/dxdeco/objects/*[@class='house']/extra[@of='house']"));
            }
        }

        // a value kept as the text of a named child element is read from that child, among several children
        [Fact]
        public void File_InnerTextIsReadFromTheNamedChild()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<wall><height>2800</height><thickness>240</thickness><note /></wall>");
            float thickness = 0, note = 5;
            Assert.Equal(240f, XMLHelper.New_GetXmlInnerText(doc.DocumentElement, "thickness", ref thickness));
            Assert.Equal(5f, XMLHelper.New_GetXmlInnerText(doc.DocumentElement, "note", ref note));
        }

        // an object whose class no tool knows is passed over when a plan is opened; the rest of the plan loads.
        [Fact]
        public void File_OpenSkipsObjectsOfUnknownClass()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 300, 300);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(h.Scene.New_GetXMLString(false));
                XmlElement unknown = doc.CreateElement("object");
                unknown.SetAttribute("class", "gazebo");
                unknown.SetAttribute("id", "900");
                doc.SelectSingleNode("/dxdeco/objects").PrependChild(unknown);

                h.Scene.New_CreateObject();
                Assert.True(h.Scene.New_LoadXMLString(doc.OuterXml));
                Assert.Equal(4, h.Scene.getWallList().Count);
                Assert.Single(h.Scene.getcurhouse().getRoomList());
            }
        }

        // with a plan open, a model kept in the plan's own folder (the plan path without its extension) is found.
        [Fact]
        public void File_ModelIsFoundInThePlanFolder()
        {
            using (PlanHost h = new PlanHost())
            {
                string dir = Path.Combine(Path.GetTempPath(), "plan2d-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(dir, "方案"));
                string model = Path.Combine(dir, "方案", "M100.c3d");
                File.WriteAllText(model, "");
                h.Scene.New_OpenFilePath = Path.Combine(dir, "方案.cxf");

                Assert.Equal(model, h.Scene.New_SelectFile_ForModel("M100").Replace('\\', Path.DirectorySeparatorChar));
                Directory.Delete(dir, true);
            }
        }

        // a drawn symbol mirrored left to right turns to 180 degrees minus its angle, as its owner's angle does
        [Fact]
        public void Symbol_MirroredLeftToRight_AngleIsPiMinusAngle()
        {
            TorriRen.BaseDraw dwg = new TorriRen.BaseDraw();
            dwg.setAngle(0.5f);
            dwg.mirror(new PointH(0, 0), Mirror_Type.Mirror_X);
            Assert.Equal(Math.PI - 0.5, dwg.getAngle(), 4);
            dwg.mirror(new PointH(0, 0), Mirror_Type.Mirror_Y);
            Assert.Equal(0.5 - Math.PI, dwg.getAngle(), 4);
        }

        // an open chain of two walls is saved and opened again: the first wall keeps its free start capped and its joined end open.
        [Fact]
        public void File_WallKeepsEachEndCapFlagOnSaveOpen()
        {
            using (PlanHost h = new PlanHost())
            {
                h.SendCommand("WallOperate", "createOutWall");
                foreach (Point p in new[] { new Point(200, 150), new Point(400, 150), new Point(400, 300) })
                    h.Click(p.X, p.Y);
                h.Click(400, 300, MouseButtons.Right);
                Wall first = AllWalls(h).Single(w => AllWalls(h).All(o => o == w || !o.getEndpoint().Equals(w.getStartpoint()) && !o.getStartpoint().Equals(w.getStartpoint())));
                Assert.True(first.getLeftSide() && !first.getRightSide());
                string xml = h.Scene.New_GetXMLString(false);

                h.Scene.New_CreateObject();
                Assert.True(h.Scene.New_LoadXMLString(xml));
                Wall loaded = AllWalls(h).Single(w => w.getStartpoint().Equals(first.getStartpoint()));
                Assert.True(loaded.getLeftSide());
                Assert.False(loaded.getRightSide());
            }
        }

        // a corner shared by two walls is moved through the wall without openings: the window on the other wall follows that wall.
        [Fact]
        public void Edit_MovedSharedCornerTakesTheNeighboursWindowAlong()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                Wall top = AllWalls(h).OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                PointH mid = CalTool.GetPointCenter(top.getStartpoint(), top.getEndpoint());
                h.Drop("windowoperate", "普通推拉窗", mid.X + 800, mid.Y + 300);
                SymeVex.WINDOW window = h.Scene.getcurhouse().getObjList("window").Cast<SymeVex.WINDOW>().Single();
                PointH corner = top.getStartpoint().Clone();
                Wall side = AllWalls(h).First(w => w != top && (w.getStartpoint().Equals(corner) || w.getEndpoint().Equals(corner)));

                side.Pointcalcal(corner, new PointH(corner.X, corner.Y - 500));
                Assert.Equal(corner.Y - 500, top.getStartpoint().Y, 0);
                Assert.Equal(0, CalTool.GetLengthPtToLine(top.getStartpoint(), top.getEndpoint(), window.insertPt), 0);
            }
        }

        // an arc wall is copied and the copy's arc point and ends are moved: the first wall keeps its arc and centre.
        [Fact]
        public void Edit_CopiedArcWallIsReshapedAlone()
        {
            using (PlanHost h = new PlanHost())
            {
                Wall arc = ArcWallOfNewRoom(h);
                PointH arcPt = arc.N_ArcPoint.Clone(), center = arc.N_Center.Clone();
                float radius = arc.N_ArcPoint.N_Radius;

                Wall copy = (Wall)arc.clone();
                copy.New_ReCal_Arc_Wall(CalTool.Get_PointMovePoint(center, arcPt, 2 * CalTool.GetLineLength(center, arcPt)));
                copy.setstartPoint(new PointH(arc.getStartpoint().X + 500, arc.getStartpoint().Y + 500));
                copy.New_CalCenter();
                Assert.True(arcPt.Equals(arc.N_ArcPoint));
                Assert.Equal(radius, arc.N_ArcPoint.N_Radius);
                Assert.True(center.Equals(arc.N_Center));
            }
        }

        // a slanted wall is broken in two and the first piece is moved square to itself: its far end follows the move
        // and a short wall joins it back to the second piece.
        [Fact]
        public void Edit_MovedWallBesideASlantedWallInLineStaysJoined()
        {
            using (PlanHost h = new PlanHost())
            {
                h.SendCommand("WallOperate", "createOutWall");
                h.Click(250, 250);
                h.Click(550, 550);
                h.Click(550, 550, MouseButtons.Right);
                WallOperate op = (WallOperate)h.Scene.getOperateror("WallOperate");
                Wall first = Assert.Single(AllWalls(h));
                PointH joint = CalTool.GetPointCenter(first.getStartpoint(), first.getEndpoint());
                op.addWall(op.breakWall(first, joint));
                PointH mid = CalTool.GetPointCenter(first.getStartpoint(), first.getEndpoint());

                op.YYFwallmove(mid, new PointH(mid.X + 300, mid.Y - 300), first);
                Assert.Equal(joint.X + 300, first.getEndpoint().X, 0);
                Assert.Equal(joint.Y - 300, first.getEndpoint().Y, 0);
                Assert.Contains(AllWalls(h), w => w.getStartpoint().Equals(joint) && w.getEndpoint().Equals(first.getEndpoint()));
            }
        }
    }
}
