using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRIRIVIK.Helper;
using LorriVo;
using LorriVo.OnlineDecor.ShareModel;
using Xunit;

namespace BRIRIVIK.Tests
{
    /// <summary>The online component library (RightMenuServices) as the catalogue panel calls it, signed in as a company account.</summary>
    [Collection("cloud")]
    public class CatalogueTests
    {
        readonly CloudFixture cloud;

        public CatalogueTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            // xUnit builds a new instance for each test, so every test signs in again and resets
            // WebSetting.LoginResultData and AppSettingUser.SerialCode.
            cloud.Login("zenlenor_admin", "Pwd#2026");
        }

        [Fact]
        public void TypesProductsDownloadColoursMaterialsFilesDoorSets()
        {
            List<DZ_ProductType> tree = RightMenuServices.GetTreeDataList("1").Data;
            DZ_ProductType diGui = Assert.Single(tree, t => t.Name == "地柜");
            Assert.Equal(new[] { "单门地柜", "双门地柜" }, diGui.Children.Select(c => c.Name));

            // Exactly one product sits under 102; SaveProduct writes under 104, so test order does
            // not change this count.
            DZ_Products product = Assert.Single(RightMenuServices.GetDataList(1, "102", "1").Data);
            Assert.Contains("左侧板", RightMenuServices.N_GetTheDownloadData(product.Id).DomContent);
            Assert.Equal("双门地柜800", RightMenuServices.N_GetTheDownloadData("1002").Name);
            Assert.Equal("胡桃木", RightMenuServices.GetColorTypeDataById("202").Data.Name);

            // The names are sorted before comparing, so the server's row order does not matter.
            Assert.Equal(new[] { "单边", "双边" }, RightMenuServices.GetColorTypeDataList("4").Data.Select(c => c.Name).OrderBy(n => n));
            Assert.Equal(new[] { "暖白", "胡桃木" }, RightMenuServices.GetColorDataList("4", "1", "11").Data.Select(c => c.Name).OrderBy(n => n));
            // The thicknesses are strings and sort as text, so "18" comes before "9".
            Assert.Equal(new[] { "18", "9" }, RightMenuServices.GetBaseThickGuoLv("4", "201").Select(t => t.Thick).OrderBy(t => t));
            Assert.Equal(2, RightMenuServices.GetBaseMatGetDataList("4").Data.Count);
            SourceMaterialType wood = Assert.Single(RightMenuServices.GetSourceMaterialTypeDataList("4", "51").Data, t => t.Name == "木纹");
            Assert.Equal("浅色木纹", Assert.Single(wood.Children).Name);
            Assert.Equal("白橡木", Assert.Single(RightMenuServices.GetSourceMaterialDataList("4", "51", "62").Data).Name);

            // MainWindow after sign-in: the bom settings and the review rules come from the technology files
            Assert.Contains(RightMenuServices.GetDownDataList(), f => f.TypeText == "BomSet");
            Assert.Contains(RightMenuServices.GetDoorSet_Online(), d => d.DoorType == "平开门");
            Assert.Equal(2, RightMenuServices.DZ_OverAllStyle_DZ_OverAllStyleType(true).Count);
        }

        [Fact]
        public void PermissionsAndFunctionLimits_ComeFromTheCompanyData()
        {
            // This fills the permissions that Test_UserPermission reads, so it must run before the
            // checks below.
            RightMenuServices.GetUserPermission();
            // Name and code come from the fixture's Base_3DPermission.json.
            Assert.True(WebSetting.Test_UserPermission("智能审核", "205200"));
            Assert.False(WebSetting.Test_UserPermission("未授权", "999999"));

            // Test_FuncLimit reads _CompanyAction, so it has to be set first.
            WebSetting._CompanyAction = RightMenuServices.GetWebFuncLimit(WebSetting.LoginResultData.CompanyId);
            Assert.True(WebSetting.Test_FuncLimit("CloudRender"));
            // CloudRender's DueTime lies far in the future; OverAllStyle's has passed.
            Assert.False(WebSetting.Test_FuncLimit("OverAllStyle")); // due 2025-01-01
        }

        [Fact]
        public void SaveProduct_UploadsFilesAndTheRecordListsUnderItsType()
        {
            string xml = Path.Combine(cloud.DataFolder, "新柜.xml");
            File.WriteAllText(xml, "<Group Name=\"新柜\"/>");
            UpFileResult up = RightMenuServices.Up_XMLFile(xml);
            // The download is read as UTF-8 so the Chinese name in the file compares equal.
            Assert.Equal(File.ReadAllText(xml), new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(up.url));

            var model = new Up_DZ_Products { Name = "新柜", TypeId = "104", FilePath = up.url, MD5Code = up.md5, Status = true };
            Assert.True(RightMenuServices.Up_DZ_Products(model).Success);
            DZ_Products saved = Assert.Single(RightMenuServices.GetDataList(1, "104", "1").Data, p => p.Name == "新柜");
            // The record takes its creator from the signed-in account, not from the model.
            Assert.Equal(WebSetting.LoginResultData.Id, saved.CreatorId);

            // The record is disabled, then deleted, so type 104 ends as it began and re-runs find
            // no leftover 新柜.
            Assert.True(RightMenuServices.Up_DZ_State(saved.Id, false));
            Assert.True(RightMenuServices.Del_DZ_(saved.Id));
            Assert.DoesNotContain(RightMenuServices.GetDataList(1, "104", "1").Data, p => p.Name == "新柜");
        }
    }
}
