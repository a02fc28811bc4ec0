/*
 * Get_BaseUrl strips the absolute path from a URL and keeps scheme and authority. A relative or
 * malformed URL makes the Uri constructor throw UriFormatException.
 */
using System;

namespace NorvaLin.Helper
{
    public class Common_Url_Helper
    {
        /// <summary>
        /// 转换在线路径
        /// </summary>
        /// <returns></returns>
        public static string Change_OnlineBaseUrl(string oldurl, string newbase)
        {
            var oldUri = new Uri(oldurl);
            return oldurl;
        }
        public static string Get_BaseUrl (string url)
        {
            var oldUri = new Uri(url);
            return url.Replace(oldUri.AbsolutePath,"");
        }
    }
}
