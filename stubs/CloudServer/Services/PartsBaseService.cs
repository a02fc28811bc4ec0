// Model library Web API at DecorationWeb and UrlPartsBase (/api/PartsBase/...), as BRIRIVIK RightMenuServices,
// DecorationServices and UploadModelServices call it: the online model library (PostProducts, PartsType, Color,
// Style, Mat, ModelUrl), favourites and their categories, plans and their products, plan sharing, the user's own
// uploaded products and their categories. Replies are JSON text sent as one JSON string, as those callers unwrap.
// Tables: tbl_products (models; Client, isonsale, sn of the uploader), Collect, CollectType, Plan, PlanItem,
// UserPartsType, DWRegister, and the shipped PartsType, PartsBaseColor, PartsBaseStyle, Mat, ModelUrl.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using static CloudServer.Services.CloudTables;

namespace CloudServer.Services
{
    public class PartsBaseService : IService
    {
        Routes routes;

        /// <summary>Registers both path forms: callers join DecorationWeb ("http://host/") with "api/..." and with "/api/...".</summary>
        void On(string method, string name, RestHandler h)
        {
            routes.Map(method, "/api/PartsBase/" + name, h);
            routes.Map(method, "//api/PartsBase/" + name, h);
        }

        public void Register(Routes routes)
        {
            this.routes = routes;
            On("POST", "PostProducts", (c, s) => { var f = Form(c); ProductPage(c, s, f, Arg(f, "tid"), r => Get(r, "isonsale") == "1"); });
            On("GET", "PartsType", (c, s) => JsonString(c, Types(Where(Rows(s, "PartsType"), F("Client", Arg(Form(c), "Client"))), "0")));
            foreach (var t in new[] { "Color:PartsBaseColor", "Style:PartsBaseStyle", "Mat:Mat", "ModelUrl:ModelUrl" })
            {
                string table = t.Split(':')[1];
                On("GET", t.Split(':')[0], (c, s) => JsonString(c, Where(Rows(s, table), F("Client", Arg(Form(c), "Client")))));
            }
            On("GET", "GetRegister", (c, s) => GetRegister(c, s));

            // favourites
            On("POST", "PostCollectProducts", (c, s) =>
            {
                var f = Form(c);
                string sn = Arg(f, "sf"), type = Arg(f, "TypeId");
                var ids = Rows(s, "Collect").Where(r => Get(r, "sn") == sn && (type == "-1" || type == "" || Get(r, "tId") == type))
                    .Select(r => Get(r, "pId")).ToList();
                ProductPage(c, s, f, "", r => ids.Contains(Get(r, "id")));
            });
            On("GET", "ClickCollect", (c, s) => Collect(c, s, "0"));
            On("GET", "CustomClickCollect", (c, s) => Collect(c, s, Arg(Form(c), "tid")));
            On("GET", "CancleClickCollect", (c, s) =>
            {
                var f = Form(c);
                int n = Use(s, "Collect", l => { int k = l.RemoveAll(r => Get(r, "sn") == Arg(f, "sn") && Get(r, "pId") == Arg(f, "pId")); return Tuple.Create(k, k > 0); });
                Acition(c, n > 0, 0, n > 0 ? "已取消收藏" : "未收藏该模型");
            });
            On("POST", "MoveCollectClass", (c, s) =>
            {
                var f = Form(c);
                var ids = Arg(f, "Id").Split(',');
                int n = Use(s, "Collect", l =>
                {
                    var mine = l.Where(r => Get(r, "sn") == Arg(f, "sf") && ids.Contains(Get(r, "pId"))).ToList();
                    mine.ForEach(r => Set(r, "tId", Arg(f, "tId")));
                    return Tuple.Create(mine.Count, mine.Count > 0);
                });
                Acition(c, n > 0, n, n > 0 ? "移动成功" : "未找到收藏");
            });
            On("POST", "BatchCancleClickCollect", (c, s) =>
            {
                var f = Form(c);
                var ids = Arg(f, "Id").Split(',');
                int n = Use(s, "Collect", l => { int k = l.RemoveAll(r => Get(r, "sn") == Arg(f, "sf") && ids.Contains(Get(r, "pId"))); return Tuple.Create(k, k > 0); });
                Acition(c, n > 0, n, n > 0 ? "取消成功" : "未找到收藏");
            });
            On("POST", "CollectType", (c, s) => JsonString(c, Where(Rows(s, "CollectType"), F("sn", Arg(Form(c), "sf")))));
            On("POST", "EditCollectType", (c, s) => EditType(c, s, "CollectType", Form(c)));
            On("POST", "DelCollectType", (c, s) =>
            {
                var f = Form(c);
                int n = Use(s, "CollectType", l => { int k = l.RemoveAll(r => Get(r, "sn") == Arg(f, "sf") && Get(r, "Id") == Arg(f, "Id")); return Tuple.Create(k, k > 0); });
                if (n > 0) Use(s, "Collect", l => { l.Where(r => Get(r, "tId") == Arg(f, "Id")).ToList().ForEach(r => Set(r, "tId", "0")); return Tuple.Create(0, true); });
                Acition(c, n > 0, 0, n > 0 ? "删除成功" : "分类不存在");
            });

            // plans
            On("POST", "EditPlan", (c, s) => EditPlan(c, s));
            On("POST", "Plan", (c, s) =>
            {
                var f = Form(c);
                JsonString(c, Where(Rows(s, "Plan"), F("sn", Arg(f, "sf")), F("client", Arg(f, "client"))));
            });
            On("POST", "PlanList", (c, s) => PlanItems(c, s, Form(c), true));
            On("POST", "EditPlanList", (c, s) => EditPlanList(c, s, Form(c)));
            On("POST", "EditPlanList_ByJson", (c, s) => EditPlanList(c, s, Form(c)));
            On("POST", "DelPlan", (c, s) =>
            {
                var f = Form(c);
                int n = Use(s, "Plan", l => { int k = l.RemoveAll(r => Get(r, "sn") == Arg(f, "sf") && Get(r, "Id") == Arg(f, "Id")); return Tuple.Create(k, k > 0); });
                if (n > 0) Use(s, "PlanItem", l => Tuple.Create(0, l.RemoveAll(r => Get(r, "PlanId") == Arg(f, "Id")) > 0));
                Info(c, n > 0, 0, n > 0 ? "删除成功" : "方案不存在");
            });
            On("POST", "DelPlanList", (c, s) =>
            {
                var f = Form(c);
                var plans = Where(Rows(s, "Plan"), F("sn", Arg(f, "sf"))).Select(r => Get(r, "Id")).ToList();
                int n = Use(s, "PlanItem", l => { int k = l.RemoveAll(r => Get(r, "Id") == Arg(f, "Id") && plans.Contains(Get(r, "PlanId"))); return Tuple.Create(k, k > 0); });
                Info(c, n > 0, 0, n > 0 ? "删除成功" : "方案中没有该产品");
            });
            On("POST", "SharePlanEdit", (c, s) =>
            {
                var f = Form(c);
                bool done = Use(s, "Plan", l =>
                {
                    var p = l.FirstOrDefault(r => Get(r, "sn") == Arg(f, "sf") && Get(r, "Id") == Arg(f, "Id"));
                    if (p != null) Set(p, "ShareStatus", Arg(f, "Status"));
                    return Tuple.Create(p != null, p != null);
                });
                Info(c, done, 0, done ? (Arg(f, "Status") == "1" ? "分享成功" : "已取消分享") : "方案不存在");
            });
            On("POST", "SharePlan", (c, s) =>
            {
                var f = Form(c);
                var shared = Where(Rows(s, "Plan"), F("ShareStatus", "1"), F("client", Arg(f, "client")));
                if (Arg(f, "IsAsc") == "1") shared.Reverse();
                JsonString(c, Paged(shared, Arg(f, "PageIndex"), Arg(f, "PageSize"), "PageSize"));
            });
            On("POST", "SharePlanList", (c, s) => PlanItems(c, s, Form(c), false));

            // products shared by a user, own uploads and their categories
            On("GET", "ShareProduct", (c, s) =>
            {
                var f = Form(c);
                bool done = Use(s, "tbl_products", l =>
                {
                    var p = l.FirstOrDefault(r => Get(r, "id") == Arg(f, "pId") && Get(r, "sn") == Arg(f, "sn"));
                    if (p != null) { Set(p, "share", 1); if (Arg(f, "tid") != "") Set(p, "ptypeid", int.Parse(Arg(f, "tid"))); }
                    return Tuple.Create(p != null, p != null);
                });
                JsonString(c, new Dictionary<string, object> { { "Success", done }, { "Result", done }, { "Msg", done ? "分享成功" : "模型不存在" } });
            });
            On("POST", "PostSelfProducts", (c, s) =>
            {
                var f = Form(c);
                string type = Arg(f, "tId");
                ProductPage(c, s, f, "", r => Get(r, "sn") == Arg(f, "sf") && (type == "" || type == "0" || Get(r, "utypeId") == type));
            });
            On("POST", "PostDelProduct", (c, s) =>
            {
                var f = Form(c);
                int n = Use(s, "tbl_products", l => { int k = l.RemoveAll(r => Get(r, "sn") == Arg(f, "sf") && Get(r, "id") == Arg(f, "id")); return Tuple.Create(k, k > 0); });
                JsonString(c, new Dictionary<string, object> { { "Success", n > 0 }, { "Result", n > 0 }, { "Msg", n > 0 ? "删除成功" : "模型不存在" } });
            });
            On("GET", "UserPartsType", (c, s) => JsonString(c, Where(Rows(s, "UserPartsType"), F("sn", Arg(Form(c), "sf")))));
            On("POST", "EditUserPartsType", (c, s) => EditType(c, s, "UserPartsType", Form(c)));
            On("POST", "DelUserPartsType", (c, s) =>
            {
                var f = Form(c);
                int n = Use(s, "UserPartsType", l => { int k = l.RemoveAll(r => Get(r, "sn") == Arg(f, "sf") && Get(r, "Id") == Arg(f, "Id")); return Tuple.Create(k, k > 0); });
                JsonString(c, new Dictionary<string, object> { { "Success", n > 0 }, { "Result", n > 0 }, { "Msg", n > 0 ? "删除成功" : "分类不存在" } });
            });
        }

