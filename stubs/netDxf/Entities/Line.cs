// Stand-in for netDxf (not on the package feed): a LINE entity (codes 10/20/30 start, 11/21/31 end).
namespace netDxf.Entities
{
    public class Line
    {
        public Vector3 StartPoint { get; set; }
        public Vector3 EndPoint { get; set; }
    }
}
