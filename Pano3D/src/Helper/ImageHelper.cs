/*
 * Draws a watermark image onto a picture using bicubic scaling. The file-based AddWater scales the
 * mark to 150 pixels per 1200 of picture width, keeping its aspect ratio. It then asks GetLocation
 * for the top-left corner from a position code, draws the mark and saves the result. The
 * bitmap-based AddWater draws at a rectangle the caller gives and returns a new copy.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Drawing;
using System.Drawing.Imaging;

namespace Pano3D.Helper
{
    public class ImageHelper
    {
        /// <summary>
        /// 添加水印
        /// </summary>
        /// <param name="imagePath">图片路径</param>
        /// <param name="savePath">保存图片的路径</param>
        /// <param name="waterpath">水印的文件名</param>
        /// <param name="location">图片添加的位置由左T中 右三方向组合(必填)</param>
        public static void AddWater(string imagePath, string savePath, string waterpath, string location)
        {
            bool haveWaterImg = true;
            // A missing watermark only produces a warning, and the picture is still loaded and
            // saved to savePath unchanged.
            if (!File.Exists(waterpath))
            {
                haveWaterImg = false;
                System.Windows.Forms.MessageBox.Show(waterpath + "不存在水印图片");
            }
            System.Drawing.Image image = System.Drawing.Image.FromFile(imagePath);
            if (haveWaterImg)
            {
                System.Drawing.Image waterimage = System.Drawing.Image.FromFile(waterpath);
                float width = image.Width;
                // For example, a 2400-pixel-wide picture gives w = 2400 / 1200 * 150 = 300. A
                // 200x100 watermark then gets height 300 * 100 / 200 = 150 by integer arithmetic.
                int w = Convert.ToInt32((float)width / 1200 * 150);
                Graphics g = Graphics.FromImage(image);
                // The position is computed from the scaled watermark size.
                ArrayList xy = GetLocation(location, image, w, (w * waterimage.Height / waterimage.Width));
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                // The coordinates are boxed floats that hold whole numbers, so their text parses
                // as int.
                g.DrawImage(waterimage, new System.Drawing.Rectangle(int.Parse(xy[0].ToString()), int.Parse(xy[1].ToString()), w, (w * waterimage.Height / waterimage.Width)));
                waterimage.Dispose();
                g.Dispose();
                EncoderParameter p;
                EncoderParameters ps;

                p = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)100);
                ps = new System.Drawing.Imaging.EncoderParameters(1);
                ps.Param[0] = p;

            }
            image.Save(savePath);
            image.Dispose();
        }
        /// <summary>
        /// 添加水印
        /// </summary>
        public static System.Drawing.Bitmap AddWater(System.Drawing.Bitmap bitmap, System.Drawing.Bitmap logoimg, int x, int y, int width, int height)
        {
            Image b = bitmap;
            Image test = logoimg;
            //创建一个Graphics
            Graphics g = Graphics.FromImage(b);

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            System.Drawing.Rectangle rectangle = new Rectangle(x, y, width, height);
            g.DrawImage(test, rectangle);
            g.Save();
            g.Dispose();
            test.Dispose();
            // The Bitmap constructor copies the pixels into an independent bitmap, which is what
            // allows b to be disposed on the next line.
            System.Drawing.Bitmap img = new Bitmap(b);
            b.Dispose();
            return img;
        }

        private System.Drawing.Imaging.ImageCodecInfo GetCodecInfo(string mimeType)
        {
            System.Drawing.Imaging.ImageCodecInfo[] CodecInfo = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo ici in CodecInfo)
            {
                // The MIME type is matched by exact string compare, and a failed match returns
                // null.
                if (ici.MimeType == mimeType) return ici;
            }
            return null;
        }
        /// <summary>
        /// 设置图片添加的位置
        /// </summary>
        private static ArrayList GetLocation(string location, System.Drawing.Image img, int width, int height)
        {
            // Callers read xy[0] and xy[1] as the corner. Both values start at 10 pixels, and each
            // position code overrides x, y or both.
            ArrayList xy = new ArrayList();
            float x = 10;
            float y = 10;
            if (location == "LT")
            {
                xy.Add(x);
                xy.Add(y);
            }
            else if (location == "T")
            {
                x = img.Width / 2 - width / 2;
                xy.Add(x);
                xy.Add(y);
            }
            else if (location == "RT")
            {
                // This subtracts the watermark width from the image width.
                x = img.Width - width;
            }
            else if (location == "LC")
            {
                y = img.Height / 2;
            }
            else if (location == "C")
            {
                // For example, a 2400x1200 picture with a 300-wide mark gives x = 1200 - 150 =
                // 1050 and y = 600.
                x = img.Width / 2 - width / 2;
                y = img.Height / 2;
            }
            else if (location == "RC")
            {
                x = img.Width - width;
                y = img.Height / 2;
            }
            else if (location == "LB")
            {
                y = img.Height - width - 5;
            }
            else if (location == "B")
            {
                x = img.Width / 2 - width / 2;
                y = img.Height - width - 5;
            }
            else
            {
                x = img.Width - width;
                y = img.Height - width - 5;
            }
            xy.Add(x);
            xy.Add(y);
            return xy;
        }
        
      
    }
}
