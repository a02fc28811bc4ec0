using System;
using System.IO;
using System.Text;
using BRIRIVIK.Helper;
using CloudServer;
using ICSharpCode.SharpZipLib.Zip;
using JallaNex.Helper;
using NorvaLin.Service_Business.DownFile;
using Xunit;

namespace NorvaLin.Tests
{
    public class ModelDownloadTests
    {

        /// <summary>A model package as the server hands it out: zipped with the archive password.</summary>
        private static void WritePackage(string path, params string[] names)
        {
            // The package is zipped with the unpacker's own password. Each entry holds its own
            // name, so the model's contents show which entry it came from.
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)) { Password = UnrarHelper.ArchivePassword })
            {
                foreach (string name in names)
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] bytes = Encoding.UTF8.GetBytes(name);
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
        }

        public ModelDownloadTests()
        {
            // the program's application base ends with a separator; the test host's does not
            string appBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Both paths are static and end with a separator, as the program's do.
            WebSetting.exePath = appBase;
            LorroTor.SmartDownFile.Cache_Path = appBase + "_Cache\\";
        }

        [Fact]
        public void ModelPackage_IsDownloadedUnpackedAndItsModelNamedAfterThePartNumber()
        {
            string data = Path.Combine(Path.GetTempPath(), "models-" + Guid.NewGuid().ToString("N"));
            string pno = "M" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (Server server = Server.Start(Server.FreePort(), data))
            {
                WritePackage(server.Store.FilePath("Models", pno + ".cxp"), "model.c3d", "model.png");

                // Fast_DownCXPFile both fetches the package and unpacks it.
                Assert.True(Down_Online_Product.Fast_DownCXPFile(pno, server.BaseUrl + "Files?path=Models/" + pno + ".cxp"));

                string model = Down_Online_Product.GetCxbFilePath(pno);
                // model.c3d is renamed after the part number; its contents prove it is that entry.
                Assert.Equal(pno + ".c3d", Path.GetFileName(model));
                Assert.Equal("model.c3d", File.ReadAllText(model));
                // The picture goes to webbase\files and is named after the part number too.
                Assert.True(File.Exists(Path.Combine(WebSetting.exePath, "webbase", "files", pno + ".png")));
                // A package missing on the server makes the call return false.
                Assert.False(Down_Online_Product.Fast_DownCXPFile(pno + "x", server.BaseUrl + "Files?path=Models/none.cxp"));
            }
            Directory.Delete(data, true);
        }
    }
}
