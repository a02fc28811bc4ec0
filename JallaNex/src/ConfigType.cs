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
        ConfigWebUrl = 1,
        /// <summary>
        /// 服务地址（云渲染等），同在 ConfigWebUrl 文件中
        /// </summary>
        Url = 2,
        /// <summary>
        /// 功能地址（登录刷新等），同在 ConfigWebUrl 文件中
        /// </summary>
        FUNCTION = 3
    }
}
