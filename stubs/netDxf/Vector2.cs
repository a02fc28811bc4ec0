// Stand-in for netDxf (not on the package feed): a 2D vector as netDxf.Vector2.
namespace netDxf
{
    public struct Vector2
    {
        public double X { get; set; }
        public double Y { get; set; }
        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
