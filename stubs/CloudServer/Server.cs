// Local server stand-in for the suite's cloud services (REST, SOAP and WCF basicHttpBinding),
// on 127.0.0.1 only. Start in-process with Server.Start(port, dataFolder) or run CloudServer.exe.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace CloudServer
{
    public class Server : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Routes routes = new Routes();
        public Store Store { get; private set; }
        public int Port { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }

        /// <summary>A loopback port no one listens on now.</summary>
        public static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Starts listening on http://127.0.0.1:port/ with the files kept in dataFolder.</summary>
        public static Server Start(int port, string dataFolder)
        {
            var server = new Server();
            server.Port = port;
            server.Store = new Store(dataFolder);
            foreach (var type in typeof(Server).Assembly.GetTypes()
                .Where(t => typeof(IService).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface))
            {
                ((IService)Activator.CreateInstance(type)).Register(server.routes);
            }
            server.listener.Prefixes.Add(server.BaseUrl);
            server.listener.Start();
            new Thread(server.Loop) { IsBackground = true, Name = "CloudServer" }.Start();
            return server;
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { break; }
                ThreadPool.QueueUserWorkItem(o => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                string action = SoapAction(context.Request);
                if (action != null)
                {
                    SoapHandler soap = routes.FindSoap(action);
                    if (soap == null)
                    {
                        Fail(response, 500, "no operation for action " + action);
                        return;
                    }
                    soap(SoapRequest.Read(context.Request, action), response, Store);
                    return;
                }
                RestHandler rest = routes.FindRest(context.Request.HttpMethod, context.Request.Url.AbsolutePath);
                if (rest == null)
                {
                    Fail(response, 404, "not found: " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                    return;
                }
                rest(context, Store);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { Fail(response, 500, ex.Message); } catch (Exception) { }
            }
            finally
            {
                try { response.Close(); } catch (Exception) { }
            }
        }

        /// <summary>SOAP 1.1 SOAPAction header, or the action parameter of a SOAP 1.2 content type; null when not SOAP.</summary>
        static string SoapAction(HttpListenerRequest request)
        {
            string header = request.Headers["SOAPAction"];
            if (header != null) return header.Trim('"');
            string type = request.ContentType ?? "";
            if (type.StartsWith("application/soap+xml"))
            {
                foreach (var part in type.Split(';'))
                {
                    var p = part.Trim();
                    if (p.StartsWith("action=")) return p.Substring(7).Trim('"');
                }
                return "";
            }
            return null;
        }

        static void Fail(HttpListenerResponse response, int status, string message)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(message);
            response.StatusCode = status;
            response.ContentType = "text/plain; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Stop()
        {
            if (listener.IsListening) listener.Stop();
            listener.Close();
        }

        public void Dispose() { Stop(); }
    }
}
