namespace Pano3D.BLL.Service
{
    /// <summary>
    /// 黑白（按灰度取黑或白）
    /// </summary>
    public class HeiBai_Filter : ICalRGB
    {
        public void Cal_RGB(ref int R, ref int G, ref int B)
        {
            // Luma weights 0.299/0.587/0.114 are scaled by 1000 for integer math. Gray 128 and
            // above becomes white. Alpha is left unchanged.
            int gray = (R * 299 + G * 587 + B * 114) / 1000;
            int v = gray >= 128 ? 255 : 0;
            R = v;
            G = v;
            B = v;
        }

        public void Cal_RGBA(ref int R, ref int G, ref int B, ref int A)
        {
            Cal_RGB(ref R, ref G, ref B);
        }
    }
}
