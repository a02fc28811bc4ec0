namespace Pano3D.BLL.Service
{
    /// <summary>
    /// 暗调（每个通道乘以自身再除以255）
    /// </summary>
    public class AnDiao_Filter : ICalRGB
    {
        public void Cal_RGB(ref int R, ref int G, ref int B)
        {
            // 0 and 255 stay fixed and everything between is darkened; for example, 128 becomes
            // 64.
            R = R * R / 255;
            G = G * G / 255;
            B = B * B / 255;
        }

        public void Cal_RGBA(ref int R, ref int G, ref int B, ref int A)
        {
            Cal_RGB(ref R, ref G, ref B);
        }
    }
}
