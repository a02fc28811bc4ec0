/*
 * Wraps calls to remote SOAP web services for jobs, schemes and users. The constructor reads three
 * service addresses from app settings and keeps the built-in default for any key that is absent.
 * Each query packs its arguments into an object array in call order and passes them, with an
 * operation name, to AssemblyGetUrl. That method downloads the service's WSDL, compiles a proxy
 * class in memory and invokes the named operation by reflection, so every call repeats the
 * download and the compile. Replies are returned as their string form or handed to VelviTro to
 * build model objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Configuration;
using Pano3D.models;

/*======================================================
 * 名称：SqlService
 * 描述  ：数据库层操作类
 * ======================================================
 */

namespace Pano3D.DAL
{
    public class SqlService
    {
        /// <summary>
        /// These are defaults only: the constructor replaces each one when the app-settings key of
        /// the same name (LandeTec, GetPanoServer, WebCloudOperation) exists.
        /// </summary>
        public string LandeTec = "http://www.panoservice.example/sin/LandeTec.asmx";
        public string GetPanoServer = "http://pano.panoservice.example/Views/GetPanoServer.asmx";
        public string WebCloudOperation = "http://www.panoservice.example/cloudproduct/WebCloudOperation.asmx";
        public SqlService()
        {
            string val = ConfigurationSettings.AppSettings["LandeTec"];
            if (val != null)
            {
                this.LandeTec = val;
            }

            string value = ConfigurationSettings.AppSettings["GetPanoServer"];
            if (value != null)
            {
                GetPanoServer = value;
            }

            string value3 = ConfigurationSettings.AppSettings["WebCloudOperation"];
            if (value3 != null)
            {
                this.WebCloudOperation = value3;
            }

        }


        /// <summary>
        /// 获取作业列表
        /// </summary>
        public List<tb_Jobs> GetJobList(string Softwares, int RenderType, string JobName, string Company, int pagecount, int pageindex)
        {
            // Passes the arguments through unchanged; N_GetJobList picks the remote operation.
            return N_GetJobList(Softwares, RenderType, JobName, Company, pagecount, pageindex);
        }


        /// <summary>
        /// 获取登总用户信息
        /// </summary>
        public Cloud_UserModel GetUserData(string software,string comman)
        {
            // Arguments go into the array in the order of the remote operation's parameters,
            // because reflection binds them by position and not by name.
            List<object> dataPara = new List<object>();
            dataPara.Add(software);
            dataPara.Add(comman);
            string realPathWsdl = GetPanoServer;
            object proxyInstance = AssemblyGetUrl(realPathWsdl, "GetCybeniaUsers", dataPara.ToArray<object>());
            Cloud_UserModel result = VelviTro.DeserializeObject<Cloud_UserModel>(proxyInstance.ToString());
            return result;
        }

        /// <summary>
        /// This overload sends one job-id string as the only argument of GetJobIdPanoYun on the
        /// GetPanoServer service.
        /// </summary>
        public List<tb_Jobs> GetJobList(string jobids)
        {
            List<object> dataPara = new List<object>();
            dataPara.Add(jobids);
            string realPathWsdl = GetPanoServer;
            object proxyInstance = AssemblyGetUrl(realPathWsdl, "GetJobIdPanoYun", dataPara.ToArray<object>());
            List<tb_Jobs> result = VelviTro.DeserializeObject<List<tb_Jobs>>(proxyInstance.ToString());
            return result;
        }

        /// <summary>
        /// 根据jobId 获取jodDetail
        /// </summary>
        public WebCloudOperation.CRJob GetJobDetai(string jobId)
        {
            List<object> dataPara = new List<object>();
            dataPara.Add(jobId);
            // This call goes to the WebCloudOperation address, not GetPanoServer.
            object proxyInstance = AssemblyGetUrl(WebCloudOperation, "GetClientJob", dataPara.ToArray<object>());
            // The reply's type comes from the proxy assembly compiled at runtime, so it is
            // serialized and read back to get the project's own WebCloudOperation.CRJob type.
            string jsonStr= VelviTro.SerializeObject(proxyInstance);
            WebCloudOperation.CRJob result = VelviTro.DeserializeObject<WebCloudOperation.CRJob>(jsonStr);
            return result;
        }

