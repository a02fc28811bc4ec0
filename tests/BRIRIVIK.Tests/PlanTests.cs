using System;
using System.IO;
using System.Linq;
using BririVik;
using JallaNex;
using LorriVo;
using LorriVo.Model_OnlineProduct;
using LorriVo.OnlineDecor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRIRIVIK.Tests
{
    /// <summary>
    /// The online model library, favourites and plans (RightMenuServices, DecorationServices). The plan lists
    /// DecorationServices.GetPlan/GetSharePlan are not called here: LorriVo.OnlineDecor.PlanInfo holds WPF fields
    /// (ImageSource, Visibility) that do not load under Mono, and after that failed load Mono's WCF cannot scan LorriVo.
    /// </summary>
    [Collection("cloud")]
    public class PlanTests
    {
        readonly CloudFixture cloud;

        public PlanTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            cloud.Login("zenlenor_admin", "Pwd#2026");
        }

        [Fact]
        public void ModelLibraryAndFavourites()
        {
            string sn = AppSettingUser.SerialCode;
            var menu = new RightMenuServices();
            // the furniture type holds sofas and beds
            ModelProductList furniture = menu.SelectPartsBase("1", "1", "", sn, "0", "2", "", "", 1);
            Assert.Equal(new[] { "三人布艺沙发", "北欧实木床" }, furniture.DataList.Select(m => m.Product.pname).OrderBy(n => n));
            Assert.Single(menu.SelectPartsBasePartsType(1), t => t.tname == "家具" && t.ChildList.Count == 2);

            AcitionResult type = RightMenuServices.EditOrAddCustomPartsTypes("卧室", "0");
            Assert.True(type.Result);
            Assert.Contains("收藏成功", menu.SetShouCang("2", sn, type.ID.ToString(), true));
            Assert.Contains("已收藏该模型", menu.SetShouCang("2", sn, true));
            Assert.Equal("北欧实木床", Assert.Single(menu.SelectPartsBaseShouCang(1, sn, type.ID.ToString()).DataList).Product.pname);
            Assert.True(menu.SelectPartsBase("1", "3", "", sn, "0", "2", "", "", 1).DataList.Single().IsCollect);

            Assert.True(RightMenuServices.BatchDeleShouCang("2").Result);
            Assert.Empty(menu.SelectPartsBaseShouCang(1, sn).DataList);
            Assert.True(RightMenuServices.DeleteCustomPartsTypes(type.ID.ToString()).Result);
            Assert.Empty(RightMenuServices.GetCustomPartsTypes());
        }

        [Fact]
        public void Plans_CreateFillShareAndDelete()
        {
            string sn = AppSettingUser.SerialCode;
            // AutoCreate: the screenshot goes up first, then the plan is created and its products added
            string image = new BririVik.PartsProduct.PartsProductSoapClient().UpPlanImg("", new byte[] { 0xFF, 0xD8, 1, 2, 3 });
            // the plan lists join the download root in front of the plan's picture (Win_RightMenu.SmartDecorate)
            Assert.Equal(new byte[] { 0xFF, 0xD8, 1, 2, 3 }, new System.Net.WebClient().DownloadData(BRIRIVIK.Helper.WebSetting.UrlPartsBaseDownLoad + image));
            ResultInfo plan = DecorationServices.CreateOrEditPlan(sn, "", "客厅方案", image, 1, "三人沙发加吸顶灯");
            Assert.Equal("true", plan.Result);
            ResultInfo added = DecorationServices.EditPlanList(sn, plan.ID, "Name=三人布艺沙发&PartsID=1&PlaceType=地面&Xpos=120!Name=吸顶灯&PartsID=3&PlaceType=顶面!");
            Assert.Equal("添加成功", added.Msg);

            ModelProductList items = DecorationServices.GetPlanList(sn, plan.ID.ToString());
            Assert.Equal(new[] { "三人布艺沙发", "吸顶灯" }, items.DataList.Select(m => m.Product.pname));
            Assert.Equal("120", items.DataList[0].Xpos);

            // another user sees the plan only once it is shared
            Assert.Empty(DecorationServices.GetSharePlanList(plan.ID.ToString()).DataList);
            Assert.Equal("true", DecorationServices.SharePlan("false", plan.ID.ToString(), sn).Result);
            Assert.Equal(2, DecorationServices.GetSharePlanList(plan.ID.ToString()).DataList.Count);

            Assert.Equal("true", DecorationServices.DeletePlanList(sn, items.DataList[1].PlanProId).Result);
            Assert.Single(DecorationServices.GetPlanList(sn, plan.ID.ToString()).DataList);
            Assert.Equal("true", DecorationServices.DeletePlan(sn, plan.ID.ToString()).Result);
            Assert.Equal("false", DecorationServices.DeletePlan(sn, plan.ID.ToString()).Result);
        }

        [Fact]
        public void OnlineProductPlanPage_KeepsThePlanFields()
        {
            // OnlineProduct_PlanInfo holds an ImageSource: it loads with the empty stand-in type
            AppDomain.CurrentDomain.AssemblyResolve += LocalDatabaseTests.EmptyImageSource;
            try
            {
                var page = JsonConvert.DeserializeObject<OnlineProduct_PlanInfoList>(
                    "{\"TotalCount\":1,\"DataList\":[{\"Id\":\"7\",\"Name\":\"客厅方案\",\"ImgPath\":\"plan/7.jpg\"}]}");
                JToken plan = JObject.FromObject(page)["DataList"][0];
                Assert.Equal(new[] { "7", "客厅方案", "plan/7.jpg" }, new[] { (string)plan["Id"], (string)plan["Name"], (string)plan["ImgPath"] });
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= LocalDatabaseTests.EmptyImageSource;
            }
        }
    }
}
