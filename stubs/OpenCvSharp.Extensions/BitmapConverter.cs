// Stand-in for OpenCvSharp.Extensions.BitmapConverter: Mat <-> System.Drawing.Bitmap for 8-bit
// images with 1, 3 or 4 channels (BGR order on both sides), row by row through LockBits.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        public static Mat ToMat(this Bitmap src)
        {
            if (src == null)
                throw new ArgumentNullException(nameof(src));
            int w = src.Width, h = src.Height;
            PixelFormat pf = src.PixelFormat;
            MatType type;
            PixelFormat lockFormat;
            switch (pf)
            {
                case PixelFormat.Format8bppIndexed:
                    type = MatType.CV_8UC1;
                    lockFormat = pf;
                    break;
                case PixelFormat.Format24bppRgb:
                    type = MatType.CV_8UC3;
                    lockFormat = pf;
                    break;
                // Any other pixel format is read as 32bpp ARGB and gives four channels.
                // OpenCvSharp throws for formats it does not support.
                default:
                    type = MatType.CV_8UC4;
                    lockFormat = PixelFormat.Format32bppArgb;
                    break;
            }
            Mat dst = new Mat(h, w, type);
            BitmapData bd = src.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, lockFormat);
            try
            {
                int rowBytes = w * type.Channels;
                byte[] row = new byte[rowBytes];
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(IntPtr.Add(bd.Scan0, y * bd.Stride), row, 0, rowBytes);
                    Marshal.Copy(row, 0, dst.Ptr(y), rowBytes);
                }
            }
            finally
            {
                src.UnlockBits(bd);
            }
            return dst;
        }

        public static Bitmap ToBitmap(this Mat src)
        {
            if (src == null)
                throw new ArgumentNullException(nameof(src));
            int channels = src.Channels();
            PixelFormat pf;
            switch (channels)
            {
                case 1: pf = PixelFormat.Format8bppIndexed; break;
                case 3: pf = PixelFormat.Format24bppRgb; break;
                case 4: pf = PixelFormat.Format32bppArgb; break;
                default: throw new ArgumentException("不支持的通道数: " + channels);
            }
            if (src.Depth() != MatType.CV_8U)
                throw new ArgumentException("只支持8位图像");
            int w = src.Cols, h = src.Rows;
            Bitmap dst = new Bitmap(w, h, pf);
            if (channels == 1)
            {
                ColorPalette pal = dst.Palette;
                for (int i = 0; i < 256; i++)
                    pal.Entries[i] = Color.FromArgb(i, i, i);
                dst.Palette = pal;
            }
            BitmapData bd = dst.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, pf);
            try
            {
                int rowBytes = w * channels;
                byte[] row = new byte[rowBytes];
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(src.Ptr(y), row, 0, rowBytes);
                    Marshal.Copy(row, 0, IntPtr.Add(bd.Scan0, y * bd.Stride), rowBytes);
                }
            }
            finally
            {
                dst.UnlockBits(bd);
            }
            return dst;
        }
    }
}
