/*
 * Converts GDI+ bitmaps into WPF image sources and writes resized or recompressed copies of image
 * files. One path re-encodes a file as JPEG at a chosen quality. Another letterboxes an image into
 * a fixed canvas filled with a background colour and saves it in the source's format. A third
 * rescales images whose longer side falls outside 800–1500 pixels and saves them as PNG through
 * SaveQuality, which finds the encoder with GetEncoder. The file-based methods load their source
 * with Image.FromFile.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Brushes = System.Drawing.Brushes;
using Color = System.Drawing.Color;
using Encoder = System.Drawing.Imaging.Encoder;
using Image = System.Drawing.Image;
using Point = System.Windows.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;

namespace JallaNex.Helper;

public class ImageWork
{
    /// <summary>
    /// Win32 GDI call used to free the HBITMAP created by GetHbitmap.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("gdi32")]
    private static extern int DeleteObject(IntPtr o);

    public static BitmapSource getBitMapSourceFromBitmap(Bitmap bitmap)
    {
        // GetHbitmap allocates a GDI bitmap that the garbage collector does not track, so it is
        // freed explicitly below.
        var ptr = bitmap.GetHbitmap();

        var bitmapSource = Imaging.CreateBitmapSourceFromHBitmap(
            ptr,
            IntPtr.Zero,
            Int32Rect.Empty,
            BitmapSizeOptions.FromEmptyOptions());

        // CreateBitmapSourceFromHBitmap has already copied the pixels, so deleting the handle
        // leaves the returned source intact.
        DeleteObject(ptr);

        return bitmapSource;
    }


    public static BitmapImage BitmapToBitmapImage(Bitmap bitmap)
    {
        using (var ms = new MemoryStream())
        {
            // save the Image into the memory Stream
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);

            // Rewound after Save so the decoder reads the stream from the beginning.
            ms.Position = 0;

            // create new BitmapImage
            var bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            // OnLoad makes EndInit decode the whole image at once, so the MemoryStream can be
            // disposed when the using block ends; Freeze then lets the image be used on other
            // threads.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.StreamSource = ms;
            bitmapImage.EndInit();
            bitmapImage.Freeze();
            return bitmapImage;
        }
    }


    /// <summary>
    ///     无失真压缩图片
    /// </summary>
    /// <param name="sFile">原图片</param>
    /// <param name="outPath">压缩后保存图片</param>
    /// <param name="flag">压缩质量（1-100）</param>
    /// <returns></returns>
    public static bool GetPicThumbnail(string sFile, string outPath, int flag)
    {
        // The image is re-encoded with the JPEG encoder, using Encoder.Quality equal to flag
        // (1-100, lower gives a smaller file). The source's RawFormat is used only when no encoder
        // reports the FormatDescription "JPEG".
        var iSource = Image.FromFile(sFile);
        var format = iSource.RawFormat;
        var ep = new System.Drawing.Imaging.EncoderParameters();
        var qy = new long[1];
        qy[0] = flag; //设置压缩的比例1-100
        var eParam = new System.Drawing.Imaging.EncoderParameter(Encoder.Quality, qy);
        ep.Param[0] = eParam;
        try
        {
            var arrayICI = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders(); //获得包含有关内置图像编码解码器的信息的ImageCodecInfo 对象。
            System.Drawing.Imaging.ImageCodecInfo jpegICIinfo = null;
            for (var x = 0; x < arrayICI.Length; x++)
                if (arrayICI[x].FormatDescription.Equals("JPEG"))
                {
                    jpegICIinfo = arrayICI[x];
                    break;
                }

            if (jpegICIinfo != null)
                iSource.Save(outPath, jpegICIinfo, ep); //outPath是压缩后的新路径
            else
                iSource.Save(outPath, format);
            // Save failures are reported as false; a failing Image.FromFile occurs before the try
            // block and throws to the caller.
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            iSource.Dispose();
            iSource.Dispose();
        }
    }

    public static void MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height,
        string byColor)
    {
        var imgurl = Image.FromFile(originalImagePath);

        //宽最大为 width
        //高最大为 height
        var t_width = width;
        var t_height = height;
        //截取  从原图 0,0开始的大小为 width1,height1 w/h = width/height
        //w = width1
        //h = w*height/width
        var w = 0;
        var h = 0;
        //原图绘制的区域
        var resized_width = imgurl.Width; //被绘制的区域高度
        var resized_height = imgurl.Height;

        //绘制到width,height的位置 start_x startd_y
        var srcX = 0;
        var srcY = 0;
        //绘制大小
        var destWidth = t_width;
        var destHeight = t_height;
        //绘制到位置
        double resizeRate = 0;
        // resizeRate is the factor that shrinks the longer side to its limit: width is used for
        // landscape or square images, height for portrait ones. A 1200x600 source on a 300x300
        // canvas gives 1200/300 = 4, so it is drawn at 300x150.
        if (imgurl.Width >= imgurl.Height)
            resizeRate = (double)imgurl.Width / width;
        else
            resizeRate = (double)imgurl.Height / height;
        /*截取  从原图 0,0开始的大小为 原图宽，原图高
         .原图高x原图宽  宽最大为 width  高最大为 height*/
        if (resized_width <= width && resized_height <= height)
        {
            // An image already within both limits keeps its own size and is centred; 100x50 on a
            // 300x300 canvas lands at (100,125).
            destWidth = imgurl.Width;
            destHeight = imgurl.Height;
            srcX = Convert.ToInt32((t_width - resized_width) / 2.0);
            srcY = Convert.ToInt32((t_height - resized_height) / 2.0);
        }
        else
        {
            destWidth = Convert.ToInt32(imgurl.Width / resizeRate);
            destHeight = Convert.ToInt32(imgurl.Height / resizeRate);
            // The offsets centre the scaled image on the canvas; for the 300x150 case srcY is
            // (300-150)/2 = 75 and srcX is 0.
            srcY = Convert.ToInt32((height - destHeight) / 2.0);
            srcX = Convert.ToInt32((width - destWidth) / 2.0);
        }


        // The canvas is always width x height; any area the image leaves uncovered keeps the
        // byColor background, which ColorTranslator.FromHtml parses from text such as "#FFFFFF".
        var newImage = new Bitmap(t_width, t_height); //创建新画布
        var gImg = Graphics.FromImage(newImage);
        //高质量插值法
        gImg.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
        gImg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

        //清空画布
        gImg.Clear(ColorTranslator.FromHtml(byColor));
        //绘制到W,Y H,H指定位置
        gImg.DrawImage(imgurl, new Rectangle(srcX, srcY, destWidth, destHeight),
            new Rectangle(w, h, resized_width, resized_height), GraphicsUnit.Pixel);

        try
        {
            // The output format follows the source file's extension, not thumbnailPath's; other
            // extensions, such as ".jpeg", match no case and nothing is written.
            switch (Path.GetExtension(originalImagePath).ToLower())
            {
                case ".gif":
                    newImage.Save(thumbnailPath, System.Drawing.Imaging.ImageFormat.Gif);
                    break;
                case ".jpg":
                    newImage.Save(thumbnailPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    break;
                case ".bmp":
                    newImage.Save(thumbnailPath, System.Drawing.Imaging.ImageFormat.Bmp);
                    break;
                case ".png":
                    newImage.Save(thumbnailPath, System.Drawing.Imaging.ImageFormat.Png);
                    break;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
            // The source, canvas and Graphics are released whether or not the save succeeded.
            imgurl.Dispose();
            newImage.Dispose();
            gImg.Dispose();
        }
    }

    /// <summary>
    ///     将图片缩放到 800-1500像素之间
    /// </summary>
    /// <param name="originalImagePath"></param>
    /// <param name="thumbnailPath"></param>
    /// <returns></returns>
    public static string MakeThumbnail2_To1000(string originalImagePath, string thumbnailPath)
    {
        var tmStr = originalImagePath;
        // using var keeps the source file open until the method returns, after drawing and saving.
        using var imgurl = Image.FromFile(originalImagePath);

        var destWidth = imgurl.Width;
        var destHeight = imgurl.Height;
        /*当原图的最大边大于1500时,压缩到1500 或者其最大边小于800时,放大到800*/
        if ((destHeight < 800 && destWidth < 800) || destWidth > 1500 || destHeight > 1500)
        {
            int w, h;
            // per is the aspect ratio: the longer side is set to the target and the other follows
            // it. 3000x2000 gives per 1.5, w = 1500 and h = 1000; 400x600 gives per 0.667, h = 800
            // and w = 533.
            var per = destWidth * 1.0 / destHeight;
            if (destHeight < 800 && destWidth < 800)
            {
                w = per > 1 ? 800 : Convert.ToInt32(800 * per);
                h = per < 1 ? 800 : Convert.ToInt32(800 / per);
            }
            else
            {
                w = per > 1 ? 1500 : Convert.ToInt32(1500 * per);
                h = per < 1 ? 1500 : Convert.ToInt32(1500 / per);
            }

            int x = 0, y = 0;

//新建一个bmp图片
            var bitmap = new Bitmap(w, h);
//新建一个画板
            var g = Graphics.FromImage(bitmap);
//设置高质量插值法
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
//设置高质量,低速度呈现平滑程度
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
//清空画布并以透明背景色填充
            g.Clear(Color.Transparent);
//在指定位置并且按指定大小绘制原图片的指定部分
            g.DrawImage(imgurl, new Rectangle(0, 0, w, h), new Rectangle(x, y, destWidth, destHeight),
                GraphicsUnit.Pixel);
            // tmStr changes to thumbnailPath only if saving succeeds, so on failure the caller
            // gets the original path back.
            if (SaveQuality(bitmap, thumbnailPath)) tmStr = thumbnailPath;
        }

        return tmStr;
    }

    public static bool SaveQuality(Bitmap map, string savePath)
    {
        try
        {
            // The output is written as PNG whatever extension savePath has, with an
            // Encoder.Quality parameter of 0 passed to the encoder.
            map.Save(savePath, GetEncoder(System.Drawing.Imaging.ImageFormat.Png),
                new System.Drawing.Imaging.EncoderParameters(1)
                {
                    Param =
                    {
                        [0] = new System.Drawing.Imaging.EncoderParameter(Encoder.Quality, 0L)
                    }
                });
            return true;
        }
        catch (Exception)
        {
        }

        // Any exception from Save, including one caused by a null encoder, ends here as false.
        return false;
    }

    private static System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
    {
        // Encoders are matched by FormatID against the format's Guid; null is returned when none
        // matches.
        var Encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
        foreach (var codec in Encoders)
            if (codec.FormatID == format.Guid)
                return codec;
        return null;
    }
}
