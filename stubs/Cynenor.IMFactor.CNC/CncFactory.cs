// Stand-in for Cynenor.IMFactor.CNC (CNC program export, not in the repository): a plain stand-in that reads bom.xml
// as a SceneBOM and writes, for every board (an object with a length and a width), one .nc file cutting its outline.
// The machine settings and the cloud account the original used with the token are not reached.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using ReportDataModel.DocumentStructModel;

namespace Cynenor.IMFactor.CNC
{
    public class CncFactory
    {
        /// <summary>
        /// 导出加工文件到 savedir: 序号_名称.nc
        /// </summary>
        public static void OutPutCncToken(string path, string token, string savedir)
        {
            SceneBOM sceneBom;
            using (FileStream fs = File.OpenRead(path))
            {
                sceneBom = (SceneBOM)new XmlSerializer(typeof(SceneBOM)).Deserialize(fs);
            }
            Directory.CreateDirectory(savedir);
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
                        File.WriteAllText(Path.Combine(savedir, name + ".nc"), Outline(length, width), Encoding.ASCII);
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
        /// 沿板件外形切割一周
        /// </summary>
        private static string Outline(double length, double width)
        {
            string l = length.ToString(CultureInfo.InvariantCulture);
            string w = width.ToString(CultureInfo.InvariantCulture);
            StringBuilder sb = new StringBuilder();
            sb.Append("G21 G90\n");
            sb.Append("G0 Z20\nG0 X0 Y0\nG1 Z-1 F1000\n");
            sb.Append("G1 X").Append(l).Append(" Y0\n");
            sb.Append("G1 X").Append(l).Append(" Y").Append(w).Append('\n');
            sb.Append("G1 X0 Y").Append(w).Append('\n');
            sb.Append("G1 X0 Y0\nG0 Z20\nM30\n");
            return sb.ToString();
        }
    }
}
