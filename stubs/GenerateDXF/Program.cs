// Stand-in for GenerateDXF (BOM to DXF drawing export, not in the repository): reads bom.xml as a SceneBOM and
// writes the outline of every board (an object with a length and a width) as an ASCII DXF file into the folder.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Serialization;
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
            SceneBOM sceneBom;
            using (FileStream fs = File.OpenRead(bom))
            {
                sceneBom = (SceneBOM)new XmlSerializer(typeof(SceneBOM)).Deserialize(fs);
            }
            Directory.CreateDirectory(outPath);
            int index = 1;
            foreach (ComposeGroup compose in sceneBom.ComposeGroupList ?? new List<ComposeGroup>())
            {
                foreach (SingleGroup single in compose.SingleGroupList ?? new List<SingleGroup>())
                {
                    foreach (OObject obj in single.ObjectList ?? new List<OObject>())
                    {
                        double length, width;
                        if (!TryGetVar(obj, "Length", out length) || !TryGetVar(obj, "Width", out width) || length <= 0 || width <= 0)
                        {
                            continue;
                        }
                        string name = index + "_" + (obj.Name ?? "");
                        foreach (char c in Path.GetInvalidFileNameChars())
                        {
                            name = name.Replace(c, '_');
                        }
                        File.WriteAllText(Path.Combine(outPath, name + ".dxf"), Rectangle(length, width), Encoding.ASCII);
                        index++;
                    }
                }
            }
        }

        private static bool TryGetVar(OObject obj, string nickName, out double value)
        {
            value = 0;
            Var var = obj.VarList?.Find(m => m.NickName == nickName);
            return var != null && double.TryParse(var.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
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
