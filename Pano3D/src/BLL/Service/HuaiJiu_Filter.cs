namespace Pano3D.BLL.Service
{
    /// <summary>
    /// 怀旧（棕褐色）
    /// </summary>
    public class HuaiJiu_Filter : ICalRGB
    {
        public void Cal_RGB(ref int R, ref int G, ref int B)
        {
            // Results above 255 are returned as they are; white gives r = 344, g = 306, b = 238.
            int r = (int)(0.393 * R + 0.769 * G + 0.189 * B);
            int g = (int)(0.349 * R + 0.686 * G + 0.168 * B);
            int b = (int)(0.272 * R + 0.534 * G + 0.131 * B);
            R = r;
            G = g;
            B = b;
        }

        public void Cal_RGBA(ref int R, ref int G, ref int B, ref int A)
        {
            Cal_RGB(ref R, ref G, ref B);
        }
    }
}
