namespace Pano3D.Model
{
    /// <summary>
    /// 滚屏任务返回结果类
    /// </summary>
    public class JobReturnResult
    {
        /// <summary>
        /// 任务个数
        /// </summary>
        public int JobCount { get; set; }
        /// <summary>
        /// 任务类列表
        /// </summary>
        public System.Collections.Generic.List<JobModel> Jobs { get; set; }
    }
}
