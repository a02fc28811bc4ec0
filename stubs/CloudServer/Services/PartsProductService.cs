// Web service PartsProduct.asmx (http://tempuri.org/), as BRIRIVIK's WCF clients PartsProduct/ZenroroPartsProduct
// and its runtime WSDL proxy (GetServerData, WebHelper.AssemblyGetUrl) call it: chunked model uploads (Upload,
// CUpload, New_CUpload_CXB: parts appended in order, the last part checked against length and MD5 and answered
// with the file link), product records (Update -> table tbl_products, the model library's products, their files kept
// as paths under the download root), material pictures (UploadMat) and plan screenshots (UpPlanImg: a path under
// the download root, as the plans' pictures are joined with it). Files live under <data>/Model, Material, PlanImg.
// Upload and Update share their SOAPAction with the scheme-share service: UploadFileService passes requests
// to a .../PartsProduct.asmx path on to Upload/Update here; PartsProductSoapService registers the WCF-only operations.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Xml.Linq;
using static CloudServer.Services.CloudTables;

namespace CloudServer.Services
{
    public class PartsProductService : AsmxService
    {
        public const string Tempuri = "http://tempuri.org/";
        static readonly XNamespace T = Tempuri;

        protected override string Path { get { return "/Remote/PartsProduct.asmx"; } }
        protected override string ServiceName { get { return "PartsProduct"; } }
        protected override string Ns { get { return Tempuri; } }

        protected override string Types
        {
            get
            {
                return "<s:complexType name=\"AjaxResult\"><s:sequence>" +
                       "<s:element minOccurs=\"1\" maxOccurs=\"1\" name=\"Success\" type=\"s:boolean\" />" +
                       "<s:element minOccurs=\"1\" maxOccurs=\"1\" name=\"Status\" nillable=\"true\" type=\"s:boolean\" />" +
                       "<s:element minOccurs=\"0\" maxOccurs=\"1\" name=\"Msg\" type=\"s:string\" />" +
                       "</s:sequence></s:complexType>";
            }
        }

        protected override void Operations()
        {
            Op("New_CUpload_CXB", "tns:AjaxResult", (a, st) =>
            {
                var m = Chunk(st, Arg(a, "fname"), Convert.FromBase64String(Arg(a, "files") ?? ""), IntArg(a, "index"), IntArg(a, "count"),
                    -1, null, Arg(a, "ext"), Arg(a, "company"));
                bool ok = m["Status"] is bool && (bool)m["Status"];
                return new Xml("<Success>" + Lower(ok) + "</Success><Status>" + Lower(ok) + "</Status><Msg>" +
                               SoapRequest.SecurityElementEscape(ok ? "上传成功" : (string)m["Msg"]) + "</Msg>");
            }, "fname:string", "files:base64Binary", "index:int", "count:int", "type:string", "ext:string", "company:string");
        }

        /// <summary>The operations only the WCF clients call (registered by PartsProductSoapService).</summary>
        public static void RegisterSoap(Routes routes)
        {
            routes.Soap(Tempuri + "CUpload", (q, r, s) => Upload(q, r, s));
            routes.Soap(Tempuri + "UploadMat", (q, r, s) =>
            {
                var w = Wrapper(q);
                string company = Val(w, "company");
                var models = w.Descendants(T + "UpLoadMaterialModel").ToList();
                var urls = new List<string>();
                Use(s, "tbl_products", l =>
                {
                    foreach (var m in models)
                    {
                        var item = Record(m.Element(T + "item"));
                        byte[] data = Convert.FromBase64String(Val(m, "files"));
                        string name = Md5(data) + ".jpg";
                        File.WriteAllBytes(s.FilePath("Material", name), data);
                        item["imgpath"] = "Files?path=Material/" + name;
                        item["md5"] = Md5(data);
                        item["id"] = NextIntId(l);
                        item["Client"] = company;
                        l.Add(item);
                        urls.Add((string)item["imgpath"]);
                    }
                    return Tuple.Create(0, models.Count > 0);
                });
                bool ok = models.Count > 0;
                q.Reply(r, Tempuri, null, "<UploadMatResponse xmlns=\"" + Tempuri + "\"><UploadMatResult><Success>" + Lower(ok) + "</Success><Status>" +
                    Lower(ok) + "</Status><Msg>" + (ok ? "上传成功" : "没有贴图") + "</Msg></UploadMatResult></UploadMatResponse>");
            });
            routes.Soap(Tempuri + "UpPlanImg", (q, r, s) =>
            {
                var w = Wrapper(q);
                byte[] data = Convert.FromBase64String(Val(w, "files"));
                string name = (Val(w, "fname") != "" ? System.IO.Path.GetFileNameWithoutExtension(Val(w, "fname")) : Md5(data)) + ".jpg";
                File.WriteAllBytes(s.FilePath("PlanImg", name), data);
                q.Reply(r, Tempuri, null, Result("UpPlanImg", "Files?path=PlanImg/" + name));
            });
        }

