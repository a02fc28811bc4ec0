/*
 * Starts an executable through the Windows shell if its file exists, and reports a missing file
 * through the out message instead of throwing.
 */
using System.Diagnostics;

namespace JallaNex.Helper
{
    public class SheelCommand
    {
        /// <summary>
        /// 调用被支持的网上Exe 
        /// </summary>
        /// <param name="exePath">执行文件的全路径名</param>
        /// <param name="strParam">命令行参数的字符串</param>
        /// <param name="strWorkingDirectory">工作的路径</param>
        /// <returns>如果执行成功,则返回:true;否则为:false</returns>
        public static bool ShellExecute(string exePath, out string ErrMess, string strParam = "", string strWorkingDirectory = "")
        {
            bool result = false;
            ErrMess = "";
            // Only the file's existence is checked. The started process is not awaited, so true
            // means it was launched, not that it completed successfully.
            if (System.IO.File.Exists(exePath))
            {
                // Create the ProcessStartInfo using the filename and argument
                ProcessStartInfo pStartInfo = new ProcessStartInfo(exePath, strParam);
                pStartInfo.WorkingDirectory = strWorkingDirectory;
                // Use ProcessStartInfo class
                pStartInfo.CreateNoWindow = false;
                // With UseShellExecute set, an empty WorkingDirectory leaves the current directory
                // in effect.
                pStartInfo.UseShellExecute = true;

                Process p = new Process();
                p.StartInfo = pStartInfo;
                p.Start();//执行
                result = true;
            }
            else
            {
                // The message is a fixed prefix followed by the path that was not found.
                ErrMess = "未找到" + exePath;
                result = false;
            }

            return result;
        }
    }
}
