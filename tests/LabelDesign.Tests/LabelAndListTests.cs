using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml;
using LabelDesign.Cynenor_Data;
using Xunit;

namespace LabelDesign.Tests
{
    [Collection("batch folder")]
    public class LabelAndListTests
    {
        readonly BatchFolder folder;

        public LabelAndListTests(BatchFolder folder)
        {
            this.folder = folder;
        }

        List<string> PNs(string xpath)
        {
            return folder.Form.AutoCuts.SelectNodes(xpath + "/@PN").Cast<XmlNode>().Select(n => n.Value).OrderBy(s => s).ToList();
        }

        List<string> Selected()
        {
            return folder.Form.OutPutPanels.Keys.OrderBy(s => s).ToList();
        }

        [Fact]
        public void Grid_FilterByBoardThenInvert_SelectsTheBoardsPanelsThenTheRest()
        {
            List<string> all = PNs("Config/Board/Panel");
            List<string> board2 = PNs("Config/Board[@ID='2']/Panel");

            Assert.Equal(all.Count, BatchFolder.Get<DataGridView>(folder.Form, "dgv").Rows.Count);
            BatchFolder.Get<ToolStripComboBox>(folder.Form, "cbBorads").SelectedItem = "2";
            Assert.Equal(board2, Selected());
            BatchFolder.Get<ToolStripButton>(folder.Form, "tsbSelect").PerformClick();
            Assert.Equal(all.Except(board2), Selected());
        }

        [Fact]
        public void PreviewSelectedLabels_DrawsOneLabelPagePerCheckedPanel()
        {
            BatchFolder.Get<ToolStripComboBox>(folder.Form, "cbBorads").SelectedItem = "1";
            var table = (DataTable)folder.Call("SelectPanelData", "0");

            using (var preview = new fmReport(table, folder.Form.DefaultLableTemplate))
            {
                List<Bitmap> pages = BatchFolder.Get<FastReport.Preview.PreviewControl>(preview, "previewControl1").Report.PreparedPages;
                Assert.Equal(PNs("Config/Board[@ID='1']/Panel").Count, pages.Count);
                Bitmap page = pages[pages.Count - 1];
                Assert.Contains(Enumerable.Range(0, page.Width), x => page.GetPixel(x, page.Height / 4).R < 128);
            }
        }

