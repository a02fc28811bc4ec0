namespace Pano3D.Model
{
    /// <summary>
    /// 界面上一个全景方案的数据
    /// </summary>
    public class N_Panorama
    {
        /// <summary>
        /// 方案ID
        /// </summary>
        public string Panoramaid { get; set; }
        /// <summary>
        /// 显示名称
        /// </summary>
        public string panoramaname { get; set; }
        /// <summary>
        /// 方案文件Url
        /// </summary>
        public string PanoramaUrl { get; set; }
        /// <summary>
        /// 缩略图服务器地址
        /// </summary>
        public string MapUrlPic { get; set; }
        /// <summary>
        /// 缩略图本地路径
        /// </summary>
        public string MapPic { get; set; }
        /// <summary>
        /// 有效期（"1"为有效）
        /// </summary>
        public string Effective { get; set; }
    }
}
