// Stand-in for netDxf (not on the package feed): loads an ASCII DXF file and keeps the entities of its ENTITIES
// section that Edit_Widget reads: LWPOLYLINE, LINE, ARC, CIRCLE and POINT.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using netDxf.Entities;

namespace netDxf
{
    public class DxfDocument
    {
        private readonly List<LwPolyline> lwPolylines = new List<LwPolyline>();
        private readonly List<Line> lines = new List<Line>();
        private readonly List<Arc> arcs = new List<Arc>();
        private readonly List<Circle> circles = new List<Circle>();
        private readonly List<Point> points = new List<Point>();

        public IEnumerable<LwPolyline> LwPolylines { get { return lwPolylines; } }
        public IEnumerable<Line> Lines { get { return lines; } }
        public IEnumerable<Arc> Arcs { get { return arcs; } }
        public IEnumerable<Circle> Circles { get { return circles; } }
        public IEnumerable<Point> Points { get { return points; } }

        /// <summary>
        /// Reads ASCII text only: a binary DXF makes int.Parse throw, whereas netDxf also reads
        /// binary files.
        /// </summary>
        public static DxfDocument Load(string file)
        {
            string[] text = File.ReadAllLines(file);
            DxfDocument doc = new DxfDocument();
            // group code / value pairs
            List<KeyValuePair<int, string>> pairs = new List<KeyValuePair<int, string>>();
            for (int i = 0; i + 1 < text.Length; i += 2)
            {
                pairs.Add(new KeyValuePair<int, string>(int.Parse(text[i].Trim(), CultureInfo.InvariantCulture), text[i + 1].Trim()));
            }
            bool inEntities = false;
            for (int i = 0; i < pairs.Count; i++)
            {
                if (pairs[i].Key != 0) continue;
                string name = pairs[i].Value;
                if (name == "SECTION" && i + 1 < pairs.Count)
                {
                    inEntities = pairs[i + 1].Key == 2 && pairs[i + 1].Value == "ENTITIES";
                    continue;
                }
                if (name == "ENDSEC")
                {
                    inEntities = false;
                    continue;
                }
                if (!inEntities) continue;
                // the entity's codes run up to the next code 0
                int end = i + 1;
                while (end < pairs.Count && pairs[end].Key != 0) end++;
                List<KeyValuePair<int, string>> codes = pairs.GetRange(i + 1, end - i - 1);
                switch (name)
                {
                    case "LWPOLYLINE":
                        doc.lwPolylines.Add(ReadLwPolyline(codes));
                        break;
                    case "LINE":
                        doc.lines.Add(new Line { StartPoint = ReadVector3(codes, 10), EndPoint = ReadVector3(codes, 11) });
                        break;
                    case "ARC":
                        doc.arcs.Add(new Arc { Center = ReadVector3(codes, 10), Radius = ReadDouble(codes, 40), StartAngle = ReadDouble(codes, 50), EndAngle = ReadDouble(codes, 51) });
                        break;
                    case "CIRCLE":
                        doc.circles.Add(new Circle { Center = ReadVector3(codes, 10), Radius = ReadDouble(codes, 40) });
                        break;
                    case "POINT":
                        doc.points.Add(new Point { Position = ReadVector3(codes, 10) });
                        break;
                }
                i = end - 1;
            }
            return doc;
        }

        /// <summary>
        /// Codes 38 (elevation) and 210 (normal) are skipped, whereas netDxf keeps them as
        /// Elevation and Normal.
        /// </summary>
        private static LwPolyline ReadLwPolyline(List<KeyValuePair<int, string>> codes)
        {
            LwPolyline poly = new LwPolyline();
            LwPolylineVertex vertex = null;
            foreach (var c in codes)
            {
                switch (c.Key)
                {
                    case 70:
                        poly.IsClosed = (int.Parse(c.Value, CultureInfo.InvariantCulture) & 1) == 1;
                        break;
                    case 10:// a new vertex starts with its X
                        vertex = new LwPolylineVertex { Position = new Vector2(ToDouble(c.Value), 0) };
                        poly.Vertexes.Add(vertex);
                        break;
                    case 20:
                        if (vertex != null) vertex.Position = new Vector2(vertex.Position.X, ToDouble(c.Value));
                        break;
                    case 42:
                        if (vertex != null) vertex.Bulge = ToDouble(c.Value);
                        break;
                }
            }
            return poly;
        }

        private static Vector3 ReadVector3(List<KeyValuePair<int, string>> codes, int xCode)
        {
            return new Vector3(ReadDouble(codes, xCode), ReadDouble(codes, xCode + 10), ReadDouble(codes, xCode + 20));
        }

        private static double ReadDouble(List<KeyValuePair<int, string>> codes, int code)
        {
            foreach (var c in codes)
            {
                if (c.Key == code) return ToDouble(c.Value);
            }
            return 0;
        }

        private static double ToDouble(string value)
        {
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
