using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EditWidget
{
    /// <summary>
    /// 平面几何计算（画布坐标）
    /// </summary>
    static class CalTool
    {
        /// <summary>
        /// 两点距离
        /// </summary>
        public static double GetLineLength(PointF pt1, PointF pt2)
        {
            return Math.Sqrt((pt2.X - pt1.X) * (pt2.X - pt1.X) + (pt2.Y - pt1.Y) * (pt2.Y - pt1.Y));
        }
        /// <summary>
        /// 两点中点
        /// </summary>
        public static PointF GetPointCenter(PointF pt1, PointF pt2)
        {
            return new PointF((pt1.X + pt2.X) / 2f, (pt1.Y + pt2.Y) / 2f);
        }
        /// <summary>
        /// 点到直线的垂足；不延长时垂足须落在线段上才写入距离
        /// </summary>
        public static PointF GetClosePt(PointF pt1, PointF pt2, PointF pt, bool extend, ref float length)
        {
            double dx = pt2.X - pt1.X;
            double dy = pt2.Y - pt1.Y;
            double len2 = dx * dx + dy * dy;
            if (len2 == 0) return pt1;
            double t = ((pt.X - pt1.X) * dx + (pt.Y - pt1.Y) * dy) / len2;
            PointF foot = new PointF((float)(pt1.X + t * dx), (float)(pt1.Y + t * dy));
            if (extend || (t >= 0 && t <= 1))
            {
                length = (float)GetLineLength(pt, foot);
            }
            return foot;
        }
        /// <summary>
        /// 从起点向目标点方向移动指定长度后的点
        /// </summary>
        public static PointF Get_PointMovePoint(PointF ptStart, PointF ptTo, double length)
        {
            double all = GetLineLength(ptStart, ptTo);
            if (all == 0) return ptStart;
            return new PointF((float)(ptStart.X + (ptTo.X - ptStart.X) * length / all), (float)(ptStart.Y + (ptTo.Y - ptStart.Y) * length / all));
        }
        /// <summary>
        /// 两直线交点；平行返回false，不延长时交点须在两条线段上
        /// </summary>
        public static bool Get2LineCrossPt(PointF pt1, PointF pt2, PointF pt3, PointF pt4, bool extend, ref PointF cross)
        {
            double d = (pt2.X - pt1.X) * (pt4.Y - pt3.Y) - (pt2.Y - pt1.Y) * (pt4.X - pt3.X);
            if (Math.Abs(d) < 1e-9) return false;
            double t = ((pt3.X - pt1.X) * (pt4.Y - pt3.Y) - (pt3.Y - pt1.Y) * (pt4.X - pt3.X)) / d;
            double u = ((pt3.X - pt1.X) * (pt2.Y - pt1.Y) - (pt3.Y - pt1.Y) * (pt2.X - pt1.X)) / d;
            if (!extend && (t < 0 || t > 1 || u < 0 || u > 1)) return false;
            cross = new PointF((float)(pt1.X + t * (pt2.X - pt1.X)), (float)(pt1.Y + t * (pt2.Y - pt1.Y)));
            return true;
        }
        /// <summary>
        /// 多边形区域；少于三个点时为null
        /// </summary>
        public static Region GetPointsRegion(List<PointF> pts)
        {
            if (pts == null || pts.Count < 3) return null;
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(pts.ToArray());
            return new Region(path);
        }
        /// <summary>
        /// 取点及其前后各两个点（首尾相接）：[前二, 前一, 点, 后一, 后二]
        /// </summary>
        public static bool GetLeftRightPoint2(List<PointF> pts, PointF pt, ref List<PointF> result)
        {
            int index = pts.IndexOf(pt);
            if (index < 0 || pts.Count < 3) return false;
            int n = pts.Count;
            result = new List<PointF>();
            for (int i = -2; i <= 2; i++)
            {
                result.Add(pts[((index + i) % n + n) % n]);
            }
            return true;
        }
    }
}
