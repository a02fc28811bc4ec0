using System.IO;
using System.Linq;
using BririVik;
using JallaNex;
using Xunit;

namespace BRIRIVIK.Tests
{
    /// <summary>A cloud render job (RenderServices): account, servers from cloudrender.ini, cost, create and upload.</summary>
    [Collection("cloud")]
    public class RenderTests
    {
        readonly CloudFixture cloud;

        public RenderTests(CloudFixture cloud)
        {
            this.cloud = cloud;
        }

        [Fact]
        public void RenderJob_IsCreatedPaidAndQueuedOnTheLeastLoadedServer()
        {
            string err;
            Assert.True(RenderServices.GetUserCloudServer_ClientId(out err), err);
            Assert.Equal("12", AppSettingUser.CloudServer_ClientId);
            // Empty credentials are expected to give 2; the test relies only on that value.
            Assert.Equal(2, RenderServices.LoginCheck("", ""));

            string errMess = "";
            RenderServices.CloudRenderIni server = RenderServices.N_GetCloudPath(ref errMess);
            Assert.Equal("本地渲染服务器", server.ServerName);
            // This server has no files yet, and the queued job later raises its count to 1.
            Assert.Equal(0, server.FileTotalCount);
            // A job of render type 2 and grade 2 costs 6; the job below carries the same
            // CostValue.
            Assert.Equal(6f, RenderServices.GetCostValue(2, 2));

            string folder = Path.Combine(cloud.DataFolder, "scene");
            Directory.CreateDirectory(folder);
            string scene = Path.Combine(folder, "客厅.cx3d");
            File.WriteAllText(scene, "<Scene Name=\"客厅\"/>");
            File.WriteAllBytes(Path.Combine(folder, "top2d.jpg"), new byte[] { 0xFF, 0xD8, 5 });
            var job = new RenderServices.Job { JobName = "客厅全景", UserId = 12, RenderType = 2, RenderGrade = 2, ImageWidth = 1200, ImageHeight = 900, ClientName = "zenlenor", CostValue = 6 };
            Assert.True(RenderServices.N_UpLoadFiles_2(job, scene, server.RenderServer, server.ServerName, ref errMess), errMess);

            // 4 is left after the 6 charged, so the account starts this test with 10.
            Assert.Equal(4, RenderServices.GetCloudUserInfo_ByClientId().Usermoney);
            Assert.Equal(1, RenderServices.GetCloudRenderIni().Single().FileTotalCount);
            // Exactly one scene is queued, and its file name is the job ID looked up below.
            string queued = Directory.GetFiles(Path.Combine(cloud.DataFolder, "Render"), "*.cx3d").Single();
            Assert.Equal(File.ReadAllText(scene), File.ReadAllText(queued));
            BririVik.WebCloudOperation.CRJob record = RenderServices.GetJobById(Path.GetFileNameWithoutExtension(queued));
            Assert.Equal(12, record.userID);
            Assert.Equal("zenlenor", record.clientname);

            // the balance left does not pay a second panorama of this grade
            Assert.False(RenderServices.N_UpLoadFiles_2(job, scene, server.RenderServer, server.ServerName, ref errMess));
            Assert.Contains("创建任务失败", errMess);
        }
    }
}
