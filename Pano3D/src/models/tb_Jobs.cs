namespace Pano3D.models
{
    /// <summary>
    /// 任务类
    /// </summary>
    public class tb_Jobs
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string jobid { get; set; }
        /// <summary>
        /// 任务名称
        /// </summary>
        public string jobName { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string imagepath { get; set; }
        /// <summary>
        /// 渲染状态
        /// </summary>
        public int RenderStatus { get; set; }
        /// <summary>
        /// 文件唯一性标识
        /// </summary>
        public string MD5 { get; set; }
        /// <summary>
        /// 文件服务器IP
        /// </summary>
        public string FileServer { get; set; }
        /// <summary>
        /// Only stored here; the shown code sets no value on it and applies no rule to it.
        /// </summary>
        public string ReallyServer { get; set; }
        /// <summary>
        /// 文件名字
        /// </summary>
        public string N_ShowTitle { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endtime { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        public string UploadTime { get; set; }

        /// <summary>
        /// Kept as a plain int; nothing here limits its range.
        /// </summary>
        public int renderGrade { get; set; }
        /// <summary>
        /// 文件处理开始时间
        /// </summary>
        public string FileProcessingStartpro { get; set; }
        /// <summary>
        /// 文件处理结束时间
        /// </summary>
        public string FileProcessingendpro { get; set; }
        /// <summary>
        /// 图片宽
        /// </summary>
        public int ImageWidth { get; set; }
        /// <summary>
        /// 图片高
        /// </summary>
        public int ImageHeight { get; set; }
        /// <summary>
        /// 是否已经下载
        /// </summary>
        public bool IsDownLoading = false;
    }
}
