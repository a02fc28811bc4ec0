using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using DorriVel.Model;

namespace DorriVel.Drawing
{
    //显示图形
    public class Arc
    {
        /// <summary>
        /// 图形平移
        /// </summary>
        /// <param name="listposition"></param>
        /// <param name="tx"></param>
        /// <param name="ty"></param>
        /// <returns></returns>
        public static List<Position> Tl(List<Position> listposition, double tx, double ty)
        {
            // Each output vertex is a new object, so the input list and its points are not
            // changed. Only X, Y and R carry over; the other Position fields keep their defaults.
            // For (1,2) with tx 3 and ty -1 the result is (4,1).
            List<Position> pos = new List<Position>();
            foreach (Position po in listposition)
            {
                Position p = new Position();
                p.X = po.X + tx;
                p.Y = po.Y + ty;
                p.R = po.R;
                pos.Add(p);
            }
            return pos;
        }
        /// <summary>
        /// 异形印章排版算法
        /// </summary>
        /// <param name="Shape">异形图形节点数据</param>
        /// <param name="width">印章宽度</param>
        /// <param name="length">印章长度</param>
        /// <param name="NewPoint">偏移后图形关键节点坐标集合 闭合曲线 第一个点为偏移后闭合曲线的第一个节点 直线则为启始点（直线方向X+） 第二个点为闭合曲线的最后一个节点 直线则为起始点的下方一点   
        /// 第三个点为闭合曲线与X轴支架的交点 === 以便于定位之用</param>
        /// <returns>返回图形排版后节点如果此线段为圆弧则半改成相应切线数据</returns>
        public static List<Position> ArrangementShape(string Shape, double width, double length, out double[] NewPoint)
        {
            // Shape is a ';'-separated list of "x,y,r" entries, read as a closed loop. A straight
            // entry is passed through as it is. A rounded entry is replaced by the two points
            // where its fillet touches the neighbouring edges, and the rounded vertex itself is
            // not emitted.
            List<Position> PointArray = new List<Position>();
            //获取原始点集合
            NewPoint = new double[3];
            //对取的等节点按照R是否大于0进行处理  
            string[] datasj = Shape.Split(';');
            if (datasj != null)
            {
                for (int i = 0; i < datasj.Length; i++)
                {
                    // The test compares text, so only a third field that trims to exactly "0"
                    // takes the straight branch. A value written as "0.0" goes through the rounded
                    // path with a radius of zero.
                    if (datasj[i].Split(',')[2].Trim() != "0")
                    {
                        #region 圆弧节点处理  将当前节点 开始节点 和结束节点 的坐标取到
                        Position Point = new Position();
                        Point.X = Convert.ToDouble(datasj[i].Split(',')[0]);
                        Point.Y = Convert.ToDouble(datasj[i].Split(',')[1]);
                        Point.R = Convert.ToDouble(datasj[i].Split(',')[2]);
                        Position Point1 = new Position();
                        // Neighbours wrap around: the entry before index 0 is the last one, and
                        // the entry after the last index (Point2 below) is index 0. This keeps the
                        // outline closed.
                        if (i == 0)
                        {
                            Point1.X = Convert.ToDouble(datasj[datasj.Length - 1].Split(',')[0]);
                            Point1.Y = Convert.ToDouble(datasj[datasj.Length - 1].Split(',')[1]);
                        }
                        else
                        {
                            Point1.X = Convert.ToDouble(datasj[i - 1].Split(',')[0]);
                            Point1.Y = Convert.ToDouble(datasj[i - 1].Split(',')[1]);
                        }
                        Position Point2 = new Position();
                        if (i == datasj.Length - 1)
                        {
                            Point2.X = Convert.ToDouble(datasj[0].Split(',')[0]);
                            Point2.Y = Convert.ToDouble(datasj[0].Split(',')[1]);
                        }
                        else
                        {
                            Point2.X = Convert.ToDouble(datasj[i + 1].Split(',')[0]);
                            Point2.Y = Convert.ToDouble(datasj[i + 1].Split(',')[1]);
                        }
                        #endregion
                        //==============对点进行循环实现切线
                        //取三点三边角度
                        double r = Convert.ToDouble(datasj[i].Split(',')[2]);
                        // The third component of 0 lets the three-component Distance used by
                        // CentralAngle act as a plane distance. GetNewPoint then returns the
                        // tangent length (the distance from the corner to where a circle of radius
                        // r touches both edges) followed by 180 minus the corner angle. NewPoint
                        // is overwritten for each rounded entry. After the loop it holds the pair
                        // for the last rounded entry, or the initial three zeros when no entry is
                        // rounded.
                        double[] d0 = new double[] { Point.X, Point.Y, 0 };
                        double[] d1 = new double[] { Point1.X, Point1.Y, 0 };
                        double[] d2 = new double[] { Point2.X, Point2.Y, 0 };
                        //取得需要向直线方向偏移的尺寸
                        NewPoint = GetNewPoint(d0, d1, d2, r);
                        //=====================================start 从节点 N---->T 偏移===================================
                        double a2s = Point.Y - Point1.Y;
                        // Point1 slides from itself toward Point by (lens - NewPoint[0]) / lens of
                        // the edge, which leaves it NewPoint[0] away from the corner, at the first
                        // tangent point. With Point (10,0), Point1 (0,0) and a tangent length of
                        // 5, the factor is 0.5 and Point1 becomes (5,0). A neighbour equal to the
                        // corner gives lens 0, and the coordinates become NaN.
                        double b2s = Point.X - Point1.X;
                        double c2s = a2s * a2s + b2s * b2s;
                        double lens = Math.Sqrt(c2s);
                        double as1s = (a2s) * (lens - NewPoint[0]) / lens; //弧向直线方向拓宽的量 偏移斜度
                        double bs1s = b2s * (lens - NewPoint[0]) / lens;   //增加后弧成偏移斜度 没有确定原点偏移
                        Point1.X = Point1.X + bs1s;
                        Point1.Y = Point1.Y + as1s;
                        //判断当前点状态超出或内装
                        if (Point.X > 0 && Point.X < width && Point.Y > 0 && Point.Y < length)
                        {
                            //偏移到弧内 弧法为正
                            Point1.R = -r;
                        }
                        else
                        {
                            //徧移超出盒条 弧用向为负
                            Point1.R = r;
                        }
                        // The stored sign records the box test on the corner: strictly inside
                        // 0..width by 0..length gives -r, and on the border or outside gives +r.
                        // Only this first tangent point carries the signed radius.
                        PointArray.Add(Point1);//保存在点数据
                        //=====================================end 从节点 N---->T 偏移===================================
                        //=====================================start 从节点 T---->S 偏移===================================
                        //获取点S
                        double a2 = Point.Y - Point2.Y;
                        // The outgoing edge gets the same sliding step, so Point2 also ends
                        // NewPoint[0] from the corner. The two stored points are therefore
                        // equidistant from the corner, as a fillet's tangent points are. R 0 marks
                        // this second point as a plain vertex.
                        double b2 = Point.X - Point2.X;
                        double c2 = a2 * a2 + b2 * b2;
                        double len = Math.Sqrt(c2);
                        double as1 = (a2) * (len - NewPoint[0]) / len; //弧向直线方向拓宽的量 偏移斜度
                        double bs1 = b2 * (len - NewPoint[0]) / len;   //增加后弧成偏移斜度 没有确定原点偏移
                        Point2.X = Point2.X + bs1;
                        Point2.Y = Point2.Y + as1;
                        Point2.R = 0;
                        PointArray.Add(Point2);//保存在点数据
                        //=====================================end 从节点 T---->S 偏移===================================
                    }
                    else
                    {
                        // A straight entry keeps its fields in order (first X, second Y) and is
                        // stored with R 0.
                        Position Point2 = new Position();
                        Point2.X = Convert.ToDouble(datasj[i].Split(',')[0]);
                        Point2.Y = Convert.ToDouble(datasj[i].Split(',')[1]);
                        Point2.R = 0;
                        PointArray.Add(Point2);
                    }
                }
            }
            // The result holds one point per straight entry plus two per rounded one. For
            // "0,0,0;10,0,2;10,10,0" the rounded middle entry becomes two points, so four points
            // come back.
            return PointArray;
        }
        //偏移弧向直线
        /// <summary>
        /// 异形印章排版算法
        /// </summary>
        /// <param name="Shape">异形图形节点数据</param>
        /// <param name="width">印章宽度</param>
        /// <param name="length">印章长度</param>
        /// <param name="NewPoint">偏移后图形关键节点坐标集合 闭合曲线 第一个点为偏移后闭合曲线的第一个节点 直线则为启始点（直线方向X+） 第二个点为闭合曲线的最后一个节点 直线则为起始点的下方一点   
        /// 第三个点为闭合曲线与X轴支架的交点 === 以便于定位之用</param>
        /// <returns>返回图形排版后节点如果此线段为圆弧则半改成相应切线数据</returns>
        public static List<Position> ArrangementShapeRote(string Shape, double width, double length, out double[] NewPoint)
        {
            // Same procedure as ArrangementShape, but each entry is read as "y,x,r". The first
            // field becomes Y and the second becomes X, for the rounded vertex, its neighbours and
            // the straight entries alike. The output is the same shape mirrored across the line Y
            // = X.
            List<Position> PointArray = new List<Position>();
            //获取原始点集合
            NewPoint = new double[3];
            //对取的等节点按照R是否大于0进行处理
            string[] datasj = Shape.Split(';');
            if (datasj != null)
            {
                for (int i = 0; i < datasj.Length; i++)
                {
                    if (datasj[i].Split(',')[2].Trim() != "0")
                    {
                        #region 圆弧节点处理  将当前节点 开始节点 和结束节点 的坐标取到
                        Position Point = new Position();
                        Point.X = Convert.ToDouble(datasj[i].Split(',')[1]);
                        Point.Y = Convert.ToDouble(datasj[i].Split(',')[0]);
                        Point.R = Convert.ToDouble(datasj[i].Split(',')[2]);
                        double r = Convert.ToDouble(datasj[i].Split(',')[2]);
                        Position Point1 = new Position();
                        if (i == 0)
                        {
                            Point1.Y = Convert.ToDouble(datasj[datasj.Length - 1].Split(',')[0]);
                            Point1.X = Convert.ToDouble(datasj[datasj.Length - 1].Split(',')[1]);
                        }
                        else
                        {
                            Point1.Y = Convert.ToDouble(datasj[i - 1].Split(',')[0]);
                            Point1.X = Convert.ToDouble(datasj[i - 1].Split(',')[1]);
                        }
                        Position Point2 = new Position();
                        if (i == datasj.Length - 1)
                        {
                            Point2.Y = Convert.ToDouble(datasj[0].Split(',')[0]);
                            Point2.X = Convert.ToDouble(datasj[0].Split(',')[1]);
                        }
                        else
                        {
                            Point2.Y = Convert.ToDouble(datasj[i + 1].Split(',')[0]);
                            Point2.X = Convert.ToDouble(datasj[i + 1].Split(',')[1]);
                        }
                        #endregion
                        //取三点三边角度
                        //判断两条线的方向
                        double tzau = GetTriArea(Point, Point1, Point2);
                        // a and b are the directions from the corner to its previous and next
                        // vertex, and c is their average. s is the difference between them, with
                        // its order chosen by the sign of GetTriArea taken in the order corner,
                        // previous, next. This order is reversed relative to GetArcVert, so for
                        // the same three points the sign test goes the other way.
                        double a = Math.Atan2(Point1.Y - Point.Y, Point1.X - Point.X);
                        double b = Math.Atan2(Point2.Y - Point.Y, Point2.X - Point.X);
                        double c = (a + b) / 2;
                        double s = a - b;
                        if (tzau > 0)
                            s = b - a;
                        // PointCenter lies R / sin(s/2) from the corner along direction c. pb1 and
                        // pb2 lie R / tan(s/2) from the corner along the two edges. These are the
                        // standard centre and tangent distances of a fillet.
                        double d = Point.R / Math.Sin(s / 2);
                        Position PointCenter = new Position();
                        PointCenter.X = Point.X + d * Math.Cos(c);
                        PointCenter.Y = Point.Y + d * Math.Sin(c);
                        Position pb1 = new Position();
                        Position pb2 = new Position();
                        double dl = Point.R / Math.Tan(s / 2);
                        pb1.X = Point.X + dl * Math.Cos(a);
                        pb1.Y = Point.Y + dl * Math.Sin(a);
                        pb2.X = Point.X + dl * Math.Cos(b);
                        pb2.Y = Point.Y + dl * Math.Sin(b);

                        double[] d0 = new double[] { Point.X, Point.Y, 0 };
                        double[] d1 = new double[] { Point1.X, Point1.Y, 0 };
                        double[] d2 = new double[] { Point2.X, Point2.Y, 0 };
                        //取得需要向直线方向偏移的尺寸
                        NewPoint = GetNewPoint(d0, d1, d2, r);
                        //=====================================start 从节点 N---->T 偏移===================================
                        double a2s = Point.Y - Point1.Y;
                        // The tangent points are placed the same way as in ArrangementShape, using
                        // the tangent length that GetNewPoint just returned. Point1 ends that
                        // length from the corner along the incoming edge.
                        double b2s = Point.X - Point1.X;
                        double c2s = a2s * a2s + b2s * b2s;
                        double lens = Math.Sqrt(c2s);
                        double as1s = (a2s) * (lens - NewPoint[0]) / lens; //弧向直线方向拓宽的量 偏移斜度
                        double bs1s = b2s * (lens - NewPoint[0]) / lens;   //增加后弧成偏移斜度 没有确定原点偏移
                        Point1.X = Point1.X + bs1s;
                        Point1.Y = Point1.Y + as1s;
                        // X and Y were swapped on reading, so width bounds the second field of the
                        // entry and length bounds the first.
                        if (Point.X > 0 && Point.X < width && Point.Y > 0 && Point.Y < length)
                        {
                            //偏移到弧内 弧法为正
                            Point1.R = -r;
                        }
                        else
                        {
                            //徧移超出盒条 弧用向为负
                            Point1.R = r;
                        }
                        PointArray.Add(Point1);//保存在点数据
                        //=====================================end 从节点 N---->T 偏移===================================
                        //=====================================start 从节点 T---->S 偏移===================================
                        //获取点S
                        double a2 = Point.Y - Point2.Y;
                        // Point2 slides along the outgoing edge by the same tangent length and is
                        // stored with R 0.
                        double b2 = Point.X - Point2.X;
                        double c2 = a2 * a2 + b2 * b2;
                        double len = Math.Sqrt(c2);
                        double as1 = (a2) * (len - NewPoint[0]) / len; //弧向直线方向拓宽的量 偏移斜度
                        double bs1 = b2 * (len - NewPoint[0]) / len;   //增加后弧成偏移斜度 没有确定原点偏移
                        Point2.X = Point2.X + bs1;
                        Point2.Y = Point2.Y + as1;
                        Point2.R = 0;
                        PointArray.Add(Point2);//保存在点数据
                        //=====================================end 从节点 T---->S 偏移===================================
                    }
                    else
                    {
                        // Straight entries are swapped the same way before they are stored with R
                        // 0.
                        Position Point = new Position();
                        Point.Y = Convert.ToDouble(datasj[i].Split(',')[0]);
                        Point.X = Convert.ToDouble(datasj[i].Split(',')[1]);
                        Point.R = 0;
                        PointArray.Add(Point);//保存在点数据
                    }
                }
            }
            return PointArray;
        }
        /// <summary>
        /// 计算两点间距离
        /// </summary>
        /// <param name="Fpoint">第一个点数据 Xsi,Ysi,角度</param>
        /// <param name="Spoint">第二个点数据 Xsi,Ysi,角度</param>
        /// <returns>返回距离</returns>
        public static double Distance(double[] Fpoint, double[] Spoint)
        {
            // Euclidean distance over three components. The callers shown here pass 0 as the third
            // component, so it acts as a plane distance; (0,0,0) to (3,4,0) gives 5.
            return Math.Sqrt(Math.Abs(Math.Pow(Fpoint[0] - Spoint[0], 2) + Math.Pow(Fpoint[1] - Spoint[1], 2) + Math.Pow(Fpoint[2] - Spoint[2], 2)));
        }
        /// <summary>
        /// 计算两点间距离
        /// </summary>
        /// <param name="std">第一个点对象</param>
        /// <param name="etd">第二个点对象</param>
        /// <returns>返回距离</returns>
        public static double Distance(Position std, Position etd)
        {
            // Plane distance between two vertices. R and the other fields are ignored; (1,1) to
            // (4,5) gives 5.
            return Math.Sqrt(Math.Abs(Math.Pow(etd.X - std.X, 2) + Math.Pow(etd.Y - std.Y, 2)));
        }
        /// <summary>
        /// 计算两点重心和另外相邻两点对重心点连线的角度
        /// </summary>
        /// <param name="dpoint">重心点</param>
        /// <param name="fpoint">第一个点</param>
        /// <param name="bpoint">第二个点</param>
        /// <returns>返回角度</returns>
        public static double CentralAngle(double[] dpoint, double[] fpoint, double[] bpoint)
        {
            //连线求三角角度
            double DistanceL = Distance(fpoint, bpoint); //对边
            // Law of cosines at dpoint: the two sides from dpoint and the opposite side
            // fpoint–bpoint give, through acos, the angle between the edges in degrees, from 0 to
            // 180. dpoint (0,0), fpoint (1,0) and bpoint (0,1) give sides 1, 1 and √2, a cosine of
            // 0, and 90 degrees. If either neighbour coincides with dpoint, the divisor is 0 and
            // the result is NaN.
            double DLocation = Distance(fpoint, dpoint);
            double LightL = Distance(bpoint, dpoint);
            return Math.Acos((Math.Pow(DLocation, 2) + Math.Pow(LightL, 2) - Math.Pow(DistanceL, 2)) / (2 * DLocation * LightL)) * 180 / Math.PI;
        }
        /// <summary>
        /// 通过原始点得出新位置坐标
        /// </summary>
        /// <param name="dpoint">重心点</param>
        /// <param name="fpoint">相邻点1</param>
        /// <param name="bpoint">相邻点2</param>
        /// <param name="R">半径</param>
        /// <returns>返回偏移后值</returns>
        public static double[] GetNewPoint(double[] dpoint, double[] fpoint, double[] bpoint, double R)
        {
            //获取新的值
            double jsi = Arc.CentralAngle(dpoint, fpoint, bpoint);
            //取得圆心距离
            double l0 = R / Math.Sin((Math.PI * jsi / 2) / 180);
            //除掉半径得到直线两点偏移量
            double lsi = Math.Sqrt(Math.Abs(Math.Pow(l0, 2) - Math.Pow(R, 2)));
            // jsi is the corner angle. l0 = R / sin(jsi/2) is the distance from the corner to the
            // centre of a circle of radius R that touches both edges, since that centre lies on
            // the bisector. lsi follows by Pythagoras and equals R / tan(jsi/2), the tangent
            // length. The second value is the turning angle, 180 minus the corner angle. At 90
            // degrees with R 5: l0 ≈ 7.07, lsi = 5, turn 90. At 60 degrees: l0 = 10, lsi ≈ 8.66,
            // turn 120.
            return new double[] { lsi, 180 - jsi };
        }

