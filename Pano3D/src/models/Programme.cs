namespace Pano3D.models
{
    /// <summary>
    /// 方案类
    /// </summary>
    public class Programme
    {
        /// <summary>
        /// 方案ID
        /// </summary>
        public string Panoramaid { get; set; }
        /// <summary>
        /// 方案文件Url
        /// </summary>
        public string PanoramaUrl { get; set; }
        /// <summary>
        /// 显示名称
        /// </summary>
        public string panoramaname { get; set; }
        /// <summary>
        /// 方案缩略图路径
        /// </summary>
        public string MapPic { get; set; }
        /// <summary>
        /// 方案缩略图路径
        /// </summary>
        public string MapUrlPic { get; set; }
        /// <summary>
        /// 有效期
        /// </summary>
        public string Effective { get; set; }
    }
}
