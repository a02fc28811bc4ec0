/*
 * Turns a semicolon-separated point string into Position objects and computes the signed area of
 * the polygon they outline. Each point is comma-separated X,Y, optionally followed by arc data: a
 * radius and an A value, or a radius, a centre X, a centre Y and an optional ArcCW value. The list
 * GetOriginalPoint returns can go straight to Get_Pline_Area, which reads only X and Y.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LabelDesign.Helper
{
    public class Position
    {
        double x;
        double y;
        double r;
        string a;
        double cx;
        double cy;
        double cr;
        string arccw;
        bool isbreakpoint;
        bool iscollinearpoint;
        public double X { get { return x; } set { x = value; } }
        public double Y { get { return y; } set { y = value; } }
        public double R { get { return r; } set { r = value; } }
        public string A { get { return a; } set { a = value; } }
        public double CX { get { return cx; } set { cx = value; } }
        public double CY { get { return cy; } set { cy = value; } }
        public double CR { get { return cr; } set { cr = value; } }
        public string ArcCW { get { return arccw; } set { arccw = value; } }
        public bool IsBreakPoint { get { return isbreakpoint; } set { isbreakpoint = value; } }
        public bool IsCollinearPoint { get { return iscollinearpoint; } set { iscollinearpoint = value; } }
        /// <summary>
        /// A and ArcCW start as null and the coordinates as 0; only points with arc data overwrite
        /// them.
        /// </summary>
        public Position()
        {
            this.R = 0;
            this.IsBreakPoint = false;
            this.IsCollinearPoint = false;
        }
    }

    public class Arc
    {
        /// <summary>
        /// Sums one trapezoid per edge, (y1 + y2) * (x2 - x1) / 2, which gives a signed area. For
        /// (0,0),(1,0),(1,1),(0,1), only the edge (1,1)-&gt;(0,1) adds a nonzero term, -1, so the
        /// result is -1; the reverse order gives +1.
        /// </summary>
        public static double Get_Pline_Area(List<Position> pt_arrayi)
        {
            double area = 0.0;
            try
            {
                // Fewer than three points cannot enclose an area, so 0 is returned without
                // looping.
                if (pt_arrayi.Count < 3) { return 0; }
                double yi = pt_arrayi[0].Y;
                double xi = pt_arrayi[0].X;
                double y1, x1;
                for (var i = 1; i < pt_arrayi.Count; i++)
                {
                    x1 = pt_arrayi[i].X;
                    y1 = pt_arrayi[i].Y;
                    area += (yi + y1) * (x1 - xi) / 2;
                    xi = x1;
                    yi = y1;
                }
                // Closes the ring from the last point back to the first, so the list need not
                // repeat its first point; if it does, this term is 0.
                x1 = pt_arrayi[0].X;
                y1 = pt_arrayi[0].Y;
                area += (yi + y1) * (x1 - xi) / 2;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return area;

        }

        public static List<Position> GetOriginalPoint(string shapeData)
        {
            List<Position> pts = new List<Position>();
            try
            {
                string[] pps = shapeData.Split(';');
                int n = 0;
                foreach (string s in pps)
                {
                    // n advances once per loop, so pps[n] is the same string as s.
                    string[] ss = pps[n].Split(',');
                    Position p = new Position();
                    p.X = Convert.ToDouble(ss[0]);
                    p.Y = Convert.ToDouble(ss[1]);
                    // The test looks for A anywhere in the piece, and this branch needs at least
                    // four fields, or ss[3] throws IndexOutOfRangeException.
                    if (s.Contains("A"))
                    {
                        // A negative radius is clamped to 0, so "5,6,-2,A1" gives R = 0 and A =
                        // "A1".
                        p.R = Convert.ToDouble(ss[2]) < 0 ? 0 : Convert.ToDouble(ss[2]);
                        p.A = ss[3];
                    }
                    else
                    {
                        // Without A, arc data is read only when there are at least five fields;
                        // with three or four fields R stays 0. For "1,2,3,4,5", R = 3, CX = 4, CY
                        // = 5 and ArcCW = null.
                        if (ss.Length > 4)
                        {
                            p.R = Convert.ToDouble(ss[2]) < 0 ? 0 : Convert.ToDouble(ss[2]);
                            p.CX = Convert.ToDouble(ss[3]);
                            p.CY = Convert.ToDouble(ss[4]);
                            p.ArcCW = ss.Length > 5 ? ss[5] : null;
                        }
                    }
                    pts.Add(p);
                    n += 1;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return pts;
        }
    }
}
