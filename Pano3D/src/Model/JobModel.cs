namespace Pano3D.Model
{
    using System;

    /// <summary>
    /// 滚屏任务类
    /// </summary>
    public class JobModel
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public string JobId { get; set; }
        /// <summary>
        /// 预览图个数
        /// </summary>
        public int PreCount { get; set; }
        /// <summary>
        /// 处理信息
        /// </summary>
        public string Process { get; set; }
        /// <summary>
        /// 第一张图的创建时间
        /// </summary>
        public DateTime CreationTime { get; set; }
        /// <summary>
        /// 服务信息
        /// </summary>
        public string ServerFrom = "";
    }
}
