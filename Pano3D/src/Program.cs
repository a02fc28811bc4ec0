/*
 * Starts the Pano3D WPF application from one command-line argument. It first kills an older
 * running instance, then splits the argument on '&' into software and client values kept in
 * AppSetting. A non-numeric software value is swapped for the matching user ID from SqlService,
 * and only then is App created and run. A separate helper scans the registry for the highest
 * installed .NET Framework version.
 */
using Microsoft.Win32;
using Pano3D.DAL;
using Pano3D.Helper;
using Pano3D.models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace Pano3D
{
    public class Program
    {
        public static string InputArgs = "";

        /// <summary>
        /// 程序主入口
        /// </summary>
        /// <param name="args">参数</param>
        [STAThread]
        static void Main(string[] args)
        {
            Mains(args);
        }

        /// <summary>
        /// 程序主入口2
        /// </summary>
        /// <param name="args">参数</param>
        public static void Mains(string[] args)
        {
            try
            {
                Process[] ps = Process.GetProcessesByName("Pano3D");
                // With several processes named Pano3D, they are sorted newest first and the one at
                // index 1, the second most recently started, is killed, so the newest keeps
                // running.
                if (ps.Length > 1)
                {
                    List<Process> ps2=ps.OrderByDescending(a => a.StartTime).ToList();
                    ps2[1].Kill();
                }    
            }
            catch (Exception ex)
            {
            
                // Any failure, such as a process that has already exited or cannot be accessed, is
                // only logged and startup continues.
                LogHelper.WriteLog(typeof(Application),"终止进程失败！"+ex);
            }
            
            if (args.Length != 0)
            {
                InputArgs = args[0];
                AppSetting.InputArgs = args[0];
                LogHelper.WriteLog(typeof(Application), "接受的参数为：" + InputArgs);
            }

            string[] fenge = AppSetting.InputArgs.Split('&');
            // Without at least one '&' no App is created and only the message box appears.
            if (fenge.Length > 1)
            {
                // Each part keeps the text after its first '='; for "s=12&c=ab", fenge[0] is
                // "s=12", IndexOf gives 1, and Substring(2, 2) yields "12".
                AppSetting.Software = fenge[0].Substring(fenge[0].IndexOf('=') + 1, fenge[0].Length - 1 - fenge[0].IndexOf('='));
                AppSetting.Client = fenge[1].Substring(fenge[1].IndexOf('=') + 1, fenge[1].Length - 1 - fenge[1].IndexOf('='));

                ///传人的不是数字
                int soid;
                // A non-numeric software value is treated as a name and resolved, together with
                // the client value, to a user ID.
                if (!int.TryParse(AppSetting.Software, out soid))
                {
                    Cloud_UserModel datauser = new SqlService().GetUserData(AppSetting.Software, AppSetting.Client);
                    AppSetting.Software = datauser.UserID;
                }

                App app = new App();
                app.InitializeComponent();
                app.Run();
            }
            else
            {
                MessageBox.Show("未接收到参数");
            }
        }

        private static bool GetDotNetVersion(string version)
        {
            string dotVersion = "0";
            using (RegistryKey registryKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, "").OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\"))
            {
                string[] subKeyNames = registryKey.GetSubKeyNames();
                foreach (string keyName in subKeyNames)
                {
                    if (keyName.StartsWith("v"))
                    {
                        RegistryKey frameworkKey = registryKey.OpenSubKey(keyName);
                        string keyVersion = (string)frameworkKey.GetValue("Version", "");
                        // Versions are compared as text with string.Compare, starting from "0" and
                        // keeping the greatest seen so far.
                        if (string.Compare(keyVersion, dotVersion) > 0)
                        {
                            dotVersion = keyVersion;
                        }
                        // Keys with no Version value of their own have their child keys checked
                        // one level down.
                        if (keyVersion == "")
                        {
                            string[] childKeyNames = frameworkKey.GetSubKeyNames();
                            foreach (string name in childKeyNames)
                            {
                                RegistryKey childKey = frameworkKey.OpenSubKey(name);
                                keyVersion = (string)childKey.GetValue("Version", "");
                                if (string.Compare(keyVersion, dotVersion) > 0)
                                {
                                    dotVersion = keyVersion;
                                }
                            }
                        }
                    }
                }
            }
            // True only when the highest version found sorts strictly after the given string.
            return string.Compare(dotVersion, version) > 0;
        }
    }
}
