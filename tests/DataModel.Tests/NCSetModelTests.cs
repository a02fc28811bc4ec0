using System;
using System.IO;
using Xunit;

namespace DataModel.Tests
{
    public class NCSetModelTests
    {
        // started in a folder without Config\NCMachineType.xml: the G-code words keep their defaults
        [Fact]
        public void MissingMachineFile_KeepsTheDefaultWords()
        {
            string old = Environment.CurrentDirectory;
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The machine file is looked up relative to the working directory, so an empty temp
            // folder has none.
            Environment.CurrentDirectory = dir;
            try
            {
                Assert.Equal("G0", NCSetModel.G0);
                Assert.Equal("G3", NCSetModel.G3);
                Assert.Equal("R", NCSetModel.R);
            }
            finally
            {
                // The old directory is restored first, because the current directory cannot be
                // deleted on Windows.
                Environment.CurrentDirectory = old;
                Directory.Delete(dir, true);
            }
        }
    }
}
