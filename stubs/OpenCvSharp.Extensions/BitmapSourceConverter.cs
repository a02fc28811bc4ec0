// Stand-in for OpenCvSharp's WPF converter: Mat -> BitmapSource for 8-bit images with 1, 3 or 4
// channels (BGR order).
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace OpenCvSharp.Extensions
{
    public static class BitmapSourceConverter
    {
        public static BitmapSource ToBitmapSource(this Mat src)
        {
            if (src == null)
                throw new ArgumentNullException(nameof(src));
            // OpenCvSharp also converts 16-bit and float images. This stub accepts 8-bit images
            // only.
            if (src.Depth() != MatType.CV_8U)
                throw new ArgumentException("只支持8位图像");
            PixelFormat pf;
            switch (src.Channels())
            {
                case 1: pf = PixelFormats.Gray8; break;
                case 3: pf = PixelFormats.Bgr24; break;
                case 4: pf = PixelFormats.Bgra32; break;
                default: throw new ArgumentException("不支持的通道数: " + src.Channels());
            }
            Mat cont = src.IsContinuous() ? src : src.Clone();
            int stride = cont.Cols * cont.Channels();
            BitmapSource bs = BitmapSource.Create(cont.Cols, cont.Rows, 96, 96, pf, null,
                cont.Data, stride * cont.Rows, stride);
            bs.Freeze();
            return bs;
        }
    }
}
