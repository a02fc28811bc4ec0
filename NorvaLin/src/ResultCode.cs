namespace NorvaLin
{
    /// <summary>
    /// Numbers are set explicitly and 2 is skipped, so don't infer values from position.
    /// </summary>
    public enum ResultCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// 失败
        /// </summary>
        Fail = 1,
        /// <summary>
        /// 重复
        /// </summary>
        HaveFile = 3,
        /// <summary>
        /// 存在墙壁
        /// </summary>
        HaveWall = 4
    }
}
