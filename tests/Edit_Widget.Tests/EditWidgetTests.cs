using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EditWidget;
using Xunit;

namespace Edit_Widget.Tests
{
    public class EditWidgetTests
    {
        // A 600 x 400 board with a round hole and a square hole, as quarovia's EditPanel passes ObjData
        // ('$' already turned into '&', ObjID the engine's object pointer).
        const string BoardData = "classname=dbar&objectname=背板&size=600,400,18"
            + "&shape=0,0,0,,,;600,0,0,,,;600,400,0,,,;0,400,0,,,"
            + "&holes=1;300,200,50,,,!0;100,100,0,,,;200,100,0,,,;200,150,0,,,;100,150,0,,,"
            + "&closepath=1&matdir=0&ObjID=0x1A2B";

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        static Dictionary<string, string> Parse(string msg)
        {
            return msg.Split('&').Select(x => x.Split('=')).ToDictionary(x => x[0], x => x[1]);
        }

        static List<double[]> Points(string list)
        {
            return list.Split(';').Select(p => p.Split(',').Take(3).Select(v => double.Parse(v, CultureInfo.CurrentCulture)).ToArray()).ToList();
        }

        static void WithWidget(Action<Form, EditWidget.Edit_Widget> act)
        {
            using (Form form = new Form { ClientSize = new System.Drawing.Size(1000, 600) })
            {
                EditWidget.Edit_Widget w = new EditWidget.Edit_Widget { Dock = DockStyle.Fill };
                form.Controls.Add(w);
                form.Show();
                Application.DoEvents();
                act(form, w);
            }
        }

        static void LoadBoard(EditWidget.Edit_Widget w)
        {
            string objID = "0x1A2B";
            Assert.True(w.CX_SetPointsMessage("node1", BoardData, "client", "1", Edit_CompType.ALL_MODE, objID));
        }

