/*
 * Builds a fillet arc that rounds the corner between two legs. SetInCirCleArc takes the corner
 * point and the two leg end points. It uses the signed area from Get_Pline_Area to pick the
 * turning direction, then computes the two tangent points and the arc centre for radius R.
 * GetInCircleRage turns those three points and a guide point into a start angle and sweep in
 * degrees. It picks the part of the circle between the tangent points that contains the guide
 * point's projection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ScenseBase
{
    internal class CalMenhode
    {
        /// <summary>
        /// 获取两点定的内弧线点集
        /// </summary>
        /// <param name="optPT"></param>
        /// <param name="startPT"></param>
        /// <param name="endPT"></param>
        /// <param name="R"></param>
        /// <returns></returns>
        public static List<PointF> SetInCirCleArc(PointF optPT, PointF startPT, PointF endPT, float R)
        {
            PointF div_beg = optPT;
            PointF div_end = startPT;
            PointF div_ctr = endPT;
            List<PointF> pt_ist = new List<PointF> { startPT, optPT, endPT };
            // Signed area of the triangle startPT, corner, endPT; its sign follows the vertex
            // order and decides which difference of leg angles becomes betam.
            double area2 = Get_Pline_Area(pt_ist);
            double alpha1 = Math.Atan2((double)(div_end.Y - div_beg.Y), (double)(div_end.X - div_beg.X));
            double alpha2 = Math.Atan2((double)(div_ctr.Y - div_beg.Y), (double)(div_ctr.X - div_beg.X));
            double alpham = (alpha1 + alpha2) / 2;
            double betam = alpha1 - alpha2;
            if (area2 > 0) betam = alpha2 - alpha1;
            // distc2 is the corner-to-centre distance R/sin(β/2), and dist2 is the
            // corner-to-tangent distance R/tan(β/2). For corner (0,0), startPT (10,0), endPT
            // (0,10) and R 2: area is 50, β = π/2, dist2 = 2 and distc2 ≈ 2.83, so d becomes
            // (2,0), (0,2), (2,2). Legs pointing the same way make β 0 and both distances
            // infinite.
            double distc2 = R / Math.Sin(betam / 2);
            double dist2 = R / Math.Tan(betam / 2);
            // Order is the tangent point on the startPT leg, the tangent point on the endPT leg,
            // then the centre; GetInCircleRage reads them by these indices.
            List<System.Drawing.PointF> d = new List<System.Drawing.PointF>();
            System.Drawing.PointF pt_ext;
            pt_ext = new System.Drawing.PointF();
            pt_ext.X = (float)(div_beg.X + dist2 * Math.Cos(alpha1));
            pt_ext.Y = (float)(div_beg.Y + dist2 * Math.Sin(alpha1));
            d.Add(pt_ext);
            System.Drawing.PointF pt_ext2;
            pt_ext2 = new System.Drawing.PointF();
            pt_ext2.X = (float)(div_beg.X + dist2 * Math.Cos(alpha2));
            pt_ext2.Y = (float)(div_beg.Y + dist2 * Math.Sin(alpha2));
            d.Add(pt_ext2);
            System.Drawing.PointF pt_ext3;
            pt_ext3 = new System.Drawing.PointF();
            pt_ext3.X = (float)(div_beg.X + distc2 * Math.Cos(alpham));
            pt_ext3.Y = (float)(div_beg.Y + distc2 * Math.Sin(alpham));
            d.Add(pt_ext3);
            List<float> result = GetInCircleRage(d, optPT, R);
            return d;
        }
        /// <summary>
        /// 得到圆弧上的随意点的的角度
        /// </summary>
        /// <param name="otherPT"></param>
        /// <param name="optPT"></param>
        /// <param name="R"></param>
        /// <returns></returns>
        public static List<float> GetInCircleRage(List<PointF> otherPT, PointF optPT, float R)
        {
            float startPointX = otherPT[0].X;
            float startPointY = otherPT[0].Y;
            float endPointX, endPointY;
            float InArcCenterX;
            float InArcCenterY;
            float mouseX = optPT.X;
            float mouseY = optPT.Y;
            System.Drawing.PointF InArcCenter = otherPT[2];
            // Unit direction from the arc centre toward optPT; an optPT equal to the centre makes
            // the root 0 and both values NaN.
            double cosa = (mouseX - InArcCenter.X) / Math.Sqrt(Math.Pow(mouseY - InArcCenter.Y, 2) + Math.Pow((mouseX - InArcCenter.X), 2));
            double sina = (mouseY - InArcCenter.Y) / Math.Sqrt(Math.Pow(mouseY - InArcCenter.Y, 2) + Math.Pow((mouseX - InArcCenter.X), 2));


            float curArcR = R;

            // Scaling the direction by R and adding the centre projects optPT onto the circle.
            InArcCenterX = (float)(curArcR * cosa);
            InArcCenterY = (float)(curArcR * sina);

            InArcCenterX = InArcCenter.X + InArcCenterX;
            InArcCenterY = InArcCenter.Y + InArcCenterY;


            endPointX = otherPT[1].X;
            endPointY = otherPT[1].Y;
            float centerX = InArcCenter.X;
            float centerY = InArcCenter.Y;

            #region
            double s;
            double e;
            double m;
            // Each angle comes from acos of the X offset divided by R, clamped to ±0.99999 so
            // rounding cannot leave acos's domain. It is converted to degrees by dividing by 3.14
            // and multiplying by 180, then replaced by 360 minus itself when the Y offset is
            // negative. s is the start tangent point, e the projected guide point and m the end
            // tangent point.
            double cosstart = (startPointY - centerY) / curArcR;
            double cosStart = (startPointX - centerX) / curArcR;
            if (cosStart >= 0.99999) cosStart = 0.99999;
            if (cosStart <= -0.99999) cosStart = -0.99999;
            s = Math.Acos(cosStart);
            s = s / 3.1400000000 * 180;
            if (cosstart < 0)
            {
                s = 360 - s;
            }

            double cosend = (InArcCenterY - centerY) / curArcR;
            double cosEnd = (InArcCenterX - centerX) / curArcR;
            if (cosEnd >= 0.99999) cosEnd = 0.99999;
            if (cosEnd <= -0.99999) cosEnd = -0.99999;
            e = Math.Acos(cosEnd);
            e = e / 3.1400000000 * 180;
            if (cosend < 0)
            {
                e = 360 - e;
            }

            double cosmouse = (endPointY - centerY) / curArcR;
            double cosMouse = (endPointX - centerX) / curArcR;
            if (cosMouse >= 0.99999) cosMouse = 0.99999;
            if (cosMouse <= -0.99999) cosMouse = -0.99999;
            m = Math.Acos(cosMouse);
            m = m / 3.1400000000 * 180;
            if (cosmouse < 0)
            {
                m = 360 - m;
            }

            // outDirS and outDirE are sweeps of increasing angle from s to m and from s to e, each
            // in (0, 360], with equal angles giving 360. isBigger is true when e lies inside the
            // sweep from s to m.
            double outDirS;
            if (s < m)
            {
                outDirS = m - s;
            }
            else
            {
                outDirS = m - s + 360;
            }
            double outDirE;
            if (s < e)
            {
                outDirE = e - s;
            }
            else
            {
                outDirE = e - s + 360;
            }

            bool isBigger;
            if (outDirS > outDirE)
            {
                isBigger = true;
            }
            else
            {
                isBigger = false;
            }

            #endregion
            List<float> outRes = new List<float>();
            float startAngle = 0;
            float dAngle = 0;
            // The result is [start, sweep]: from s to m when the guide lies on that side,
            // otherwise from m to s. For centre (2,2), R 2, start (2,0), end (0,2) and guide
            // (0,0): s ≈ 270, m ≈ 180, e ≈ 225, isBigger is false, and the result is about [180,
            // 90].
            if (isBigger)
            {
                if (m > s)
                {
                    startAngle = (float)s;
                    dAngle = (float)(m - s);
                }
                else
                {
                    startAngle = (float)s;
                    dAngle = (float)(m - s + 360);
                }
            }
            else
            {
                if (s > m)
                {
                    startAngle = (float)m;
                    dAngle = (float)(s - m);
                }
                else
                {
                    startAngle = (float)m;
                    dAngle = (float)(s - m + 360);
                }
            }
            outRes.Add(startAngle);
            outRes.Add(dAngle);
            return outRes;
        }

        /// <summary>
        /// 获取封闭多边形的面积
        /// </summary>
        /// <param name="pt_arrayi"></param>
        /// <returns></returns>
        private static double Get_Pline_Area(List<PointF> pt_arrayi)
        {
            // Signed area from trapezoids under each edge, including the closing edge back to the
            // first point; fewer than three points give 0. For (10,0), (0,0), (0,10) only the
            // closing edge contributes: (10+0)·(10−0)/2 = 50.
            if (pt_arrayi.Count < 3) return 0;
            double area = 0.0;
            double Sorldy = pt_arrayi[0].Y;
            double Sorldx = pt_arrayi[0].X;
            int j = 1;
            double x, y;
            while (j < pt_arrayi.Count)
            {
                x = pt_arrayi[j].X;
                y = pt_arrayi[j].Y;
                area += (Sorldy + y) * (x - Sorldx) / 2.0;
                Sorldx = x;
                Sorldy = y;
                j++;
            }

            x = pt_arrayi[0].X;
            y = pt_arrayi[0].Y;
            area += (Sorldy + y) * (x - Sorldx) / 2.0;
            return area;
        }
    }
}
