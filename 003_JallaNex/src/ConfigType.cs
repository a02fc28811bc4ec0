namespace JallaNex
{
    /// <summary>
    /// 配置文件 键
    /// </summary>
    public enum ConfigType
    {
        /// <summary>
        /// 联网系统 webUrl
        /// </summary>
        ConfigWebUrl = 1
    }
}
