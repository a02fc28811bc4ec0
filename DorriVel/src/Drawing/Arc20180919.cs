/*
 * Turns point lists, in which a nonzero R marks a rounded corner, into outline geometry. Parsers
 * read comma-separated "a,b,r[,…]" records into Position lists. ArrangementShape and
 * ArrangementShapeRote replace each rounded vertex with two points pulled back along its edges.
 * GetArcVert and getArcVert find a fillet's two tangent points and centre from a vertex and its
 * two neighbours, and GetGraphicsPath and ExcuteGraphics walk a closed list, calling GetArcVert
 * for each rounded vertex, to emit lines and arcs into a GDI+ path or onto a Graphics surface. The
 * offset_ptarray methods move each vertex to where its two edge lines meet once both are shifted
 * sideways, and adjust arc radii; three-point circle helpers and a polygon containment test
 * support this. All methods are static and there are no fields, so calls share only the lists and
 * Position objects passed in.
 */
using System;
using System.Collections.Generic;
using DorriVel.Model;
using System.Drawing;

namespace DorriVel.Drawing
{
    /// <summary>
    /// Several methods write into objects the caller supplies: GetArcVert and getArcVert clear and
    /// refill the list they are given, getArcA and getAreCenterVert set X and Y on the Position
    /// passed for the result, and getArcVert may overwrite its vertex's R. Most list walks treat
    /// the list as a ring, so the point after the last one is point 0 and the point before point 0
    /// is the last one.
    /// </summary>
    public class Arc20180919
    {
        /// <summary>
        /// Returns new Position objects shifted by (tx, ty), so the input list and its objects are
        /// left untouched. Only X, Y and R are carried over; A, CX, CY, CR and ArcCW are not copied
        /// from the source points. Example: (1, 2) with tx = 3 and ty = −1 becomes (4, 1) with the
        /// same R.
        /// </summary>
        public static List<Position> Tl(List<Position> listposition,double tx,double ty)
        {
            List<Position> lists = new List<Position>();
            Position position;
            foreach (var pos in listposition)
            {
                position = new Position();
                position.X = pos.X + tx;
                position.Y = pos.Y + ty;
                position.R = pos.R;
                lists.Add(position);
            }
            return lists;
        }

        /// <summary>
        /// Parses Shape as records separated by ';', each "x,y,r" with x in field 0 and y in field
        /// 1, and returns the outline with each rounded vertex replaced by two points on its edges.
        /// A sharp vertex is copied with R = 0. A rounded vertex yields first a point on the edge
        /// toward the previous record, which carries the radius, then a point on the edge toward
        /// the next record with R = 0. Neighbours are read from the raw records, wrapping at both
        /// ends, never from points already shortened. NewPoint ends holding the result for the last
        /// rounded vertex.
        /// </summary>
        public static List<Position> ArrangementShape(string Shape, double width, double length, out double[] NewPoint)
        {
            List<Position> PointArray = new List<Position>();

            // Set before the loop so the out parameter is assigned, as a zeroed three-element
            // array, even when no record is rounded.
            NewPoint = new double[3];

            string[] datas = Shape.Split(';');
            if (datas != null)
            {
                for (int i = 0; i < datas.Length; i++)
                {
                    // This is a string comparison: only a field that trims to exactly "0" counts
                    // as sharp, so "0.0" or "00" takes the rounded branch even though it parses to
                    // zero.
                    if (datas[i].Split(',')[2].Trim() != "0")
                    {
                        Position F_Shape = new Position();
                        F_Shape.X = Convert.ToDouble(datas[i].Split(',')[0]);
                        F_Shape.Y = Convert.ToDouble(datas[i].Split(',')[1]);
                        F_Shape.R = Convert.ToDouble(datas[i].Split(',')[2]);

                        Position L_Shape = new Position();
                        // For the first record the previous neighbour is the last record, closing
                        // the ring.
                        if (i == 0)
                        {
                            L_Shape.X = Convert.ToDouble(datas[datas.Length - 1].Split(',')[0]);
                            L_Shape.Y = Convert.ToDouble(datas[datas.Length - 1].Split(',')[1]);
                        }
                        else
                        {
                            L_Shape.X = Convert.ToDouble(datas[i - 1].Split(',')[0]);
                            L_Shape.Y = Convert.ToDouble(datas[i - 1].Split(',')[1]);
                        }


                        Position R_Shape = new Position();
                        // For the last record the next neighbour is the first record.
                        if (i == datas.Length - 1)
                        {
                            R_Shape.X = Convert.ToDouble(datas[0].Split(',')[0]);
                            R_Shape.Y = Convert.ToDouble(datas[0].Split(',')[1]);
                        }
                        else
                        {
                            R_Shape.X = Convert.ToDouble(datas[i + 1].Split(',')[0]);
                            R_Shape.Y = Convert.ToDouble(datas[i + 1].Split(',')[1]);
                        }

                        double R = Convert.ToDouble(datas[i].Split(',')[2]);

                        double[] dpoint = new double[3];
                        double[] fpoint = new double[3];
                        double[] bpoint = new double[3];

                        dpoint[0] = F_Shape.X;
                        dpoint[1] = F_Shape.Y;
                        fpoint[0] = L_Shape.X;
                        fpoint[1] = L_Shape.Y;
                        bpoint[0] = R_Shape.X;
                        bpoint[1] = R_Shape.Y;

                        // Only element 0 of the returned array is read below, as the distance from
                        // the vertex at which both edge points are placed. The third element of
                        // each input array stays at its default of 0.
                        NewPoint = Arc.GetNewPoint(dpoint, fpoint, bpoint, R);

                        double dy = F_Shape.Y - L_Shape.Y;
                        double dx = F_Shape.X - L_Shape.X;
                        double bc = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));

                        // pointX and pointY scale the previous-to-vertex vector by (bc − d)/bc,
                        // where d is NewPoint[0]; adding them to L_Shape lands on that edge at
                        // distance d from F_Shape. Example: F = (10, 0), L = (0, 0) and d = 2 give
                        // bc = 10 and pointX = 10·8/10 = 8, so L_Shape moves to (8, 0). A
                        // zero-length edge (bc = 0) divides by zero.
                        double pointY = dy * (bc - NewPoint[0]) / bc;
                        double pointX = dx * (bc - NewPoint[0]) / bc;


                        L_Shape.X += pointX;
                        L_Shape.Y += pointY;


                        // The sign of the stored radius records where the vertex lies: strictly
                        // inside the open box 0 < X < width and 0 < Y < length gives −R, while a
                        // vertex on or outside its edges keeps +R. Example: width 100, length 50
                        // and vertex (100, 20) lies on the edge, so R stays positive.
                        if (F_Shape.X > 0 && F_Shape.X < width && F_Shape.Y > 0 && F_Shape.Y < length)
                        {
                            L_Shape.R = -R;
                        }
                        else
                        {
                            L_Shape.R = R;
                        }

                        PointArray.Add(L_Shape);

                        dy = F_Shape.Y - R_Shape.Y;
                        dx = F_Shape.X - R_Shape.X;
                        bc = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));

                        // The same construction runs on the edge toward the next record with the
                        // same d, so both new points are equally far from the vertex.
                        pointY = dy * (bc - NewPoint[0]) / bc;
                        pointX = dx * (bc - NewPoint[0]) / bc;


                        R_Shape.X += pointX;
                        R_Shape.Y += pointY;
                        // Only the first point of the pair carries the radius; the second is
                        // marked R = 0 so that it reads as a plain point.
                        R_Shape.R = 0;

