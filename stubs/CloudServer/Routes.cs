// Route table of the local server stand-in: REST routes by method + path, SOAP/WCF operations by SOAPAction.
using System;
using System.Collections.Generic;
using System.Net;

namespace CloudServer
{
    public delegate void RestHandler(HttpListenerContext context, Store store);
    public delegate void SoapHandler(SoapRequest request, HttpListenerResponse response, Store store);

    public class Routes
    {
        readonly Dictionary<string, RestHandler> rest = new Dictionary<string, RestHandler>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, SoapHandler> soap = new Dictionary<string, SoapHandler>(StringComparer.Ordinal);

        /// <summary>REST route; path is matched without query string, e.g. "/api/user/login"; a path ending in "/*" answers every path under it.</summary>
        public void Map(string method, string path, RestHandler handler)
        {
            rest[method.ToUpperInvariant() + " " + path.TrimEnd('/')] = handler;
        }

        public void Get(string path, RestHandler handler) { Map("GET", path, handler); }
        public void Post(string path, RestHandler handler) { Map("POST", path, handler); }

        /// <summary>SOAP 1.1/1.2 operation by its action URI, e.g. "http://tempuri.org/ICynenor_Data/UpLoadFileForCutPlan".</summary>
        public void Soap(string action, SoapHandler handler)
        {
            soap[action] = handler;
        }

        internal RestHandler FindRest(string method, string path)
        {
            RestHandler h;
            string key = method.ToUpperInvariant() + " " + path.TrimEnd('/');
            if (rest.TryGetValue(key, out h)) return h;
            for (int i = key.LastIndexOf('/'); i > key.IndexOf(' '); i = key.LastIndexOf('/', i - 1))
                if (rest.TryGetValue(key.Substring(0, i) + "/*", out h)) return h;
            return null;
        }

        internal SoapHandler FindSoap(string action)
        {
            SoapHandler h;
            soap.TryGetValue(action ?? "", out h);
            return h;
        }
    }
}
