// File host of the stand-in: GET /Files?path=<folder>/<name> answers a file kept under the data folder (uploads,
// models, plan images, render files) or shipped beside the server (Data/Files/...); a thumbnail folder xjpg/ holding
// no such file answers the picture of the same name in jpg/ beside it. The upload services hand out such links; the
// model library's records hold them as paths under the download root ("Files?path=..."). Reading multipart bodies
// is shared here too.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace CloudServer.Services
{
    public class FileHostService : IService
    {
        public static string ShippedFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Files");

        public void Register(Routes routes)
        {
            routes.Get("/Files", (c, s) =>
            {
                string path = Find(s, c.Request.QueryString["path"] ?? "");
                if (path == null)
                {
                    c.Response.StatusCode = 404;
                    return;
                }
                byte[] bytes = File.ReadAllBytes(path);
                c.Response.ContentType = "application/octet-stream";
                c.Response.ContentLength64 = bytes.Length;
                c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            });
        }

        /// <summary>The kept or shipped file of a path under /Files (a missing xjpg/ thumbnail: its jpg/ picture); null when none.</summary>
        public static string Find(Store s, string rel)
        {
            string[] parts = rel.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            string path = Kept(s, parts);
            int x = Array.IndexOf(parts, "xjpg");
            if (path == null && x >= 0)
            {
                parts[x] = "jpg";
                path = Kept(s, parts);
            }
            return path;
        }

        static string Kept(Store s, string[] parts)
        {
            try
            {
                string path = s.FilePath(parts);
                if (!File.Exists(path)) path = Path.Combine(ShippedFolder, Path.Combine(parts));
                return File.Exists(path) ? path : null;
            }
            catch (ArgumentException) { return null; }
        }

        /// <summary>A link to a file of this host as a path under the download root ("Files?path=..."); other values unchanged.</summary>
        public static string UnderRoot(string link)
        {
            int i = (link ?? "").IndexOf("/Files?path=", StringComparison.Ordinal);
            return i >= 0 && link.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? link.Substring(i + 1) : link;
        }

        /// <summary>Link to a stored file, on the host the request came to.</summary>
        public static string Url(HttpListenerContext c, string rel)
        {
            return "http://" + c.Request.Url.Authority + "/Files?path=" + rel;
        }

        public static string Url(SoapRequest q, string rel)
        {
            return "http://" + q.Http.Url.Authority + "/Files?path=" + rel;
        }

        /// <summary>Bytes and file name of the first file part of a multipart/form-data body; null when none.</summary>
        public static byte[] ReadMultipart(HttpListenerContext c, out string fileName)
        {
            fileName = "";
            string type = c.Request.ContentType ?? "";
            int b = type.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (b < 0) return null;
            byte[] boundary = Encoding.ASCII.GetBytes("--" + type.Substring(b + 9).Trim('"'));
            byte[] body;
            using (var ms = new MemoryStream())
            {
                c.Request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            // latin-1 keeps one char per byte, so indexes in the text are indexes in the body
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(body);
            string mark = Encoding.GetEncoding("ISO-8859-1").GetString(boundary);
            int start = text.IndexOf(mark);
            while (start >= 0)
            {
                int headEnd = text.IndexOf("\r\n\r\n", start);
                int next = text.IndexOf(mark, start + mark.Length);
                if (headEnd < 0 || next < 0) return null;
                string head = Encoding.UTF8.GetString(body, start, headEnd - start);
                int f = head.IndexOf("filename=\"");
                if (f >= 0)
                {
                    fileName = head.Substring(f + 10, head.IndexOf('"', f + 10) - f - 10);
                    int from = headEnd + 4, len = next - 2 - from;
                    byte[] data = new byte[len];
                    Array.Copy(body, from, data, 0, len);
                    return data;
                }
                start = next;
            }
            return null;
        }
    }
}
