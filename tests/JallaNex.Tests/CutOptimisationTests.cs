using System;
using System.IO;
using System.Threading;
using System.Xml;
using Xunit;

namespace JallaNex.Tests
{
    public class CutOptimisationTests
    {
        /// <summary>
        /// Each group carries one hardware object (ObjType 五金) next to the boards. The Panel count
        /// of 4 below shows it yields no panel.
        /// </summary>
        private static string Bom(string group, params string[] boards)
        {
            return "<SceneBOM><ComposeGroup Name=\"" + group + "\"><SingleGroup Name=\"柜体\">" + string.Concat(boards)
                + "<Object Name=\"拉手\" ObjType=\"五金\"/></SingleGroup></ComposeGroup></SceneBOM>";
        }

        /// <summary>
        /// Count is passed as text because it is written straight into the attribute.
        /// </summary>
        private static string Board(string name, int length, int width, int thick, string color, string count = "1")
        {
            return "<Object Name=\"" + name + "\" Count=\"" + count + "\"><Var NickName=\"Length\" Value=\"" + length + "\"/><Var NickName=\"Width\" Value=\"" + width
                + "\"/><Var NickName=\"Thickness\" Value=\"" + thick + "\"/><Material ColorName=\"" + color + "\" BaseName=\"颗粒板\"/></Object>";
        }

        [Fact]
        public void BatchOrders_AreLaidOutOnSheetsPerMaterial_ReoptimisedFromTheStoredData_AndShownByTheOptimiser()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cut-" + Guid.NewGuid().ToString("N"));
            // Each order's bom.xml sits in a folder named after its order code; the OrderCode D001
            // asserted below appears nowhere else.
            string a = Path.Combine(dir, "OrderFile", "D001", "bom.xml"), b = Path.Combine(dir, "OrderFile", "D002", "bom.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(a));
            Directory.CreateDirectory(Path.GetDirectoryName(b));
            File.WriteAllText(a, Bom("衣柜", Board("侧板", 2000, 560, 18, "白橡", "2"), Board("顶板", 1164, 560, 18, "白橡")));
            File.WriteAllText(b, Bom("书柜", Board("背板", 800, 1800, 5, "白")));
            string preview = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "autocut", "data", "layout", "1.png");
            // Removed first so that finding it later proves this run drew it.
            File.Delete(preview);
            try
            {
                Import_Patch patch = new Import_Patch();
                Assert.True(patch.Get_PatchCxbsPro("P001", a + "," + b, false, out string layout));

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(layout);
                Assert.Equal("P001", doc.DocumentElement.GetAttribute("PiciCode"));
                // 2 side boards plus 1 top board from D001, plus 1 back board from D002.
                Assert.Equal(4, doc.SelectNodes("//Panel").Count);
                // the 5 mm back board is on its own sheet, turned to fit; the 18 mm boards do not share it
                XmlElement back = (XmlElement)doc.SelectSingleNode("//Panel[@Name='背板']");
                Assert.Equal("5", ((XmlElement)back.ParentNode).GetAttribute("thickness"));
                Assert.Equal("1800", back.GetAttribute("Length0"));
                Assert.Single(back.ParentNode.SelectNodes("Panel"));
                Assert.Equal("D001", doc.SelectSingleNode("//Panel[@Name='顶板']/@OrderCode").Value);

                Assert.True(patch.Get_PatchImportData(layout, false, out string again));
                // Importing the stored layout must reproduce it exactly.
                Assert.Equal(layout, again);
                // the five-board limit of the user's rights refuses six boards
                Assert.False(patch.Get_PatchCxbsPro("P002", a + "," + a, true, out string limited));
                Assert.Equal("", limited);

                Assert.True(patch.DisPostKaiLiaoYouHua(again));
                // The preview is written in the background. This waits up to 100 × 200 ms = 20 s.
                for (int i = 0; i < 100 && !File.Exists(preview); i++) Thread.Sleep(200);
                Assert.True(File.Exists(preview));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
