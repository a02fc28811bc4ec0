// ASMX service WebCloudOperation.asmx (http://tempuri.org/) as Pano3D's SqlService.GetJobDetai calls it through
// the WSDL and BRIRIVIK RenderServices.GetJobById through its WCF client: GetClientJob answers one render job
// (CRJob) from PanoData jobs.json, or nothing for an unknown id. Fields are named as the WCF client's CRJob
// reads them (JobID, userID, clientname); Pano3D maps them onto its own CRJob by name without regard to case.
using System.Linq;
using System.Text;

namespace CloudServer.Services
{
    public class WebCloudOperationService : AsmxService
    {
        protected override string Path { get { return "/cloudproduct/WebCloudOperation.asmx"; } }
        protected override string ServiceName { get { return "WebCloudOperation"; } }
        protected override string Ns { get { return "http://tempuri.org/"; } }

        static readonly string[] Fields =
        {
            "JobID:string", "JobName:string", "userID:int", "UploadTime:string", "RenderType:int", "RenderGrade:int",
            "ImageWidth:int", "ImageHeight:int", "RenderStatus:int", "ImagePath:string", "StartTime:string",
            "EndTime:string", "clientname:string"
        };

        protected override string Types
        {
            get
            {
                var sb = new StringBuilder("<s:complexType name=\"CRJob\"><s:sequence>");
                foreach (var f in Fields)
                {
                    string[] p = f.Split(':');
                    sb.Append("<s:element minOccurs=\"" + (p[1] == "int" ? "1" : "0") + "\" maxOccurs=\"1\" name=\"" + p[0] + "\" type=\"s:" + p[1] + "\" />");
                }
                return sb.Append("</s:sequence></s:complexType>").ToString();
            }
        }

        protected override void Operations()
        {
            Op("GetClientJob", "tns:CRJob", (a, st) => GetClientJob(st, Arg(a, "JobID")), "JobID:string");
        }

        static Xml GetClientJob(Store store, string id)
        {
            CloudRenderService.Finish(store);
            var j = PanoData.Read<PanoData.Job, PanoData.Job>(store, "jobs.json", l => l.FirstOrDefault(x => x.jobid == id && !x.IfDelete));
            if (j == null) return null;
            int userId;
            int.TryParse(j.UserID, out userId);
            object[] values = { j.jobid, j.jobName, userId, j.UploadTime, j.RenderType, j.renderGrade, j.ImageWidth, j.ImageHeight,
                                j.RenderStatus, j.imagepath, j.StartTime, j.endtime, j.Company };
            var sb = new StringBuilder();
            for (int i = 0; i < Fields.Length; i++)
            {
                if (values[i] == null) continue;
                string name = Fields[i].Split(':')[0];
                sb.Append("<" + name + ">").Append(SoapRequest.SecurityElementEscape(values[i].ToString())).Append("</" + name + ">");
            }
            return new Xml(sb.ToString());
        }
    }
}
