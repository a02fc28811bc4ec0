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
        opt_SharHuXing,

        #region 界面与二维面板使用的名称（与上面同值）
        删除 = Opt_Delete,
        水平镜像 = Opt_JinXiangX,
        进深否则相反 = Opt_JinXiangX,
        垂直镜像 = Opt_JinXiangY,
        进深垂直于墙线方向 = Opt_JinXiangY,
        详情 = Opt_XiangQin,
        /// <summary>
        /// 详情按钮（每类对象都带）
        /// </summary>
        会笔 = Opt_XiangQin,
        隐藏不需要的 = Opt_Hidden,
        显示或者隐藏属性 = Opt_Hidden,
        弧形墙切换 = Opt_ArcWall,
        转换成弧形墙 = Opt_ArcWall,
        非弧形墙切换 = Opt_NormalWall,
        转换成直线墙 = Opt_NormalWall,
        复制 = opt_Copy,
        复制一份 = opt_Copy,
        下置一层 = opt_CengJi_Xia,
        设置项目分层 = opt_CengJi_Xia,
        锁定 = opt_AddLock,
        解锁 = opt_ReMoveLock,
        弧形切换 = opt_SharHuXing,
        #endregion
        /// <summary>
        /// 清除
        /// </summary>
        清除 = 13


    }
}