        /// <summary>Upload / CUpload: one part of a chunked file; answers UploadReturnModel.</summary>
        public static void Upload(SoapRequest q, HttpListenerResponse r, Store s)
        {
            var w = Wrapper(q);
            long length;
            long.TryParse(Val(w, "length"), out length);
            var m = Chunk(s, Val(w, "fname"), Convert.FromBase64String(Val(w, "files")), int.Parse(Val(w, "index")), int.Parse(Val(w, "count")),
                length, Val(w, "md5"), Val(w, "ext"), Val(w, "company"), q);
            string op = w.Name.LocalName;
            q.Reply(r, Tempuri, null, "<" + op + "Response xmlns=\"" + Tempuri + "\"><" + op + "Result><Status>" + Lower((bool)m["Status"]) +
                "</Status><FileName>" + SoapRequest.SecurityElementEscape((string)m["FileName"]) + "</FileName><MD5Code>" + m["MD5Code"] +
                "</MD5Code><UrlPath>" + SoapRequest.SecurityElementEscape((string)m["UrlPath"]) + "</UrlPath></" + op + "Result></" + op + "Response>");
        }

        /// <summary>Update(tbl_products model, client): saves the product record (new when id is 0); answers ResultClass&lt;string&gt; JSON.</summary>
        public static void Update(SoapRequest q, HttpListenerResponse r, Store s)
        {
            var w = Wrapper(q);
            var item = Record(w.Element(T + "model"));
            string client = Val(w, "client");
            string id;
            if (Get(item, "pname") == "" || Get(item, "package") == "")
            {
                q.Reply(r, Tempuri, null, Result("Update", ToJson(new Dictionary<string, object> { { "Success", false }, { "Result", false }, { "Msg", "名称和模型文件不能为空" } })));
                return;
            }
            // the library hands out paths under the download root, and the package's MD5 when the record gives none
            foreach (var k in new[] { "package", "imgpath" })
                if (Has(item, k)) Set(item, k, FileHostService.UnderRoot(Get(item, k)));
            string package = Get(item, "package").StartsWith("Files?path=") ? FileHostService.Find(s, Get(item, "package").Substring(11)) : null;
            if (Get(item, "md5") == "" && package != null) Set(item, "md5", Md5(File.ReadAllBytes(package)));
            id = Use(s, "tbl_products", l =>
            {
                var row = Get(item, "id") == "0" || Get(item, "id") == "" ? null : l.FirstOrDefault(x => Get(x, "id") == Get(item, "id") && Get(x, "sn") == Get(item, "sn"));
                if (row == null)
                {
                    row = new Dictionary<string, object> { { "id", NextIntId(l) }, { "Client", client }, { "loadtime", DateTime.Now.ToString("s") } };
                    l.Add(row);
                }
                foreach (var kv in item)
                    if (kv.Key != "id") row[kv.Key] = kv.Value;
                return Tuple.Create(Get(row, "id"), true);
            });
            q.Reply(r, Tempuri, null, Result("Update", ToJson(new Dictionary<string, object> { { "Success", true }, { "Result", true }, { "Msg", "上传成功" }, { "Data", id } })));
        }

