using System.IO;
using DataModel;
using Xunit;

namespace DataModel.Tests
{
    public class FileHelperTests
    {
        [Fact]
        public void IniReadValue_ReadsMarginsAndPathsOfConfigIni()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            // Uses CRLF line endings and spaces around one '=', which the reader must trim.
            File.WriteAllText(path, "[Global]\r\nMarginTop=12\r\nMarginLeft = 3.5\r\n[PlantPath]\r\nNcSavePath=D:\\NC\r\n");
            try
            {
                Assert.Equal("12", FileHelper.IniReadValue("Global", "MarginTop", path));
                Assert.Equal("3.5", FileHelper.IniReadValue("Global", "MarginLeft", path));
                Assert.Equal("D:\\NC", FileHelper.IniReadValue("PlantPath", "NcSavePath", path));
                // A key missing from the file reads as "", not as null and not as an exception.
                Assert.Equal("", FileHelper.IniReadValue("PlantPath", "WorkPath", path));

                FileHelper.InitWriteValue("PlantPath", "WorkPath", "E:\\Work", path);

                Assert.Equal("E:\\Work", FileHelper.IniReadValue("PlantPath", "WorkPath", path));
                Assert.Equal("12", FileHelper.IniReadValue("Global", "MarginTop", path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void IniReadValue_MissingFileThrows()
        {
            // A missing file throws, whereas LocalCacheFactoy.FromFile returns null.
            Assert.Throws<FileNotFoundException>(() =>
                FileHelper.IniReadValue("Global", "MarginTop", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
        }
    }
}
