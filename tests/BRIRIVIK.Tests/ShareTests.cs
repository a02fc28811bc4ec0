using System;
using System.Linq;
using BririVik;
using LorriVo.OnlineDecor;
using FilterModel = LorriVo.ShareModel.FilterModel;
using Newtonsoft.Json;
using VelsaLix.UploadFileZenroro;
using Xunit;

namespace BRIRIVIK.Tests
{
    /// <summary>Sharing: the share registry and filters (ShareServices), a scheme shared through the VelsaLix upload service.</summary>
    [Collection("cloud")]
    public class ShareTests
    {
        readonly CloudFixture cloud;

        public ShareTests(CloudFixture cloud)
        {
            this.cloud = cloud;
        }

        [Fact]
        public void ShareRegistryAndFilters()
        {
            // Parameters go as a single query-style string of key=value pairs joined by '&'.
            ResultInfo first = ShareServices.GetShareUser("uuid=u1&sn=SN-2001&company=zenlenor");
            Assert.True(first.ID > 0);

            FilterModel house = ShareServices.Gethouse("zenlenor");
            Assert.Contains(house.ModelHouseTypeModels, m => m.Name == "三室两厅");
            // Widths come back as strings, in ascending order.
            Assert.Equal(new[] { "600", "900", "1200" }, ShareServices.GetCabinet("zenlenor").WidthList);
        }

        [Fact]
        public void SchemeShare_PackageRecordAndPictures()
        {
            // SharingScenariosCynenor: the package in parts, then the house record, then its pictures under the record's ID
            byte[] package = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            // Lower-case hex without dashes, the form in which the service returns MD5Code.
            string md5 = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(package)).Replace("-", "").ToLower();
            using (var client = new UploadFileSoapClient())
            {
                // Part 1 of 2: the first 3000 bytes, with no file name yet. The full length of
                // 5000 is sent with every part.
                UploadReturnModel part1 = client.Upload(md5, null, "zenlenor", package.Take(3000).ToArray(), 1, 2, package.Length, "2", "cxp");
                // The second part passes the file name returned for part 1 and sends the remaining
                // 2000 bytes. Only the completed file's MD5 is checked.
                UploadReturnModel part2 = client.Upload(md5, part1.FileName, "zenlenor", package.Skip(3000).ToArray(), 2, 2, package.Length, "2", "cxp");
                Assert.Equal(md5, part2.MD5Code);

                var house = new ModelHouse { Name = "三室两厅样板间", Company = "zenlenor", DesignPath = part2.UrlPath, Area = 98 };
                ResultInfo record = JsonConvert.DeserializeObject<ResultInfo>(client.Update(house));
                // These services answer "True" with a capital letter, unlike the "true" of the
                // plan services.
                Assert.Equal("True", record.Result);

                // The pictures are tied to the house record by passing the record's ID.
                var pictures = new FileUpLoads { ID = record.ID, ModelId = 2, Company = "zenlenor", Count = 0,
                    HouseList = new[] { new ModelHouse { Name = "客厅", FaceSign = 1, ImageFile = new byte[] { 0xFF, 0xD8, 7 } } } };
                Assert.Equal("True", JsonConvert.DeserializeObject<ResultInfo>(client.FileUpLoads(pictures)).Result);
            }
        }

        [Fact]
        public void CabinetShare_PackageThenRecordWithItsPictures()
        {
            // SharingCabinetCynenor: the room, type and style boxes filled from the cabinet filter, the cabinet file in parts,
            // then one FileUpLoads (ModelId 1, no ID) whose cover entry is the record
            FilterModel filter = ShareServices.GetCabinet("zenlenor");
            // The IDs are looked up by name in the filter so the test does not depend on their
            // values.
            int room = filter.RoomTypes.Single(r => r.Name == "卧室").ID, type = filter.UnitCabinetTypes.Single(t => t.Name == "衣柜").ID;
            int style = filter.ProductStyles.Single(t => t.Name == "北欧").ID;
            byte[] cabinet = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
            string md5 = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(cabinet)).Replace("-", "").ToLower();
            using (var client = new VelsaLix.UpLoadFileCynenor.UploadFileSoapClient())
            {
                // A single part, numbered 1 of 1; the first part passes "" as its file name here,
                // where the scheme upload passes null.
                var part = client.Upload(md5, "", "zenlenor", cabinet, 1, 1, cabinet.Length, "1", "cxml");
                Assert.Equal(md5, part.MD5Code);

                // The first unit, with FaceSign 1, carries the record's data and the cover
                // picture; the second unit only adds a picture. No ID is set, because the record
                // is created by this call.
                var share = new VelsaLix.UpLoadFileCynenor.FileUpLoads { Company = "zenlenor", Count = 1, CreateBy = 9, ModelId = 1, UnitList = new[] {
                    new VelsaLix.UpLoadFileCynenor.UnitModel { FaceSign = 1, Name = "单门衣柜", Number = Guid.NewGuid().ToString(), PRoomId = room, PTypeId = type, StyleId = style,
                        CWidth = 600, DesignPath = part.UrlPath, Md5Code = md5, FileName = part.FileName, Company = "zenlenor", ImageFile = new byte[] { 0xFF, 0xD8, 1 } },
                    new VelsaLix.UpLoadFileCynenor.UnitModel { Name = "侧面", ImageFile = new byte[] { 0xFF, 0xD8, 2 } } } };
                ResultInfo shared = JsonConvert.DeserializeObject<ResultInfo>(client.FileUpLoads(share));
                Assert.Equal("True", shared.Result);
                // The cover picture is stored under SharePic/Unit<record ID>/<unit name>.jpg.
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(cloud.DataFolder, "SharePic", "Unit" + shared.ID, "单门衣柜.jpg")));
            }
        }
    }
}
