// Share Web API at CloudShareWebApiUrl, as BRIRIVIK ShareServices calls it: registering a serial code of a company
// for sharing (api/User/GetRegister, table ShareUser) and the filters of the house and cabinet share pages
// (api/Filter/Gethouse, api/Filter/GetUnit: the FilterModel kept per company in tables ShareFilterHouse /
// ShareFilterUnit). Replies are JSON text sent as one JSON string, as ShareServices unwraps it.
using System;
using System.Collections.Generic;
using System.Linq;
using static CloudServer.Services.CloudTables;

namespace CloudServer.Services
{
    public class ShareWebApiService : IService
    {
        public void Register(Routes routes)
        {
            routes.Get("/api/User/GetRegister", (c, s) =>
            {
                var f = Form(c);
                string company = Arg(f, "company"), sn = Arg(f, "sn");
                if (company == "" || sn == "")
                {
                    JsonString(c, new Dictionary<string, object> { { "Result", "false" }, { "ID", 0 }, { "Msg", "缺少公司或软件号" } });
                    return;
                }
                int id = Use(s, "ShareUser", l =>
                {
                    var u = l.FirstOrDefault(r => Get(r, "company") == company && Get(r, "sn") == sn);
                    if (u != null) return Tuple.Create(-int.Parse(Get(u, "ID")), false);
                    int n = l.Count + 1;
                    l.Add(new Dictionary<string, object> { { "ID", n }, { "company", company }, { "sn", sn }, { "CreateTime", DateTime.Now.ToString("s") } });
                    return Tuple.Create(n, true);
                });
                JsonString(c, new Dictionary<string, object> { { "Result", "true" }, { "ID", Math.Abs(id) }, { "Msg", id > 0 ? "注册成功" : "软件号已经注册过" } });
            });
            routes.Get("/api/Filter/Gethouse", (c, s) => Filter(c, s, "ShareFilterHouse"));
            routes.Get("/api/Filter/GetUnit", (c, s) => Filter(c, s, "ShareFilterUnit"));
        }

        static void Filter(System.Net.HttpListenerContext c, Store s, string table)
        {
            var row = Where(Rows(s, table), F("company", Arg(Form(c), "company"))).FirstOrDefault(r => Get(r, "company") != "");
            var model = row == null ? new Dictionary<string, object>() : row.Where(kv => kv.Key != "company").ToDictionary(kv => kv.Key, kv => kv.Value);
            JsonString(c, model);
        }
    }
}
