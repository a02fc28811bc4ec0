namespace JallaNex.Helper
{
    public class UnrarHelper
    {
        [System.Runtime.InteropServices.DllImport("ReadZip.dll", EntryPoint = "UnZipFile", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern bool UnZipFile(string rarfile, string desdir, string password);
        [System.Runtime.InteropServices.DllImport("SearchRaRFile.dll", EntryPoint = "SearchRaRFile", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern bool SearchRaRFile(string rarfile, string Filetype, string password);
    }
}
