// Stand-in for netDxf (not on the package feed): an ARC entity (codes 10/20/30 centre, 40 radius, 50/51 angles in degrees).
namespace netDxf.Entities
{
    public class Arc
    {
        public Vector3 Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
    }
}
