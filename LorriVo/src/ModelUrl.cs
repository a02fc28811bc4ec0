using System.Collections.Generic;

namespace LorriVo
{
    /// <summary>
    /// 模型上传站点（ModelWeb.xml 或服务器列表）
    /// </summary>
    public class ModelUrl
    {
        public string Url { get; set; }
        /// <summary>
        /// ModelWeb.xml 中的站点列表
        /// </summary>
        public List<ModelUrl> modelUrls { get; set; }
    }
}