        /// <summary>
        /// Appends one part to Model/&lt;fname&gt;.part (a full local path, or empty on the first part: named by md5 or a new id, so
        /// pictures of one file name stay apart). On the last part the file must have the announced length (when &gt;= 0) and md5 (when given) to replace
        /// Model/&lt;fname&gt;; a failed check drops the parts and leaves the stored file as it was. Returns Status, FileName, MD5Code, UrlPath, Msg.
        /// </summary>
        static Dictionary<string, object> Chunk(Store s, string fname, byte[] data, int index, int count, long length, string md5, string ext, string company, SoapRequest q = null)
        {
            var m = new Dictionary<string, object> { { "Status", false }, { "FileName", fname ?? "" }, { "MD5Code", "" }, { "UrlPath", "" }, { "Msg", "" } };
            if (string.IsNullOrEmpty(fname) || fname.IndexOfAny(new[] { '\\', '/' }) >= 0)
                fname = !string.IsNullOrEmpty(md5) ? md5 : Guid.NewGuid().ToString("N");
            if (fname.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || index < 1 || index > count) { m["Msg"] = "参数错误"; return m; }
            string file = fname + (string.IsNullOrEmpty(ext) ? "" : "." + ext.TrimStart('.'));
            string folder = (company ?? "").Trim() == "" ? "_" : company.Trim().ToLower();
            string path = s.FilePath("Model", folder, file), part = path + ".part";
            using (var fs = new FileStream(part, index == 1 ? FileMode.Create : FileMode.Append))
                fs.Write(data, 0, data.Length);
            m["FileName"] = fname;
            if (index < count)
            {
                m["Status"] = true;
                return m;
            }
            byte[] all = File.ReadAllBytes(part);
            string sum = Md5(all);
            m["MD5Code"] = sum;
            if ((length >= 0 && all.Length != length) || (!string.IsNullOrEmpty(md5) && !string.Equals(md5, sum, StringComparison.OrdinalIgnoreCase)))
            {
                File.Delete(part);
                m["Msg"] = "文件校验失败，请重新上传";
                return m;
            }
            File.Delete(path);
            File.Move(part, path);
            m["Status"] = true;
            string rel = "Model/" + folder + "/" + file;
            m["UrlPath"] = q != null ? FileHostService.Url(q, rel) : "/Files?path=" + rel;
            return m;
        }

        /// <summary>The operation wrapper element of the SOAP body.</summary>
        public static XElement Wrapper(SoapRequest q)
        {
            return XElement.Load(q.Body.ReadSubtree());
        }

        public static string Val(XElement e, string name)
        {
            var c = e.Elements().FirstOrDefault(x => x.Name.LocalName == name);
            return c == null ? "" : c.Value;
        }

        /// <summary>Simple child values of a record element by name (empty elements and the *File/*files data left out).</summary>
        public static Dictionary<string, object> Record(XElement e)
        {
            var row = new Dictionary<string, object>();
            if (e == null) return row;
            foreach (var c in e.Elements().Where(x => !x.HasElements && x.Value != "" && !x.Name.LocalName.EndsWith("File", StringComparison.OrdinalIgnoreCase)
                                                      && !x.Name.LocalName.EndsWith("files", StringComparison.OrdinalIgnoreCase)))
            {
                int n;
                row[c.Name.LocalName] = int.TryParse(c.Value, out n) ? (object)n : c.Value;
            }
            return row;
        }

        public static string Result(string op, string value)
        {
            return "<" + op + "Response xmlns=\"" + Tempuri + "\"><" + op + "Result>" + SoapRequest.SecurityElementEscape(value) + "</" + op + "Result></" + op + "Response>";
        }

        public static string Md5(byte[] data)
        {
            using (var m = MD5.Create()) return BitConverter.ToString(m.ComputeHash(data)).Replace("-", "").ToLower();
        }

        static int NextIntId(List<Dictionary<string, object>> rows)
        {
            int max = 0;
            foreach (var r in rows)
            {
                int id;
                if (int.TryParse(Get(r, "id"), out id) && id > max) max = id;
            }
            return max + 1;
        }

        static string Lower(bool b) { return b ? "true" : "false"; }
    }
}