        /// <summary>
        /// 获取作业列表
        /// </summary>
        public List<tb_Jobs> N_GetJobList(string Softwares, int RenderType, string JobName, string Company, int pagecount, int pageindex)
        {
            List<object> dataPara = new List<object>();
            dataPara.Add(Softwares);
            dataPara.Add(RenderType);
            dataPara.Add(JobName);
            dataPara.Add(Company);
            dataPara.Add(pagecount);
            dataPara.Add(pageindex);
            string realPathWsdl = GetPanoServer;
            string value;
            int id;
            // A Softwares value that parses as an int counts as a user id, so "305" selects
            // GetUserIdPanoYun, while "abc", null or "12a" select GetPanoYun. The same six
            // arguments are sent either way, and the parsed id is discarded.
            value = int.TryParse(Softwares, out id) ? "GetUserIdPanoYun" : "GetPanoYun";
            object proxyInstance = AssemblyGetUrl(realPathWsdl, value, dataPara.ToArray<object>());
            List<tb_Jobs> result = VelviTro.DeserializeObject<List<tb_Jobs>>(proxyInstance.ToString());
            return result;
        }

        /// <summary>
        /// 软件分享，根据Job编号查询全景编号及文件路径
        /// </summary>
        public string N_SharQJ(string jobId)
        {
            List<object> dataPara = new List<object>();
            dataPara.Add(jobId);
            string realPathWsdl = GetPanoServer;
            // The reply's string form is returned without parsing.
            object proxyInstance = AssemblyGetUrl(realPathWsdl, "GetPanoIdList", dataPara.ToArray<object>());
            string result = proxyInstance.ToString();
            return result;
        }

        /// <summary>
        /// 动态调用Web服务方法
        /// </summary>
        /// <param name="pathUrl">URL路径</param>
        /// <param name="methodName">方法名称</param>
        public static object AssemblyGetUrl(string pathUrl, string methodName, object[] dataPara)
        {
            #region 获取服务器参数
            try
            {
                // The generated proxy classes go into this namespace, and the GetType call further
                // down depends on that name to find the class.
                string nameSpace = string.Format("ProxyServiceReference");
                System.Net.WebClient web = new System.Net.WebClient();
                // Appending ?WSDL asks the service for its description, so pathUrl must be the
                // bare service address with no query string.
                System.IO.Stream stream = web.OpenRead(pathUrl + "?WSDL");
                System.Web.Services.Description.ServiceDescription description = System.Web.Services.Description.ServiceDescription.Read(stream);
                // Closing the WSDL response frees its connection; left open, the third call to the
                // same host waits for a free connection until it times out.
                stream.Close();
                // Only the first service in the description is used, and its name becomes the
                // proxy class name.
                string className = description.Services[0].Name;
                System.Web.Services.Description.ServiceDescriptionImporter importer = new System.Web.Services.Description.ServiceDescriptionImporter();
                // The importer turns the WSDL into CodeDom source for a proxy class in the code
                // namespace.
                importer.AddServiceDescription(description, "", "");
                System.CodeDom.CodeNamespace code = new System.CodeDom.CodeNamespace(nameSpace);
                System.CodeDom.CodeCompileUnit unit = new System.CodeDom.CodeCompileUnit();
                unit.Namespaces.Add(code);
                importer.Import(code, unit);
                Microsoft.CSharp.CSharpCodeProvider csProvider = new Microsoft.CSharp.CSharpCodeProvider();
                System.CodeDom.Compiler.CompilerParameters para = new System.CodeDom.Compiler.CompilerParameters();
                para.GenerateExecutable = false;
                // The proxy assembly exists only in memory and is compiled against the four
                // framework assemblies listed below.
                para.GenerateInMemory = true;
                para.ReferencedAssemblies.Add("System.dll");
                para.ReferencedAssemblies.Add("System.Xml.dll");
                para.ReferencedAssemblies.Add("System.Web.Services.dll");
                para.ReferencedAssemblies.Add("System.Data.dll");
                System.CodeDom.Compiler.CompilerResults result = csProvider.CompileAssemblyFromDom(para, new System.CodeDom.CodeCompileUnit[] { unit });
                //判断有没有错误信息？
                if (result.Errors.HasErrors)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (System.CodeDom.Compiler.CompilerError error in result.Errors)
                    {
                        sb.Append(error.ToString());
                        sb.Append(System.Environment.NewLine);
                    }
                    throw new Exception(sb.ToString());
                }
                System.Reflection.Assembly asm = result.CompiledAssembly;
                // The type lookup ignores case and throws if the class is absent, rather than
                // returning null.
                Type tws = asm.GetType(nameSpace + "." + className, true, true);
                //创建访问该WebService对象的实例
                object proxyInstance = Activator.CreateInstance(tws);