        /// <summary>
        /// 得到三角的面积
        /// </summary>
        /// <param name="dpoint"></param>
        /// <param name="fpoint"></param>
        /// <param name="bpoint"></param>
        /// <returns></returns>
        public static double GetTriArea(Position dpoint, Position fpoint, Position bpoint)
        {
            // Signed area of the triangle in the order given. Swapping any two arguments flips the
            // sign, and the corner routines use this to tell which way a corner turns.
            return Get_Pline_Area(new List<Position>() { dpoint, fpoint, bpoint });
        }

        /// <summary>
        /// 计算线的面积
        /// 函数可实现任意多边形的面积测算，顶点连接顺序为逆时针。如pta、ptb、ptc3点的顺序为逆时针，则求出的面积为正。如为顺时针则为负
        /// </summary>
        /// <param name="pt_arrayi"></param>
        /// <returns>面积</returns>
        public static double Get_Pline_Area(List<Position> pt_arrayi)
        {
            // Trapezoid (shoelace) sum over each edge, including the closing edge from the last
            // vertex back to the first. For the square (0,0),(1,0),(1,1),(0,1), the only nonzero
            // term is the edge (1,1)→(0,1), which gives -1. That order is clockwise on a Y-down
            // screen, so there clockwise outlines come out negative and counterclockwise ones
            // positive.
            double area = 0;
            try
            {
                // With fewer than three vertices nothing is enclosed, and the method returns 0. An
                // empty list also returns 0 here.
                if (pt_arrayi.Count < 3)
                    return 0;

                double pr_py = pt_arrayi[0].Y;
                double pr_px = pt_arrayi[0].X;
                double px, py;
                int i = 1;
                while (i < pt_arrayi.Count)
                {
                    px = pt_arrayi[i].X;
                    py = pt_arrayi[i].Y;
                    area += ((pr_py + py) * (px - pr_px)) / 2; //相邻2点的y的和×横坐标之差÷2,正时为逆时针,负时为顺时
                    pr_px = px;
                    pr_py = py;
                    i++;
                }
                // The closing term reuses the first vertex, so callers need not repeat it at the
                // end. A repeated first vertex only adds a zero-width term.
                px = pt_arrayi[0].X;
                py = pt_arrayi[0].Y;
                area += ((pr_py + py) * (px - pr_px)) / 2;
            }
            catch (Exception e)
            {
                throw e;
            }

            return area;
        }


