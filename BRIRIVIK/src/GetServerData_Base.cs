/*
 * Posts form data to WebSetting.WebInterUrl plus a relative path, sending the logged-in user's
 * bearer token, and reduces the reply to a single success flag.
 */
using BRIRIVIK.Helper;

namespace BririVik
{
    /// <summary>
    /// 从服务器上获取基础性数据类
    /// </summary>
    public class GetServerData_Base
    {
        /// <summary>
        /// httpPostMonth基础方法
        /// </summary>
        /// <param name="url">接口地址</param>
        /// <param name="keyValuePairs">参数集合</param>
        /// <returns></returns>
        public static bool BasePostData(string url, System.Collections.Generic.Dictionary<string, string> keyValuePairs)
        {
            bool flag = false;
            // url is a path relative to WebInterUrl, which already ends in a slash.
            string posturl = WebSetting.WebInterUrl + url;
            System.Collections.Generic.Dictionary<string,string> requestHeader = new System.Collections.Generic.Dictionary<string,string>();
            // WebSetting.LoginResultData must be set by login before this call; if it is null,
            // reading Token throws.
            requestHeader.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
            // 请求参数  
            string result = JallaNex.Helper.WebHelper.PostMoths(posturl, keyValuePairs, requestHeader);
            // Only a reply that parses into a ResultClass with Success true gives true. A null
            // result, Success false, or any parse exception gives false.
            try
            {
                LorriVo.ResultClass<object> resultClass = Newtonsoft.Json.JsonConvert.DeserializeObject<LorriVo.ResultClass<object>>(result);
                if (resultClass != null && resultClass.Success)
                {
                    flag = true;
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }
    }
}
