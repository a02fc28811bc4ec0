// ASMX service GetPanoServer.asmx (http://tempuri.org/) as Pano3D's SqlService calls it through the WSDL:
// user lookup by serial code, render-job lists (effect images 1 / panoramas 2) by serial code or user id,
// job rename/delete, panorama schemes (list, online/offline by Effective, delete, reference), published panorama
// link. Job lists finish the queued jobs first (CloudRenderService.Finish).
// Data: PanoData (<data>/Pano/*.json).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CloudServer.Services
{
    public class GetPanoServerService : AsmxService
    {
        protected override string Path { get { return "/Views/GetPanoServer.asmx"; } }
        protected override string ServiceName { get { return "GetPanoServer"; } }
        protected override string Ns { get { return "http://tempuri.org/"; } }

        protected override void Operations()
        {
            // Same SOAPAction as CloudJobService's GetCybeniaUsers (one route per action): same parameters and answer.
            Op("GetCybeniaUsers", "s:string", (a, st) => CloudJobService.User(st, u => u.SerialCode == Arg(a, "userName"), Arg(a, "client")),
                "userName:string", "client:string");
            Op("GetPanoYun", "s:string", (a, st) => JobPage(st, a, false),
                "Softwares:string", "RenderType:int", "jobname:string", "Company:string", "pagecount:int", "pageindex:int");
            Op("GetUserIdPanoYun", "s:string", (a, st) => JobPage(st, a, true),
                "Softwares:string", "RenderType:int", "jobname:string", "Company:string", "pagecount:int", "pageindex:int");
            Op("GetJobIdPanoYun", "s:string", (a, st) => JobsById(st, Arg(a, "jobids")), "jobids:string");
            Op("GetPanoJobScalar", "s:string", (a, st) => JobScalar(st, Arg(a, "Softwares"), Arg(a, "Company"), false),
                "Softwares:string", "Company:string");
            Op("GetPanoJobScalar_ByUserId", "s:string", (a, st) => JobScalar(st, Arg(a, "Softwares"), Arg(a, "Company"), true),
                "Softwares:string", "Company:string");
            Op("DeleteUpdIfDelete", "s:int", (a, st) => UpdJob(st, Arg(a, "id"), j => j.IfDelete = true), "id:string");
            Op("UpdJobDel", "s:int", (a, st) => UpdJob(st, Arg(a, "id"), j => j.IfDelete = true), "id:string");
            Op("UpdJobName", "s:int", (a, st) => UpdJob(st, Arg(a, "id"), j => j.jobName = Arg(a, "JobName")),
                "id:string", "JobName:string");
            Op("GetPanoIdList", "s:string", (a, st) => PanoLink(st, Arg(a, "Panoramaid")), "Panoramaid:string");
            Op("GetPanoFangAn", "s:string", (a, st) => SchemePage(st, a, false),
                "username:string", "Company:string", "name:string", "pagecount:int", "pageindex:int");
            Op("GetPanoFangAn_byuserid", "s:string", (a, st) => SchemePage(st, a, true),
                "username:string", "Company:string", "name:string", "pagecount:int", "pageindex:int");
            Op("GetPanoSXXian", "s:string", (a, st) => UpdScheme(st, Arg(a, "id"), s => s.Effective = s.Effective == "1" ? "0" : "1"), "id:string");
            Op("DeleteFangAn", "s:string", (a, st) => UpdScheme(st, Arg(a, "id"), s => s.IfDelete = true), "id:string");
            Op("GetFanganIDList", "s:string", (a, st) => SchemeReference(st, Arg(a, "Panoramaid")), "Panoramaid:string");
        }

        static bool Owns(PanoData.Job j, string who, string company, bool byUserId)
        {
            return (byUserId ? j.UserID : j.Softwares) == who && string.Equals(j.Company, company, StringComparison.OrdinalIgnoreCase);
        }

        static string JobPage(Store store, Dictionary<string, string> a, bool byUserId)
        {
            string who = Arg(a, "Softwares"), name = Arg(a, "jobname") ?? "", company = Arg(a, "Company");
            int type = IntArg(a, "RenderType"), count = IntArg(a, "pagecount"), index = IntArg(a, "pageindex");
            CloudRenderService.Finish(store);
            var page = PanoData.Read<PanoData.Job, List<PanoData.Job>>(store, "jobs.json", l => l
                .Where(j => !j.IfDelete && j.RenderType == type && Owns(j, who, company, byUserId) && (j.jobName ?? "").Contains(name))
                .OrderByDescending(j => j.UploadTime, StringComparer.Ordinal)
                .Skip(Math.Max(index - 1, 0) * count).Take(count).ToList());
            return PanoData.ToJson(page);
        }

        static string JobsById(Store store, string ids)
        {
            var wanted = (ids ?? "").Split(',');
            CloudRenderService.Finish(store);
            var jobs = PanoData.Read<PanoData.Job, List<PanoData.Job>>(store, "jobs.json",
                l => l.Where(j => !j.IfDelete && wanted.Contains(j.jobid)).ToList());
            return PanoData.ToJson(jobs);
        }

        /// <summary>"2" when the user's newest job is a panorama, else "1" (effect images).</summary>
        static string JobScalar(Store store, string who, string company, bool byUserId)
        {
            var newest = PanoData.Read<PanoData.Job, PanoData.Job>(store, "jobs.json", l => l
                .Where(j => !j.IfDelete && Owns(j, who, company, byUserId))
                .OrderByDescending(j => j.UploadTime, StringComparer.Ordinal).FirstOrDefault());
            return newest != null && newest.RenderType == 2 ? "2" : "1";
        }

        static int UpdJob(Store store, string id, Action<PanoData.Job> change)
        {
            return PanoData.Use<PanoData.Job, int>(store, "jobs.json", l =>
            {
                var found = l.Where(j => j.jobid == id && !j.IfDelete).ToList();
                found.ForEach(change);
                return Tuple.Create(found.Count, found.Count > 0);
            });
        }

        static string PanoLink(Store store, string jobId)
        {
            var job = PanoData.Read<PanoData.Job, PanoData.Job>(store, "jobs.json", l => l.FirstOrDefault(j => j.jobid == jobId && !j.IfDelete));
            return job == null || string.IsNullOrEmpty(job.PanoUrl) ? "" : job.PanoUrl;
        }

        static string SchemePage(Store store, Dictionary<string, string> a, bool byUserId)
        {
            string who = Arg(a, "username"), company = Arg(a, "Company"), name = Arg(a, "name") ?? "";
            int count = IntArg(a, "pagecount"), index = IntArg(a, "pageindex");
            var page = PanoData.Read<PanoData.Scheme, List<PanoData.Scheme>>(store, "schemes.json", l => l
                .Where(s => !s.IfDelete && (byUserId ? s.UserID : s.Softwares) == who
                            && string.Equals(s.Company, company, StringComparison.OrdinalIgnoreCase) && (s.panoramaname ?? "").Contains(name))
                .Skip(Math.Max(index - 1, 0) * count).Take(count).ToList());
            return PanoData.ToJson(page);
        }

        static string UpdScheme(Store store, string id, Action<PanoData.Scheme> change)
        {
            return PanoData.Use<PanoData.Scheme, string>(store, "schemes.json", l =>
            {
                var s = l.FirstOrDefault(x => x.Panoramaid == id && !x.IfDelete);
                if (s == null) return Tuple.Create("0", false);
                change(s);
                return Tuple.Create("1", true);
            });
        }

        static string SchemeReference(Store store, string id)
        {
            var s = PanoData.Read<PanoData.Scheme, PanoData.Scheme>(store, "schemes.json", l => l.FirstOrDefault(x => x.Panoramaid == id && !x.IfDelete));
            return s == null || string.IsNullOrEmpty(s.FanganUrl) ? "未找到参考文件" : s.FanganUrl;
        }
    }
}
