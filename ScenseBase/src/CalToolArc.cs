/*
 * Fits circular arcs at a corner point and stores the result on that PointH: radius, centre, the
 * two end points of the arc, a start angle and a sweep in degrees. SetInCirCleArc places an arc of
 * a given radius tangent to the two segments meeting at optPT, using the sign of Get_Pline_Area to
 * orient the corner. SetOutCricle fits the circle through start, optPT and end. Each then calls
 * its angle routine, GetInCircleRage or GetOutCircleRage. These turn the end points and a point on
 * the wanted side into angles about the centre, then pick which way the arc runs so it passes that
 * point. Both angle routines read the cut points written by the fitting step, so that step must
 * come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;


namespace ScenseBase
{
    /// <summary>
    /// Stateless: every member is static and works on the PointH passed in.
    /// </summary>
    public class CalToolArc
    {

        //内弧的绝对充分  
        public static PointH SetInCirCleArc(PointH optPT, PointH startPT, PointH endPT, float R)
        {

            //已知三点求圆心已经知道所求的点但是不知道左右弧度，下面求弧度大小和弧度方向
            PointH b = startPT;//起点
            PointH c = endPT;//终点
            // The triangle of start, corner and end is fed to Get_Pline_Area only for the sign of
            // its area, which tells which way the path turns at the corner.
            List<PointH> PtList = new List<PointH>() { startPT, optPT, endPT };
            double dzArea = Get_Pline_Area(PtList);//求面积判断顺逆时针
            PointH a = optPT;//圆弧点
            // Directions from the corner towards the start and towards the end, in radians from
            // Math.Atan2.
            double aPthangle = Math.Atan2(b.Y - a.Y, b.X - a.X);//终边角度
            double aCPthangle = Math.Atan2(c.Y - a.Y, c.X - a.X);//始边弧度
            // The mean of the two directions is used as the bisector along which the centre is
            // placed.
            double aCalAnglea = (aPthangle + aCPthangle) / 2;//中边弧度
            double angle = aPthangle - aCPthangle;//圆心角
            // Picking the subtraction order by the area's sign keeps the corner angle positive in
            // both turn directions. With the corner at (0,0), start (10,0) and end (0,10), the
            // area is +50 and angle is π/2; swapping start and end gives -50 and again π/2.
            if (dzArea > 0)
            {
                angle = aCPthangle - aPthangle;
            }


            // For a circle tangent to both legs, the centre lies R/sin(θ/2) from the corner along
            // the bisector, and each tangent point lies R/tan(θ/2) along its leg. In the example
            // above with R = 2, the tangent points are (2,0) and (0,2) and the centre is (2,2).
            double dDistance = R / Math.Sin(angle / 2);//三角形斜边
            double r1 = R / Math.Tan(angle / 2);//两个切点的距离
            optPT.N_Radius = R;//计算半径
            optPT.N_CutStartPT.X = (float)(a.X + r1 * Math.Cos(aPthangle));//计算切点
            optPT.N_CutStartPT.Y = (float)(a.Y + r1 * Math.Sin(aPthangle));
            optPT.N_CutEndPT.X = (float)(a.X + r1 * Math.Cos(aCPthangle));
            optPT.N_CutEndPT.Y = (float)(a.Y + r1 * Math.Sin(aCPthangle));

            optPT.N_RCenterPT.X = (float)(a.X + dDistance * Math.Cos(aCalAnglea));
            optPT.N_RCenterPT.Y = (float)(a.Y + dDistance * Math.Sin(aCalAnglea));

            // Turns the tangent points and centre set just above into a start angle and sweep.
            GetInCircleRage(optPT);

            return optPT;
        }



        //外弧的绝对充分
        public static PointH SetOutCricle(PointH optPT, PointH startPT, PointH endPT)
        {
            PointF A = (System.Drawing.PointF)startPT;//起点
            PointF B = (System.Drawing.PointF)optPT;//圆弧上的点
            PointF C = (System.Drawing.PointF)endPT;//终点

            // The circle through three points is only computed when optPT is more than 100 from
            // the line through start and end; otherwise the point is returned with none of its arc
            // fields touched. Closer to that line, the denominator y1 * x2 - x1 * y2 below heads
            // to zero.
            float dis = CalTool.GetLengthPtToLine(startPT, endPT, (PointF)optPT);// 圆弧上的点到起点终点连线的距离
            if (dis <= 100)
            {
                return optPT;
            }


            //下面是计算点的算法
            float x1 = A.X - B.X;
            float y1 = A.Y - B.Y;
            float x2 = A.X - C.X;
            float y2 = A.Y - C.Y;
            float m = (A.X * A.X - B.X * B.X - (B.Y * B.Y - A.Y * A.Y)) / 2.0F;
            float n = (A.X * A.X - C.X * C.X - (C.Y * C.Y - A.Y * A.Y)) / 2.0F;
            float centerx = -(y2 * m - y1 * n) / (y1 * x2 - x1 * y2);
            float centery = -(x1 * n - x2 * m) / (y1 * x2 - x1 * y2);
            double radius = Math.Sqrt((A.X - centerx) * (A.X - centerx) + (A.Y - centery) * (A.Y - centery));

            // The radius is the distance from the centre to the start. The arc's ends are the
            // start and end points themselves, not tangent points.
            optPT.N_Radius = Convert.ToSingle(Math.Sqrt((A.X - centerx) * (A.X - centerx) + (A.Y - centery) * (A.Y - centery)));
            optPT.N_RCenterPT.X = centerx;
            optPT.N_RCenterPT.Y = centery;
            optPT.N_CutStartPT.X = startPT.X;
            optPT.N_CutStartPT.Y = startPT.Y;
            optPT.N_CutEndPT.X = endPT.X;
            optPT.N_CutEndPT.Y = endPT.Y;
            // GetOutCircleRage recomputes the centre from the stored end points and optPT rather
            // than reading N_RCenterPT.
            GetOutCircleRage(optPT);

            return optPT;
        }


        #region *** 计算多线面积 ***
        /// <summary>
        /// Signed area by the trapezoid rule, closing back to the first point. For (10,0), (0,0),
        /// (0,10) the three terms are 0, 0 and 50, so the result is +50. The area is positive for
        /// clockwise order with y pointing up, which is counter-clockwise on a y-down screen.
        /// </summary>
        private static double Get_Pline_Area(List<PointH> pt_arrayi)  //计算面积不加绝对值判断图形是否是顺指针绘制
        {
            double area = 0;
            // Fewer than three points enclose nothing and give 0, which SetInCirCleArc treats like
            // a negative area.
            if (pt_arrayi.Count < 3) return 0;//多线点数目
            double y_start, x_start;
            y_start = pt_arrayi[0].Y; x_start = pt_arrayi[0].X;
            try
            {
                double x_end, y_end;
                for (int i = 1; i < pt_arrayi.Count; i++)  //一个坐标点和下一个坐标构成的矩形面积(多边形)
                {

                    x_end = pt_arrayi[i].X;
                    y_end = pt_arrayi[i].Y;
                    area += (y_start + y_end) * (x_end - x_start) / 2;                                          //(y0+y1)*(x1-x0)*0.5
                    x_start = x_end;
                    y_start = y_end;
                }
                x_end = pt_arrayi[0].X;
                y_end = pt_arrayi[0].Y;
                area += (y_start + y_end) * (x_end - x_start) / 2;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return area;
        }

        #endregion  //计算面积不加绝对值判断图形是否是顺指针绘制
        /// <summary>
        /// 计算内弧
        /// </summary>
        /// <param name="optPT">圆弧点</param>
        public static void GetInCircleRage(PointH optPT)
        {
            //开始点
            float cutStartPTHpointF_X = optPT.N_CutStartPT.X;
            float cutStartPTHpointF_Y = optPT.N_CutStartPT.Y;
            //圆弧点投影到圆上的点
            float onCirclePTX;
            float onCirclePTY;
            float cutEndPTHpointF_X;
            float cutEndPTHpointF_Y;

            System.Drawing.PointF outx = optPT.N_RCenterPT;
            // Unit vector from the centre towards optPT. Scaled by the radius, it gives the point
            // where the line from the centre through optPT meets the circle, which marks the side
            // the arc must pass.
            double dcosHuZhuta = (optPT.X - optPT.N_RCenterPT.X) / Math.Sqrt(Math.Pow((optPT.Y - optPT.N_RCenterPT.Y), 2) + Math.Pow((optPT.X - optPT.N_RCenterPT.X), 2));
            double dsinHuZhuta = (optPT.Y - optPT.N_RCenterPT.Y) / Math.Sqrt(Math.Pow((optPT.Y - optPT.N_RCenterPT.Y), 2) + Math.Pow((optPT.X - optPT.N_RCenterPT.X), 2));
            float dDianWeiZhi = optPT.N_Radius;
            onCirclePTX = (float)(dDianWeiZhi * dcosHuZhuta);
            onCirclePTY = (float)(dDianWeiZhi * dsinHuZhuta);
            onCirclePTX = outx.X + onCirclePTX;
            onCirclePTY = outx.Y + onCirclePTY;


            //结束点
            cutEndPTHpointF_X = optPT.N_CutEndPT.X;
            cutEndPTHpointF_Y = optPT.N_CutEndPT.Y;
            //数学计算中心点
            float f_Cellarx = optPT.N_RCenterPT.X;
            float f_Cellary = optPT.N_RCenterPT.Y;


            //计算结果
            double dCalRafStartzhong;//计算中心到开始点弧度
            double dCalRafEndzhong;//计算中心到结束点弧度
            double dCalRafNoPTzhong;//中心到圆上点弧度
            ///////////////////////////////////////////////////////////////////////////////////////////////////////////////////
            //
            //反余弦函数acos((cutStartPTHpointF_X-f_Cellarx)/dDianWeiZhi)   输入值（cutStartPTHpointF_X-f_Cellarx)/dDianWeiZhi)需要判断如果输入大于计算机不健壮需要修订改为0.999999 点水平距离除以半径 Math.PI*180/点Y垂直到Y中心点垂直的差值\半径 
            ////////////////////////////////////////////////////////////////////////////////////////////////////////////////
            double dSinStart = (cutStartPTHpointF_Y - f_Cellary) / optPT.N_Radius;
            // Each angle is the arccosine of the x offset over the radius, with the sign of the y
            // offset choosing the half-circle.
            double dCosStart = (cutStartPTHpointF_X - f_Cellarx) / optPT.N_Radius;
            ///////////////////////////////////////////////////////////////////////
            //防止 计算机反向余弦 卡死规避算法错误
            if (dCosStart >= 0.99999)//最大余弦极限值防止计算机卡死在反余弦算法中不动
            {
                // Math.Acos returns NaN outside -1 to 1, and rounding can push the ratio just past
                // 1. The clamp also means no angle comes out closer than about 0.26 degrees to 0
                // or 180.
                dCosStart = 0.99999;
            }
            if (dCosStart <= -0.99999)//最小余弦极限值
            {
                dCosStart = -0.99999;
            }
            ///////////////////////////////////////////////////////////////////////
            dCalRafStartzhong = Math.Acos(dCosStart);
            // Radians are converted with 180/3.14, so acos(0) = 1.5708 comes out as about 90.05
            // degrees rather than 90.
            dCalRafStartzhong = dCalRafStartzhong / 3.14 * (180);//得到小于180度的余弦值
            // Acos only covers 0 to 180°, so a negative sine mirrors the angle to 180 to 360°. The
            // angle of any point below the horizontal axis is mirrored.
            if (dSinStart < 0)
            {
                dCalRafStartzhong = 360 - dCalRafStartzhong;
            }
            double dSinEnd = (cutEndPTHpointF_Y - f_Cellary) / optPT.N_Radius;
            double dCosEnd = (cutEndPTHpointF_X - f_Cellarx) / optPT.N_Radius;
            if (dCosEnd >= 0.99999)//最大余弦极限值防止计算机卡死在反余弦算法中不动
            {
                dCosEnd = 0.99999;
            }
            if (dCosEnd <= -0.99999)//最小余弦极限值
            {
                dCosEnd = -0.99999;
            }
            dCalRafEndzhong = Math.Acos(dCosEnd);
            dCalRafEndzhong = dCalRafEndzhong / 3.14 * (180);//得到小于180度的余弦值
            if (dSinEnd < 0)
            {
                dCalRafEndzhong = 360 - dCalRafEndzhong;
            }
            double dSinNoPT = (onCirclePTY - f_Cellary) / optPT.N_Radius;
            double dCosNoPT = (onCirclePTX - f_Cellarx) / optPT.N_Radius;
            if (dCosNoPT >= 0.99999)//最大余弦极限值防止计算机卡死在反余弦算法中不动
            {
                dCosNoPT = 0.99999;
            }
            if (dCosNoPT <= -0.99999)//最小余弦极限值
            {
                dCosNoPT = -0.99999;
            }
            dCalRafNoPTzhong = Math.Acos(dCosNoPT);
            dCalRafNoPTzhong = dCalRafNoPTzhong / 3.14 * (180);//得到小于180度的余弦值
            if (dSinNoPT < 0)
            {
                dCalRafNoPTzhong = 360 - dCalRafNoPTzhong;
            }

            // chacha1 is the angle gained going from the start to the end in increasing degrees,
            // and chacha2 the angle gained going from the start to the on-circle point, each
            // between 0 and 360.
            double chacha1;//开始弧度和结束弧度相减差
            double chacha2;//圆心上点弧度和开始点弧度的相减差
            //判断是配置开始弧度还是配置结束弧度
            if (dCalRafStartzhong < dCalRafEndzhong)//都是正整数，开始弧度小于结束弧度则（一般符合逻辑的情况）
            {
                chacha1 = dCalRafEndzhong - dCalRafStartzhong;
            }
            else //开始弧度大于等于结束弧度如果开始弧度想要小于结束弧度,则两角度相和减360
            {
                chacha1 = (dCalRafEndzhong - dCalRafStartzhong) + 360;
            }
            //计算圆心上点弧度大于还是小于开始弧度,如果小于开始弧度则和开始弧度相接近
            if (dCalRafStartzhong < dCalRafNoPTzhong)//都是正整数，开始弧度小于结束弧度则（一般符合逻辑的情况）
            {
                chacha2 = dCalRafNoPTzhong - dCalRafStartzhong;
            }
            else //开始弧度大于等于结束弧度如果开始弧度想要小于结束弧度,则两角度相和减360
            {
                chacha2 = (dCalRafNoPTzhong - dCalRafStartzhong) + 360;
            }
            // If the on-circle point is reached before the end, the arc runs from the start to the
            // end in increasing degrees; otherwise it runs from the end to the start. N_EndAng
            // receives the sweep, not an end angle.
            bool Daxiao;
            //先判断中心点的弧度是否大于开始弧度然后在判断开始弧度和结束弧度必须去一个离辅助点最近的边
            if (chacha1 > chacha2)
            {
                Daxiao = true;
            }
            else
            {
                Daxiao = false;
            }
            // For example, start 10, end 100 and point 50 give chacha1 90 and chacha2 40, so
            // N_StartAng is 10 and N_EndAng is 90. With the point at 200 instead, chacha2 is 190,
            // giving N_StartAng 100 and N_EndAng 270.
            if (Daxiao == true)//都是正整数，开始弧度小于结束弧度则保留开始弧度，剩余度数为开始弧度减开始结束弧度
            {
                if (dCalRafEndzhong > dCalRafStartzhong)//正常情况下开始弧度小于结束弧度
                {
                    optPT.N_StartAng = (float)(dCalRafStartzhong);
                    optPT.N_EndAng = (float)(dCalRafEndzhong - dCalRafStartzhong);
                }
                else
                {
                    optPT.N_StartAng = (float)(dCalRafStartzhong);//开始弧度大于结束弧度是开始弧度加360
                    optPT.N_EndAng = (float)((dCalRafEndzhong - dCalRafStartzhong) + 360);
                }
            }
            else //开始弧度大于等于结束弧度如果开始弧度想要小于结束弧度,则两角度相和减360
            {
                if (dCalRafStartzhong > dCalRafEndzhong)
                {
                    optPT.N_StartAng = (float)(dCalRafEndzhong);
                    optPT.N_EndAng = (float)(dCalRafStartzhong - dCalRafEndzhong);
                }
                else
                {
                    optPT.N_StartAng = (float)(dCalRafEndzhong);
                    optPT.N_EndAng = (float)((dCalRafStartzhong - dCalRafEndzhong) + 360);
                }
            }//优化计算内弧
        }


        /// <summary>
        /// 外弧计算算法
        /// </summary>
        /// <param name="point">圆上任意点进行角度计算</param>
        /// <returns></returns>
        public static PointH GetOutCircleRage(PointH point)
        {
            // Uses the same angle selection as GetInCircleRage, but the centre is rebuilt here
            // from the cut points and the point itself, which lies on the circle.
            float cutStartPTHpointF_X = point.N_CutStartPT.X;
            float cutStartPTHpointF_Y = point.N_CutStartPT.Y;
            //需要计算的圆上点
            float needPX = point.X;
            float needPY = point.Y;

            float cutEndPTHpointF_X = point.N_CutEndPT.X;
            float cutEndPTHpointF_Y = point.N_CutEndPT.Y;

            double x1 = cutStartPTHpointF_X - needPX;
            double y1 = cutStartPTHpointF_Y - needPY;
            double x2 = cutStartPTHpointF_X - cutEndPTHpointF_X;
            double y2 = cutStartPTHpointF_Y - cutEndPTHpointF_Y;
            //下面是计算点的算法
            double m = (cutStartPTHpointF_X * cutStartPTHpointF_X - needPX * needPX + (cutStartPTHpointF_Y * cutStartPTHpointF_Y - needPY * needPY)) / 2.0;
            // m and n are half the differences of squared distances from the origin, as in
            // SetOutCricle, and xxz is the determinant of the two equations.
            double n = (cutStartPTHpointF_X * cutStartPTHpointF_X - cutEndPTHpointF_X * cutEndPTHpointF_X + (cutStartPTHpointF_Y * cutStartPTHpointF_Y - cutEndPTHpointF_Y * cutEndPTHpointF_Y)) / 2.0;
            double xxz = y1 * x2 - x1 * y2;
            // A determinant of 0.001 or less in size means the three points are nearly collinear.
            // Then no angles are written and the point comes back unchanged.
            if (Math.Abs(xxz) > 0.001)
            {
                double centerxx = -(y2 * m - y1 * n) / xxz;
                double centeryy = -(x1 * n - x2 * m) / xxz;
                // 圆心点
                double Radius = Math.Sqrt((cutStartPTHpointF_X - centerxx) * (cutStartPTHpointF_X - centerxx) + (cutStartPTHpointF_Y - centeryy) * (cutStartPTHpointF_Y - centeryy));
                //开始弧度计算

                //判断是哪一个象限

                double cutStartAng;
                double needPAng;
                double cutEndAng;
                // Cosine and sine of the start point's angle about the centre, clamped and
                // mirrored as in GetInCircleRage.
                double dCalRafStartzhong_2 = (cutStartPTHpointF_Y - centeryy) / Radius;
                double dCalRafStartzhong_1 = (cutStartPTHpointF_X - centerxx) / Radius;
                ///////////////////////////////////////////////////////////////////////
                //防止 计算机反向余弦 卡死规避算法错误
                if (dCalRafStartzhong_1 >= 0.99999)//最大余弦极限值防止计算机卡死在反余弦算法中不动
                {
                    dCalRafStartzhong_1 = 0.99999;
                }
                if (dCalRafStartzhong_1 <= -0.99999)//最小余弦极限值
                {
                    dCalRafStartzhong_1 = -0.99999;
                }




                ///////////////////////////////////////////////////////////////////////
                cutStartAng = Math.Acos(dCalRafStartzhong_1);
                cutStartAng = cutStartAng / 3.14 * (180);//得到小于180度的余弦值
                if (dCalRafStartzhong_2 < 0)
                {
                    cutStartAng = (360 - cutStartAng);
                }
                //需要判断的圆上点的角度计算
                double needPSin = (needPY - centeryy) / Radius;
                double needPCos = (needPX - centerxx) / Radius;
                if (needPCos >= 0.99999)//最大余弦极限值防止计算机卡死在反余弦算法中不动
                {
                    needPCos = 0.99999;
                }
                if (needPCos <= -0.99999)//最小余弦极限值
                {
                    needPCos = -0.99999;
                }
                needPAng = Math.Acos(needPCos);
                needPAng = needPAng / 3.14 * (180);//得到小于180度的余弦值
                if (needPSin < 0)
                {
                    needPAng = 360 - needPAng;
                }
                //结束弧度计算
                double dCalHuDuEndS = (cutEndPTHpointF_Y - centeryy) / Radius;
                double dCalHuDuEndC = (cutEndPTHpointF_X - centerxx) / Radius;
                if (dCalHuDuEndC >= 0.99999)//最大余弦极限值防止计算机卡死在反余弦算法中不动
                {
                    dCalHuDuEndC = 0.99999;
                }
                if (dCalHuDuEndC <= -0.99999)//最小余弦极限值
                {
                    dCalHuDuEndC = -0.99999;
                }
                cutEndAng = Math.Acos(dCalHuDuEndC);
                cutEndAng = cutEndAng / 3.14 * (180);//得到小于180度的余弦值
                if (dCalHuDuEndS < 0)
                {
                    cutEndAng = 360 - cutEndAng;
                }
                //判断配置开始弧度还是结束弧度

                //差1
                double chacha1;
                //差2
                double chacha2;
                // From here the start angle and sweep are chosen as in GetInCircleRage. The arc
                // runs, in increasing degrees, from whichever end puts the point inside it.
                if (cutStartAng < cutEndAng)//都是正整数，开始弧度小于结束弧度则（一般符合逻辑的情况）
                {
                    chacha1 = cutEndAng - cutStartAng;
                }
                else //开始弧度大于等于结束弧度如果开始弧度想要小于结束弧度,则两角度相和减360
                {
                    chacha1 = (cutEndAng - cutStartAng) + 360;
                }
                if (cutStartAng < needPAng)//都是正整数，开始弧度小于结束弧度则（一般符合逻辑的情况）
                {
                    chacha2 = needPAng - cutStartAng;
                }
                else //开始弧度大于等于结束弧度如果开始弧度想要小于结束弧度,则两角度相和减360
                {
                    chacha2 = (needPAng - cutStartAng) + 360;
                }
                bool Daxiao;
                if (chacha1 > chacha2)
                {
                    Daxiao = true;
                }
                else
                {
                    Daxiao = false;
                }
                if (Daxiao == true)//都是正整数，开始弧度小于结束弧度则保留开始弧度，剩余度数为开始弧度减开始结束弧度
                {
                    if (cutEndAng > cutStartAng)
                    {
                        point.N_StartAng = (float)(cutStartAng);
                        point.N_EndAng = (float)(cutEndAng - cutStartAng);
                    }
                    else
                    {
                        point.N_StartAng = (float)(cutStartAng);
                        point.N_EndAng = (float)((cutEndAng - cutStartAng) + 360);
                    }
                }
                else //开始弧度大于等于结束弧度如果开始弧度想要小于结束弧度,则两角度相和减360
                {
                    if (cutStartAng > cutEndAng)
                    {
                        point.N_StartAng = (float)(cutEndAng);
                        point.N_EndAng = (float)(cutStartAng - cutEndAng);
                    }
                    else
                    {
                        point.N_StartAng = (float)(cutEndAng);
                        point.N_EndAng = (float)((cutStartAng - cutEndAng) + 360);
                    }
                }
            }
            // Returns the same object it was given, with or without its angles set.
            return point;
        }
    }
}
