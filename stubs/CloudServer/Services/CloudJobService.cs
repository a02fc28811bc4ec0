// Cloud render account and job service (the Cloud-GetCybeniaUsers, Cloud-CreateJob, Cloud-SaveJobPicture and
// Cloud-GetCostValues addresses of "ConfigWebUrl .XML"), as BRIRIVIK RenderServices calls it through the WSDL:
// the render account of a serial code or user id, the cost of a render grade/type (table RenderCost, shipped),
// creating a job (the cost is taken from the account's balance; the job waits for its file, RenderStatus 1)
// and the floor-plan picture of a panorama job. Accounts and jobs are Pano3D's records (PanoData users.json,
// jobs.json), so the jobs show in the render queue (CloudRenderService) and in Pano3D's lists.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using static CloudServer.Services.CloudTables;

namespace CloudServer.Services
{
    public class CloudJobService : AsmxService
    {
        protected override string Path { get { return "/Cloud/CloudJob.asmx"; } }
        protected override string ServiceName { get { return "CloudJob"; } }
        protected override string Ns { get { return "http://tempuri.org/"; } }

        protected override void Operations()
        {
            Op("GetCybeniaUsers", "s:string", (a, st) => User(st, u => u.SerialCode == Arg(a, "userName"), Arg(a, "client")), "userName:string", "client:string");
            Op("GetCybeniaUsers__ByUserId", "s:string", (a, st) => User(st, u => u.UserID == Arg(a, "userName"), Arg(a, "client")), "userName:string", "client:string");
            Op("GetCostValues", "s:string", (a, st) => Cost(st, IntArg(a, "renderGrade"), IntArg(a, "renderType")).ToString(CultureInfo.InvariantCulture),
                "serialCode:string", "renderGrade:int", "renderType:int");
            Op("CreateJob", "s:string", (a, st) => CreateJob(st, a), "jobName:string", "userId:int", "renderType:int", "renderGrade:int",
                "imageWidth:int", "imageHeight:int", "lightNess:float", "clientName:string", "sampleRoom:string", "costType:int",
                "costValue:float", "serverName:string");
            Op("SaveJobPicture", "s:string", (a, st) =>
            {
                string id = Arg(a, "jobId");
                if (PanoData.Read<PanoData.Job, PanoData.Job>(st, "jobs.json", l => l.FirstOrDefault(j => j.jobid == id)) == null) return "0";
                File.WriteAllBytes(st.FilePath("Render", id + "_top2d.jpg"), Convert.FromBase64String(Arg(a, "bytes") ?? ""));
                return "1";
            }, "jobId:string", "bytes:base64Binary");
        }

        internal static string User(Store st, Func<PanoData.User, bool> match, string client)
        {
            var user = PanoData.Read<PanoData.User, PanoData.User>(st, "users.json",
                l => l.FirstOrDefault(u => match(u) && string.Equals(u.Company, client, StringComparison.OrdinalIgnoreCase)));
            if (user == null) return "当前用户不存在";
            return PanoData.ToJson(new { user.UserID, user.Usermoney, user.enddate, user.isdate, ErrMessage = "" });
        }

        /// <summary>Cost of one job of the grade and type (RenderCost rows {RenderGrade, RenderType, Cost}); -1 when not priced.</summary>
        static double Cost(Store st, int grade, int type)
        {
            var row = Rows(st, "RenderCost").FirstOrDefault(r => Get(r, "RenderGrade") == grade.ToString() && Get(r, "RenderType") == type.ToString());
            return row == null ? -1 : double.Parse(Get(row, "Cost"), CultureInfo.InvariantCulture);
        }

        /// <summary>New job id, or "" when the account is unknown, expired, the grade not priced or the balance too low.</summary>
        static string CreateJob(Store st, System.Collections.Generic.Dictionary<string, string> a)
        {
            string userId = Arg(a, "userId"), client = Arg(a, "clientName");
            double cost = Cost(st, IntArg(a, "renderGrade"), IntArg(a, "renderType"));
            if (cost < 0) return "";
            var user = PanoData.Use<PanoData.User, PanoData.User>(st, "users.json", l =>
            {
                var u = l.FirstOrDefault(x => x.UserID == userId && string.Equals(x.Company, client, StringComparison.OrdinalIgnoreCase));
                DateTime end;
                bool expired = u != null && DateTime.TryParse(u.enddate, out end) && end < DateTime.Now;
                if (u == null || expired || u.Usermoney < cost) return Tuple.Create((PanoData.User)null, false);
                u.Usermoney -= cost;
                return Tuple.Create(u, true);
            });
            if (user == null) return "";
            string id = Guid.NewGuid().ToString("N").Substring(0, 12);
            PanoData.Use<PanoData.Job, int>(st, "jobs.json", l =>
            {
                l.Add(new PanoData.Job
                {
                    jobid = id, jobName = Arg(a, "jobName"), RenderType = IntArg(a, "renderType"), renderGrade = IntArg(a, "renderGrade"),
                    ImageWidth = IntArg(a, "imageWidth"), ImageHeight = IntArg(a, "imageHeight"), RenderStatus = 1,
                    FileServer = Arg(a, "serverName"), UploadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    Softwares = user.SerialCode, UserID = user.UserID, Company = user.Company
                });
                return Tuple.Create(0, true);
            });
            return id;
        }

        /// <summary>CloudRenderService.asmx UpLoadRenderJob: stores the scene file of a created job and queues it ("1"), else "0".</summary>
        public static string UpLoadRenderJob(Store st, string jobId, string base64)
        {
            return PanoData.Use<PanoData.Job, string>(st, "jobs.json", l =>
            {
                var job = l.FirstOrDefault(j => j.jobid == jobId && j.RenderStatus == 1);
                if (job == null || string.IsNullOrEmpty(base64)) return Tuple.Create("0", false);
                File.WriteAllBytes(st.FilePath("Render", jobId + ".cx3d"), Convert.FromBase64String(base64));
                job.RenderStatus = 2;
                return Tuple.Create("1", true);
            });
        }

        /// <summary>CloudRenderService.asmx GetCx3dFileTotal: scene files waiting or rendering on the server.</summary>
        public static int FileTotal(Store st)
        {
            return PanoData.Read<PanoData.Job, int>(st, "jobs.json", l => l.Count(j => !j.IfDelete && (j.RenderStatus == 2 || j.RenderStatus == 3)));
        }
    }
}