        static void Acition(HttpListenerContext c, bool ok, int id, string msg)
        {
            JsonString(c, new Dictionary<string, object> { { "Result", ok }, { "ID", id }, { "Msg", msg } });
        }

        static void Info(HttpListenerContext c, bool ok, int id, string msg)
        {
            JsonString(c, new Dictionary<string, object> { { "Result", ok ? "true" : "false" }, { "ID", id }, { "Msg", msg } });
        }

        static Dictionary<string, object> Paged(List<Dictionary<string, object>> rows, string pageIndex, string pageSize, string sizeName)
        {
            int index, size;
            if (!int.TryParse(pageIndex, out index) || index < 1) index = 1;
            if (!int.TryParse(pageSize, out size) || size < 1) size = Math.Max(rows.Count, 1);
            return new Dictionary<string, object>
            {
                { "TotalCount", rows.Count }, { "PageCount", (rows.Count + size - 1) / size }, { "PageIndex", index }, { sizeName, size },
                { "DataList", rows.Skip((index - 1) * size).Take(size).ToList() }
            };
        }

        /// <summary>ModelProductList of the products chosen (of library type tid and its sub types when given), with the caller's favourite marks.</summary>
        static void ProductPage(HttpListenerContext c, Store s, Dictionary<string, string> f, string tid, Func<Dictionary<string, object>, bool> chosen)
        {
            string sn = Arg(f, "sf"), search = Arg(f, "Search").Trim(), client = Arg(f, "Client");
            var types = Descendants(Rows(s, "PartsType"), tid);
            var collect = Rows(s, "Collect");
            var rows = Rows(s, "tbl_products").Where(chosen)
                .Where(r => client == "" || !Has(r, "Client") || string.Equals(Get(r, "Client"), client, StringComparison.OrdinalIgnoreCase))
                .Where(r => types == null || types.Contains(Get(r, "ptypeid")))
                .Where(r => Arg(f, "cId") == "" || Get(r, "colorid") == Arg(f, "cId"))
                .Where(r => Arg(f, "stId") == "" || Get(r, "styleid") == Arg(f, "stId"))
                .Where(r => search == "" || Get(r, "pname").Contains(search) || Get(r, "pno").Contains(search) || Get(r, "searchkey").Contains(search))
                .Select(r => new Dictionary<string, object>
                {
                    { "Product", r }, { "IsCollect", collect.Any(x => Get(x, "sn") == sn && Get(x, "pId") == Get(r, "id")) },
                    { "CollectCount", collect.Count(x => Get(x, "pId") == Get(r, "id")) }
                }).ToList();
            JsonString(c, Paged(rows, Arg(f, "pageIndex"), Arg(f, "pageSize") != "" ? Arg(f, "pageSize") : Arg(f, "PageRows"), "PageSize"));
        }

