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

            // a name with quote marks lists as it was saved
            product.pname = "\"L\"形转角沙发";
            saved = JsonConvert.DeserializeObject<ResultClass<string>>(new BririVik.PartsProduct.PartsProductSoapClient().Update(product, "zenlenor"));
            Assert.Equal(product.pname, Assert.Single(UploadModelServices.GetDataList(1, AppSettingUser.SerialCode, type.Data, 1).DataList).Product.pname);
            Assert.True(UploadModelServices.Delete(AppSettingUser.SerialCode, saved.Data).Result);
        }

        [Fact]
        public void LibraryAndUploadedModels_DownloadUnderTheDownloadRoot_WithTheirMd5AndThumbnails()
        {
            // Win_RightMenu.SmartDecorate (the library) and .ShareAndUploads (我的上传): the download root joined with the record's package and picture,
            // the picture's /jpg/ turned into the thumbnail's /xjpg/, fetched as the cache's download loop does
            LorroTor.SmartDownFile.Cache_Path = Path.Combine(cloud.DataFolder, "_Cache") + "\\";
            Action<ModelProducts> download = item =>
            {
                var cache = new LorroTor.Cache_FileModel { Pno = item.Product.pno, Md5 = item.Product.md5,
                    PackAge_Url = BRIRIVIK.Helper.WebSetting.UrlPartsBaseDownLoad + item.Product.package,
                    ImgPath_Url = (BRIRIVIK.Helper.WebSetting.UrlPartsBaseDownLoad + item.Product.imgpath).Replace("/jpg/", "/xjpg/") };
                Assert.True(LorroTor.SmartDownFile.DownLoadData(cache), item.Product.pno);
                Assert.Equal(item.Product.md5, LorroTor.SmartCache.GetMD5HashFromFile(cache.Save_PackAge_Path));
                Assert.True(System.IO.File.Exists(cache.Save_Image_Path));
            };
            var library = new RightMenuServices().SelectPartsBase("1", "1", "", AppSettingUser.SerialCode, "0", "2", "", "", 1).DataList;
            Assert.Equal(new[] { "BED-180", "SF-301" }, library.Select(m => m.Product.pno).OrderBy(n => n));
            library.ForEach(download);

            // UploadModel: the package goes up, then its picture as 上传图片 sends it (named by its full local path, Windows or /),
            // then the record names them; two pictures of one file name and other content each keep their own link
            string err;
            string package = UploadModelCynenorServices.Upload(Sample("armchair.cxp", 4000), out err);
            string jpg = Sample("书桌.jpg", 300), other = Sample("desk.jpg", 200);
            var saved = new System.Collections.Generic.List<Tuple<string, byte[], string, ResultClass<string>>>();
            foreach (string path in new[] { @"C:\Users\me\Desktop\书桌.jpg", jpg })
            {
                string file = path == jpg ? jpg : other, pno = "DR-0" + (saved.Count + 1);
                byte[] bytes = System.IO.File.ReadAllBytes(file);
                var picture = new BririVik.PartsProduct.PartsProductSoapClient().Upload(WPF3D.Helper.FileHelper.GetMD5HashFromFile(file), path, bytes, 1, 1, bytes.Length, "1", "jpg", AppSettingUser.GetProductShar_ClientName().ToLower());
                Assert.True(picture.Status, path);
                Assert.False(picture.UrlPath.EndsWith(".jpg.jpg"), picture.UrlPath);
                var product = new BririVik.PartsProduct.tbl_products { pname = "单人沙发", pno = pno, package = package, imgpath = picture.UrlPath, sn = AppSettingUser.SerialCode };
                saved.Add(Tuple.Create(pno, bytes, picture.UrlPath, JsonConvert.DeserializeObject<ResultClass<string>>(new BririVik.PartsProduct.PartsProductSoapClient().Update(product, "zenlenor"))));
            }
            foreach (var p in saved)
            {
                Assert.Equal(p.Item2, new WebClient().DownloadData(p.Item3));
                ModelProducts mine = Assert.Single(UploadModelServices.GetDataList(1, AppSettingUser.SerialCode, "0", 1).DataList, m => m.Product.pno == p.Item1);
                download(mine);
                Assert.Equal(p.Item2, new WebClient().DownloadData(BRIRIVIK.Helper.WebSetting.UrlPartsBaseDownLoad + mine.Product.imgpath));
                Assert.True(UploadModelServices.Delete(AppSettingUser.SerialCode, p.Item4.Data).Result);
            }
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
            Assert.True(UploadModelCynenorServices.N_UpProFile(cxb, "zenlenor", "GT-101", out res), res);
            Assert.Equal(System.IO.File.ReadAllBytes(cxb), new WebClient().DownloadData(res));
            // an empty file sends no part and gets no link
            Assert.False(UploadModelCynenorServices.N_UpProFile(Sample("empty.cxp", 0), "zenlenor", "GT-102", out res));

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
