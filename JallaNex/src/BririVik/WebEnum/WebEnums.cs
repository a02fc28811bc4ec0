/*
 * Enumerations for the networked system's major categories and for material types. BigClass
 * numbers from 0 in declaration order, so 所有产品 is 16.
 */
namespace BririVik.WebEnum
{
    /// <summary>
    /// 联网系统中的 大类，返回的值
    /// </summary>
    public enum BigClass
    {
        衣柜,
        橱柜,
        木门墙板,
        门窗,
        工程橱柜,
        配套成品,
        外窗,
        窗帘,
        工程卫浴,
        成品家具,
        地板,
        壁纸,
        大家居窗帘,
        饰品,
        灯饰,
        电器,
        /// <summary>
        /// 不分大类（产品管理不按大类筛选时用）
        /// </summary>
        所有产品
    }
    /// <summary>
    /// 材料类型
    /// </summary>
    public enum MaterialsType
    {
        /// <summary>
        /// Numbering starts at 1, so 百叶 is 2 and 龙头 is 3.
        /// </summary>
        拉手 = 1,
        百叶,
        龙头
        
    }

}
