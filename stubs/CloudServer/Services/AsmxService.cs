// Base of the ASMX web services (SOAP 1.1 document/literal) that the suite calls through a proxy built at
// run time from the WSDL (Pano3D SqlService.AssemblyGetUrl, CommonServiceHelper): GET <path>?WSDL answers a
// service description whose soap:address is this server, and each operation is routed by its SOAPAction.
// Written for Pano3D (GetPanoServer, LandeTec, CloudRenderService); other ASMX stand-ins may derive from it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace CloudServer.Services
{
    public abstract class AsmxService : IService
    {
        /// <summary>Raw XML written as the result element's content (for complex results).</summary>
        public class Xml
        {
            public string Inner;
            public Xml(string inner) { Inner = inner; }
        }

        class Operation
        {
            public string Name;
            public string[] Params; // "name:type", type s:string or s:int
            public string Result;   // s:string, s:int or tns:Type; null for none
            public Func<Dictionary<string, string>, Store, object> Run;
        }

        readonly List<Operation> operations = new List<Operation>();

        /// <summary>"http://host:port" of the request being answered (for links the operation returns).</summary>
        [ThreadStatic]
        protected static string RequestHost;

        /// <summary>Request path, e.g. "/Views/GetPanoServer.asmx".</summary>
        protected abstract string Path { get; }
        /// <summary>Service name in the WSDL: the class name of the generated proxy.</summary>
        protected abstract string ServiceName { get; }
        /// <summary>Target namespace, e.g. "http://tempuri.org/"; SOAPAction is namespace + "/" + operation.</summary>
        protected abstract string Ns { get; }
        /// <summary>Extra schema types (s:complexType elements) used by complex results.</summary>
        protected virtual string Types { get { return ""; } }
        /// <summary>Declares the operations with Op(...).</summary>
        protected abstract void Operations();

        protected void Op(string name, string result, Func<Dictionary<string, string>, Store, object> run, params string[] parameters)
        {
            operations.Add(new Operation { Name = name, Params = parameters, Result = result, Run = run });
        }

        string Action(string op) { return Ns.TrimEnd('/') + "/" + op; }

        public void Register(Routes routes)
        {
            Operations();
            routes.Get(Path, (context, store) => Wsdl(context));
            foreach (var op in operations)
            {
                var o = op;
                routes.Soap(Action(o.Name), (req, resp, store) =>
                {
                    RequestHost = "http://" + req.Http.Url.Authority;
                    object value = o.Run(req.ReadParameters(), store);
                    string inner = value == null ? "" :
                        value is Xml ? ((Xml)value).Inner : SoapRequest.SecurityElementEscape(Convert.ToString(value));
                    string body = "<" + o.Name + "Response xmlns=\"" + Ns + "\">" +
                        (o.Result == null || value == null ? "" : "<" + o.Name + "Result>" + inner + "</" + o.Name + "Result>") +
                        "</" + o.Name + "Response>";
                    req.Reply(resp, Ns, null, body);
                });
            }
        }

        void Wsdl(HttpListenerContext context)
        {
            string url = "http://" + context.Request.Url.Authority + Path;
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<wsdl:definitions xmlns:soap=\"http://schemas.xmlsoap.org/wsdl/soap/\" xmlns:s=\"http://www.w3.org/2001/XMLSchema\"");
            sb.Append(" xmlns:tns=\"" + Ns + "\" targetNamespace=\"" + Ns + "\" xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\">");
            sb.Append("<wsdl:types><s:schema elementFormDefault=\"qualified\" targetNamespace=\"" + Ns + "\">");
            foreach (var op in operations)
            {
                sb.Append("<s:element name=\"" + op.Name + "\"><s:complexType><s:sequence>");
                foreach (var p in op.Params)
                    sb.Append(Element(p.Split(':')[0], "s:" + p.Split(':')[1]));
                sb.Append("</s:sequence></s:complexType></s:element>");
                sb.Append("<s:element name=\"" + op.Name + "Response\"><s:complexType><s:sequence>");
                if (op.Result != null) sb.Append(Element(op.Name + "Result", op.Result));
                sb.Append("</s:sequence></s:complexType></s:element>");
            }
            sb.Append(Types);
            sb.Append("</s:schema></wsdl:types>");
            foreach (var op in operations)
            {
                sb.Append("<wsdl:message name=\"" + op.Name + "SoapIn\"><wsdl:part name=\"parameters\" element=\"tns:" + op.Name + "\" /></wsdl:message>");
                sb.Append("<wsdl:message name=\"" + op.Name + "SoapOut\"><wsdl:part name=\"parameters\" element=\"tns:" + op.Name + "Response\" /></wsdl:message>");
            }
            sb.Append("<wsdl:portType name=\"" + ServiceName + "Soap\">");
            foreach (var op in operations)
                sb.Append("<wsdl:operation name=\"" + op.Name + "\"><wsdl:input message=\"tns:" + op.Name + "SoapIn\" /><wsdl:output message=\"tns:" + op.Name + "SoapOut\" /></wsdl:operation>");
            sb.Append("</wsdl:portType>");
            sb.Append("<wsdl:binding name=\"" + ServiceName + "Soap\" type=\"tns:" + ServiceName + "Soap\"><soap:binding transport=\"http://schemas.xmlsoap.org/soap/http\" />");
            foreach (var op in operations)
                sb.Append("<wsdl:operation name=\"" + op.Name + "\"><soap:operation soapAction=\"" + Action(op.Name) + "\" style=\"document\" />" +
                          "<wsdl:input><soap:body use=\"literal\" /></wsdl:input><wsdl:output><soap:body use=\"literal\" /></wsdl:output></wsdl:operation>");
            sb.Append("</wsdl:binding>");
            sb.Append("<wsdl:service name=\"" + ServiceName + "\"><wsdl:port name=\"" + ServiceName + "Soap\" binding=\"tns:" + ServiceName + "Soap\">");
            sb.Append("<soap:address location=\"" + url + "\" /></wsdl:port></wsdl:service></wsdl:definitions>");
            byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());
            context.Response.StatusCode = 200;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        static string Element(string name, string type)
        {
            bool value = type == "s:int" || type == "s:double" || type == "s:dateTime" || type == "s:float" || type == "s:long" || type == "s:boolean";
            return "<s:element minOccurs=\"" + (value ? "1" : "0") + "\" maxOccurs=\"1\" name=\"" + name + "\" type=\"" + type + "\" />";
        }

        protected static string Arg(Dictionary<string, string> args, string name)
        {
            string v;
            return args.TryGetValue(name, out v) ? v : null;
        }

        protected static int IntArg(Dictionary<string, string> args, string name)
        {
            int v;
            int.TryParse(Arg(args, name), out v);
            return v;
        }
    }
}
