// SOAP message reading/writing for the local server stand-in (the WCF basicHttpBinding wire form).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace CloudServer
{
    public class SoapRequest
    {
        public const string Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string Soap12 = "http://www.w3.org/2003/05/soap-envelope";

        public string Action { get; private set; }
        public string EnvelopeNamespace { get; private set; }
        /// <summary>Header elements by local name (text content).</summary>
        public Dictionary<string, string> Headers { get; private set; }
        /// <summary>Positioned on the first element inside s:Body (the operation wrapper); read the body from here.</summary>
        public XmlReader Body { get; private set; }
        public HttpListenerRequest Http { get; private set; }

        internal static SoapRequest Read(HttpListenerRequest http, string action)
        {
            var settings = new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true };
            var reader = XmlReader.Create(http.InputStream, settings);
            var req = new SoapRequest { Action = action, Headers = new Dictionary<string, string>(), Http = http, Body = reader };
            reader.MoveToContent();
            req.EnvelopeNamespace = reader.NamespaceURI;
            reader.ReadStartElement("Envelope", req.EnvelopeNamespace);
            reader.MoveToContent();
            if (reader.LocalName == "Header" && reader.NamespaceURI == req.EnvelopeNamespace)
            {
                if (reader.IsEmptyElement) reader.Read();
                else
                {
                    reader.ReadStartElement();
                    reader.MoveToContent();
                    while (reader.NodeType == XmlNodeType.Element)
                    {
                        string name = reader.LocalName;
                        req.Headers[name] = reader.ReadElementContentAsString();
                        if (name == "Action" && string.IsNullOrEmpty(req.Action)) req.Action = req.Headers[name];
                        reader.MoveToContent();
                    }
                    reader.ReadEndElement();
                }
                reader.MoveToContent();
            }
            reader.ReadStartElement("Body", req.EnvelopeNamespace);
            reader.MoveToContent();
            return req;
        }

        /// <summary>Child element text of the wrapper by local name (for simple parameters); the reader must be on the wrapper.</summary>
        public Dictionary<string, string> ReadParameters()
        {
            var values = new Dictionary<string, string>();
            if (Body.NodeType != XmlNodeType.Element || Body.IsEmptyElement) return values;
            Body.ReadStartElement();
            Body.MoveToContent();
            while (Body.NodeType == XmlNodeType.Element)
            {
                string name = Body.LocalName;
                values[name] = Body.ReadElementContentAsString();
                Body.MoveToContent();
            }
            return values;
        }

        /// <summary>
        /// Writes a reply envelope in the request's SOAP version. headers: (localName, value) in namespace ns;
        /// bodyXml: inner XML of s:Body (e.g. the response wrapper element).
        /// </summary>
        public void Reply(HttpListenerResponse response, string ns, IEnumerable<KeyValuePair<string, string>> headers, string bodyXml)
        {
            var sb = new StringBuilder();
            sb.Append("<s:Envelope xmlns:s=\"").Append(EnvelopeNamespace).Append("\"><s:Header>");
            if (headers != null)
            {
                foreach (var h in headers)
                    sb.Append("<").Append(h.Key).Append(" xmlns=\"").Append(ns).Append("\">")
                      .Append(SecurityElementEscape(h.Value)).Append("</").Append(h.Key).Append(">");
            }
            sb.Append("</s:Header><s:Body>").Append(bodyXml ?? "").Append("</s:Body></s:Envelope>");
            byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());
            response.StatusCode = 200;
            response.ContentType = (EnvelopeNamespace == Soap12 ? "application/soap+xml" : "text/xml") + "; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public static string SecurityElementEscape(string s)
        {
            return System.Security.SecurityElement.Escape(s ?? "");
        }
    }
}
