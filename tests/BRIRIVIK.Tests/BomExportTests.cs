using System;
using System.Collections.Generic;
using System.IO;
using BririVik;
using ReportDataModel.DataModel;
using ReportDataModel.DocumentStructModel;
using Xunit;

namespace BRIRIVIK.Tests
{
    public class BomExportTests
    {
        private const string Bom = "<SceneBOM Rooms=\"主卧\"><ComposeGroup Name=\"衣柜\"><SingleGroup Name=\"柜体\">"
            + "<Object Name=\"左侧板\"><Var Name=\"长\" Value=\"2000\" NickName=\"Length\"/><Var Name=\"宽\" Value=\"560\" NickName=\"Width\"/></Object>"
            + "<Object Name=\"拉手\" ObjType=\"五金\"/>"
            + "</SingleGroup></ComposeGroup></SceneBOM>";

        [Fact]
        public void OrderBom_IsExportedAsSheetDrawingAndCncFiles_OnePerBoard()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bom-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string bom = Path.Combine(dir, "bom.xml");
            File.WriteAllText(bom, Bom);
            try
            {
                BomExcelDLLHelper.BomToExcel(bom, Path.Combine(dir, "bom.xls"));
                BomExcelDLLHelper.BomToDxf(bom, Path.Combine(dir, "dxf"));
                CNCDllHelper.OutPutCncToken(bom, "", Path.Combine(dir, "nc"));

                Assert.True(new FileInfo(Path.Combine(dir, "bom.xls")).Length > 0);
                Assert.Equal(new[] { "1_左侧板.dxf" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(dir, "dxf")), Path.GetFileName));
                Assert.Contains("2000", File.ReadAllText(Path.Combine(dir, "dxf", "1_左侧板.dxf")));
                Assert.Single(Directory.GetFiles(Path.Combine(dir, "nc"), "*.nc"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SceneParts_AreKeptAsSceneAccessoryGroup()
        {
            var scene = new SceneBOM
            {
                Rooms = "主卧",
                SelParts = new SelParts { PartsList = new List<Parts> { new Parts { Name = "挂衣杆", Number = "P1", Count = "2" } } },
                ComposeGroupList = new List<ComposeGroup>()
            };

            scene = ModelToCxmlServices.ProcessingAllDocument(scene);

            var group = Assert.Single(scene.ComposeGroupList);
            Assert.Equal("场景配件", group.GoodsType);
            Assert.Equal("挂衣杆", Assert.Single(Assert.Single(group.SingleGroupList).ObjectList).Name);
        }
    }
}
