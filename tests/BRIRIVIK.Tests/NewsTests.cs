using System.Linq;
using BririVik;
using Xunit;

namespace BRIRIVIK.Tests
{
    /// <summary>News, the start page and the operation tips (UpdateInfoServices, RightMenuServices.GetTiTleData).</summary>
    [Collection("cloud")]
    public class NewsTests
    {
        /// <summary>
        /// Takes the fixture only so that the shared cloud collection is set up first; this class
        /// never logs in.
        /// </summary>
        public NewsTests(CloudFixture cloud)
        {
        }

        [Fact]
        public void UpdateNewsStartPageAndTips_OfTheBrand()
        {
            var updates = UpdateInfoServices.GetSignDataList("1", "zenlenor").Data;
            // The order matters: the update notes are expected newest first.
            Assert.Equal(new[] { "2.4.0 更新说明", "2.3.1 更新说明" }, updates.Select(u => u.Name));

            var page = UpdateInfoServices.GetTitleSignDataList("zenlenor");
            Assert.Equal("定制家具设计", page.titleModel.Name);
            Assert.EndsWith("ad1.jpg", Assert.Single(page.AdvertisementList).ImgPath);

            Assert.Equal(new[] { "绘制墙体", "切换3D" }, BRIRIVIK.RightMenuServices.GetTiTleData().Select(t => t.Title));
        }
    }
}
