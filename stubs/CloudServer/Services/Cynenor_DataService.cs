// WCF service ICynenor_Data (basicHttpBinding, http://tempuri.org/ namespace) as its clients call it
// (MilaviaTest, tordatra, LabelDesign).
// Operations here: UpLoadFileForCutPlan (MilaviaTest: zipped NC batch, streamed MessageContract UpFileStream).
// Stored as <data>/CutPlan/<Value>.zip; the reply is the UpFileResult message contract (headers IsSuccess, Message).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;

namespace CloudServer.Services
{
    public class Cynenor_DataService : IService
    {
        public const string Ns = "http://tempuri.org/";
        public const string Actions = "http://tempuri.org/ICynenor_Data/";

        public void Register(Routes routes)
        {
            routes.Soap(Actions + "UpLoadFileForCutPlan", (req, resp, store) => UpLoadFile(req, resp, store, "CutPlan"));
        }

        /// <summary>
        /// Reads UpFileStream {headers FileSize, Value; body FileStream base64}, stores the bytes under folder\Value.zip,
        /// answers whether the stored size matches FileSize.
        /// </summary>
        public static void UpLoadFile(SoapRequest req, HttpListenerResponse resp, Store store, string folder)
        {
            string value;
            req.Headers.TryGetValue("Value", out value);
            string sizeText;
            req.Headers.TryGetValue("FileSize", out sizeText);
            long size;
            long.TryParse(sizeText, out size);
            bool ok;
            string message;
            if (string.IsNullOrEmpty(value) || value.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                ok = false;
                message = "批次号无效";
            }
            else
            {
                string path = store.FilePath(folder, value + ".zip");
                long written = 0;
                using (var file = File.Create(path))
                {
                    XmlReader body = req.Body;
                    if (body.NodeType == XmlNodeType.Element && !body.IsEmptyElement)
                    {
                        body.ReadStartElement(); // UpFileStream wrapper
                        body.MoveToContent();
                    }
                    if (body.NodeType == XmlNodeType.Element && body.LocalName == "FileStream" && !body.IsEmptyElement)
                    {
                        var buffer = new byte[64 * 1024];
                        body.ReadStartElement();
                        int n;
                        while ((n = body.ReadContentAsBase64(buffer, 0, buffer.Length)) > 0)
                        {
                            file.Write(buffer, 0, n);
                            written += n;
                        }
                    }
                }
                ok = written > 0 && written == size;
                message = ok ? "上传成功" : "文件大小不符：收到" + written + "字节，应为" + size + "字节";
                if (!ok) File.Delete(path);
            }
            req.Reply(resp, Ns, new[]
            {
                new KeyValuePair<string, string>("IsSuccess", ok ? "true" : "false"),
                new KeyValuePair<string, string>("Message", message)
            }, "<UpFileResult xmlns=\"" + Ns + "\" />");
        }
    }
}
