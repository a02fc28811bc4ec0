/*
 * Calls the cloud share web API whose base URL is the CloudShareWebApiUrl app setting; paths are
 * appended with no separator, so that setting must end with a slash. GetShareUser parses
 * query-style arguments and asks whether a serial number is registered for a company, while
 * Gethouse and GetCabinet fetch filter data by company. Replies are JSON wrapped inside a JSON
 * string, so each method unwraps them before deserializing.
 */
using LorriVo.OnlineDecor;
using LorriVo.ShareModel;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net.Http;

namespace BririVik
{
    public class ShareServices
    {
        public static ResultInfo GetShareUser(string args)
        {
            string CloudShareUrl = ConfigurationManager.AppSettings["CloudShareWebApiUrl"];
            // args must hold at least three parts split by '&', in the order uuid, sn, company, or
            // indexing throws. Each value is the text after the first '=', so "sn=AB12" gives
            // "AB12"; a part without '=' is taken whole.
            var arry = args.Split('&');
            var uuid = arry[0].Substring(arry[0].IndexOf("=") + 1, arry[0].Length - 1 - arry[0].IndexOf("="));
            var sn = arry[1].Substring(arry[1].IndexOf("=") + 1, arry[1].Length - 1 - arry[1].IndexOf("="));
            var company = arry[2].Substring(arry[2].IndexOf("=") + 1, arry[2].Length - 1 - arry[2].IndexOf("="));

            string url = string.Format(CloudShareUrl + "api/User/GetRegister?company={0}&sn={1}", company, sn);
            ResultInfo result = null;

            // A failed GET returns null.
            if (JallaNex.Helper.WebHelper.HttpGet(url, out string msg))
            {
                // Every branch unwraps the reply the same way: strip all backslashes, then drop
                // the first and last character, the quotes around the JSON string, before
                // deserializing.
                if (msg.Contains("软件号已经注册过"))
                {
                    msg = msg.Replace("\\", "");
                    msg = msg.Substring(0, msg.Length - 1);
                    msg = msg.Substring(1);
                    result = JsonConvert.DeserializeObject<ResultInfo>(msg);
                    var MSG = result.ID;
                }
                else if (msg.Contains("false"))
                {
                    #region 自定义返回方法
                    msg = msg.Replace("\\", "");
                    msg = msg.Substring(0, msg.Length - 1);
                    msg = msg.Substring(1);
                    result = JsonConvert.DeserializeObject<ResultInfo>(msg);
                    #endregion
                }
                else
                {
                    msg = msg.Replace("\\", "");
                    msg = msg.Substring(0, msg.Length - 1);
                    msg = msg.Substring(1);
                    result = JsonConvert.DeserializeObject<ResultInfo>(msg);
                    if (result.ID != 0)
                    {
                        var MSG = result.ID;
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// 获取户型数据
        /// </summary>
        /// <returns></returns>
        public static FilterModel Gethouse(string company)
        {
            try
            {
                var CloudShareUrl = ConfigurationManager.AppSettings["CloudShareWebApiUrl"];

                CloudShareUrl = CloudShareUrl + "api/Filter/Gethouse?company=" + company;
                using (HttpClient client = new HttpClient(new HttpClientHandler()))
                {
                    // Blocks on the async calls with Result; the status code is only printed, so
                    // an error response body is still parsed, and any exception, including a parse
                    // failure, returns null.
                    var hpte = client.GetAsync(CloudShareUrl);
                    HttpResponseMessage response = hpte.Result;
                    System.Console.WriteLine(response.StatusCode);
                    string content = response.Content.ReadAsStringAsync().Result;
                    // Decodes the double-encoded JSON string.
                    content = JsonConvert.DeserializeObject<string>(content);
                    return JsonConvert.DeserializeObject<FilterModel>(content);
                }
            }
            catch (Exception ex)
            {
                return null;
            }

        }


        /// <summary>
        /// 获取户型数据
        /// </summary>
        /// <returns></returns>
        public static FilterModel GetCabinet(string company)
        {
            try
            {
                var CloudShareUrl = ConfigurationManager.AppSettings["CloudShareWebApiUrl"];
                // Same flow as Gethouse, against the GetUnit path.
                CloudShareUrl = CloudShareUrl + "api/Filter/GetUnit?company=" + company;
                using (HttpClient client = new HttpClient(new HttpClientHandler()))
                {
                    var hpte = client.GetAsync(CloudShareUrl);
                    HttpResponseMessage response = hpte.Result;
                    System.Console.WriteLine(response.StatusCode);
                    string content = response.Content.ReadAsStringAsync().Result;
                    // The reply is a JSON string that holds JSON, so it is decoded twice.
                    content = JsonConvert.DeserializeObject<string>(content);
                    return JsonConvert.DeserializeObject<FilterModel>(content);
                }
            }
            catch (Exception ex)
            {
                return null;
            }

        }
    }

}
