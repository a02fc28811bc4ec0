using System.Windows;

namespace quarovia.MainMenuInfo.ZestPartInfo
{
    /// <summary>
    /// 配饰分类类型
    /// </summary>
    public enum FittingType
    {
        /// <summary>
        /// 衣柜配件
        /// </summary>
        YiGuiPeiJian = 1,

        /// <summary>
        /// 橱柜配件
        /// </summary>
        ChuGuiPeiJian = 2,

        /// <summary>
        /// 板材管理
        /// </summary>
        BanCaiGuanLi = 3,

        /// <summary>
        /// 品牌管理
        /// </summary>
        PinPaiGuanLi = 4,

        /// <summary>
        /// 材质管理
        /// </summary>
        CaiZhiGuanLi = 5,

        /// <summary>
        /// 工程橱柜
        /// </summary>
        GongChengChuGui = 6,

        /// <summary>
        /// 工程卫浴
        /// </summary>
        GongChengWeiYu = 7
    }

    /// <summary>
    /// BiaoZhunMoKuai is 1 and TaoCan follows as 2, so no member is 0 and a default MangerType
    /// value matches neither.
    /// </summary>
    public enum MangerType
    {
        /// <summary>
        /// 标准模块
        /// </summary>
        BiaoZhunMoKuai = 1,

        /// <summary>
        /// 套餐管理
        /// </summary>
        TaoCan
    }
}
