// ASMX service webserver/Web3DCloudDesign.asmx (http://tempuri.org/) as quarovia's cabinet upload calls it through the
// WSDL: UpLoadUnitUpdate takes the zipped unit or group cabinet with its MD5, keeps it in <data>/Cabinet/<md5>.zip and
// a record in the Cabinet table (uploading the same file again updates the record), and answers the link of the
// cabinet's page, which quarovia opens; the page names the cabinet and links its file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using static CloudServer.Services.CloudTables;

namespace CloudServer.Services
{
    public class Web3DCloudDesignService : AsmxService, IService
    {
        protected override string Path { get { return "/webserver/Web3DCloudDesign.asmx"; } }
        protected override string ServiceName { get { return "Web3DCloudDesign"; } }
        protected override string Ns { get { return "http://tempuri.org/"; } }

        protected override void Operations()
        {
            Op("UpLoadUnitUpdate", "s:string", (a, st) => Upload(st, a), "file:base64Binary", "username:string", "MD5NameID:string",
                "tbpay:int", "cabinetsName:string", "cabinetsColor:string", "cabinetMaterial:string");
        }

        /// <summary>The operations, and the cabinet page (IService is named again so that the server calls this Register).</summary>
        public new void Register(Routes routes)
        {
            base.Register(routes);
            routes.Get("/webserver/Cabinet.html", (c, s) =>
            {
                var row = Rows(s, "Cabinet").FirstOrDefault(r => Get(r, "Id") == c.Request.QueryString["id"]);
                if (row == null) { c.Response.StatusCode = 404; return; }
                Text(c, "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>柜体</title></head><body><h1>" +
                    WebUtility.HtmlEncode(Get(row, "cabinetsName")) + "</h1><p>" + WebUtility.HtmlEncode(Get(row, "cabinetsColor")) + " " +
                    WebUtility.HtmlEncode(Get(row, "cabinetMaterial")) + " " + WebUtility.HtmlEncode(Get(row, "username")) + "</p><a href=\"" +
                    FileHostService.Url(c, "Cabinet/" + Get(row, "Id") + ".zip") + "\">" + Get(row, "Id") + ".zip</a></body></html>", "text/html; charset=utf-8");
            });
        }

        static string Upload(Store store, Dictionary<string, string> a)
        {
            byte[] data = Convert.FromBase64String(Arg(a, "file") ?? "");
            string md5;
            using (var m = MD5.Create()) md5 = BitConverter.ToString(m.ComputeHash(data)).Replace("-", "").ToLower();
            if (data.Length == 0 || md5 != (Arg(a, "MD5NameID") ?? "").ToLower()) return "文件校验失败";
            System.IO.File.WriteAllBytes(store.FilePath("Cabinet", md5 + ".zip"), data);
            Use(store, "Cabinet", l =>
            {
                l.RemoveAll(r => Get(r, "Id") == md5);
                var row = new Dictionary<string, object> { { "Id", md5 }, { "UploadTime", DateTime.Now.ToString("s") } };
                foreach (var k in new[] { "username", "tbpay", "cabinetsName", "cabinetsColor", "cabinetMaterial" }) row[k] = Arg(a, k) ?? "";
                l.Add(row);
                return Tuple.Create(0, true);
            });
            return RequestHost + "/webserver/Cabinet.html?id=" + md5;
        }
    }
}
