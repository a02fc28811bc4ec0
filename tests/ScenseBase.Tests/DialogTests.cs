using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElteRel;
using GARVILIO;
using SelbeRio;
using Xunit;

namespace ScenseBase.Tests
{
    /// <summary>
    /// 从对象打开的属性对话框, 改值后写回对象
    /// </summary>
    public class DialogTests
    {
        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        //对话框一出现就在它自己的消息循环里执行 act
        static void When<T>(Action<T> act) where T : Form
        {
            Timer t = new Timer { Interval = 20 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && x.GetType() != typeof(Form));
                if (f == null)
                    return;
                t.Stop();
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        [Fact]
        public void PropertyDialogsOpenFromTheirObjectsAndWriteBack()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                Wall top = house.getObjList("wall").Cast<Wall>().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                PointH mid = CalTool.GetPointCenter(top.getStartpoint(), top.getEndpoint());

                //墙: 厚度和调色板选的墙色
                When<WallPropertyForm>(f =>
                {
                    Field<NumericUpDown>(f, "numwallwidth").Value = 180;
                    Control cs = Field<Control>(f, "colorSelector2");
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(cs, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
                    Field<Button>(f, "btnOK").PerformClick();
                });
                top.onProperty();
                Assert.Equal(h.Scene.FacttoScreen(180), top.wallwidth);
                Assert.Equal(Color.Black.ToArgb(), top.wallcolor.ToArgb());

                //开口: 宽度
                h.Drop("DoorOperate", "开口", mid.X - 1000, mid.Y + 300);
                DOOR kk = house.getObjList("door").Cast<DOOR>().Single();
                When<KaiKouFrom>(f =>
                {
                    Field<TextBox>(f, "textboxwidth").Text = "800";
                    Field<Button>(f, "btnOK").PerformClick();
                });
                kk.onProperty();
                Assert.Equal(800, kk.Doorwidth);

                //阳台: 宽度
                h.Drop("BalconyOpreate", "阳台", mid.X + 500, mid.Y - 600);
                BALCONY balcony = house.getObjList("balcony").Cast<BALCONY>().Single();
                When<BalconyPropertyForm>(f =>
                {
                    Field<TextBox>(f, "textboxwidth").Text = "2000";
                    Field<Button>(f, "btnOK").PerformClick();
                });
                balcony.onProperty();
                Assert.Equal(2000, balcony.Balconywidth);
                //宽度空着: 宽度不变, 进深照填
                When<BalconyPropertyForm>(f =>
                {
                    Field<TextBox>(f, "textboxwidth").Text = "";
                    Field<TextBox>(f, "textBoxthickness").Text = "1000";
                    Field<Button>(f, "btnOK").PerformClick();
                });
                balcony.onProperty();
                Assert.Equal(2000, balcony.Balconywidth);
                Assert.Equal(1000, balcony.BalconyThickness);

                //旋转角度
                RoomRotationForm rr = new RoomRotationForm();
                When<RoomRotationForm>(f =>
                {
                    Field<NumericUpDown>(f, "angle").Value = 90;
                    Field<Button>(f, "btnok").PerformClick();
                });
                Assert.Equal(DialogResult.OK, rr.ShowDialog());
                Assert.Equal(90, rr.m_angle);

                //矩阵复制的行列数, 新建方案的层高
                RoomMatrixForm rm = new RoomMatrixForm();
                When<RoomMatrixForm>(f =>
                {
                    Field<NumericUpDown>(f, "numericUpDownhang").Value = 2;
                    Field<NumericUpDown>(f, "numericUpDownlie").Value = 3;
                    ((Button)f.AcceptButton).PerformClick();
                });
                Assert.Equal(DialogResult.OK, rm.ShowDialog());
                Assert.Equal((2, 3), (rm.m_hangnumber, rm.m_lienumber));
                FormNewProject np = new FormNewProject();
                np.setScene(h.Scene);
                When<FormNewProject>(f =>
                {
                    Field<TextBox>(f, "textBoxfloorheigth").Text = "3100";
                    ((Button)f.AcceptButton).PerformClick();
                });
                Assert.Equal(DialogResult.OK, np.ShowDialog());
                Assert.Equal(3100, h.Scene.getfloorheigth());

                //整体旋转和底图对话框 (资源行取空 resx)
                h.Scene.rattionHouse();
                FormHouseRation ration = Application.OpenForms.OfType<FormHouseRation>().Single();
                PointH before = top.getStartpoint().Clone();
                Field<TextBox>(ration, "textBoxAngle").Text = "180";
                Field<Button>(ration, "buttonAngle").PerformClick();
                Assert.NotEqual(before.X, top.getStartpoint().X, 0);
                ration.Close();
                h.Scene.testbackmap();
                Application.OpenForms.OfType<FormBackMap>().Single().Close();
            }
        }

