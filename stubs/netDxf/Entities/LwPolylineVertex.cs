// Stand-in for netDxf (not on the package feed): a vertex of a LWPOLYLINE with the bulge of the segment it starts.
namespace netDxf.Entities
{
    public class LwPolylineVertex
    {
        public Vector2 Position { get; set; }
        public double Bulge { get; set; }
    }
}
