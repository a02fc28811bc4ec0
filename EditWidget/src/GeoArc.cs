using System;

namespace CalArc.Geometry
{
    /// <summary>
    /// 由起点、终点和凸度（DXF bulge：圆心角四分之一的正切，正值为逆时针）确定的圆弧
    /// </summary>
    public class GeoArc
    {
        public Vertex StartVertex { get; private set; }
        public Vertex EndVertex { get; private set; }
        public double Bulge { get; private set; }
        /// <summary>
        /// 圆弧的中点（弧上距两端相等的点）
        /// </summary>
        public Vertex MiddleVertex { get; private set; }
        public GeoArc(Vertex start, Vertex end, double bulge)
        {
            StartVertex = start;
            EndVertex = end;
            Bulge = bulge;
            //弦中点沿弦的右法线偏移拱高 bulge*弦长/2
            double dx = end.X - start.X;
            double dy = end.Y - start.Y;
            MiddleVertex = new Vertex((start.X + end.X) / 2 + bulge / 2 * dy, (start.Y + end.Y) / 2 - bulge / 2 * dx, (start.Z + end.Z) / 2);
        }
    }
}