        [Fact]
        public void BoardOutline_PointEditedByExpression_ReadBack()
        {
            WithWidget((form, w) =>
            {
                LoadBoard(w);
                // the corner (600,0) on the canvas: the outline is centred and fitted to 80% of the canvas
                Control pan = Field<Control>(w, "ImgPan");
                float zoom = Math.Min(pan.Height * 0.8f / 400, pan.Width * 0.8f / 600);
                int x = (int)Math.Round(pan.Width / 2f + 300 * zoom), y = (int)Math.Round(pan.Height / 2f - 200 * zoom);
                Raise(pan, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                Raise(pan, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                Assert.Equal("1", Field<Label>(w, "lblPointId").Text);

                // X by expression, worked out by the engine's GetExpFloat
                TextBox exX = Field<TextBox>(w, "TxtExX");
                exX.Text = "600+50";
                Raise(exX, "OnKeyDown", new KeyEventArgs(Keys.Return));

                var msg = Parse(w.CX_GetPointsMessage());
                Assert.Equal("node1", msg["NodeID"]);
                var shape = Points(msg["Shape"]);
                Assert.Equal(4, shape.Count);
                Assert.Equal(650, shape[1][0], 1);
                Assert.Equal(0, shape[1][1], 1);
                Assert.Equal(400, shape[2][1], 1);
                Assert.Contains(",600+50,", msg["Shape"]);
                string[] holes = msg["Holes"].Split('!');
                Assert.Equal(2, holes.Length);
                var round = Points(holes[0].Substring(2))[0];
                Assert.Equal(new[] { 300.0, 200.0, 50.0 }, round.Select(v => Math.Round(v, 1)));
                Assert.Equal(4, Points(holes[1].Substring(2)).Count);
                Assert.Equal("1", msg["ClosePath"]);
            });
        }

        [Fact]
        public void DxfFile_ImportsIntoShape_ScaledToBoard()
        {
            // outline 300 x 200 whose right side bulges out to x = 400 (bulge 1, half circle), with a square hole
            string path = Path.Combine(Path.GetTempPath(), "edit_widget_test.dxf");
            File.WriteAllText(path, string.Join("\n", new[] {
                "0", "SECTION", "2", "ENTITIES",
                "0", "LWPOLYLINE", "8", "0", "90", "4", "70", "1",
                "10", "0", "20", "0", "10", "300", "20", "0", "42", "1", "10", "300", "20", "200", "10", "0", "20", "200",
                "0", "LWPOLYLINE", "8", "0", "90", "4", "70", "1",
                "10", "100", "20", "50", "10", "200", "20", "50", "10", "200", "20", "150", "10", "100", "20", "150",
                "0", "ENDSEC", "0", "EOF" }));
            WithWidget((form, w) =>
            {
                LoadBoard(w);
                string str = new DXFFile().Generated_String(path);
                w.Reset_DisPost_BuJian(str);

                var msg = Parse(w.CX_GetPointsMessage());
                // the outline's box (400 x 200) is scaled to the board's 600 x 400
                var shape = Points(msg["Shape"]);
                Assert.Equal(5, shape.Count);
                Assert.Equal(new[] { 450.0, 0 }, shape[1].Take(2).Select(v => Math.Round(v)));
                // the arc point in the middle of the bulge, with the radius of the circle through its neighbours
                Assert.Equal(new[] { 600.0, 200, 208 }, shape[2].Select(v => Math.Round(v)));
                Assert.Equal(new[] { 450.0, 400 }, shape[3].Take(2).Select(v => Math.Round(v)));
                var hole = Points(msg["Holes"].Substring(2));
                Assert.Equal(new[] { 150.0, 100 }, hole[0].Take(2).Select(v => Math.Round(v)));
                Assert.Equal(new[] { 300.0, 300 }, hole[2].Take(2).Select(v => Math.Round(v)));
            });
        }
        [Fact]
        public void Ceiling_LoadedAndConfirmed_ReadsBackShapeHolesAndPositions()
        {
            // nodetype 2: EditPanel passes the engine's whole return string; hole points are relative to HolePos
            const string data = "nodetype=2&width=2000&length=3000&height=100&edgetype=0"
                + "&shape=0,0,0,,,;2000,0,0,,,;2000,3000,0,,,;0,3000,0,,,"
                + "&holes=0,0,300,,,!-200,-100,0,,,;200,-100,0,,,;200,100,0,,,;-200,100,0,,,"
                + "&holeids=h1,h2&holepos=1000,1500,0!500,800,0&holetypes=1,0";
            WithWidget((form, w) =>
            {
                w.CX_SetPointsMessage_DiaoDing("n2", data);
                var msg = Parse(w.CX_GetPointsMessage());
                Assert.Equal(new[] { 2000.0, 3000 }, Points(msg["Shape"])[2].Take(2));
                string[] holes = msg["Holes"].Split('!');
                Assert.Equal(new[] { 0.0, 0, 300 }, Points(holes[0])[0]);
                Assert.Equal(new[] { 200.0, 100 }, Points(holes[1])[2].Take(2));
                Assert.Equal("h1,h2", msg["HoleIDs"]);
                Assert.Equal("1000,1500,0!500,800,0", msg["HolePos"]);
            });
        }

        [Fact]
        public void SkirtingPath_LoadedAndConfirmed_ReadsBackOpenPath()
        {
            WithWidget((form, w) =>
            {
                w.CX_SetPointsMessage_JiaoXian("n3", "command=PathEdit&Width=100&Depth=20&PathData=0,0,0,,,;1000,0,0,,,;1000,800,0,,,&Closed=0");
                var msg = Parse(w.CX_GetPointsMessage());
                var path = Points(msg["PathData"]);
                Assert.Equal(3, path.Count);
                Assert.Equal(new[] { 1000.0, 800 }, path[2].Take(2));
                Assert.Equal("0", msg["ClosePath"]);
            });
            // points given as x,y only
            WithWidget((form, w) =>
            {
                w.CX_SetPointsMessage_JiaoXian("n3", "command=PathEdit&Width=100&Depth=20&PathData=0,0;1000,0;1000,800&Closed=0");
                Assert.Equal(new[] { 1000.0, 800 }, Points(Parse(w.CX_GetPointsMessage())["PathData"])[2].Take(2));
            });
        }

        // size "600,400,18" stands (shown as is), "600,18,400" lies flat (shown mirrored and mirrored back on confirm)
        [Theory]
        [InlineData("600,400,18")]
        [InlineData("600,18,400")]
        public void Board_ConfirmedUnchanged_KeepsArcCornerAndLeavesDefaultOutlineOut(string size)
        {
            WithWidget((form, w) =>
            {
                w.CX_SetPointsMessage("n1", "classname=dbar&size=" + size + "&shape=0,0,0,,,;600,0,0,,,;600,400,50,,,;0,400,0,,,&holes=1;100,100,20,,,&ObjID=0x10",
                    "client", "1", Edit_CompType.ALL_MODE, "0x10");
                var msg = Parse(w.CX_GetPointsMessage());
                Assert.Equal(new[] { 600.0, 400, 50 }, Points(msg["Shape"])[2]);
                Assert.Equal(new[] { 100.0, 100, 20 }, Points(msg["Holes"].Substring(2))[0]);
            });
            WithWidget((form, w) =>
            {
                // a plain panel without holes: the untouched outline is not sent back
                w.CX_SetPointsMessage("n1", "classname=panel&size=" + size + "&ObjID=0x10", "client", "1", Edit_CompType.ALL_MODE, "0x10");
                Assert.Equal("NodeID=n1&ClosePath=1&matdir=0", w.CX_GetPointsMessage());
            });
        }
        static object Member(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return f != null ? f.GetValue(o) : o.GetType().GetProperty(name).GetValue(o);
        }

        // The right edge leans 14 in 400, so the inner arc's tangent point on it lies at -2° seen from the
        // arc's centre; the outer arc's first neighbour lies at -1° on its circle.
        [Theory]
        [InlineData("0,0,0,,,;600,0,0,,,;614,400,50,,,;0,400,0,,,")]
        [InlineData("0,0,0,,,;599.95,194.76,0,,,;559.81,350,0,,,A;450,459.81,0,,,;0,459.81,0,,,")]
        public void Board_ArcNearHorizontalAxis_EndsAtItsTangentPoints(string shape)
        {
            WithWidget((form, w) =>
            {
                w.CX_SetPointsMessage("n1", "classname=dbar&size=600,400,18&shape=" + shape + "&ObjID=0x10", "client", "1", Edit_CompType.ALL_MODE, "0x10");
                object img = Field<System.Collections.IList>(w, "CXPictureImgs")[0];
                object arc = ((System.Collections.IEnumerable)Member(img, "CXPoints")).Cast<object>().Single(p => Member(p, "PType").ToString().EndsWith("Scribe"));
                object d = Member(arc, "PPDic");
                var c = (System.Drawing.PointF)Member(d, "PCenter");
                Func<string, double> at = n => { var p = (System.Drawing.PointF)Member(d, n); return Math.Atan2(p.Y - c.Y, p.X - c.X) * 180 / Math.PI; };
                double start = (float)Member(d, "PCoorRageOne"), end = start + (float)Member(d, "PCoorRageTwo");
                Func<double, double, double> gap = (a, b) => Math.Abs(((a - b) % 360 + 540) % 360 - 180);
                double[] ends = { at("PContactOne"), at("PContactTwo") };
                Assert.True(Math.Min(gap(start, ends[0]), gap(start, ends[1])) < 0.5, "arc starts at " + start + "°, tangent points at " + string.Join("°, ", ends) + "°");
                Assert.True(Math.Min(gap(end, ends[0]), gap(end, ends[1])) < 0.5, "arc ends at " + end + "°, tangent points at " + string.Join("°, ", ends) + "°");
            });
        }

        [Fact]
        public void ArcCorner_CloneMoved_SourceArcStays()
        {
            WithWidget((form, w) =>
            {
                w.CX_SetPointsMessage("n1", "classname=dbar&size=600,400,18&shape=0,0,0,,,;600,0,0,,,;600,400,50,,,;0,400,0,,,&ObjID=0x10", "client", "1", Edit_CompType.ALL_MODE, "0x10");
                object img = Field<System.Collections.IList>(w, "CXPictureImgs")[0];
                object arc = ((System.Collections.IEnumerable)Member(img, "CXPoints")).Cast<object>().Single(p => Member(p, "PType").ToString() == "InScribe");
                var center = (System.Drawing.PointF)Member(Member(arc, "PPDic"), "PCenter");
                object clones = img.GetType().GetMethod("Get_Clong_Points").Invoke(img, null);
                arc.GetType().GetMethod("MoveCXPoints").Invoke(null, new object[] { clones, 10f, 10f });
                Assert.Equal(center, (System.Drawing.PointF)Member(Member(arc, "PPDic"), "PCenter"));
            });
        }

        [Fact]
        public void SquareHole_AddedThroughInputDialog_CentredOnBoard()
        {
            WithWidget((form, w) =>
            {
                LoadBoard(w);
                Field<Button>(w, "BtnAddSquareHole").PerformClick();
                Form dialog = Field<Form>(w, "inPut");
                Assert.True(dialog.Visible);
                Field<TextBox>(dialog, "TxtLen").Text = "100";
                Field<ComboBox>(dialog, "CombTiao").SelectedItem = "正方形";
                Field<Button>(dialog, "BtnSure").PerformClick();
                Assert.False(dialog.Visible);

                string[] holes = Parse(w.CX_GetPointsMessage())["Holes"].Split('!');
                Assert.Equal(3, holes.Length);
                Assert.StartsWith("0;", holes[2]);
                var pts = Points(holes[2].Substring(2));
                Assert.Equal(new[] { 250.0, 150 }, pts[0].Take(2).Select(v => Math.Round(v)));
                Assert.Equal(new[] { 350.0, 250 }, pts[2].Take(2).Select(v => Math.Round(v)));
            });
        }

        // a whole outline shifted carries the centres of its outer arc corner and of its round hole along
        [Fact]
        public void OuterArcAndRoundHole_OutlineShifted_CentresFollow()
        {
            WithWidget((form, w) =>
            {
                w.CX_SetPointsMessage("n1", "classname=dbar&size=600,400,18&shape=0,0,0,,,;599.95,194.76,0,,,;559.81,350,0,,,A;450,459.81,0,,,;0,459.81,0,,,"
                    + "&holes=1;100,100,20,,,&ObjID=0x10", "client", "1", Edit_CompType.ALL_MODE, "0x10");
                foreach (string type in new[] { "OutScribe", "Scribe" })
                {
                    object img = Field<System.Collections.IList>(w, "CXPictureImgs").Cast<object>()
                        .First(i => ((System.Collections.IEnumerable)Member(i, "CXPoints")).Cast<object>().Any(p => Member(p, "PType").ToString() == type));
                    object points = Member(img, "CXPoints");
                    object arc = ((System.Collections.IEnumerable)points).Cast<object>().First(p => Member(p, "PType").ToString() == type);
                    var center = (System.Drawing.PointF)Member(Member(arc, "PPDic"), "PCenter");
                    arc.GetType().GetMethod("MoveCXPoints").Invoke(null, new object[] { points, 10f, 20f });
                    Assert.Equal(new System.Drawing.PointF(center.X + 10, center.Y + 20), (System.Drawing.PointF)Member(Member(arc, "PPDic"), "PCenter"));
                }
            });
        }

        // the types of a ceiling's holes are written back, so the result loads again with every hole
        [Fact]
        public void Ceiling_Confirmed_WritesHoleTypesAndReloadsHoles()
        {
            string result = null;
            WithWidget((form, w) =>
            {
                w.CX_SetPointsMessage_DiaoDing("n2", "nodetype=2&width=2000&length=3000&height=100&edgetype=0&shape=0,0,0,,,;2000,0,0,,,;2000,3000,0,,,;0,3000,0,,,"
                    + "&holes=0,0,300,,,!-200,-100,0,,,;200,-100,0,,,;200,100,0,,,;-200,100,0,,,&holeids=h1,h2&holepos=1000,1500,0!500,800,0&holetypes=1,0");
                result = w.CX_GetPointsMessage();
            });
            Assert.Equal("1,0", Parse(result)["HoleTypes"]);
            WithWidget((form, w) =>
            {
                w.CX_SetPointsMessage_DiaoDing("n2", "width=2000&length=3000&edgetype=0&" + result.Replace("Shape=", "shape=").Replace("Holes=", "holes=")
                    .Replace("HoleIDs=", "holeids=").Replace("HolePos=", "holepos=").Replace("HoleTypes=", "holetypes="));
                Assert.Equal(2, Parse(w.CX_GetPointsMessage())["Holes"].Split('!').Length);
            });
        }
    }
}
