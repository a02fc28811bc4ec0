using System.Drawing;
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport.Preview
{
    /// <summary>
    /// Stand-in for FastReport's preview control: shows the report's prepared pages one under
    /// another, PageOffset from the edges, and prints them.
    /// </summary>
    public class PreviewControl : UserControl
    {
        private Report report;

        public PreviewControl()
        {
            AutoScroll = true;
            DoubleBuffered = true;
        }

        public Point PageOffset { get; set; } = new Point(10, 10);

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
                AutoScrollMinSize = new Size(width + PageOffset.X * 2, height);
                Invalidate();
            }
        }

        public void Print()
        {
            if (report != null)
            {
                report.Print();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (report == null)
            {
                return;
            }
            int top = PageOffset.Y + AutoScrollPosition.Y;
            foreach (Bitmap page in report.PreparedPages)
            {
                e.Graphics.DrawImage(page, PageOffset.X + AutoScrollPosition.X, top, page.Width, page.Height);
                e.Graphics.DrawRectangle(Pens.Gray, PageOffset.X + AutoScrollPosition.X, top, page.Width, page.Height);
                top += page.Height + PageOffset.Y;
            }
        }
    }
}