        /// <summary>
        /// 获取向外弧切线
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="pointArray"></param>
        public static void GetArcVert(Position pt, Position pt1, Position pt2, List<Position> pointArray)
        {
            // Builds the fillet of radius pt.R at corner pt between the edges toward pt1 and pt2.
            // a and b are the edge directions, c is their average, and s is the opening angle,
            // with its order set by the orientation of the triangle (pt1, pt, pt2).
            try
            {
                //判断两条线的方向
                double x1 = GetTriArea(pt1, pt, pt2);
                double a = Math.Atan2(pt1.Y - pt.Y, pt1.X - pt.X);
                double b = Math.Atan2(pt2.Y - pt.Y, pt2.X - pt.X);
                double c = (a + b) / 2;
                double s = a - b;
                if (x1 > 0)
                    s = b - a;
                // The centre lies R / sin(s/2) from pt along c, and each tangent point lies R /
                // tan(s/2) along its edge. With pt (0,0), pt1 (10,0), pt2 (0,10) and R 2: the area
                // is 50, so s = b - a = π/2, the centre is (2,2), and the tangent points are (2,0)
                // and (0,2). With R 0 all three results collapse onto pt.
                double d = pt.R / Math.Sin(s / 2);
                Position pb1 = new Position();
                Position pb2 = new Position();
                Position pb3 = new Position(); //中心点

                pb3.X = pt.X + d * Math.Cos(c);
                pb3.Y = pt.Y + d * Math.Sin(c);
                double dl = pt.R / Math.Tan(s / 2);
                pb1.X = pt.X + dl * Math.Cos(a);
                pb1.Y = pt.Y + dl * Math.Sin(a);
                pb2.X = pt.X + dl * Math.Cos(b);
                pb2.Y = pt.Y + dl * Math.Sin(b);

                // The caller's list is cleared and reused. After a normal return it holds exactly
                // three entries in a fixed order: the tangent point on the pt1 edge, the tangent
                // point on the pt2 edge, then the centre. The drawing routines index into it by
                // that order.
                pointArray.Clear();
                pointArray.Add(pb1);
                pointArray.Add(pb2);
                pointArray.Add(pb3);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 获取弧的中心
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        public static Position GetArcCenter(Position pt, Position pt1, Position pt2)
        {
            //判断两条线的方向
            double x1 = GetTriArea(pt1, pt, pt2);
            // Computes the same centre as GetArcVert, without the tangent points. For corner (0,0)
            // with neighbours (10,0) and (0,10) and R 2, it returns (2,2). Only X and Y of the
            // returned Position are set.
            double a = Math.Atan2(pt1.Y - pt.Y, pt1.X - pt.X);
            double b = Math.Atan2(pt2.Y - pt.Y, pt2.X - pt.X);
            double c = (a + b) / 2;
            double s = a - b;
            if (x1 > 0)
                s = b - a;
            double d = pt.R / Math.Sin(s / 2);
            Position dpoint = new Position();
            Position pb1 = new Position();

            Position pb2_c = new Position(); //中心点

            pb2_c.X = pt.X + d * Math.Cos(c);
            pb2_c.Y = pt.Y + d * Math.Sin(c);

            return pb2_c;
        }

        //GraphicsPath 显示图元
        public static GraphicsPath GetGraphicsPath(float l, float w, List<Position> PointArray, System.Drawing.Point point, string matmpr = "", string oclass = "")
        {
            // The path is built segment by segment in outline order, so each AddLine and AddArc
            // continues the same figure. An empty PointArray throws at the first PointArray[0]
            // read after the loop, and the catch passes the exception on.
            GraphicsPath path = new GraphicsPath();
            try
            {
                // A straight vertex adds the edge from its predecessor only when that predecessor
                // is also straight, because a rounded predecessor already ended its step on this
                // vertex. A rounded vertex adds the edge into its first tangent point, its arc,
                // and the edge out to its successor.
                int length = PointArray.Count;
                // pointss receives the fillet of the current rounded vertex and is overwritten at
                // each one. pointArray holds the fillet of vertex 0, which is computed once and
                // reused by the closing step.
                List<Position> pointss = new List<Position>();
                List<Position> pointArray = new List<Position>();
                List<Position> nearPoints;
                Position Pointi;
                Position pre;
                Position next;
                // The walk starts at 1 so each step can look back at i-1. Vertex 0 is handled by
                // the i == 1 branch and by the closing step after the loop.
                for (int i = 1; i < length; i++)
                {
                    #region 直线处理
                    if (PointArray[i].R == 0)
                    {
                        if (i == 1)
                        {
                            // When vertex 0 is rounded, its fillet is taken with vertex 1 as the
                            // first neighbour, so pointArray[0] is the tangent point on the edge
                            // to vertex 1, where this edge starts.
                            if (PointArray[0].R == 0)
                            {
                                // The (int) casts truncate toward zero, so 2.9 is drawn at 2 and
                                // -2.9 at -2.
                                path.AddLine((int)PointArray[i - 1].X, (int)PointArray[i - 1].Y, (int)PointArray[i].X, (int)PointArray[i].Y);
                            }
                            else
                            {
                                Pointi = PointArray[0];
                                pre = PointArray[1];
                                next = PointArray[length - 1];
                                GetArcVert(Pointi, pre, next, pointArray);
                                Position Pointii = pointArray[0];
                                path.AddLine((int)Pointii.X, (int)Pointii.Y, (int)PointArray[i].X, (int)PointArray[i].Y);
                            }
                        }
                        else if (PointArray[i - 1].R == 0)
                        {
                            path.AddLine((int)PointArray[i - 1].X, (int)PointArray[i - 1].Y, (int)PointArray[i].X, (int)PointArray[i].Y);
                        }
                    }
                    #endregion
                    if (PointArray[i].R != 0)
                    {
                        Pointi = PointArray[i];
                        pre = PointArray[i - 1];
                        // The successor wraps to vertex 0 for the last vertex.
                        if (i != length - 1)
                        {
                            next = PointArray[i + 1];
                        }
                        else
                        {
                            next = PointArray[0];
                        }
                        GetArcVert(Pointi, pre, next, pointss);
                        #region 获取弧顶点的判断是否需要要偏移
                        // When the successor is also rounded, the outgoing edge stops at that
                        // successor's tangent point facing this vertex. Because this vertex is
                        // passed as its first neighbour, that point is entry 0 of its fillet.
                        if (next.R != 0)
                        {
                            nearPoints = new List<Position>();
                            if (i + 1 < length - 1)
                            {
                                GetArcVert(next, Pointi, PointArray[i + 2], nearPoints);
                            }
                            else
                            {
                                GetArcVert(next, Pointi, PointArray[0], nearPoints);
                            }
                            next = nearPoints[0];
                        }
                        // A rounded predecessor is likewise replaced by its tangent point facing
                        // this vertex. That is entry 1, because this vertex is passed as its
                        // second neighbour. For i == 1, the predecessor's other neighbour wraps to
                        // the last vertex.
                        if (pre.R != 0)
                        {
                            nearPoints = new List<Position>();
                            if (i - 1 > 0)
                            {
                                GetArcVert(pre, PointArray[i - 2], Pointi, nearPoints);
                            }
                            else
                            {
                                GetArcVert(pre, PointArray[length - 1], Pointi, nearPoints);
                            }
                            pre = nearPoints[1];
                        }
                        #endregion
                        #region 弧处理代码
                        Position pt = pointss[0];
                        Position pt2 = pointss[1];
                        // The centre is cut to int before the angles are taken, so the angles are
                        // measured from the same integer centre that the arc rectangle uses.
                        int pbx1 = (int)pointss[2].X;
                        int pby1 = (int)pointss[2].Y;
                        path.AddLine((int)pre.X, (int)pre.Y, (int)pt.X, (int)pt.Y);
                        // The start and end angles are the directions from the centre to the two
                        // tangent points, converted to degrees with 3.14159 and shifted into
                        // 0..360. Tangent point (2,0) seen from centre (2,2) gives atan2(-2, 0) =
                        // -90, which becomes about 270.
                        double a_s1 = Math.Atan2(pt.Y - pby1, pt.X - pbx1) * 180 / 3.14159;
                        double a_s2 = Math.Atan2(pt2.Y - pby1, pt2.X - pbx1) * 180 / 3.14159;
                        if (a_s1 < 0)
                        {
                            a_s1 += 360;
                        }
                        if (a_s2 < 0)
                        {
                            a_s2 += 360;
                        }
                        // The sweep is end minus start, folded into [-180, 180]. Its sign sets the drawing direction,
                        // because GDI+ sweeps clockwise on screen for positive values. From 350°
                        // to 10° the sweep is +20.
                        double f_orc = a_s2 - a_s1; //进制为+，反之为-
                        // In the reverse case, going from 10 to 350 degrees, the raw difference of
                        // 340 folds to -20.
                        if (f_orc > 180)
                        {
                            f_orc -= 360;
                        }
                        else if (f_orc < -180)
                        {
                            f_orc += 360;
                        }
                        double arc_r = PointArray[i].R;
                        // AddArc takes the square bounding the circle: top-left at the centre
                        // minus R and side 2R, each cut to int. With centre (2,2) and R 2, the
                        // square is at (0,0) with size 4.
                        int x = pbx1 - (int)arc_r;
                        int y = pby1 - (int)arc_r;
                        path.AddArc(x, y, (int)(2 * arc_r), (int)(2 * arc_r), Convert.ToSingle(a_s1), Convert.ToSingle(f_orc));
                        // The outgoing edge ends at next, which by now is either the successor
                        // vertex or its tangent point.
                        path.AddLine((int)pt2.X, (int)pt2.Y, (int)next.X, (int)next.Y);
                        #endregion
                    }
                }
                // The closing piece: a straight line back to vertex 0 (already drawn by the step
                // of a rounded last vertex), or a line to the second tangent point of vertex 0's
                // fillet followed by that fillet. pointArray is filled by the i == 1 branch with a
                // straight vertex 1, and here otherwise.
                if (PointArray[0].R == 0)
                {
                    if (PointArray[length - 1].R == 0)
                    {
                        path.AddLine((int)PointArray[length - 1].X, (int)PointArray[length - 1].Y, (int)PointArray[0].X, (int)PointArray[0].Y);
                    }
                }
                else
                {
                    if (pointArray.Count == 0)
                    {
                        GetArcVert(PointArray[0], PointArray[1], PointArray[length - 1], pointArray);
                    }
                    // The closing edge starts at the last vertex's own coordinates, whether that
                    // vertex is straight or rounded.
                    Position pt1 = pointArray[1];
                    path.AddLine((int)PointArray[length - 1].X, (int)PointArray[length - 1].Y, (int)pt1.X, (int)pt1.Y);
                    Position pt = pointArray[0];
                    Position pt2 = pointArray[1];
                    int pbx1 = (int)pointArray[2].X;
                    int pby1 = (int)pointArray[2].Y;
                    // The arc of vertex 0 runs from entry 0, which faces vertex 1, to entry 1,
                    // which faces the last vertex. It uses the same degree conversion and sweep
                    // folding as the loop.
                    double a_s1 = Math.Atan2(pt.Y - pby1, pt.X - pbx1) * 180 / 3.14159;
                    double a_s2 = Math.Atan2(pt2.Y - pby1, pt2.X - pbx1) * 180 / 3.14159;
                    if (a_s1 < 0)
                    {
                        a_s1 += 360;
                    }
                    if (a_s2 < 0)
                    {
                        a_s2 += 360;
                    }
                    double f_orc = a_s2 - a_s1; //进制为+，反之为-
                    if (f_orc > 180)
                    {
                        f_orc -= 360;
                    }
                    else if (f_orc < -180)
                    {
                        f_orc += 360;
                    }
                    double arc_r = PointArray[0].R;
                    int x = pbx1 - (int)arc_r;
                    int y = pby1 - (int)arc_r;
                    path.AddArc(x, y, (int)(2 * arc_r), (int)(2 * arc_r), Convert.ToSingle(a_s1), Convert.ToSingle(f_orc));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return path;
        }
        /// <summary>
        /// 使用此函数可实现闭合图形的显示
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="pen"></param>
        /// <param name="l"></param>
        /// <param name="w"></param>
        /// <param name="PointArray"></param>
        /// <param name="point"></param>
        /// <param name="matmpr"></param>
        /// <param name="oclass"></param>
        public static void ExcuteGraphics(System.Drawing.Graphics graph, System.Drawing.Pen pen, float l, float w, List<Position> PointArray, System.Drawing.PointF point, string matmpr = "", string oclass = "")
        {
            try
            {
                // Follows the same walk as GetGraphicsPath, but each segment is drawn immediately
                // with the given pen. Coordinates are passed as float, so nothing is rounded to
                // whole units.
                int length = PointArray.Count;
                List<Position> pointss = new List<Position>();
                List<Position> pointArray = new List<Position>();
                List<Position> nearPoints;
                Position Pointi;
                Position pre;
                Position next;
                // Vertex 0's incoming edge and arc come after the loop, so drawing runs from
                // vertex 1 to the last vertex and then the closing corner.
                for (int i = 1; i < length; i++)
                {
                    #region 直线处理
                    if (PointArray[i].R == 0)
                    {
                        if (i == 1)
                        {
                            if (PointArray[0].R == 0)
                            {
                                graph.DrawLine(pen, (float)PointArray[i - 1].X, (float)PointArray[i - 1].Y, (float)PointArray[i].X, (float)PointArray[i].Y);
                            }
                            else
                            {
                                Pointi = PointArray[0];
                                pre = PointArray[1];
                                next = PointArray[length - 1];
                                // pointArray is filled here only when vertex 1 is straight.
                                // Otherwise it stays empty until the closing step fills it.
                                GetArcVert(Pointi, pre, next, pointArray);
                                Position Pointii = pointArray[0];
                                graph.DrawLine(pen, (float)Pointii.X, (float)Pointii.Y, (float)PointArray[i].X, (float)PointArray[i].Y);
                            }
                        }
                        else if (PointArray[i - 1].R == 0)
                        {
                            graph.DrawLine(pen, (float)PointArray[i - 1].X, (float)PointArray[i - 1].Y, (float)PointArray[i].X, (float)PointArray[i].Y);
                        }
                    }
                    #endregion
                    if (PointArray[i].R != 0)
                    {
                        Pointi = PointArray[i];
                        pre = PointArray[i - 1];
                        if (i != length - 1)
                        {
                            next = PointArray[i + 1];
                        }
                        else
                        {
                            next = PointArray[0];
                        }
                        // pointss is overwritten for each rounded vertex, so its three entries
                        // always describe the current corner.
                        GetArcVert(Pointi, pre, next, pointss);
                        #region 获取弧顶点的判断是否需要要偏移
                        if (next.R != 0)
                        {
                            nearPoints = new List<Position>();
                            if (i + 1 < length - 1)
                            {
                                GetArcVert(next, Pointi, PointArray[i + 2], nearPoints);
                            }
                            else
                            {
                                GetArcVert(next, Pointi, PointArray[0], nearPoints);
                            }
                            next = nearPoints[0];
                        }
                        if (pre.R != 0)
                        {
                            nearPoints = new List<Position>();
                            if (i - 1 > 0)
                            {
                                GetArcVert(pre, PointArray[i - 2], Pointi, nearPoints);
                            }
                            else
                            {
                                GetArcVert(pre, PointArray[length - 1], Pointi, nearPoints);
                            }
                            pre = nearPoints[1];
                        }
                        #endregion
                        #region 弧处理代码
                        Position pt = pointss[0];
                        Position pt2 = pointss[1];
                        // Unlike GetGraphicsPath, the centre keeps its fractional part here.
                        float pbx1 = (float)pointss[2].X;
                        float pby1 = (float)pointss[2].Y;
                        graph.DrawLine(pen, (float)pre.X, (float)pre.Y, (float)pt.X, (float)pt.Y);
                        double a_s1 = Math.Atan2(pt.Y - pby1, pt.X - pbx1) * 180 / 3.14159;
                        double a_s2 = Math.Atan2(pt2.Y - pby1, pt2.X - pbx1) * 180 / 3.14159;
                        if (a_s1 < 0)
                        {
                            a_s1 += 360;
                        }
                        if (a_s2 < 0)
                        {
                            a_s2 += 360;
                        }
                        double f_orc = a_s2 - a_s1; //进制为+，反之为-
                        // Folding keeps the sweep within 180 degrees either way, so the arc always
                        // takes the shorter way between the two tangent points and never exceeds a
                        // half circle.
                        if (f_orc > 180)
                        {
                            f_orc -= 360;
                        }
                        else if (f_orc < -180)
                        {
                            f_orc += 360;
                        }
                        double arc_r = PointArray[i].R;
                        float x = pbx1 - (float)arc_r;
                        float y = pby1 - (float)arc_r;
                        // The first two arguments after the pen are the top-left of the square
                        // around the full circle, and the next two are its size, 2R each.
                        graph.DrawArc(pen, x, y, (float)(2 * arc_r), (float)(2 * arc_r), Convert.ToSingle(a_s1), Convert.ToSingle(f_orc));
                        graph.DrawLine(pen, (float)pt2.X, (float)pt2.Y, (float)next.X, (float)next.Y);
                        #endregion
                    }
                }
                if (PointArray[0].R == 0)
                {
                    if (PointArray[length - 1].R == 0)
                    {
                        graph.DrawLine(pen, (float)PointArray[length - 1].X, (float)PointArray[length - 1].Y, (float)PointArray[0].X, (float)PointArray[0].Y);
                    }
                }
                else
                {
                    if (pointArray.Count == 0)
                    {
                        // When vertex 1 was rounded, vertex 0's fillet is computed only here. It
                        // uses the same neighbour order as the i == 1 branch, so entry 0 faces
                        // vertex 1 and entry 1 faces the last vertex.
                        GetArcVert(PointArray[0], PointArray[1], PointArray[length - 1], pointArray);
                    }
                    Position pt1 = pointArray[1];
                    graph.DrawLine(pen, (float)PointArray[length - 1].X, (float)PointArray[length - 1].Y, (float)pt1.X, (float)pt1.Y);
                    Position pt = pointArray[0];
                    Position pt2 = pointArray[1];
                    float pbx1 = (float)pointArray[2].X;
                    float pby1 = (float)pointArray[2].Y;
                    double a_s1 = Math.Atan2(pt.Y - pby1, pt.X - pbx1) * 180 / 3.14159;
                    double a_s2 = Math.Atan2(pt2.Y - pby1, pt2.X - pbx1) * 180 / 3.14159;
                    if (a_s1 < 0)
                    {
                        a_s1 += 360;
                    }
                    if (a_s2 < 0)
                    {
                        a_s2 += 360;
                    }
                    double f_orc = a_s2 - a_s1; //进制为+，反之为-
                    if (f_orc > 180)
                    {
                        f_orc -= 360;
                    }
                    else if (f_orc < -180)
                    {
                        f_orc += 360;
                    }
                    double arc_r = PointArray[0].R;
                    float x = pbx1 - (float)arc_r;
                    float y = pby1 - (float)arc_r;
                    graph.DrawArc(pen, x, y, (float)(2 * arc_r), (float)(2 * arc_r), Convert.ToSingle(a_s1), Convert.ToSingle(f_orc));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Returns three new Position objects copied from the list: the vertex at index, then its
        /// predecessor and its successor, wrapping at both ends. Only X, Y, R and A are copied. For
        /// index 0 of [P0,P1,P2], the result holds copies of P0, P2 and P1. A one-element list
        /// throws, because index 0 also reads datas[1].
        /// </summary>
        public static List<Position> PointArray(List<Position> datas, int index)
        {
            List<Position> pointss = new List<Position>();
            try
            {
                Position Position = new Position();
                Position Position1 = new Position();
                Position Position2 = new Position();
                Position.X = datas[index].X;
                Position.Y = datas[index].Y;
                Position.R = datas[index].R;
                Position.A = datas[index].A;
                pointss.Add(Position);

                if (index == 0)
                {
                    Position1.X = datas[datas.Count - 1].X;
                    Position1.Y = datas[datas.Count - 1].Y;
                    Position1.R = datas[datas.Count - 1].R;
                    Position1.A = datas[datas.Count - 1].A;
                    Position2.X = datas[index + 1].X;
                    Position2.Y = datas[index + 1].Y;
                    Position2.R = datas[index + 1].R;
                    Position2.A = datas[index + 1].A;
                }
                else if (index == datas.Count - 1)
                {
                    Position1.X = datas[index - 1].X;
                    Position1.Y = datas[index - 1].Y;
                    Position1.R = datas[index - 1].R;
                    Position1.A = datas[index - 1].A;
                    Position2.X = datas[0].X;
                    Position2.Y = datas[0].Y;
                    Position2.R = datas[0].R;
                    Position2.A = datas[0].A;
                }
                else
                {
                    Position1.X = datas[index - 1].X;
                    Position1.Y = datas[index - 1].Y;
                    Position1.R = datas[index - 1].R;
                    Position1.A = datas[index - 1].A;
                    Position2.X = datas[index + 1].X;
                    Position2.Y = datas[index + 1].Y;
                    Position2.R = datas[index + 1].R;
                    Position2.A = datas[index + 1].A;
                }
                pointss.Add(Position1);
                pointss.Add(Position2);
            }
            catch (Exception e)
            {
                throw e;
            }
            return pointss;
        }
        /// <summary>
        /// Each entry is "y,x,r" or "y,x,r,a": the first field becomes Y and the second becomes X.
        /// The fourth field is kept as text in A only when the entry has exactly four fields. With
        /// three, or five or more, A is the empty string. l and w are not read.
        /// </summary>
        public static List<Position> getPointArray(string[] datas, double l, double w)
        {
            List<Position> pointss = new List<Position>();
            try
            {
                #region 得到全部的点的数据
                int i = 0;
                foreach (string data in datas)
                {
                    // data and datas[i] are the same string, because i advances in step with the
                    // foreach.
                    string[] da = datas[i].Split(',');
                    Position Position = new Position();
                    Position.X = Convert.ToDouble(da[1]);
                    Position.Y = Convert.ToDouble(da[0]);
                    Position.R = Convert.ToDouble(da[2]);
                    if (da.Length == 4)
                    {
                        Position.A = da[3];
                    }
                    else
                    {
                        Position.A = "";
                    }
                    pointss.Add(Position);
                    i++;
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return pointss;
        }

        /// <summary>
        /// Single-entry form of getPointArray, with the same "y,x,r[,a]" layout and the same swap.
        /// </summary>
        public static Position getPoint(string data, double l, double w)
        {
            Position pt = null;
            try
            {
                #region 得到全部的点的数据
                string[] da = data.Split(',');
                pt = new Position();
                pt.X = Convert.ToDouble(da[1]);
                pt.Y = Convert.ToDouble(da[0]);
                pt.R = Convert.ToDouble(da[2]);
                if (da.Length == 4)
                {
                    pt.A = da[3];
                }
                else
                {
                    pt.A = "";
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return pt;
        }

        /// <summary>
        /// With surface true, the entry is read as "x,y,r[,a]" as written. With surface false, the
        /// first field becomes Y and the second X, matching the other getPoint overload.
        /// </summary>
        public static Position getPoint(string data, bool surface = true)
        {
            Position pt = null;
            try
            {
                #region 得到全部的点的数据
                string[] da = data.Split(',');
                pt = new Position();
                if (surface)
                {
                    pt.X = Convert.ToDouble(da[0]);
                    pt.Y = Convert.ToDouble(da[1]);
                }
                else
                {
                    pt.X = Convert.ToDouble(da[1]);
                    pt.Y = Convert.ToDouble(da[0]);
                }
                pt.R = Convert.ToDouble(da[2]);
                if (da.Length == 4)
                {
                    pt.A = da[3];
                }
                else
                {
                    pt.A = "";
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return pt;
        }

        /// <summary>
        /// Entries are "x,y,r", optionally followed by an arc centre and a direction flag. surface
        /// false swaps the point and the centre alike.
        /// </summary>
        public static List<Position> getPointArray2(string[] datas, double l, double w, bool surface = true)
        {
            List<Position> pointss = new List<Position>();
            try
            {
                #region 得到全部的点的数据
                int i = 0;
                foreach (string data in datas)
                {
                    string[] da = datas[i].Split(',');
                    Position Position = new Position();
                    if (surface)
                    {
                        Position.X = Convert.ToDouble(da[0]);
                        Position.Y = Convert.ToDouble(da[1]);
                        Position.R = Convert.ToDouble(da[2]);
                        // More than four fields means fields 3 and 4 go to CX and CY and field 5
                        // to ArcCW as text. A five-field entry throws here, because index 5 needs
                        // six fields.
                        if (da.Length > 4)
                        {
                            Position.CX = Convert.ToDouble(da[3]);
                            Position.CY = Convert.ToDouble(da[4]);
                            Position.ArcCW = da[5];
                        }
                    }
                    else
                    {
                        Position.X = Convert.ToDouble(da[1]);
                        Position.Y = Convert.ToDouble(da[0]);
                        Position.R = Convert.ToDouble(da[2]);
                        if (da.Length > 4)
                        {
                            // With surface false the centre is swapped along with the point: field
                            // 3 becomes CY and field 4 becomes CX.
                            Position.CX = Convert.ToDouble(da[4]);
                            Position.CY = Convert.ToDouble(da[3]);
                            Position.ArcCW = da[5];
                        }
                    }
                    pointss.Add(Position);
                    i++;
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return pointss;
        }
        /// <summary>
        /// Like getPointArray2, except that an entry containing the letter "A" anywhere is read as
        /// "x,y,r,a". Any other entry gets its R only when it has more than four fields, so a plain
        /// "x,y,r" entry leaves R, CX, CY and ArcCW at the Position defaults.
        /// </summary>
        public static List<Position> getPointArray3(string[] datas, double l, double w, bool surface = true)
        {
            List<Position> pointss = new List<Position>();
            try
            {
                #region 得到全部的点的数据
                int i = 0;
                foreach (string data in datas)
                {
                    string[] da = datas[i].Split(',');
                    Position Position = new Position();
                    if (surface)
                    {
                        Position.X = Convert.ToDouble(da[0]);
                        Position.Y = Convert.ToDouble(da[1]);
                        if (data.Contains("A"))
                        {
                            Position.R = Convert.ToDouble(da[2]);
                            Position.A = da[3];
                        }
                        else
                        {
                            if (da.Length > 4)
                            {
                                Position.R = Convert.ToDouble(da[2]);
                                Position.CX = Convert.ToDouble(da[3]);
                                Position.CY = Convert.ToDouble(da[4]);
                                Position.ArcCW = da[5];
                            }
                        }
                    }
                    else
                    {
                        Position.X = Convert.ToDouble(da[1]);
                        Position.Y = Convert.ToDouble(da[0]);
                        if (data.Contains("A"))
                        {
                            Position.R = Convert.ToDouble(da[2]);
                            Position.A = da[3];
                        }
                        else
                        {
                            if (da.Length > 4)
                            {
                                Position.R = Convert.ToDouble(da[2]);
                                Position.CX = Convert.ToDouble(da[4]);
                                Position.CY = Convert.ToDouble(da[3]);
                                Position.ArcCW = da[5];
                            }
                        }
                    }
                    pointss.Add(Position);
                    i++;
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return pointss;
        }
        /// <summary>
        /// Uses the same layout rules as getPointArray3 with surface true: fields are always read
        /// as x then y, with no swap option.
        /// </summary>
        public static List<Position> GetOriginalPoint(string[] datas)
        {
            List<Position> pointss = new List<Position>();
            try
            {
                #region 得到全部的点的数据
                int i = 0;
                foreach (string data in datas)
                {
                    string[] da = datas[i].Split(',');
                    Position Position = new Position();
                    Position.X = Convert.ToDouble(da[0]);
                    Position.Y = Convert.ToDouble(da[1]);
                    if (data.Contains("A"))
                    {
                        // Negative radii are clamped to 0, so "3,4,-2,A" gives R 0 and the vertex
                        // counts as straight in code that tests R against 0.
                        Position.R = Convert.ToDouble(da[2]) < 0 ? 0 : Convert.ToDouble(da[2]);
                        Position.A = da[3];
                    }
                    else
                    {
                        if (da.Length > 4)
                        {
                            Position.R = Convert.ToDouble(da[2]) < 0 ? 0 : Convert.ToDouble(da[2]);
                            Position.CX = Convert.ToDouble(da[3]);
                            Position.CY = Convert.ToDouble(da[4]);
                            Position.ArcCW = da[5];
                        }
                    }
                    pointss.Add(Position);
                    i++;
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
            return pointss;
        }
        /// <summary>
        /// Walks each vertex with its successor, the last vertex pairing with the first, and
        /// changes the shared Position objects in place.
        /// </summary>
        public static void CheckPoints(List<Position> points)
        {
            for (int i = 0; i < points.Count; i++)
            {
                Position pt1 = points[i];
                int pi2 = i < points.Count - 1 ? i + 1 : 0;
                Position pt2 = points[pi2];
                double x = Arc.Distance(pt1, pt2);
                // A chord longer than the diameter cannot lie on a circle of radius R. Such an arc
                // is rebuilt as a half circle on that chord when its centre lines up with the
                // chord on one axis. Example: pt1 (5,0) with R 3 and CX 5, and pt2 (5,10). The
                // distance 10 exceeds 6, so the X branch sets both X to 5, R to 5 and CY to 5.
                if (pt1.R > 0 && x > pt1.R * 2)
                {
                    // The alignment test uses exact double equality. A centre that matches neither
                    // endpoint exactly on either axis leaves the pair untouched.
                    if (pt1.CX == pt1.X || pt1.CX == pt2.X)
                    {
                        pt1.X = pt1.CX;
                        pt2.X = pt1.CX;
                        pt1.R = Math.Abs(pt1.Y - pt2.Y) / 2;
                        pt1.CY = (pt1.Y + pt2.Y) / 2;
                        points[i] = pt1;
                        points[pi2] = pt2;
                    }
                    else if (pt1.CY == pt1.Y || pt1.CY == pt2.Y)
                    {
                        pt1.Y = pt1.CY;
                        pt2.Y = pt1.CY;
                        pt1.R = Math.Abs(pt1.X - pt2.X) / 2;
                        pt1.CX = (pt1.X + pt2.X) / 2;
                        points[i] = pt1;
                        points[pi2] = pt2;
                    }
                }
            }
        }


        /// <summary>
        /// With surface true, the new list holds the very same Position objects, so later changes
        /// to them also appear through datas. With surface false, every point is a fresh object
        /// with X/Y and CX/CY exchanged and the other listed fields copied.
        /// </summary>
        public static List<Position> TranslatePointXY(List<Position> datas, bool surface = true)
        {
            List<Position> pointss = new List<Position>();
            if (surface)
            {
                pointss.AddRange(datas);
            }
            else
            {
                foreach (Position data in datas)
                {
                    pointss.Add(new Position() { X = data.Y, Y = data.X, CX = data.CY, CY = data.CX, R = data.R, A = data.A, ArcCW = data.ArcCW, CR = data.CR, IsBreakPoint = data.IsBreakPoint, IsCollinearPoint = data.IsCollinearPoint });
                }
            }

            return pointss;
        }

        /// <summary>
        /// Shifts every edge by dis toward the side given by the normal (-dy, dx) of its direction,
        /// and puts each vertex at the crossing of its two shifted edges. Rounded vertices also
        /// have their radius increased.
        /// </summary>
        public static List<Position> offset_ptarray2(List<Position> ptarray, bool closedi, double dis)
        {
            List<Position> pointArray = new List<Position>();
            Position pre;
            Position cur;
            Position next;
            double a;
            double b;
            double d;
            double c;
            double e;
            double f;
            double C11;
            double C21;
            int count = ptarray.Count;
            for (int i = 0; i < count; i++)
            {
                if (ptarray[i].R != 0)
                {
                    // The radius grows by dis whatever the arc's direction, and it grows on the
                    // caller's objects.
                    ptarray[i].R += dis;
                }
                // pointArray holds the same Position objects as ptarray, not copies. The passes
                // below read unmoved copies, so a moved corner is never read as "pre".
                pointArray.Add(ptarray[i]);
            }
            List<Position> unmoved = new List<Position>();
            foreach (Position p in ptarray)
            {
                // The snapshot copies only X, Y and R, which is all the corner passes read.
                unmoved.Add(new Position() { X = p.X, Y = p.Y, R = p.R });
            }
            ptarray = unmoved;
            // Vertex i+1 is moved using edges i→i+1 and i+1→i+2, so this loop covers vertices
            // 1..count-2. The branches below handle the first and last vertex.
            for (int i = 0; i < count - 2; i++)
            {
                pre = ptarray[i];
                cur = ptarray[i + 1];
                next = ptarray[i + 2];

                // a·x + c·y + C11 = 0 is the line through pre and cur, with normal (a, c) = (dy,
                // -dx). b, d and C21 describe the next edge the same way. Adding dis times the
                // normal's length to the constant moves each line to a signed distance of -dis,
                // and the two moved lines are solved by Cramer's rule.
                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;

                // Example: pre (0,0), cur (10,0), next (10,10), dis 1. Then a 0, b 10, c -10, d 0,
                // C11 0, C21 -100, e 10, f -90, and the divisor is 100. The corner moves to (9,1),
                // one unit off both edges.
                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    pointArray[i + 1].X = po.X;
                    pointArray[i + 1].Y = po.Y;
                }

                else
                {
                    // a·d equal to b·c means the two edges are parallel and have no crossing. The
                    // vertex is then moved dis along (-sin, cos) of the incoming direction, the
                    // same normal the edge offset uses.
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);

                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    pointArray[i + 1].X = po.X;
                    pointArray[i + 1].Y = po.Y;
                }
            }

            // The closed case repeats the corner step for the last vertex (edges
            // count-2→count-1→0) and for vertex 0 (edges count-1→0→1). It reads the unmoved
            // snapshot, so vertex 0's move does not feed into the last vertex's.
            if (closedi)
            {
                pre = ptarray[count - 2];
                cur = ptarray[count - 1];
                next = ptarray[0];

                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;

                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    pointArray[count - 1].X = po.X;
                    pointArray[count - 1].Y = po.Y;
                }

                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);

                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    pointArray[count - 1].X = po.X;
                    pointArray[count - 1].Y = po.Y;
                }


                pre = ptarray[count - 1];
                cur = ptarray[0];
                next = ptarray[1];

                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;

                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    pointArray[0].X = po.X;
                    pointArray[0].Y = po.Y;
                }

                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    pointArray[0].X = po.X;
                    pointArray[0].Y = po.Y;
                }
            }
            else
            { //两个端点进行处理
                pre = ptarray[count - 2];
                cur = ptarray[count - 1];
                // angle points from the end back along its edge. (sin, -cos) of that reversed
                // direction equals (-sin, cos) of the edge itself, so the end moves to the same
                // side as the interior corners. Fewer than two points throw at index count-2.
                double angle = Math.Atan2(pre.Y - cur.Y, pre.X - cur.X);
                Position po = new Position();
                po.X = cur.X + dis * Math.Sin(angle);
                po.Y = cur.Y - dis * (Math.Cos(angle));
                pointArray[count - 1].X = po.X;
                pointArray[count - 1].Y = po.Y;

                pre = ptarray[1];
                cur = ptarray[0];
                angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                po = new Position();
                po.X = cur.X + dis * Math.Sin(angle);
                po.Y = cur.Y - dis * Math.Cos(angle);
                pointArray[0].X = po.X;
                pointArray[0].Y = po.Y;
            }
            return pointArray;
        }


        /// <summary>
        /// Containment test through GDI+. The vertices, scaled by 100 into float, form a polygon;
        /// the point, scaled the same way, is tested with Region.IsVisible under the path's default
        /// alternate fill rule. Arc vertices are joined by straight edges here, so a rounded corner
        /// counts as its sharp polygon corner.
        /// </summary>
        public static bool IsInEdge(List<Position> pts, Position pt)
        {
            PointF[] vs = new PointF[pts.Count];
            for (int i = 0; i < pts.Count; i++)
            {
                PointF p = new PointF();
                p.X = (float)pts[i].X * 100;
                p.Y = (float)pts[i].Y * 100;
                vs[i] = p;
            }

            GraphicsPath graphicsPath = new GraphicsPath();

            graphicsPath.AddPolygon(vs);

            Region region = new Region(graphicsPath);

            return region.IsVisible((float)(pt.X) * 100, (float)(pt.Y) * 100);
        }

        /// <summary>
        /// Tests a corner by the midpoint of the chord joining its two neighbours, wrapping at both
        /// ends, and returns true when that midpoint is inside the outline. For the rectangle
        /// (0,0),(10,0),(10,10),(0,10), index 0 gives the midpoint (5,5) and true.
        /// </summary>
        public static bool isTuArc(List<Position> pts, int index)
        {
            Position pt = pts[index];
            Position pt_pre;
            Position pt_next;

            if (index == 0)
            {
                pt_pre = pts[pts.Count - 1];
                pt_next = pts[1];
            }
            else if (index == pts.Count - 1)
            {
                pt_pre = pts[pts.Count - 2];
                pt_next = pts[0];

            }
            else
            {
                pt_pre = pts[index - 1];
                pt_next = pts[index + 1];
            }

            Position midpt = new Position();
            midpt.X = (pt_pre.X + pt_next.X) / 2;
            midpt.Y = (pt_pre.Y + pt_next.Y) / 2;

            return IsInEdge(pts, midpt);
        }

        //已知三点坐标，求圆心坐标和半径
        public static bool FvsCircle(double x1, double y1, double x2, double y2, double x3, double y3, ref double xc, ref double yc, ref double r)
        {
            // Finds the circumcentre from perpendicular bisectors: k1 and k2 are the bisector
            // slopes of segments 1–2 and 2–3, and (x_1, y_1), (x_2, y_2) are their midpoints. When
            // all three Y values agree within 1e-6, it returns false and leaves xc, yc and r as
            // they were.
            bool blOk = false;
            double gd_eps = 0.000001;
            if (Math.Abs(y1 - y2) < gd_eps && Math.Abs(y2 - y3) < gd_eps)
            {
                return blOk;
            }

            double k1, k2, x_1, y_1, x_2, y_2;
            // A horizontal segment has a vertical bisector, so xc is that segment's midpoint X and
            // yc comes from the other bisector. With (0,0), (2,0), (0,2): xc 1, k2 1, yc 1, r √2.
            if (Math.Abs(y2 - y1) < gd_eps)
            {
                k2 = -(x3 - x2) / (y3 - y2);
                x_2 = (x2 + x3) / 2.0;
                y_2 = (y2 + y3) / 2.0;
                x_1 = (x2 + x1) / 2.0;
                xc = x_1;
                yc = k2 * (xc - x_2) + y_2;
            }
            else if (Math.Abs(y3 - y2) < gd_eps)
            {
                k1 = -(x2 - x1) / (y2 - y1);
                x_1 = (x1 + x2) / 2.0;
                y_1 = (y1 + y2) / 2.0;
                x_2 = (x3 + x2) / 2.0;
                xc = x_2;
                yc = k1 * (xc - x_1) + y_1;
            }
            else
            {
                // Collinear points off the horizontal give k1 equal to k2, so the division makes
                // xc infinite or NaN while true is still returned.
                k1 = -(x2 - x1) / (y2 - y1);
                k2 = -(x3 - x2) / (y3 - y2);
                x_1 = (x1 + x2) / 2.0;
                x_2 = (x2 + x3) / 2.0;
                y_1 = (y1 + y2) / 2.0;
                y_2 = (y2 + y3) / 2.0;
                xc = (k1 * x_1 - k2 * x_2 + y_2 - y_1) / (k1 - k2);
                yc = k1 * (xc - x_1) + y_1;
            }

            double dx, dy, dis;
            dx = x2 - xc;
            dy = y2 - yc;
            dis = dx * dx + dy * dy;
            // r is measured to the middle point. Every point is equidistant from the centre, so
            // any of the three gives the same radius.
            r = Math.Sqrt(dis);
            return true;
        }

        /// <summary>
        /// Intersects the line through p1 and p2 with the circle of centre (xc, yc) and radius r,
        /// and returns the crossing nearer p2.
        /// </summary>
        public static Position getArcLinePt(Position p1, Position p2, double xc, double yc, double r)
        {
            Position flvec = new Position();
            // A line within 0.5 of vertical is treated as vertical at p1.X, and the crossing above
            // or below the centre is chosen by p2's side of yc. A half-chord under 0.5 is snapped
            // to 0, so a line that nearly grazes the circle meets it at the centre's height.
            if (Math.Abs(p2.X - p1.X) < 0.5)
            {
                flvec.X = p1.X;
                double dbtemp = r * r - (p1.X - xc) * (p1.X - xc);
                if (dbtemp < 0)
                    dbtemp = 0;
                if (Math.Sqrt(dbtemp) < 0.5)
                    dbtemp = 0;
                if (p2.Y >= yc)
                    flvec.Y = yc + Math.Sqrt(dbtemp);
                else
                    flvec.Y = yc - Math.Sqrt(dbtemp);
                return flvec;
            }
            double k = (p2.Y - p1.Y) / (p2.X - p1.X);

            // Substituting y = k·x + b + yc into the circle gives (1+k²)x² − 2(xc − k·b)x + xc² +
            // b² − r² = 0, with roots (b1 ± √(b1² − a1·c1)) / a1. For a line that misses the
            // circle, the discriminant is clamped to 0, which gives the point of the line closest
            // to the centre.
            double b = p1.Y - k * p1.X - yc;
            double a1 = 1 + k * k;
            double b1 = xc - k * b;
            double c1 = xc * xc + b * b - r * r;
            double dbtemp1 = b1 * b1 - a1 * c1;
            if (dbtemp1 < 0)
                dbtemp1 = 0;

            double x1 = (b1 + Math.Sqrt(dbtemp1)) / a1;
            double y1 = p1.Y + k * (x1 - p1.X);

            double x2 = (b1 - Math.Sqrt(dbtemp1)) / a1;
            double y2 = p1.Y + k * (x2 - p1.X);

            double length_1 = Math.Sqrt((p2.X - x1) * (p2.X - x1) + (p2.Y - y1) * (p2.Y - y1));
            double length_2 = Math.Sqrt((p2.X - x2) * (p2.X - x2) + (p2.Y - y2) * (p2.Y - y2));
            // Example: line from (-10,3) to (0,3), circle at (0,0) with r 5. Then k 0, b 3, and
            // the roots are x = ±4. Both roots are 4 from p2, and the tie goes to x1, so (4,3) is
            // returned.
            if (length_1 <= length_2)
            {
                flvec.X = x1;
                flvec.Y = y1;
                return flvec;
            }
            else
            {
                flvec.X = x2;
                flvec.Y = y2;
                return flvec;
            }
        }

        /// <summary>
        /// Works on fresh copies, so the input list and points are not changed. Arc radii change by
        /// |dis|: ArcCW "-1" shrinks the radius, and any other value grows it.
        /// </summary>
        public static List<Position> offset_ptarray(List<Position> ptarray, bool closedi, double dis)
        {

            List<Position> pointArray = new List<Position>();
            Position pre;
            Position cur;
            Position next;
            double a;
            double b;
            double c;
            double d;
            double e;
            double f;
            double C11;
            double C21;
            int count = ptarray.Count;
            // An empty input returns an empty list. A single point still fails later, at index
            // count-2.
            if (count <= 0)
                return pointArray;



            for (int i = 0; i < count; i++)
            {
                Position temPos = new Position();
                temPos.X = ptarray[i].X;
                temPos.Y = ptarray[i].Y;
                temPos.R = ptarray[i].R;
                temPos.A = ptarray[i].A;
                temPos.CX = ptarray[i].CX;
                temPos.CY = ptarray[i].CY;
                temPos.CR = ptarray[i].CR;
                temPos.ArcCW = ptarray[i].ArcCW;
                if (ptarray[i].R != 0)
                {
                    if (ptarray[i].ArcCW == "-1")
                        temPos.R -= Math.Abs(dis);
                    else temPos.R += Math.Abs(dis);
                }

                pointArray.Add(temPos);
            }
            // These corner formulas are the same as in offset_ptarray2. They read the untouched
            // input, so no moved vertex feeds a later corner.
            for (int i = 0; i < count - 2; i++)
            {
                pre = ptarray[i];
                cur = ptarray[i + 1];
                next = ptarray[i + 2];

                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;
                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[i + 1].X = po.X;
                    pointArray[i + 1].Y = po.Y;
                    pointArray[i + 1].A = po.A;
                    pointArray[i + 1].CX = po.CX;
                    pointArray[i + 1].CY = po.CY;
                    pointArray[i + 1].CR = po.CR;
                    pointArray[i + 1].ArcCW = po.ArcCW;
                }

                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);

                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[i + 1].X = po.X;
                    pointArray[i + 1].Y = po.Y;
                    pointArray[i + 1].A = po.A;
                    pointArray[i + 1].CX = po.CX;
                    pointArray[i + 1].CY = po.CY;
                    pointArray[i + 1].CR = po.CR;
                    pointArray[i + 1].ArcCW = po.ArcCW;
                }
            }

            //differ close and open
            if (closedi)
            {
                pre = ptarray[count - 2];
                cur = ptarray[count - 1];
                next = ptarray[0];

                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;
                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[count - 1].X = po.X;
                    pointArray[count - 1].Y = po.Y;
                    pointArray[count - 1].A = po.A;
                    pointArray[count - 1].CX = po.CX;
                    pointArray[count - 1].CY = po.CY;
                    pointArray[count - 1].CR = po.CR;
                    pointArray[count - 1].ArcCW = po.ArcCW;
                }
                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[count - 1].X = po.X;
                    pointArray[count - 1].Y = po.Y;
                    pointArray[count - 1].A = po.A;
                    pointArray[count - 1].CX = po.CX;
                    pointArray[count - 1].CY = po.CY;
                    pointArray[count - 1].CR = po.CR;
                    pointArray[count - 1].ArcCW = po.ArcCW;
                }


                pre = ptarray[count - 1];
                cur = ptarray[0];
                next = ptarray[1];

                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;
                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[0].X = po.X;
                    pointArray[0].Y = po.Y;
                    pointArray[0].A = po.A;
                    pointArray[0].CX = po.CX;
                    pointArray[0].CY = po.CY;
                    pointArray[0].CR = po.CR;
                    pointArray[0].ArcCW = po.ArcCW;
                }
                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[0].X = po.X;
                    pointArray[0].Y = po.Y;
                    pointArray[0].A = po.A;
                    pointArray[0].CX = po.CX;
                    pointArray[0].CY = po.CY;
                    pointArray[0].CR = po.CR;
                    pointArray[0].ArcCW = po.ArcCW;
                }
            }
            else
            { //两个端点进行处理
                pre = ptarray[count - 2];
                cur = ptarray[count - 1];
                // The angle follows the edge direction pre->cur, so this end shift lands on the
                // same side as the interior corners.
                double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                Position po = new Position();
                po.X = cur.X - dis * Math.Sin(angle);
                po.Y = cur.Y + dis * (Math.Cos(angle));
                po.A = cur.A;
                po.CX = cur.CX;
                po.CY = cur.CY;
                po.CR = cur.CR;
                po.ArcCW = cur.ArcCW;
                pointArray[count - 1].X = po.X;
                pointArray[count - 1].Y = po.Y;
                pointArray[count - 1].A = po.A;
                pointArray[count - 1].CX = po.CX;
                pointArray[count - 1].CY = po.CY;
                pointArray[count - 1].CR = po.CR;
                pointArray[count - 1].ArcCW = po.ArcCW;
                pre = ptarray[1];
                cur = ptarray[0];
                // For vertex 0 the angle is that of edge 0→1, so this end shift uses the same
                // normal as the first edge's offset.
                angle = Math.Atan2(pre.Y - cur.Y, pre.X - cur.X);
                po = new Position();
                po.X = cur.X - dis * Math.Sin(angle);
                po.Y = cur.Y + dis * Math.Cos(angle);
                po.A = cur.A;
                po.CX = cur.CX;
                po.CY = cur.CY;
                po.CR = cur.CR;
                po.ArcCW = cur.ArcCW;
                pointArray[0].X = po.X;
                pointArray[0].Y = po.Y;
                pointArray[0].A = po.A;
                pointArray[0].CX = po.CX;
                pointArray[0].CY = po.CY;
                pointArray[0].CR = po.CR;
                pointArray[0].ArcCW = po.ArcCW;
            }

            // Arc refit. After the straight-edge pass, each rounded vertex i and its successor np
            // (the two ends of the arc) are moved onto the circle of the new radius around the
            // original centre CX, CY.
            for (int i = 0; i < count; i++)
            {
                if (pointArray[i].R > 0)
                {
                    int pp = i > 0 ? i - 1 : count - 1;
                    int np = i < count - 1 ? i + 1 : 0;
                    int nnp = np < count - 1 ? np + 1 : 0;

                    // If the successor is itself rounded, or the vertex after it is rounded with
                    // the opposite ArcCW sign, both ends are placed radially: each keeps its
                    // original angle around the centre and takes the new radius. For example,
                    // centre (0,0), original end (5,0) and new R 6 give (6,0). Convert.ToInt16
                    // needs an integer string here, and a null ArcCW reads as 0.
                    if (pointArray[np].R > 0 || (pointArray[nnp].R > 0 && Convert.ToInt16(pointArray[nnp].ArcCW) * Convert.ToInt16(pointArray[i].ArcCW) < 0))
                    {
                        double angle = Math.Atan2(ptarray[i].Y - ptarray[i].CY, ptarray[i].X - ptarray[i].CX);
                        pointArray[i].CX = ptarray[i].CX;
                        pointArray[i].CY = ptarray[i].CY;
                        pointArray[i].X = pointArray[i].CX + pointArray[i].R * Math.Cos(angle);
                        pointArray[i].Y = pointArray[i].CY + pointArray[i].R * Math.Sin(angle);
                        angle = Math.Atan2(ptarray[np].Y - ptarray[i].CY, ptarray[np].X - ptarray[i].CX);
                        pointArray[np].X = pointArray[i].CX + pointArray[i].R * Math.Cos(angle);
                        pointArray[np].Y = pointArray[i].CY + pointArray[i].R * Math.Sin(angle);
                    }
                    else
                    {
                        // Otherwise each end is placed where its adjacent offset straight edge
                        // meets the new circle. For vertex i that is the line from the offset
                        // predecessor through i; for np, the line from the vertex after np through
                        // np. pointArray[np] is changed here and read again by later iterations.
                        pre = pointArray[pp];
                        cur = pointArray[i];
                        Position po = getArcLinePt(pre, cur, pointArray[i].CX, pointArray[i].CY, pointArray[i].R);
                        pointArray[i].X = po.X;
                        pointArray[i].Y = po.Y;

                        pre = pointArray[nnp];
                        cur = pointArray[np];
                        Position po2 = getArcLinePt(pre, cur, pointArray[i].CX, pointArray[i].CY, pointArray[i].R);
                        pointArray[np].X = po2.X;
                        pointArray[np].Y = po2.Y;
                    }
                }
            }

            // Break-point pass. At a sharp corner between two straight edges, the crossing found
            // above lies far from the corner: 2·dis at 60 degrees, and more for sharper corners.
            // Such a corner is cut into two points, each dis off one edge. i2 counts the inserted
            // points, so pointi = i + i2 still addresses vertex i in the growing pointArray.
            int i2 = 0;
            double colloerDawArea = Get_Pline_Area(ptarray);
            for (int i = 0; i < count; i++)
            {
                if (ptarray[i].R != 0)
                {
                    continue;
                }
                else
                {
                    //取得当前点前后顶点值
                    int pp_b = i;
                    int pp = i > 0 ? i - 1 : ptarray.Count - 1;
                    int np = i < ptarray.Count - 1 ? i + 1 : 0;
                    if (ptarray[pp].R != 0)
                        continue;//如果前一个点为孤线，则不需要在此孤线进行断开，前一点会选择处理
                    double angle = Math.Atan2(ptarray[pp_b].Y - ptarray[pp].Y, ptarray[pp_b].X - ptarray[pp].X);
                    double ocangle = Math.Atan2(ptarray[pp_b].Y - ptarray[np].Y, ptarray[pp_b].X - ptarray[np].X);
                    if (angle < 0)
                        angle += 2 * Math.PI;
                    if (ocangle < 0)
                        ocangle += 2 * Math.PI;
                    double angleOffset = (ocangle - angle);
                    float lineha = (float)Math.Sqrt((ptarray[pp_b].Y - ptarray[pp].Y) * (ptarray[pp_b].Y - ptarray[pp].Y) + (ptarray[pp_b].X - ptarray[pp].X) * (ptarray[pp_b].X - ptarray[pp].X));
                    float linehb = (float)Math.Sqrt((ptarray[pp_b].Y - ptarray[np].Y) * (ptarray[pp_b].Y - ptarray[np].Y) + (ptarray[pp_b].X - ptarray[np].X) * (ptarray[pp_b].X - ptarray[np].X));
                    // angle is the direction pp→i and ocangle the direction np→i, both folded into
                    // 0..2π. Their difference, mirrored past π, is the corner angle in degrees.
                    // For pp (0,0), i (20,0) and np (0,20): angle 0 and ocangle 7π/4, so ANGLE =
                    // 360 − 315 = 45.
                    double ANGLE = Math.Abs(angleOffset) > Math.PI ? 360 - Math.Abs(angleOffset) * 180 / Math.PI : Math.Abs(angleOffset) * 180 / Math.PI;
                    // Only corners under 89 degrees with both edges longer than 10 are split. A
                    // difference of zero, where the two edges fold back onto each other, is
                    // excluded.
                    if (ANGLE < 89 && Math.Abs(angleOffset) > 0 && lineha > 10 && linehb > 10)
                    {
                        Position pa = ptarray[pp];
                        Position pb = ptarray[pp_b];
                        Position pc = ptarray[np];
                        Position pMid = new Position();
                        pMid.X = (pa.X + pb.X + pc.X) / 3;
                        pMid.Y = (pa.Y + pb.Y + pc.Y) / 3;
                        // The centroid of the corner triangle must lie inside the original
                        // outline. Corners that fail this keep the single offset point from the
                        // corner pass.
                        if (!Arc.IsInEdge(ptarray, pMid))
                            continue;
                        //插入新的线
                        angle = Math.Atan2(pb.Y - pa.Y, pb.X - pa.X);

                        Position pos = new Position();
                        pos.CX = pb.CX;
                        pos.CY = pb.CY;
                        pos.CR = pb.CR;
                        pos.ArcCW = pb.ArcCW;
                        pos.R = pb.R;
                        // The first split point is the original corner moved dis along (-sin, cos)
                        // of the incoming edge, the same normal the edge offset used, so it lies
                        // on the offset incoming edge.
                        pos.X = pb.X - dis * Math.Sin(angle);
                        pos.Y = pb.Y + dis * Math.Cos(angle);

                        int pointi = i2 + pp_b;
                        pointArray[pointi].X = pos.X;
                        pointArray[pointi].Y = pos.Y;
                        pointArray[pointi].IsBreakPoint = true;
                        //从上个点到该中间点的直线角度
                        angle = Math.Atan2(pc.Y - pb.Y, pc.X - pb.X);
                        pos.X = pb.X - dis * Math.Sin(angle);
                        pos.Y = pb.Y + dis * Math.Cos(angle);
                        // pos is reused after its first values were copied into
                        // pointArray[pointi]. It now lies on the offset outgoing edge and is
                        // inserted right after, carrying R, CX, CY, CR and ArcCW from the corner.
                        pointArray.Insert(pointi + 1, pos);
                        i2 += 1;
                    }
                }
            }

            return pointArray;
        }

        /// <summary>
        /// Offset variant for inner outlines. It removes near-duplicate points first, changes arc
        /// radii the opposite way from offset_ptarray, and applies its own conditions before
        /// splitting sharp corners.
        /// </summary>
        public static List<Position> offset_ptarray_hole(List<Position> ptarray, bool closedi, double dis)
        {
            //移除相近点
            for (int i = 0; i < ptarray.Count; i++)
            {
                // Any vertex closer than 3 to its successor causes that successor to be removed.
                // For the last vertex, paired with vertex 0, the last vertex itself is removed. i
                // steps back so the same position is tested again. This changes the caller's list.
                // A lone remaining point is compared with itself and removed, so a tight cluster
                // ends as an empty list.
                Position pt1 = ptarray[i];
                Position pt2 = i < (ptarray.Count - 1) ? ptarray[i + 1] : ptarray[0];
                if (Arc.Distance(pt1, pt2) < 3)
                {
                    if (i < (ptarray.Count - 1))
                        ptarray.RemoveAt(i + 1);
                    else
                        ptarray.RemoveAt(i);
                    i--;
                }
            }


            List<Position> pointArray = new List<Position>();
            Position pre;
            Position cur;
            Position next;
            double a;
            double b;
            double c;
            double d;
            double e;
            double f;
            double C11;
            double C21;
            int count = ptarray.Count;

            for (int i = 0; i < count; i++)
            {
                Position temPos = new Position();
                temPos.X = ptarray[i].X;
                temPos.Y = ptarray[i].Y;
                temPos.R = ptarray[i].R;
                temPos.A = ptarray[i].A;
                temPos.CX = ptarray[i].CX;
                temPos.CY = ptarray[i].CY;
                temPos.CR = ptarray[i].CR;
                temPos.ArcCW = ptarray[i].ArcCW;
                // Here ArcCW "-1" grows the radius by |dis|, and any other value shrinks it.
                if (ptarray[i].R != 0)
                {
                    if (ptarray[i].ArcCW == "-1")
                        temPos.R += Math.Abs(dis);
                    else temPos.R -= Math.Abs(dis);
                }

                pointArray.Add(temPos);
            }
            // The corner, closed and open steps below repeat offset_ptarray's, reading from the
            // de-duplicated input.
            for (int i = 0; i < count - 2; i++)
            {
                pre = ptarray[i];
                cur = ptarray[i + 1];
                next = ptarray[i + 2];



                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;
                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[i + 1].X = po.X;
                    pointArray[i + 1].Y = po.Y;
                    pointArray[i + 1].A = po.A;
                    pointArray[i + 1].CX = po.CX;
                    pointArray[i + 1].CY = po.CY;
                    pointArray[i + 1].CR = po.CR;
                    pointArray[i + 1].ArcCW = po.ArcCW;
                }
                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[i + 1].X = po.X;
                    pointArray[i + 1].Y = po.Y;
                    pointArray[i + 1].A = po.A;
                    pointArray[i + 1].CX = po.CX;
                    pointArray[i + 1].CY = po.CY;
                    pointArray[i + 1].CR = po.CR;
                    pointArray[i + 1].ArcCW = po.ArcCW;
                }
            }

            if (closedi)
            {
                pre = ptarray[count - 2];
                cur = ptarray[count - 1];
                next = ptarray[0];

                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;
                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[count - 1].X = po.X;
                    pointArray[count - 1].Y = po.Y;
                    pointArray[count - 1].A = po.A;
                    pointArray[count - 1].CX = po.CX;
                    pointArray[count - 1].CY = po.CY;
                    pointArray[count - 1].CR = po.CR;
                    pointArray[count - 1].ArcCW = po.ArcCW;
                }

                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[count - 1].X = po.X;
                    pointArray[count - 1].Y = po.Y;
                    pointArray[count - 1].A = po.A;
                    pointArray[count - 1].CX = po.CX;
                    pointArray[count - 1].CY = po.CY;
                    pointArray[count - 1].CR = po.CR;
                    pointArray[count - 1].ArcCW = po.ArcCW;
                }


                pre = ptarray[count - 1];
                cur = ptarray[0];
                next = ptarray[1];

                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;
                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[0].X = po.X;
                    pointArray[0].Y = po.Y;
                    pointArray[0].A = po.A;
                    pointArray[0].CX = po.CX;
                    pointArray[0].CY = po.CY;
                    pointArray[0].CR = po.CR;
                    pointArray[0].ArcCW = po.ArcCW;
                }

                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[0].X = po.X;
                    pointArray[0].Y = po.Y;
                    pointArray[0].A = po.A;
                    pointArray[0].CX = po.CX;
                    pointArray[0].CY = po.CY;
                    pointArray[0].CR = po.CR;
                    pointArray[0].ArcCW = po.ArcCW;
                }
            }
            else
            { //两个端点进行处理
                pre = ptarray[count - 2];
                cur = ptarray[count - 1];
                // The end shifts use (sin, -cos) of the reversed edge direction, which lands on
                // the same side as the interior corners.
                double angle = Math.Atan2(pre.Y - cur.Y, pre.X - cur.X);
                Position po = new Position();
                po.X = cur.X + dis * Math.Sin(angle);
                po.Y = cur.Y - dis * Math.Cos(angle);
                po.A = cur.A;
                po.CX = cur.CX;
                po.CY = cur.CY;
                po.CR = cur.CR;
                po.ArcCW = cur.ArcCW;
                pointArray[count - 1].X = po.X;
                pointArray[count - 1].Y = po.Y;
                pointArray[count - 1].A = po.A;
                pointArray[count - 1].CX = po.CX;
                pointArray[count - 1].CY = po.CY;
                pointArray[count - 1].CR = po.CR;
                pointArray[count - 1].ArcCW = po.ArcCW;
                pre = ptarray[1];
                cur = ptarray[0];
                angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                po = new Position();
                po.X = cur.X + dis * Math.Sin(angle);
                po.Y = cur.Y - dis * Math.Cos(angle);
                po.A = cur.A;
                po.CX = cur.CX;
                po.CY = cur.CY;
                po.CR = cur.CR;
                po.ArcCW = cur.ArcCW;
                pointArray[0].X = po.X;
                pointArray[0].Y = po.Y;
                pointArray[0].A = po.A;
                pointArray[0].CX = po.CX;
                pointArray[0].CY = po.CY;
                pointArray[0].CR = po.CR;
                pointArray[0].ArcCW = po.ArcCW;
            }

