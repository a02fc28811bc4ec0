// ASMX service LandeTec.asmx (namespace "localhost") that Pano3D calls both through the WSDL (SqlService) and
// through its WCF client LandeTecSoapClient: OpenSinNotMap publishes one finished panorama and answers its
// link; GetServicePano answers one link for several panoramas of a user. The links open plain pages showing
// the panoramas' pictures: /pano/<id> (a published panorama) and /pano/group?ids=<id>,<id>. Data: PanoData jobs.json.
using System;
using System.Linq;
using System.Net;
using static CloudServer.Services.CloudTables;

namespace CloudServer.Services
{
    public class LandeTecService : AsmxService, IService
    {
        protected override string Path { get { return "/sin/LandeTec.asmx"; } }
        protected override string ServiceName { get { return "LandeTec"; } }
        protected override string Ns { get { return "localhost"; } }

        protected override void Operations()
        {
            Op("OpenSinNotMap", "s:string", (a, st) => OpenSinNotMap(st, Arg(a, "Id"), Arg(a, "SoftId")), "Id:string", "SoftId:string");
            Op("GetServicePano", "s:string", (a, st) => GetServicePano(st, Arg(a, "UserName"), Arg(a, "PanoList"), Arg(a, "GroupId")),
                "UserName:string", "PanoList:string", "GroupId:string");
        }

        /// <summary>The operations, and the pages of the links (IService is named again so that the server calls this Register).</summary>
        public new void Register(Routes routes)
        {
            base.Register(routes);
            routes.Get("/pano/group", (c, s) => Page(c, s, (c.Request.QueryString["ids"] ?? "").Split(','), false));
            routes.Get("/pano/*", (c, s) => Page(c, s, new[] { WebUtility.UrlDecode(c.Request.Url.AbsolutePath.Substring(6)) }, true));
        }

        /// <summary>A page holding the picture of each panorama asked for (published ones only when published is set); 404 when none is found.</summary>
        static void Page(HttpListenerContext c, Store store, string[] ids, bool published)
        {
            var jobs = PanoData.Read<PanoData.Job, PanoData.Job[]>(store, "jobs.json", l => ids
                .Select(id => l.FirstOrDefault(j => j.jobid == id && !j.IfDelete && j.RenderType == 2 && (!published || !string.IsNullOrEmpty(j.PanoUrl))))
                .Where(j => j != null).ToArray());
            if (jobs.Length == 0) { c.Response.StatusCode = 404; return; }
            Text(c, "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>全景</title></head><body>" +
                string.Concat(jobs.Select(j => "<h2>" + WebUtility.HtmlEncode(j.jobName) + "</h2><img src=\"" + WebUtility.HtmlEncode(j.imagepath) +
                    "\" alt=\"" + WebUtility.HtmlEncode(j.jobName) + "\" style=\"max-width:100%\">")) + "</body></html>", "text/html; charset=utf-8");
        }

        static bool IsPano(PanoData.Job j, string company)
        {
            return !j.IfDelete && j.RenderType == 2 && string.Equals(j.Company, company, StringComparison.OrdinalIgnoreCase);
        }

        static string OpenSinNotMap(Store store, string id, string company)
        {
            return PanoData.Use<PanoData.Job, string>(store, "jobs.json", l =>
            {
                var job = l.FirstOrDefault(j => j.jobid == id && IsPano(j, company));
                if (job == null) return Tuple.Create("全景不存在", false);
                if (!string.IsNullOrEmpty(job.PanoUrl)) return Tuple.Create(job.PanoUrl, false);
                job.PanoUrl = RequestHost + "/pano/" + id;
                return Tuple.Create(job.PanoUrl, true);
            });
        }

        static string GetServicePano(Store store, string user, string panoList, string company)
        {
            var ids = (panoList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return PanoData.Read<PanoData.Job, string>(store, "jobs.json", l =>
            {
                if (ids.Length == 0) return "未选择全景";
                foreach (var id in ids)
                {
                    if (!l.Any(j => j.jobid == id && IsPano(j, company) && (j.Softwares == user || j.UserID == user)))
                        return "全景不存在:" + id;
                }
                return RequestHost + "/pano/group?ids=" + string.Join(",", ids);
            });
        }
    }
}
