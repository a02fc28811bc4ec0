/*
 * Returns the parent folder of the process's current directory, logging any failure and returning
 * an empty string instead.
 */
using System;
using System.Windows.Forms;

using tordatra.Log;


namespace tordatra
{
    public class Common
    {
        public static string SoftwareInstallPath()
        {
            try
            {
                string path = Environment.CurrentDirectory;
                // For C:\app\bin this gives C:\app; a path without a backslash yields -1, which
                // throws and lands in the catch.
                int localPath = path.LastIndexOf(@"\");
                path = path.Substring(0, localPath);

                return path;
            }
            catch (Exception er)
            {

                LogHelper.WriteLog(typeof(Common), er);
                return "";
            }
        }
    }
}