            // Same arc refit as in offset_ptarray, now using the radii adjusted the other way.
            for (int i = 0; i < count; i++)
            {
                if (pointArray[i].R > 0)
                {
                    int pp = i > 0 ? i - 1 : count - 1;
                    int np = i < count - 1 ? i + 1 : 0;
                    int nnp = np < count - 1 ? np + 1 : 0;

                    if (pointArray[np].R > 0 || (pointArray[nnp].R > 0 && Convert.ToInt16(pointArray[nnp].ArcCW) * Convert.ToInt16(pointArray[i].ArcCW) < 0))
                    {
                        double angle = Math.Atan2(ptarray[i].Y - ptarray[i].CY, ptarray[i].X - ptarray[i].CX);
                        pointArray[i].CX = ptarray[i].CX;
                        pointArray[i].CY = ptarray[i].CY;
                        pointArray[i].X = pointArray[i].CX + pointArray[i].R * Math.Cos(angle);
                        pointArray[i].Y = pointArray[i].CY + pointArray[i].R * Math.Sin(angle);
                        angle = Math.Atan2(ptarray[np].Y - ptarray[i].CY, ptarray[np].X - ptarray[i].CX);
                        pointArray[np].X = pointArray[i].CX + pointArray[i].R * Math.Cos(angle);
                        pointArray[np].Y = pointArray[i].CY + pointArray[i].R * Math.Sin(angle);
                    }
                    else
                    {
                        pre = pointArray[pp];
                        cur = pointArray[i];
                        Position po = getArcLinePt(pre, cur, pointArray[i].CX, pointArray[i].CY, pointArray[i].R);
                        pointArray[i].X = po.X;
                        pointArray[i].Y = po.Y;

                        pre = pointArray[nnp];
                        cur = pointArray[np];
                        Position po2 = getArcLinePt(pre, cur, pointArray[i].CX, pointArray[i].CY, pointArray[i].R);
                        pointArray[np].X = po2.X;
                        pointArray[np].Y = po2.Y;
                    }
                }
            }

