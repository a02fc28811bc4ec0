/*
 * Collects static point and rectangle helpers built on PointH. Translation, rotation and scaling
 * go to native functions in calcenter.dll. Each wrapper copies the point's coordinates into
 * locals, passes them by ref together with the centre, writes the results back into the same
 * PointH and returns it. The remaining helpers are managed code: axis snapping, bounding
 * rectangles, polygon area, numeric string checks, mirroring and vector offsets. Several of them
 * change the PointH they receive, while CalVectorPoint returns a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
namespace ScenseBase
{
    public class cal
    {
        /// <summary>
        /// Native stdcall entry points; outx and outy carry the point in and its computed position
        /// back out.
        /// </summary>
        [DllImport("calcenter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void Scale(float centerx, float centery, float scalex, float scaley, ref float outx, ref float outy);

        [DllImport("calcenter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void Angle(float centerx, float centery, float angle, ref float outx, ref float outy);

        [DllImport("calcenter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void translation(float centerx, float centery, ref float outx, ref float outy);

        [DllImport("cxg2dwg.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern long get_dwgdata(string dwgfile, Byte[] cxgstr);
        /// <summary>
        /// 点的平移
        /// </summary>
        /// <param name="dPos"></param>
        /// <param name="moveto"></param>
        /// <returns></returns>
        public static PointH Translate(PointH dPos, PointH moveto)
        {
            // dPos goes in as the centre argument and moveto's coordinates as the in/out point;
            // moveto is updated and returned.
            float moveto_x = moveto.X;
            float moveto_y = moveto.Y;
            translation(dPos.X, dPos.Y, ref moveto_x, ref moveto_y);
            moveto.X = moveto_x;
            moveto.Y = moveto_y;
            return moveto;
        }
        /// <summary>
        /// 交换坐标点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        public static void SwapPoint(PointH p1,PointH p2)
        {
            // Either argument being null makes this a no-op; otherwise the two points' coordinates
            // are exchanged in place.
            if (p1 == null || p2 == null)
            { 
            }
            else
            {
                float p1x = p1.X;
                float p1y = p1.Y;
                p1.X = p2.X;
                p1.Y = p2.Y;
                p2.X = p1x;
                p2.Y = p1y;
            }
        }
        #region 
        /// <summary>
        /// 点的关于中心点旋转
        /// </summary>
        /// <param name="Center"></param>
        /// <param name="angle"></param>
        /// <param name="calPoint"></param>
        /// <returns></returns>
        public static PointH Angle(PointH Center, float angle, PointH calPoint)
        {
            // A null calPoint skips the native call and returns null; when calPoint is set, Center
            // must not be null.
            if (calPoint != null)
            {
                float calpoint_x = calPoint.X;
                float calpoint_y = calPoint.Y;
                Angle(Center.X, Center.Y, angle, ref calpoint_x, ref calpoint_y);
                calPoint.X = calpoint_x;
                calPoint.Y = calpoint_y;
            }
            return calPoint;
        }
        /// <summary>
        /// 点的关于中心点缩放
        /// </summary>
        /// <param name="Center"></param>
        /// <param name="scalex"></param>
        /// <param name="scaley"></param>
        /// <param name="calPoint"></param>
        /// <returns></returns>
        public static PointH Scale(PointH Center, float scalex, float scaley, PointH calPoint)
        {
            // Both Center and calPoint must be non-null here; the point is updated in place and
            // returned.
            float calpoint_x = calPoint.X;
            float calpoint_y = calPoint.Y;
            Scale(Center.X, Center.Y, scalex, scaley, ref calpoint_x, ref calpoint_y);
            calPoint.X = calpoint_x;
            calPoint.Y = calpoint_y;
            return calPoint;
        }
        /// <summary>
        /// 点的关于中心点缩放
        /// </summary>
        /// <param name="Center"></param>
        /// <param name="scale"></param>
        /// <param name="calPoint"></param>
        /// <returns></returns>
        public static PointH Scale(PointH Center, float scale, PointH calPoint)
        {
            // Uniform scaling: the same factor is used for X and Y.
            return Scale(Center, scale, scale, calPoint);
        }
        #endregion
        /// <summary>
        /// 矫正点
        /// </summary>
        /// <param name="first">当前基准的点</param>
        /// <param name="needCal">需要矫正的点</param>
        /// <returns></returns>
        public static PointH GetOrathPoint(PointH first, PointH needCal)
        {
            if (first == null || needCal == null)
                return needCal;
            // Snaps needCal to a horizontal or vertical line through first. Angles in [0, π/4],
            // (7π/4, 2π) or (3π/4, 5π/4) set Y to first.Y; angles in (π/4, 3π/4] or (5π/4, 7π/4]
            // set X to first.X. An angle of exactly 5π/4, or one outside [0, 2π), matches neither
            // test and leaves needCal unchanged. With first (0,0), needCal (10,3) and an angle of
            // 0.29, needCal becomes (10,0).
            float angle = CalTool.GetLineAngle(first, needCal);

            if ((
                  (angle >= 0 && angle <= Math.PI / 4) || (angle > 7 * Math.PI / 4 && angle < 2 * Math.PI)
                  ) || (angle > 3 * Math.PI / 4 && angle < 5 * Math.PI / 4))
            {
                needCal.Y = first.Y;
            }
            else if ((angle > Math.PI / 4 && angle <= 3 * Math.PI / 4)
                || (angle > 5 * Math.PI / 4 && angle <= 7 * Math.PI / 4))
            {
                needCal.X = first.X;
            }
            return needCal;
        }
        #region
        /// <summary>
        /// 根据两个矩形计算一个矩形
        /// </summary>
        /// <param name="inr1"></param>
        /// <param name="inr2"></param>
        /// <returns></returns>
        public static RectangleF tworectoOne(RectangleF inr1, RectangleF inr2)
        {
            // Smallest rectangle enclosing both inputs: (0,0,10,10) and (5,−2,10,4) give
            // (0,−2,15,12).
            float minx = inr1.X;
            float maxx = inr1.Right;
            float miny = inr1.Y;
            float maxy = inr1.Bottom;
            if (minx > inr2.Left) { minx = inr2.X; }
            if (miny > inr2.Top) { miny = inr2.Y; }
            if (maxx < inr2.Right) { maxx = inr2.Right; }
            if (maxy < inr2.Bottom) { maxy = inr2.Bottom; }
            RectangleF tworectoOne = new RectangleF(minx, miny, maxx - minx, maxy - miny);
            return tworectoOne;
        }
        /// <summary>
        /// 验证点列表的矩形范围
        /// </summary>
        /// <param name="inpoints"></param>
        /// <returns></returns>
        public static RectangleF check(List<PointH> inpoints)
        {
            // The first point seeds all four limits, so no sentinel values are needed. An empty
            // list returns (0,0,0,0), and a single point gives a zero-size rectangle at that
            // point.
            float minx = 0.0f;
            float maxx = 0.0f;
            float miny = 0.0f;
            float maxy = 0.0f;
            bool isfirst = true;
            foreach (PointH iter in inpoints)
            {
                if (isfirst)
                {
                    minx = iter.X;
                    maxx = iter.X;
                    miny = iter.Y;
                    maxy = iter.Y;
                    isfirst = false;
                }
                else
                {
                    if (minx > iter.X)
                        minx = iter.X;
                    if (maxx < iter.X)
                        maxx = iter.X;

                    if (miny > iter.Y)
                        miny = iter.Y;
                    if (maxy < iter.Y)
                        maxy = iter.Y;
                }
            }
            RectangleF out_res = new RectangleF(minx, miny, maxx - minx, maxy - miny);
            return out_res;
        }
        public static float CalAreal(List<PointH> inpoints)
        {
            float result = 0f;
            if (inpoints.Count < 3)
                return result;
            // Shoelace formula: cross products of consecutive vertices plus the closing pair, then
            // half the absolute value, so vertex order does not change the result. The square
            // (0,0), (4,0), (4,4), (0,4) sums to 32 and returns 16.
            for (int vi = 0; vi < inpoints.Count - 1; vi++)
            {
                float v1 = inpoints[vi].X * inpoints[vi + 1].Y;
                float v2 = inpoints[vi + 1].X * inpoints[vi].Y;
                result += (v1 - v2);
            }
            result += inpoints[inpoints.Count - 1].X * inpoints[0].Y - inpoints[0].X * inpoints[inpoints.Count - 1].Y;
            result = (float)Math.Abs(result) * 0.5f;
            return result;
        }
        public static RectangleF getRect(List<DrawObject> objs)
        {

            // Merges each object's getRect through tworectoOne; an empty list returns an all-zero
            // RectangleF.
            bool isfirst = true;
            RectangleF outRect = new RectangleF();
            foreach (DrawObject item in objs)
            {
                RectangleF r = item.getRect();
                if (isfirst)
                {
                    outRect = r;
                    isfirst = false;
                }
                else
                {
                    outRect = tworectoOne(outRect, r);
                }
            }
            return outRect;

        }
        /// <summary>
        /// Same bounding logic as the list overload, applied to an array.
        /// </summary>
        public static RectangleF check(PointH[] inpoints)
        {
            float minx = 0.0f;
            float maxx = 0.0f;
            float miny = 0.0f;
            float maxy = 0.0f;
            bool isfirst = true;
            foreach (PointH iter in inpoints)
            {
                if (isfirst)
                {
                    minx = iter.X;
                    maxx = iter.X;
                    miny = iter.Y;
                    maxy = iter.Y;
                    isfirst = false;
                }
                else
                {
                    if (minx > iter.X)
                        minx = iter.X;
                    if (maxx < iter.X)
                        maxx = iter.X;

                    if (miny > iter.Y)
                        miny = iter.Y;
                    if (maxy < iter.Y)
                        maxy = iter.Y;
                }
            }
            RectangleF out_res = new RectangleF(minx, miny, maxx - minx, maxy - miny);
            return out_res;
        }
        #endregion
        #region
        /// <summary>
        /// 判断字符串是否是数字
        /// </summary>
        /// <param name="strNumber"></param>
        /// <returns>true false</returns>
        public static bool isNumber(string strNumber)
        {
            // After trimming, accepts an optional leading minus followed only by digits. "-12"
            // passes, while "+12", "1.5" and an empty string fail; a null argument throws.
            Regex isnumber = new Regex(@"^-?\d+$");
            return isnumber.IsMatch(strNumber.Trim());
        }
        public static bool isfloat(string strfloat)
        {
            // Requires an integer part and allows an optional fraction with digits after the dot:
            // "3.25" and "-3" pass, "3." and ".5" fail.
            Regex isnumber = new Regex(@"^(-?\d+)(\.\d+)?$");
            return isnumber.IsMatch(strfloat.Trim());
        }
        #endregion
        public static void mirror(PointH center, PointH pos, Mirror_Type mirrortype = Mirror_Type.Mirror_X)
        {
            if (center == null || pos == null)
            { 
            
            }
            else
            {
                // Reflects one coordinate across the centre: Mirror_X maps X to 2·center.X − X, so
                // center.X 5 turns X 8 into 2. Any other type reflects Y instead, and a null
                // argument makes the call a no-op.
                if (mirrortype == Mirror_Type.Mirror_X)
                    pos.X = 2.0f * center.X - pos.X;
                else
                    pos.Y = 2.0f * center.Y - pos.Y;
            }
        }
        /// <summary>
        /// PointF is a struct, so pos is passed by ref for the reflection to reach the caller; only
        /// center is checked for null.
        /// </summary>
        public static void mirror(PointH center, ref PointF pos, Mirror_Type mirrortype = Mirror_Type.Mirror_X)
        {
            if (center == null)
            {

            }
            else
            {
                if (mirrortype == Mirror_Type.Mirror_X)
                    pos.X = 2.0f * center.X - pos.X;
                else
                    pos.Y = 2.0f * center.Y - pos.Y;
            }
        }
        public static PointH CalVectorPoint(PointH Vectstart, PointH Vectend, PointH startPt)
        {
            // Moves startPt by the vector from Vectstart to Vectend into a new PointH, without
            // changing the inputs: the vector (1,1)→(4,3) applied to (10,10) gives (13,12).
            PointH endPt = new PointH();
            endPt.X = startPt.X + Vectend.X - Vectstart.X;
            endPt.Y = startPt.Y + Vectend.Y - Vectstart.Y;
            return endPt;
        }
    }
}
