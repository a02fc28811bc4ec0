/*
 * Holds one lighting layer's settings and loads its image from ImgPath into an OpenCV Mat as
 * 3-channel color. GetMat loads the image on first use and then returns the cached Mat. ResetMat
 * reloads from disk and replaces the cache. GetBitmapSource converts the current Mat for WPF
 * display.
 */
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using OpenCvSharp;
using OpenCvSharp.Extensions;

namespace Pano3D.MainMenuInfo.PicRender
{
    public class DengGuang
    {
        public int Id { get; set; }

        /// <summary>
        /// 效果图/全景图
        /// </summary>
        public int ImgType { get; set; }

        public int SortId { get; set; }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImgPath { get; set; }

        /// <summary>
        /// 灯光亮度
        /// </summary>
        public double Brightness { get; set; }

        /// <summary>
        /// 动画时间
        /// </summary>
        public double DurationTime { get; set; }

        /// <summary>
        /// 灯光Mat 临时变量
        /// </summary>
        Mat mat { get; set; }

        public Mat GetMat()
        {
            if (mat == null)
            {
                ResetMat();
            }
            return mat;
        }
        public Mat ResetMat()
        {
            // A change to ImgPath takes effect only after ResetMat, because GetMat keeps returning
            // the earlier Mat.
            mat = new Mat(ImgPath, ImreadModes.Color);
            return mat;
        }

        /// <summary>
        /// bitmap原图
        /// </summary>
        public System.Windows.Media.Imaging.BitmapSource GetBitmapSource()
        {
            BitmapSource disBit = GetMat().ToBitmapSource();
            return disBit;
        }
    }
}
