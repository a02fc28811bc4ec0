/*
 * Returns the version resource of the file at filePath, using FileVersionInfo.GetVersionInfo.
 */
namespace NorvaLin.Helper
{
    public class Common_DllHelper
    {
        public static System.Diagnostics.FileVersionInfo GetDllVersion(string filePath)
        {
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath);
        }
    }
}
