namespace NorvaLin.Helper
{
    public class Common_DllHelper
    {
        public static System.Diagnostics.FileVersionInfo GetDllVersion(string filePath)
        {
            System.Diagnostics.FileVersionInfo myFileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath);
            return myFileVersion;
        }
    }
}
