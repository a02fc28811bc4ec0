// Design platform catalogue at WebInterUrl (Cx3d_DesignBasics, Cx3d_News, Base_Manage/Upload), as BRIRIVIK
// RightMenuServices and UpdateInfoServices call it: lists filtered by the posted fields that name a column
// (bigClass, typeId, funcId, colorId, sign, companyId, ...), "condition"/"keyword" search, SortField/SortType,
// PageIndex/PageRows; trees by ParentId; one record by id; products saved, switched on/off and deleted; files
// uploaded (served again by FileHostService). One table per platform entity, named as in the URL (DZ_Products, ...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using static CloudServer.Services.CloudTables;

namespace CloudServer.Services
{
    public class DesignBasicsService : IService
    {
        const string Basics = "/Cx3d_DesignBasics/";

        /// <summary>Posted names that are not the table's own column.</summary>
        static readonly Dictionary<string, string> Columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "funcId", "FuncTypeId" }, { "bigclassId", "DZ_BigClass" }, { "typeId", "TypeId" }
        };

        static readonly HashSet<string> NotFilters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "PageIndex", "PageRows", "SortField", "SortType", "condition", "keyword", "UserData", "name", "id", "ids", "sn", "parentId", "goodsTypeId"
        };

        public void Register(Routes routes)
        {
            foreach (var list in new[] { "DZ_Products/GetUpOrUserDataList", "DZ_ColorType/GetDataList", "DZ_Color/GetDataList", "DZ_BaseMat/GetDataList",
                "DZ_SourceFunctionType/GetDataList", "DZ_SourceMaterial/GetDataList", "DZ_TechnologyFile/GetDownDataList", "DZ_TechnologyFile/GetSignList",
                "DZ_ColorMatThcik/GetDataList", "SJ_Estate/GetDataList", "DZ_DoorSets/GetClientDataList", "DZ_BigClass/GetDataList",
                "DZ_FuncType/GetDataList", "DZ_NodeType/GetDataList", "DZ_ComposeType/GetDataList", "DZ_Compose/GetDataListForSearch",
                "DZ_OverAllStyle/GetDataList_3DClientByCId", "DZ_OverAllStyleType/GetDataListByCId" })
            {
                string table = list.Split('/')[0];
                routes.Post(Basics + list, (c, s) => Authorized(c, s, () => Envelope(c, true, Query(s, table, Form(c)), "")));
            }
            routes.Post("/Cx3d_News/Base_OperationTips/GetDataList", (c, s) => Authorized(c, s, () => Envelope(c, true, Query(s, "Base_OperationTips", Form(c)), "")));
            routes.Post("/Cx3d_News/Base_OperationTips/BySignGetDataList", (c, s) => Envelope(c, true, Query(s, "Base_OperationTips", Form(c)), ""));
            routes.Post("/Cx3d_News/C_Update/GetSignDataList", (c, s) => Envelope(c, true, Query(s, "C_Update", Form(c)), ""));
            routes.Post("/Cx3d_News/C_Title/GetSignDataList", (c, s) => TitlePage(c, s));

            foreach (var tree in new[] { "DZ_ProductType/GetTreeDataList", "DZ_SourceMaterialType/GetTreeDataList" })
            {
                string table = tree.Split('/')[0];
                routes.Post(Basics + tree, (c, s) => Authorized(c, s, () => Envelope(c, true, Tree(Query(s, table, Form(c)), "Children"), "")));
            }
            foreach (var one in new[] { "DZ_Products/GetTheDownloadData", "DZ_Products/GetTheData", "DZ_Color/GetTheData", "DZ_OverAllStyle/GetTheDataAndXmlData" })
            {
                string table = one.Split('/')[0];
                routes.Post(Basics + one, (c, s) => Authorized(c, s, () =>
                {
                    string id = Arg(Form(c), "id");
                    var row = Rows(s, table).FirstOrDefault(r => Get(r, "Id") == id);
                    Envelope(c, row != null, row, row == null ? "数据不存在" : "");
                }));
            }
            routes.Post(Basics + "DZ_Products/GetProductWebPath", (c, s) => Authorized(c, s, () =>
            {
                var ids = Arg(Form(c), "ids").Trim('[', ']').Split(',').Select(x => x.Trim().Trim('"')).ToList();
                Envelope(c, true, Rows(s, "DZ_Products").Where(r => ids.Contains(Get(r, "Id"))).Select(r => new Dictionary<string, object>
                {
                    { "Id", Get(r, "Id") }, { "FilePath", Get(r, "FilePath") }, { "ImgPath", Get(r, "ImgPath") },
                    { "XImgPath", Get(r, "XImgPath") }, { "DetailsImgPath", Get(r, "DetailsImgPath") }
                }).ToList(), "");
            }));
            routes.Post(Basics + "DZ_Products/UpdateStatus", (c, s) => Authorized(c, s, () =>
            {
                var f = Form(c);
                bool done = Use(s, "DZ_Products", l =>
                {
                    var r = l.FirstOrDefault(x => Get(x, "Id") == Arg(f, "id"));
                    if (r != null) Set(r, "Status", string.Equals(Arg(f, "status"), "true", StringComparison.OrdinalIgnoreCase));
                    return Tuple.Create(r != null, r != null);
                });
                Envelope(c, done, null, done ? "操作成功" : "数据不存在");
            }));
            routes.Post(Basics + "DZ_Products/DeleteData", (c, s) => Authorized(c, s, () =>
            {
                var ids = Arg(Form(c), "ids").Trim('[', ']').Split(',').Select(x => x.Trim().Trim('"')).ToList();
                int n = Use(s, "DZ_Products", l => { int k = l.RemoveAll(r => ids.Contains(Get(r, "Id"))); return Tuple.Create(k, k > 0); });
                Envelope(c, n > 0, null, n > 0 ? "删除成功" : "数据不存在");
            }));
            routes.Post(Basics + "DZ_Products/SaveData", (c, s) => Authorized(c, s, () => SaveProduct(c, s)));
            routes.Post("/Base_Manage/Upload/UploadProductDesign", (c, s) => Authorized(c, s, () => Upload(c, s)));
        }

        /// <summary>Runs answer when the bearer token (if any) belongs to a signed-in account.</summary>
        static void Authorized(HttpListenerContext c, Store s, Action answer)
        {
            if (c.Request.Headers["Authorization"] != null && AccountService.Caller(c, s) == null)
            {
                Envelope(c, false, null, "登录已失效，请重新登录");
                return;
            }
            answer();
        }

        /// <summary>Rows of table matching the posted fields, searched, sorted and paged as posted.</summary>
        public static List<Dictionary<string, object>> Query(Store s, string table, Dictionary<string, string> f)
        {
            var rows = Rows(s, table);
            var filters = f.Where(kv => !NotFilters.Contains(kv.Key) && !string.IsNullOrEmpty(kv.Value))
                .Select(kv => F(Columns.ContainsKey(kv.Key) ? Columns[kv.Key] : kv.Key, kv.Value)).ToArray();
            rows = Where(rows, filters);
            string condition = Arg(f, "condition"), keyword = Arg(f, "keyword"), name = Arg(f, "name");
            if (keyword != "")
                rows = rows.Where(r => condition != "" ? Get(r, condition) == keyword : Get(r, "Name").Contains(keyword)).ToList();
            if (name != "")
                rows = rows.Where(r => Get(r, "Name").Contains(name)).ToList();
            string sort = Arg(f, "SortField");
            if (sort != "")
            {
                Func<Dictionary<string, object>, string> key = r => Get(r, sort).PadLeft(20, '0');
                rows = (Arg(f, "SortType") == "desc" ? rows.OrderByDescending(key) : rows.OrderBy(key)).ToList();
            }
            return Page(rows, Arg(f, "PageIndex"), Arg(f, "PageRows"));
        }

        /// <summary>Start page of a brand: its title, advertisements and news (tables C_Title, C_Advertisement, C_News by Sign).</summary>
        static void TitlePage(HttpListenerContext c, Store s)
        {
            string sign = Arg(Form(c), "sign");
            Text(c, ToJson(new Dictionary<string, object>
            {
                { "titleModel", Where(Rows(s, "C_Title"), F("Sign", sign)).FirstOrDefault() },
                { "AdvertisementList", Where(Rows(s, "C_Advertisement"), F("Sign", sign)) },
                { "NewsStartedList", Where(Rows(s, "C_News"), F("Sign", sign)) }
            }));
        }

        /// <summary>Saves an Up_DZ_Products (new when Id is empty); the creator defaults to the caller.</summary>
        static void SaveProduct(HttpListenerContext c, Store s)
        {
            var model = FromJson<Dictionary<string, object>>(Body(c));
            if (model == null || string.IsNullOrEmpty(Get(model, "Name"))) { Envelope(c, false, null, "名称不能为空"); return; }
            var me = AccountService.Caller(c, s);
            string id = Use(s, "DZ_Products", l =>
            {
                var row = l.FirstOrDefault(r => Get(r, "Id") == Get(model, "Id") && Get(model, "Id") != "");
                if (row == null)
                {
                    row = new Dictionary<string, object> { { "Id", NextId(l).ToString() }, { "CreateTime", DateTime.Now.ToString("s") } };
                    if (me != null) { row["CreatorId"] = Get(me, "Id"); row["CompanyId"] = Get(me, "CompanyId"); }
                    l.Add(row);
                }
                foreach (var kv in model)
                    if (kv.Value != null && !string.Equals(kv.Key, "Id", StringComparison.OrdinalIgnoreCase)) Set(row, kv.Key, kv.Value);
                Set(row, "UpdateTime", DateTime.Now.ToString("s"));
                return Tuple.Create(Get(row, "Id"), true);
            });
            Envelope(c, true, id, "保存成功");
        }

        /// <summary>Stores the multipart file under Upload/ and answers UpFileResult {url, md5}.</summary>
        static void Upload(HttpListenerContext c, Store s)
        {
            string fileName;
            byte[] data = FileHostService.ReadMultipart(c, out fileName);
            if (data == null) { Text(c, ToJson(new Dictionary<string, object> { { "url", null } })); return; }
            string md5;
            using (var m = MD5.Create()) md5 = BitConverter.ToString(m.ComputeHash(data)).Replace("-", "").ToLower();
            string name = md5 + Path.GetExtension(fileName);
            File.WriteAllBytes(s.FilePath("Upload", name), data);
            Text(c, ToJson(new Dictionary<string, object> { { "url", FileHostService.Url(c, "Upload/" + name) }, { "md5", md5 } }));
        }
    }
}
