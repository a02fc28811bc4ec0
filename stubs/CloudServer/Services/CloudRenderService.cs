// ASMX service CloudRenderService.asmx of a render server (http://tempuri.org/), as Pano3D's MainWindow asks it
// for the render queue through CommonServiceHelper: GetJobs() answers the jobs still waiting (Process "max")
// or rendering, oldest first, with PreCount = number of jobs ahead. Data: PanoData jobs.json (RenderStatus
// 2 waiting, 3 rendering, as Pano3D's EnumJob_Status). No scene is rendered: Finish completes the queued jobs
// with a blank picture of each job's size when their status is next asked for.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;

namespace CloudServer.Services
{
    public class CloudRenderService : AsmxService
    {
        protected override string Path { get { return "/CloudRenderService.asmx"; } }
        protected override string ServiceName { get { return "CloudRenderService"; } }
        protected override string Ns { get { return "http://tempuri.org/"; } }

        protected override string Types
        {
            get
            {
                return "<s:complexType name=\"JobReturnResult\"><s:sequence>" +
                       "<s:element minOccurs=\"1\" maxOccurs=\"1\" name=\"JobCount\" type=\"s:int\" />" +
                       "<s:element minOccurs=\"0\" maxOccurs=\"1\" name=\"Jobs\" type=\"tns:ArrayOfJobModel\" />" +
                       "</s:sequence></s:complexType>" +
                       "<s:complexType name=\"ArrayOfJobModel\"><s:sequence>" +
                       "<s:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"JobModel\" nillable=\"true\" type=\"tns:JobModel\" />" +
                       "</s:sequence></s:complexType>" +
                       "<s:complexType name=\"JobModel\"><s:sequence>" +
                       "<s:element minOccurs=\"0\" maxOccurs=\"1\" name=\"JobId\" type=\"s:string\" />" +
                       "<s:element minOccurs=\"1\" maxOccurs=\"1\" name=\"PreCount\" type=\"s:int\" />" +
                       "<s:element minOccurs=\"0\" maxOccurs=\"1\" name=\"Process\" type=\"s:string\" />" +
                       "<s:element minOccurs=\"1\" maxOccurs=\"1\" name=\"CreationTime\" type=\"s:dateTime\" />" +
                       "</s:sequence></s:complexType>";
            }
        }

        protected override void Operations()
        {
            Op("GetJobs", "tns:JobReturnResult", (a, st) => GetJobs(st));
            // the render client's calls (BRIRIVIK RenderServices), written in CloudJobService
            Op("GetCx3dFileTotal", "s:int", (a, st) => CloudJobService.FileTotal(st));
            Op("UpLoadRenderJob", "s:string", (a, st) => CloudJobService.UpLoadRenderJob(st, Arg(a, "jobId"), Arg(a, "bytes")), "jobId:string", "bytes:base64Binary");
        }

        /// <summary>
        /// Completes every job waiting or rendering: a blank picture of the job's size is stored as Render/&lt;jobid&gt;.jpg,
        /// linked as its imagepath, and the job set to 6 (RenderComplete). Called where Pano3D reads job statuses.
        /// </summary>
        public static void Finish(Store store)
        {
            PanoData.Use<PanoData.Job, int>(store, "jobs.json", l =>
            {
                var queued = l.Where(j => !j.IfDelete && (j.RenderStatus == 2 || j.RenderStatus == 3)).ToList();
                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                foreach (var j in queued)
                {
                    using (var picture = new Bitmap(Math.Max(j.ImageWidth, 1), Math.Max(j.ImageHeight, 1)))
                    {
                        using (var g = Graphics.FromImage(picture)) g.Clear(Color.White);
                        picture.Save(store.FilePath("Render", j.jobid + ".jpg"), ImageFormat.Jpeg);
                    }
                    j.imagepath = RequestHost + "/Files?path=Render/" + j.jobid + ".jpg";
                    j.StartTime = j.StartTime ?? now;
                    j.endtime = now;
                    j.RenderStatus = 6;
                }
                return Tuple.Create(queued.Count, queued.Count > 0);
            });
        }

        static Xml GetJobs(Store store)
        {
            var queue = PanoData.Read<PanoData.Job, PanoData.Job[]>(store, "jobs.json", l => l
                .Where(j => !j.IfDelete && (j.RenderStatus == 2 || j.RenderStatus == 3))
                .OrderBy(j => j.UploadTime, StringComparer.Ordinal).ToArray());
            var sb = new StringBuilder();
            sb.Append("<JobCount>").Append(queue.Length).Append("</JobCount><Jobs>");
            for (int i = 0; i < queue.Length; i++)
            {
                DateTime created;
                if (!DateTime.TryParse(queue[i].UploadTime, out created)) created = DateTime.Now;
                sb.Append("<JobModel><JobId>").Append(SoapRequest.SecurityElementEscape(queue[i].jobid)).Append("</JobId>")
                  .Append("<PreCount>").Append(i).Append("</PreCount>")
                  .Append("<Process>").Append(queue[i].RenderStatus == 2 ? "max" : "render").Append("</Process>")
                  .Append("<CreationTime>").Append(created.ToString("s")).Append("</CreationTime></JobModel>");
            }
            sb.Append("</Jobs>");
            return new Xml(sb.ToString());
        }
    }
}
