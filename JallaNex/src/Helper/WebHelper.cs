using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace JallaNex.Helper
{
    /// <summary>
    /// 网络请求：GET、表单POST、JSON POST、文件上传、下载，以及按方法名动态调用Web服务
    /// </summary>
    public class WebHelper
    {
        /// <summary>
        /// GET请求，失败返回空字符串
        /// </summary>
        public static string HttpGet(string url)
        {
            // res is "" on failure, so this overload cannot tell a failed request from an empty
            // body.
            string res;
            HttpGet(url, out res);
            return res;
        }

        /// <summary>
        /// GET请求
        /// </summary>
        /// <param name="res">返回的内容</param>
        /// <returns>是否请求成功</returns>
        public static bool HttpGet(string url, out string res)
        {
            res = "";
            try
            {
                // A non-success HTTP status makes GetResponse throw WebException, so it counts as
                // a failure, is logged, and the body is dropped.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                res = ReadResponse(request);
                return true;
            }
            catch (Exception ex)
            {
                loge.WriteLogs("HttpGet", url + " " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 表单POST请求，失败返回空字符串
        /// </summary>
        public static string HttpPost(string url, Dictionary<string, string> dic)
        {
            string res;
            HttpPost(url, dic, out res);
            return res;
        }

        /// <summary>
        /// 表单POST请求
        /// </summary>
        /// <returns>是否请求成功</returns>
        public static bool HttpPost(string url, Dictionary<string, string> dic, out string res)
        {
            res = "";
            try
            {
                // Keys and values are percent-encoded, and a null value is sent as empty.
                res = Post(url, "application/x-www-form-urlencoded", Encoding.UTF8.GetBytes(ToFormData(dic)), null);
                return true;
            }
            catch (Exception ex)
            {
                loge.WriteLogs("HttpPost", url + " " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 带请求头的表单POST（如 Authorization: Bearer），失败返回空字符串
        /// </summary>
        /// <param name="data">表单参数</param>
        /// <param name="header">请求头，可为null</param>
        public static string PostMoths(string url, Dictionary<string, string> data, Dictionary<string, string> header)
        {
            try
            {
                // Restricted headers such as Content-Type or Content-Length cannot be set through
                // the header dictionary; HttpWebRequest throws and this returns "".
                return Post(url, "application/x-www-form-urlencoded", Encoding.UTF8.GetBytes(ToFormData(data)), header);
            }
            catch (Exception ex)
            {
                loge.WriteLogs("PostMoths", url + " " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 表单POST请求，失败返回空字符串
        /// </summary>
        public static string PostWebRequest(string url, Dictionary<string, string> dic)
        {
            return PostMoths(url, dic, null);
        }

        /// <summary>
        /// 参数以JSON对象提交，失败返回空字符串
        /// </summary>
        public static string HttpPostByJson(string url, Dictionary<string, string> dic)
        {
            // The dictionary becomes one flat JSON object whose values are all strings.
            return HttpPostJsonDT(url, Newtonsoft.Json.JsonConvert.SerializeObject(dic), null);
        }

        /// <summary>
        /// JSON字符串作为请求体提交，失败返回空字符串
        /// </summary>
        public static string HttpPostJsonDT(string url, string json, Dictionary<string, string> header)
        {
            try
            {
                // A null json sends an empty body.
                return Post(url, "application/json", Encoding.UTF8.GetBytes(json ?? ""), header);
            }
            catch (Exception ex)
            {
                loge.WriteLogs("HttpPostJsonDT", url + " " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 上传文件（multipart/form-data），失败返回空字符串
        /// </summary>
        /// <param name="contentType">文件类型，如 image/jpeg</param>
        public static string HttpPostFile(string url, Dictionary<string, string> header, string filePath, string contentType)
        {
            try
            {
                // The boundary is the current tick count in hex; the multipart body breaks if that
                // text occurs inside the file bytes.
                string boundary = "----" + DateTime.Now.Ticks.ToString("x");
                using (MemoryStream ms = new MemoryStream())
                {
                    string head = "--" + boundary + "\r\n"
                        + "Content-Disposition: form-data; name=\"file\"; filename=\"" + Path.GetFileName(filePath) + "\"\r\n"
                        + "Content-Type: " + contentType + "\r\n\r\n";
                    byte[] b = Encoding.UTF8.GetBytes(head);
                    ms.Write(b, 0, b.Length);
                    // The file and the assembled body are both held in memory, so a large file
                    // needs about twice its size in memory.
                    b = File.ReadAllBytes(filePath);
                    ms.Write(b, 0, b.Length);
                    b = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
                    ms.Write(b, 0, b.Length);
                    return Post(url, "multipart/form-data; boundary=" + boundary, ms.ToArray(), header);
                }
            }
            catch (Exception ex)
            {
                loge.WriteLogs("HttpPostFile", url + " " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 下载文件到本地
        /// </summary>
        /// <param name="localPath">本地文件路径</param>
        /// <param name="url">文件地址</param>
        public static void DownloadFile(string localPath, string url)
        {
            try
            {
                string dir = Path.GetDirectoryName(localPath);
                // A bare file name gives an empty directory, which needs no creation. Failures are
                // only logged, and the caller gets no signal.
                if (dir != "" && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (WebClient web = new WebClient())
                {
                    web.DownloadFile(url, localPath);
                }
            }
            catch (Exception ex)
            {
                loge.WriteLogs("DownloadFile", url + " " + ex.Message);
            }
        }

        /// <summary>
        /// 动态调用Web服务方法（读取WSDL生成代理，按方法名调用，参数按顺序对应）
        /// </summary>
        /// <param name="pathUrl">服务地址(.asmx)</param>
        /// <param name="methodName">方法名称</param>
        /// <param name="args">参数</param>
        public static object AssemblyGetUrl(string pathUrl, string methodName, params object[] args)
        {
            // Nothing here is caught: a failed WSDL download, compile errors or a failing call
            // throw to the caller. The WSDL is fetched and the proxy compiled again on every call.
            string nameSpace = "ProxyServiceReference";
            WebClient web = new WebClient();
            System.Web.Services.Description.ServiceDescription description;
            using (Stream stream = web.OpenRead(pathUrl + "?WSDL"))
            {
                description = System.Web.Services.Description.ServiceDescription.Read(stream);
            }
            // Only the first service in the WSDL is used.
            string className = description.Services[0].Name;
            System.Web.Services.Description.ServiceDescriptionImporter importer = new System.Web.Services.Description.ServiceDescriptionImporter();
            importer.AddServiceDescription(description, "", "");
            System.CodeDom.CodeNamespace code = new System.CodeDom.CodeNamespace(nameSpace);
            System.CodeDom.CodeCompileUnit unit = new System.CodeDom.CodeCompileUnit();
            unit.Namespaces.Add(code);
            importer.Import(code, unit);
            Microsoft.CSharp.CSharpCodeProvider csProvider = new Microsoft.CSharp.CSharpCodeProvider();
            System.CodeDom.Compiler.CompilerParameters para = new System.CodeDom.Compiler.CompilerParameters();
            para.GenerateExecutable = false;
            para.GenerateInMemory = true;
            para.ReferencedAssemblies.Add("System.dll");
            para.ReferencedAssemblies.Add("System.Xml.dll");
            para.ReferencedAssemblies.Add("System.Web.Services.dll");
            para.ReferencedAssemblies.Add("System.Data.dll");
            System.CodeDom.Compiler.CompilerResults result = csProvider.CompileAssemblyFromDom(para, unit);
            if (result.Errors.HasErrors)
            {
                StringBuilder sb = new StringBuilder();
                foreach (System.CodeDom.Compiler.CompilerError error in result.Errors)
                {
                    sb.AppendLine(error.ToString());
                }
                throw new Exception(sb.ToString());
            }
            // The type is looked up ignoring case.
            Type tws = result.CompiledAssembly.GetType(nameSpace + "." + className, true, true);
            object proxyInstance = Activator.CreateInstance(tws);
            // 服务地址以调用时传入的为准
            tws.GetProperty("Url").SetValue(proxyInstance, pathUrl, null);
            // An unknown method name gives null and the Invoke then throws; args must match the
            // method's parameters in order and type, and an exception raised by the service call
            // arrives wrapped in TargetInvocationException.
            System.Reflection.MethodInfo mi = tws.GetMethod(methodName);
            return mi.Invoke(proxyInstance, args);
        }

        private static string ToFormData(Dictionary<string, string> dic)
        {
            if (dic == null)
            {
                return "";
            }
            // Uri.EscapeDataString encodes a space as %20, not '+'.
            return string.Join("&", dic.Select(k => Uri.EscapeDataString(k.Key) + "=" + Uri.EscapeDataString(k.Value ?? "")));
        }

        private static string Post(string url, string contentType, byte[] body, Dictionary<string, string> header)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = contentType;
            if (header != null)
            {
                foreach (var item in header)
                {
                    request.Headers[item.Key] = item.Value;
                }
            }
            // ContentLength must be set before the request stream is opened.
            request.ContentLength = body.Length;
            using (Stream reqStream = request.GetRequestStream())
            {
                reqStream.Write(body, 0, body.Length);
            }
            return ReadResponse(request);
        }

        private static string ReadResponse(HttpWebRequest request)
        {
            // The body is decoded as UTF-8 whatever charset the response declares.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
