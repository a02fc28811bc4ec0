namespace MainMenuInfo.Management
{
    /// <summary>
    /// No explicit values, so ShenChenDingDan is 0 and is the default.
    /// </summary>
    public enum OpenType
    {
        /// <summary>
        /// 生成订单
        /// </summary>
        ShenChenDingDan,

        /// <summary>
        /// 导出生产数据
        /// </summary>
        DaoChuShengChanShuJu
    }

    /// <summary>
    /// Values are fixed from 0 to 5, so reordering members does not change them.
    /// </summary>
    public enum CreateType
    {
        /// <summary>
        /// 导入先优数据
        /// </summary>
        XianYouShuJu = 0,

        /// <summary>
        /// 单方间
        /// </summary>
        DanFangJian = 1,

        /// <summary>
        /// 整体风格
        /// </summary>
        Normal = 2,

        /// <summary>
        /// 导入选择性
        /// </summary>
        XuanZeXiaDan = 3,

        /// <summary>
        /// 导入先优选择性
        /// </summary>
        XianYouXuanZeXiaDan = 4,

        /// <summary>
        /// 生成订单
        /// </summary>
        ShengChenDinDan = 5,
    }
}