                // GetMethod matches a public method by exact name, and dataPara must match its
                // parameter count and types for Invoke to succeed.
                System.Reflection.MethodInfo mi = tws.GetMethod(methodName);
                // Invoke sends the actual SOAP request and returns the operation's result, which
                // is null for a void operation.
                object returnValue = mi.Invoke(proxyInstance, dataPara);
                return returnValue;
            }
            catch (Exception ex)
            {

                // Any failure, whether in the download, the compile or the remote call, shows a
                // message box with the address and error text. The bare throw then rethrows the
                // original exception with its stack intact, so callers still see it.
                System.Windows.Forms.MessageBox.Show("访问服务器" + pathUrl + "失败，请联系管理员" + "--错误信息:" + ex.Message);
                throw;
            }
            #endregion
        }

        /// <summary>
        /// 获取总作品数目
        /// </summary>
        public string GetPanoJobScalar(string Softwares, string Company)
        {
            List<object> dataPara = new List<object>();
            dataPara.Add(Softwares);
            dataPara.Add(Company);
            string value;
            int id;
            // This uses the same user-id test as N_GetJobList: an integer Softwares value selects
            // GetPanoJobScalar_ByUserId.
            value = int.TryParse(Softwares, out id) ? "GetPanoJobScalar_ByUserId" : "GetPanoJobScalar";
            object proxyInstance = AssemblyGetUrl(GetPanoServer, value, dataPara.ToArray<object>());
            // The total is returned as text and is not parsed into a number here.
            string result = proxyInstance.ToString();
            return result;
        }

        /// <summary>
        /// 获取方案生成对应缩略图及预览图
        /// </summary>
        public string GetPanoSXXian(string id)
        {
            List<object> dataPara = new List<object>();
            dataPara.Add(id);
            object proxyInstance = AssemblyGetUrl(GetPanoServer, "GetPanoSXXian", dataPara.ToArray<object>());
            string result = proxyInstance.ToString();
            return result;
        }

        /// <summary>
        /// 根据方案名称（模糊匹配）分页查询方案列表
        /// </summary>
        public List<Programme> GetFanganList(string username, string Company, string FangAnNames, int pagecount, int pageindex)
        {
            string URL;
            int id;
            // An integer username selects GetPanoFangAn_byuserid, so "42" goes there and "abc"
            // goes to GetPanoFangAn.
            URL = int.TryParse(username, out id) ? "GetPanoFangAn_byuserid" : "GetPanoFangAn";
            // The order must stay username, Company, FangAnNames, pagecount, pageindex to match
            // the remote parameters.
            List<object> dataPara = new List<object>() { username, Company, FangAnNames, pagecount, pageindex };
            object proxyInstance = AssemblyGetUrl(GetPanoServer, URL, dataPara.ToArray<object>());
            List<Programme> result = VelviTro.DeserializeObject<List<Programme>>(proxyInstance.ToString());
            return result;
        }

