// Stand-in for netDxf (not on the package feed): a POINT entity (codes 10/20/30).
namespace netDxf.Entities
{
    public class Point
    {
        public Vector3 Position { get; set; }
    }
}
