/*
 * Bridges to two external libraries. BomToExcel sends a BOM file and output path to the BomExcel
 * export, along with MLSetting.xml from the application's CNC\Config folder. BomToDxf hands the
 * BOM and output path to GenerateDXF's Program.generateDXF.
 */
using System;
using BomExcelDLL;
using GenerateDXF;

namespace BririVik
{
    /// <summary>
    /// BomExcel
    /// </summary>
    public static class BomExcelDLLHelper
    {
        /// <summary>
        /// app.exe的路径目录
        /// </summary>
        private static readonly string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        /// <summary>
        /// 导出排版零版单数据到excel文件
        /// </summary>
        public static void BomToExcel(string bomfile, string outpath)
        {
            // The settings path is built from the application base directory, so the export reads
            // the same MLSetting.xml whatever the current working directory is.
            string mlsettingfile = AppPtah + @"\CNC\Config\MLSetting.xml";
            BomExcel.ToBomExcelCynenor(bomfile, outpath, mlsettingfile);
        }

        public static void BomToDxf(string bom, string outPath)
        {
            Program.generateDXF(bom,outPath);
        }

    }
}
