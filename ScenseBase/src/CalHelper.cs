/*
 * Provides geometry helpers for line segments. Private routines measure a segment's length and its
 * angle from the X axis. The public Cal_LineCenterPoint calls both and builds an offset of a
 * requested length from the segment's direction.
 */
using System;
using System.Drawing;

namespace ScenseBase
{
    /// <summary>
    /// 计算器
    /// </summary>
    public class CalHelper
    {
        #region
        /// <summary>
        /// 比较浮点数,如果是相似的，返回true
        /// </summary>
        /// <param name="f1"></param>
        /// <param name="f2"></param>
        /// <param name="span">差值</param>
        /// <returns></returns>
        private static bool checkfloat(float f1, float f2, float span = 1.0f)
        {
            // Two floats count as equal when they differ by at most span; the default span of 1.0
            // makes this a coarse tolerance.
            float dir = (float)Math.Abs(f1 - f2);
            if (dir <= span)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 点到点的距离
        /// </summary>
        /// <param name="startPt"></param>
        /// <param name="endPt"></param>
        /// <returns></returns>
        private static float GetLineLength(PointF startPt, PointF endPt)
        {
            float res = 0.0f;
            // Identical points skip the square root and return 0.
            if (startPt != endPt)
            {
                res = (float)Math.Pow((Math.Pow(endPt.X - startPt.X, 2) + Math.Pow(endPt.Y - startPt.Y, 2)), 0.5);
            }
            return res;
        }
        /// <summary>
        /// 获取线段与x轴的弧度
        /// </summary>
        /// <param name="startPt"></param>
        /// <param name="endPt"></param>
        /// <returns></returns>
        private static float GetLineAngle(PointF startPt, PointF endPt)
        {
            // The result lies in [0, 2π) with Y negated, as for screen coordinates where Y grows
            // downward. From (0,0) to (2,2) it gives −atan(1) + 2π = 7π/4, and to (−2,2) it gives
            // π/4 + π = 5π/4. X values within 1.0 of each other are treated as vertical.
            double angle = 0.0f;
            if (checkfloat(endPt.X, startPt.X))
            {
                if (endPt.Y > startPt.Y)
                {
                    angle = (Math.PI / 2 * 3);
                }
                else
                {
                    angle = (Math.PI / 2);
                }
            }
            else if (endPt.X > startPt.X)
            {
                double k = ((endPt.Y - startPt.Y) / (endPt.X - startPt.X));
                angle = -Math.Atan(k);

                if (angle < 0)
                {
                    angle += (Math.PI * 2);
                }
            }
            else
            {
                float k = ((endPt.Y - startPt.Y) / (endPt.X - startPt.X));
                angle = -Math.Atan(k);
                angle = angle + Math.PI;
            }
            return (float)angle;
        }
        #endregion
        #region
        /// <summary>
        /// 计算两点的中轴线点
        /// </summary>
        /// <param name="startPt">起点</param>
        /// <param name="endPT">终点</param>
        /// <param name="length">距离</param>
        /// <returns></returns>
        public static PointF Cal_LineCenterPoint(PointF startPt, PointF endPT, float length)
        {

            float hudu = CalHelper.GetLineAngle(startPt, endPT) * 180 / Scene.PI;
            float dis = CalHelper.GetLineLength(startPt, endPT);
            // Returns (−dy·length/dis, −dx·length/dis) with the Y term placed first. From (0,0) to
            // (3,4) with length 10, dis is 5 and the result is (−8, −6). Identical points make dis
            // 0, so the float divisions give infinity or NaN instead of throwing.
            float subY = -(endPT.Y - startPt.Y) * length / dis;
            float subX = -(endPT.X - startPt.X) * length / dis;
            return new PointF(subY, subX);
        }
        #endregion
    }
}
