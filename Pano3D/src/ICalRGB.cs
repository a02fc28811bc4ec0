/*
 * Contract for filters that adjust a pixel's channel values in place through ref parameters.
 */
using log4net;

namespace Pano3D
{
    /// <summary>
    /// 计算RGB接口  所有滤镜中要计算RGB的滤镜,
    /// 需要实现这两个方法,ref的传值
    /// </summary>
    public interface ICalRGB
    {
        void Cal_RGB(ref int R, ref int G, ref int B);
        void Cal_RGBA(ref int R, ref int G, ref int B, ref int A);
    }
}