        /// <summary>Type id with all its sub types (PartsType by pid); null for no type filter.</summary>
        static HashSet<string> Descendants(List<Dictionary<string, object>> types, string tid)
        {
            if (tid == "" || tid == "0" || tid == "-1") return null;
            var set = new HashSet<string> { tid };
            for (bool grew = true; grew; )
            {
                var more = types.Where(t => set.Contains(Get(t, "pid")) && !set.Contains(Get(t, "id"))).Select(t => Get(t, "id")).ToList();
                more.ForEach(x => set.Add(x));
                grew = more.Count > 0;
            }
            return set;
        }

        static List<Dictionary<string, object>> Types(List<Dictionary<string, object>> rows, string pid)
        {
            return rows.Where(r => Get(r, "pid") == pid).Select(r =>
            {
                var copy = new Dictionary<string, object>(r);
                copy["ChildList"] = Types(rows, Get(r, "id"));
                return copy;
            }).ToList();
        }

        static void GetRegister(HttpListenerContext c, Store s)
        {
            string sn = Arg(Form(c), "sn");
            var id = Use(s, "DWRegister", l =>
            {
                var r = l.FirstOrDefault(x => Get(x, "sn") == sn);
                if (r != null) return Tuple.Create(-int.Parse(Get(r, "Id")), false);
                int n = NextId(l);
                l.Add(new Dictionary<string, object> { { "Id", n.ToString() }, { "sn", sn }, { "CreateTime", DateTime.Now.ToString("s") } });
                return Tuple.Create(n, true);
            });
            Info(c, id > 0, Math.Abs(id), id > 0 ? "注册成功" : "软件号已经注册过");
        }