                        PointArray.Add(R_Shape);

                    }
                    else
                    {
                        // Sharp records pass through with their own coordinates and R = 0.
                        Position position = new Position();
                        position.X = Convert.ToDouble(datas[i].Split(',')[0]);
                        position.Y = Convert.ToDouble(datas[i].Split(',')[1]);
                        position.R = 0;
                        PointArray.Add(position);
                    }
                }


            }

            // The result has one entry per sharp record and two per rounded record, so n records
            // of which m are rounded give n + m points.
            return PointArray;


        }

        /// <summary>
        /// Gives the same output as ArrangementShape, but every record is read transposed: X comes
        /// from field 1 and Y from field 0, for the vertex, both neighbours and sharp records
        /// alike. The box test therefore compares the transposed X with width and the transposed Y
        /// with length. Example: the record "5,20,3" becomes the vertex (20, 5) with radius 3.
        /// </summary>
        public static List<Position> ArrangementShapeRote(string Shape, double width, double length, out double[] NewPoint)
        {
            List<Position> PointArray = new List<Position>();

            NewPoint = new double[3];

            string[] datas = Shape.Split(';');
            if (datas != null)
            {
                for (int i = 0; i < datas.Length; i++)
                {
                    // As in ArrangementShape, only a field that trims to exactly "0" counts as
                    // sharp.
                    if (datas[i].Split(',')[2].Trim() != "0")
                    {
                        Position F_Shape = new Position();

                        F_Shape.X = Convert.ToDouble(datas[i].Split(',')[1]);
                        F_Shape.Y = Convert.ToDouble(datas[i].Split(',')[0]);
                        F_Shape.R = Convert.ToDouble(datas[i].Split(',')[2]);

                        double R = Convert.ToDouble(datas[i].Split(',')[2]);

                        Position L_Shape = new Position();
                        if (i == 0)
                        {
                            // Neighbours are transposed the same way and wrap at both ends.
                            L_Shape.Y = Convert.ToDouble(datas[datas.Length - 1].Split(',')[0]);
                            L_Shape.X = Convert.ToDouble(datas[datas.Length - 1].Split(',')[1]);
                        }
                        else
                        {
                            L_Shape.Y = Convert.ToDouble(datas[i - 1].Split(',')[0]);
                            L_Shape.X = Convert.ToDouble(datas[i - 1].Split(',')[1]);
                        }


                        Position R_Shape = new Position();
                        if (i == datas.Length - 1)
                        {
                            R_Shape.Y = Convert.ToDouble(datas[0].Split(',')[0]);
                            R_Shape.X = Convert.ToDouble(datas[0].Split(',')[1]);
                        }
                        else
                        {
                            R_Shape.Y = Convert.ToDouble(datas[i + 1].Split(',')[0]);
                            R_Shape.X = Convert.ToDouble(datas[i + 1].Split(',')[1]);
                        }


                        Position PQ = F_Shape;
                        Position PS = L_Shape;
                        Position PR = R_Shape;
                        double area = Arc20180919.GetTriArea(PQ, PS, PR);
                        double sita1 = Math.Atan2((PS.Y - PQ.Y), (PS.X - PQ.X));
                        double sita2 = Math.Atan2((PR.Y - PQ.Y), (PR.X - PQ.X));
                        double sita = (sita1 + sita2) / 2;
                        double bita = sita1 - sita2;
                        if (area > 0.0) bita = sita2 - sita1;
                        double L = PQ.R / Math.Sin(bita / 2.0);
                        Position L_Point = new Position();
                        Position R_Point = new Position();
                        Position C_Point = new Position();
                        C_Point.X = PQ.X + L * Math.Cos(sita);
                        C_Point.Y = PQ.Y + L * Math.Sin(sita);
                        double L2 = PQ.R / Math.Tan(bita / 2.0);
                        L_Point.X = PQ.X + L2 * Math.Cos(sita1);
                        L_Point.Y = PQ.Y + L2 * Math.Sin(sita1);
                        R_Point.X = PQ.X + L2 * Math.Cos(sita2);
                        R_Point.Y = PQ.Y + L2 * Math.Sin(sita2); //返回圆心以及两个点坐标

                        // PQ, PS and PR are the same objects as F_Shape, L_Shape and R_Shape, so
                        // these arrays hold the transposed vertex and neighbours.
                        double[] dpoint = new double[3];
                        double[] fpoint = new double[3];
                        double[] bpoint = new double[3];

                        dpoint[0] = PQ.X;
                        dpoint[1] = PQ.Y;
                        fpoint[0] = PS.X;
                        fpoint[1] = PS.Y;
                        bpoint[0] = PR.X;
                        bpoint[1] = PR.Y;

                        NewPoint = Arc.GetNewPoint(dpoint, fpoint, bpoint, R);

                        double dy = F_Shape.Y - L_Shape.Y;
                        double dx = F_Shape.X - L_Shape.X;
                        double bc = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));

                        // This pulls the previous neighbour back to distance NewPoint[0] from the
                        // vertex, the same construction as in ArrangementShape.
                        double pointY = dy * (bc - NewPoint[0]) / bc;
                        double pointX = dx * (bc - NewPoint[0]) / bc;


                        L_Shape.X += pointX;
                        L_Shape.Y += pointY;


                        // The inside-box test runs on transposed coordinates and decides the sign
                        // of the radius stored on the first point of the pair.
                        if (F_Shape.X > 0 && F_Shape.X < width && F_Shape.Y > 0 && F_Shape.Y < length)
                        {
                            L_Shape.R = -R;
                        }
                        else
                        {
                            L_Shape.R = R;
                        }

                        // The pair order matches ArrangementShape: first the previous-side point
                        // with the signed radius, then the next-side point with R = 0.
                        PointArray.Add(L_Shape);

                        dy = F_Shape.Y - R_Shape.Y;
                        dx = F_Shape.X - R_Shape.X;
                        bc = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));

                        pointY = dy * (bc - NewPoint[0]) / bc;
                        pointX = dx * (bc - NewPoint[0]) / bc;


                        R_Shape.X += pointX;
                        R_Shape.Y += pointY;
                        R_Shape.R = 0;

                        PointArray.Add(R_Shape);

                    }
                    else
                    {
                        // Sharp records are transposed too, so the whole list uses one axis order.
                        Position F_Shape = new Position();
                        F_Shape.Y = Convert.ToDouble(datas[i].Split(',')[0]);
                        F_Shape.X = Convert.ToDouble(datas[i].Split(',')[1]);
                        F_Shape.R = 0;
                        PointArray.Add(F_Shape);
                    }
                }


            }

            return PointArray;


        }

        /// <summary>
        /// Euclidean distance over elements 0, 1 and 2, so both arrays need at least three
        /// elements; with element 2 equal in both it is the plane distance. Example: (0, 0, 0) and
        /// (3, 4, 0) give 5.
        /// </summary>
        public static double Distance(double[] Fpoint, double[] Spoint)
        {
            return Math.Sqrt(Math.Abs(Math.Pow((Fpoint[0] - Spoint[0]), 2)
                + Math.Pow((Fpoint[1] - Spoint[1]), 2)
                + Math.Pow((Fpoint[2] - Spoint[2]), 2)));
        }
        /// <summary>
        /// Plane distance between two positions; R and the other fields are ignored. Example: (1,
        /// 1) to (4, 5) gives 5.
        /// </summary>
        public static double Distance(Position std, Position etd)
        {
            return Math.Sqrt(Math.Abs(Math.Pow((etd.X - std.X), 2)
                + Math.Pow((etd.Y - std.Y), 2)));
        }

        /// <summary>
        /// Returns the angle in degrees at dpoint between the rays to fpoint and bpoint, using the
        /// law of cosines on the three side lengths. Example: dpoint (0,0), fpoint (1,0) and bpoint
        /// (0,1) give AB = √2 and AC = BC = 1, a cosine of (1 + 1 − 2)/2 = 0, and so 90. The result
        /// lies in 0 to 180 and does not say which way the corner turns. If dpoint coincides with
        /// either other point the denominator is zero and the result is NaN.
        /// </summary>
        public static double CentralAngle(double[] dpoint, double[] fpoint, double[] bpoint)
        {
            double AB = Distance(fpoint, bpoint);
            double AC = Distance(fpoint, dpoint);
            double BC = Distance(bpoint, dpoint);
            return Math.Acos((AC * AC + BC * BC - AB * AB) / (2 * AC * BC)) * 180 / Math.PI;

        }


        /// <summary>
        /// For a corner of CAngle degrees at dpoint and a fillet of radius R, AD = R /
        /// sin(CAngle/2) is the distance from the corner to the fillet centre. FD = √(AD² − R²),
        /// which equals R / tan(CAngle/2), is the distance along each edge from the corner to a
        /// tangent point. Returns the two-element array [FD, 180 − CAngle]. Example: a 90° corner
        /// with R = 5 gives AD ≈ 7.071, FD = 5 and the result [5, 90].
        /// </summary>
        public static double[] GetNewPoint(double[] dpoint, double[] fpoint, double[] bpoint, double R)
        {
            double CAngle = CentralAngle(dpoint, fpoint, bpoint);

            double AD = R / Math.Sin(Math.PI * CAngle / 2 / 180);

            // Because sin ≤ 1, AD² ≥ R², so the difference is zero or positive up to rounding; Abs
            // turns a rounding-level negative into a positive instead of letting Sqrt return NaN.
            double FD = Math.Sqrt(Math.Abs(Math.Pow(AD, 2) - Math.Pow(R, 2)));

            return new double[] { FD, 180 - CAngle };

        }

        //计算三角形面积，判断顺逆时针
        public static double GetTriArea(Position dpoint, Position fpoint, Position bpoint)
        {
            // Returns the signed area of the triangle in the order given, computed by
            // Get_Pline_Area; the callers in this class only test whether it is above zero.
            // Example: (10,0), (0,0), (0,10) gives +50, and the reverse turn (0,10), (0,0), (10,0)
            // gives −50.
            return Get_Pline_Area(new List<Position>() { dpoint, fpoint, bpoint });
        }

        //计算面积，判断顺逆时针
        //面积>0 逆时针
        //面积<0 顺时针
        public static double Get_Pline_Area(List<Position> pt_arrayi)
        {
            // Sums the trapezoids (y_prev + y_cur)·(x_cur − x_prev)/2 over every edge, including
            // the closing edge from the last point back to the first. Inside the loop the local
            // named Y holds a point's X and the local named X holds its Y, while S_X and S_Y hold
            // the previous point's X and Y. The magnitude is the polygon's area and the sign
            // depends on its winding. Example: (0,0), (1,0), (0,1), which winds counterclockwise
            // when y points up, gives 0 − 0.5 + 0 = −0.5.
            double Area = 0.0;
            try
            {
                // Fewer than three points enclose nothing, so 0 is returned; a null list throws
                // NullReferenceException at Count.
                if (pt_arrayi.Count < 3)
                    return 0;
                double S_Y = pt_arrayi[0].Y;
                double S_X = pt_arrayi[0].X;
                int i = 1;
                while (i < pt_arrayi.Count)
                {
                    double Y = pt_arrayi[i].X;
                    double X = pt_arrayi[i].Y;
                    Area += (S_Y + X) * (Y - S_X) / 2;
                    S_X = Y;
                    S_Y = X;
                    i++;
                }
                double IY = pt_arrayi[0].X;
                double IX = pt_arrayi[0].Y;
                // This closing term treats the list as a closed polygon, so callers pass a vertex
                // list without repeating the first point.
                Area += (S_Y + IX) * (IY - S_X) / 2;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return Area;
        }

        //计算切点
        public static void GetArcVert(Position pt, Position pt1, Position pt2, List<Position> pointArray)
        {
            // Builds the fillet at vertex pt, of radius pt.R, between the edges to pt1 and pt2.
            // sita1 and sita2 are the edge directions, sita is their average and bita is the
            // opening angle. The centre lies L = R/sin(bita/2) from pt along sita, and each
            // tangent point lies L2 = R/tan(bita/2) along its own edge. pointArray is refilled as
            // [tangent toward pt1, tangent toward pt2, centre], the order GetGraphicsPath and
            // ExcuteGraphics index into. With pt.R = 0 all three points equal pt.
            try
            {
                // The winding of pt1, pt, pt2 selects which difference of the edge angles becomes
                // bita. Example: pt (0,0), pt1 (10,0), pt2 (0,10) and R = 2 give area +50, so bita
                // = π/2 − 0 = π/2 and sita = π/4; L ≈ 2.83 puts the centre at (2, 2) and L2 = 2
                // puts the tangents at (2, 0) and (0, 2). Swapping pt1 and pt2 gives area −50 and
                // bita = sita1 − sita2, again π/2.
                double area = GetTriArea(pt1, pt, pt2);
                double sita1 = Math.Atan2((pt1.Y - pt.Y), (pt1.X - pt.X));
                double sita2 = Math.Atan2((pt2.Y - pt.Y), (pt2.X - pt.X));
                double sita = (sita1 + sita2) / 2;
                double bita = sita1 - sita2;
                if (area > 0.0) bita = sita2 - sita1;
                double L = pt.R / Math.Sin(bita / 2.0);
                Position point1 = new Position();
                Position point2 = new Position();
                Position point = new Position();
                point.X = pt.X + L * Math.Cos(sita);
                point.Y = pt.Y + L * Math.Sin(sita);
                double L2 = pt.R / Math.Tan(bita / 2.0);
                point1.X = pt.X + L2 * Math.Cos(sita1);
                point1.Y = pt.Y + L2 * Math.Sin(sita1);
                point2.X = pt.X + L2 * Math.Cos(sita2);
                point2.Y = pt.Y + L2 * Math.Sin(sita2); //返回圆心以及两个点坐标

                // Clearing first makes these three entries the only ones, so a list reused across
                // calls holds just the latest vertex's result.
                pointArray.Clear();
                pointArray.Add(point1);
                pointArray.Add(point2);
                pointArray.Add(point);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //计算圆心
        public static Position GetArcCenter(Position pt, Position pt1, Position pt2)
        {
            // Returns just the fillet centre that GetArcVert computes, with the same angles and
            // the same area test; pt (0,0), pt1 (10,0), pt2 (0,10) and R = 2 give (2, 2). The
            // returned Position is new and only its X and Y are set.
            double area = GetTriArea(pt1, pt, pt2);
            double sita1 = Math.Atan2((pt1.Y - pt.Y), (pt1.X - pt.X));
            double sita2 = Math.Atan2((pt2.Y - pt.Y), (pt2.X - pt.X));
            double sita = (sita1 + sita2) / 2;
            double bita = sita1 - sita2;
            if (area > 0.0) bita = sita2 - sita1;
            double L = pt.R / Math.Sin(bita / 2.0);
            Position point1 = new Position();
            Position point2 = new Position();
            Position point = new Position
            {
                X = pt.X + L * Math.Cos(sita),
                Y = pt.Y + L * Math.Sin(sita)
            };
            return point;
        }

        /// <summary>
        /// Builds one outline from PointArray in list order, treating the list as closed: a vertex
        /// with R = 0 is a sharp corner, and any other R rounds it with a fillet of that radius.
        /// Each rounded vertex adds a line from its previous point (or from that point's tangent
        /// when it is rounded too), its arc, and a line on to its next point (or that point's
        /// tangent). Coordinates and radii are truncated to int before they are added. An empty
        /// list skips the loop and then throws at PointArray[0].
        /// </summary>
        public static System.Drawing.Drawing2D.GraphicsPath GetGraphicsPath(float l, float w, List<Position> PointArray, Point point, string matmpr = "", string oclass = "")
        {

            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
            try
            {
                int pointCount = PointArray.Count;
                // pointArray1 is reused for every rounded vertex; GetArcVert clears it on each
                // call, so it holds only the current vertex's tangents and centre.
                List<Position> pointArray1 = new List<Position>(); //计算后的切点

                //画曲线

                int j = 1;
                List<Position> pointarray = new List<Position>();//起点圆弧的切点

                // j starts at 1 because point 0 is handled around the loop: its edge to point 1 in
                // the j = 1 branch, and its fillet and the closing edge after the loop.
                for (; j < pointCount; j++)
                {
                    // A sharp point at j draws a straight line from the previous point, unless j is
                    // past 1 and that point is rounded, whose own step already drew the line to j.
                    // When j is 1 and point 0 is rounded, the line starts at point 0's first tangent
                    // instead of at point 0.
                    if (PointArray[j].R == 0)
                    {
                        if (j == 1)
                        {
                            if (PointArray[0].R == 0)
                            {
                                graphicsPath.AddLine((int)PointArray[j - 1].X, (int)PointArray[j - 1].Y, (int)PointArray[j].X, (int)PointArray[j].Y);
                            }
                            else
                            {
                                Position A = PointArray[0];
                                Position B = PointArray[1];
                                Position C = PointArray[pointCount - 1];
                                List<Position> Points = new List<Position>();
                                // This fills pointarray with point 0's tangents and centre. The
                                // closing step after the loop reads it back. If point 0 is rounded
                                // but point 1 is also rounded, this branch never runs and the
                                // closing step fills pointarray itself.
                                GetArcVert(A, B, C, pointarray);
                                Position NP = pointarray[0];
                                graphicsPath.AddLine((int)NP.X, (int)NP.Y, (int)PointArray[j].X, (int)PointArray[j].Y);
                            }
                        }
                        else if (PointArray[j - 1].R == 0)
                        {
                            graphicsPath.AddLine((int)PointArray[j - 1].X, (int)PointArray[j - 1].Y, (int)PointArray[j].X, (int)PointArray[j].Y);
                        }
                    }

                    // A rounded vertex draws its incoming edge, its arc and its outgoing edge,
                    // which is why a sharp vertex after it adds no line of its own.
                    if (PointArray[j].R != 0)
                    {
                        //交点
                        Position pt = PointArray[j];
                        //交点
                        Position pt1 = PointArray[j - 1];
                        //交点
                        Position pt2;

                        // The vertex after the last is point 0, closing the ring.
                        if (j != pointCount - 1)
                        {
                            pt2 = PointArray[j + 1];
                        }

                        else
                        {
                            pt2 = PointArray[0];
                        }
                        // pointArray1 now holds this vertex's tangent toward pt1, tangent toward
                        // pt2 and centre.
                        GetArcVert(pt, pt1, pt2, pointArray1);

                        // When the next vertex is rounded too, the outgoing line has to stop where
                        // that fillet begins. pt2 is replaced by that vertex's first tangent,
                        // which lies on the side of pt because pt is passed as its first
                        // neighbour.
                        if (pt2.R != 0)
                        {
                            List<Position> Points = new List<Position>();
                            if (j + 1 < pointCount - 1)
                                GetArcVert(pt2, pt, PointArray[j + 2], Points);

                            else
                                GetArcVert(pt2, pt, PointArray[0], Points);
                            pt2 = Points[0];
                        }

                        // Likewise, a rounded previous vertex shortens the incoming line: pt1
                        // becomes that vertex's second tangent, on the side of pt, because pt is
                        // passed as its second neighbour. For j = 1 the vertex before point 0 is
                        // the last point.
                        if (pt1.R != 0)
                        {
                            List<Position> Points = new List<Position>();
                            if (j - 1 > 0)
                                GetArcVert(pt1, PointArray[j - 2], pt, Points);
                            else
                                GetArcVert(pt1, PointArray[pointCount - 1], pt, Points);
                            pt1 = Points[1];
                        }


                        //直线

                        Position LPt1 = pointArray1[0];
                        Position LPt2 = pointArray1[1];
                        // The centre is truncated to int here, and the arc's bounding square below
                        // is built from it.
                        int X = (int)pointArray1[2].X;
                        int Y = (int)pointArray1[2].Y;

                        // Incoming straight edge, ending at this fillet's first tangent.
                        graphicsPath.AddLine((int)pt1.X, (int)pt1.Y, (int)LPt1.X, (int)LPt1.Y);

                        //弧线

                        double startAngle = Math.Atan2((LPt1.Y - Y), (LPt1.X - X)) * 180 / 3.14159;
                        // Both angles are measured at the centre in degrees. GDI+ measures arc
                        // angles from the positive x-axis toward positive y, the same sense as
                        // Atan2(dy, dx), so they can be passed to AddArc without conversion.
                        double EndAngle = Math.Atan2((LPt2.Y - Y), (LPt2.X - X)) * 180 / 3.14159;
                        // Both angles are brought into [0,360). sweep = end − start can therefore
                        // be negative, and it is wrapped into (−180, 180] so the arc takes the short
                        // way round. AddArc draws whichever direction the sign gives.
                        if (startAngle < 0) startAngle += 360;
                        if (EndAngle < 0) EndAngle += 360;


                        // Example: a start of 350 and an end of 10 give 10 − 350 = −340, wrapped
                        // to +20, a short arc through 0°; a start of 10 and an end of 350 give
                        // +340, wrapped to −20.
                        double sweepAngle = EndAngle - startAngle;
                        if (sweepAngle > 180) sweepAngle -= 360;
                        if (sweepAngle < -180) sweepAngle += 360;
                        double R = PointArray[j].R;

                        // AddArc takes the bounding square of the full circle, with top-left
                        // corner (X − R, Y − R) and side 2R. Example: centre (50, 40) and R = 5.8
                        // give (int)5.8 = 5, so the square starts at (45, 35), and (int)11.6 = 11
                        // is its side.
                        int xx = X - (int)R;
                        int yy = Y - (int)R;

                        graphicsPath.AddArc(xx, yy, (int)(R * 2), (int)(R * 2), Convert.ToSingle(startAngle), Convert.ToSingle(sweepAngle));

                        // Outgoing straight edge from the second tangent to pt2, which is the next
                        // vertex itself or, when that vertex is rounded, its tangent.
                        graphicsPath.AddLine((int)LPt2.X, (int)LPt2.Y, (int)pt2.X, (int)pt2.Y);

                    }
                }
                // This step closes the outline back to point 0, either straight (from a sharp last
                // point; a rounded one's step already reached point 0) or through point 0's fillet
                // using the tangents cached in pointarray.
                if (PointArray[0].R == 0)
                {
                    if (PointArray[pointCount - 1].R == 0)
                        graphicsPath.AddLine((int)PointArray[pointCount - 1].X, (int)PointArray[pointCount - 1].Y, (int)PointArray[0].X, (int)PointArray[0].Y);
                }
                else
                {
                    // The call reads PointArray[1], so a rounded point 0 needs at least two
                    // points. The entries come back as [tangent toward point 1, tangent toward the
                    // last point, centre].
                    GetArcVert(PointArray[0], PointArray[1], PointArray[pointCount - 1], pointarray);
                    Position NET1 = pointarray[1];
                    // The line starts at the last point as stored and ends at point 0's tangent on
                    // the side of the last point.
                    graphicsPath.AddLine((int)PointArray[pointCount - 1].X, (int)PointArray[pointCount - 1].Y, (int)NET1.X, (int)NET1.Y);

                    Position LPt1 = pointarray[0];
                    Position LPt2 = pointarray[1];
                    int X = (int)pointarray[2].X;
                    int Y = (int)pointarray[2].Y;
                    // The same angle, wrap and bounding-square steps as inside the loop, here
                    // applied to point 0's radius.
                    double startAngle = Math.Atan2((LPt1.Y - Y), (LPt1.X - X)) * 180 / 3.14159;
                    double EndAngle = Math.Atan2((LPt2.Y - Y), (LPt2.X - X)) * 180 / 3.14159;
                    if (startAngle < 0) startAngle += 360;
                    if (EndAngle < 0) EndAngle += 360;
                    double sweepAngle = EndAngle - startAngle;
                    if (sweepAngle > 180) sweepAngle -= 360;
                    if (sweepAngle < -180) sweepAngle += 360;
                    double R = PointArray[0].R;
                    int xx = X - (int)R;
                    int yy = Y - (int)R;
                    graphicsPath.AddArc(xx, yy, (int)(R * 2), (int)(R * 2), Convert.ToSingle(startAngle), Convert.ToSingle(sweepAngle));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return graphicsPath;
        }

        /// <summary>
        /// Draws the same outline as GetGraphicsPath straight onto graph with pen, following the
        /// same branches in the same order. It keeps float coordinates, so positions and radii keep
        /// their fractions instead of being truncated. Each segment is a separate DrawLine or
        /// DrawArc call, so nothing is returned and no path object is built.
        /// </summary>
        public static void ExcuteGraphics(Graphics graph, Pen pen, float l, float w, List<Position> PointArray, PointF point, string matmpr = "", string oclass = "")
        {
            try
            {
                int pointCount = PointArray.Count;
                // Reused for every rounded vertex; GetArcVert clears and refills it on each call.
                List<Position> pointArray1 = new List<Position>(); //计算后的切点

                //画曲线

                int j = 1;
                // Holds point 0's fillet: filled by the j = 1 branch when point 1 is sharp, and
                // recomputed by the closing step after the loop.
                List<Position> pointarray = new List<Position>();//起点圆弧的切点

                for (; j < pointCount; j++)
                {
                    if (PointArray[j].R == 0)
                    {
                        if (j == 1)
                        {
                            if (PointArray[0].R == 0)
                            {
                                graph.DrawLine(pen, (float)PointArray[j - 1].X, (float)PointArray[j - 1].Y, (float)PointArray[j].X, (float)PointArray[j].Y);
                            }
                            else
                            {
                                Position A = PointArray[0];
                                Position B = PointArray[1];
                                Position C = PointArray[pointCount - 1];
                                List<Position> Points = new List<Position>();
                                // GetArcVert(point 0, point 1, last point) puts point 0's tangent
                                // toward point 1 first, which is where the edge to point 1 begins.
                                GetArcVert(A, B, C, pointarray);
                                Position NP = pointarray[0];
                                graph.DrawLine(pen, (float)NP.X, (float)NP.Y, (float)PointArray[j].X, (float)PointArray[j].Y);
                            }
                        }
                        else if (PointArray[j - 1].R == 0)
                        {
                            graph.DrawLine(pen, (float)PointArray[j - 1].X, (float)PointArray[j - 1].Y, (float)PointArray[j].X, (float)PointArray[j].Y);
                        }
                    }

                    if (PointArray[j].R != 0)
                    {
                        //交点
                        Position pt = PointArray[j];
                        //交点
                        Position pt1 = PointArray[j - 1];
                        //交点
                        Position pt2;

                        if (j != pointCount - 1)
                        {
                            pt2 = PointArray[j + 1];
                        }

                        else
                        {
                            pt2 = PointArray[0];
                        }
                        GetArcVert(pt, pt1, pt2, pointArray1);

                        // A rounded next vertex shortens the outgoing edge to that vertex's
                        // tangent on this side: the first entry, since pt is its first neighbour.
                        if (pt2.R != 0)
                        {
                            List<Position> Points = new List<Position>();
                            if (j + 1 < pointCount - 1)
                                GetArcVert(pt2, pt, PointArray[j + 2], Points);

                            else
                                GetArcVert(pt2, pt, PointArray[0], Points);
                            pt2 = Points[0];
                        }

                        // A rounded previous vertex shortens the incoming edge to its tangent on
                        // this side: the second entry, since pt is its second neighbour. At j = 1
                        // the vertex before point 0 is the last point.
                        if (pt1.R != 0)
                        {
                            List<Position> Points = new List<Position>();
                            if (j - 1 > 0)
                                GetArcVert(pt1, PointArray[j - 2], pt, Points);
                            else
                                GetArcVert(pt1, PointArray[pointCount - 1], pt, Points);
                            pt1 = Points[1];
                        }


                        //直线

                        Position LPt1 = pointArray1[0];
                        Position LPt2 = pointArray1[1];
                        float X = (float)pointArray1[2].X;
                        float Y = (float)pointArray1[2].Y;

                        // Incoming edge, ending at this fillet's first tangent.
                        graph.DrawLine(pen, (float)pt1.X, (float)pt1.Y, (float)LPt1.X, (float)LPt1.Y);

                        //弧线

                        double startAngle = Math.Atan2((LPt1.Y - Y), (LPt1.X - X)) * 180 / 3.14159;
                        double EndAngle = Math.Atan2((LPt2.Y - Y), (LPt2.X - X)) * 180 / 3.14159;
                        // Negative Atan2 results are lifted into [0, 360); DrawArc measures angles
                        // the same way, from +x toward +y.
                        if (startAngle < 0) startAngle += 360;
                        if (EndAngle < 0) EndAngle += 360;


                        // Wrapping into (−180, 180] keeps the arc on the shorter way round.
                        // Example: a start of 20 and an end of 300 give 280, wrapped to −80, so
                        // the arc is drawn in the opposite direction.
                        double sweepAngle = EndAngle - startAngle;
                        if (sweepAngle > 180) sweepAngle -= 360;
                        if (sweepAngle < -180) sweepAngle += 360;
                        float R = (float)PointArray[j].R;

                        // DrawArc takes the circle's bounding square, with corner (X − R, Y − R)
                        // and side 2R. Example: centre (50.5, 40.25) and R = 5.5 give corner (45,
                        // 34.75) and side 11.
                        float xx = X - (float)R;
                        float yy = Y - (float)R;

                        graph.DrawArc(pen, xx, yy, (float)(R * 2), (float)(R * 2), Convert.ToSingle(startAngle), Convert.ToSingle(sweepAngle));

                        // Outgoing edge to pt2, or to the next fillet's tangent when the next
                        // vertex is rounded.
                        graph.DrawLine(pen, (float)LPt2.X, (float)LPt2.Y, (float)pt2.X, (float)pt2.Y);

                    }
                }
                // Closes the ring: a straight line only when both point 0 and the last point are
                // sharp, and point 0's fillet when point 0 is rounded.
                if (PointArray[0].R == 0)
                {
                    if (PointArray[pointCount - 1].R == 0)
                        graph.DrawLine(pen, (float)PointArray[pointCount - 1].X, (float)PointArray[pointCount - 1].Y, (float)PointArray[0].X, (float)PointArray[0].Y);
                }
                else
                {
                    // Needs at least two points. The entries are [tangent toward point 1, tangent
                    // toward the last point, centre], and the edge from the last point ends at the
                    // second entry.
                    GetArcVert(PointArray[0], PointArray[1], PointArray[pointCount - 1], pointarray);
                    Position NET1 = pointarray[1];
                    graph.DrawLine(pen, (float)PointArray[pointCount - 1].X, (float)PointArray[pointCount - 1].Y, (float)NET1.X, (float)NET1.Y);

                    Position LPt1 = pointarray[0];
                    Position LPt2 = pointarray[1];
                    float X = (float)pointarray[2].X;
                    float Y = (float)pointarray[2].Y;
                    // The same angle normalisation and bounding square as in the loop, using point
                    // 0's radius.
                    double startAngle = Math.Atan2((LPt1.Y - Y), (LPt1.X - X)) * 180 / 3.14159;
                    double EndAngle = Math.Atan2((LPt2.Y - Y), (LPt2.X - X)) * 180 / 3.14159;
                    if (startAngle < 0) startAngle += 360;
                    if (EndAngle < 0) EndAngle += 360;
                    double sweepAngle = EndAngle - startAngle;
                    if (sweepAngle > 180) sweepAngle -= 360;
                    if (sweepAngle < -180) sweepAngle += 360;
                    double R = PointArray[0].R;
                    float xx = X - (float)R;
                    float yy = Y - (float)R;
                    graph.DrawArc(pen, xx, yy, (float)(R * 2), (float)(R * 2), Convert.ToSingle(startAngle), Convert.ToSingle(sweepAngle));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns copies of datas[index] and of its two ring neighbours, in the order [vertex,
        /// previous, next]. The point before point 0 is the last point, and the point after the
        /// last point is point 0. Only X, Y, R and A are copied, so changing the returned items
        /// does not touch datas. Example: with four points and index 0 the result is copies of
        /// points 0, 3 and 1. The index == 0 branch reads datas[1], so a single-point list throws.
        /// </summary>
        public static List<Position> PointArray(List<Position> datas, int index)
        {
            List<Position> PointArray = new List<Position>();
            try
            {
                Position F_shape = new Position();
                Position L_shape = new Position();
                Position R_shape = new Position();

                F_shape.X = datas[index].X;
                F_shape.Y = datas[index].Y;
                F_shape.R = datas[index].R;
                F_shape.A = datas[index].A;
                PointArray.Add(F_shape);

                if (index == 0)
                {
                    L_shape.X = datas[datas.Count - 1].X;
                    L_shape.Y = datas[datas.Count - 1].Y;
                    L_shape.R = datas[datas.Count - 1].R;
                    L_shape.A = datas[datas.Count - 1].A;
                    R_shape.X = datas[index + 1].X;
                    R_shape.Y = datas[index + 1].Y;
                    R_shape.R = datas[index + 1].R;
                    R_shape.A = datas[index + 1].A;
                }
                else if (index == datas.Count - 1)
                {
                    L_shape.X = datas[index - 1].X;
                    L_shape.Y = datas[index - 1].Y;
                    L_shape.R = datas[index - 1].R;
                    L_shape.A = datas[index - 1].A;
                    R_shape.X = datas[0].X;
                    R_shape.Y = datas[0].Y;
                    R_shape.R = datas[0].R;
                    R_shape.A = datas[0].A;
                }
                else
                {
                    L_shape.X = datas[index - 1].X;
                    L_shape.Y = datas[index - 1].Y;
                    R_shape.X = datas[index + 1].X;
                    R_shape.Y = datas[index + 1].Y;
                    L_shape.R = datas[index - 1].R;
                    L_shape.A = datas[index - 1].A;
                    R_shape.R = datas[index + 1].R;
                    R_shape.A = datas[index + 1].A;
                }
                PointArray.Add(L_shape);
                PointArray.Add(R_shape);
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return PointArray;
        }

        /// <summary>
        /// Parses each string as "a,b,r" with an optional fourth field, transposed: X comes from
        /// field 1 and Y from field 0. A takes field 3 only when there are exactly four fields;
        /// with three, or with five or more, it is the empty string. Example: "5,20,3,k" gives X =
        /// 20, Y = 5, R = 3 and A = "k". A record with fewer than three fields throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static List<Position> getPointArray(string[] datas, double L, double W)
        {
            List<Position> PointArray = new List<Position>();
            try
            {
                int Index = 0;
                foreach (string each in datas)
                {
                    // Index advances in step with the foreach, so datas[Index] is the same string
                    // as each.
                    string[] Points = datas[Index].Split(',');
                    Position Shape = new Position();
                    Shape.X = Convert.ToDouble(Points[1]);
                    Shape.Y = Convert.ToDouble(Points[0]);
                    Shape.R = Convert.ToDouble(Points[2]);
                    if (Points.Length == 4)
                    {
                        Shape.A = Points[3];
                    }
                    else
                    {
                        Shape.A = "";
                    }
                    PointArray.Add(Shape);
                    Index++;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return PointArray;
        }

        /// <summary>
        /// Single-record form of getPointArray, with the same transposed fields and the same rule
        /// that A is set only when there are exactly four fields.
        /// </summary>
        public static Position getPoint(string data, double L, double W)
        {
            Position shape = null;
            try
            {
                string[] Points = data.Split(',');
                shape = new Position();
                shape.X = Convert.ToDouble(Points[1]);
                shape.Y = Convert.ToDouble(Points[0]);
                shape.R = Convert.ToDouble(Points[2]);
                if (Points.Length == 4)
                {
                    shape.A = Points[3];
                }
                else
                {
                    shape.A = "";
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return shape;
        }

        /// <summary>
        /// surface selects the axis order: true reads X from field 0 and Y from field 1, while
        /// false swaps them as getPointArray does. Example: "5,20,3" gives (5, 20) with surface
        /// true and (20, 5) with false. R is always field 2, and A follows the exactly-four-fields
        /// rule.
        /// </summary>
        public static Position getPoint(string data, bool surface = true)
        {
            Position shape = null;
            try
            {
                string[] Points = data.Split(',');
                shape = new Position();
                if (surface)
                {
                    shape.X = Convert.ToDouble(Points[0]);
                    shape.Y = Convert.ToDouble(Points[1]);
                }
                else
                {
                    shape.X = Convert.ToDouble(Points[1]);
                    shape.Y = Convert.ToDouble(Points[0]);
                }
                shape.R = Convert.ToDouble(Points[2]);
                if (Points.Length == 4)
                {
                    shape.A = Points[3];
                }
                else
                {
                    shape.A = "";
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return shape;
        }

        /// <summary>
        /// Works like getPoint(data, surface) on each record, but reads an arc centre instead of A.
        /// When a record has more than four fields, CX and CY come from fields 3 and 4 and ArcCW is
        /// field 5, kept as a string. With surface false the centre is transposed too (CX from
        /// field 4, CY from field 3), so it stays in the same axis order as X and Y. Field 5 is
        /// read whenever the centre is read, so such a record needs six fields.
        /// </summary>
        public static List<Position> getPointArray2(string[] datas, double L, double W, bool surface = true)
        {
            List<Position> PointArray = new List<Position>();
            try
            {
                int Index = 0;
                foreach (string each in datas)
                {
                    string[] Points = datas[Index].Split(',');
                    Position Shape = new Position();
                    if (surface)
                    {
                        Shape.X = Convert.ToDouble(Points[0]);
                        Shape.Y = Convert.ToDouble(Points[1]);
                        Shape.R = Convert.ToDouble(Points[2]);
                        if (Points.Length > 4)
                        {
                            Shape.CX = Convert.ToDouble(Points[3]);
                            Shape.CY = Convert.ToDouble(Points[4]);
                            Shape.ArcCW = Points[5];
                        }
                    }
                    else
                    {
                        Shape.X = Convert.ToDouble(Points[1]);
                        Shape.Y = Convert.ToDouble(Points[0]);
                        Shape.R = Convert.ToDouble(Points[2]);
                        if (Points.Length > 4)
                        {
                            Shape.CX = Convert.ToDouble(Points[4]);
                            Shape.CY = Convert.ToDouble(Points[3]);
                            Shape.ArcCW = Points[5];
                        }
                    }
                    PointArray.Add(Shape);
                    Index++;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return PointArray;
        }

        /// <summary>
        /// Combines both layouts. A record whose text contains the letter "A" anywhere takes field
        /// 3 as A and reads no centre. Any other record with more than four fields takes CX, CY and
        /// ArcCW as in getPointArray2, transposed when surface is false. Example: "1,2,0,A1" sets A
        /// = "A1", and "1,2,5,0,0,-1" sets CX = 0, CY = 0 and ArcCW = "-1".
        /// </summary>
        public static List<Position> getPointArray3(string[] datas, double L, double W, bool surface = true)
        {
            List<Position> PointArray = new List<Position>();
            try
            {
                int Index = 0;
                foreach (string each in datas)
                {
                    string[] Points = datas[Index].Split(',');
                    Position Shape = new Position();
                    if (surface)
                    {
                        Shape.X = Convert.ToDouble(Points[0]);
                        Shape.Y = Convert.ToDouble(Points[1]);
                        Shape.R = Convert.ToDouble(Points[2]);
                        if (each.Contains("A"))
                        {
                            Shape.A = Points[3];
                        }
                        else
                        {
                            if (Points.Length > 4)
                            {
                                Shape.CX = Convert.ToDouble(Points[3]);
                                Shape.CY = Convert.ToDouble(Points[4]);
                                Shape.ArcCW = Points[5];
                            }
                        }
                    }
                    else
                    {
                        Shape.X = Convert.ToDouble(Points[1]);
                        Shape.Y = Convert.ToDouble(Points[0]);
                        Shape.R = Convert.ToDouble(Points[2]);
                        if (each.Contains("A"))
                        {
                            Shape.A = Points[3];
                        }
                        else
                        {
                            if (Points.Length > 4)
                            {
                                Shape.CX = Convert.ToDouble(Points[4]);
                                Shape.CY = Convert.ToDouble(Points[3]);
                                Shape.ArcCW = Points[5];
                            }
                        }
                    }
                    PointArray.Add(Shape);
                    Index++;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return PointArray;
        }

        //生成平行线集合
        public static List<Position> offset_ptarray2(List<Position> ptarray, bool closedi, double dis)
        {
            // Returns new points for a chain shifted sideways by dis, with each vertex moved to
            // where its two shifted edge lines meet. Every point is first copied field by field,
            // so the input list is not changed. The loop then moves points 1 to count − 2, and the
            // block after it moves the last point and point 0, either through the corners that
            // wrap round (closed) or perpendicular to the end edges (open). At least two points
            // are needed, since ptarray[count − 2] is read.
            List<Position> offsetPointArray = new List<Position>();
            Position P1, P2, P3;
            double k1, k2, c1, c2, s1, s2;
            int count = ptarray.Count;
            for (int i = 0; i < count; i++)
            {
                Position pt = new Position();
                pt.X = ptarray[i].X;
                pt.Y = ptarray[i].Y;
                pt.R = ptarray[i].R;
                pt.A = ptarray[i].A;
                pt.CX = ptarray[i].CX;
                pt.CY = ptarray[i].CY;
                pt.CR = ptarray[i].CR;
                pt.ArcCW = ptarray[i].ArcCW;
                // A nonzero radius grows by dis taken with its sign, so a negative dis shrinks it.
                // Example: R = 5 and dis = −2 give 3. Sharp points keep R = 0.
                if (pt.R != 0) pt.R += dis;
                offsetPointArray.Add(pt);
            }
            // Only corners 1 to count − 2 have both edges inside the list. Every corner is
            // computed from the original ptarray coordinates, so earlier moves never feed into
            // later corners.
            for (int i = 0; i < count - 2; i++)
            {

                P1 = ptarray[i];
                P2 = ptarray[i + 1];
                P3 = ptarray[i + 2];
                // Each edge P→Q is held as the line k·x + c·y + s = 0, with k = Qy − Py and c =
                // −(Qx − Px), and s chosen so that P lies on the line; |(k, c)| is the edge
                // length. Adding dis·length to s gives the parallel line at distance dis, and the
                // two shifted lines are solved by Cramer's rule.
                k1 = P2.Y - P1.Y;
                k2 = P3.Y - P2.Y;
                c1 = -(P2.X - P1.X);
                c2 = -(P3.X - P2.X);
                s1 = P1.Y * (P2.X - P1.X) - P1.X * (P2.Y - P1.Y);
                s2 = P2.Y * (P3.X - P2.X) - P2.X * (P3.Y - P2.Y);
                double F1 = dis * Math.Sqrt(k1 * k1 + c1 * c1) + s1;
                double F2 = dis * Math.Sqrt(k2 * k2 + c2 * c2) + s2;
                // Example of the intersection for (0,0) → (10,0) → (10,10) with dis = 1: k1 = 0,
                // c1 = −10, s1 = 0, F1 = 10; k2 = 10, c2 = 0, s2 = −100, F2 = −90; the determinant
                // is 100, so X = (−10·−90 − 0)/100 = 9 and Y = (10·10 − 0)/100 = 1. The corner
                // moves to (9, 1), one unit from both edges.
                if (k1 * c2 != k2 * c1)
                {
                    Position p = new Position();
                    p.X = (c1 * F2 - c2 * F1) / (k1 * c2 - k2 * c1);
                    p.Y = (k2 * F1 - k1 * F2) / (k1 * c2 - k2 * c1);
                    offsetPointArray[i + 1].X = p.X;
                    offsetPointArray[i + 1].Y = p.Y;
                }
                else
                {
                    // Parallel or collinear edges have no single intersection, so the point is
                    // instead moved by dis along a perpendicular of the incoming edge, (sin, −cos)
                    // of its direction.
                    double angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                    Position p = new Position();
                    p.X = P2.X + dis * Math.Sin(angle);
                    p.Y = P2.Y - dis * Math.Cos(angle);
                    offsetPointArray[i + 1].X = p.X;
                    offsetPointArray[i + 1].Y = p.Y;
                }
            }
            // Closed chain: the last point and point 0 get the same two-line intersection, using
            // the edges last-but-one→last→0 and last→0→1.
            if (closedi)
            {
                //line(count - 1)
                P1 = ptarray[count - 2];
                P2 = ptarray[count - 1];
                P3 = ptarray[0];
                k1 = P2.Y - P1.Y;
                k2 = P3.Y - P2.Y;
                c1 = -(P2.X - P1.X);
                c2 = -(P3.X - P2.X);
                s1 = P1.Y * (P2.X - P1.X) - P1.X * (P2.Y - P1.Y);
                s2 = P2.Y * (P3.X - P2.X) - P2.X * (P3.Y - P2.Y);
                double F1 = dis * Math.Sqrt(k1 * k1 + c1 * c1) + s1;
                double F2 = dis * Math.Sqrt(k2 * k2 + c2 * c2) + s2;
                if (k1 * c2 != k2 * c1)
                {
                    Position p = new Position();
                    p.X = (c1 * F2 - c2 * F1) / (k1 * c2 - k2 * c1);
                    p.Y = (k2 * F1 - k1 * F2) / (k1 * c2 - k2 * c1);
                    offsetPointArray[count - 1].X = p.X;
                    offsetPointArray[count - 1].Y = p.Y;
                }
                else
                {
                    double angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                    Position p = new Position();
                    p.X = P2.X + dis * Math.Sin(angle);
                    p.Y = P2.Y - dis * Math.Cos(angle);
                    offsetPointArray[count - 1].X = p.X;
                    offsetPointArray[count - 1].Y = p.Y;
                }

                //line(1-1)
                P1 = ptarray[count - 1];
                P2 = ptarray[0];
                P3 = ptarray[1];
                k1 = P2.Y - P1.Y;
                k2 = P3.Y - P2.Y;
                c1 = -(P2.X - P1.X);
                c2 = -(P3.X - P2.X);
                s1 = P1.Y * (P2.X - P1.X) - P1.X * (P2.Y - P1.Y);
                s2 = P2.Y * (P3.X - P2.X) - P2.X * (P3.Y - P2.Y);
                F1 = dis * Math.Sqrt(k1 * k1 + c1 * c1) + s1;
                F2 = dis * Math.Sqrt(k2 * k2 + c2 * c2) + s2;
                if (k1 * c2 != k2 * c1)
                {
                    Position p = new Position();
                    p.X = (c1 * F2 - c2 * F1) / (k1 * c2 - k2 * c1);
                    p.Y = (k2 * F1 - k1 * F2) / (k1 * c2 - k2 * c1);
                    offsetPointArray[0].X = p.X;
                    offsetPointArray[0].Y = p.Y;
                }
                else
                {
                    double angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                    Position p = new Position();
                    p.X = P2.X + dis * Math.Sin(angle);
                    p.Y = P2.Y - dis * Math.Cos(angle);
                    offsetPointArray[0].X = p.X;
                    offsetPointArray[0].Y = p.Y;
                }

            }
            else
            {
                // Open chain: each end point moves by dis perpendicular to its only edge. Example:
                // ends (0,0) and (10,0) with dis = 1 move to (0, 1) and (10, 1), the same side as
                // the shifted line y = 1 used for the interior corners.
                P1 = ptarray[count - 2];
                P2 = ptarray[count - 1];
                double angle = Math.Atan2(P1.Y - P2.Y, P1.X - P2.X);
                Position p = new Position();
                p.X = P2.X + dis * Math.Sin(angle);
                p.Y = P2.Y - dis * Math.Cos(angle);
                offsetPointArray[count - 1].X = p.X;
                offsetPointArray[count - 1].Y = p.Y;

                P1 = ptarray[1];
                P2 = ptarray[0];
                angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                p = new Position();
                p.X = P2.X + dis * Math.Sin(angle);
                p.Y = P2.Y - dis * Math.Cos(angle);
                offsetPointArray[0].X = p.X;
                offsetPointArray[0].Y = p.Y;
            }
            return offsetPointArray;
        }

        /// <summary>
        /// Tests whether pt lies inside the polygon pts by filling a GDI+ path built from the
        /// points and asking the resulting Region about the point. The polygon and the point are
        /// both multiplied by 100 before the float conversion, so the scaling does not change which
        /// side the point falls on. GraphicsPath fills with the alternate rule by default, so areas
        /// that a self-crossing outline covers an even number of times count as outside.
        /// </summary>
        public static bool IsInEdge(List<Position> pts, Position pt)
        {
            PointF[] fp = new PointF[pts.Count];
            for (int i = 0; i < pts.Count; i++)
            {
                PointF pf = new PointF();
                pf.X = (float)pts[i].X * 100;
                pf.Y = (float)pts[i].Y * 100;
                fp[i] = pf;
            }
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddPolygon(fp);
            Region rg = new Region(gp);
            return rg.IsVisible((float)pt.X * 100, (float)pt.Y * 100);
        }
        /// <summary>
        /// Tests the midpoint of the two ring neighbours of pts[index] against the polygon with
        /// IsInEdge. Example: for the square (0,0), (10,0), (10,10), (0,10) and index 0, the
        /// neighbours are (0,10) and (10,0), their midpoint (5,5) is inside, and the result is
        /// true. A vertex whose neighbours' chord runs outside the polygon gives false.
        /// </summary>
        public static bool isTuArc(List<Position> pts, int index)
        {
            Position pt = pts[index];
            Position fpt, bpt;
            if (index == 0)
            {
                fpt = pts[pts.Count - 1];
                bpt = pts[1];
            }
            else if (index == pts.Count - 1)
            {
                fpt = pts[pts.Count - 2];
                bpt = pts[0];
            }
            else
            {
                fpt = pts[index - 1];
                bpt = pts[index + 1];
            }
            Position avgpt = new Position();
            avgpt.X = (fpt.X + bpt.X) / 2;
            avgpt.Y = (fpt.Y + bpt.Y) / 2;
            return IsInEdge(pts, avgpt);
        }
        /// <summary>
        /// Finds the circle through three points and returns it through the ref parameters: the
        /// centre is where the perpendicular bisectors of P1P2 and P2P3 meet, and r is its distance
        /// to P2. Returns false, leaving xc, yc and r as they were, only when all three Y values
        /// agree within 1e-6, the case where both bisectors are vertical.
        /// </summary>
        public static bool FvsCircle(double x1, double y1, double x2, double y2, double x3, double y3, ref double xc, ref double yc, ref double r)
        {
            bool bre = false;
            double minnum = 0.000001;
            if (Math.Abs(y1 - y2) < minnum && Math.Abs(y2 - y3) < minnum)
            {
                return bre;
            }
            else
            {
                // A level pair has a vertical bisector, so xc is fixed at that pair's mid-x and yc
                // is read off the other bisector, y = k·(x − mid-x) + mid-y, where k is the
                // negative reciprocal of that edge's slope.
                if (Math.Abs(y2 - y1) < minnum)
                {
                    double k2 = -(x3 - x2) / (y3 - y2);
                    double midPABX = (x2 + x3) / 2;
                    double midPABY = (y2 + y3) / 2;
                    xc = (x2 + x1) / 2;
                    yc = k2 * (xc - midPABX) + midPABY;
                }
                else if (Math.Abs(y3 - y2) < minnum)
                {
                    double k1 = -(x2 - x1) / (y2 - y1);
                    double midPABX = (x1 + x2) / 2;
                    double midPABY = (y1 + y2) / 2;
                    xc = (x3 + x2) / 2;
                    yc = k1 * (xc - midPABX) + midPABY;
                }
                else
                {
                    // General case: xc comes from equating the two bisector lines. Here midPABX
                    // and midPBCY hold P1P2's midpoint, and midPABY and midPBCX hold P2P3's mid-x
                    // and mid-y. Example: (0,0), (1,1), (2,0) give k1 = −1 and k2 = 1, xc = (−0.5
                    // − 1.5 + 0.5 − 0.5)/(−2) = 1, yc = −1·0.5 + 0.5 = 0, and r = 1.
                    double k1 = -(x2 - x1) / (y2 - y1);
                    double k2 = -(x3 - x2) / (y3 - y2);
                    double midPABX = (x1 + x2) / 2;
                    double midPABY = (x2 + x3) / 2;
                    double midPBCY = (y1 + y2) / 2;
                    double midPBCX = (y2 + y3) / 2;
                    xc = (k1 * midPABX - k2 * midPABY + midPBCX - midPBCY) / (k1 - k2);
                    yc = k1 * (xc - midPABX) + midPBCY;
                }
                // r is measured to P2, which lies on the circle like the other two points.
                double qq = x2 - xc;
                double ww = y2 - yc;
                double r2 = qq * qq + ww * ww;
                r = Math.Sqrt(r2);
                return true;
            }
        }

        //生成平行线集合
        public static List<Position> offset_ptarray(List<Position> ptarray, bool closedi, double dis)
        {
            // Uses the same shifted-edge construction as offset_ptarray2, with three differences.
            // The radius change depends on ArcCW, each moved point takes A, CX, CY, CR and ArcCW
            // from its source point, and a final pass puts arc points back on circles around their
            // stored centres. The input list is not modified; the result holds new Position
            // objects.
            List<Position> offsetPointArray = new List<Position>();
            Position P1, P2, P3;
            double k1, k2, c1, c2, s1, s2;
            int count = ptarray.Count;
            for (int i = 0; i < count; i++)
            {
                Position pt = new Position();
                pt.X = ptarray[i].X;
                pt.Y = ptarray[i].Y;
                pt.R = ptarray[i].R;
                pt.A = ptarray[i].A;
                pt.CX = ptarray[i].CX;
                pt.CY = ptarray[i].CY;
                pt.CR = ptarray[i].CR;
                pt.ArcCW = ptarray[i].ArcCW;
                // Arcs marked ArcCW "-1" shrink by |dis| and all others grow by |dis|, so the sign
                // of dis affects only the positions. Example: R = 5 and dis = −2 give 3 for "-1"
                // and 7 otherwise.
                if (ptarray[i].R != 0)
                {
                    if (ptarray[i].ArcCW == "-1") pt.R -= Math.Abs(dis);
                    else pt.R += Math.Abs(dis);
                }
                offsetPointArray.Add(pt);
            }
            for (int i = 0; i < count - 2; i++)
            {

                P1 = ptarray[i];
                P2 = ptarray[i + 1];
                P3 = ptarray[i + 2];
                k1 = P2.Y - P1.Y;
                k2 = P3.Y - P2.Y;
                c1 = -(P2.X - P1.X);
                c2 = -(P3.X - P2.X);
                s1 = P1.Y * (P2.X - P1.X) - P1.X * (P2.Y - P1.Y);
                s2 = P2.Y * (P3.X - P2.X) - P2.X * (P3.Y - P2.Y);
                double F1 = dis * Math.Sqrt(k1 * k1 + c1 * c1) + s1;
                double F2 = dis * Math.Sqrt(k2 * k2 + c2 * c2) + s2;
                if (k1 * c2 != k2 * c1)
                {
                    Position p = new Position();
                    p.X = (c1 * F2 - c2 * F1) / (k1 * c2 - k2 * c1);
                    p.Y = (k2 * F1 - k1 * F2) / (k1 * c2 - k2 * c1);
                    // These fields come from P2, the same source point already copied into this
                    // slot, so the slot keeps the fields of the point being moved.
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[i + 1].X = p.X;
                    offsetPointArray[i + 1].Y = p.Y;
                    offsetPointArray[i + 1].A = p.A;
                    offsetPointArray[i + 1].CX = p.CX;
                    offsetPointArray[i + 1].CY = p.CY;
                    offsetPointArray[i + 1].CR = p.CR;
                    offsetPointArray[i + 1].ArcCW = p.ArcCW;
                }
                else
                {
                    double angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                    Position p = new Position();
                    p.X = P2.X + dis * Math.Sin(angle);
                    p.Y = P2.Y - dis * Math.Cos(angle);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[i + 1].X = p.X;
                    offsetPointArray[i + 1].Y = p.Y;
                    offsetPointArray[i + 1].A = p.A;
                    offsetPointArray[i + 1].CX = p.CX;
                    offsetPointArray[i + 1].CY = p.CY;
                    offsetPointArray[i + 1].CR = p.CR;
                    offsetPointArray[i + 1].ArcCW = p.ArcCW;

                }
            }
            if (closedi)
            {
                //line(count - 1)
                P1 = ptarray[count - 2];
                P2 = ptarray[count - 1];
                P3 = ptarray[0];
                k1 = P2.Y - P1.Y;
                k2 = P3.Y - P2.Y;
                c1 = -(P2.X - P1.X);
                c2 = -(P3.X - P2.X);
                s1 = P1.Y * (P2.X - P1.X) - P1.X * (P2.Y - P1.Y);
                s2 = P2.Y * (P3.X - P2.X) - P2.X * (P3.Y - P2.Y);
                double F1 = dis * Math.Sqrt(k1 * k1 + c1 * c1) + s1;
                double F2 = dis * Math.Sqrt(k2 * k2 + c2 * c2) + s2;
                if (k1 * c2 != k2 * c1)
                {
                    Position p = new Position();
                    p.X = (c1 * F2 - c2 * F1) / (k1 * c2 - k2 * c1);
                    p.Y = (k2 * F1 - k1 * F2) / (k1 * c2 - k2 * c1);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[count - 1].X = p.X;
                    offsetPointArray[count - 1].Y = p.Y;
                    offsetPointArray[count - 1].A = p.A;
                    offsetPointArray[count - 1].CX = p.CX;
                    offsetPointArray[count - 1].CY = p.CY;
                    offsetPointArray[count - 1].CR = p.CR;
                    offsetPointArray[count - 1].ArcCW = p.ArcCW;
                }
                else
                {
                    double angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                    Position p = new Position();
                    p.X = P2.X + dis * Math.Sin(angle);
                    p.Y = P2.Y - dis * Math.Cos(angle);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[count - 1].X = p.X;
                    offsetPointArray[count - 1].Y = p.Y;
                    offsetPointArray[count - 1].A = p.A;
                    offsetPointArray[count - 1].CX = p.CX;
                    offsetPointArray[count - 1].CY = p.CY;
                    offsetPointArray[count - 1].CR = p.CR;
                    offsetPointArray[count - 1].ArcCW = p.ArcCW;
                }

                //line(1-1)
                P1 = ptarray[count - 1];
                P2 = ptarray[0];
                P3 = ptarray[1];
                k1 = P2.Y - P1.Y;
                k2 = P3.Y - P2.Y;
                c1 = -(P2.X - P1.X);
                c2 = -(P3.X - P2.X);
                s1 = P1.Y * (P2.X - P1.X) - P1.X * (P2.Y - P1.Y);
                s2 = P2.Y * (P3.X - P2.X) - P2.X * (P3.Y - P2.Y);
                F1 = dis * Math.Sqrt(k1 * k1 + c1 * c1) + s1;
                F2 = dis * Math.Sqrt(k2 * k2 + c2 * c2) + s2;
                if (k1 * c2 != k2 * c1)
                {
                    Position p = new Position();
                    p.X = (c1 * F2 - c2 * F1) / (k1 * c2 - k2 * c1);
                    p.Y = (k2 * F1 - k1 * F2) / (k1 * c2 - k2 * c1);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[0].X = p.X;
                    offsetPointArray[0].Y = p.Y;
                    offsetPointArray[0].A = p.A;
                    offsetPointArray[0].CX = p.CX;
                    offsetPointArray[0].CY = p.CY;
                    offsetPointArray[0].CR = p.CR;
                    offsetPointArray[0].ArcCW = p.ArcCW;

                }
                else
                {
                    double angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                    Position p = new Position();
                    p.X = P2.X + dis * Math.Sin(angle);
                    p.Y = P2.Y - dis * Math.Cos(angle);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[0].X = p.X;
                    offsetPointArray[0].Y = p.Y;
                    offsetPointArray[0].A = p.A;
                    offsetPointArray[0].CX = p.CX;
                    offsetPointArray[0].CY = p.CY;
                    offsetPointArray[0].CR = p.CR;
                    offsetPointArray[0].ArcCW = p.ArcCW;

                }

            }
            else
            {
                P1 = ptarray[count - 2];
                P2 = ptarray[count - 1];
                double angle = Math.Atan2(P1.Y - P2.Y, P1.X - P2.X);
                Position p = new Position();
                p.X = P2.X + dis * Math.Sin(angle);
                p.Y = P2.Y - dis * Math.Cos(angle);
                p.A = P2.A;
                p.CX = P2.CX;
                p.CY = P2.CY;
                p.CR = P2.CR;
                p.ArcCW = P2.ArcCW;
                offsetPointArray[count - 1].X = p.X;
                offsetPointArray[count - 1].Y = p.Y;
                offsetPointArray[count - 1].A = p.A;
                offsetPointArray[count - 1].CX = p.CX;
                offsetPointArray[count - 1].CY = p.CY;
                offsetPointArray[count - 1].CR = p.CR;
                offsetPointArray[count - 1].ArcCW = p.ArcCW;

                P1 = ptarray[1];
                P2 = ptarray[0];
                angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                p = new Position();
                p.X = P2.X + dis * Math.Sin(angle);
                p.Y = P2.Y - dis * Math.Cos(angle);
                p.A = P2.A;
                p.CX = P2.CX;
                p.CY = P2.CY;
                p.CR = P2.CR;
                p.ArcCW = P2.ArcCW;
                offsetPointArray[0].X = p.X;
                offsetPointArray[0].Y = p.Y;
                offsetPointArray[0].A = p.A;
                offsetPointArray[0].CX = p.CX;
                offsetPointArray[0].CY = p.CY;
                offsetPointArray[0].CR = p.CR;
                offsetPointArray[0].ArcCW = p.ArcCW;

            }
            // Arc points are reseated on the offset circle around the original centre CX/CY, along
            // the same ray from the centre. The following point is moved onto the circle as well.
            // For vertical or horizontal incoming edges, one coordinate of the offset point is
            // kept and the other is solved on the offset circle.
            for (int i = 0; i < count; i++)
            {
                if (ptarray[i].R != 0)
                {
                    // j is the previous point, wrapping to the last point for point 0; the edge
                    // coming in from it is tested for being vertical or horizontal.
                    int j = i > 0 ? i - 1 : ptarray.Count - 1;
                    int flag;

                    // These are exact zero comparisons: only an edge whose two X values, or two Y
                    // values, are identical takes these branches.
                    if (ptarray[i].X - ptarray[j].X == 0)
                    {
                        // flag keeps the offset point on the same side of the centre as the
                        // original point. Example: centre (0,0), offset R = 5, kept X = 3 and
                        // original point above the centre give Y = 0 + √(25 − 9) = 4. When the
                        // kept coordinate lies farther than R from the centre, the root is of a
                        // negative number and the result is NaN.
                        flag = ptarray[i].Y < ptarray[i].CY ? -1 : 1;
                        offsetPointArray[i].Y = ptarray[i].CY + flag * Math.Sqrt(offsetPointArray[i].R * offsetPointArray[i].R - (offsetPointArray[i].X - ptarray[i].CX) * (offsetPointArray[i].X - ptarray[i].CX));
                    }
                    else if (ptarray[i].Y - ptarray[j].Y == 0)
                    {
                        flag = ptarray[i].X < ptarray[i].CX ? -1 : 1;
                        offsetPointArray[i].X = ptarray[i].CX + flag * Math.Sqrt(offsetPointArray[i].R * offsetPointArray[i].R - (offsetPointArray[i].Y - ptarray[i].CY) * (offsetPointArray[i].Y - ptarray[i].CY));
                    }
                    else
                    {
                        // Example: centre (0,0), original point (3,4) and offset R = 10 give the
                        // angle Atan2(4, 3) and the new point (6, 8).
                        double angle = Math.Atan2(ptarray[i].Y - ptarray[i].CY, ptarray[i].X - ptarray[i].CX);
                        offsetPointArray[i].CX = ptarray[i].CX; offsetPointArray[i].CY = ptarray[i].CY;
                        offsetPointArray[i].X = offsetPointArray[i].CX + offsetPointArray[i].R * Math.Cos(angle);
                        offsetPointArray[i].Y = offsetPointArray[i].CY + offsetPointArray[i].R * Math.Sin(angle);
                        // The following point is placed on this circle too. If it is itself an arc
                        // point, its own later pass writes over this placement (both coordinates
                        // in this branch, one in the vertical or horizontal branches). Point 0,
                        // reached from the last point, keeps this placement, because its own pass
                        // has already run.
                        j = i < count - 1 ? i + 1 : 0;
                        angle = Math.Atan2(ptarray[j].Y - ptarray[i].CY, ptarray[j].X - ptarray[i].CX);
                        offsetPointArray[j].X = offsetPointArray[i].CX + offsetPointArray[i].R * Math.Cos(angle);
                        offsetPointArray[j].Y = offsetPointArray[i].CY + offsetPointArray[i].R * Math.Sin(angle);
                    }
                }
            }
            return offsetPointArray;
        }

        /// <summary>
        /// Identical to offset_ptarray up to the final pass, which here always reseats arc points
        /// along the ray from their centre, with no special case for vertical or horizontal
        /// incoming edges.
        /// </summary>
        public static List<Position> offset_ptarray1(List<Position> ptarray, bool closedi, double dis)
        {
            List<Position> offsetPointArray = new List<Position>();
            Position P1, P2, P3;
            double k1, k2, c1, c2, s1, s2;
            int count = ptarray.Count;
            for (int i = 0; i < count; i++)
            {
                Position pt = new Position();
                pt.X = ptarray[i].X;
                pt.Y = ptarray[i].Y;
                pt.R = ptarray[i].R;
                pt.A = ptarray[i].A;
                pt.CX = ptarray[i].CX;
                pt.CY = ptarray[i].CY;
                pt.CR = ptarray[i].CR;
                pt.ArcCW = ptarray[i].ArcCW;
                if (ptarray[i].R != 0)
                {
                    if (ptarray[i].ArcCW == "-1") pt.R -= Math.Abs(dis);
                    else pt.R += Math.Abs(dis);
                }
                offsetPointArray.Add(pt);
            }
            for (int i = 0; i < count - 2; i++)
            {

                P1 = ptarray[i];
                P2 = ptarray[i + 1];
                P3 = ptarray[i + 2];
                k1 = P2.Y - P1.Y;
                k2 = P3.Y - P2.Y;
                c1 = -(P2.X - P1.X);
                c2 = -(P3.X - P2.X);
                s1 = P1.Y * (P2.X - P1.X) - P1.X * (P2.Y - P1.Y);
                s2 = P2.Y * (P3.X - P2.X) - P2.X * (P3.Y - P2.Y);
                double F1 = dis * Math.Sqrt(k1 * k1 + c1 * c1) + s1;
                double F2 = dis * Math.Sqrt(k2 * k2 + c2 * c2) + s2;
                if (k1 * c2 != k2 * c1)
                {
                    Position p = new Position();
                    p.X = (c1 * F2 - c2 * F1) / (k1 * c2 - k2 * c1);
                    p.Y = (k2 * F1 - k1 * F2) / (k1 * c2 - k2 * c1);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[i + 1].X = p.X;
                    offsetPointArray[i + 1].Y = p.Y;
                    offsetPointArray[i + 1].A = p.A;
                    offsetPointArray[i + 1].CX = p.CX;
                    offsetPointArray[i + 1].CY = p.CY;
                    offsetPointArray[i + 1].CR = p.CR;
                    offsetPointArray[i + 1].ArcCW = p.ArcCW;
                }
                else
                {
                    double angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                    Position p = new Position();
                    p.X = P2.X + dis * Math.Sin(angle);
                    p.Y = P2.Y - dis * Math.Cos(angle);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[i + 1].X = p.X;
                    offsetPointArray[i + 1].Y = p.Y;
                    offsetPointArray[i + 1].A = p.A;
                    offsetPointArray[i + 1].CX = p.CX;
                    offsetPointArray[i + 1].CY = p.CY;
                    offsetPointArray[i + 1].CR = p.CR;
                    offsetPointArray[i + 1].ArcCW = p.ArcCW;
                }
            }
            if (closedi)
            {
                //line(count - 1)
                P1 = ptarray[count - 2];
                P2 = ptarray[count - 1];
                P3 = ptarray[0];
                k1 = P2.Y - P1.Y;
                k2 = P3.Y - P2.Y;
                c1 = -(P2.X - P1.X);
                c2 = -(P3.X - P2.X);
                s1 = P1.Y * (P2.X - P1.X) - P1.X * (P2.Y - P1.Y);
                s2 = P2.Y * (P3.X - P2.X) - P2.X * (P3.Y - P2.Y);
                double F1 = dis * Math.Sqrt(k1 * k1 + c1 * c1) + s1;
                double F2 = dis * Math.Sqrt(k2 * k2 + c2 * c2) + s2;
                if (k1 * c2 != k2 * c1)
                {
                    Position p = new Position();
                    p.X = (c1 * F2 - c2 * F1) / (k1 * c2 - k2 * c1);
                    p.Y = (k2 * F1 - k1 * F2) / (k1 * c2 - k2 * c1);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[count - 1].X = p.X;
                    offsetPointArray[count - 1].Y = p.Y;
                    offsetPointArray[count - 1].A = p.A;
                    offsetPointArray[count - 1].CX = p.CX;
                    offsetPointArray[count - 1].CY = p.CY;
                    offsetPointArray[count - 1].CR = p.CR;
                    offsetPointArray[count - 1].ArcCW = p.ArcCW;
                }
                else
                {
                    double angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                    Position p = new Position();
                    p.X = P2.X + dis * Math.Sin(angle);
                    p.Y = P2.Y - dis * Math.Cos(angle);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[count - 1].X = p.X;
                    offsetPointArray[count - 1].Y = p.Y;
                    offsetPointArray[count - 1].A = p.A;
                    offsetPointArray[count - 1].CX = p.CX;
                    offsetPointArray[count - 1].CY = p.CY;
                    offsetPointArray[count - 1].CR = p.CR;
                    offsetPointArray[count - 1].ArcCW = p.ArcCW;
                }

                //line(1-1)
                P1 = ptarray[count - 1];
                P2 = ptarray[0];
                P3 = ptarray[1];
                k1 = P2.Y - P1.Y;
                k2 = P3.Y - P2.Y;
                c1 = -(P2.X - P1.X);
                c2 = -(P3.X - P2.X);
                s1 = P1.Y * (P2.X - P1.X) - P1.X * (P2.Y - P1.Y);
                s2 = P2.Y * (P3.X - P2.X) - P2.X * (P3.Y - P2.Y);
                F1 = dis * Math.Sqrt(k1 * k1 + c1 * c1) + s1;
                F2 = dis * Math.Sqrt(k2 * k2 + c2 * c2) + s2;
                if (k1 * c2 != k2 * c1)
                {
                    Position p = new Position();
                    p.X = (c1 * F2 - c2 * F1) / (k1 * c2 - k2 * c1);
                    p.Y = (k2 * F1 - k1 * F2) / (k1 * c2 - k2 * c1);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[0].X = p.X;
                    offsetPointArray[0].Y = p.Y;
                    offsetPointArray[0].A = p.A;
                    offsetPointArray[0].CX = p.CX;
                    offsetPointArray[0].CY = p.CY;
                    offsetPointArray[0].CR = p.CR;
                    offsetPointArray[0].ArcCW = p.ArcCW;
                }
                else
                {
                    double angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                    Position p = new Position();
                    p.X = P2.X + dis * Math.Sin(angle);
                    p.Y = P2.Y - dis * Math.Cos(angle);
                    p.A = P2.A;
                    p.CX = P2.CX;
                    p.CY = P2.CY;
                    p.CR = P2.CR;
                    p.ArcCW = P2.ArcCW;
                    offsetPointArray[0].X = p.X;
                    offsetPointArray[0].Y = p.Y;
                    offsetPointArray[0].A = p.A;
                    offsetPointArray[0].CX = p.CX;
                    offsetPointArray[0].CY = p.CY;
                    offsetPointArray[0].CR = p.CR;
                    offsetPointArray[0].ArcCW = p.ArcCW;
                }

            }
            else
            {
                P1 = ptarray[count - 2];
                P2 = ptarray[count - 1];
                double angle = Math.Atan2(P1.Y - P2.Y, P1.X - P2.X);
                Position p = new Position();
                p.X = P2.X + dis * Math.Sin(angle);
                p.Y = P2.Y - dis * Math.Cos(angle);
                p.A = P2.A;
                p.CX = P2.CX;
                p.CY = P2.CY;
                p.CR = P2.CR;
                p.ArcCW = P2.ArcCW;
                offsetPointArray[count - 1].X = p.X;
                offsetPointArray[count - 1].Y = p.Y;
                offsetPointArray[count - 1].A = p.A;
                offsetPointArray[count - 1].CX = p.CX;
                offsetPointArray[count - 1].CY = p.CY;
                offsetPointArray[count - 1].CR = p.CR;
                offsetPointArray[count - 1].ArcCW = p.ArcCW;

                P1 = ptarray[1];
                P2 = ptarray[0];
                angle = Math.Atan2(P2.Y - P1.Y, P2.X - P1.X);
                p = new Position();
                p.X = P2.X + dis * Math.Sin(angle);
                p.Y = P2.Y - dis * Math.Cos(angle);
                p.A = P2.A;
                p.CX = P2.CX;
                p.CY = P2.CY;
                p.CR = P2.CR;
                p.ArcCW = P2.ArcCW;
                offsetPointArray[0].X = p.X;
                offsetPointArray[0].Y = p.Y;
                offsetPointArray[0].A = p.A;
                offsetPointArray[0].CX = p.CX;
                offsetPointArray[0].CY = p.CY;
                offsetPointArray[0].CR = p.CR;
                offsetPointArray[0].ArcCW = p.ArcCW;
            }
            // Example: centre (2,2), original point (2,7) and offset R = 7 give (2, 9). The
            // following point is moved onto the same circle; a later arc point's own pass writes
            // over it, while point 0 keeps what the last point's pass wrote.
            for (int i = 0; i < count; i++)
            {
                if (ptarray[i].R != 0)
                {
                    double angle = Math.Atan2(ptarray[i].Y - ptarray[i].CY, ptarray[i].X - ptarray[i].CX);
                    offsetPointArray[i].CX = ptarray[i].CX; offsetPointArray[i].CY = ptarray[i].CY;
                    offsetPointArray[i].X = offsetPointArray[i].CX + offsetPointArray[i].R * Math.Cos(angle);
                    offsetPointArray[i].Y = offsetPointArray[i].CY + offsetPointArray[i].R * Math.Sin(angle);
                    int j = i < count - 1 ? i + 1 : 0;
                    angle = Math.Atan2(ptarray[j].Y - ptarray[i].CY, ptarray[j].X - ptarray[i].CX);
                    offsetPointArray[j].X = offsetPointArray[i].CX + offsetPointArray[i].R * Math.Cos(angle);
                    offsetPointArray[j].Y = offsetPointArray[i].CY + offsetPointArray[i].R * Math.Sin(angle);

                }
            }
            return offsetPointArray;
        }

        //计算三点所在圆弧  ptc返回圆心
        public static bool getArcA(Position pt1, Position pt2, Position pt3, Position ptc, out double r)
        {
            // Computes the same three-point circle as FvsCircle, writing the centre into ptc and
            // the radius into r. In the all-level case it returns false with r = 0 and ptc
            // unchanged; otherwise ptc must be a non-null Position. Example: (0,0), (1,1), (2,0)
            // set ptc to (1, 0) and r to 1.
            double x1 = pt1.X;
            double y1 = pt1.Y;
            double x2 = pt2.X;
            double y2 = pt2.Y;
            double x3 = pt3.X;
            double y3 = pt3.Y;
            r = 0;
            double cx, cy;
            bool bre;
            double minnum = 0.000001;
            bre = false;
            if (Math.Abs(y1 - y2) < minnum && Math.Abs(y2 - y3) < minnum)
            {
                return bre;
            }
            else
            {
                // Level first pair: the centre's x is that pair's mid-x, and its y comes from the
                // bisector of the second pair.
                if (Math.Abs(y2 - y1) < minnum)
                {
                    double k2 = -(x3 - x2) / (y3 - y2);
                    double midPABX = (x2 + x3) / 2;
                    double midPABY = (y2 + y3) / 2;

                    cx = (x2 + x1) / 2;
                    cy = k2 * (cx - midPABX) + midPABY;
                }
                else if (Math.Abs(y3 - y2) < minnum)
                {
                    double k1 = -(x2 - x1) / (y2 - y1);
                    double midPABX = (x1 + x2) / 2;
                    double midPABY = (y1 + y2) / 2;
                    cx = (x3 + x2) / 2;
                    cy = k1 * (cx - midPABX) + midPABY;
                }
                else
                {
                    // Here midPABX and midPBCY hold P1P2's midpoint, and midPABY and midPBCX hold
                    // P2P3's mid-x and mid-y; cx comes from equating the two bisectors.
                    double k1 = -(x2 - x1) / (y2 - y1);
                    double k2 = -(x3 - x2) / (y3 - y2);
                    double midPABX = (x1 + x2) / 2;
                    double midPABY = (x2 + x3) / 2;
                    double midPBCY = (y1 + y2) / 2;
                    double midPBCX = (y2 + y3) / 2;
                    cx = (k1 * midPABX - k2 * midPABY + midPBCX - midPBCY) / (k1 - k2);
                    cy = k1 * (cx - midPABX) + midPBCY;
                }
                double qq = x2 - cx;
                double ww = y2 - cy;
                double r2 = qq * qq + ww * ww;
                r = Math.Sqrt(r2);
                ptc.X = cx; ptc.Y = cy;
                return true;
            }
        }

        //计算Arc  返回切点(long)
        public static int getArcVert(Position pt, Position pt1, Position pt2, List<Position> pointArray)
        {
            // Variant of GetArcVert that first checks whether pt and its neighbours already lie on
            // a circle close to the requested radius. In both outcomes pointArray is cleared and
            // ends as [point on the pt1 side, point on the pt2 side, centre], the layout
            // GetArcVert uses.
            Position point = new Position();
            Position point1 = new Position();
            Position point2 = new Position();
            double r = 0;
            double bs;
            // getArcA receives the points in the order pt1, pt, pt2; point2 receives the
            // circumcentre and stays as the centre entry on the shortcut. When the three points
            // are level, getArcA returns false and the fillet construction runs directly.
            if (getArcA(pt1, pt, pt2, point2, out r))
            {
                // The shortcut is taken when the three-point circle's radius r lies within
                // 10% of pt.R. In that case pt.R is overwritten with r, the
                // neighbours themselves are returned as tangent points, and the result is 1.
                // Otherwise the result is 0 and the tangent points come from the fillet
                // construction below.
                bs = Math.Abs(1 - r / pt.R);
                // Example: r = 9.5 with pt.R = 10 gives bs = 0.05 and takes the shortcut, while r
                // = 12 gives 0.2 and builds the fillet. With pt.R = 0, r/pt.R is infinite or NaN,
                // the test fails, and the fillet runs with a radius of 0.
                if (bs < 0.1)
                {
                    pt.R = r;
                    point = pt1;
                    point1 = pt2;
                    pointArray.Clear();
                    pointArray.Add(point);
                    pointArray.Add(point1);
                    pointArray.Add(point2);
                    return 1;
                }
            }

            // The fillet construction is identical to GetArcVert and overwrites point2 with the
            // fillet centre; GetArcVert's comments trace a worked example.
            double area = GetTriArea(pt1, pt, pt2);

            double sita1 = Math.Atan2((pt1.Y - pt.Y), (pt1.X - pt.X));
            double sita2 = Math.Atan2((pt2.Y - pt.Y), (pt2.X - pt.X));
            double sita = (sita1 + sita2) / 2.0;
            double bita = sita1 - sita2;
            if (area > 0.0) bita = sita2 - sita1;
            double L = pt.R / Math.Sin(bita / 2.0);
            point2.X = pt.X + L * Math.Cos(sita);
            point2.Y = pt.Y + L * Math.Sin(sita);
            double L2 = pt.R / Math.Tan(bita / 2.0);
            point.X = pt.X + L2 * Math.Cos(sita1);
            point.Y = pt.Y + L2 * Math.Sin(sita1);
            point1.X = pt.X + L2 * Math.Cos(sita2);
            point1.Y = pt.Y + L2 * Math.Sin(sita2);
            pointArray.Clear();
            pointArray.Add(point);
            pointArray.Add(point1);
            pointArray.Add(point2);
            return 0;
        }

        //计算Arc  返回切点(long)
        public static bool getAreCenterVert(Position pt, Position pt1, Position pt2, Position point)
        {
            // Sets point to the spot at distance pt.R from pt in the direction of pt2, and always
            // returns true. Example: pt (0,0) with R = 3 and pt2 (0,10) gives (0, 3), up to the
            // rounding of cos(π/2).
            double sita2 = Math.Atan2((pt2.Y - pt.Y), (pt2.X - pt.X));
            point.X = pt.X + pt.R * Math.Cos(sita2);
            point.Y = pt.Y + pt.R * Math.Sin(sita2);
            return true;
        }

        //计算所选两点的中点Arc  返回中心点(long)
        public static Position getDoublePointCenterPoint(Position pt1, Position pt2)
        {
            // The midpoint is computed as pt2 plus half of (pt1 − pt2). Example: (4,6) and (0,2)
            // give (2, 4). Only X and Y are set on the new Position.
            Position point = new Position();
            double x = (pt1.X - pt2.X) / 2 + pt2.X;
            double y = (pt1.Y - pt2.Y) / 2 + pt2.Y;

            point.X = x;
            point.Y = y;
            return point;
        }

        //计算所选任意三点的外接圆Arc  返回中心点(long)
        public static Position FindCircle1(Position pt1, Position pt2, Position pt3)
        {
            // Finds the circumcentre from the perpendicular bisectors of pt1pt2 and pt1pt3, which
            // pass through their midpoints p and p1 with slopes m and m1; the centre's distance to
            // pt1 is stored in its R. Example: pt1 (1,1), pt2 (0,0) and pt3 (2,0) give m = −1, m1
            // = 1, p = (0.5, 0.5), p1 = (1.5, 0.5), centre (1, 0) and R = 1. If pt2 or pt3 has the
            // same Y as pt1, that slope divides by zero and the centre is not finite.
            Position p = new Position();
            Position p1 = new Position();
            Position p2 = new Position();
            p.X = (pt2.X + pt1.X) / 2;
            p.Y = (pt2.Y + pt1.Y) / 2;
            p1.X = (pt3.X + pt1.X) / 2;
            p1.Y = (pt3.Y + pt1.Y) / 2;
            double m = -(pt2.X - pt1.X) / (pt2.Y - pt1.Y);
            double m1 = -(pt3.X - pt1.X) / (pt3.Y - pt1.Y);
            Position p3 = new Position();//外接圆圆心
            // x solves m·(x − p.X) + p.Y = m1·(x − p1.X) + p1.Y, and y is then read off the first
            // bisector.
            p3.X = (p1.Y - p.Y - m1 * p1.X + m * p.X) / (m - m1);
            p3.Y = p.Y + m * (p1.Y - p.Y - m1 * p1.X + m1 * p.X) / (m - m1);
            p3.R = Math.Sqrt((p3.X - pt1.X) * (p3.X - pt1.X) + (p3.Y - pt1.Y) * (p3.Y - pt1.Y));
            return p3;
        }

        //计算所选任意三点的外接圆Arc  返回中心点(long)
        public static Position FindCircle2(Position pt1, Position pt2, Position pt3)
        {
            //根据传进来的数组，传出圆弧的圆心坐标和半径
            double a, e;
            // Subtracting the circle equation at pt2 from the ones at pt1 and pt3 leaves two
            // linear equations, a·x + b·y = c and e·x + e1·y = e2, solved by Cramer's rule with
            // determinant det. det is exactly 0 when the three points are collinear or two
            // coincide, and then pt1 itself is returned as the centre with R = 0. Example: (0,0),
            // (1,1), (2,0) give a = −1, b = −1, c = −1, e = 1, e1 = −1, e2 = 1, det = 2, centre
            // (1, 0) and R = 1.
            a = (pt1.X - pt2.X);
            double e1;
            double b = (pt1.Y - pt2.Y);
            double e2;
            // c and e2 are half the differences of the squared distances from the origin, |pt1|² −
            // |pt2|² and |pt3|² − |pt2|².
            double c = (Math.Pow(pt1.X, 2) - Math.Pow(pt2.X, 2) + Math.Pow(pt1.Y, 2) - Math.Pow(pt2.Y, 2)) / 2.0;
            e = (pt3.X - pt2.X);
            e1 = (pt3.Y - pt2.Y);
            e2 = (Math.Pow(pt3.X, 2) - Math.Pow(pt2.X, 2) + Math.Pow(pt3.Y, 2) - Math.Pow(pt2.Y, 2)) / 2.0;
            //compute circle center
            double det = a * e1 - e * b;
            Position Center = new Position();
            if (det == 0)
            {
                Center.X = pt1.X;
                Center.Y = pt1.Y;
            }
            else
            {
                Center.X = (c * e1 - e2 * b) / det;
                Center.Y = (a * e2 - e * c) / det;
            }

            Center.R = Math.Sqrt((Center.X - pt1.X) * (Center.X - pt1.X) + ((Center.Y - pt1.Y) * (Center.Y - pt1.Y)));
            return Center;

        }

    }
}
