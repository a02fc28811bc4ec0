// Stand-in for ReportDataModel (the BOM document model of bom.xml, not in the repository): the boards of a bom.xml,
// as the export stand-ins (GenerateDXF, Cynenor.IMFactor.CNC) write them, one file each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ReportDataModel.DocumentStructModel
{
    public static class BoardFiles
    {
        /// <summary>
        /// 每块板件 (有长和宽的对象) 写一个文件到 folder: 序号_名称.ext, 内容由长和宽生成
        /// </summary>
        public static void Write(string bom, string folder, string ext, Func<double, double, string> content)
        {
            SceneBOM sceneBom;
            using (FileStream fs = File.OpenRead(bom))
            {
                sceneBom = (SceneBOM)new XmlSerializer(typeof(SceneBOM)).Deserialize(fs);
            }
            Directory.CreateDirectory(folder);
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
                        File.WriteAllText(Path.Combine(folder, name + ext), content(length, width), Encoding.ASCII);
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
    }
}
