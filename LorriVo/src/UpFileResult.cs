namespace LorriVo
{
    /// <summary>
    /// 上传文件返回结果
    /// </summary>
    public class UpFileResult
    {
        /// <summary>
        /// 文件地址
        /// </summary>
        public string url { get; set; }
        public string md5 { get; set; }
        /// <summary>
        /// 功能类型ID
        /// </summary>
        public string FuncTypeId { get; set; }
        /// <summary>
        /// 层级类型ID
        /// </summary>
        public string NodeTypeId { get; set; }
    }
}
