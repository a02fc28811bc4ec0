using System.Diagnostics;

namespace CloudUpload
{
    /// <summary>
    /// 服务相关的辅助方法
    /// </summary>
    public class SerivesHelper
    {
        /// <summary>
        /// 用默认浏览器打开网址
        /// </summary>
        public static void OpenDefaultBrowserUrl(string url)
        {
            Process.Start(url);
        }
    }
}