        /// <summary>
        /// 将作业设置为已删除
        /// </summary>
        public int N_DelJob(string id)
        {
            int result = 0;
            List<object> dataPara = new List<object>();
            dataPara.Add(id);
            string realPathWsdl = GetPanoServer;
            object proxyInstance = AssemblyGetUrl(realPathWsdl, "UpdJobDel", dataPara.ToArray<object>());
            // A reply that does not parse as an int, such as "true", leaves result at 0, so 0
            // stands for both a zero reply and an unreadable one.
            int.TryParse(proxyInstance.ToString(), out result);
            return result;
        }

        /// <summary>
        /// 获取多个全景作品地址
        /// </summary>
        public string GetServicePanoramas(string UserName, string PanoList, string GroupId)
        {
            List<object> dataPara = new List<object>
            {
                UserName,
                PanoList,
                GroupId
            };
            // This operation is on the LandeTec service.
            object proxyInstance = AssemblyGetUrl(LandeTec, "GetServicePano", dataPara.ToArray<object>());
            string result = "";
            // A null reply becomes an empty string instead of throwing.
            if (proxyInstance != null)
            {
                result = proxyInstance.ToString();
            }
            return result;
        }


        /// <summary>
        /// 根据方案编号删除方案
        /// </summary>
        public string N_DelFangAn(string id)
        {
            List<object> dataPara = new List<object>();
            dataPara.Add(id);
            object proxyInstance = AssemblyGetUrl(GetPanoServer, "DeleteFangAn", dataPara.ToArray<Object>());
            // A null reply passes through as null.
            return proxyInstance != null ? proxyInstance.ToString() : null;
        }

        /// <summary>
        /// DelFangan
        /// </summary>
        public string DelFangan(string id)
        {
            // Alias for N_DelFangAn.
            return N_DelFangAn(id);
        }

        /// <summary>
        /// DelJobList
        /// </summary>
        public int DelJobList(string id)
        {
            List<object> dataPara = new List<object>
            {
                id
            };
            object proxyInstance = AssemblyGetUrl(GetPanoServer, "DeleteUpdIfDelete", dataPara.ToArray<object>());
            int result = 0;
            // The same rule applies as in N_DelJob: an unparseable reply yields 0.
            Int32.TryParse(proxyInstance.ToString(), out result);
            return result;
        }

        /// <summary>
        /// updJobName
        /// </summary>
        public int updJobName(string id, string JobName)
        {
            List<object> dataPara = new List<object> { id, JobName };
            // The remote UpdJobName takes id first, then the new name.
            object proxyInstance = AssemblyGetUrl(GetPanoServer, "UpdJobName", dataPara.ToArray<object>());
            int result = 0;
            Int32.TryParse(proxyInstance.ToString(), out result);
            return result;
        }

        /// <summary>
        /// 作业id批量查询方案
        /// </summary>
        public string GetFanganIDList(string jobid)
        {
            List<object> dataPara = new List<object>() { jobid };
            object proxyInstance = AssemblyGetUrl(GetPanoServer, "GetFanganIDList", dataPara.ToArray<object>());
            return proxyInstance.ToString();
        }

        /// <summary>
        /// 打开全景
        /// </summary>
        public string OpenSinNotMap(string jobId, string client)
        {
            List<object> dataPara = new List<object>() { jobId, client };
            // OpenSinNotMap runs on the LandeTec service with the job id and client as its two
            // arguments.
            object proxyInstance = AssemblyGetUrl(LandeTec, "OpenSinNotMap", dataPara.ToArray<object>());
            return proxyInstance.ToString();
        }
    }
}
