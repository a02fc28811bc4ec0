// Stand-in for autocut\VelbeNex.exe, the cut optimiser's program, started in the autocut folder after an
// optimisation: reads the layout data\AutoCut.xml (written by the cutplan stand-in), draws every sheet with its
// boards as data\layout\<Board ID>.png (the previews the NC export and the label tools copy) and lists the sheets.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml;

namespace VelbeNex
{
    internal static class Program
    {
        private const float Scale = 0.2f;

        private static int Main()
        {
            string layout = Path.Combine(Environment.CurrentDirectory, "data", "AutoCut.xml");
            if (!File.Exists(layout))
            {
                Console.WriteLine("未找到排版数据 " + layout);
                return 1;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(layout);
            string folder = Path.Combine(Environment.CurrentDirectory, "data", "layout");
            Directory.CreateDirectory(folder);
            foreach (XmlElement board in doc.DocumentElement.SelectNodes("Board"))
            {
                float length = Number(board, "length"), width = Number(board, "width");
                using (Bitmap bmp = new Bitmap((int)(length * Scale) + 1, (int)(width * Scale) + 1))
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 9))
                {
                    g.Clear(Color.White);
                    g.DrawRectangle(Pens.Black, 0, 0, length * Scale, width * Scale);
                    foreach (XmlElement panel in board.SelectNodes("Panel"))
                    {
                        RectangleF r = new RectangleF(Number(panel, "X") * Scale, Number(panel, "Y") * Scale,
                            Number(panel, "Length0") * Scale, Number(panel, "Width0") * Scale);
                        g.FillRectangle(Brushes.BurlyWood, r);
                        g.DrawRectangle(Pens.SaddleBrown, r.X, r.Y, r.Width, r.Height);
                        g.DrawString(panel.GetAttribute("Name"), font, Brushes.Black, r);
                    }
                    bmp.Save(Path.Combine(folder, board.GetAttribute("ID") + ".png"), ImageFormat.Png);
                }
                Console.WriteLine("板材 {0} {1} {2}x{3} 利用率 {4}", board.GetAttribute("ID"), board.GetAttribute("basename"),
                    length, width, board.GetAttribute("UseRate"));
            }
            return 0;
        }

        private static float Number(XmlElement e, string name)
        {
            float v;
            float.TryParse(e.GetAttribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
            return v;
        }
    }
}
