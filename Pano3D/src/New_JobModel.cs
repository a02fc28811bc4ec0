namespace Pano3D
{
    /// <summary>
    /// 界面上一个渲染任务（效果图/全景图）的数据
    /// </summary>
    public class New_JobModel
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string Job_Id { get; set; }
        /// <summary>
        /// 任务名称
        /// </summary>
        public string Job_Name { get; set; }
        /// <summary>
        /// 文件唯一性标识
        /// </summary>
        public string MD5 { get; set; }
        /// <summary>
        /// 服务器图片地址
        /// </summary>
        public string URLImagePath { get; set; }
        /// <summary>
        /// 本地显示的图片路径
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// 排队信息
        /// </summary>
        public string Show_Title { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 渲染状态
        /// </summary>
        public int Job_Status { get; set; }
        /// <summary>
        /// 渲染精度
        /// </summary>
        public int renderGrade { get; set; }
        public string StartTime { get; set; }
        public string endtime { get; set; }
        public string UploadTime { get; set; }
        public string FileProcessingStartpro { get; set; }
        public string FileProcessingendpro { get; set; }
        public int ImageWidth { get; set; }
        public int ImageHeight { get; set; }
    }
}