        //开口: 一端距离改过后换到另一端, 另一端从开口现在的位置起步
        [Fact]
        public void OpeningDialog_SideSwitchedAfterChange_StepsFromCurrentPlace()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                Wall top = house.getObjList("wall").Cast<Wall>().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                PointH mid = CalTool.GetPointCenter(top.getStartpoint(), top.getEndpoint());
                h.Drop("DoorOperate", "开口", mid.X - 1000, mid.Y + 300);
                DOOR kk = house.getObjList("door").Cast<DOOR>().Single();
                Func<float> left = () => CalTool.GetLineLength(kk.getWall().getStartpoint(), kk.insertPt) - kk.Doorwidth / 2;
                Func<float> right = () => CalTool.GetLineLength(kk.getWall().getEndpoint(), kk.insertPt) - kk.Doorwidth / 2;
                float rightBefore = 0, rightAfter = 0, leftBefore = 0;
                When<KaiKouFrom>(f =>
                {
                    Field<NumericUpDown>(f, "numericUpDownleftdim").Value += 100;
                    rightBefore = right();
                    Field<RadioButton>(f, "radioButtonrightdim").PerformClick();
                    Field<NumericUpDown>(f, "numericUpDownrightdim").Value += 100;
                    rightAfter = right();
                    leftBefore = left();
                    Field<RadioButton>(f, "radioButtonleftdim").PerformClick();
                    Field<NumericUpDown>(f, "numericUpDownleftdim").UpButton();
                    Field<Button>(f, "btnOK").PerformClick();
                });
                kk.onProperty();
                Assert.Equal(rightBefore + 100, rightAfter, 1);
                Assert.Equal(leftBefore + 1, left(), 1);
            }
        }

        //门, 窗, 标注, 地面, 家具的属性表列出对象本身
        [Fact]
        public void PropertySheetsShowTheirObject()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                Wall top = house.getObjList("wall").Cast<Wall>().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                PointH mid = CalTool.GetPointCenter(top.getStartpoint(), top.getEndpoint());
                h.Drop("DoorOperate", "单开门", mid.X - 1000, mid.Y + 300);
                h.Drop("windowoperate", "落地窗", mid.X + 800, mid.Y + 300);
                h.SendCommand("TextLineOperate", "autodimall");
                Ground ground = house.getObjList("floor").Cast<Ground>().Single();
                h.DropOBJ("方柱", ground.Points[0].X + 500, ground.Points[0].Y + 500);

                foreach (DrawObject obj in new[] { house.getObjList("door")[0], house.getObjList("window")[0], house.getTextLineList()[0] })
                {
                    object shown = null;
                    When<Form>(f => { shown = Field<PropertyGrid>(f, "propertyGrid").SelectedObject; f.Close(); });
                    obj.onProperty();
                    Assert.Same(obj, shown);
                }
                foreach (DrawObject obj in new[] { (DrawObject)ground, house.getObjList("model")[0] })
                {
                    obj.onProperty();
                    Form f = Application.OpenForms.OfType<Form>().Last();
                    Application.DoEvents();
                    Assert.Same(obj, Field<PropertyGrid>(f, "propertyGrid").SelectedObject);
                    f.Close();
                }
            }
        }

        //画墙时输入长度和角度 (FormCreateWall) 画出这面墙
        [Fact]
        public void TypedLengthDrawsTheWall()
        {
            using (PlanHost h = new PlanHost())
            {
                h.Scene.isMoveSence = false;
                h.SendCommand("WallOperate", "createOutWall");
                h.Click(300, 300);
                h.Scene.ActCommand("fromcreatewall");
                FormCreateWall f = Application.OpenForms.OfType<FormCreateWall>().Single();
                Field<TextBox>(f, "textBoxlength").Text = "2000";
                Field<TextBox>(f, "textBoxangle").Text = "90";
                Field<Button>(f, "buttonok").PerformClick();
                f.Close();
                Wall w = h.Scene.getcurhouse().getObjList("wall").Cast<Wall>().Single();
                Assert.Equal(2000, CalTool.GetLineLength(w.getStartpoint(), w.getEndpoint()), 0);
                Assert.Equal(w.getStartpoint().X, w.getEndpoint().X, 0);
            }
        }

        //输入长度画到房间上墙的墙身上, 与它平行没有交点: 两次确定都不加墙
        [Fact]
        public void TypedWallAlongAWallIsNotAdded()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 300, 300);
                Wall top = h.Scene.getWallList().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                PointH left = top.getStartpoint().X < top.getEndpoint().X ? top.getStartpoint() : top.getEndpoint();
                h.SendCommand("WallOperate", "createOutWall");
                h.ClickAt(left.X - 2000, left.Y + 60);
                h.Scene.ActCommand("fromcreatewall");
                FormCreateWall f = Application.OpenForms.OfType<FormCreateWall>().Single();
                Field<TextBox>(f, "textBoxlength").Text = "3000";
                Field<TextBox>(f, "textBoxangle").Text = "0";
                Field<Button>(f, "buttonok").PerformClick();
                Field<Button>(f, "buttonok").PerformClick();
                f.Close();
                Assert.Equal(4, h.Scene.getWallList().Count);
            }
        }

        //开口: 宽度空着按确认, 宽度不变, 高度照填
        [Fact]
        public void OpeningDialog_EmptyWidth_KeepsWidthAndTakesHeight()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                House house = h.Scene.getcurhouse();
                Wall top = house.getObjList("wall").Cast<Wall>().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                PointH mid = CalTool.GetPointCenter(top.getStartpoint(), top.getEndpoint());
                h.Drop("DoorOperate", "开口", mid.X - 1000, mid.Y + 300);
                DOOR kk = house.getObjList("door").Cast<DOOR>().Single();
                float width = kk.Doorwidth;
                Exception error = null;
                When<KaiKouFrom>(f =>
                {
                    Field<TextBox>(f, "textboxwidth").Text = "";
                    Field<TextBox>(f, "textboxheight").Text = "2000";
                    try { Field<Button>(f, "btnOK").PerformClick(); }
                    catch (Exception e) { error = e; f.Close(); }
                });
                kk.onProperty();
                Assert.Null(error);
                Assert.Equal(width, kk.Doorwidth);
                Assert.Equal(2000, kk.DoorHeight);
            }
        }

        // with a plan scale of 2 the wall dialog's width boxes show real widths: one step up adds one step in real width.
        [Fact]
        public void WallDialogStepKeepsThePlanScale()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                Wall top = h.Scene.getcurhouse().getObjList("wall").Cast<Wall>().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).First();
                typeof(Scene).GetField("m_Scensemmrate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(h.Scene, 2f);
                float width = top.wallwidth, line = top.linewidth;
                When<WallPropertyForm>(f =>
                {
                    Field<NumericUpDown>(f, "numwallwidth").UpButton();
                    Field<NumericUpDown>(f, "numwalllinewidth").UpButton();
                    Field<Button>(f, "btnOK").PerformClick();
                });
                top.onProperty();
                Assert.Equal(width + h.Scene.FacttoScreen(2), top.wallwidth);
                Assert.Equal(line + h.Scene.FacttoScreen(2), top.linewidth);
            }
        }

        // text that is no number typed into a wall's length boxes (centre, both faces, arc) and Enter: nothing throws and the walls stay.
        [Fact]
        public void WallLengthBoxes_NonNumericText_KeepsTheWalls()
        {
            using (PlanHost h = new PlanHost())
            {
                h.CreateRoom(3000, 4000, 400, 300);
                WallOperate op = (WallOperate)h.Scene.getOperateror("WallOperate");
                Wall[] walls = h.Scene.getcurhouse().getObjList("wall").Cast<Wall>().OrderBy(w => w.getStartpoint().Y + w.getEndpoint().Y).ToArray();
                Wall top = walls.First(), arc = walls.Last();
                Point a = h.ToScreen(arc.getStartpoint()), b = h.ToScreen(arc.getEndpoint());
                h.Click((a.X + b.X) / 2, (a.Y + b.Y) / 2);
                h.Scene.New_ClickMessage.N_WallType = "Arc_Wall";
                h.Scene.New_UpObjValue(false);
                Assert.Equal(PrisaRel.WallType.Arc_Wall, arc.N_WallType);
                op.SetDim(top, true);
                op.SetDim(arc, true);
                Wall side = h.Scene.getcurhouse().getObjList("wall").Cast<Wall>().First(w => w.YYFMouseClickWall == top);
                side.New_CalWallDim(true);
                side.New_Set_Out_Norman_WallDim(true, true);
                string before = h.Scene.New_GetXMLString(false);
                MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (BrileZo.TextLine box in new[] { side.m_textline, side.txtLine_Shang, side.txtLine_Xia, arc.m_textline })
                {
                    box.showtxt.Text = "3k";
                    keyUp.Invoke(box.showtxt, new object[] { new KeyEventArgs(Keys.Return) });
                }
                Assert.Equal(before, h.Scene.New_GetXMLString(false));
            }
        }
    }
}
