using System;
using System.IO;
using JallaNex.Helper;
using Microsoft.Win32;
using Xunit;

namespace JallaNex.Tests
{
    public class CxpPackageTests
    {
        private const string WinRarKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\WinRAR.exe";

        /// <summary>
        /// A space and non-ASCII characters in the folder name exercise path quoting in the archive
        /// tools.
        /// </summary>
        [Theory]
        [InlineData("cxp-")]
        [InlineData("cxp 导出-")]
        public void DesignExportedAsCxp_IsMovedIntoThePackage_AndUnpacksOnlyWithTheArchivePassword(string folder)
        {
            string dir = Path.Combine(Path.GetTempPath(), folder + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string design = Path.Combine(dir, "202612131500.cxf");
            string cxp = Path.Combine(dir, "方案.cxp");
            File.WriteAllText(design, "<Scene>客厅</Scene>");
            // WinRAR is found through its App Paths entry; rar.exe lies beside the test assembly.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(WinRarKey))
            {
                key.SetValue("", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WinRAR.exe"));
            }
            try
            {
                Assert.True(RarHelper.CompressRar(design, cxp, UnrarHelper.ArchivePassword));
                // Compressing moves the design into the package rather than copying it.
                Assert.False(File.Exists(design));
                Assert.True(UnrarHelper.SearchRaRFile(cxp, ".cxf", UnrarHelper.ArchivePassword));
                // SearchRaRFile looks for an entry with the given extension, so an extension that
                // is not packed is reported absent.
                Assert.False(UnrarHelper.SearchRaRFile(cxp, ".cfd", UnrarHelper.ArchivePassword));

                Assert.True(UnrarHelper.UnZipFile(cxp, Path.Combine(dir, "CxpFile"), UnrarHelper.ArchivePassword));
                // The entry keeps its original file name when unpacked.
                Assert.Equal("<Scene>客厅</Scene>", File.ReadAllText(Path.Combine(dir, "CxpFile", "202612131500.cxf")));
                Assert.False(UnrarHelper.UnZipFile(cxp, Path.Combine(dir, "bad"), "wrong"));
            }
            finally
            {
                // false: no exception if the key is already gone.
                Registry.LocalMachine.DeleteSubKeyTree(WinRarKey, false);
                Directory.Delete(dir, true);
            }
        }
    }
}
