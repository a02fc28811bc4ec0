using System;
using System.IO;
using System.Threading.Tasks;
using CloudServer;
using Pano3D.DAL;
using Xunit;

namespace Pano3D.Tests
{
    /// <summary>
    /// Starts the local server stand-in on a free 127.0.0.1 port with a fresh data folder holding one user,
    /// his render jobs and schemes; SqlService is pointed at it the way app.config points the program.
    /// </summary>
    public sealed class CloudServerFixture : IDisposable
    {
        public Server Server { get; }
        public string DataFolder { get; }

        public CloudServerFixture()
        {
            DataFolder = Path.Combine(Path.GetTempPath(), "pano3d-tests-" + Path.GetRandomFileName());
            string pano = Path.Combine(DataFolder, "Pano");
            Directory.CreateDirectory(pano);
            File.WriteAllText(Path.Combine(pano, "users.json"),
                "[{\"SerialCode\":\"SN-1\",\"Company\":\"zenroro\",\"UserID\":\"12\",\"Usermoney\":30.5,\"enddate\":\"2027-01-01\",\"isdate\":1}]");
            File.WriteAllText(Path.Combine(pano, "jobs.json"), "[" +
                Job("x1", "客厅效果图", 1, 6, "2026-12-01 10:00:00") + "," +
                Job("x2", "卧室效果图", 1, 2, "2026-12-02 10:00:00") + "," +
                Job("x3", "厨房效果图", 1, 3, "2026-12-03 10:00:00") + "," +
                Job("q1", "客厅全景", 2, 6, "2026-12-04 10:00:00") + "," +
                Job("q2", "卧室全景", 2, 6, "2026-12-05 10:00:00") + "," +
                "{\"jobid\":\"o1\",\"jobName\":\"别人的效果图\",\"RenderType\":1,\"RenderStatus\":6,\"UploadTime\":\"2026-12-06 10:00:00\",\"Softwares\":\"SN-2\",\"UserID\":\"13\",\"Company\":\"zenroro\"}" +
                "]");
            File.WriteAllText(Path.Combine(pano, "schemes.json"), "[" +
                "{\"Panoramaid\":\"f1\",\"panoramaname\":\"现代客厅方案\",\"PanoramaUrl\":\"http://127.0.0.1/pano/f1\",\"MapPic\":\"f1.jpg\",\"Effective\":\"1\",\"FanganUrl\":\"http://127.0.0.1/doc/f1.pdf\",\"Softwares\":\"SN-1\",\"UserID\":\"12\",\"Company\":\"zenroro\"}," +
                "{\"Panoramaid\":\"f2\",\"panoramaname\":\"北欧卧室方案\",\"PanoramaUrl\":\"http://127.0.0.1/pano/f2\",\"MapPic\":\"f2.jpg\",\"Effective\":\"0\",\"Softwares\":\"SN-1\",\"UserID\":\"12\",\"Company\":\"zenroro\"}" +
                "]");
            Server = Server.Start(Server.FreePort(), DataFolder);
        }

        static string Job(string id, string name, int type, int status, string upload)
        {
            return "{\"jobid\":\"" + id + "\",\"jobName\":\"" + name + "\",\"RenderType\":" + type + ",\"RenderStatus\":" + status +
                   ",\"UploadTime\":\"" + upload + "\",\"imagepath\":\"http://127.0.0.1/img/" + id + ".jpg\",\"ImageWidth\":1200,\"ImageHeight\":900" +
                   ",\"Softwares\":\"SN-1\",\"UserID\":\"12\",\"Company\":\"zenroro\"}";
        }

        /// <summary>A SqlService whose three service addresses point at the local server.</summary>
        public SqlService Service()
        {
            return new SqlService
            {
                GetPanoServer = Server.BaseUrl + "Views/GetPanoServer.asmx",
                LandeTec = Server.BaseUrl + "sin/LandeTec.asmx",
                WebCloudOperation = Server.BaseUrl + "cloudproduct/WebCloudOperation.asmx"
            };
        }

        /// <summary>
        /// Runs a service call on a SqlService pointed at the local server. A failing call shows SqlService's
        /// message box, which would wait for a click: the call is given 60 s and then the test fails.
        /// </summary>
        public T Call<T>(Func<SqlService, T> call)
        {
            Task<T> task = Task.Run(() => call(Service()));
            Assert.True(task.Wait(TimeSpan.FromSeconds(60)), "服务调用超时（可能弹出了错误框）");
            return task.Result;
        }

        public void Dispose()
        {
            Server.Dispose();
            try { Directory.Delete(DataFolder, true); } catch (IOException) { }
        }
    }
}
