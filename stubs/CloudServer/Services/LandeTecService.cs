// ASMX service LandeTec.asmx (namespace "localhost") that Pano3D calls both through the WSDL (SqlService) and
// through its WCF client LandeTecSoapClient: OpenSinNotMap publishes one finished panorama and answers its
// link; GetServicePano answers one link for several panoramas of a user. Data: PanoData jobs.json.
using System;
using System.Linq;

namespace CloudServer.Services
{
    public class LandeTecService : AsmxService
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
