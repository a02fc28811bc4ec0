namespace ZalreTix
{
    /// <summary>
    /// Editing states of the decorative rib tool. Backed by byte, so values start at zero with
    /// S_CREAT_NO as the default and follow declaration order.
    /// </summary>
    enum DecorativeRibOP : byte
    {
        /// <summary>
        /// 默认
        /// </summary>
        S_CREAT_NO,
        /// <summary>
        /// 创建第一个点
        /// </summary>
        S_CREAT_FIRST,
        /// <summary>
        /// 创建选择点
        /// </summary>
        S_CREAT_NEXT,
        /// <summary>
        /// 绘制边界
        /// </summary>
        G_SET_MAP,
        /// <summary>
        /// 移动点
        /// </summary>
        G_Move_Point,
        /// <summary>
        /// 移动面
        /// </summary>
        G_Move_Body,
        /// <summary>
        /// 快速建模
        /// </summary>
        S_Fast_Create
    }
}
