using System;
using System.IO;
using CloudServer;
using LorroTor;
using Xunit;

namespace LorroTor.Tests
{
    public class PackageDownloadTests
    {
        public PackageDownloadTests()
        {
            // the program's application base ends with a separator; the test host's does not
            SmartDownFile.Cache_Path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar + "_Cache\\";
        }

        [Fact]
        public void Package_IsFetchedIntoTheCache_RecordedByPartNumber_AndAFailedFetchIsMarked()
        {
            string data = Path.Combine(Path.GetTempPath(), "files-" + Guid.NewGuid().ToString("N"));
            string pno = "G" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (Server server = Server.Start(Server.FreePort(), data))
            {
                File.WriteAllBytes(server.Store.FilePath("Models", pno + ".cxp"), new byte[] { 1, 2, 3, 4 });
                Cache_FileModel finished = null;

                Assert.True(SmartDownFile.Fast_DownFile_Cxp(pno, server.BaseUrl + "Files?path=Models/" + pno + ".cxp", null, m => finished = m));

                Cache_FileModel cached = SmartDownFile.GetFileModel_Package(pno);
                Assert.NotNull(cached);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(cached.Save_PackAge_Path));
                Assert.Equal("1", cached.UseCount);
                Assert.Equal(pno, finished.Pno);

                Assert.False(SmartDownFile.Fast_DownFile_Cxp(pno + "x", server.BaseUrl + "Files?path=Models/none.cxp"));
                Assert.Equal("true", SmartDownFile.GetFileModel(pno + "x").HaveErr);
                Assert.Null(SmartDownFile.GetFileModel_Package(pno + "x"));
            }
            Directory.Delete(data, true);
        }

        [Fact]
        public void Download_OverALongerLeftoverTempFile_SavesOnlyTheNewBytes()
        {
            string data = Path.Combine(Path.GetTempPath(), "files-" + Guid.NewGuid().ToString("N"));
            string pno = "G" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (Server server = Server.Start(Server.FreePort(), data))
            {
                File.WriteAllBytes(server.Store.FilePath("Models", pno + ".cxp"), new byte[] { 1, 2, 3, 4 });
                string url = server.BaseUrl + "Files?path=Models/" + pno + ".cxp";
                string save = SmartDownFile.Cache_Path + @"Package\" + pno + ".cxp";
                // the temp file an interrupted download leaves, named as DownloadFile names it
                string tempFolder = Path.GetDirectoryName(save) + "\\_TempFile";
                Directory.CreateDirectory(tempFolder);
                string temp = tempFolder + "\\" + Path.GetFileName(save);

                File.WriteAllBytes(temp, new byte[] { 9, 9, 9, 9, 9, 9 });
                Assert.True(SmartDownFile.DownloadFile(save, url));
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(save));

                File.WriteAllBytes(temp, new byte[] { 9, 9, 9, 9, 9, 9 });
                Assert.True(SmartDownFile.DownloadFile_Fast(save, url));
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(save));
            }
            Directory.Delete(data, true);
        }

        // an image already in the cache answers its callback at once, when first added and when added again
        [Fact]
        public void Image_AlreadyOnDisk_CallsBackWithItsPath()
        {
            SmartDownFile.Use_Cache = true;
            string name = "I" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string image = SmartDownFile.Cache_Path + @"Image\" + name + ".png";
            Directory.CreateDirectory(SmartDownFile.Cache_Path + @"Image\");
            File.WriteAllBytes(image, new byte[] { 1, 2, 3 });

            for (int i = 0; i < 2; i++)
            {
                Cache_FileModel finished = null;
                SmartDownFile.AddDTToDB_Image("http://127.0.0.1/img/" + name + ".png", m => finished = m);
                Assert.NotNull(finished);
                Assert.Equal(image, finished.Save_Image_Path);
            }
            Assert.Equal(image, SmartDownFile.GetFileModel_ImagePath(name));
        }
    }
}
