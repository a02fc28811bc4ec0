/*
 * Keeps a closed outline as a list of vertices, where a vertex can be a plain corner (Line), an
 * inner fillet arc (InScribe) or an arc through its two neighbours (OutScribe), and computes the
 * arc geometry stored in PPDic. PId doubles as the vertex's position. GetInCirCleArc finds
 * neighbours by PId with wrap-around, and SetOutCricle finds them by list index, so ids are
 * expected to run 0..Count-1, which AddMyPoint and RemovePoint maintain by renumbering. Arc
 * builders set centre, contacts and radius first, then a range routine derives start and sweep
 * angles from them. Move helpers shift the stored arc data instead of refitting it. Most helpers
 * mutate the list in place, but AddMyPoint and RemovePoint return a new sorted list that the
 * caller must keep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
namespace EditWidget
{
    /// <summary>
    /// Serializable covers the whole object graph, which is why PPDic below carries the same
    /// attribute.
    /// </summary>
    [Serializable]
    class CX_Point
    {
        /// <summary>
        /// Position of the vertex in the outline; neighbour lookups use PId - 1 and PId + 1,
        /// wrapping between 0 and Count - 1.
        /// </summary>
        public int PId { get; set; }
        /// <summary>
        /// Written by the SetPointSelectIsTrue overloads.
        /// </summary>
        public bool PSelect = false;
        public bool IsShow = true;
        /// <summary>
        /// Vertex position; for arc types, UpPoint and MoveCXPoints shift PPDic by the same offset
        /// when they change this.
        /// </summary>
        public PointF PPoint { get; set; }
        public float Z { get; set; }
        /// <summary>
        /// Selects which parts of PPDic the move helpers shift, and is set to InScribe, OutScribe
        /// or Line by the arc builders and SetArcToLine.
        /// </summary>
        public CX_Point_Type PType { get; set; }
        /// <summary>
        /// Arc data for the vertex; SetArcToLine sets it to null, so Line points may hold null,
        /// while the arc branches of the move helpers dereference it.
        /// </summary>
        public PPDic PPDic = new PPDic();
        public string PExperX = "";
        public string PExperY = "";
        public string PExperR = "";


        /// <summary>
        ///布尔量
        /// </summary>
        public bool BuJian_IsDuanDian = false;
        /// <summary>
        /// AddMyPoint copies this value and PDepdhWidth from the vertex the new point is inserted
        /// after.
        /// </summary>
        public float PDepdh = 0;
        public float PDepdhWidth = 0;
        public bool CanChange = true;
        /// <summary>
        /// 克隆点
        /// </summary>
        /// <returns></returns>
        public CX_Point Clong()

        {
            CX_Point point = new CX_Point();
            point.PId = this.PId;
            point.IsShow = this.IsShow;
            point.PDepdh = this.PDepdh;
            point.PDepdhWidth = this.PDepdhWidth;
            point.PExperR = this.PExperR;
            point.PExperX = this.PExperX;
            point.PExperY = this.PExperY;
            // PPDic is copied, not shared, so moving or refitting an arc on the clone leaves the
            // source as it was. Z, BuJian_IsDuanDian and CanChange are not carried over and keep
            // their defaults.
            point.PPDic = this.PPDic == null ? null : new PPDic() { PCenter = this.PPDic.PCenter, PContactOne = this.PPDic.PContactOne, PContactTwo = this.PPDic.PContactTwo,
                PRadius = this.PPDic.PRadius, PCoorRageOne = this.PPDic.PCoorRageOne, PCoorRageTwo = this.PPDic.PCoorRageTwo };
            // PointF is a struct, so the clone gets its own copy of the position.
            point.PPoint = this.PPoint;
            point.PSelect = this.PSelect;
            point.PType = this.PType;
            return point;
        }

        /// <summary>
        /// 更新点坐标
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void N_UpPT(float x, float y)
        {
            // Only the position changes; unlike UpPoint, any arc data in PPDic stays where it was.
            PPoint = new PointF(x, y);
        }
        /// <summary>
        /// 设置点
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void N_UpPT(double x, double y)
        {
            // Convert.ToSingle rounds each double to the nearest float, so precision beyond about
            // seven significant digits is lost.
            PPoint = new PointF(Convert.ToSingle(x), Convert.ToSingle(y));
        }
        /// <summary>
        /// 将添加的点添加进点集
        /// </summary>
        /// <param name="point">添加的点</param>
        /// <param name="CXPoints">总点集</param>
        /// <returns></returns>
        public static List<CX_Point> AddMyPoint(CX_Point point, List<CX_Point> CXPoints)
        {
            // Inserts the new point right after the existing vertex with the same PId, but only if
            // the two positions differ. Example: ids 0,1,2,3 and a new point with PId 1 at a new
            // spot: the vertices at indexes 2 and 3 become ids 3 and 4, the new point becomes id
            // 2, and the sorted result is 0,1,2(new),3,4.
            if (CXPoints.Count != 0)
            {
                for (int i = 0; i < CXPoints.Count; i++)
                {
                    if (CXPoints[i].PId == point.PId)
                    {
                        if (point.PPoint.X != CXPoints[i].PPoint.X || point.PPoint.Y != CXPoints[i].PPoint.Y)
                        {
                            // Shifts every later vertex up by one; j + 1 assumes ids equal list
                            // indexes before the call.
                            for (int j = i + 1; j < CXPoints.Count; j++)
                            {
                                CXPoints[j].PId = j + 1;
                            }
                            // The new point takes the slot right after the matched vertex, which
                            // is now free.
                            point.PId++;
                            point.PDepdh = CXPoints[i].PDepdh;
                            point.PDepdhWidth = CXPoints[i].PDepdhWidth;
                            // Appended at the end for now; the sort below moves it into place by
                            // id.
                            CXPoints.Add(point);
                            break;

                        }
                    }
                }
            }
            else
            {
                // An empty list takes the point with whatever PId it already has.
                CXPoints.Add(point);



            }
            // OrderBy(...).ToList() builds a new list, so the caller must use the return value.
            // When no id matches, or the position is unchanged, nothing is added but a new sorted
            // list is still returned.
            CXPoints = CXPoints.OrderBy(a => a.PId).ToList();
            return CXPoints;
        }
        /// <summary>
        /// 设置点集中所有的点为未选中的状态
        /// </summary>
        /// <param name="CXPoints"></param>
        /// <param name="PId">如果此处声明了点的Id值则会对点进行选中</param>
        public static void SetPointSelectIsTrue(List<CX_Point> CXPoints,int PId = -1)
        {
            // Clears every selection first, so at most one vertex ends up selected when an id is
            // given.
            CXPoints.ForEach(x => { x.PSelect = false ; });
            if (PId !=-1)
            {
                // Find returns null when no vertex has this id, and the assignment then throws
                // NullReferenceException.
                CXPoints.Find(x => x.PId == PId).PSelect = true;
            }
        }
        /// <summary>
        /// 选中点
        /// </summary>
        /// <param name="PId"></param>
        /// <param name="CXPoints"></param>
        public static void SetPointSelectIsTrue(int PId, List<CX_Point> CXPoints)
        {
            // Does not clear other selections, so several vertices can end up selected; an unknown
            // id throws NullReferenceException as above.
            CXPoints.Find(x => x.PId == PId).PSelect = true;
        }

        /// <summary>
        /// 移除点集中的点
        /// </summary>
        /// <param name="CXPoints">总点集</param>
        /// <param name="point">移除的点</param>
        /// <returns></returns>
        public static List<CX_Point> RemovePoint(List<CX_Point> CXPoints, CX_Point point)
        {
            // CX_Point does not override Equals, so Remove matches this exact instance; if it is
            // not in the list, nothing is removed but renumbering still runs.
            CXPoints.Remove(point);
            for (int i = 0; i < CXPoints.Count; ++i)
            {
                // Renumbers to 0..Count-1 so that the neighbour lookups by PId and by index stay
                // valid after the gap.
                CXPoints[i].PId = i;
            }
            // The ids already follow list order, so the sort changes nothing, but ToList still
            // returns a new list.
            CXPoints = CXPoints.OrderBy(a => a.PId).ToList();
            return CXPoints;

        }
        /// <summary>
        /// 更新点
        /// </summary>
        /// <param name="CXPoints"></param>
        /// <param name="OptionPoint"></param>
        /// <param name="newPT"></param>
        /// <returns></returns>
        public static List<CX_Point> UpPoint(List<CX_Point> CXPoints, CX_Point OptionPoint, PointF newPT)
        {
            // Every vertex sharing OptionPoint's PId is moved; with unique ids that is one vertex.
            foreach (CX_Point point in CXPoints)
            {
                if (point.PId == OptionPoint.PId)
                {
                    // The offset is taken before PPoint is overwritten. Example: moving from
                    // (10,10) to (13,14) gives (3,4), and an arc centre at (20,5) becomes (23,9).
                    float X = newPT.X - point.PPoint.X;
                    float Y = newPT.Y - point.PPoint.Y;
                    point.PPoint = newPT;
                    // The arc is translated rigidly, not refitted. InScribe moves centre and both
                    // tangent points, while OutScribe and Scribe move only the centre; OutScribe
                    // contacts are copies of the neighbours' positions, which do not move here.
                    switch (point.PType)
                    {
                        case CX_Point_Type.Line:
                            break;
                        case CX_Point_Type.InScribe:

                            point.PPDic.PCenter = new PointF(point.PPDic.PCenter.X+X, point.PPDic.PCenter.Y+Y);
                            point.PPDic.PContactOne = new PointF(point.PPDic.PContactOne.X + X, point.PPDic.PContactOne.Y + Y);
                            point.PPDic.PContactTwo = new PointF(point.PPDic.PContactTwo.X + X, point.PPDic.PContactTwo.Y + Y);
                            break;
                        case CX_Point_Type.OutScribe:
                            point.PPDic.PCenter = new PointF(point.PPDic.PCenter.X + X, point.PPDic.PCenter.Y + Y);
                            break;
                        case CX_Point_Type.Scribe:
                            point.PPDic.PCenter = new PointF(point.PPDic.PCenter.X + X, point.PPDic.PCenter.Y + Y);
                            break;


                    }
                }

            }
            return CXPoints;
        }

        /// <summary>
        /// Same as the overload above, but the offset (X,Y) is given directly instead of being
        /// derived from a target position.
        /// </summary>
        public static List<CX_Point> UpPoint(List<CX_Point> CXPoints, CX_Point OptionPoint, float X, float Y)
        {
            CXPoints.ForEach(x => {
                if (x.PId == OptionPoint.PId)
                {
                    x.PPoint = new PointF(x.PPoint.X + X, x.PPoint.Y + Y);
                    switch (x.PType)
                    {
                        case CX_Point_Type.Line:
                            break;
                        case CX_Point_Type.InScribe:

                            x.PPDic.PCenter = new PointF(x.PPDic.PCenter.X + X, x.PPDic.PCenter.Y + Y);
                            x.PPDic.PContactOne = new PointF(x.PPDic.PContactOne.X + X, x.PPDic.PContactOne.Y + Y);
                            x.PPDic.PContactTwo = new PointF(x.PPDic.PContactTwo.X + X, x.PPDic.PContactTwo.Y + Y);
                            break;
                        case CX_Point_Type.OutScribe:
                            x.PPDic.PCenter = new PointF(x.PPDic.PCenter.X + X, x.PPDic.PCenter.Y + Y);
                            break;
                        case CX_Point_Type.Scribe:
                            x.PPDic.PCenter = new PointF(x.PPDic.PCenter.X + X, x.PPDic.PCenter.Y + Y);
                            break;

                    }
                }
                }
              );
      
            return CXPoints;

        }

        /// <summary>
        /// Shifts every point of the outline by (X,Y). Inner arcs carry their centre and tangent
        /// points along. OutScribe and Scribe arcs carry their centre along.
        /// </summary>
        public static List<CX_Point> MoveCXPoints(List<CX_Point> CXPoints, float X, float Y)
        {
            // Mutates every vertex in place and returns the same list instance; arc-type vertices
            // need a non-null PPDic.
            CXPoints.ForEach(x => {
                x.PPoint = new PointF(x.PPoint.X + X, x.PPoint.Y + Y);
                switch (x.PType)
                {
                    case CX_Point_Type.Line:
                        break;
                    case CX_Point_Type.InScribe:

                        x.PPDic.PCenter = new PointF(x.PPDic.PCenter.X + X, x.PPDic.PCenter.Y + Y);
                        x.PPDic.PContactOne = new PointF(x.PPDic.PContactOne.X + X, x.PPDic.PContactOne.Y + Y);
                        x.PPDic.PContactTwo = new PointF(x.PPDic.PContactTwo.X + X, x.PPDic.PContactTwo.Y + Y);
                        break;
                    case CX_Point_Type.OutScribe:
                    case CX_Point_Type.Scribe:
                        x.PPDic.PCenter = new PointF(x.PPDic.PCenter.X + X, x.PPDic.PCenter.Y + Y);
                        break;



                }
            }

              );
            return CXPoints;

        }


        /// <summary>
        /// 获取尺寸板X坐标的最大值和最小值
        /// </summary>
        /// <param name="CXPoints">尺寸板点集</param>
        /// <param name="Max">最大值</param>
        /// <param name="Min">最小值</param>
        /// <returns></returns>
        public static void GetPointsXMinAndMax(List<CX_Point> CXPoints, out float Max, out float Min)
        {
            // The list must be non-empty, or CXPoints[0] throws ArgumentOutOfRangeException. Only
            // vertex positions count, so an arc bulging past its vertices is not included.
            Max = CXPoints[0].PPoint.X;
            Min = CXPoints[0].PPoint.X;
            foreach (CX_Point point in CXPoints)
            {
                if (point.PPoint.X >= Max)
                {
                    Max = point.PPoint.X;

                }
                if (point.PPoint.X <= Min)
                {
                    Min = point.PPoint.X;

                }
            }
        }
        /// <summary>
        /// 获取尺寸板Y坐标的最大值和最小值
        /// </summary>
        /// <param name="CXPoints"></param>
        /// <param name="Max"></param>
        /// <param name="Min"></param>
        public static void GetPointsYMinAndMax(List<CX_Point> CXPoints, out float Max, out float Min)
        {
            // Same as the X version: needs a non-empty list and ignores arc extents.
            Max = CXPoints[0].PPoint.Y;
            Min = CXPoints[0].PPoint.Y;
            foreach (CX_Point point in CXPoints)
            {
                if (point.PPoint.Y >= Max)
                {
                    Max = point.PPoint.Y;

                }
                if (point.PPoint.Y <= Min)
                {
                    Min = point.PPoint.Y;

                }
            }


        }
        /// <summary>
        /// 获取尺寸板的中点坐标
        /// </summary>
        /// <param name="CXPoints"></param>
        /// <param name="XMid"></param>
        /// <param name="YMid"></param>
        public static void GetPointsMiddle(List<CX_Point> CXPoints, out float XMid, out float YMid)
        {
            // Midpoint of the vertex bounding box. Example: X from 0 to 10 and Y from 2 to 6 give
            // (5,4).
            float Max = 0, Min = 0;
            GetPointsYMinAndMax(CXPoints, out Max, out Min);
            YMid = (Max + Min) / 2;
            GetPointsXMinAndMax(CXPoints, out Max, out Min);
            XMid = (Max + Min) / 2;


        }
        /// <summary>
        /// Extent of the vertex bounding box. With the same example, width is 10 and height is 4.
        /// </summary>
        public static void GetPointsWidthHeight(List<CX_Point> CXPoints, out float width, out float height)
        {
            float Max = 0, Min = 0;
            GetPointsYMinAndMax(CXPoints, out Max, out Min);
            height = Max - Min;
            GetPointsXMinAndMax(CXPoints, out Max, out Min);
            width = Max - Min;


        }

        /// <summary>
        /// 吊运连接
        /// </summary>
        /// <param name="CXPoints"></param>
        /// <returns></returns>
        public static List<CX_Point> GetAllInCircleArc(List<CX_Point> CXPoints)
        {
            // Refits every InScribe vertex with its stored radius, for example after vertices have
            // moved. The loop only writes fields of elements and never changes the list, so the
            // enumeration stays valid.
            foreach (CX_Point point in CXPoints)
            {
                if (point.PType == CX_Point_Type.InScribe)
                {
                    // Reads PRadius from the current PPDic, so an InScribe vertex must hold
                    // non-null arc data here.
                    GetInCirCleArc(CXPoints, point, point.PPDic.PRadius);

                }
            }
            return CXPoints;


        }
        /// <summary>
        /// 获取内切圆弧
        /// </summary>
        /// <param name="CXPoints">整个吊运点集</param>
        /// <param name="OptionPoint">需要设置内切圆弧的点</param>
        /// <param name="R">圆弧的半径</param>
        /// <returns></returns>
        public static List<CX_Point> GetInCirCleArc(List<CX_Point> CXPoints, CX_Point OptionPoint, float R)
        {
            // Fits a fillet of radius R into the corner at OptionPoint. The centre lies on the
            // corner's bisector, and the two tangent points lie on the edges to the previous and
            // next vertex.
            PointF pt1, pt2, pt3;
            pt1 = new PointF();
            pt2 = new PointF();
            PointF pt4;
            PointF pt5;
            PointF pt7;
            pt4 = OptionPoint.PPoint;
            // The previous vertex wraps from id 0 to Count - 1 and the next from Count - 1 to 0. A
            // missing id makes Find return null and throws NullReferenceException.
            pt5 = CXPoints.Find(x => x.PId == (OptionPoint.PId == 0 ? CXPoints.Count - 1 : OptionPoint.PId - 1)).PPoint;
            pt7 = CXPoints.Find(x => x.PId == (OptionPoint.PId == (CXPoints.Count - 1) ? 0 : OptionPoint.PId + 1)).PPoint;
            // The sign of this area shows which way the corner turns, and it decides the sign of
            // the corner angle below.
            double area = GetTriArea(pt5, pt4, pt7);
            // Directions from the corner towards the previous (begin) and next (end) vertex, in
            // radians within -pi..pi.
            double angle_begin = Math.Atan2((pt5.Y - pt4.Y), (pt5.X - pt4.X));
            double angle_end = Math.Atan2((pt7.Y - pt4.Y), (pt7.X - pt4.X));
            // The mean of the two edge directions is used as the bisector along which the centre
            // is placed.
            double angle_s = (angle_begin + angle_end) / 2.0;
            double temp = angle_begin - angle_end;
            // The angle between the edges, ordered by the turn direction so that its sign matches
            // the side on which the fillet lies.
            if (area > 0)
                temp = angle_end - angle_begin;

            // Distance from the corner to the centre. Example: corner (0,0), previous (10,0), next
            // (0,10) give area 50 > 0 and temp = pi/2, so with R = 1, d = 1/sin(pi/4) ≈ 1.414 and
            // the centre lands at (1,1).
            double d = R / Math.Sin(temp / 2.0);

            pt3 = new PointF((float)(pt4.X + d * Math.Cos(angle_s)),
                   (float)(pt4.Y + d * Math.Sin(angle_s)));
            // Distance from the corner to each tangent point along its edge. In the same example,
            // L_dc = 1/tan(pi/4) = 1, giving tangent points (1,0) and (0,1).
            double L_dc = R / Math.Tan(temp / 2.0);
            pt1.X = (float)(pt4.X + L_dc * Math.Cos(angle_begin));
            pt1.Y = (float)(pt4.Y + L_dc * Math.Sin(angle_begin));
            pt2.X = (float)(pt4.X + L_dc * Math.Cos(angle_end));
            pt2.Y = (float)(pt4.Y + L_dc * Math.Sin(angle_end));
            CXPoints.ForEach(x=> {if(x.PId == OptionPoint.PId) 
                {
                    x.PType = CX_Point_Type.InScribe;
                    x.PPDic = new PPDic() { PCenter = pt3, PContactOne = pt1, PContactTwo = pt2 ,PRadius= R};

                    // Must follow the assignment above, because GetInCircleRage reads the centre,
                    // contacts and radius just stored to work out the start and sweep angles.
                    x.PPDic = GetInCircleRage(x).PPDic;
                } });
            return CXPoints;

        }
        /// <summary>
        /// Signed area of the triangle, so callers can tell its orientation from the sign.
        /// </summary>
        public static double GetTriArea(PointF dpoint, PointF fpoint, PointF bpoint)
        {
            List<PointF> points = new List<PointF>() { dpoint, fpoint, bpoint };
            double area = Get_Pline_Area(points);
            return area;


        }
        /// <summary>
        /// Signed polygon area from the trapezoid sum of (y_i + y_next)(x_next - x_i)/2 over every
        /// edge, including the closing one. Example: the square (0,0),(1,0),(1,1),(0,1) gives -1,
        /// so counterclockwise order in a y-up frame is negative.
        /// </summary>
        public static double Get_Pline_Area(List<PointF> pt_arrayi)
        {
            double pt_area = 0;
            try
            {
                // Fewer than three points enclose no area, so 0 is returned.
                if (pt_arrayi.Count < 3) return 0;

                // The names are swapped: add_x carries the previous point's Y and add_y its X.
                double add_x = pt_arrayi[0].Y;
                double add_y = pt_arrayi[0].X;
                //求面积   

                for (int j = 1; j < pt_arrayi.Count; j++)
                {
                    double new_x = pt_arrayi[j].X;
                    double new_y = pt_arrayi[j].Y;

                    // Area term of the edge from the previous point to point j.
                    pt_area += (add_x + new_y) * (new_x - add_y) / 2.0;
                    add_y = new_x;
                    add_x = new_y;
                }
                double x = pt_arrayi[0].X;
                double y = pt_arrayi[0].Y;

                // Closes the polygon with the edge from the last point back to the first.
                pt_area = pt_area + (add_x + y) * (x - add_y) / 2.0;
            }
            catch (Exception e)
            {

                throw e;
            }
            return pt_area;
        }
        /// <summary>
        /// 获取内切圆弧的坐标圆弧
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static CX_Point GetInCircleRage(CX_Point point)
        {
            // Computes the start angle and sweep, in degrees, of the fillet arc between the two
            // tangent points, picking the side of the circle that faces the vertex.
            float PC2_X, PC2_Y;
            // Unit vector from the centre towards the vertex; if the vertex sits on the centre the
            // length is 0 and the components become NaN.
            double TX = (point.PPoint.X - point.PPDic.PCenter.X) / Math.Sqrt(Math.Pow(point.PPoint.Y - point.PPDic.PCenter.Y, 2) + Math.Pow(point.PPoint.X - point.PPDic.PCenter.X, 2));
            double TY = (point.PPoint.Y - point.PPDic.PCenter.Y) / Math.Sqrt(Math.Pow(point.PPoint.Y - point.PPDic.PCenter.Y, 2) + Math.Pow(point.PPoint.X - point.PPDic.PCenter.X, 2));
            double XP = point.PPDic.PRadius * TX;
            double YP = point.PPDic.PRadius * TY;
            // PC2 is the point on the circle facing the vertex, and it marks which of the two arcs
            // between the tangent points is wanted.
            PC2_X = (float)(point.PPDic.PCenter.X + XP);
            PC2_Y = (float)(point.PPDic.PCenter.Y + YP);

            float PC3_X = point.PPDic.PContactOne.X;float PC3_Y = point.PPDic.PContactOne.Y;
            float PC4_X = point.PPDic.PContactTwo.X, PC4_Y = point.PPDic.PContactTwo.Y;
            float CenterX = point.PPDic.PCenter.X;float CenterY = point.PPDic.PCenter.Y;
            float R = point.PPDic.PRadius;
            double MyAngle1, MyAngle2,MyAngle3;
            // Sine and cosine of the first tangent point's angle around the centre.
            double MyarOne = (PC3_Y- CenterY) / R;
            double MyarTwo = (PC3_X - CenterX) / R;

            // Keeps the Acos argument strictly inside -1..1, so float rounding just past ±1 cannot
            // produce NaN.
            if(MyarTwo >= 0.99999)
            {
                MyarTwo = 0.99999;
            }if(MyarTwo <= -0.99999)
            {
                MyarTwo = -0.99999;
            }
            MyAngle1 = Math.Acos(MyarTwo);
            // Converted from radians to degrees.
            MyAngle1 = MyAngle1 / 3.14 * 180;
            // Acos only gives 0..180, so a negative sine moves the angle into 180..360.
            if (MyarOne < 0)
            {
                MyAngle1 = 360 - MyAngle1;

            }

            // Same angle computation for PC2.
            double MyarOneTwo = (PC2_Y - CenterY) / R;
             double MyarTwoTwo= (PC2_X - CenterX) / R;
            if (MyarTwoTwo >= 0.99999)
            {
                MyarTwoTwo = 0.99999;
            }
            if (MyarTwoTwo <= -0.99999)
            {
                MyarTwoTwo = -0.99999;
            }
            MyAngle2 = Math.Acos(MyarTwoTwo);
            MyAngle2  = MyAngle2 / 3.14 * 180;
            if (MyarOneTwo < 0)
            {
                MyAngle2 = 360 - MyAngle2;

            }

            // Same angle computation for the second tangent point.
            double MyarOneTree = (PC4_Y - CenterY) / R;
            double MyarTwoTree = (PC4_X - CenterX) / R;
            if (MyarTwoTree >= 0.99999)
            {
                MyarTwoTree = 0.99999;
            }
            if (MyarTwoTree <= -0.99999)
            {
                MyarTwoTree = -0.99999;
            }
            MyAngle3 = Math.Acos(MyarTwoTree);
            
            MyAngle3 = MyAngle3 / 3.14 * 180;
            if (MyarOneTree < 0)
            {
                MyAngle3 = 360 - MyAngle3;

            }

            double h, l;
            // h is the sweep going from tangent point one to tangent point two in the direction of
            // increasing angle, kept within 0..360.
            if (MyAngle1 < MyAngle3)
            {
                h = MyAngle3 - MyAngle1;
            }
            else
            {
                h = MyAngle3 - MyAngle1 + 360;
            }
            // l is the sweep from tangent point one to PC2 in the same direction.
            if (MyAngle1 < MyAngle2)
            {
                l = MyAngle2 - MyAngle1;
            }
            else
            {
                l = MyAngle2 - MyAngle1 + 360;
            }
         
             // If PC2 comes before tangent point two (h > l), the arc starts at point one;
             // otherwise it starts at point two. Example: centre (1,1) with tangents (1,0) and
             // (0,1) gives angles of about 270, 180 and PC2 225, so h = 270 and l = 315, and the
             // arc starts at about 180 with a sweep of about 90.
             if (h > l)
     {

                if (MyAngle1 < MyAngle3)
                {
                    point.PPDic.PCoorRageOne = (float)MyAngle1;
                    point.PPDic.PCoorRageTwo = (float)(MyAngle3 - MyAngle1);
                }
                else
                {
                    point.PPDic.PCoorRageOne = (float)MyAngle1;
                    point.PPDic.PCoorRageTwo = (float)(360 +(MyAngle3 - MyAngle1));

                }
     }
     else
     {

        // Sweep measured from point two back round to point one in the direction of increasing
        // angle, adding 360 when it would be negative.
        if(MyAngle1>MyAngle3)
                {
                    point.PPDic.PCoorRageOne = (float)MyAngle3;
                    point.PPDic.PCoorRageTwo = (float)(MyAngle1 - MyAngle3);
                }
                else
                {
                    point.PPDic.PCoorRageOne = (float)MyAngle3;
                    point.PPDic.PCoorRageTwo = (float)(360+(MyAngle1- MyAngle3));

                }

     }
            return point;
        }
        /// <summary>
        /// Turns the vertex back into a plain corner. The null PPDic is tolerated by Clong and by
        /// the Line branches of the move helpers.
        /// </summary>
        public static List<CX_Point> SetArcToLine(List<CX_Point> CXPoints, CX_Point OptionPoint)
        {
            CXPoints.ForEach(x => {
                if (x.PId == OptionPoint.PId)
                {
                    x.PPDic = null;
                    x.PType = CX_Point_Type.Line;
                }
            });
            return CXPoints;
        }
        /// <summary>
        /// Even-odd ray test with a ray from the point towards increasing Y. Points on a vertex or
        /// an edge count as inside. Only vertex positions are used, so arcs are treated as straight
        /// edges.
        /// </summary>
        public static bool GetPointsInPolygon(PointF point, List<CX_Point> CXPoints)
        {
            int intersectCount = CXPoints.Count;
            bool containsThis = true;
            int crossPoint = 0;
            double mistake = 0.0000000002;
            PointF one, two;
            PointF sPoint = point;

            // Needs at least one vertex, or CXPoints[0] throws ArgumentOutOfRangeException.
            one = CXPoints[0].PPoint;
            for (int i = 1; i <= intersectCount; ++i)
            {
                // PointF.Equals compares exactly, so only an exact vertex hit returns here.
                if (sPoint.Equals(one))
                {
                    return containsThis; //相同的顶点属于多边形内，直接返回
                }
                // The modulo closes the polygon with the edge from the last vertex back to the
                // first.
                two = CXPoints[i % intersectCount].PPoint;
                if (sPoint.X < Math.Min(one.X, two.X) || sPoint.X > Math.Max(one.X, two.X))
                { //点不在边的横坐标范围
                    one = two;  //继续找下个边
                    continue;
                }
                // The point's X lies strictly inside the edge's X range, so the edge is not
                // vertical and the ray crosses it at most once.
                if (sPoint.X > Math.Min(one.X, two.X) && sPoint.X < Math.Max(one.X, two.X))
                {
                    // An edge lying wholly below the point cannot meet a ray that runs towards
                    // increasing Y.
                    if (sPoint.Y <= Math.Max(one.Y, two.Y))
                    {  //只有横坐标在点的左侧才可能交汇
                        if (one.X == two.X && sPoint.Y >= Math.Min(one.Y, two.Y))
                        {//点是多边形边上的点
                            return containsThis;
                        }
                        if (one.Y == two.Y)
                        { //平行的情况
                            if (one.Y == sPoint.Y)
                            { //边在point线上
                                return containsThis;
                            }
                            else
                            {
                                ++crossPoint;
                            }
                        }
                        else
                        { //过闭合点相交的情况
                            // Despite its name, xinters is the edge's Y value at the point's X; a
                            // distance below the tolerance counts as lying on the edge.
                            double xinters = (sPoint.X - one.X) * (two.Y - one.Y) / (two.X - one.X) + one.Y;
                            if (Math.Abs(sPoint.Y - xinters) < mistake)
                            {
                                return containsThis;
                            }
                            if (sPoint.Y < xinters)
                            {
                                ++crossPoint;
                            }
                        }

                    }
                }
                else
                { //线段重合的情况
                    // The ray passes exactly through vertex two. The next vertex decides whether
                    // the outline crosses the ray or only touches it.
                    if (sPoint.X == two.X && sPoint.Y <= two.Y)
                    { //得到最后一个与射线相交或者共线的点
                        // If the point's X lies between the previous and next vertices, the
                        // outline crosses the ray once; otherwise it only touches, and adding 2
                        // keeps the parity unchanged.
                        PointF three = CXPoints[(i + 1) % intersectCount].PPoint;
                        if (sPoint.X >= Math.Min(one.X, three.X) && sPoint.X <= Math.Max(one.X, three.X))
                        { //中间点
                            ++crossPoint;
                        }
                        else
                        {
                            crossPoint += 2;
                        }
                    }
                }
                one = two;
            }
            // Odd parity means inside. Example: square (0,0),(10,0),(10,10),(0,10) and point
            // (5,5): only the top edge is counted, so the count is 1 and the result is true.
            if (crossPoint % 2 == 0)
            { //偶数在多边形外
                return false;
            }
            else
            { //奇数在多边形内
                return true;
            }

        }
        /// <summary>
        /// For each OutScribe vertex, rebuilds the circle through the vertex and its neighbours,
        /// then narrows it to the arc that passes through the vertex; the order matters because the
        /// range step reads the contacts set by the first.
        /// </summary>
        public static List<CX_Point> GetAllOutCircle(List<CX_Point> CXPoints)
        {
            CXPoints.ForEach(x => {
                if (x.PType == CX_Point_Type.OutScribe)
                { x.PPDic = SetOutCricle(CXPoints, x).PPDic;
                    x.PPDic = GetOutCircleRage(x).PPDic;
                }; }
                );
            return CXPoints;


        }
        /// <summary>
        /// 设置外切圆
        /// </summary>
        /// <param name="CXPoints"></param>
        /// <param name="OptionPoint"></param>
        /// <returns></returns>
        public static CX_Point SetOutCricle(List<CX_Point> CXPoints, CX_Point OptionPoint)
        {
            // Builds the circle through the vertex A and its previous (B) and next (C) neighbours.
            // The vertex is found by PId, but the neighbours are found by list index, so ids must
            // match positions.
            PointF center, A, B, C;
            double R;
            CX_Point point = CXPoints.Find(x => x.PId == OptionPoint.PId);
            A = point.PPoint;
            if (point.PId == 0)
            {
                B = CXPoints[CXPoints.Count - 1].PPoint;
                C = CXPoints[point.PId + 1].PPoint;
            }
            else if (point.PId == CXPoints.Count - 1)
            {
                B = CXPoints[point.PId - 1].PPoint;
                C = CXPoints[0].PPoint;

            }
            else
            {
                B = CXPoints[point.PId - 1].PPoint;
                C = CXPoints[point.PId + 1].PPoint;

            }
            // The centre (x,y) is equidistant from A, B and C, which gives the linear system KCA*x
            // + KCB*y = XX and BB*x + AA*y = YY.
            float KCA, KCB, BB, AA, XX, YY;
            KCA = B.X - A.X;
            KCB = B.Y - A.Y;
            BB = B.X - C.X;
            AA = B.Y - C.Y;
            XX = (B.X * B.X - A.X * A.X - (A.Y * A.Y - B.Y * B.Y)) / 2;
            YY = (B.X * B.X - C.X * C.X - (C.Y * C.Y - B.Y * B.Y)) / 2;
            // Cramer's rule on that system. With collinear A, B and C the divisor is 0, and float
            // division gives infinity or NaN rather than throwing.
            float xx = -(AA * XX - KCB * YY) / (KCB * BB - KCA * AA);
            float yy = -(KCA * YY - BB * XX) / (KCB * BB - KCA * AA);

            double distance = Math.Sqrt((B.X - xx) * (B.X - xx) + (B.Y - yy) * (B.Y - yy));
            // Radius as the distance to B. Example: A (0,1), B (-1,0), C (1,0) give centre (0,0)
            // and R = 1.
            R = Math.Sqrt((B.X - xx) * (B.X - xx) + (B.Y - yy) * (B.Y - yy));

            center = new PointF() { X = xx, Y = yy };
            point.PType = CX_Point_Type.OutScribe;
            // The contacts are the neighbour vertices, and the range 0/360 marks a full circle
            // until GetOutCircleRage narrows it.
            point.PPDic = new PPDic() { PCenter = center, PContactOne = B, PContactTwo = C,PCoorRageOne=0,PCoorRageTwo=360,PRadius=(float)R };
            return point;

        }
        /// <summary>
        /// 获取外切圆弧的圆弧范围
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static CX_Point GetOutCircleRage(CX_Point point)
        { 

            // Recomputes the circle through contact one, the vertex and contact two, then picks
            // start and sweep so the arc runs between the contacts through the vertex. PCenter and
            // PRadius themselves are not written here.
            float C1_X = point.PPDic.PContactOne.X;
            float C1_Y = point.PPDic.PContactOne.Y;
            float A_X = point.PPoint.X;
            float A_Y = point.PPoint.Y;
            float C2_X = point.PPDic.PContactTwo.X;
            float C2_Y = point.PPDic.PContactTwo.Y;
            double KCA = C1_X - A_X;
            double KCB = C1_Y - A_Y;
            double BB = C1_X - C2_X;
            double AA = C1_Y - C2_Y;
            double XX = (C1_X * C1_X - A_X * A_X + (C1_Y * C1_Y - A_Y * A_Y)) / 2;
            double YY = (C1_X * C1_X - C2_X * C2_X + (C1_Y * C1_Y - C2_Y * C2_Y)) / 2;
            // Determinant of the centre equations; when it is near zero (nearly collinear points)
            // nothing is written and the existing range stays, which is 0/360 right after
            // SetOutCricle.
            double ChuShu = KCB * BB - KCA * AA;
            if (Math.Abs(ChuShu) > 0.001)
            {

                double centerX = -(AA * XX - KCB * YY) / ChuShu;
                double centerY = -(KCA * YY - BB * XX) / ChuShu;
                // Radius taken as the distance from the centre to contact one.
                double DistsnceR = Math.Sqrt((C1_X - centerX) * (C1_X - centerX) + (C1_Y - centerY) * (C1_Y - centerY));//半径
                double MyarOne = (C1_Y - centerY) / DistsnceR;
                double MyarTwo = (C1_X - centerX) / DistsnceR;
                if (MyarTwo >= 0.99999)
                {
                    MyarTwo = 0.99999;
                }
                if (MyarTwo <= -0.99999)
                {
                    MyarTwo = -0.99999;
                }
                // Angle of contact one in degrees, 0..360, using the same clamped Acos and sine
                // test as for the fillet.
                double MyAngle1 = Math.Acos(MyarTwo);
                MyAngle1 = MyAngle1 / 3.14 * 180;
                if (MyarOne < 0)
                {
                    MyAngle1 = 360 - MyAngle1;

                }

                double MyarPointOne = (A_Y - centerY) / DistsnceR;
                double MyarPointTwo = (A_X - centerX) / DistsnceR;
                if (MyarPointTwo >= 0.99999)
                {
                    MyarPointTwo = 0.99999;
                }
                if (MyarPointTwo <= -0.99999)
                {
                    MyarPointTwo = -0.99999;
                }
                double MyAnglePoint = Math.Acos(MyarPointTwo);
                MyAnglePoint = MyAnglePoint / 3.14 * 180;
                if (MyarPointOne < 0)
                {
                    MyAnglePoint = 360 - MyAnglePoint;

                }
                double MyarOneTwo = (C2_Y - centerY) / DistsnceR;
                double MyarTwoTwo = (C2_X - centerX) / DistsnceR;
                if (MyarTwoTwo >= 0.99999)
                {
                    MyarTwoTwo = 0.99999;
                }
                if (MyarTwoTwo <= -0.99999)
                {
                    MyarTwoTwo = -0.99999;
                }
                double MyAngle2 = Math.Acos(MyarTwoTwo);
                MyAngle2 = MyAngle2 / 3.14 * 180;
                if (MyarOneTwo < 0)
                {
                    MyAngle2 = 360 - MyAngle2;

                }
                // h is the sweep from contact one to contact two in the direction of increasing
                // angle, l the sweep from contact one to the vertex, and n records whether the
                // vertex lies within h.
                double h, l, n;
                if (MyAngle1 < MyAngle2)
                {
                    h = MyAngle2 - MyAngle1;
                }
                else
                {
                    h = (MyAngle2 - MyAngle1 + 360);

                }
                if (MyAngle1 < MyAnglePoint)
                {
                    l = (MyAnglePoint - MyAngle1);
                }
                else
                {
                    l = (MyAnglePoint - MyAngle1 + 360);

                }
                if (h > l)
                {
                    n = 1;
                }
                else
                {
                    n = 0;

                }
                // Example: contacts (-1,0) and (1,0) with vertex (0,1) give angles of about 180,
                // about 0 and 90, so h ≈ 180 and l = 270, n = 0, and the arc starts at about 0
                // with a sweep of about 180, passing 90.
                if (n == 1)
                {

                    if (MyAngle2 > MyAngle1)
                    {
                        point.PPDic.PCoorRageOne = (float)MyAngle1;


                        point.PPDic.PCoorRageTwo = (float)(MyAngle2 - MyAngle1);
                    }
                    else
                    {
                        point.PPDic.PCoorRageOne = (float)MyAngle1;


                        point.PPDic.PCoorRageTwo = (float)(MyAngle2 - MyAngle1 + 360);
                    }
                }
                else
                {
                    if (MyAngle1 > MyAngle2)
                    {
                        point.PPDic.PCoorRageOne = (float)MyAngle2;

                     
                        point.PPDic.PCoorRageTwo = (float)(MyAngle1 - MyAngle2);
                    }else
                    {
                        point.PPDic.PCoorRageOne = (float)MyAngle2;


                        point.PPDic.PCoorRageTwo = (float)(MyAngle1 - MyAngle2+360);
                    }

                }

            }

            return point;
        }


    }
    /// <summary>
    /// Must be serializable too, because CX_Point holds an instance of it.
    /// </summary>
    [Serializable]
    class PPDic
    {
        /// <summary>
        /// Circle centre; the move helpers shift it for every arc type.
        /// </summary>
        public PointF PCenter = new PointF();

        /// <summary>
        /// For InScribe this and PContactTwo are the tangent points on the two edges; for OutScribe
        /// they are copies of the previous and next vertex positions.
        /// </summary>
        public PointF PContactOne = new PointF();

        public PointF PContactTwo = new PointF();
        /// <summary>
        /// Set from the requested radius for InScribe and from the circumradius for OutScribe.
        /// </summary>
        public float PRadius { get; set; }
        /// <summary>
        /// Start angle of the arc in degrees, 0..360, measured around PCenter.
        /// </summary>
        public float PCoorRageOne { get; set; }
        /// <summary>
        /// Sweep in degrees from the start angle in the direction of increasing angle; 360 means a
        /// full circle.
        /// </summary>
        public float PCoorRageTwo { get; set; }


    }
}
