using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElteRel;
using Xunit;

namespace ScenseBase.Tests
{
    /// <summary>
    /// 小地图和三维镜头点, 户型图导出, 参数设置, 系统设置窗口和它的目录库
    /// </summary>
    public class MapExportSettingsTests
    {
        /// <summary>
        /// Builds a 3000 by 4000 rectangular room, placed with a click at panel pixel (400, 300),
        /// and returns its single floor.
        /// </summary>
        static Ground Room(PlanHost h)
        {
            h.CreateRoom(3000, 4000, 400, 300);
            return h.Scene.getcurhouse().getObjList("floor").Cast<Ground>().Single();
        }

        [Fact]
        public void SmallMapPicksTheRoomAndHoldsTheCamera()
        {
            using (PlanHost h = new PlanHost())
            {
                Ground g = Room(h);
                // Points 0 and 2 are opposite corners of the rectangle, so their midpoint is the
                // room centre.
                PointH c = CalTool.GetPointCenter(g.Points[0], g.Points[2]);
                h.Scene.Draw_SmallMap();
                //小地图像素 -> 毫米是线性的, 反算房间中心的像素
                PointF p0 = h.Scene.New_GetSmallMapPt(0, 0), p1 = h.Scene.New_GetSmallMapPt(100, 100);
                // This inverts the linear map: pixel = (mm - mm at pixel 0) * 100 / (mm at pixel
                // 100 - mm at pixel 0). For example, if pixel 0 is -5000 and pixel 100 is 5000, a
                // centre at 0 gives pixel 50.
                int a = (int)((c.X - p0.X) * 100 / (p1.X - p0.X)), b = (int)((c.Y - p0.Y) * 100 / (p1.Y - p0.Y));
                Assert.Equal("FloorID=" + g.getObjectID(), h.Scene.New_SmallMouseDown_SelectRoom(a, b));
                // Pixel (1, 1) falls outside the room, so nothing is picked and the result is "".
                Assert.Equal("", h.Scene.New_SmallMouseDown_SelectRoom(1, 1));
                // The camera stays hidden until it is set.
                Assert.False(h.Scene.N_SmallMap_3DIsShowCamer);

                //三维镜头: 原点和朝向, 目标点取朝向上 3000 处
                h.Scene.New_SetShowSmallMapCamera(c.X, c.Y, c.X + 100, c.Y, 60, 5000);
                Assert.True(h.Scene.N_SmallMap_3DIsShowCamer);
                Assert.Equal((c.X, c.Y), (h.Scene.N_SmallMap_3DCameraPT.X, h.Scene.N_SmallMap_3DCameraPT.Y));
                Assert.Equal(c.X + 3000, h.Scene.N_SmallMap_3DTargetPT.X, 0);
                Assert.Equal(c.Y, h.Scene.N_SmallMap_3DTargetPT.Y, 0);
                //右键把镜头转向所点的地方
                h.Scene.New_SmallMouseRightDown(a, b + 40);
                Assert.True(h.Scene.N_SmallMap_3DTargetPT.Y > c.Y + 2000);
            }
        }

        [Fact]
        public void PlanImageIsExported()
        {
            using (PlanHost h = new PlanHost())
            {
                Room(h);
                using (Bitmap bmp = h.Scene.CreateHouseImage(800, 600, new List<string>(), "主卧", "12㎡"))
                {
                    Assert.Equal(new Size(800, 600), bmp.Size);
                    //墙画在户型区 (上面 200 像素是文字)
                    bool drawn = false;
                    // The scan starts at y 210 to skip the 200-pixel text band, and steps by 2
                    // pixels to keep the loop short.
                    for (int x = 0; x < 800 && !drawn; x += 2)
                        for (int y = 210; y < 600 && !drawn; y += 2)
                            drawn = bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb();
                    Assert.True(drawn);
                }
                string jpg = Path.Combine(Path.GetTempPath(), "plan-map.jpg");
                // Deleting first makes sure the size check reads the newly saved file, not one
                // left over from an earlier run.
                File.Delete(jpg);
                h.Scene.savemap(jpg);
                using (Image img = Image.FromFile(jpg))
                    Assert.Equal(h.Scene.getsysteminfo().m_outsize1, img.Size);
            }
        }

