namespace Pano3D
{
    /// <summary>
    /// 启动参数及全局设置
    /// </summary>
    public static class AppSetting
    {
        /// <summary>
        /// 启动参数，格式 SerialCode=..&amp;GroupID=..
        /// </summary>
        public static string InputArgs = "";
        /// <summary>
        /// 软件序列号，服务器换取后为用户ID
        /// </summary>
        public static string Software = "";
        /// <summary>
        /// 客户（GroupID）
        /// </summary>
        public static string Client = "";
        /// <summary>
        /// 当前预览的全景任务ID
        /// </summary>
        public static string PanoUrl = "";
    }
}