            // isValid decides whether the break-point pass runs. Outlines with more than three
            // vertices always get the pass. With three or fewer, it runs only when some straight
            // corner with a straight predecessor reaches the 90-degree test below.
            bool isValid = true;
            int i2 = 0;
            if (count > 3)
            {
                isValid = false;
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    if (ptarray[i].R != 0)
                    {
                        continue;
                    }
                    else
                    {
                        int pp_b = i;
                        int pp = i > 0 ? i - 1 : ptarray.Count - 1;
                        int np = i < ptarray.Count - 1 ? i + 1 : 0;
                        if (ptarray[pp].R != 0)
                            continue;
                        double angle = Math.Atan2(ptarray[pp_b].Y - ptarray[pp].Y, ptarray[pp_b].X - ptarray[pp].X);
                        double ocangle = Math.Atan2(ptarray[pp_b].Y - ptarray[np].Y, ptarray[pp_b].X - ptarray[np].X);

                        // angle - ocangle is taken directly from Atan2 without folding into 0..2π,
                        // so it can range from -360 to 360 degrees. Only values of 90 and above
                        // set isValid to false.
                        double angleOffset = (angle - ocangle) * 180 / Math.PI;
                        if (angleOffset >= 90)
                        {
                            isValid = false;
                            break;
                        }
                    }
                }
            }

