// Scheme-share web service UploadFile.asmx (http://tempuri.org/), as the VelsaLix proxies (UploadFileZenroro,
// UpLoadFileCynenor, ...ZenroroDP, ...ZenroroZZ, ...CeShi) and quarovia's SharingScenariosCynenor and SharingCabinetCynenor call it: the
// scheme package in parts (Upload), the house record (Update -> table ModelHouse, answered with its ID),
// its pictures (FileUpLoads -> <data>/SharePic/<ID>/, table SharePicture); a shared cabinet (FileUpLoads ModelId 1, no ID) brings its
// record in the cover entry of UnitList (table UnitModel, pictures in SharePic/Unit<ID>/). Replies are ResultInfo JSON {Result "True"/"False", ID, Msg}. Upload and Update share their action
// with PartsProduct.asmx: requests to a .../PartsProduct.asmx path are passed to PartsProductService.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using static CloudServer.Services.CloudTables;
using P = CloudServer.Services.PartsProductService;

namespace CloudServer.Services
{
    public class UploadFileService : IService
    {
        static readonly XNamespace T = P.Tempuri;

        public void Register(Routes routes)
        {
            routes.Soap(P.Tempuri + "Upload", (q, r, s) => P.Upload(q, r, s));
            routes.Soap(P.Tempuri + "Update", (q, r, s) =>
            {
                if (q.Http.Url.AbsolutePath.IndexOf("PartsProduct", StringComparison.OrdinalIgnoreCase) >= 0) P.Update(q, r, s);
                else q.Reply(r, P.Tempuri, null, P.Result("Update", SaveHouse(s, P.Wrapper(q).Element(T + "model"))));
            });
            routes.Soap(P.Tempuri + "FileUpLoads", (q, r, s) => q.Reply(r, P.Tempuri, null, P.Result("FileUpLoads", Pictures(q, s))));
        }

        static string Info(bool ok, int id, string msg)
        {
            return ToJson(new Dictionary<string, object> { { "Result", ok ? "True" : "False" }, { "ID", id }, { "Msg", msg } });
        }

        /// <summary>Saves a ModelHouse record (new when ID is 0), or a cabinet's UnitModel record.</summary>
        static string SaveHouse(Store s, XElement model, string table = "ModelHouse")
        {
            var item = P.Record(model);
            if (Get(item, "Name") == "") return Info(false, 0, "名称不能为空");
            if (Get(item, "DesignPath") == "") return Info(false, 0, "请先上传方案文件");
            int id = Use(s, table, l =>
            {
                var row = Get(item, "ID") == "0" || Get(item, "ID") == "" ? null : l.FirstOrDefault(x => Get(x, "ID") == Get(item, "ID"));
                if (row == null && Get(item, "ID") != "0" && Get(item, "ID") != "") return Tuple.Create(0, false);
                if (row == null)
                {
                    row = new Dictionary<string, object> { { "ID", l.Select(x => int.Parse(Get(x, "ID"))).DefaultIfEmpty(0).Max() + 1 }, { "UpTime", DateTime.Now.ToString("s") } };
                    l.Add(row);
                }
                foreach (var kv in item)
                    if (kv.Key != "ID") row[kv.Key] = kv.Value;
                row["UpdateTime"] = DateTime.Now.ToString("s");
                return Tuple.Create((int)row["ID"], true);
            });
            return id > 0 ? Info(true, id, "上传成功") : Info(false, 0, "记录不存在");
        }

        /// <summary>FileUpLoads: pictures of record ID (HouseList / UnitList entries with ImageFile); FaceSign 1 is the cover.</summary>
        static string Pictures(SoapRequest q, Store s)
        {
            var w = P.Wrapper(q).Element(T + "model");
            if (w == null) return Info(false, 0, "参数错误");
            string id = P.Val(w, "ID");
            string table = P.Val(w, "ModelId") == "1" ? "UnitModel" : "ModelHouse";
            if (table == "UnitModel" && (id == "" || id == "0"))
            {
                var unit = FromJson<Dictionary<string, object>>(SaveHouse(s, w.Descendants(T + "UnitModel").FirstOrDefault(u => P.Val(u, "FaceSign") == "1"), table));
                if ((string)unit["Result"] != "True") return ToJson(unit);
                id = unit["ID"].ToString();
            }
            if (!Rows(s, table).Any(x => Get(x, "ID") == id)) return Info(false, 0, "记录不存在");
            var pics = w.Descendants().Where(e => e.Elements().Any(c => c.Name.LocalName == "ImageFile" && c.Value != "")).ToList();
            if (pics.Count == 0) return Info(false, 0, "没有图片");
            var saved = new List<Dictionary<string, object>>();
            string dir = table == "UnitModel" ? "Unit" + id : id;
            foreach (var p in pics)
            {
                string name = P.Val(p, "Name");
                if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) name = Guid.NewGuid().ToString("N");
                File.WriteAllBytes(s.FilePath("SharePic", dir, name + ".jpg"), Convert.FromBase64String(P.Val(p, "ImageFile")));
                saved.Add(new Dictionary<string, object> { { "RecordId", id }, { "ModelId", P.Val(w, "ModelId") }, { "Name", name },
                    { "FaceSign", P.Val(p, "FaceSign") }, { "Url", FileHostService.Url(q, "SharePic/" + dir + "/" + name + ".jpg") } });
            }
            Use(s, "SharePicture", l => { l.AddRange(saved); return Tuple.Create(0, true); });
            var cover = saved.FirstOrDefault(x => (string)x["FaceSign"] == "1");
            if (cover != null)
                Use(s, table, l => { l.Where(x => Get(x, "ID") == id).ToList().ForEach(x => x["ImageMaxPath"] = cover["Url"]); return Tuple.Create(0, true); });
            return Info(true, int.Parse(id), "上传成功");
        }
    }
}
