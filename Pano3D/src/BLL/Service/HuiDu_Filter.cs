namespace Pano3D.BLL.Service
{
    /// <summary>
    /// 灰度
    /// </summary>
    public class HuiDu_Filter : ICalRGB
    {
        public void Cal_RGB(ref int R, ref int G, ref int B)
        {
            // Integer luma with weights scaled by 1000; pure red (255,0,0) gives 76.
            int gray = (R * 299 + G * 587 + B * 114) / 1000;
            R = gray;
            G = gray;
            B = gray;
        }

        public void Cal_RGBA(ref int R, ref int G, ref int B, ref int A)
        {
            Cal_RGB(ref R, ref G, ref B);
        }
    }
}
