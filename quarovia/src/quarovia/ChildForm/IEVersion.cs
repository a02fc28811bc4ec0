using Microsoft.Win32;
using System.Diagnostics;
using System.IO;

namespace quarovia.ChildForm
{
    /// <summary>
    /// 让内嵌浏览器按本机IE版本显示页面（FEATURE_BROWSER_EMULATION）
    /// </summary>
    public static class IEVersion
    {
        public static void BrowserEmulationSet()
        {
            string exeName = Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName);
            // IE10起版本号在svcVersion里，例如"11.0.9600"得11000
            int ver = 11000;
            using (RegistryKey ie = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer"))
            {
                string strVer = ie == null ? null : (ie.GetValue("svcVersion") ?? ie.GetValue("Version")) as string;
                if (!string.IsNullOrEmpty(strVer))
                {
                    ver = int.Parse(strVer.Split('.')[0]) * 1000;
                }
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION"))
            {
                key.SetValue(exeName, ver, RegistryValueKind.DWord);
            }
        }
    }
}
