using System;
using System.IO;
using System.Linq;
using System.Net;
using BririVik;
using JallaNex;
using LorriVo;
using Newtonsoft.Json;
using Xunit;

namespace BRIRIVIK.Tests
{
    /// <summary>Model and material uploads (UploadModelCynenorServices, UploadModelServices, the PartsProduct service).</summary>
    [Collection("cloud")]
    public class UploadTests
    {
        readonly CloudFixture cloud;

        public UploadTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            cloud.Login("zenlenor_admin", "Pwd#2026");
        }

        string Sample(string name, int size)
        {
            string path = Path.Combine(cloud.DataFolder, name);
            System.IO.File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i * 7)).ToArray());
            return path;
        }

        [Fact]
        public void ModelUpload_ThenProductRecord_ListsUnderTheUsersUploads()
        {
            // UploadModel: the model package goes up in parts, then the product record names it
            string package = Sample("sofa.cxp", 300000);
            string err;
            string url = UploadModelCynenorServices.Upload(package, out err);
            Assert.Equal("", err);
            Assert.Equal(System.IO.File.ReadAllBytes(package), new WebClient().DownloadData(url));

            ResultClass<string> type = UploadModelServices.EditUserPartsType("0", "0", "1", "我的沙发");
            Assert.True(type.Result);
            var product = new BririVik.PartsProduct.tbl_products { pname = "转角沙发", pno = "ZJ-01", package = url, utypeId = int.Parse(type.Data), sn = AppSettingUser.SerialCode };
            ResultClass<string> saved = JsonConvert.DeserializeObject<ResultClass<string>>(new BririVik.PartsProduct.PartsProductSoapClient().Update(product, "zenlenor"));
            Assert.True(saved.Result);

            ModelProductList mine = UploadModelServices.GetDataList(1, AppSettingUser.SerialCode, type.Data, 1);
            Assert.Equal("转角沙发", Assert.Single(mine.DataList).Product.pname);
            Assert.True(UploadModelServices.Delete(AppSettingUser.SerialCode, saved.Data).Result);
            Assert.Empty(UploadModelServices.GetDataList(1, AppSettingUser.SerialCode, type.Data, 1).DataList);
        }

        [Fact]
        public void FailedUploadOfAStoredFile_LeavesItsPackage()
        {
            string package = Sample("bed.cxp", 5000);
            string err;
            string url = UploadModelCynenorServices.Upload(package, out err);
            byte[] bytes = System.IO.File.ReadAllBytes(package);
            // the same file sent again with a length it does not have: the check fails
            var failed = new BririVik.PartsProduct.PartsProductSoapClient().Upload(WPF3D.Helper.FileHelper.GetMD5HashFromFile(package), null, bytes, 1, 1, bytes.Length + 1, "2", "cxp", AppSettingUser.GetProductShar_ClientName().ToLower());
            Assert.False(failed.Status);
            Assert.Equal(bytes, new WebClient().DownloadData(url));
        }

        [Fact]
        public void CxbUploadThroughTheWsdl_AndMaterialPictures()
        {
            string cxb = Sample("cabinet.cxp", 1000);
            string res;
            Assert.True(UploadModelCynenorServices.New_UpModelFile(cxb, "zenlenor", "GT-100", out res), res);
            Assert.Equal(System.IO.File.ReadAllBytes(cxb), System.IO.File.ReadAllBytes(Path.Combine(cloud.DataFolder, "Model", "zenlenor", "GT-100.cxp")));
            Assert.Equal("GT-100", Path.GetFileNameWithoutExtension(new Uri(UploadModelCynenorServices.CUpload(cxb, "zenlenor", "GT-100")).Query));

            var picture = new BririVik.PartsProduct.UpLoadMaterialModel
            {
                item = new BririVik.PartsProduct.tbl_products { pname = "白橡木纹", pno = "TT-01" },
                files = new byte[] { 0xFF, 0xD8, 9, 9 }
            };
            BririVik.PartsProduct.AjaxResult result = UploadModelCynenorServices.UploadMat(new System.Collections.Generic.List<BririVik.PartsProduct.UpLoadMaterialModel> { picture });
            Assert.True(result.Success);
        }
    }
}
