// Records of the design-platform stand-in (accounts, catalogue, plans, favourites, uploads, news, share):
// one JSON list per table in <data>/Cloud/<table>.json, rewritten on every change. A table not yet in the
// data folder starts from the file shipped beside the server (Data/Cloud/<table>.json), else empty.
// Rows are name/value dictionaries, so a table keeps whatever fields its callers send.
// Also the HTTP plumbing the REST services share: form/query/JSON body reading, JSON and text replies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace CloudServer.Services
{
    public static class CloudTables
    {
        static readonly object sync = new object();
        static readonly JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        /// <summary>Folder of the data files shipped with the server.</summary>
        public static string ShippedFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Cloud");

        public static string ToJson(object value) { return json.Serialize(value); }

        public static T FromJson<T>(string text) { return json.Deserialize<T>(text); }

        /// <summary>Runs work on the rows of table; saves them when work returns save = true.</summary>
        public static R Use<R>(Store store, string table, Func<List<Dictionary<string, object>>, Tuple<R, bool>> work)
        {
            lock (sync)
            {
                string path = store.FilePath("Cloud", table + ".json");
                string shipped = Path.Combine(ShippedFolder, table + ".json");
                string from = File.Exists(path) ? path : File.Exists(shipped) ? shipped : null;
                var rows = from == null ? new List<Dictionary<string, object>>()
                    : json.Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(from)) ?? new List<Dictionary<string, object>>();
                var result = work(rows);
                if (result.Item2) File.WriteAllText(path, json.Serialize(rows));
                return result.Item1;
            }
        }

        public static List<Dictionary<string, object>> Rows(Store store, string table)
        {
            return Use(store, table, l => Tuple.Create(l, false));
        }

        /// <summary>Field value as text ("" when missing); names compare case-insensitively.</summary>
        public static string Get(Dictionary<string, object> row, string name)
        {
            foreach (var kv in row)
                if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase))
                    return kv.Value == null ? "" : kv.Value is bool ? kv.Value.ToString().ToLower() : Convert.ToString(kv.Value);
            return "";
        }

        public static bool Has(Dictionary<string, object> row, string name)
        {
            return row.Keys.Any(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
        }

        public static void Set(Dictionary<string, object> row, string name, object value)
        {
            string key = row.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase)) ?? name;
            row[key] = value;
        }

        /// <summary>Next numeric id of a table (1 for an empty one).</summary>
        public static int NextId(List<Dictionary<string, object>> rows)
        {
            int max = 0;
            foreach (var r in rows)
            {
                int id;
                if (int.TryParse(Get(r, "Id"), out id) && id > max) max = id;
            }
            return max + 1;
        }

        /// <summary>Form fields of a urlencoded POST body plus the query string.</summary>
        public static Dictionary<string, string> Form(HttpListenerContext ctx)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var query = ctx.Request.QueryString;
            foreach (string key in query.AllKeys)
                if (key != null) values[key] = query[key];
            string type = ctx.Request.ContentType ?? "";
            if (ctx.Request.HasEntityBody && type.StartsWith("application/x-www-form-urlencoded"))
            {
                // parsed here: System.Web's HttpUtility sets up its own configuration under Mono, and an in-process
                // server would hide the host program's app.config from it
                foreach (string pair in Body(ctx).Split('&'))
                {
                    int eq = pair.IndexOf('=');
                    if (eq > 0) values[Unescape(pair.Substring(0, eq))] = Unescape(pair.Substring(eq + 1));
                }
            }
            else if (ctx.Request.HasEntityBody && type.StartsWith("application/json"))
            {
                var obj = json.Deserialize<Dictionary<string, object>>(Body(ctx));
                if (obj != null)
                    foreach (var kv in obj) values[kv.Key] = kv.Value == null ? null : Convert.ToString(kv.Value);
            }
            return values;
        }

        static string Unescape(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        public static string Body(HttpListenerContext ctx)
        {
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        public static string Arg(Dictionary<string, string> form, string name)
        {
            string v;
            return form.TryGetValue(name, out v) && v != null ? v : "";
        }

        public static void Text(HttpListenerContext ctx, string text, string contentType = "application/json; charset=utf-8")
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>The platform's reply {Success, Data, Msg} (ErrorCode 0 on success).</summary>
        public static void Envelope(HttpListenerContext ctx, bool success, object data, string msg)
        {
            Text(ctx, ToJson(new Dictionary<string, object>
            {
                { "Success", success }, { "ErrorCode", success ? 0 : 1 }, { "Msg", msg ?? "" }, { "Data", data }
            }));
        }

        /// <summary>Replies of the Web API hosts: the JSON text sent again as one JSON string.</summary>
        public static void JsonString(HttpListenerContext ctx, object value)
        {
            Text(ctx, ToJson(ToJson(value)));
        }

        /// <summary>Rows matching every filter whose value is not empty (field names case-insensitive; a row without the field passes).</summary>
        public static List<Dictionary<string, object>> Where(IEnumerable<Dictionary<string, object>> rows, params KeyValuePair<string, string>[] filters)
        {
            return rows.Where(r => filters.All(f => string.IsNullOrEmpty(f.Value) || !Has(r, f.Key)
                                                    || string.Equals(Get(r, f.Key), f.Value, StringComparison.OrdinalIgnoreCase))).ToList();
        }

        public static KeyValuePair<string, string> F(string field, string value)
        {
            return new KeyValuePair<string, string>(field, value);
        }

        /// <summary>Page of rows: pageIndex from 1, pageRows &lt;= 0 for all.</summary>
        public static List<Dictionary<string, object>> Page(List<Dictionary<string, object>> rows, string pageIndex, string pageRows)
        {
            int index, size;
            if (!int.TryParse(pageIndex, out index) || index < 1) index = 1;
            if (!int.TryParse(pageRows, out size) || size <= 0) return rows;
            return rows.Skip((index - 1) * size).Take(size).ToList();
        }

        /// <summary>Rows arranged as a tree by ParentId, children under childName.</summary>
        public static List<Dictionary<string, object>> Tree(List<Dictionary<string, object>> rows, string childName)
        {
            var ids = new HashSet<string>(rows.Select(r => Get(r, "Id")));
            Func<string, List<Dictionary<string, object>>> children = null;
            children = parent => rows.Where(r => Get(r, "ParentId") == parent).Select(r =>
            {
                var copy = new Dictionary<string, object>(r);
                copy[childName] = children(Get(r, "Id"));
                return copy;
            }).ToList();
            return rows.Where(r => !ids.Contains(Get(r, "ParentId"))).Select(r =>
            {
                var copy = new Dictionary<string, object>(r);
                copy[childName] = children(Get(r, "Id"));
                return copy;
            }).ToList();
        }
    }
}
