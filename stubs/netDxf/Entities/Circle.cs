// Stand-in for netDxf (not on the package feed): a CIRCLE entity (codes 10/20/30 centre, 40 radius).
namespace netDxf.Entities
{
    public class Circle
    {
        public Vector3 Center { get; set; }
        public double Radius { get; set; }
    }
}
