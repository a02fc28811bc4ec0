/*
 * Wraps native routines in cutplan.dll. Each public Get_ method allocates a large StringBuilder as
 * the output buffer, calls the matching extern function, and copies the buffer into resDT only
 * when the native call reports success. On failure resDT stays empty, so callers must check the
 * returned flag. DisPostKaiLiaoYouHua instead launches an executable from the autocut folder under
 * the application base through a shell helper.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace JallaNex
{
    public class Import_Patch
    {
        public static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        public bool Get_PatchCxbPro(string xmlfile, out string resDT)
        {
            resDT = "";
            // The marshaller hands the native side a buffer sized from the builder's capacity,
            // here 1,000,000 characters, and copies its contents back after the call.
            StringBuilder outStr = new StringBuilder(1000000);
            // CutLimits is always false for this import. This entry point is declared against
            // cutplan.dll by bare name, so it resolves through the normal DLL search path, not the
            // autocut subfolder the other two use.
            bool rtn = PatchCxbPro(xmlfile, outStr, false);
            if (rtn) resDT = outStr.ToString();
            return rtn;
        }

        public bool Get_PatchImportData(string cutData, bool CutLimits, out string resDT)
        {
            resDT = "";
            StringBuilder outStr = new StringBuilder(1000000);
            // This entry point and PatchCxbsPro are declared with the relative path
            // autocut\cutplan.dll, so they load the copy in that subfolder.
            bool rtn = PatchImportData(cutData, outStr, CutLimits);
            if (rtn) resDT = outStr.ToString();
            return rtn;
        }

        public bool Get_PatchCxbsPro(string batchNo, string files, bool CutLimits, out string resDT)
        {
            resDT = "";
            StringBuilder outStr = new StringBuilder(1000000);
            bool rtn = PatchCxbsPro(batchNo, files, outStr, CutLimits);
            if (rtn) resDT = outStr.ToString();
            return rtn;
        }

        public bool DisPostKaiLiaoYouHua(string xmlStr)
        {
            // destPath is both the folder holding the executable and the value passed to the
            // helper after the empty string.
            string destPath = Path.Combine(exePath, "autocut");
            string stdOutput;
            return Helper.SheelCommand.ShellExecute(Path.Combine(destPath, "VelbeNex.exe"), out stdOutput, "", destPath);
        }


        //插件导入外形线
        [DllImport("cutplan.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool PatchCxbPro(string xmlfile, StringBuilder outStr, bool CutLimits);

        //批量
        [DllImport("cutplan.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool PatchBatchPro(string xmlfile, StringBuilder outStr, bool CutLimits);

        //按加工编号-- 订单加工编号(主柜、吊柜、茶几、床、衣柜)用;连接
        //批量
        [DllImport("autocut\\cutplan.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool PatchCxbsPro(string batchNo, string files, StringBuilder outStr, bool CutLimits);

        //直接用导出数据
        //批量
        [DllImport("autocut\\cutplan.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool PatchImportData(string cutData, StringBuilder outStr, bool CutLimits);
    }
}
