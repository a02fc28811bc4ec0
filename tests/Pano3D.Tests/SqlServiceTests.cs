using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Pano3D.LandeTec;
using Pano3D.models;
using Xunit;

namespace Pano3D.Tests
{
    /// <summary>
    /// The service calls behind Pano3D's jobs, made through SqlService's runtime WSDL proxy against the
    /// local server stand-in, each test on fresh data.
    /// </summary>
    public class SqlServiceTests : IDisposable
    {
        readonly CloudServerFixture cloud = new CloudServerFixture();

        public void Dispose()
        {
            cloud.Dispose();
        }

        [Fact]
        public void GetUserData_MapsSerialCodeToUserId()
        {
            Cloud_UserModel user = cloud.Call(s => s.GetUserData("SN-1", "zenroro"));

            Assert.Equal("12", user.UserID);
            Assert.Equal(30.5, user.Usermoney);
        }

        [Fact]
        public void GetJobList_PagesTheUsersEffectImagesNewestFirst()
        {
            // Page size 2 over the user's three jobs: page 1 holds the two newest (x3, x2), and
            // page 2 holds the one left over (x1).
            List<tb_Jobs> page1 = cloud.Call(s => s.GetJobList("SN-1", 1, "", "zenroro", 2, 1));
            List<tb_Jobs> page2 = cloud.Call(s => s.GetJobList("SN-1", 1, "", "zenroro", 2, 2));

            Assert.Equal(new[] { "x3", "x2" }, page1.Select(j => j.jobid));
            Assert.Equal(new[] { "x1" }, page2.Select(j => j.jobid));
            Assert.Equal(6, page2[0].RenderStatus);
            Assert.Equal("http://127.0.0.1/img/x1.jpg", page2[0].imagepath);
        }

        [Fact]
        public void GetJobDetai_ReadsOneJobFromTheCloudOperationService()
        {
            Pano3D.WebCloudOperation.CRJob job = cloud.Call(s => s.GetJobDetai("x1"));

            Assert.Equal("客厅效果图", job.JobName);
            Assert.Equal(12, job.UserId);
            Assert.Equal(6, job.RenderStatus);
        }

        [Fact]
        public void PollingAndStartTab_ReadJobsByIdAndTheNewestJobType()
        {
            // This overload takes comma-separated job ids. The order of the returned jobs is not
            // relied on, so the ids are sorted before comparing.
            List<tb_Jobs> polled = cloud.Call(s => s.GetJobList("x2,x3"));
            Assert.Equal(new[] { "x2", "x3" }, polled.Select(j => j.jobid).OrderBy(x => x));
            // the waiting and rendering jobs come back finished, with a picture of their size
            Assert.All(polled, j => Assert.Equal(6, j.RenderStatus));
            // The returned imagepath must be downloadable and decode as a 1200*900 image.
            using (var picture = System.Drawing.Image.FromStream(new System.IO.MemoryStream(new System.Net.WebClient().DownloadData(polled[0].imagepath))))
                Assert.Equal(new System.Drawing.Size(1200, 900), picture.Size);
            // the newest job of the user is a panorama: the panorama tab opens first
            Assert.Equal("2", cloud.Call(s => s.GetPanoJobScalar("SN-1", "zenroro")));
            // The serial code and the user id it maps to (SN-1 to 12, see GetUserData) give the
            // same answer.
            Assert.Equal("2", cloud.Call(s => s.GetPanoJobScalar("12", "zenroro")));
        }

        [Fact]
        public void DelJobList_DropsTheJobFromTheList()
        {
            Assert.Equal(1, cloud.Call(s => s.DelJobList("x1")));
            // Page size 25 is large enough that a missing x1 means it was deleted, not paged out.
            Assert.DoesNotContain("x1", cloud.Call(s => s.GetJobList("SN-1", 1, "", "zenroro", 25, 1)).Select(j => j.jobid));
        }

        [Fact]
        public void Details_RenameAndDeleteAPanorama()
        {
            Assert.Equal(1, cloud.Call(s => s.updJobName("q1", "新名字")));
            Assert.Equal("新名字", Assert.Single(cloud.Call(s => s.GetJobList("q1"))).jobName);
            Assert.Equal(1, cloud.Call(s => s.N_DelJob("q1")));
            Assert.Empty(cloud.Call(s => s.GetJobList("q1")));
        }

        [Fact]
        public void Share_PublishesAPanoramaThenFindsItsLink()
        {
            // Before publishing, the share lookup holds no link.
            Assert.DoesNotContain("http", cloud.Call(s => s.N_SharQJ("q1")));
            string url = cloud.Call(s => s.OpenSinNotMap("q1", "zenroro"));
            Assert.Contains("http", url);
            Assert.Equal(url, cloud.Call(s => s.N_SharQJ("q1")));
        }

        [Fact]
        public void Edit_OnePanoramaThroughTheWcfClientSeveralThroughTheWsdl_LinksOpenTheirPictures()
        {
            var client = new LandeTecSoapClient(new BasicHttpBinding(),
                new EndpointAddress(cloud.Server.BaseUrl + "sin/LandeTec.asmx"));
            // A call that hangs fails the test after 30 seconds instead of blocking the run.
            client.InnerChannel.OperationTimeout = TimeSpan.FromSeconds(30);
            string one = client.OpenSinNotMap("q2", "zenroro");
            string group = cloud.Call(s => s.GetServicePanoramas("SN-1", "q1,q2", "zenroro"));
            // the links open pages holding the panoramas' pictures
            var web = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 };
            Assert.Contains("src=\"http://127.0.0.1/img/q2.jpg\"", web.DownloadString(one));
            string page = web.DownloadString(group);
            Assert.Contains("src=\"http://127.0.0.1/img/q1.jpg\"", page);
            Assert.Contains("src=\"http://127.0.0.1/img/q2.jpg\"", page);
        }

        [Fact]
        public void Schemes_ListToggleReferenceAndDelete()
        {
            // An empty third argument lists every scheme of the user.
            List<Programme> schemes = cloud.Call(s => s.GetFanganList("12", "zenroro", "", 25, 1));
            Assert.Equal(new[] { "f1", "f2" }, schemes.Select(s => s.Panoramaid));
            Assert.Equal("0", schemes[1].Effective);
            // f2's Effective starts at "0". After this call a fresh list shows "1".
            Assert.Equal("1", cloud.Call(s => s.GetPanoSXXian("f2")));
            Assert.Equal("1", cloud.Call(s => s.GetFanganList("12", "zenroro", "", 25, 1))[1].Effective);
            Assert.Equal("http://127.0.0.1/doc/f1.pdf", cloud.Call(s => s.GetFanganIDList("f1")));
            Assert.Equal("1", cloud.Call(s => s.DelFangan("f1")));
            // After f1 is deleted, the serial code lists the same user's schemes, and the third
            // argument filters them down to f2.
            Assert.Equal("f2", Assert.Single(cloud.Call(s => s.GetFanganList("SN-1", "zenroro", "卧室", 25, 1))).Panoramaid);
        }
    }
}