        static void Collect(HttpListenerContext c, Store s, string type)
        {
            var f = Form(c);
            string sn = Arg(f, "sn"), pid = Arg(f, "pId");
            if (!Rows(s, "tbl_products").Any(r => Get(r, "id") == pid)) { Acition(c, false, 0, "模型不存在"); return; }
            int id = Use(s, "Collect", l =>
            {
                if (l.Any(r => Get(r, "sn") == sn && Get(r, "pId") == pid)) return Tuple.Create(0, false);
                int n = NextId(l);
                l.Add(new Dictionary<string, object> { { "Id", n.ToString() }, { "sn", sn }, { "pId", pid }, { "tId", type == "" ? "0" : type } });
                return Tuple.Create(n, true);
            });
            Acition(c, id > 0, id, id > 0 ? "收藏成功" : "已收藏该模型");
        }

        /// <summary>New category when Id is "0"/empty, else renames the caller's category Id.</summary>
        static void EditType(HttpListenerContext c, Store s, string table, Dictionary<string, string> f)
        {
            string sn = Arg(f, "sf"), id = Arg(f, "Id"), name = Arg(f, "Name");
            int result = Use(s, table, l =>
            {
                if (id == "" || id == "0")
                {
                    int n = NextId(l);
                    var row = new Dictionary<string, object> { { "Id", n }, { "sn", sn }, { "Name", name }, { "CreateTime", DateTime.Now.ToString("s") }, { "Deleted", false } };
                    if (Arg(f, "PId") != "") row["PId"] = Arg(f, "PId");
                    if (Arg(f, "flag") != "") row["flag"] = Arg(f, "flag");
                    l.Add(row);
                    return Tuple.Create(n, true);
                }
                var r = l.FirstOrDefault(x => Get(x, "sn") == sn && Get(x, "Id") == id);
                if (r == null) return Tuple.Create(0, false);
                Set(r, "Name", name);
                Set(r, "UpdateTime", DateTime.Now.ToString("s"));
                return Tuple.Create(int.Parse(id), true);
            });
            if (table == "CollectType") Acition(c, result > 0, result, result > 0 ? "保存成功" : "分类不存在");
            else JsonString(c, new Dictionary<string, object> { { "Success", result > 0 }, { "Result", result > 0 }, { "Data", result.ToString() }, { "Msg", result > 0 ? "保存成功" : "分类不存在" } });
        }

