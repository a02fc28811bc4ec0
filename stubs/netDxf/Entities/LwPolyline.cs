// Stand-in for netDxf (not on the package feed): a LWPOLYLINE entity (codes 10/20 vertex, 42 bulge, 70 bit 1 closed).
using System.Collections.Generic;

namespace netDxf.Entities
{
    public class LwPolyline
    {
        public List<LwPolylineVertex> Vertexes { get; } = new List<LwPolylineVertex>();
        public bool IsClosed { get; set; }
    }
}
