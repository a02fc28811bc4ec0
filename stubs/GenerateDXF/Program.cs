// Stand-in for GenerateDXF (BOM to DXF drawing export, not in the repository): reads bom.xml as a SceneBOM and
// writes the outline of every board (an object with a length and a width) as an ASCII DXF file into the folder.
using System.Globalization;
using System.Text;
using ReportDataModel.DocumentStructModel;

namespace GenerateDXF
{
    public class Program
    {
        /// <summary>
        /// 每块板件生成一个 dxf 文件: 序号_名称.dxf
        /// </summary>
        public static void generateDXF(string bom, string outPath)
        {
            BoardFiles.Write(bom, outPath, ".dxf", Rectangle);
        }

        /// <summary>
        /// 一个闭合的 LWPOLYLINE 矩形, 左下角在原点
        /// </summary>
        private static string Rectangle(double length, double width)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("0\nSECTION\n2\nENTITIES\n0\nLWPOLYLINE\n8\n0\n90\n4\n70\n1\n");
            double[,] points = { { 0, 0 }, { length, 0 }, { length, width }, { 0, width } };
            for (int i = 0; i < 4; i++)
            {
                sb.Append("10\n").Append(points[i, 0].ToString(CultureInfo.InvariantCulture)).Append('\n');
                sb.Append("20\n").Append(points[i, 1].ToString(CultureInfo.InvariantCulture)).Append('\n');
            }
            sb.Append("0\nENDSEC\n0\nEOF\n");
            return sb.ToString();
        }
    }
}
