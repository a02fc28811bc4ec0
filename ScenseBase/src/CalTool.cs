using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ScenseBase
{
    /// <summary>
    /// 平面几何计算
    /// 角度为弧度, 0..2π, Y 轴向下(屏幕坐标), 与 CalHelper 相同
    /// </summary>
    public class CalTool
    {
        #region 长度 角度
        /// <summary>
        /// 两点距离
        /// </summary>
        public static float GetLineLength(PointH startPt, PointH endPt)
        {
            return GetLineLength(startPt.X, startPt.Y, endPt.X, endPt.Y);
        }
        public static float GetLineLength(float x1, float y1, float x2, float y2)
        {
            return (float)Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }
        /// <summary>
        /// 线段与x轴的弧度
        /// </summary>
        public static float GetLineAngle(PointH startPt, PointH endPt)
        {
            // Y is negated so angles grow counter-clockwise on screen. For example, (0,0)→(0,10)
            // gives 3π/2, which matches CalHelper.
            double angle = Math.Atan2(-(endPt.Y - startPt.Y), endPt.X - startPt.X);
            if (angle < 0)
            {
                angle += Math.PI * 2;
            }
            return (float)angle;
        }
        /// <summary>
        /// 两条线方向的夹角 0..π, 同向为0
        /// </summary>
        public static float Get2LineAngle(PointH a, PointH b, PointH c, PointH d)
        {
            double x1 = b.X - a.X, y1 = b.Y - a.Y;
            double x2 = d.X - c.X, y2 = d.Y - c.Y;
            // Atan2(cross, dot) gives the signed turn, and Abs makes it independent of segment
            // order. Perpendicular segments give π/2, opposite directions give π.
            return (float)Math.Abs(Math.Atan2(x1 * y2 - y1 * x2, x1 * x2 + y1 * y2));
        }
        /// <summary>
        /// 点到直线的距离
        /// </summary>
        public static float GetLengthPtToLine(PointH startPt, PointH endPt, PointH pt)
        {
            float len = GetLineLength(startPt, endPt);
            // A zero-length line has no direction, so the plain distance to startPt is used
            // instead.
            if (len == 0)
            {
                return GetLineLength(startPt, pt);
            }
            // The cross-product magnitude divided by the length is the distance to the infinite
            // line, not to the segment.
            return (float)Math.Abs(((endPt.X - startPt.X) * (pt.Y - startPt.Y) - (endPt.Y - startPt.Y) * (pt.X - startPt.X)) / len);
        }
        #endregion

        #region 垂足
        /// <summary>
        /// 点到线段的垂足; 不延长时垂足在线段外取最近的端点
        /// </summary>
        public static PointH GetClosePt(PointH startPt, PointH endPt, PointH pt, bool isextend = true)
        {
            float len = 0;
            return GetClosePt(startPt, endPt, pt, isextend, ref len);
        }
        /// <summary>
        /// length 返回点到垂足的距离
        /// </summary>
        public static PointH GetClosePt(PointH startPt, PointH endPt, PointH pt, bool isextend, ref float length)
        {
            double dx = endPt.X - startPt.X;
            double dy = endPt.Y - startPt.Y;
            double d2 = dx * dx + dy * dy;
            double t = 0;
            if (d2 != 0)
            {
                // t is the projection parameter: 0 at startPt and 1 at endPt. A zero-length
                // segment keeps t = 0, so the foot is startPt. For start (0,0), end (10,0) and pt
                // (15,5), t is 1.5, which gives (15,0), or (10,0) when clamped.
                t = ((pt.X - startPt.X) * dx + (pt.Y - startPt.Y) * dy) / d2;
            }
            if (!isextend)
            {
                t = Math.Max(0, Math.Min(1, t));
            }
            // The foot always takes startPt's Z.
            PointH ret = new PointH((float)(startPt.X + t * dx), (float)(startPt.Y + t * dy), startPt.Z);
            // The distance is rounded to 2 decimals before it is returned.
            length = (float)Math.Round(GetLineLength(ret, pt), 2);
            return ret;
        }
        public static PointH GetClosePt_Extend(PointH startPt, PointH endPt, PointH pt)
        {
            return GetClosePt(startPt, endPt, pt, true);
        }
        /// <summary>
        /// 垂足在线段内返回true, length 为点到线段的距离
        /// </summary>
        public static bool GetClosePt_NotExtend(PointH startPt, PointH endPt, PointH pt, ref float length)
        {
            PointH close = null;
            bool ret = GetClosePt_NotExtend(startPt, endPt, pt, ref close);
            // close is always assigned by the call above before it is used.
            length = GetLineLength(close, pt);
            return ret;
        }
        public static bool GetClosePt_NotExtend(PointH startPt, PointH endPt, PointH pt, ref PointH closePt)
        {
            // The foot is taken on the extended line. It lies within the segment exactly when its
            // distance to each end is at most the segment length. A zero-length segment returns
            // true.
            closePt = GetClosePt(startPt, endPt, pt, true);
            float len = GetLineLength(startPt, endPt);
            return GetLineLength(startPt, closePt) <= len && GetLineLength(endPt, closePt) <= len;
        }
        /// <summary>
        /// 点是否在线段上
        /// </summary>
        public static bool Get_PointInLine(PointH startPt, PointH endPt, PointH pt)
        {
            float len = 0;
            GetClosePt(startPt, endPt, pt, false, ref len);
            // Points within 1 unit of the segment, measured to the clamped foot, count as on it.
            return len < 1;
        }
        #endregion

        #region 交点
        /// <summary>
        /// 两线交点; 不延长时交点须在两条线段上; 平行返回false
        /// </summary>
        public static bool Get2LineCrossPt(PointH a, PointH b, PointH c, PointH d, bool isextend, ref PointH crossPt)
        {
            double x1 = b.X - a.X, y1 = b.Y - a.Y;
            double x2 = d.X - c.X, y2 = d.Y - c.Y;
            // den is the cross product of the two directions. Near zero means parallel or
            // collinear, and crossPt is left unchanged.
            double den = x1 * y2 - y1 * x2;
            if (Math.Abs(den) < 1e-9)
            {
                return false;
            }
            // t runs along a→b and u along c→d. The 1e-6 margin lets crossings exactly at an
            // endpoint count.
            double t = ((c.X - a.X) * y2 - (c.Y - a.Y) * x2) / den;
            double u = ((c.X - a.X) * y1 - (c.Y - a.Y) * x1) / den;
            if (!isextend && (t < -1e-6 || t > 1 + 1e-6 || u < -1e-6 || u > 1 + 1e-6))
            {
                return false;
            }
            crossPt = new PointH((float)(a.X + t * x1), (float)(a.Y + t * y1), a.Z);
            return true;
        }
        public static bool YYFGet2LineCrossPt(PointH a, PointH b, PointH c, PointH d, bool isextend, ref PointH crossPt)
        {
            return Get2LineCrossPt(a, b, c, d, isextend, ref crossPt);
        }
        #endregion

        #region 点的计算
        /// <summary>
        /// 从起点向目标点方向移动 length
        /// </summary>
        public static PointH Get_PointMovePoint(PointH startPt, PointH towardPt, double length)
        {
            float x = 0, y = 0;
            Get_PointMovePoint(startPt, towardPt, length, ref x, ref y);
            return new PointH(x, y, startPt.Z);
        }
        public static void Get_PointMovePoint(PointH startPt, PointH towardPt, double length, ref float x, ref float y)
        {
            float len = GetLineLength(startPt, towardPt);
            x = startPt.X;
            y = startPt.Y;
            if (len == 0)
            {
                return;
            }
            // length may be negative, which moves away from towardPt, or longer than the gap,
            // which moves past it. Coincident points return startPt's coordinates.
            x = (float)(startPt.X + (towardPt.X - startPt.X) * length / len);
            y = (float)(startPt.Y + (towardPt.Y - startPt.Y) * length / len);
        }
        public static PointH GetPointCenter(PointH a, PointH b)
        {
            return new PointH((a.X + b.X) / 2, (a.Y + b.Y) / 2, (a.Z + b.Z) / 2);
        }
        public static PointH Get2PointCenter(PointH a, PointH b)
        {
            return GetPointCenter(a, b);
        }
        /// <summary>
        /// 按弧度和长度求点
        /// </summary>
        public static PointH New_CalPoint_ByAngAndLenth(PointH pt, float length, float angle)
        {
            // Y is subtracted to follow the screen angle rule: an angle of π/2 moves to a smaller
            // Y.
            return new PointH(pt.X + length * (float)Math.Cos(angle), pt.Y - length * (float)Math.Sin(angle), pt.Z);
        }
        /// <summary>
        /// 按角度(度)和长度求点
        /// </summary>
        public static PointF Cal_PointByAngAndLenth(PointH pt, float length, float angle)
        {
            return New_CalPoint_ByAngAndLenth(pt, length, (float)(angle * Math.PI / 180));
        }
        /// <summary>
        /// 与线段垂直的偏移量, 见 CalHelper.Cal_LineCenterPoint
        /// </summary>
        public static PointH Cal_LineCenterPoint(PointH startPt, PointH endPt, float length)
        {
            return CalHelper.Cal_LineCenterPoint(startPt, endPt, length);
        }
        /// <summary>
        /// 线段中垂线上距中点 length 的点
        /// </summary>
        public static PointH Cal_ChuiZhi_Center_Point(PointF startPt, PointF endPt, float length)
        {
            PointH center = GetPointCenter(startPt, endPt);
            float len = GetLineLength(startPt, endPt);
            if (len == 0)
            {
                return center;
            }
            // (dx, dy) is rotated by 90° to (-dy, dx) and scaled to length. For start (0,0), end
            // (10,0) and length 5 the result is (5,5).
            return new PointH(center.X - (endPt.Y - startPt.Y) * length / len, center.Y + (endPt.X - startPt.X) * length / len);
        }
        public static PointH PointH_Round(PointH pt, int digits)
        {
            // Clone keeps every other field of the point. Only X and Y are rounded.
            PointH ret = pt.Clone();
            ret.X = (float)Math.Round(pt.X, digits);
            ret.Y = (float)Math.Round(pt.Y, digits);
            return ret;
        }
        /// <summary>
        /// 点是否有效
        /// </summary>
        public static bool TestPointH(PointH pt)
        {
            return pt != null && !float.IsNaN(pt.X) && !float.IsNaN(pt.Y) && !float.IsInfinity(pt.X) && !float.IsInfinity(pt.Y);
        }
        #endregion

        #region 点集
        public static PointH PointFToPointH(PointF pt)
        {
            return new PointH(pt.X, pt.Y);
        }
        public static List<PointH> PointFToPointH(List<PointF> pts)
        {
            return pts.ConvertAll(x => new PointH(x.X, x.Y));
        }
        public static List<Point> PointHToPoint(List<PointH> pts)
        {
            // The int cast truncates toward zero, so both -0.9 and 0.9 become 0.
            return pts.ConvertAll(x => new Point((int)x.X, (int)x.Y));
        }
        /// <summary>
        /// 点在点集中的序号, 先比对象再比坐标
        /// </summary>
        public static int Get_Points_Index(List<PointH> pts, PointH pt)
        {
            int index = pts.IndexOf(pt);
            if (index == -1)
            {
                // The coordinate fallback uses a tolerance of 0.01, which is tighter than
                // CheckInPoint's 0.1.
                index = pts.FindIndex(x => Math.Abs(x.X - pt.X) < 0.01 && Math.Abs(x.Y - pt.Y) < 0.01);
            }
            return index;
        }
        /// <summary>
        /// 点集中已有该点
        /// </summary>
        public static bool CheckInPoint(PointH pt, List<PointH> pts)
        {
            return pts.Exists(x => Math.Abs(x.X - pt.X) < 0.1 && Math.Abs(x.Y - pt.Y) < 0.1);
        }
        /// <summary>
        /// 闭合点集中某点的前一点、该点、后一点, 找不到返回空
        /// </summary>
        public static List<PointH> YYF_GetPreviousAndNextPoint(List<PointH> pts, PointH pt)
        {
            List<PointH> ret = new List<PointH>();
            int index = Get_Points_Index(pts, pt);
            if (index == -1 || pts.Count < 2)
            {
                return ret;
            }
            // Adding Count before the modulo keeps index 0 from going negative. With two points,
            // the previous and next points are the same.
            ret.Add(pts[(index + pts.Count - 1) % pts.Count]);
            ret.Add(pts[index]);
            ret.Add(pts[(index + 1) % pts.Count]);
            return ret;
        }
        /// <summary>
        /// 闭合点集中某点前后各两点: 前点, 左点, 该点, 右点, 后点
        /// </summary>
        public static bool GetLeftRightPoint2(List<PointF> pts, PointF pt, ref List<PointF> retpts)
        {
            // Matches only by exact PointF equality. At least five points are required, so that
            // the five wrapped neighbours are distinct.
            int index = pts.IndexOf(pt);
            int n = pts.Count;
            if (index == -1 || n < 5)
            {
                return false;
            }
            retpts = new List<PointF>();
            for (int i = -2; i <= 2; i++)
            {
                retpts.Add(pts[(index + i + n) % n]);
            }
            return true;
        }
        /// <summary>
        /// 最近的点, 超出 length 返回null
        /// </summary>
        public static PointH New_GetMinLength(List<PointH> pts, PointH pt, double length)
        {
            PointH ret = null;
            double min = length;
            foreach (PointH item in pts)
            {
                double len = GetLineLength(item, pt);
                // Using <= accepts a point exactly at length, and on ties the later item wins. If
                // nothing qualifies, the result is null.
                if (len <= min)
                {
                    min = len;
                    ret = item;
                }
            }
            return ret;
        }
        public static PointH CatchPoint(List<PointH> pts, PointH pt, float length)
        {
            return New_GetMinLength(pts, pt, length);
        }
        public static RectangleF GetPointRect(List<PointH> pts)
        {
            if (pts.Count == 0)
            {
                return RectangleF.Empty;
            }
            float minx = pts[0].X, miny = pts[0].Y, maxx = pts[0].X, maxy = pts[0].Y;
            foreach (PointH item in pts)
            {
                minx = Math.Min(minx, item.X);
                miny = Math.Min(miny, item.Y);
                maxx = Math.Max(maxx, item.X);
                maxy = Math.Max(maxy, item.Y);
            }
            return new RectangleF(minx, miny, maxx - minx, maxy - miny);
        }
        public static Region GetPointsRegion(List<PointH> pts)
        {
            return new Region(GetPointsPath(pts));
        }
        /// <summary>
        /// 点集围成的路径; 判断点是否在内用它 (Mono 的 libgdiplus 对大区域的 Region.IsVisible 会中止程序)
        /// </summary>
        public static GraphicsPath GetPointsPath(List<PointH> pts)
        {
            GraphicsPath path = new GraphicsPath();
            // Fewer than three points gives an empty path, which contains nothing.
            if (pts.Count > 2)
            {
                path.AddPolygon(pts.ConvertAll(x => (PointF)x).ToArray());
            }
            return path;
        }
        /// <summary>
        /// 点是否在多边形内
        /// </summary>
        public static bool TestPointInGraph(List<PointH> pts, PointH pt)
        {
            bool inside = false;
            for (int i = 0, j = pts.Count - 1; i < pts.Count; j = i++)
            {
                // Even-odd ray casting. The straddle test guarantees that pts[j].Y differs from
                // pts[i].Y, so the division is defined. Points exactly on an edge may fall either
                // way.
                if ((pts[i].Y > pt.Y) != (pts[j].Y > pt.Y)
                    && pt.X < (pts[j].X - pts[i].X) * (pt.Y - pts[i].Y) / (pts[j].Y - pts[i].Y) + pts[i].X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
        #endregion
    }
}
