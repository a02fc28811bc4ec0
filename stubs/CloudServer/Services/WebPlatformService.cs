// Web product platform and template pages that quarovia's ShowWebUrl opens (webbase.ini PlatformUrl + /web/...,
// and TempleUrl), each a plain HTML page naming the page and the parameters it was opened with; and the blank
// placeholder image of Win_Title's tips (TitleImageUrl, /vtour/timg.gif).
using System;
using System.Linq;
using System.Net;
using System.Text;
using static CloudServer.Services.CloudTables;

namespace CloudServer.Services
{
    public class WebPlatformService : IService
    {
        static readonly string[] Pages =
        {
            "/web/index.html:云产品平台", "/web/software.html:软件产品", "/web/page/NewProductd.html:新品",
            "/web/page/StandSpace.html:标准空间", "/web/TemplateRoom.html:样板间", "/web/My.html:我的"
        };

        /// <summary>A 1x1 transparent GIF.</summary>
        static readonly byte[] BlankGif = Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7");

        public void Register(Routes routes)
        {
            foreach (var p in Pages)
            {
                string title = p.Split(':')[1];
                routes.Get(p.Split(':')[0], (c, s) => Text(c, Page(title, c.Request.QueryString), "text/html; charset=utf-8"));
            }
            routes.Get("/vtour/timg.gif", (c, s) =>
            {
                c.Response.ContentType = "image/gif";
                c.Response.ContentLength64 = BlankGif.Length;
                c.Response.OutputStream.Write(BlankGif, 0, BlankGif.Length);
            });
        }

        static string Page(string title, System.Collections.Specialized.NameValueCollection query)
        {
            var sb = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(title) +
                "</title></head><body><h1>" + WebUtility.HtmlEncode(title) + "</h1><ul>");
            foreach (string key in query.AllKeys.Where(k => k != null))
                sb.Append("<li>" + WebUtility.HtmlEncode(key) + ": " + WebUtility.HtmlEncode(query[key]) + "</li>");
            return sb.Append("</ul></body></html>").ToString();
        }
    }
}
