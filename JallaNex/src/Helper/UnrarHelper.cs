/*
 * Holds the archive password shared by packing and extraction, and binds two native functions from
 * ReadZip.dll and SearchRaRFile.dll with their strings marshalled as ANSI.
 */
namespace JallaNex.Helper
{
    public class UnrarHelper
    {
        /// <summary>
        /// 产品包/方案包(.cxp)的解压密码，打包与解压共用
        /// </summary>
        public const string ArchivePassword = "<archive-password>";
        /// <summary>
        /// Entry points are bound by name when first called, so a missing DLL surfaces at that
        /// point as DllNotFoundException.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ReadZip.dll", EntryPoint = "UnZipFile", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern bool UnZipFile(string rarfile, string desdir, string password);
        [System.Runtime.InteropServices.DllImport("SearchRaRFile.dll", EntryPoint = "SearchRaRFile", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern bool SearchRaRFile(string rarfile, string Filetype, string password);
    }
}
