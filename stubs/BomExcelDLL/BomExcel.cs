// Stand-in for BomExcelDLL (BOM to Excel export, not in the repository): reads bom.xml as a SceneBOM and writes
// one row per object into an .xls sheet with NPOI. The column layout file MLSetting.xml of the original is not read.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ReportDataModel.DocumentStructModel;

namespace BomExcelDLL
{
    /// <summary>
    /// 物料清单导出到Excel
    /// </summary>
    public class BomExcel
    {
        private static readonly string[] Titles = { "柜体", "单组", "名称", "类型", "长", "宽", "厚", "颜色", "基材", "数量", "单位" };

        public static void ToBomExcelCynenor(string bomfile, string outpath, string mlsettingfile)
        {
            SceneBOM bom;
            using (FileStream fs = File.OpenRead(bomfile))
            {
                bom = (SceneBOM)new XmlSerializer(typeof(SceneBOM)).Deserialize(fs);
            }
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("物料清单");
            IRow row = sheet.CreateRow(0);
            for (int i = 0; i < Titles.Length; i++)
            {
                row.CreateCell(i).SetCellValue(Titles[i]);
            }
            int rowIndex = 1;
            foreach (ComposeGroup compose in bom.ComposeGroupList ?? new List<ComposeGroup>())
            {
                foreach (SingleGroup single in compose.SingleGroupList ?? new List<SingleGroup>())
                {
                    foreach (OObject obj in single.ObjectList ?? new List<OObject>())
                    {
                        string[] values = { compose.Name, single.Name, obj.Name, obj.ObjType, GetVar(obj, "Length"), GetVar(obj, "Width"),
                            GetVar(obj, "Thickness"), obj.Material?.ColorName, obj.Material?.BaseName, obj.Count, obj.UnitName };
                        row = sheet.CreateRow(rowIndex++);
                        for (int i = 0; i < values.Length; i++)
                        {
                            row.CreateCell(i).SetCellValue(values[i] ?? "");
                        }
                    }
                }
            }
            using (FileStream fs = new FileStream(outpath, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }

        private static string GetVar(OObject obj, string nickName)
        {
            Var var = obj.VarList?.Find(m => m.NickName == nickName);
            return var?.Value;
        }
    }
}
