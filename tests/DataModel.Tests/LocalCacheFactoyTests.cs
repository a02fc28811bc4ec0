using System.IO;
using DataModel;
using DataModel.CutModel;
using DataModel.NCSetting;
using Xunit;

namespace DataModel.Tests
{
    public class LocalCacheFactoyTests
    {
        [Fact]
        public void FromFile_ReadsCutBatchWithBoardsPanelsAndDrills()
        {
            // A random file name keeps runs that share the temp folder from clashing.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(path,
                "<Config Version=\"9.0.10.0\" PiciCode=\"P001\" BoardCount=\"1\">" +
                "<Board ID=\"1\" Name=\"白色\" length=\"2440\" width=\"1220\" thickness=\"18\">" +
                "<Panel ID=\"11\" Name=\"侧板\" length=\"720\" width=\"560\">" +
                "<Drill Name=\"h1\" XA=\"37\" YA=\"32\" Diam=\"5\" Depth=\"12\" Face=\"5\" />" +
                "</Panel></Board></Config>");
            try
            {
                // Attributes are read as strings, so numbers are compared as text below.
                Config config = LocalCacheFactoy.FromFile<Config>(path);

                Assert.Equal("P001", config.PiciCode);
                Board board = Assert.Single(config.Board);
                Assert.Equal("18", board.thickness);
                // Config holds Board, Board holds Panel, and Panel holds Drill; each level here
                // has exactly one item.
                Drill drill = Assert.Single(Assert.Single(board.Panel).Drill);
                Assert.Equal("5", drill.Diam);
                Assert.Equal("37", drill.XA);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FromFile_MissingFileGivesNull()
        {
            // A missing file gives null rather than an exception, so callers must check for null.
            Assert.Null(LocalCacheFactoy.FromFile<Config>(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
        }

        [Fact]
        public void FromDocument_ReadsKnifeSetNodeWithStartAndEndCommands()
        {
            // Reads the XML from a string rather than from a file path.
            var var = LocalCacheFactoy.FromDocument<Var>(
                "<Var ID=\"T1\" Diam=\"6\"><QZ><Command Value=\"M03\" /></QZ><HZ><Command Value=\"M05\" /></HZ></Var>");

            Assert.Equal("6", var.Diam);
            Assert.Single(var.QZ.Command);
            Assert.Single(var.HZ.Command);
        }
    }
}
