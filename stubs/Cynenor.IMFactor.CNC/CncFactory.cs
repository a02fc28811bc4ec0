// Stand-in for Cynenor.IMFactor.CNC (CNC program export, not in the repository): a plain stand-in that reads bom.xml
// as a SceneBOM and writes, for every board (an object with a length and a width), one .nc file cutting its outline.
// The machine settings and the cloud account the original used with the token are not reached.
using System.Globalization;
using System.Text;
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
            BoardFiles.Write(path, savedir, ".nc", Outline);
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
