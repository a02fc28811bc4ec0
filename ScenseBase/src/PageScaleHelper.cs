using System;
using System.Drawing;

namespace ScenseBase
{
    /// <summary>
    /// Mono 的 libgdiplus 不支持 Graphics.PageScale, 图形会按 PageScale=1 画出(大 80 倍).
    /// Mono 下位图改用按比例缩小的分辨率(毫米单位按分辨率换算, 效果与 PageScale 相同), 窗体绘图对象把比例放进变换;
    /// Windows 下不做处理. Mono 下按点数设置的文字会随之变得很小.
    /// libgdiplus 的线宽只随世界变换缩放, 不随页面单位和比例: 以场景单位定宽的画笔由 ScalePen 换算.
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
        /// 以场景单位定宽的画笔 (毫米页面单位): Windows 下原样返回 (PageScale 连线宽一起缩放), Mono 下返回按分辨率换算了线宽的副本
        /// </summary>
        public static Pen ScalePen(Graphics g, Pen pen)
        {
            if (!m_noPageScale)
            {
                return pen;
            }
            Pen ret = (Pen)pen.Clone();
            ret.Width = pen.Width * g.DpiX / 25.4f;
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
