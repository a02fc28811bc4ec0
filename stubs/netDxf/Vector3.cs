// Stand-in for netDxf (not on the package feed): a 3D vector as netDxf.Vector3.
namespace netDxf
{
    public struct Vector3
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
