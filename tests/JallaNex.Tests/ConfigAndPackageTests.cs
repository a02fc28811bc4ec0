using System;
using System.IO;
using JallaNex;
using JallaNex.Helper;
using Xunit;

namespace JallaNex.Tests
{
    public class ConfigAndPackageTests
    {
        [Fact]
        public void RenderAndLoginUrls_AreReadFromConfigWebUrlFile()
        {
            // The file name, space included, is written as it stands; every lookup below passes
            // only if the helper reads this exact file from the application base.
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ConfigWebUrl .XML";
            File.WriteAllText(path, "<Config><LogIn-Custom3d>http://127.0.0.1:8080/login</LogIn-Custom3d>"
                + "<Cloud-CreateJob> http://127.0.0.1:8080/Cloud.asmx </Cloud-CreateJob>"
                + "<LogIn-CxmtRefresh>http://127.0.0.1:8080/refresh</LogIn-CxmtRefresh></Config>");
            try
            {
                Assert.Equal("http://127.0.0.1:8080/login", Common_ConfigHelper.Read_ConfigXML_Data("LogIn-Custom3d", ConfigType.ConfigWebUrl));
                // The stored value has spaces around it, so this expects the helper to trim. All
                // three config types are read from this one file.
                Assert.Equal("http://127.0.0.1:8080/Cloud.asmx", Common_ConfigHelper.Read_ConfigXML_Data("Cloud-CreateJob", ConfigType.Url));
                Assert.Equal("http://127.0.0.1:8080/refresh", Common_ConfigHelper.Read_ConfigXML_Data("LogIn-CxmtRefresh", ConfigType.FUNCTION));
                // A key absent from the file yields an empty string, not null or an exception.
                Assert.Equal("", Common_ConfigHelper.Read_ConfigXML_Data("Cloud-SaveJobPicture", ConfigType.Url));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void OrderPackage_ZippedWithPassword_UnzipsWithSubfolders_WrongPasswordFails()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "src", "files"));
            File.WriteAllText(Path.Combine(dir, "src", "bom.xml"), "<bom/>");
            File.WriteAllText(Path.Combine(dir, "src", "files", "a.grp"), "板件");
            string zip = Path.Combine(dir, "order.zip");
            try
            {
                // The contents of src, not the src folder itself, go into the archive root:
                // bom.xml comes back directly under outDir below.
                Assert.True(ZipHelper.ZipFiles(Path.Combine(dir, "src"), zip, 8, UnrarHelper.ArchivePassword, ""));

                string outDir = Path.Combine(dir, "out");
                Assert.True(UnZipFloClass.UnZipFile(zip, outDir, UnrarHelper.ArchivePassword));
                Assert.Equal("<bom/>", File.ReadAllText(Path.Combine(outDir, "bom.xml")));
                // The non-ASCII text checks that file contents survive the round trip unchanged.
                Assert.Equal("板件", File.ReadAllText(Path.Combine(outDir, "files", "a.grp")));

                // A wrong password must make UnZipFile return false rather than throw.
                Assert.False(UnZipFloClass.UnZipFile(zip, Path.Combine(dir, "bad"), "wrong"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
