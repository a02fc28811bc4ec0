namespace Pano3D
{
    /// <summary>
    /// 渲染任务状态，与服务器 tb_Jobs.RenderStatus 的值相同；大于5的才有结果图（见 CRQuery）
    /// </summary>
    public enum EnumJob_Status
    {
        /// <summary>
        /// 等待渲染
        /// </summary>
        WaitingRendering_OrNot = 2,
        /// <summary>
        /// 渲染中
        /// </summary>
        Rendering = 3,
        /// <summary>
        /// 上传出错
        /// </summary>
        UpLoad_Error = 4,
        /// <summary>
        /// 保存图片中
        /// </summary>
        SavingImage = 5,
        /// <summary>
        /// 渲染完成
        /// </summary>
        RenderComplete = 6,
        /// <summary>
        /// 渲染失败
        /// </summary>
        RenderFailed = 7,
        /// <summary>
        /// 余额不足
        /// </summary>
        RenderSold = 8
    }
}
