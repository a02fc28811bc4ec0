/*
 * Reads the lightweight polylines of a DXF drawing into point outlines and turns them into
 * delimited strings. DisposeDXF makes one list of MyVector2 per polyline and adds one extra point,
 * tagged "A", after each vertex that has a bulge. Generated_String uses TestIn to pick the outline
 * that contains the others as the backing shape and writes the rest as holes. Generated_HoleString
 * writes every outline as a hole. GetStr formats the points, and the ConvertVector overloads
 * narrow netDxf doubles to System.Drawing floats for the CalTool helpers.
 */
using CalArc.Geometry;
using netDxf;
using netDxf.Entities;
using ScenseBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace EditWidget
{
    /// <summary>
    /// Holds no state, so each public call loads the file at path again.
    /// </summary>
    public class DXFFile
    {
        /// <summary>
        /// 解析DXF
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public List<List<MyVector2>> DisposeDXF(string path)
        {
            List<List<MyVector2>> returndatas = new List<List<MyVector2>>();
            DxfDocument doc = DxfDocument.Load(path);
            int arc2sCount = doc.Arcs.Count();     //圆弧数量
            int circlesCount = doc.Circles.Count();   //圆数量
            int linesCount = doc.Lines.Count();       //直线数量
            int pointsCount = doc.Points.Count();
            int lwpolylineCount = doc.LwPolylines.Count();
            if (lwpolylineCount > 0)
            {
                // Only lightweight polylines produce outlines: one list per polyline, in the order
                // the document enumerates them.
                foreach (var item in doc.LwPolylines)
                {
                    List<MyVector2> tempdatas = new List<MyVector2>();
                    var vertices = item.Vertexes;
                    for (int i = 0; i < vertices.Count; i++)
                    {
                        MyVector2 vector = new MyVector2();
                        vector.vector = vertices[i].Position;
                        tempdatas.Add(vector);
                        var Bulge = vertices[i].Bulge;
                        // A nonzero bulge marks the segment from this vertex to the next as an
                        // arc, and only then is an extra point added. Straight segments add just
                        // the vertex.
                        if (Math.Abs(Bulge) > 0)
                        {
                            var thispt = vertices[i].Position;
                            // The modulo wraps the last vertex back to vertex 0, so a bulge on the
                            // last vertex is read as the arc that closes the outline.
                            var nextpt = vertices[(i + 1) % vertices.Count].Position;
                            var cp = new Vertex(thispt.X, thispt.Y, 0);
                            var ep = new Vertex(nextpt.X, nextpt.Y, 0);
                            var GeoArc = new GeoArc(cp, ep, Bulge);
                            var p1 = new PointF(Convert.ToSingle(thispt.X), Convert.ToSingle(thispt.Y));
                            var p2 = new PointF(Convert.ToSingle(nextpt.X), Convert.ToSingle(nextpt.Y));

                            // Arctangent of the bulge, in degrees. For example, a bulge of 1 gives
                            // 45 degrees.
                            var angle = Math.Atan(Bulge) * 180 / Math.PI;

                            //绕心旋转矩阵
                            Matrix matrix = new Matrix();
                            // The chord vector p1→p2 is moved to the origin, rotated by minus that
                            // angle and shifted back, so p2 becomes a point on a line through p1
                            // that is tilted away from the chord.
                            matrix.Rotate(Convert.ToSingle(-angle));
                            var p3 = new PointF(p2.X - p1.X, p2.Y - p1.Y);
                            var p4 = new PointF[] { p3 };
                            matrix.TransformPoints(p4);

                            p3 = p4[0];
                            p2.X = p3.X + p1.X;
                            p2.Y = p3.Y + p1.Y;


                            // GeoArc is built from the same two end points and bulge, so its
                            // middle vertex lies on this arc.
                            var MiddlePt = new PointF(Convert.ToSingle(GeoArc.MiddleVertex.X), Convert.ToSingle(GeoArc.MiddleVertex.Y));

                            //线段中点（取旋转前的终点）
                            var MidPt = CalTool.GetPointCenter(p1, ConvertVector(nextpt));
                            //过两端点的直线与过圆心和线段中点的交点
                            PointH crosspt1 = new PointH();
                            #region 圆弧转线【修】
                            // The extra point is where the tilted line from p1 crosses the line
                            // from the arc's middle point to the chord midpoint, which uses the
                            // unrotated end point. If CalTool reports no crossing, this vertex
                            // gets no extra point.
                            bool isCross1 = CalTool.Get2LineCrossPt(p1, p2, MiddlePt, MidPt, true, ref crosspt1);
                            if (isCross1)
                            {
                                MyVector2 myvector = new MyVector2();
                                // The point tagged "A" goes right after its vertex, so the list
                                // runs vertex, arc point, next vertex.
                                myvector.Type = "A";
                                myvector.vector = new Vector2(crosspt1.X, crosspt1.Y);
                                tempdatas.Add(myvector);
                            }
                            #endregion
                        }
                    }
                    returndatas.Add(tempdatas);
                }
            }

            // Empty when the file has no lightweight polylines.
            return returndatas;
        }
        /// <summary>
        /// 生成字符串
        /// </summary>
        /// <returns></returns>
        public string Generated_String(string path)
        {
            List<List<MyVector2>> listPT = DisposeDXF(path);
            List<MyVector2> mainPT = null;
            List<List<MyVector2>> holePT = null;
            // mainPT starts as the first outline. It is replaced whenever TestIn finds a later
            // outline that contains every point of the current one. Pairs where neither contains
            // the other give null and are skipped.
            if (listPT.Count == 1)
            {
                mainPT = listPT[0];
            }
            else if (listPT.Count > 1)
            {
                mainPT = listPT[0];
                foreach (var item in listPT)
                {
                    var result = TestIn(mainPT, item);
                    if (result == null || result == mainPT)
                    {
                        continue;
                    }
                    else
                    {
                        mainPT = result;
                    }
                }
            }

            // Holes are all the other outlines, compared by reference, including any that do not
            // lie inside mainPT.
            holePT = listPT.FindAll(x => x != mainPT);
            if (mainPT == null)
            {
                return "";
            }
            string str = "";
            if (mainPT != null)
            {
                //背板
                str = "$shape=" + GetStr(mainPT, ";");
                // Removes the separator that GetStr leaves after the last point.
                str = str.Trim(';');
                //孔
                string holestr = "";
                if (holePT.Count > 0)
                {
                    holestr += "&holes=";
                    foreach (var item in holePT)
                    {
                        //第一个0代表方孔
                        string st = "0;";
                        st += GetStr(item, ";");
                        holestr += st;
                        // Strips this hole's trailing separator before the "!" that divides holes.
                        // For example, two one-point holes end up as
                        // "&holes=0;10,20,0,,,!0;30,40,0,,," after the trim that follows.
                        holestr = holestr.Trim(';');

                        holestr += "!";
                    }
                    holestr = holestr.Trim('!');
                    holestr = holestr.Trim(';');
                }

                // The fixed class, size and object-name prefix comes first, then the shape with
                // its own "$shape=" key, then the hole list.
                str = "classname=dbar$size=764,5,2040&objectname=背板" + str + holestr;
            }

            return str;
        }
        /// <summary>
        /// Serialises holes the same way as Generated_String, but over every outline, with no
        /// "&amp;holes=" key and no backing shape. Returns an empty string when there are no
        /// polylines.
        /// </summary>
        public string Generated_HoleString(string path)
        {
            List<List<MyVector2>> listPT = DisposeDXF(path);
            var holePT = listPT;
            //孔
            string holestr = "";
            if (holePT.Count > 0)
            {
                holestr += "";
                foreach (var item in holePT)
                {
                    //第一个0代表方孔
                    string st = "0;";
                    st += GetStr(item, ";");
                    holestr += st;
                    holestr = holestr.Trim(';');

                    holestr += "!";
                }
                holestr = holestr.Trim('!');
                holestr = holestr.Trim(';');
            }

            return holestr;
        }

        /// <summary>
        /// 将轮廓点转成字符串
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="sp"></param>
        /// <returns></returns>
        public string GetStr(List<MyVector2> pts, string sp)
        {
            string st = "";
            foreach (var item in pts)
            {
                //1.坐标格式： $shape=0 : XY 坐标 , 1 : 圆弧(R) 半径（R = ）。
                string str = "" + item.vector.X.ToString() + "," + item.vector.Y.ToString() + "," + item.R.ToString() + ",,," + item.Type + "" + sp + "";
                st += str;
            }
            return st;

        }

        /// <summary>
        /// 测试2个区域是否存在重叠
        /// </summary>
        /// <returns></returns>
        public List<MyVector2> TestIn(List<MyVector2> test1, List<MyVector2> text2)
        {
            // The same list instance counts as containing itself.
            if (test1 == text2) return text2;
            //点转换
            var pt1 = ConvertVector(test1);
            var p1 = CalTool.GetPointsRegion(CalTool.PointFToPointH(pt1));
            var pt2 = ConvertVector(text2);
            var p2 = CalTool.GetPointsRegion(CalTool.PointFToPointH(pt2));
            //text2是否在mytest里面
            bool text2in = true;
            // Only vertices are tested against the other outline's region, not edges. An empty
            // outline passes this loop and counts as inside.
            foreach (var item in pt2)
            {
                if (!p1.IsVisible(item))//不在
                {
                    text2in = false;
                    break;
                }
            }
            //如果不在，再对调一下
            if (!text2in)
            {
                // The reverse check: the method returns whichever outline contains the other, or
                // null when neither does.
                text2in = true;
                foreach (var item in pt1)
                {
                    if (!p2.IsVisible(item))//不在
                    {
                        text2in = false;
                        break;
                    }
                }
                if (!text2in)
                {
                    return null;
                }
                else return text2;

            }
            return test1;
        }
        /// <summary>
        /// 求最近的2条边交点
        /// </summary>
        /// <returns></returns>
        public Vector2 GetCrossPT(List<LwPolylineVertex> vertices, LwPolylineVertex vertex)
        {
            // Intersects the edge that ends at vertex with the edge that starts at the vertex
            // after it, wrapping indices around the outline. With four vertices, index 3 uses
            // edges v2–v3 and v0–v1, and index 2 uses v1–v2 and v3–v0.
            int count1 = vertices.Count - 1;
            // The branches below need vertex to be found in the list and the list to have at least
            // two entries.
            int index = vertices.FindIndex(x => x == vertex);

            //当前点上一个点
            PointF Pt1, Pt2;
            if (index == 0)
            {
                Pt1 = ConvertVector(vertices[count1].Position);
                Pt2 = ConvertVector(vertices[0].Position);
            }
            else
            {
                Pt1 = ConvertVector(vertices[index - 1].Position);
                Pt2 = ConvertVector(vertices[index].Position);
            }
            PointF Pt3, Pt4;
            //当前点下一个点
            if (count1 == index)
            {
                Pt3 = ConvertVector(vertices[0].Position);
                Pt4 = ConvertVector(vertices[1].Position);
            }
            else if (count1 == index + 1)
            {
                Pt3 = ConvertVector(vertices[index + 1].Position);
                Pt4 = ConvertVector(vertices[0].Position);
            }
            else
            {
                Pt3 = ConvertVector(vertices[index + 1].Position);
                Pt4 = ConvertVector(vertices[index + 2].Position);
            }

            PointH crosspt = new PointH();
            Vector2 resultV = new Vector2();
            bool isCross = CalTool.Get2LineCrossPt(Pt1, Pt2, Pt3, Pt4, true, ref crosspt);
            // When CalTool reports no crossing, the result stays the default zero vector.
            if (isCross)
            {
                resultV.X = crosspt.X;
                resultV.Y = crosspt.Y;
            }
            return resultV;
        }

        /// <summary>
        /// dxf点转winpoint
        /// </summary>
        /// <param name="pts"></param>
        /// <returns></returns>
        public List<PointF> ConvertVector(List<MyVector2> pts)
        {
            List<PointF> newpts = new List<PointF>();
            foreach (var item in pts)
            {
                newpts.Add(ConvertVector(item.vector));
            }
            return newpts;
        }

        /// <summary>
        /// Each coordinate is narrowed from double to float, so any precision beyond float is lost.
        /// </summary>
        public PointF ConvertVector(Vector2 vector)
        {
            var p1 = new PointF();
            p1.X = Convert.ToSingle(vector.X);
            p1.Y = Convert.ToSingle(vector.Y);
            return p1;
        }
    }
    /// <summary>
    /// One output point: its position, a radius and a type tag that GetStr writes out.
    /// </summary>
    public class MyVector2
    {
        public Vector2 vector { get; set; }
        /// <summary>
        /// Nothing in this class assigns R, so points built by DisposeDXF keep 0 and GetStr writes
        /// 0 in the radius field.
        /// </summary>
        public double R = 0;//半径 
        /// <summary>
        /// Empty for polyline vertices and "A" for the points DisposeDXF inserts after bulged
        /// vertices.
        /// </summary>
        public string Type = "";
    }
}