        [Fact]
        public void PreviewSavesPageImages_UploadImageCopiesEachLabelUnderItsCncCode()
        {
            BatchFolder.Get<ToolStripComboBox>(folder.Form, "cbBorads").SelectedItem = "2";
            var table = (DataTable)folder.Call("SelectPanelData", "0");
            string images = Directory.CreateDirectory(Path.Combine(folder.Work, "labels")).FullName;
            string dest = Directory.CreateDirectory(Path.Combine(folder.Work, "net")).FullName;

            using (var preview = new fmReport(table, folder.Form.DefaultLableTemplate))
            using (var user = new Timer { Interval = 300, Enabled = true })
            {
                // the user names the file in the save dialog and presses Save
                user.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.AcceptButton != null).ToList())
                    {
                        dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(images, "B001.bmp");
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                };
                var toolbar = BatchFolder.Get<FastReport.Preview.PreviewControl>(preview, "previewControl1").Controls.OfType<ToolStrip>().Single();
                ((ToolStripDropDownButton)toolbar.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "BMP图片").PerformClick();
                user.Enabled = false;
                Assert.True((bool)typeof(fmReport).GetMethod("UpLoadImage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(preview, new object[] { images, dest }));
            }

            List<string> codes = table.Rows.Cast<DataRow>().Select(r => r["CncCode"].ToString()).ToList();
            Assert.Equal(2, codes.Count);
            Assert.Equal(File.ReadAllBytes(Path.Combine(images, "B001.bmp")), File.ReadAllBytes(Path.Combine(dest, codes[0] + ".bmp")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(images, "B001.02.bmp")), File.ReadAllBytes(Path.Combine(dest, codes[1] + ".bmp")));

            // one label image fewer than rows: the upload is reported as failed
            File.Delete(Path.Combine(images, "B001.02.bmp"));
            using (var preview = new fmReport(table.Copy(), folder.Form.DefaultLableTemplate))
                Assert.False((bool)typeof(fmReport).GetMethod("UpLoadImage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(preview, new object[] { images, dest }));
        }

        [Fact]
        public void SaveLabels_DrawsEachMultiPlaceholderLineOnceFullyFilled()
        {
            var table = (DataTable)folder.Call("SelectPanelData", "1");
            string dir = Directory.CreateDirectory(Path.Combine(folder.Work, "saved")).FullName;

            // 保存标签, after its folder dialog
            AutoCreateLabelImg.CreateLabelImg.CreateLabelimg(folder.Form.DefaultLableTemplate, table, dir, folder.Form.OutPut);

            var report = AutoCreateLabelImg.LocalCacheFactoy.FromFile<DataModel.ReportModel.Report>(folder.Form.DefaultLableTemplate);
            List<DataModel.ReportModel.TextObject> lines = report.ReportPage.DataBand.TextObject.Where(t => Regex.Matches(t.Text, @"\[Table\.").Count > 1).ToList();
            Assert.Contains(lines, t => t.Text.Contains("[Table.PanelID]-[Table.SN]"));
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r["CncCode"].ToString() != ""))
            {
                using (var label = new Bitmap(Path.Combine(dir, "Lables", row["CncCode"] + ".bmp")))
                using (var expected = new Bitmap(label.Width, label.Height))
                using (Graphics g = Graphics.FromImage(expected))
                {
                    // each line as the label draws it, with every placeholder filled from the row
                    g.Clear(Color.White);
                    foreach (var t in lines)
                    {
                        string[] font = t.Font.Split(',');
                        string text = Regex.Replace(t.Text, @"\[Table\.(\w+)\]", m => row[m.Groups[1].Value].ToString());
                        g.DrawString(text, new Font(font[0], Convert.ToSingle(font[1].Trim().Replace("pt", "")), FontStyle.Bold), Brushes.Black, t.Left, t.Top);
                    }
                    foreach (var t in lines)
                    {
                        for (int y = (int)t.Top; y < Math.Min(t.Top + t.Height, label.Height); y++)
                        {
                            for (int x = (int)t.Left; x < Math.Min(t.Left + t.Width, label.Width); x++)
                            {
                                Assert.True(expected.GetPixel(x, y).ToArgb() == label.GetPixel(x, y).ToArgb(), t.Text + " at " + x + "," + y);
                            }
                        }
                    }
                }
            }
        }

        [Fact]
        public void SaveLabels_DrawsThePictureStoredInTheTemplate()
        {
            string dir = Directory.CreateDirectory(Path.Combine(folder.Work, "pictures")).FullName;
            using (var picture = new Bitmap(40, 20))
            using (var png = new MemoryStream())
            {
                Graphics.FromImage(picture).Clear(Color.Red);
                picture.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                // the template's picture box (246,136 120x60) holds the picture itself, as the designer stores it
                string template = Path.Combine(dir, "logo.frx");
                File.WriteAllText(template, File.ReadAllText(folder.Form.DefaultLableTemplate).Replace("DataColumn=\"Table.ImagePath\"", "Image=\"" + Convert.ToBase64String(png.ToArray()) + "\""));
                AutoCreateLabelImg.CreateLabelImg.CreateLabelimg(template, (DataTable)folder.Call("SelectPanelData", "1"), dir, folder.Form.OutPut);
            }
            using (var label = new Bitmap(Path.Combine(dir, "Lables", "B0010020001.bmp")))
                Assert.Equal(Color.Red.ToArgb(), label.GetPixel(300, 160).ToArgb());
        }

        // a column added in the data template dialog without a Path stays empty in the report data
        [Fact]
        public void ReportData_ColumnWithoutPathIsLeftEmpty()
        {
            string config = Path.Combine(folder.Work, "Config", "ReportDataConfig.xml");
            string text = File.ReadAllText(config);
            File.WriteAllText(config, text.Replace("</DataTable>", "<DataColumn ID=\"20\" Name=\"Note\" Caption=\"备注\" DataType=\"文本\" /></DataTable>"));
            try
            {
                var table = (DataTable)folder.Call("SelectPanelData", "1");
                Assert.Equal(PNs("Config/Board/Panel").Count, table.Rows.Count);
                Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal("", r["Note"].ToString()));
            }
            finally
            {
                File.WriteAllText(config, text);
            }
        }

