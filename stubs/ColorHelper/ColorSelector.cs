// Stands in for the ColorHelper.ColorSelector palette control that WallPropertyForm places on its
// form (not part of this repository). A grid of colour cells: a click sets SelectedColor and
// paints it onto paintControl.BackColor.
using System.Drawing;
using System.Windows.Forms;

namespace ColorHelper
{
    public class ColorSelector : Control
    {
        private static readonly Color[] m_colors = {
            Color.Black, Color.DimGray, Color.Gray, Color.DarkGray, Color.Silver, Color.LightGray, Color.Gainsboro, Color.White,
            Color.DarkRed, Color.Red, Color.OrangeRed, Color.Orange, Color.Gold, Color.Yellow, Color.YellowGreen, Color.Green,
            Color.DarkGreen, Color.Teal, Color.DarkCyan, Color.Cyan, Color.SkyBlue, Color.Blue, Color.DarkBlue, Color.Navy,
            Color.Purple, Color.Magenta, Color.Pink, Color.Brown, Color.Chocolate, Color.Tan, Color.Beige, Color.FromArgb(221, 226, 230) };
        private const int m_cols = 8;

        public Color SelectedColor { get; set; }
        public Color DefaultColor { get; set; }
        public Control paintControl { get; set; }

        public ColorSelector()
        {
            DoubleBuffered = true;
        }

        private Rectangle cellRect(int i)
        {
            int w = Width / m_cols;
            int h = Height / ((m_colors.Length + m_cols - 1) / m_cols);
            return new Rectangle((i % m_cols) * w, (i / m_cols) * h, w - 1, h - 1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int i = 0; i < m_colors.Length; i++)
            {
                using (SolidBrush br = new SolidBrush(m_colors[i]))
                    e.Graphics.FillRectangle(br, cellRect(i));
                if (m_colors[i] == SelectedColor)
                    e.Graphics.DrawRectangle(Pens.Red, cellRect(i));
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            for (int i = 0; i < m_colors.Length; i++)
            {
                if (cellRect(i).Contains(e.Location))
                {
                    SelectedColor = m_colors[i];
                    if (paintControl != null)
                        paintControl.BackColor = SelectedColor;
                    Invalidate();
                }
            }
            base.OnMouseClick(e);
        }
    }
}
