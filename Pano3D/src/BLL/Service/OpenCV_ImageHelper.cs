using OpenCvSharp;

namespace Pano3D.BLL.Service
{
    /// <summary>
    /// OpenCV 图片调色
    /// </summary>
    public class OpenCV_ImageHelper
    {
        /// <summary>
        /// 在HSV空间调整明度通道的对比度和亮度
        /// </summary>
        /// <param name="optMat">原图(BGR)</param>
        /// <param name="threshold">对比度 -100到100</param>
        /// <param name="lightness">亮度 -100到100</param>
        public static Mat HSV(Mat optMat, float threshold, float lightness)
        {
            Mat hsv = new Mat();
            Cv2.CvtColor(optMat, hsv, ColorConversionCodes.BGR2HSV);
            Mat[] chs = Cv2.Split(hsv);
            //V = V * 对比度系数 + 亮度
            chs[2].ConvertTo(chs[2], -1, (threshold + 100) / 100d, lightness);
            Cv2.Merge(chs, hsv);
            Mat dst = new Mat();
            Cv2.CvtColor(hsv, dst, ColorConversionCodes.HSV2BGR);
            // Merge has already copied the channels into hsv, so the split planes can be freed.
            hsv.Dispose();
            foreach (var item in chs)
            {
                item.Dispose();
            }
            return dst;
        }

        /// <summary>
        /// 给图片叠加色调（黄色、紫色、蓝色）
        /// </summary>
        public static Mat Set_AddColorImage(Mat optMat, string color)
        {
            Scalar scal;
            switch (color)
            {
                case "黄色":
                    scal = new Scalar(0, 215, 255);
                    break;
                case "紫色":
                    scal = new Scalar(200, 40, 150);
                    break;
                case "蓝色":
                    scal = new Scalar(230, 120, 20);
                    break;
                default:
                    // An unknown colour returns a clone, so the result can always be disposed
                    // without touching the input.
                    return optMat.Clone();
            }
            Mat colorMat = new Mat(optMat.Rows, optMat.Cols, optMat.Type(), scal);
            Mat dst = new Mat();
            // Blends 80% of the image with 20% of the tint. colorMat shares the source size and
            // type, as AddWeighted requires.
            Cv2.AddWeighted(optMat, 0.8, colorMat, 0.2, 0, dst);
            colorMat.Dispose();
            return dst;
        }
    }
}
