using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastReport.Data;
using FastReport.Preview;

namespace FastReport
{
    /// <summary>
    /// Stand-in for FastReport's Report. It loads the .frx subset that DataModel.ReportModel reads,
    /// binds the registered tables, and prepares pages by drawing the data band once per row with
    /// AutoCreateLabelImg's label drawing, stacking the bands down each page.
    /// </summary>
    public class Report
    {
        // AutoCreateLabelImg names each band image from these columns, so a table without them gets them empty.
        private static readonly string[] BandColumns = { "PiciCode", "PanelThickness", "PanelLength", "PanelWidth", "PanelID", "ID", "PanelColorName", "PanelBaseName", "OrderCode", "SN" };

        private DataModel.ReportModel.Report template;
        private readonly List<DataComponentBase> dataSources = new List<DataComponentBase>();

        public string FileName { get; private set; }

        public List<Bitmap> PreparedPages { get; } = new List<Bitmap>();

        public PreviewControl Preview { get; set; }

        public void Load(string fileName)
        {
            FileName = fileName;
            template = AutoCreateLabelImg.LocalCacheFactoy.FromFile<DataModel.ReportModel.Report>(fileName);
            if (template == null || template.ReportPage == null || template.ReportPage.DataBand == null)
            {
                throw new FileLoadException("报表模板格式不正确", fileName);
            }
        }

        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
            {
                dataSources.RemoveAll(d => d.Name == table.TableName);
                dataSources.Add(new DataComponentBase { Name = table.TableName, Table = table });
            }
        }

        public DataComponentBase GetDataSource(string name)
        {
            return dataSources.FirstOrDefault(d => d.Name == name);
        }

        /// <summary>
        /// Draws the pages. The band takes the enabled source named by the band or the template's
        /// table source, else the first enabled one; with none enabled nothing is printed.
        /// </summary>
        public bool Prepare()
        {
            PreparedPages.Clear();
            var band = template.ReportPage.DataBand;
            var source = template.Dictionary?.MsSqlDataConnection?.TableDataSource;
            var names = new[] { band.DataSource, source?.Name, source?.TableName, source?.Alias };
            var enabled = dataSources.Where(d => d.Enabled).ToList();
            var data = enabled.FirstOrDefault(d => names.Contains(d.Name)) ?? enabled.FirstOrDefault();
            if (data == null || data.Table.Rows.Count == 0)
            {
                return false;
            }
            // FastReport keeps paper sizes in millimetres and objects in screen pixels (96 dpi).
            int pageWidth = (int)Math.Round(ToDouble(template.ReportPage.PaperWidth, 210) * 96 / 25.4);
            int pageHeight = (int)Math.Round(ToDouble(template.ReportPage.PaperHeight, 297) * 96 / 25.4);
            Bitmap page = null;
            Graphics graphics = null;
            int top = 0;
            for (int i = 0; i < data.Table.Rows.Count; i++)
            {
                using (Bitmap bandImage = DrawBand(data.Table, i))
                {
                    if (page == null || top + bandImage.Height > pageHeight)
                    {
                        graphics?.Dispose();
                        page = new Bitmap(Math.Max(pageWidth, bandImage.Width), Math.Max(pageHeight, bandImage.Height));
                        graphics = Graphics.FromImage(page);
                        graphics.Clear(Color.White);
                        PreparedPages.Add(page);
                        top = 0;
                    }
                    graphics.DrawImage(bandImage, 0, top, bandImage.Width, bandImage.Height);
                    top += bandImage.Height;
                }
            }
            graphics?.Dispose();
            return PreparedPages.Count > 0;
        }

        /// <summary>
        /// One band image for row i, drawn by AutoCreateLabelImg into a scratch folder and read back.
        /// </summary>
        private Bitmap DrawBand(DataTable table, int i)
        {
            string dir = Path.Combine(Path.GetTempPath(), "FastReport" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                DataTable one = table.Clone();
                one.ImportRow(table.Rows[i]);
                foreach (string column in BandColumns.Where(c => !one.Columns.Contains(c)))
                {
                    one.Columns.Add(column);
                }
                AutoCreateLabelImg.CreateLabelImg.CreateLabelimg2(FileName, one, Path.Combine(dir, "band"), "3");
                // Opened by name through GDI+, which also finds a file whose name kept the backslash.
                string file = Directory.GetFiles(dir, "*.bmp", SearchOption.AllDirectories).First();
                using (Bitmap bitmap = new Bitmap(file))
                {
                    return new Bitmap(bitmap);
                }
            }
            finally
            {
                try
                {
                    Directory.Delete(dir, true);
                }
                catch (IOException)
                {
                }
            }
        }

        public void ShowPrepared()
        {
            if (Preview != null)
            {
                Preview.Report = this;
                return;
            }
            using (Form form = new Form { Text = "预览", Width = 900, Height = 700 })
            {
                form.Controls.Add(new PreviewControl { Dock = DockStyle.Fill, Report = this });
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Prints the prepared pages (preparing them first) on the default printer.
        /// </summary>
        public void Print()
        {
            if (PreparedPages.Count == 0 && !Prepare())
            {
                return;
            }
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show("未安装打印机！");
                return;
            }
            int index = 0;
            using (PrintDocument document = new PrintDocument { DocumentName = Path.GetFileNameWithoutExtension(FileName) })
            {
                document.PrintPage += (s, e) =>
                {
                    e.Graphics.DrawImage(PreparedPages[index], 0, 0);
                    index++;
                    e.HasMorePages = index < PreparedPages.Count;
                };
                document.Print();
            }
        }

        /// <summary>
        /// Plain designer: the template text in an editor, saved back to the .frx on 保存.
        /// </summary>
        public void Design()
        {
            using (Form form = new Form { Text = "标签设计 - " + Path.GetFileName(FileName), Width = 800, Height = 560 })
            {
                TextBox text = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = File.ReadAllText(FileName) };
                Button save = new Button { Text = "保存", Dock = DockStyle.Bottom };
                save.Click += (s, e) =>
                {
                    File.WriteAllText(FileName, text.Text);
                    Load(FileName);
                    form.DialogResult = DialogResult.OK;
                };
                form.Controls.Add(text);
                form.Controls.Add(save);
                form.ShowDialog();
            }
        }

        private static double ToDouble(string value, double defaultValue)
        {
            double result;
            return double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }
    }
}