        static void EditPlan(HttpListenerContext c, Store s)
        {
            var f = Form(c);
            string sn = Arg(f, "sf"), id = Arg(f, "Id");
            if (Arg(f, "Name") == "") { Info(c, false, 0, "方案名不能为空"); return; }
            int planId = Use(s, "Plan", l =>
            {
                var p = id == "" || id == "0" ? null : l.FirstOrDefault(r => Get(r, "Id") == id && Get(r, "sn") == sn);
                if (p == null && id != "" && id != "0") return Tuple.Create(0, false);
                if (p == null)
                {
                    p = new Dictionary<string, object> { { "Id", NextId(l).ToString() }, { "sn", sn }, { "client", Arg(f, "client") },
                        { "CreateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, { "ShareStatus", "0" }, { "Deleted", "0" } };
                    l.Add(p);
                }
                Set(p, "Name", Arg(f, "Name"));
                Set(p, "Describe", Arg(f, "Describe"));
                if (f.ContainsKey("ImagePath")) Set(p, "ImgPath", Arg(f, "ImagePath"));
                Set(p, "UpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                return Tuple.Create(int.Parse(Get(p, "Id")), true);
            });
            Info(c, planId > 0, planId, planId > 0 ? "保存成功" : "方案不存在");
        }

        /// <summary>Adds the products of Data ("k=v&amp;k=v!..." records, PartsID = model id) to the caller's plan.</summary>
        static void EditPlanList(HttpListenerContext c, Store s, Dictionary<string, string> f)
        {
            string planId = Arg(f, "planId");
            if (!Rows(s, "Plan").Any(r => Get(r, "Id") == planId && Get(r, "sn") == Arg(f, "sf"))) { Info(c, false, 0, "方案不存在"); return; }
            var records = Arg(f, "Data").Split(new[] { '!' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(rec => rec.Split('&').Where(p => p.Contains('=')).ToDictionary(p => p.Substring(0, p.IndexOf('=')), p => (object)p.Substring(p.IndexOf('=') + 1)))
                .Where(r => Get(r, "PartsID") != "").ToList();
            if (records.Count == 0) { Info(c, false, 0, "没有可添加的产品"); return; }
            Use(s, "PlanItem", l =>
            {
                foreach (var r in records)
                {
                    r["Id"] = NextId(l).ToString();
                    r["PlanId"] = planId;
                    l.Add(r);
                }
                return Tuple.Create(0, true);
            });
            Info(c, true, int.Parse(planId), "添加成功");
        }

        /// <summary>ModelProductList of a plan: own plan (sf) or, when shared only, a shared plan.</summary>
        static void PlanItems(HttpListenerContext c, Store s, Dictionary<string, string> f, bool own)
        {
            string planId = Arg(f, "planId");
            var plan = Rows(s, "Plan").FirstOrDefault(r => Get(r, "Id") == planId && (own ? Get(r, "sn") == Arg(f, "sf") : Get(r, "ShareStatus") == "1"));
            if (plan == null) { Info(c, false, 0, "方案不存在"); return; }
            var products = Rows(s, "tbl_products");
            var rows = Where(Rows(s, "PlanItem"), F("PlanId", planId)).Select(item =>
            {
                var m = new Dictionary<string, object>(item);
                m.Remove("Id");
                m["PlanProId"] = Get(item, "Id");
                m["PlantId"] = planId;
                m["Product"] = products.FirstOrDefault(p => Get(p, "id") == Get(item, "PartsID"));
                return m;
            }).ToList();
            JsonString(c, Paged(rows, Arg(f, "PageIndex"), Arg(f, "PageSize"), "PageSize"));
        }
    }
}
