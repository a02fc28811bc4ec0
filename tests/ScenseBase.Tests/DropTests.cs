using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BridaTro;
using ElteRel;
using GARVILIO;
using SelbeRio;
using SymeVex;
using Xunit;

namespace ScenseBase.Tests
{
    /// <summary>
    /// 门, 窗, 阳台拖到墙边吸附到墙上; 梁, 方柱, 圆柱, 指北针
    /// </summary>
    public class DropTests
    {
        [Fact]
        public void DoorsWindowsAndBalconiesSnapOntoTheNearestWall()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                List<Wall> walls = house.getObjList("wall").Cast<Wall>().ToList();
                // The wall whose endpoints have the smallest Y sum.
                Wall top = walls.OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                PointH mid = CalTool.GetPointCenter(top.getStartpoint(), top.getEndpoint());

                h.Drop("DoorOperate", "单开门", mid.X - 1000, mid.Y + 300);
                h.Drop("windowoperate", "普通推拉窗", mid.X + 800, mid.Y + 300);
                h.Drop("BalconyOpreate", "阳台", mid.X, mid.Y - 600);
                //门窗在墙上: 中心落在墙中线上, 沿墙的位置跟鼠标 (一个像素约 21 毫米)
                DOOR door = house.getObjList("door").Cast<DOOR>().Single();
                Assert.Same(top, door.getWall());
                // The door centre is on the wall's centre line, to whole units.
                Assert.Equal(0, CalTool.GetLengthPtToLine(top.getStartpoint(), top.getEndpoint(), door.Center), 0);
                // ±25 is about one pixel of the mouse position.
                Assert.InRange(door.Center.X, mid.X - 1000 - 25, mid.X - 1000 + 25);
                // The dropped door gets a width of 900.
                Assert.Equal(900, door.Doorwidth);
                WINDOW window = house.getObjList("window").Cast<WINDOW>().Single();
                Assert.Same(top, window.getWall());
                Assert.Equal(0, CalTool.GetLengthPtToLine(top.getStartpoint(), top.getEndpoint(), window.Center), 0);
                //阳台在墙外也吸到墙上
                Assert.Same(top, house.getObjList("balcony").Cast<BALCONY>().Single().getWall());
                h.Scene.draw();
            }
        }

        [Fact]
        public void BeamsColumnsAndTheCompassArePlacedFromTheirSymbols()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                PointH a = ((Ground)house.getObjList("floor").Single()).Points[0];
                h.DropOBJ("梁", a.X + 1500, a.Y + 500);
                h.DropOBJ("方柱", a.X + 500, a.Y + 500);
                h.DropOBJ("圆柱", a.X + 500, a.Y + 1500);
                //尺寸取自图元的 length*width*height, 梁贴在层高下
                Dictionary<string, Furniture> models = house.getObjList("model").Cast<Furniture>().ToDictionary(x => x.getpid3D());
                Assert.Equal(new[] { "圆柱", "方柱", "梁" }, models.Keys.OrderBy(x => x));
                //梁落在房间里, 拉长到两边墙面
                Ground floor = (Ground)house.getObjList("floor").Single();
                // The beam is stretched to the floor's full width, with a depth of 240.
                Assert.Equal(new SizeF(CalTool.GetPointRect(floor.Points).Width, 240), models["梁"].getsize());
                Assert.Equal(400, models["梁"].getheight());
                // Beam height 400 hangs from the floor height: elevation = floor height - 400.
                Assert.Equal(h.Scene.getfloorheigth() - 400, models["梁"].getElev());
                Assert.Equal(new SizeF(400, 400), models["圆柱"].getsize());
                Assert.Equal(0, models["方柱"].getElev());
                Assert.All(models.Values, x => Assert.True(x.isDwg));
                //放在鼠标放开处 (一个像素约 21 毫米)
                Assert.InRange(models["圆柱"].getcenter().X, a.X + 500 - 25, a.X + 500 + 25);
                Assert.InRange(models["圆柱"].getcenter().Y, a.Y + 1500 - 25, a.Y + 1500 + 25);
                //新方案带指北针
                Assert.Contains(h.Scene.getObjList("model").Cast<Furniture>(), x => x.getpid3D().EndsWith("Compass.png"));
                h.Scene.draw();
            }
        }

        //拉长到房间宽的梁复制一份: 复制品的图元按原来的比例画
        [Fact]
        public void CopiedBeamKeepsTheScaleOfItsSymbol()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                PointH a = ((Ground)house.getObjList("floor").Single()).Points[0];
                h.DropOBJ("梁", a.X + 1500, a.Y + 500);
                Furniture beam = house.getObjList("model").Cast<Furniture>().Single();
                // A stretched beam's scale differs from 1, so the copy check below compares a
                // non-default value.
                Assert.NotEqual(1, beam.dwgimg.m_scaleX);
                Furniture copy = (Furniture)beam.clone();
                Assert.Equal((beam.dwgimg.m_scaleX, beam.dwgimg.m_scaleY), (copy.dwgimg.m_scaleX, copy.dwgimg.m_scaleY));
            }
        }

        //户型转两次 90 度: 门和梁的图元都转了 180 度
        [Fact]
        public void TurningThePlanTwiceTurnsTheSymbolsTwice()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                Wall top = house.getObjList("wall").Cast<Wall>().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                PointH mid = CalTool.GetPointCenter(top.getStartpoint(), top.getEndpoint());
                h.Drop("DoorOperate", "推拉门", mid.X, mid.Y + 300);
                PointH a = ((Ground)house.getObjList("floor").Single()).Points[0];
                h.DropOBJ("梁", a.X + 1500, a.Y + 500);
                DOOR door = house.getObjList("door").Cast<DOOR>().Single();
                Furniture beam = house.getObjList("model").Cast<Furniture>().Single();
                float door0 = door.Door.getAngle();
                h.Scene.HouseRate(90);
                h.Scene.HouseRate(90);
                // Two 90 degree turns add π radians to the door symbol, to 3 decimals.
                Assert.Equal(System.Math.PI, door.Door.getAngle() - door0, 3);
                // The beam symbol's angle follows the model's angle.
                Assert.Equal(beam.getangle(), beam.dwgimg.getAngle(), 3);
            }
        }

        //离墙 1000 以外放开的门不留下; 推拉门落下后朝向房间里
        [Fact]
        public void DoorsAwayFromWallsAreThrownAwayAndSlidingDoorsFaceTheRoom()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                Wall top = house.getObjList("wall").Cast<Wall>().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                PointH mid = CalTool.GetPointCenter(top.getStartpoint(), top.getEndpoint());

                // 2500 from the wall is beyond 1000, so the door is dropped without being kept.
                h.Drop("DoorOperate", "单开门", mid.X, mid.Y - 2500);
                Assert.Empty(house.getObjList("door"));

                h.Drop("DoorOperate", "推拉门", mid.X, mid.Y - 300);
                DOOR door = house.getObjList("door").Cast<DOOR>().Single();
                Assert.Same(top, door.getWall());
                // A point 500 along DoorAngle - π/2 must land on the floor: the door faces into
                // the room.
                PointH front = CalTool.New_CalPoint_ByAngAndLenth(door.Center, 500, (float)(door.DoorAngle - System.Math.PI / 2));
                Assert.True(house.New_TestPointInGround(front));
            }
        }

        //目录里的模型 (同 Panel_2D.MouseDown_Drop_TieTuAndMoXin("模型", info)): 尺寸取 PartsSpecs, 没有图片也能放
        [Fact]
        public void CatalogueModelsAreDroppedWithTheirSpecs()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                PointH a = ((Ground)house.getObjList("floor").Single()).Points[0];
                // Mouse events take client coordinates, while New_MouseUp_DrowOBJ below takes
                // screen coordinates.
                Point client = h.ToScreen(new PointH(a.X + 1500, a.Y + 1500));
                h.Scene.New_MouseDown_Drop_TieTuAndMoXin("模型", "PartsID=7&info=PartsNumber=yg01,PartsName=两门衣柜,PartsSpecs=1200*600*2200,PSTypeName=衣柜");
                h.Scene.mousemove(MOUSE_TYPE.MOUSE_Left, client.X, client.Y);
                h.Scene.New_MouseUp_DrowOBJ(h.Panel2D.PointToScreen(client));
                Furniture model = house.getObjList("model").Cast<Furniture>().Single();
                Assert.Equal(("yg01", "两门衣柜"), (model.getpid3D(), model.m_proName));
                // PartsSpecs 1200*600*2200 gives the footprint 1200*600 and the height 2200.
                Assert.Equal((new SizeF(1200, 600), 2200f), (model.getsize(), model.getheight()));
            }
        }

        //目录里的贴图 (同 Panel_2D.MouseDown_Drop_TieTuAndMoXin("贴图", info), 放开时 New_MouseUp_DrowOBJ): 贴到放开处的地面
        [Fact]
        public void CatalogueTexturesAreDroppedOntoTheFloor()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                Ground floor = (Ground)h.Scene.getcurhouse().getObjList("floor").Single();
                Point client = h.ToScreen(new PointH(floor.Points[0].X + 1500, floor.Points[0].Y + 1500));
                h.Scene.New_MouseDown_Drop_TieTuAndMoXin("贴图", "PartsNumber=T300&PartsSpecs=600*600&PicPath=http://localhost/t300.jpg");
                h.Scene.mousedown(MOUSE_TYPE.MOUSE_Left, client.X, client.Y);
                h.Scene.New_MouseUp_DrowOBJ(h.Panel2D.PointToScreen(client));
                // Ends the texture tool after the drop.
                h.Scene.finshEnd();
                // PartsSpecs 600*600 becomes the floor's tile size.
                Assert.Equal(("T300", new Size(600, 600)), (floor.pid3d, floor.imgsize));
            }
        }
    }
}