            if (!isValid)
            {
                //优化方案：当偏移曲梳偏移弧线大于90度时，在中间插入一跟小线段，断开孤线连接，使曲梳能够选中孤线，其他模块依然通过点坐标R是否为零来判定是否为孤线
                i2 = 0;
                double colloerDawArea = Get_Pline_Area(ptarray);
                for (int i = 0; i < count; i++)
                {
                    if (ptarray[i].R != 0)
                    {
                        continue;
                    }
                    else
                    {
                        //取得当前点前后顶点值
                        int pp_b = i;
                        int pp = i > 0 ? i - 1 : ptarray.Count - 1;
                        int np = i < ptarray.Count - 1 ? i + 1 : 0;
                        if (ptarray[pp].R != 0)
                            continue;//如果前一个点为孤线，则不需要在此孤线进行断开，前一点会选择处理
                        double angle = Math.Atan2(ptarray[pp_b].Y - ptarray[pp].Y, ptarray[pp_b].X - ptarray[pp].X);
                        double ocangle = Math.Atan2(ptarray[pp_b].Y - ptarray[np].Y, ptarray[pp_b].X - ptarray[np].X);
                        if (angle < 0)
                            angle += 2 * Math.PI;
                        if (ocangle < 0)
                            ocangle += 2 * Math.PI;
                        double angleOffset = (ocangle - angle);
                        float lineha = (float)Math.Sqrt((ptarray[pp_b].Y - ptarray[pp].Y) * (ptarray[pp_b].Y - ptarray[pp].Y) + (ptarray[pp_b].X - ptarray[pp].X) * (ptarray[pp_b].X - ptarray[pp].X));
                        float linehb = (float)Math.Sqrt((ptarray[pp_b].Y - ptarray[np].Y) * (ptarray[pp_b].Y - ptarray[np].Y) + (ptarray[pp_b].X - ptarray[np].X) * (ptarray[pp_b].X - ptarray[np].X));
                        double ANGLE = Math.Abs(angleOffset) > Math.PI ? 360 - Math.Abs(angleOffset) * 180 / Math.PI : Math.Abs(angleOffset) * 180 / Math.PI;
                        if (ANGLE < 89 && Math.Abs(angleOffset) > 0 && lineha > 10 && linehb > 10)
                        {
                            Position pa = ptarray[pp];
                            Position pb = ptarray[pp_b];
                            Position pc = ptarray[np];
                            Position pMid = new Position();
                            pMid.X = (pa.X + pb.X + pc.X) / 3;
                            pMid.Y = (pa.Y + pb.Y + pc.Y) / 3;
                            if (!Arc.IsInEdge(ptarray, pMid))
                                continue;
                            //插入新的线
                            angle = Math.Atan2(pb.Y - pa.Y, pb.X - pa.X);

                            Position pos = new Position();
                            pos.CX = pb.CX;
                            pos.CY = pb.CY;
                            pos.CR = pb.CR;
                            pos.ArcCW = pb.ArcCW;
                            pos.R = pb.R;

                            // As in offset_ptarray, the corner becomes two points on the two
                            // offset edges, with pointi tracking the shift caused by earlier
                            // insertions.
                            pos.X = pb.X - dis * Math.Sin(angle);
                            pos.Y = pb.Y + dis * Math.Cos(angle);

                            int pointi = i2 + pp_b;
                            pointArray[pointi].X = pos.X;
                            pointArray[pointi].Y = pos.Y;
                            pointArray[pointi].IsBreakPoint = true;
                            //从上个点到该中间点的直线角度
                            angle = Math.Atan2(pc.Y - pb.Y, pc.X - pb.X);
                            // Here the second split point is moved with (-sin, +cos) of pb->pc,
                            // the same sign pair as the first split point.
                            pos.X = pb.X - dis * Math.Sin(angle);
                            pos.Y = pb.Y + dis * Math.Cos(angle);
                            pointArray.Insert(pointi + 1, pos);
                            i2 += 1;
                        }
                    }
                }
            }
            return pointArray;
        }

        /// <summary>
        /// Works on fresh copies and changes arc radii by |dis| according to ArcCW, as
        /// offset_ptarray does. It differs in the final arc step.
        /// </summary>
        public static List<Position> offset_ptarray1(List<Position> ptarray, bool closedi, double dis)
        {
            List<Position> pointArray = new List<Position>();
            Position pre;
            Position cur;
            Position next;
            double a;
            double b;
            double d;
            double c;
            double e;
            double f;
            double C11;
            double C21;
            int count = ptarray.Count;

            for (int i = 0; i < count; i++)
            {
                Position temPos = new Position();
                temPos.X = ptarray[i].X;
                temPos.Y = ptarray[i].Y;
                temPos.R = ptarray[i].R;
                temPos.A = ptarray[i].A;
                temPos.CX = ptarray[i].CX;
                temPos.CY = ptarray[i].CY;
                temPos.CR = ptarray[i].CR;
                temPos.ArcCW = ptarray[i].ArcCW;
                if (ptarray[i].R != 0)
                {
                    if (ptarray[i].ArcCW == "-1")
                        temPos.R -= Math.Abs(dis);
                    else temPos.R += Math.Abs(dis);
                }

                pointArray.Add(temPos);
            }
            // The corner and end steps match offset_ptarray and read the unmoved input.
            for (int i = 0; i < count - 2; i++)
            {
                pre = ptarray[i];
                cur = ptarray[i + 1];
                next = ptarray[i + 2];

                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;
                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[i + 1].X = po.X;
                    pointArray[i + 1].Y = po.Y;
                    pointArray[i + 1].A = po.A;
                    pointArray[i + 1].CX = po.CX;
                    pointArray[i + 1].CY = po.CY;
                    pointArray[i + 1].CR = po.CR;
                    pointArray[i + 1].ArcCW = po.ArcCW;
                }

                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);

                    Position po = new Position();
                    // Parallel fallback here uses (-sin, +cos) of the incoming edge.
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[i + 1].X = po.X;
                    pointArray[i + 1].Y = po.Y;
                    pointArray[i + 1].A = po.A;
                    pointArray[i + 1].CX = po.CX;
                    pointArray[i + 1].CY = po.CY;
                    pointArray[i + 1].CR = po.CR;
                    pointArray[i + 1].ArcCW = po.ArcCW;
                }
            }

            if (closedi)
            {
                pre = ptarray[count - 2];
                cur = ptarray[count - 1];
                next = ptarray[0];

                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;

                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[count - 1].X = po.X;
                    pointArray[count - 1].Y = po.Y;
                    pointArray[count - 1].A = po.A;
                    pointArray[count - 1].CX = po.CX;
                    pointArray[count - 1].CY = po.CY;
                    pointArray[count - 1].CR = po.CR;
                    pointArray[count - 1].ArcCW = po.ArcCW;
                }

                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[count - 1].X = po.X;
                    pointArray[count - 1].Y = po.Y;
                    pointArray[count - 1].A = po.A;
                    pointArray[count - 1].CX = po.CX;
                    pointArray[count - 1].CY = po.CY;
                    pointArray[count - 1].CR = po.CR;
                    pointArray[count - 1].ArcCW = po.ArcCW;
                }


                pre = ptarray[count - 1];
                cur = ptarray[0];
                next = ptarray[1];

                a = (cur.Y - pre.Y);
                b = (next.Y - cur.Y);
                c = -(cur.X - pre.X);
                d = -(next.X - cur.X);

                C11 = pre.Y * (cur.X - pre.X) - pre.X * (cur.Y - pre.Y);
                C21 = cur.Y * (next.X - cur.X) - cur.X * (next.Y - cur.Y);

                e = dis * Math.Sqrt(a * a + c * c) + C11;
                f = dis * Math.Sqrt(b * b + d * d) + C21;
                if (a * d != b * c)
                {
                    Position po = new Position();
                    po.X = (c * f - d * e) / (a * d - b * c);
                    po.Y = (b * e - a * f) / (a * d - b * c);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[0].X = po.X;
                    pointArray[0].Y = po.Y;
                    pointArray[0].A = po.A;
                    pointArray[0].CX = po.CX;
                    pointArray[0].CY = po.CY;
                    pointArray[0].CR = po.CR;
                    pointArray[0].ArcCW = po.ArcCW;
                }

                else
                {
                    double angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                    Position po = new Position();
                    po.X = cur.X - dis * Math.Sin(angle);
                    po.Y = cur.Y + dis * Math.Cos(angle);
                    po.A = cur.A;
                    po.CX = cur.CX;
                    po.CY = cur.CY;
                    po.CR = cur.CR;
                    po.ArcCW = cur.ArcCW;
                    pointArray[0].X = po.X;
                    pointArray[0].Y = po.Y;
                    pointArray[0].A = po.A;
                    pointArray[0].CX = po.CX;
                    pointArray[0].CY = po.CY;
                    pointArray[0].CR = po.CR;
                    pointArray[0].ArcCW = po.ArcCW;
                }
            }
            else
            { //两个端点进行处理
                pre = ptarray[count - 2];
                cur = ptarray[count - 1];
                // The same reversed-direction end shift as in offset_ptarray_hole.
                double angle = Math.Atan2(pre.Y - cur.Y, pre.X - cur.X);
                Position po = new Position();
                po.X = cur.X + dis * Math.Sin(angle);
                po.Y = cur.Y - dis * (Math.Cos(angle));
                po.A = cur.A;
                po.CX = cur.CX;
                po.CY = cur.CY;
                po.CR = cur.CR;
                po.ArcCW = cur.ArcCW;
                pointArray[count - 1].X = po.X;
                pointArray[count - 1].Y = po.Y;
                pointArray[count - 1].A = po.A;
                pointArray[count - 1].CX = po.CX;
                pointArray[count - 1].CY = po.CY;
                pointArray[count - 1].CR = po.CR;
                pointArray[count - 1].ArcCW = po.ArcCW;
                pre = ptarray[1];
                cur = ptarray[0];
                angle = Math.Atan2(cur.Y - pre.Y, cur.X - pre.X);
                po = new Position();
                po.X = cur.X + dis * Math.Sin(angle);
                po.Y = cur.Y - dis * Math.Cos(angle);
                po.A = cur.A;
                po.CX = cur.CX;
                po.CY = cur.CY;
                po.CR = cur.CR;
                po.ArcCW = cur.ArcCW;
                pointArray[0].X = po.X;
                pointArray[0].Y = po.Y;
                pointArray[0].A = po.A;
                pointArray[0].CX = po.CX;
                pointArray[0].CY = po.CY;
                pointArray[0].CR = po.CR;
                pointArray[0].ArcCW = po.ArcCW;
            }
            //处理圆弧
            for (int i = 0; i < count; i++)
            {
                // Each original rounded vertex and its successor (wrapping to vertex 0) keep their
                // angles around the original centre and move to the new radius. This overwrites
                // the straight pass's result for both ends. Example: centre (0,0), ends (5,0) and
                // (0,5), new R 4 give (4,0) and (0,4).
                if (ptarray[i].R != 0)
                {
                    double angle = Math.Atan2(ptarray[i].Y - ptarray[i].CY, ptarray[i].X - ptarray[i].CX);
                    pointArray[i].CX = ptarray[i].CX;
                    pointArray[i].CY = ptarray[i].CY;
                    pointArray[i].X = pointArray[i].CX + pointArray[i].R * Math.Cos(angle);
                    pointArray[i].Y = pointArray[i].CY + pointArray[i].R * Math.Sin(angle);
                    int ff = i < count - 1 ? i + 1 : 0;
                    angle = Math.Atan2(ptarray[ff].Y - ptarray[i].CY, ptarray[ff].X - ptarray[i].CX);
                    pointArray[ff].X = pointArray[i].CX + pointArray[i].R * Math.Cos(angle);
                    pointArray[ff].Y = pointArray[i].CY + pointArray[i].R * Math.Sin(angle);

                }
            }

            return pointArray;
        }

        /// <summary>
        /// Drops straight vertices that sit within 0.1 on both axes of the vertex before them, or of
        /// an arc vertex after them, wrapping at the ends, so one of a repeated straight vertex
        /// stays. Arc vertices are always kept. Result objects are the input objects.
        /// </summary>
        public static List<Position> DealWidthCoincidencePoint(List<Position> nlist)
        {
            // Neighbours are taken from nlist, not from result, so a run of near points is judged
            // pair by pair: (0,0), (0.05,0), (0.09,0) drops the last two. An empty list returns
            // empty. A single straight vertex is compared with itself and dropped, and so is every
            // vertex when all are straight and within 0.1 of one another.
            List<Position> result = new List<Position>();
            for (int i = 0; i < nlist.Count; i++)
            {
                var pre = i == 0 ? nlist[nlist.Count - 1] : nlist[i - 1];
                var cur = nlist[i];
                var next = i == nlist.Count - 1 ? nlist[0] : nlist[i + 1];
                if (cur.R > 0)
                {
                    result.Add(cur);
                    continue;
                }
                if (Math.Abs(pre.X - cur.X) < 0.1 && Math.Abs(pre.Y - cur.Y) < 0.1)
                {
                    continue;
                }
                if (next.R > 0 && Math.Abs(next.X - cur.X) < 0.1 && Math.Abs(next.Y - cur.Y) < 0.1)
                {
                    continue;
                }
                result.Add(cur);
            }
            return result;
        }


        //已知三点坐标，求圆弧半径与圆心
        public static bool getArcA(Position pt1, Position pt2, Position pt3, Position ptc, out double r)
        {
            // Uses the same bisector solution as FvsCircle, but writes the centre into ptc and the
            // radius into r. r is 0 whenever the method returns false, and ptc is then left
            // untouched.
            double x1 = pt1.X;
            double y1 = pt1.Y;
            double x2 = pt2.X;
            double y2 = pt2.Y;
            double x3 = pt3.X;
            double y3 = pt3.Y;
            r = 0;
            double xc;
            double yc;
            bool flag = false;
            double gd_eps = 0.000001;
            if (Math.Abs(y1 - y2) < gd_eps && Math.Abs(y2 - y3) < gd_eps)
            {
                return flag;
            }

            double k1, k2, x_1, y_1, x_2, y_2;
            if (Math.Abs(y2 - y1) < gd_eps)
            {
                k2 = -(x3 - x2) / (y3 - y2);
                x_2 = (x2 + x3) / 2.0;
                y_2 = (y2 + y3) / 2.0;
                xc = (x2 + x1) / 2.0;
                yc = k2 * (xc - x_2) + y_2;
            }
            else if (Math.Abs(y3 - y2) < gd_eps)
            {
                k1 = -(x2 - x1) / (y2 - y1);
                x_1 = (x1 + x2) / 2.0;
                y_1 = (y1 + y2) / 2.0;
                xc = (x3 + x2) / 2.0;
                yc = k1 * (xc - x_1) + y_1;
            }
            else
            {
                k1 = -(x2 - x1) / (y2 - y1);
                k2 = -(x3 - x2) / (y3 - y2);
                x_1 = (x1 + x2) / 2.0;
                x_2 = (x2 + x3) / 2.0;
                y_1 = (y1 + y2) / 2.0;
                y_2 = (y2 + y3) / 2.0;
                xc = (k1 * x_1 - k2 * x_2 + y_2 - y_1) / (k1 - k2);
                yc = k1 * (xc - x_1) + y_1;
            }

            double dx = x2 - xc;
            double dy = y2 - yc;
            double dis = dx * dx + dy * dy;
            r = Math.Sqrt(dis);
            ptc.X = xc;
            ptc.Y = yc;
            return true;
        }
        /// <summary>
        /// Returns 1 when pt1, pt and pt2 already lie on a circle whose radius is within 10% of
        /// pt.R. In that case pt.R is set to that exact radius, and the output holds pt1 and pt2
        /// themselves (not copies) followed by the centre. Otherwise it returns 0 with a fillet
        /// built as in GetArcVert.
        /// </summary>
        public static int getArcVert(Position pt, Position pt1, Position pt2, List<Position> pointArray)
        {
            Position pt11 = new Position();
            Position pt21 = new Position();
            Position pt0 = new Position();
            double ri = 0;
            if (getArcA(pt1, pt, pt2, pt0, out ri))
            {
                // With pt1 (5,0), pt (3,4) and pt2 (0,5), the circle has centre (0,0) and radius
                // 5. For pt.R 5.2 the rate is about 0.038, so pt.R becomes 5. A pt.R of 0 makes
                // the ratio infinite or NaN, and the fillet path is taken.
                double rate = Math.Abs(1 - ri / pt.R);
                if (rate < 0.1)
                {
                    pt.R = ri;
                    pt11 = pt1;
                    pt21 = pt2;
                    pointArray.Clear();
                    pointArray.Add(pt11);
                    pointArray.Add(pt21);
                    pointArray.Add(pt0);
                    return 1;
                }
            }
            // The area order (pt1, pt, pt2) matches GetArcVert, so the same corner yields the same
            // tangent points and centre as there.
            double Area = Arc.GetTriArea(pt1, pt, pt2);
            double angle1 = Math.Atan2(pt1.Y - pt.Y, pt1.X - pt.X);
            double angle2 = Math.Atan2(pt2.Y - pt.Y, pt2.X - pt.X);
            double halfAngle = (angle1 + angle2) / 2;
            double offsetAngle = angle1 - angle2;
            if (Area > 0) offsetAngle = angle2 - angle1;
            double angleD = pt.R / Math.Sin(offsetAngle / 2);
            pt0.X = pt.X + angleD * Math.Cos(halfAngle);
            pt0.Y = pt.Y + angleD * Math.Sin(halfAngle);
            double dl = pt.R / Math.Tan(offsetAngle / 2);
            pt11.X = pt.X + dl * Math.Cos(angle1);
            pt11.Y = pt.Y + dl * Math.Sin(angle1);
            pt21.X = pt.X + dl * Math.Cos(angle2);
            pt21.Y = pt.Y + dl * Math.Sin(angle2);
            pointArray.Clear();
            pointArray.Add(pt11);
            pointArray.Add(pt21);
            pointArray.Add(pt0);
            return 0;
        }
        //取得切面来出顶点求中心点
        public static bool getAreCenterVert(Position pt, Position pt1, Position pt2, Position point)
        {
            // Moves pt by pt.R toward pt2 and writes the result into point. For pt (0,0) with R 2
            // and pt2 (10,0), that is (2,0). The result is always true.
            double isi = Math.Atan2(pt2.Y - pt.Y, pt2.X - pt.X);
            point.X = pt.X + pt.R * Math.Cos(isi);
            point.Y = pt.Y + pt.R * Math.Sin(isi);
            return true;
        }
        //得到两点的中心点
        public static Position getDoublePointCenterPoint(Position pt1, Position pt2)
        {
            // Midpoint, computed as half the difference added to pt2; (0,0) and (4,2) give (2,1).
            Position center = new Position();
            double Xsi = ((pt1.X - pt2.X) / 2) + pt2.X;
            double Ysi = ((pt1.Y - pt2.Y) / 2) + pt2.Y;
            center.X = Xsi;
            center.Y = Ysi;
            return center;
        }
        //使用三点确定圆中点
        public static Position FindCircle1(Position pt1, Position pt2, Position pt3)
        {
            // The centre is where the bisectors of pt1–pt2 and pt1–pt3 cross, and R is the
            // distance from it to pt1. If pt2 or pt3 shares pt1's Y, the slope is infinite; if the
            // two slopes are equal, the divisor is zero. In either case the coordinates come out
            // non-finite.
            Position X1Y1 = new Position();
            Position X2Y2 = new Position();
            X1Y1.X = ((pt2.X + pt1.X) / 2);
            X1Y1.Y = (pt2.Y + pt1.Y) / 2;
            X2Y2.X = (pt3.X + pt1.X) / 2;
            X2Y2.Y = (pt3.Y + pt1.Y) / 2;
            double k1_23 = -(pt2.X - pt1.X) / (pt2.Y - pt1.Y);
            double k1_13 = -(pt3.X - pt1.X) / (pt3.Y - pt1.Y);
            Position endPoint = new Position();
            // Example: (3,4), (4,-3), (-5,0). The slopes are 1/7 and -2 and the midpoints
            // (3.5,0.5) and (-1,2), giving centre (0,0) and R 5.
            endPoint.X = (X2Y2.Y - X1Y1.Y - k1_13 * X2Y2.X + k1_23 * X1Y1.X) / (k1_23 - k1_13);
            endPoint.Y = X1Y1.Y + k1_23 * (X2Y2.Y - X1Y1.Y - k1_13 * X2Y2.X + k1_13 * X1Y1.X) / (k1_23 - k1_13);
            endPoint.R = Math.Sqrt((endPoint.X - pt1.X) * (endPoint.X - pt1.X) + (endPoint.Y - pt1.Y) * (endPoint.Y - pt1.Y));

            return endPoint;
        }
        //使用三点确定圆中点 采用另外公式确定
        public static Position FindCircle2(Position pt1, Position pt2, Position pt3)
        {
            // Solves, by Cramer's rule, the two linear equations that make the squared distances
            // to pt1 and pt2 equal, and to pt3 and pt2 equal. For (3,4), (4,-3), (-5,0), the
            // determinant is 60, the centre (0,0) and R 5.
            double xCord1 = pt1.X - pt2.X;
            double xCord3;
            double yCoord1 = pt1.Y - pt2.Y;
            double yCoord3;
            double rightsiX = ((Math.Pow(pt1.X, 2) - Math.Pow(pt2.X, 2) + Math.Pow(pt1.Y, 2) - Math.Pow(pt2.Y, 2)) / 2);
            xCord3 = pt3.X - pt2.X;
            yCoord3 = pt3.Y - pt2.Y;
            double rightsiY = ((Math.Pow(pt3.X, 2) - Math.Pow(pt2.X, 2) + Math.Pow(pt3.Y, 2) - Math.Pow(pt2.Y, 2)) / 2);
            double DLocation = xCord1 * yCoord3 - xCord3 * yCoord1;
            Position p = new Position();
            // Collinear points make the determinant 0. The centre then falls back to pt1, so R is
            // 0.
            if (DLocation == 0)
            {
                p.X = pt1.X;
                p.Y = pt1.Y;
            }
            else
            {
                p.X = (rightsiX * yCoord3 - rightsiY * yCoord1) / DLocation;
                p.Y = (xCord1 * rightsiY - xCord3 * rightsiX) / DLocation;
            }
            p.R = Math.Sqrt((p.X - pt1.X) * (p.X - pt1.X) + (p.Y - pt1.Y) * (p.Y - pt1.Y));
            return p;
        }
    }
}