        [Fact]
        public void ExcelLists_ThousandsOfRows_AllFilled()
        {
            var datas = Enumerable.Range(1, 4100).Select(i => new Model.DataModel { PiciCode = "B001", SN = i, SapName = "白18颗粒板", ColorName = "白", BaseName = "颗粒板", Thick = "18", Count = 1, UserNames = new List<string> { "客户" + i } }).ToList();
            string path = Path.Combine(folder.Work, "list.xls");
            var exports = new List<Tuple<Action, int, string>>
            {
                Tuple.Create<Action, int, string>(() => Helper.ExcelHelper.CreateMaterialList(path, datas), 4100, "白18颗粒板"),
                Tuple.Create<Action, int, string>(() => Helper.ExcelHelper.CreateUsageReport(path, datas), 4100, "白18颗粒板"),
                Tuple.Create<Action, int, string>(() => Helper.ExcelHelper.CreatePickList(path, datas, "B001"), 4102, "白 颗粒板"),
            };
            foreach (var export in exports)
            {
                export.Item1();
                using (var file = File.OpenRead(path))
                {
                    var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(file).GetSheetAt(0);
                    Assert.Equal(export.Item3, sheet.GetRow(export.Item2).GetCell(1)?.StringCellValue);
                }
            }
        }

        // the material list shows each line's base material under 基材
        [Fact]
        public void MaterialList_BaseColumnShowsTheBaseMaterial()
        {
            string path = Path.Combine(folder.Work, "materials.xls");
            Helper.ExcelHelper.CreateMaterialList(path, new List<Model.DataModel> { new Model.DataModel { PiciCode = "B001", SapName = "白", BaseName = "颗粒板", Thick = "18", Count = 2 } });
            using (var file = File.OpenRead(path))
            {
                Assert.Equal("颗粒板", new NPOI.HSSF.UserModel.HSSFWorkbook(file).GetSheetAt(0).GetRow(1).GetCell(2).StringCellValue);
            }
        }

        [Fact]
        public void OneClickUpload_ServerStoresTheBatchMaterialRows()
        {
            var table = (DataTable)folder.Call("TransData");

            using (var client = new Cynenor_DataClient(new BasicHttpBinding(), new EndpointAddress(folder.Server.BaseUrl + "Cynenor_Data.svc")))
            {
                Assert.Equal(table.Rows.Count, client.ExcelInsertBatchOrderOptimize(table));
            }
            var stored = folder.Server.Store.Table("BatchOrderOptimize").Values.Cast<Dictionary<string, string>>().ToList();
            Assert.Equal(table.Rows.Count, stored.Count);
            Assert.All(stored, r => Assert.Equal("B001", r["批次号"]));
            Assert.Equal(table.Rows.Cast<DataRow>().Sum(r => int.Parse(r["张数"].ToString())), stored.Sum(r => int.Parse(r["张数"])));
        }

        [Fact]
        public void Load_TurnsEachLeftoverIntoOne余料PanelLabelledAtItsCentre()
        {
            var original = new XmlDocument();
            original.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            List<XmlElement> lost = original.SelectNodes("Config/Board/LostPanels/LostBoard").Cast<XmlElement>().ToList();
            List<XmlElement> leftovers = folder.Form.AutoCuts.SelectNodes("Config/Board/Panel[@Name='余料']").Cast<XmlElement>().ToList();

            Assert.NotEmpty(lost);
            Assert.Equal(lost.Count, leftovers.Count);
            Assert.Empty(folder.Form.AutoCuts.SelectNodes("Config/Board/LostPanels"));
            float x = Convert.ToSingle(lost[0].GetAttribute("X")), length = Convert.ToSingle(lost[0].GetAttribute("length"));
            Assert.Equal((x + length / 2f).ToString("0.0"), leftovers[0].GetAttribute("LabelXpos"));

            typeof(ReportMain).GetMethod("DealWidthData", BindingFlags.NonPublic | BindingFlags.Static, null, Type.EmptyTypes, null).Invoke(null, null);
            var again = new XmlDocument();
            again.Load(Path.Combine(folder.Work, "data", "AutoCut.xml"));
            Assert.Equal(leftovers.Count, again.SelectNodes("Config/Board/Panel[@Name='余料']").Count);
        }
    }
}