        [Fact]
        public void ParametersAreSavedToSystemInfoAndReadBack()
        {
            // The test writes the shared systeminfo.xml, so its contents are kept here and written
            // back in finally.
            string xml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "systeminfo.xml");
            string saved = File.ReadAllText(xml);
            try
            {
                using (PlanHost h = new PlanHost())
                {
                    Parameter p = h.Scene.N_Paramets;
                    p.N_WallHeight = 3000;
                    p.N_WallThickness = 200;
                    p.N_DrawTP = 1;
                    p.N_AutoSaveTime = 10;
                    h.Scene.Set_Parameters(false, true);
                    Assert.Equal(3000, h.Scene.getfloorheigth());
                    Assert.Equal(1, h.Scene.Get_WallDrawType());
                }
                // A fresh host reads the parameters back from the file, which shows they were
                // saved and not just held in memory.
                using (PlanHost h = new PlanHost())
                {
                    h.Scene.New_GetParameters(true);
                    Parameter p = h.Scene.N_Paramets;
                    Assert.Equal((3000f, 200f, 1, 10), (p.N_WallHeight, p.N_WallThickness, p.N_DrawTP, p.N_AutoSaveTime));
                }
            }
            finally
            {
                File.WriteAllText(xml, saved);
            }
        }

        //框图字体取了带小数的字号 (五号 10.5), 存进 systeminfo.xml 后再启动照样读出
        [Fact]
        public void FrameFontWithAFractionalSizeIsSavedAndReadBack()
        {
            string xml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "systeminfo.xml");
            string saved = File.ReadAllText(xml);
            try
            {
                using (PlanHost h = new PlanHost())
                {
                    systeminfo si = h.Scene.getsysteminfo();
                    si.m_FrameStyle.m_TextRoomFont = new Font(si.m_FrameStyle.m_TextRoomFont.FontFamily, 10.5f, FontStyle.Bold);
                    // The font is applied with set before save writes the file.
                    si.set();
                    si.save();
                }
                using (PlanHost h = new PlanHost())
                    Assert.Equal(10.5f, h.Scene.getsysteminfo().m_FrameStyle.m_TextRoomFont.Size);
            }
            finally
            {
                File.WriteAllText(xml, saved);
            }
        }

        /// <summary>
        /// Polls every 20 ms for the last visible form of type T. It must be registered before the
        /// call that opens the modal dialog, because that call blocks. The timer stops before act
        /// runs, so act runs once, and BeginInvoke runs it on the form's own message loop. A When
        /// inside act prepares the next dialog.
        /// </summary>
        static void When<T>(Action<T> act) where T : Form
        {
            Timer t = new Timer { Interval = 20 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null)
                    return;
                t.Stop();
                t.Dispose();
                f.BeginInvoke(act, f);
            };
            t.Start();
        }

        static void Call(object o, string method)
        {
            // Invokes a private event handler with (null, EventArgs.Empty). An exception from the
            // handler arrives wrapped in TargetInvocationException, and a wrong method name fails
            // here.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void SystemSetDialogAddsCatalogueNodes()
        {
            // Each run starts from a new, empty catalogue database.
            CXMTDBSQL.ConnAccess.DBPath = Path.Combine(Path.GetTempPath(), "plan-catalog.db");
            File.Delete(CXMTDBSQL.ConnAccess.DBPath);
            using (PlanHost h = new PlanHost())
            {
                TreeView tree = null;
                When<FormSystemSet>(f =>
                {
                    tree = (TreeView)f.GetType().GetField("treeViewModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    // This is registered before the click that opens the name dialog.
                    When<FormName>(n => { n.Controls.OfType<TextBox>().Single().Text = "柜子"; ((Button)n.AcceptButton).PerformClick(); });
                    Call(f, "ToolStripMenuItemAddNode1_Click");
                    // The top node is selected so that the subcategory is added under it.
                    tree.SelectedNode = tree.Nodes[0];
                    When<FormName>(n => { n.Controls.OfType<TextBox>().Single().Text = "衣柜"; ((Button)n.AcceptButton).PerformClick(); });
                    Call(f, "ToolStripMenuItemAddNode2_Click");
                    //模型挂在小类下
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    When<FormModel>(m =>
                    {
                        TextBox[] boxes = m.Controls.OfType<TextBox>().ToArray();
                        boxes[0].Text = "/models/yg01.png";
                        boxes[1].Text = "两门衣柜";
                        boxes[2].Text = "1200*600*2200";
                        ((Button)m.AcceptButton).PerformClick();
                    });
                    Call(f, "ToolStripMenuItemAddModel_Click");
                    // Setting DialogResult closes the modal dialog and lets SendCommand return.
                    f.DialogResult = DialogResult.Cancel;
                });
                h.SendCommand("SystemSet", "");
                // The asserts run only after the dialog has closed.
                Assert.Equal("柜子", tree.Nodes[0].Text);
                Assert.Equal("衣柜", tree.Nodes[0].Nodes[0].Text);
            }
            //写进目录库: 大类, 小类, 模型
            DataRow part = new CXMTDBSQL.ConnAccess().Query("select * from TableParts_View").Tables[0].Rows.Cast<DataRow>().Single();
            // The part number yg01 is the file name from the model path without its extension.
            Assert.Equal(("柜子", "衣柜", "yg01", "两门衣柜", "1200*600*2200"),
                (part["PMTypeName"].ToString(), part["PSTypeName"].ToString(), part["PartsNumber"].ToString(), part["PartsName"].ToString(), part["PartsSpecs"].ToString()));
        }

        //系统设置窗口里点一个按钮, 记下抛出的异常, 然后关窗
        static Exception SetAndPress(PlanHost h, Action<FormSystemSet> fill, string button)
        {
            Exception thrown = null;
            When<FormSystemSet>(f =>
            {
                fill(f);
                try { Call(f, button); }
                catch (TargetInvocationException e) { thrown = e.InnerException; }
                // The dialog is closed even when the button threw, so SendCommand still returns.
                f.DialogResult = DialogResult.Cancel;
            });
            h.SendCommand("SystemSet", "");
            return thrown;
        }

        //场景大小填小数: 按整数存下
        [Fact]
        public void DecimalSceneSizeIsSavedAsWholeNumbers()
        {
            CXMTDBSQL.ConnAccess.DBPath = Path.Combine(Path.GetTempPath(), "plan-catalog.db");
            string xml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "systeminfo.xml");
            string saved = File.ReadAllText(xml);
            try
            {
                using (PlanHost h = new PlanHost())
                {
                    Exception e = SetAndPress(h, f =>
                    {
                        // 1600.5 is expected to be stored as 1600.
                        DialogTests.Field<TextBox>(f, "textBoxScenseSizewidth").Text = "1600.5";
                        DialogTests.Field<TextBox>(f, "textBoxScenseSizeheight").Text = "1400";
                        DialogTests.Field<TextBox>(f, "textBoxusername").Text = "user";
                        DialogTests.Field<TextBox>(f, "textBoxpassword").Text = "pass";
                    }, "buttonstandardsave_Click");
                    Assert.Null(e);
                    Assert.Equal(new Size(1600, 1400), h.Scene.getsysteminfo().ScenseSize);
                }
            }
            finally
            {
                File.WriteAllText(xml, saved);
            }
        }

        //门窗模板只有图片 (手工从 product\back 放回的), 填尺寸按设置: 尺寸存下
        [Fact]
        public void DoorTemplateWithoutSizeGetsTheSizeSet()
        {
            CXMTDBSQL.ConnAccess.DBPath = Path.Combine(Path.GetTempPath(), "plan-catalog.db");
            string xml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "systeminfo.xml");
            string jpg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "product", "dwg", "库房门.jpg");
            string saved = File.ReadAllText(xml), name = null;
            // An empty jpg is a door template with only a picture and no size. It is removed in
            // finally.
            File.WriteAllBytes(jpg, new byte[0]);
            try
            {
                using (PlanHost h = new PlanHost())
                {
                    Exception e = SetAndPress(h, f =>
                    {
                        TreeView tree = DialogTests.Field<TreeView>(f, "treeViewdoor");
                        //节点名取最后一个反斜杠之后 (Mono 下路径里是 '/', 名字带着 "dwg/")
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith("库房门"));
                        name = tree.SelectedNode.Text;
                        DialogTests.Field<TextBox>(f, "textBoxdoorwidth").Text = "800";
                        DialogTests.Field<TextBox>(f, "textBoxdoorthickness").Text = "240";
                        DialogTests.Field<TextBox>(f, "textBoxdoorheight").Text = "2000";
                        DialogTests.Field<TextBox>(f, "textBoxGroundHeigth").Text = "0";
                    }, "buttondoorset_Click");
                    Assert.Null(e);
                }
                using (PlanHost h = new PlanHost())
                {
                    BuildStruoct build = h.Scene.getsysteminfo().getStructSize(name);
                    Assert.NotNull(build);
                    // The three sizes are stored crossed: width 800 goes in m_witdth, thickness
                    // 240 in m_heigth, and height 2000 in m_length.
                    Assert.Equal((800f, 240f, 2000f), (build.m_witdth, build.m_heigth, build.m_length));
                }
            }
            finally
            {
                File.Delete(jpg);
                File.WriteAllText(xml, saved);
            }
        }
    }
}
