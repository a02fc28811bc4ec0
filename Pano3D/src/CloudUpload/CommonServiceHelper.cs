using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Services.Description;
using Microsoft.CSharp;

namespace CloudUpload
{
    /// <summary>
    /// 按WSDL动态生成代理并调用Web服务（渲染服务器的 CloudRenderService.asmx）
    /// </summary>
    public class CommonServiceHelper
    {
        private readonly string url;
        private readonly string className;
        private readonly string nameSpace;

        /// <param name="url">服务地址（不带?WSDL）</param>
        /// <param name="className">服务类名</param>
        /// <param name="nameSpace">生成代理的命名空间</param>
        public CommonServiceHelper(string url, string className, string nameSpace)
        {
            this.url = url;
            this.className = className;
            this.nameSpace = nameSpace;
        }

        /// <summary>
        /// 调用服务方法，参数按位置传入
        /// </summary>
        public object InvokeWebService(string methodName, object[] args)
        {
            // Every call downloads the WSDL and compiles a new in-memory assembly. Nothing is
            // cached, so each call pays that cost and loads another assembly.
            WebClient web = new WebClient();
            ServiceDescription description;
            using (Stream stream = web.OpenRead(url + "?WSDL"))
            {
                description = ServiceDescription.Read(stream);
            }
            ServiceDescriptionImporter importer = new ServiceDescriptionImporter();
            // Imports only a SOAP client proxy, so the WSDL must describe a SOAP binding.
            importer.ProtocolName = "Soap";
            importer.Style = ServiceDescriptionImportStyle.Client;
            importer.AddServiceDescription(description, null, null);

            CodeNamespace code = new CodeNamespace(nameSpace);
            CodeCompileUnit unit = new CodeCompileUnit();
            unit.Namespaces.Add(code);
            importer.Import(code, unit);

            CompilerParameters para = new CompilerParameters();
            para.GenerateExecutable = false;
            para.GenerateInMemory = true;
            para.ReferencedAssemblies.Add("System.dll");
            para.ReferencedAssemblies.Add("System.Xml.dll");
            para.ReferencedAssemblies.Add("System.Web.Services.dll");
            para.ReferencedAssemblies.Add("System.Data.dll");
            CompilerResults result = new CSharpCodeProvider().CompileAssemblyFromDom(para, unit);
            if (result.Errors.HasErrors)
            {
                StringBuilder sb = new StringBuilder();
                foreach (CompilerError error in result.Errors)
                {
                    sb.AppendLine(error.ToString());
                }
                // All compiler errors are joined into the message of one exception.
                throw new Exception(sb.ToString());
            }
            // Throws when the type is missing, instead of returning null, and ignores case in the
            // class name.
            Type t = result.CompiledAssembly.GetType(nameSpace + "." + className, true, true);
            object obj = Activator.CreateInstance(t);
            // GetMethod returns null for an unknown name and throws AmbiguousMatchException for
            // overloads.
            MethodInfo mi = t.GetMethod(methodName);
            // Exceptions raised by the service call arrive wrapped in TargetInvocationException.
            return mi.Invoke(obj, args);
        }
    }
}
