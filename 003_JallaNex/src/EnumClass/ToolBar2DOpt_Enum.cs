namespace JallaNex.EnumClass
{
    /// <summary>
    /// 操作枚举
    /// </summary>
    public enum ToolBar2DOpt_Enum
    {
        /// <summary>
        /// 删除
        /// </summary>
        Opt_Delete = 1,
        /// <summary>
        /// 进箱线-X轴
        /// </summary>
        Opt_JinXiangX,
        /// <summary>
        /// 进箱线-Y轴
        /// </summary>
        Opt_JinXiangY,
        /// <summary>
        /// 镶嵌
        /// </summary>
        Opt_XiangQin,
        /// <summary>
        /// 隐藏
        /// </summary>
        Opt_Hidden,
        /// <summary>
        /// 弧形墙
        /// </summary>
        Opt_ArcWall,
        /// <summary>
        /// 普通墙
        /// </summary>
        Opt_NormalWall,
        /// <summary>
        /// 复制
        /// </summary>
        opt_Copy,
        /// <summary>
        /// 置下层
        /// </summary>
        opt_CengJi_Xia,

        /// <summary>
        /// 添加锁
        /// </summary>
        opt_AddLock,
        /// <summary>
        /// 删除锁
        /// </summary>
        opt_ReMoveLock,
        /// <summary>
        /// 户型设置
        /// </summary>
        opt_SharHuXing
        


    }
}
