/*
 * Drives an external rar.exe, expected in the same folder as the WinRAR.exe registered under the
 * machine's App Paths key, to extract or build archives. Each public method reads that registry
 * entry, builds a command line, starts the tool with a hidden window and blocks until it exits.
 * Only the registry lookup is checked; the tool's exit code is never read. A true result or
 * returned path therefore means the process ran, not that the archive operation succeeded.
 */
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;

using System;
using System.Diagnostics;
using System.IO;

namespace JallaNex.Helper
{
    /// <summary>
    /// 功能：压缩文件。
    /// </summary>
    public class RarHelper
    {
        /// <summary>
        /// Returns the default value of the App Paths entry, which is the full path of WinRAR.exe,
        /// or an empty string when the key is absent.
        /// </summary>
        public static string ExistsWinRar()
        {

            string SoftPath = string.Empty;
            String rarPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\WinRAR.exe";
            RegistryKey winRAR = Registry.LocalMachine.OpenSubKey(rarPath);
            if (winRAR != null)
            {
                SoftPath = winRAR.GetValue("").ToString();
                winRAR.Close();
            }
            return SoftPath;
        }

        // 方法介绍：使用winrar.exe解压缩压缩文件。
        // rarFileName:压缩文件名称绝对路径
        // saveDir：要在哪个目录下解压缩
        // pass：解压缩密码
        // 返回：RAR.EXE路径
        public static String DeCompressRar(String rarFileName, string saveDir, string pass)
        {
            // The destination directory is created up front, so extraction has a target even when
            // saveDir does not exist yet.
            if (!Directory.Exists(saveDir))
            {
                Directory.CreateDirectory(saveDir);
            }


            //必须要注册了winrar.exe之类的解压缩才可以，否则找不到！  
            String rarPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\WinRAR.exe";
            RegistryKey winRAR = Registry.LocalMachine.OpenSubKey(rarPath);
            // When the key is missing, this returns a message string instead of a path. Callers
            // that use the result as a path must recognise this text.
            if (winRAR == null) return "没有WinRar,请安装";
            var path = winRAR.GetValue("");
            String SoftPath = path.ToString();
            winRAR.Close();
            // Only the directory of the registered WinRAR.exe path is kept, because rar.exe is
            // expected alongside it.
            String SoftParentPath = Path.GetDirectoryName(SoftPath);//应该到rar.exe所在路径

            string pwRar = "";
            // The arguments have the form x "archive" "dest" -y -pPASS, where -y answers yes to
            // prompts and the password follows -p with no space. For example, pass "abc" gives
            // -pabc.
            pwRar = @"x """ + rarFileName + @""" """ + saveDir + @""" -y -p" + pass + " ";

            ProcessStartInfo setinfo = new ProcessStartInfo();
            //winrarPath:Rar.exe的路径
            setinfo.FileName = Path.Combine(SoftParentPath, @"rar.exe");
            setinfo.Arguments = pwRar;
            setinfo.WindowStyle = ProcessWindowStyle.Hidden;
            Process call = new Process();
            call.StartInfo = setinfo;
            call.Start();
            // WaitForExit blocks the caller until rar.exe ends, so extraction has finished by the
            // time the method returns.
            call.WaitForExit();
            call.Close();

            // The rar.exe path that was used is returned, not an exit status.
            return setinfo.FileName;
        }
        /// <summary>
        /// 方法介绍：使用winrar.exe压缩压缩文件。
        /// </summary>
        /// <param name="soruceDir">要压缩的原始目录</param>
        /// <param name="rarFileName">压缩文件名称绝对路径</param>
        public static bool CompressRar(String soruceDir, String rarFileName)
        {
            //获取WinRar安装路径
            #region
            String rarPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\WinRAR.exe";
            RegistryKey winRAR = Registry.LocalMachine.OpenSubKey(rarPath);

            // False is returned only when the App Paths key is missing; the tool's outcome never
            // affects the result.
            if (winRAR == null) return false;
            var path = winRAR.GetValue("");
            String SoftPath = path.ToString();
            winRAR.Close();
            String SoftParentPath = Path.GetDirectoryName(SoftPath);//应该到rar.exe所在路径
            #endregion
            //拼接winrar命令参数
            String pwRar = @"a -ap -o+ " + "   " + "\"" + rarFileName + "\"" + "    " + "\"" + soruceDir + "\"" + "    cxpFile";


            // The argument string holds the quoted archive name, the quoted source and a trailing
            // cxpFile argument. The runs of spaces between them act only as separators.
            ProcessStartInfo setinfo = new ProcessStartInfo();
            setinfo.FileName = Path.Combine(SoftParentPath, "rar.exe");
            //winrarPath:Rar.exe的路径
            setinfo.Arguments = pwRar;
            setinfo.WindowStyle = ProcessWindowStyle.Hidden;
            Process process = new Process();
            process.StartInfo = setinfo;
            process.Start();
            process.WaitForExit();
            process.Close();
            // True whenever rar.exe was started and has exited.
            return true;
        }

        public static bool CompressRar(string soruceDir, String rarFileName, string pass)
        {
            //获取WinRar安装路径
            #region
            String rarPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\WinRAR.exe";
            RegistryKey winRAR = Registry.LocalMachine.OpenSubKey(rarPath);
            // In this overload the m command moves files, so the sources are removed after they
            // are added. -r recurses into subfolders, and the password goes directly after -p.
            if (winRAR == null) return false;
            var path = winRAR.GetValue("");
            String SoftPath = path.ToString();
            winRAR.Close();
            String SoftParentPath = Path.GetDirectoryName(SoftPath);//应该到rar.exe所在路径
            #endregion

            //拼接winrar命令参数
            String pwRar = @"m -r -ep -p" + pass;

            // Example: pass "k", rarFileName C:\a.rar and soruceDir C:\src give the arguments m -r
            // -ep -pk "C:\a.rar" "C:\src".
            pwRar = pwRar + " \"" + rarFileName + "\"";
            pwRar = pwRar + " \"" + soruceDir + "\"";

            ProcessStartInfo setinfo = new ProcessStartInfo();
            setinfo.FileName = Path.Combine(SoftParentPath, @"rar.exe");
            //winrarPath:Rar.exe的路径
            setinfo.Arguments = pwRar;
            setinfo.WindowStyle = ProcessWindowStyle.Hidden;
            Process process = new Process();
            process.StartInfo = setinfo;
            process.Start();
            process.WaitForExit();
            process.Close();
            return true;
        }

        //压缩指定目录下的所有文件
        public static bool CompressRar_Direct(string soruceDir,  String rarFileName, string pass)
        {
            //获取WinRar安装路径
            #region
            String rarPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\WinRAR.exe";
            RegistryKey winRAR = Registry.LocalMachine.OpenSubKey(rarPath);
            // Returns false only when WinRAR is not registered; otherwise this returns true after
            // the tool exits.
            if (winRAR == null) return false;
            var path = winRAR.GetValue("");
            String SoftPath = path.ToString();
            winRAR.Close();
            String SoftParentPath = Path.GetDirectoryName(SoftPath);//应该到rar.exe所在路径
            #endregion

            //拼接winrar命令参数
            String pwRar = @"a -r -ep1 ";
            pwRar = pwRar + " \"" + rarFileName + "\"";
            // The \*.* mask archives the contents of soruceDir rather than the folder itself. For
            // example, C:\out becomes "C:\out\*.*", and -r with -ep1 keeps subfolder paths
            // relative to that folder.
            pwRar = pwRar + " \"" + soruceDir + @"\*.*""";

            ProcessStartInfo setinfo = new ProcessStartInfo();
            setinfo.FileName = Path.Combine(SoftParentPath, @"rar.exe");
            //winrarPath:Rar.exe的路径
            setinfo.Arguments = pwRar;
            setinfo.WindowStyle = ProcessWindowStyle.Hidden;
            Process process = new Process();
            process.StartInfo = setinfo;
            process.Start();
            process.WaitForExit();
            process.Close();
            return true;
        }

    }
}
