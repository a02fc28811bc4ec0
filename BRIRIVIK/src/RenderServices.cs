/*
 * Talks to the cloud rendering services: it looks up the user's cloud client ID and profile, reads
 * render servers from cloudrender.ini beside the application, asks the servers how many files they
 * hold and ranks them by free capacity, creates and uploads render jobs, and queries costs and job
 * data. The client ID found by GetUserCloudServer_ClientId is stored in
 * AppSettingUser.CloudServer_ClientId, which then decides both LoginCheck's result and which
 * lookup GetCloudUserInfo_ByClientId calls. Server load is kept in CloudRenderIni entries;
 * GetCloudServers, N_GetCloudPath and GetServerName write the shared static CloudRenderList, while
 * GetCloudRenderIni and N_GetCloudServers return lists of their own. Remote calls go through
 * WebHelper.AssemblyGetUrl with a service URL, a method name and arguments, and many failures are
 * turned into return values or messages instead of exceptions.
 */
using JallaNex.Helper;
using LorriVo._3DModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BririVik
{
    /// <summary>
    /// All members are static, and CloudRenderList is the one piece of state that calls change.
    /// </summary>
    public class RenderServices
    {

        /// <summary>
        /// Application base directory; cloudrender.ini is read from here, so the file must sit next
        /// to the application rather than in the working directory.
        /// </summary>
        private readonly static string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        /// <summary>
        /// IDAS 云渲染登陆 20191121
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassWord"></param>
        /// <returns></returns>
        public static int LoginCheck(string strUserName, string strPassWord)
        {
            // The result depends only on whether a cloud client ID is already stored: 0 when none
            // is, 2 once GetUserCloudServer_ClientId has set one.
            if (string.IsNullOrEmpty(JallaNex.AppSettingUser.CloudServer_ClientId))
            {
                return 0;
            }
            else
            {
                return 2;
            }
        }

        /// <summary>
        /// 云渲染内部业务获取用户资料接口
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strClient"></param>
        /// <returns></returns>
        public static Cloud_UserModel GetCloudUserInfo(string strUserName, string strClient)
        {
            // Delegates to GetCloudUserInfo_ByClientId, which takes the user and client from the
            // stored application settings.
            return GetCloudUserInfo_ByClientId();
        }
        /// <summary>
        /// 云渲染内部业务获取用户资料接口20191121
        /// </summary>
        /// <returns></returns>
        public static Cloud_UserModel GetCloudUserInfo_ByClientId()
        {
            string strInterface = "GetCybeniaUsers";//获取合作伙伴信息
            string strClient = JallaNex.AppSettingUser.ClientName.ToLower();
            string strUserName = JallaNex.AppSettingUser.SerialCode;//客户端软件号

            // Once a cloud client ID is known, the lookup switches to the by-ID interface and
            // sends that ID in place of the serial code; the lower-cased client name is sent
            // either way.
            if (!string.IsNullOrWhiteSpace(JallaNex.AppSettingUser.CloudServer_ClientId))
            {
                strInterface = "GetCybeniaUsers__ByUserId";//通过ID获取伙伴信息
                strUserName = JallaNex.AppSettingUser.CloudServer_ClientId;
            }
            // Starts as a new model so that the catch below can still return an object carrying
            // ErrMessage.
            Cloud_UserModel result = new Cloud_UserModel();
            try
            {
                // The service URL comes from the config XML entry Cloud-GetCybeniaUsers and the
                // reply text is parsed as JSON into the model; a null reply throws on ToString and
                // lands in the catch below like any other failure.
                result = JsonConvert.DeserializeObject<Cloud_UserModel>(WebHelper.AssemblyGetUrl(JallaNex.Common_ConfigHelper.Read_ConfigXML_Data("Cloud-GetCybeniaUsers", JallaNex.ConfigType.Url), strInterface, strUserName, strClient).ToString());
            }
            catch (Exception ex)
            {

                // The caller gets the fresh model with ErrMessage holding the exception text.
                result.ErrMessage = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 获取用户云渲染的CS客户端唯一ID（20191122服务器配置文件不再包含ID，需要从服务器获取）之前则保存在cloud.ini 配置文件中
        /// </summary>
        /// <param name="ErrMess"></param>
        /// <returns></returns>
        public static bool GetUserCloudServer_ClientId(out string ErrMess)
        {
            bool strReturn = false;
            ErrMess = "";
            // Product library 1 takes the serial code from settings; any other value reads it from
            // the registry through RegistryHelper.
            string srlCode = JallaNex.AppSettingUser.ProductLibrary==1? JallaNex.AppSettingUser.SerialCode : RegistryHelper.RegistryGetSerialCode();
            string clientName = JallaNex.AppSettingUser.ClientName.ToLower();
            string url = JallaNex.Common_ConfigHelper.Read_ConfigXML_Data("Cloud-GetCybeniaUsers", JallaNex.ConfigType.Url);
            try
            {
                // Queries by serial code rather than by ID; the UserID in a good reply becomes the
                // stored client ID.
                object obj = WebHelper.AssemblyGetUrl(url, "GetCybeniaUsers", srlCode, clientName);
                // A null reply falls through and returns false with ErrMess still empty.
                if (obj != null)
                {
                    string resultStr = obj.ToString();
                    // A reply containing the user-not-found text is passed back whole as the
                    // message and not parsed.
                    if (resultStr.Contains("当前用户不存在"))
                    {
                        ErrMess = resultStr;
                        strReturn = false;
                    }
                    else
                    {
                        Cloud_UserModel clientMod = JsonConvert.DeserializeObject<Cloud_UserModel>(resultStr);
                        if (clientMod != null)
                        {
                            // Only a reply without ErrMessage counts as success; storing UserID
                            // here makes LoginCheck return 2 and switches
                            // GetCloudUserInfo_ByClientId to the by-ID lookup.
                            if (string.IsNullOrEmpty(clientMod.ErrMessage))
                            {
                                JallaNex.AppSettingUser.CloudServer_ClientId = clientMod.UserID;
                                strReturn = true;
                            }
                            else
                            {
                                ErrMess = clientMod.ErrMessage;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                // Network and JSON failures both end here, and the message includes the service
                // URL so it shows which endpoint failed.
                ErrMess = "调用云渲染接口" + url + "错误，请联系管理员--错误内容" + ex.Message;
                strReturn = false;

            }
            return strReturn;

        }
        /// <summary>
        /// One render server's settings from cloudrender.ini plus its load: MaxFileCount is the
        /// configured capacity, FileTotalCount the count the server reports, ShengCount their
        /// difference and CalPerce the free fraction ShengCount / MaxFileCount, so a higher
        /// CalPerce means a less loaded server.
        /// </summary>
        public class CloudRenderIni
        {
            public int MaxFileCount;
            public int ShengCount;
            public int FileTotalCount;
            public string ServerName = "";
            public string RenderServer = "";
            public int Id { get; set; }
            public string UrlBase { get; set; }//20200528 专门提供服务器域名的测速
            public float CalPerce { get; set; }//服务器负载效率
        }
        /// <summary>
        /// 20191023获取云渲染服务器
        /// </summary>
        public static void GetCloudServers()
        {
            // Counter that pairs the Nth key of the RenderServer section with NameN and countN; it
            // advances for every key, including dropped ones, so pairing is by position and not by
            // key name.
            int intIndexd = 1;
            // Replaces the shared list first, so each call rebuilds it from the file instead of
            // appending to it.
            CloudRenderList = new List<CloudRenderIni>();
            string strTropPath = AppPtah + "\\cloudrender.ini";
            List<string> serversList = IniHelper.ReadKeys("RenderServer", strTropPath);
            foreach (string key in serversList)
            {
                CloudRenderIni tropInfo = new CloudRenderIni();
                string server = IniHelper.ReadIniData(strTropPath, "RenderServer", key, "");
                string sName = IniHelper.ReadIniData(strTropPath, "ServerName", "Name" + intIndexd.ToString(), "");
                tropInfo.ServerName = sName;
                tropInfo.RenderServer = server;
                string FileCount = IniHelper.ReadIniData(strTropPath, "MaxFileCount", "count" + intIndexd.ToString(), "");
                // An empty count becomes 0, but a non-numeric one makes int.Parse throw, and this
                // loop is outside any try, so the exception reaches the caller.
                tropInfo.MaxFileCount = int.Parse(FileCount == "" ? "0" : FileCount);
                intIndexd++;
                // Keys with an empty server address are dropped after the counter has already
                // moved on.
                if (server != "")
                {
                    CloudRenderList.Add(tropInfo);
                }
            }


            foreach (var item in CloudRenderList)
            {
                try
                {
                    // Asks the server how many files it holds; a failed call or a non-numeric
                    // reply throws, is logged, and leaves that entry's counts and CalPerce at 0.
                    object result = WebHelper.AssemblyGetUrl(item.RenderServer + "/CloudRenderService.asmx", "GetCx3dFileTotal");
                    item.FileTotalCount = int.Parse(result.ToString());
                    item.ShengCount = item.MaxFileCount - item.FileTotalCount;
                    // Example: MaxFileCount 100 with 40 files gives ShengCount 60 and CalPerce
                    // 0.6. With MaxFileCount 0 the float division does not throw; it yields
                    // negative infinity, or NaN when the server also reports 0 files.
                    item.CalPerce = (float)item.ShengCount / (float)item.MaxFileCount;
                }
                catch (Exception ex)
                {

                    loge.WriteLogs("GetCloudServers_获取服务地址错误", ex.Message);
                }

            }
        }
        /// <summary>
        /// 上传云渲染文件20191023老版本不用了（20200528）
        /// </summary>
        /// <param name="job"></param>
        /// <param name="filePath"></param>
        /// <param name="serverPath"></param>
        /// <param name="ErrMess"></param>
        /// <returns></returns>
        public static bool N_UpLoadFiles_2(Job job, string filePath, string serverPath, string serverName, ref string ErrMess)
        {

            string rtnValue;
            try
            {
                //2 调用创建任务接口
                string newJobName = job.JobName.Replace("'", "’");
                // Creates the job at the URL of config entry Cloud-CreateJob, passing the job
                // settings and serverName, after straight apostrophes in the name have been
                // replaced with a typographic one; the returned text is the job ID that every
                // later step sends.
                object createJobId = WebHelper.AssemblyGetUrl(JallaNex.Common_ConfigHelper.Read_ConfigXML_Data("Cloud-CreateJob", JallaNex.ConfigType.Url), "CreateJob", newJobName, job.UserId, job.RenderType, job.RenderGrade, job.ImageWidth, job.ImageHeight, job.LightNess, job.ClientName, job.SampleRoom, job.CostType, job.CostValue, serverName);
                // A null or empty ID counts as failure before anything is uploaded.
                if (createJobId == null || string.IsNullOrEmpty(createJobId.ToString()))
                {
                    ErrMess = "调用接口" + serverPath + "创建任务失败";
                    return false;
                }
                rtnValue = createJobId.ToString();
            }
            catch (Exception er)
            {
                ErrMess = er.Message;
                return false;
            }
            //3、上传场景图
            if (job.RenderType == 2)
            {
                // Render type 2 also sends top2d.jpg from the model file's folder; when that
                // picture is missing, this step is skipped without error.
                string photoPath = System.IO.Path.GetDirectoryName(filePath) + "\\top2d.jpg";

                if (System.IO.File.Exists(photoPath))
                {
                    string url = JallaNex.Common_ConfigHelper.Read_ConfigXML_Data("Cloud-SaveJobPicture", JallaNex.ConfigType.Url);
                    try
                    {
                        using (System.IO.FileStream FS = new System.IO.FileStream(photoPath, System.IO.FileMode.Open))
                        {
                            // The whole picture is read into one array and sent in a single call
                            // under the job ID.
                            byte[] bytes = new byte[FS.Length];
                            FS.Read(bytes, 0, bytes.Length);
                            WebHelper.AssemblyGetUrl(url, "SaveJobPicture", rtnValue, bytes);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed picture upload stops the method before the model file is sent.
                        ErrMess = "调用接口" + url + "上传户型图失败-错误信息" + ex.Message;
                        return false;
                    }
                }
            }
            //4、模型文件加密传给文件服务器API接口
            using (System.IO.FileStream FStream = new System.IO.FileInfo(filePath).OpenRead())
            {
                // The model file is opened and read before the try, so an I/O error here reaches
                // the caller as an exception instead of going into ErrMess.
                byte[] Bytes = new byte[FStream.Length];
                FStream.Read(Bytes, 0, System.Convert.ToInt32(FStream.Length));
                // The upload goes to serverPath rather than to a config URL, so the caller decides
                // which render server receives the file.
                string FileServerUrl = serverPath + "/CloudRenderService.asmx";
                try
                {
                    object objresult = WebHelper.AssemblyGetUrl(FileServerUrl, "UpLoadRenderJob", rtnValue, Bytes);
                    // Success is only the exact reply text 1; any other reply, including null, is
                    // reported together with the server's text.
                    if (objresult != null && objresult.ToString() == "1")
                    {
                        return true;
                    }
                    else
                    {
                        ErrMess = "上传云渲染文件失败-服务器返回信息：" + (objresult != null ? objresult.ToString() : null);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    ErrMess = "调用接口" + FileServerUrl + "上传云渲染文件失败-错误信息" + ex.Message;
                    return false;
                }

            }

        }
        /// <summary>
        /// 读取挂通本体云渲染服务器资料20191206
        /// </summary>
        /// <returns></returns>
        public static List<CloudRenderIni> GetCloudRenderIni()
        {
            // Builds a new list and leaves the shared CloudRenderList untouched.
            List<CloudRenderIni> renderList = new List<CloudRenderIni>();
            string strTropPath = AppPtah + "\\cloudrender.ini";
            List<string> rModels = IniHelper.ReadKeys("RenderServer", strTropPath);
            int i = 1;
            foreach (string key in rModels)
            {
                string server = IniHelper.ReadIniData(strTropPath, "RenderServer", key, "");
                string sName = IniHelper.ReadIniData(strTropPath, "ServerName", "Name" + i.ToString(), "");
                string FileCount = IniHelper.ReadIniData(strTropPath, "MaxFileCount", "count" + i.ToString(), "");
                // An entry needs both a server address and a name; the index still advances for
                // skipped keys, so NameN and countN stay tied to the Nth key.
                if (!string.IsNullOrWhiteSpace(server) && !string.IsNullOrWhiteSpace(sName))
                {
                    CloudRenderIni tropInfo = new CloudRenderIni();
                    tropInfo.ServerName = sName;
                    tropInfo.RenderServer = server;
                    // A non-numeric count throws out of this method, since this loop is outside
                    // any try.
                    tropInfo.MaxFileCount = int.Parse(FileCount == "" ? "0" : FileCount);
                    // Uri throws on a server value that is not an absolute URI, and nothing here
                    // catches it.
                    tropInfo.UrlBase = new System.Uri(server).Host;//筛选出域名这一样的进行某个接口的调用速度，只需要调用一次就能批量更新信息 20200525
                    renderList.Add(tropInfo);
                }
                i++;
            }

            // One request per distinct host: the first server of each host is asked for its file
            // total, and that number is copied to every entry of the host. Example: two entries on
            // one host with MaxFileCount 100 and 50 and a reply of 40 get CalPerce 0.6 and 0.2.
            foreach (string item in renderList.GroupBy(x => x.UrlBase).Select(x => x.Key).ToList())
            {
                try
                {
                    List<CloudRenderIni> ListRender = renderList.FindAll(x => x.UrlBase == item);
                    if (ListRender.Count >= 1)
                    {
                        int no = 0;
                        // A null reply throws on ToString and a non-numeric one fails TryParse;
                        // either way the entries of that host keep counts and CalPerce of 0, and
                        // the empty catch lets the other hosts continue.
                        if (int.TryParse(WebHelper.AssemblyGetUrl(ListRender[0].RenderServer + "/CloudRenderService.asmx", "GetCx3dFileTotal").ToString(), out no))
                        {
                            foreach (var lm in ListRender)
                            {
                                lm.FileTotalCount = no;
                                lm.ShengCount = lm.MaxFileCount - lm.FileTotalCount;
                                lm.CalPerce = (float)lm.ShengCount / (float)lm.MaxFileCount;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }

            renderList.OrderBy(x => x.CalPerce);
            // The returned list keeps the order in which entries were read from the file.
            return renderList;
        }
        /// <summary>
        /// 获取可用的云渲染地址和服务器20191206
        /// </summary>
        /// <param name="errMess"></param>
        /// <returns></returns>
        public static CloudRenderIni N_GetCloudPath(ref string errMess)
        {
            // Reads and measures every server again on each call; errMess receives the last
            // per-server failure, if any.
            List<CloudRenderIni> keyValues = N_GetCloudServers(ref errMess);

            // No configured servers gives null, so callers must check before use.
            if (keyValues.Count <= 0)
            {
                return null;
            }
            // Sorts by free fraction, highest first, and stores that order in the shared list.
            // Example: A with capacity 100 and 80 files scores 0.2, B with 50 and 10 scores 0.8,
            // so B is returned; entries whose query failed score 0.
            CloudRenderList = keyValues.OrderByDescending(m => m.CalPerce).ToList();
            return CloudRenderList[0];
        }

        /// <summary>
        /// 获取可供使用的的可渲染服务器名称，并根据文件负载率进行排序20191206
        /// </summary>
        /// <returns></returns>
        public static List<CloudRenderIni> N_GetCloudServers(ref string errMess)
        {
            // Returned even after an error, holding whatever entries were read before it.
            List<CloudRenderIni> keyValues = new List<CloudRenderIni>();
            try
            {
                int intIndexd = 1;
                //遍历cloudrender.ini 文件
                string strTropPath = AppPtah + "\\cloudrender.ini";
                List<string> serversList = IniHelper.ReadKeys("RenderServer", strTropPath);
                foreach (string key in serversList)
                {
                    CloudRenderIni tropInfo = new CloudRenderIni();
                    string server = IniHelper.ReadIniData(strTropPath, "RenderServer", key, "");
                    string sName = IniHelper.ReadIniData(strTropPath, "ServerName", "Name" + intIndexd.ToString(), "");
                    tropInfo.ServerName = sName;
                    tropInfo.RenderServer = server;
                    string FileCount = IniHelper.ReadIniData(strTropPath, "MaxFileCount", "count" + intIndexd.ToString(), "");
                    // Unlike in GetCloudServers, a non-numeric count here is caught by the outer
                    // catch, which logs it and returns the entries read so far without measuring
                    // any of them.
                    tropInfo.MaxFileCount = int.Parse(FileCount == "" ? "0" : FileCount);
                    intIndexd++;
                    if (server != "")
                    {
                        keyValues.Add(tropInfo);
                    }
                }

                //计算负载率，减少请求超时的情况
                foreach (var item in keyValues)
                {
                    // Each server is queried separately, even when several share a host.
                    string serverUrl = item.RenderServer + "/CloudRenderService.asmx";
                    try
                    {
                        // The field itself is the out target, so a non-numeric reply makes
                        // TryParse set it to 0 and leaves ShengCount and CalPerce at 0.
                        if (int.TryParse(WebHelper.AssemblyGetUrl(serverUrl, "GetCx3dFileTotal").ToString(), out item.FileTotalCount))
                        {
                            item.ShengCount = item.MaxFileCount - item.FileTotalCount;
                            item.CalPerce = (float)item.ShengCount / (float)item.MaxFileCount;
                        }
                    }
                    catch (Exception ex)
                    {

                        // Each failure overwrites errMess, so only the last one remains; when
                        // every server answers, errMess keeps whatever the caller passed in.
                        errMess = "获取服务器配置:" + ex.Message;
                        loge.WriteLogs("1GetCloudServers_获取服务地址错误", serverUrl + ex.Message);
                    }

                }


            }
            catch (Exception ex)
            {
                loge.WriteLogs("2GetCloudServers_获取服务地址错误", ex.Message);
                return keyValues;
            }
            return keyValues;
        }


        /// <summary>
        /// 获取混合电脑服务地址20191206
        /// </summary>
        /// <returns></returns>
        public static string GetServerName()
        {
            // Refreshes the shared list from the file and the servers; an exception from reading
            // the file passes through to the caller.
            GetCloudServers();
            // Leaves the shared list sorted with the least loaded server first, the same order
            // N_GetCloudPath stores.
            CloudRenderList = CloudRenderList.OrderByDescending(m => m.CalPerce).ToList();
            if (CloudRenderList.Count >= 1)
            {
                return CloudRenderList[0].ServerName;

            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// SOAP服务
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="PageInt"></param>
        /// <returns></returns>
        public static string GetUserJobids(int UserID, int PageInt)
        {
            try
            {
                UploadImgFile.UploadImgFileSoapClient client = new UploadImgFile.UploadImgFileSoapClient();
                // The middle argument is a fixed value; any exception gives an empty string
                // instead of an error.
                return client.GetUserJobids(UserID, 17, PageInt);
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// SOAP服务
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public static WebCloudOperation.CRJob GetJobById(string jobID)
        {
            try
            {
                WebCloudOperation.WebCloudOperationSoapClient client = new WebCloudOperation.WebCloudOperationSoapClient();
                // A failure is returned as a new CRJob rather than null.
                return client.GetClientJob(jobID);
            }
            catch (Exception)
            {
                return new WebCloudOperation.CRJob();
            }

        }
        /// <summary>
        /// 获取渲染任务所需积分数量-20191006
        /// </summary>
        /// <param name="RenderGrade">渲染质量</param>
        /// <param name="RenderType">渲染类型</param>
        /// <returns></returns>
        public static float GetCostValue(int RenderGrade, int RenderType)
        {
            // Delegates to GetUserTuoBi, so the same return values apply: -1 for no reply, and 0
            // for an unparsable reply or an exception.
            return GetUserTuoBi(RenderGrade, RenderType);
        }
        /// <summary>
        /// Job settings sent to CreateJob by N_UpLoadFiles_2; RenderType also decides there whether
        /// a scene picture is uploaded.
        /// </summary>
        public class Job
        {
            public string JobName;
            public int UserId;
            public int RenderType;
            public int RenderGrade;
            public int ImageWidth;
            public int ImageHeight;
            public float LightNess;
            public string ClientName;
            public string SampleRoom;
            public int CostType;
            public float CostValue;
            public string FileServer;
            public double darkMult = 2;
            public double brightMult = 2.5;
            public string SunAngle = "15";
            public string Sharpen = "1";
        }

        /// <summary>
        /// 获取用户剩余数量
        /// </summary>
        /// <returns></returns>
        public static float GetUserTuoBi(int RenderGrade, int RenderType)
        {
            try
            {
                //20191007 云渲染默认从服务器获取
                string srlCode = "";
                // Same serial-code source as GetUserCloudServer_ClientId: settings for product
                // library 1, the registry otherwise.
                if (JallaNex.AppSettingUser.ProductLibrary == 1)
                {
                    srlCode = JallaNex.AppSettingUser.SerialCode;
                }
                else
                {
                    srlCode = RegistryHelper.RegistryGetSerialCode();
                }
                // -1 survives only when the reply is null, because float.TryParse sets its out
                // value to 0 when parsing fails; an exception also returns 0, so 0 can mean either
                // a real zero or a failure.
                float type = -1;
                // The service URL comes from config entry Cloud-GetCostValues; quality and type
                // are sent along with the serial code.
                object st = WebHelper.AssemblyGetUrl(JallaNex.Common_ConfigHelper.Read_ConfigXML_Data("Cloud-GetCostValues", JallaNex.ConfigType.Url), "GetCostValues", srlCode, RenderGrade, RenderType);
                if (st != null)
                {
                    float.TryParse(st.ToString(), out type);
                }
                return type;

            }
            catch (Exception er)
            {

                return 0;
            }
        }


        /// <summary>
        /// 获取全景服务器API数据
        /// </summary>
        /// <param name="sericecode"></param>
        /// <returns></returns>
        public static bool GetPanoServer(string sericecode)
        {
            bool istrue = false;

            string panoramaUrl = JallaNex.Common_ConfigHelper.Read_ConfigXML_Data("Cloud-GetPanorama", JallaNex.ConfigType.Url);
            // An empty config entry falls back to a built-in address.
            if (panoramaUrl == "")
            {
                panoramaUrl = "http://www.panorama.example/AutoRegister/GetPanoramas.asmx";
            }
            try
            {
                // The reply is discarded; true means only that the call finished without an
                // exception.
                WebHelper.AssemblyGetUrl(panoramaUrl, "GetPanorama", sericecode, "2000", "yigui");
                istrue = true;
            }
            catch (Exception ex)
            {
            }
            return istrue;
        }


        /// <summary>
        /// Shared server list written by GetCloudServers, N_GetCloudPath and GetServerName; it is
        /// empty until one of them runs.
        /// </summary>
        public static List<CloudRenderIni> CloudRenderList = new List<CloudRenderIni>();


    }
}
