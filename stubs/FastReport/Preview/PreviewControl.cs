using System;
using System.Drawing;
using System.Windows.Forms;
using FastReport.Export.Image;
using FastReport.Utils;

namespace FastReport.Preview
{
    /// <summary>
    /// Stand-in for FastReport's preview control: shows the report's prepared pages one under
    /// another, PageOffset from the edges, prints them, and its toolbar's 保存 saves them as
    /// images through ImageExport.
    /// </summary>
    public class PreviewControl : UserControl
    {
        private Report report;
        private readonly Panel pages = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

        public PreviewControl()
        {
            ToolStrip toolbar = new ToolStrip();
            ToolStripDropDownButton save = new ToolStripDropDownButton("保存");
            foreach (ImageExportFormat format in Enum.GetValues(typeof(ImageExportFormat)))
            {
                save.DropDownItems.Add(format.ToString().ToUpper() + "图片", null, (s, e) => SaveImages(format));
            }
            pages.Paint += pages_Paint;
            Controls.Add(pages);
            toolbar.Items.Add(save);
            Controls.Add(toolbar);
        }

        public Point PageOffset { get; set; } = new Point(10, 10);

        /// <summary>
        /// This stub stores the style but never reads it. FastReport's preview restyles its toolbar
        /// from it.
        /// </summary>
        public UIStyle UIStyle { get; set; }

        public Report Report
        {
            get { return report; }
            set
            {
                report = value;
                int width = 0, height = PageOffset.Y;
                if (report != null)
                {
                    foreach (Bitmap page in report.PreparedPages)
                    {
                        width = System.Math.Max(width, page.Width);
                        height += page.Height + PageOffset.Y;
                    }
                }
                pages.AutoScrollMinSize = new Size(width + PageOffset.X * 2, height);
                pages.Invalidate();
            }
        }

        public void Print()
        {
            if (report != null)
            {
                report.Print();
            }
        }

        /// <summary>
        /// One image per page: the chosen name, then name.02, name.03 ...
        /// </summary>
        private void SaveImages(ImageExportFormat format)
        {
            if (report != null)
            {
                ImageExport export = new ImageExport { ImageFormat = format };
                export.SetReport(report);
                export.ShowDialog();
            }
        }

        private void pages_Paint(object sender, PaintEventArgs e)
        {
            if (report == null)
            {
                return;
            }
            int top = PageOffset.Y + pages.AutoScrollPosition.Y;
            foreach (Bitmap page in report.PreparedPages)
            {
                e.Graphics.DrawImage(page, PageOffset.X + pages.AutoScrollPosition.X, top, page.Width, page.Height);
                e.Graphics.DrawRectangle(Pens.Gray, PageOffset.X + pages.AutoScrollPosition.X, top, page.Width, page.Height);
                top += page.Height + PageOffset.Y;
            }
        }
    }
}
