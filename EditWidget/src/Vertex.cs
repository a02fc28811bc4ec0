namespace CalArc.Geometry
{
    /// <summary>
    /// 几何顶点
    /// </summary>
    public class Vertex
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public Vertex(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
