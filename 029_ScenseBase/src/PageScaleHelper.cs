using System;
using System.Drawing;

namespace ScenseBase
{
    /// <summary>
    /// Mono 的 libgdiplus 不支持 Graphics.PageScale, 图形会按 PageScale=1 画出(大 80 倍).
    /// Mono 下位图改用按比例缩小的分辨率(毫米单位按分辨率换算, 效果与 PageScale 相同), 窗体绘图对象把比例放进变换;
    /// Windows 下不做处理. Mono 下按点数设置的文字会随之变得很小.
    /// </summary>
    public static class PageScaleHelper
    {
        private static readonly bool m_noPageScale = Type.GetType("Mono.Runtime") != null;
        private static readonly float m_dpi = Graphics.FromImage(new Bitmap(1, 1)).DpiX;

        /// <summary>
        /// 位图绘图对象, 在 Mono 下重新创建并返回
        /// </summary>
        public static Graphics SetPageScale(Bitmap map, Graphics g, float scale)
        {
            g.PageScale = scale;
            if (!m_noPageScale)
            {
                return g;
            }
            System.Drawing.Drawing2D.SmoothingMode mode = g.SmoothingMode;
            GraphicsUnit unit = g.PageUnit;
            g.Dispose();
            map.SetResolution(m_dpi * scale, m_dpi * scale);
            Graphics ret = Graphics.FromImage(map);
            ret.SmoothingMode = mode;
            ret.PageUnit = unit;
            ret.PageScale = scale;
            return ret;
        }

        /// <summary>
        /// 窗体绘图对象
        /// </summary>
        public static void SetPageScale(Graphics g, float scale)
        {
            g.PageScale = scale;
            if (m_noPageScale)
            {
                g.ScaleTransform(scale, scale);
            }
        }
    }
}
