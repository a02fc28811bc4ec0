/*
 * Declares page kinds, switch operations and accessory tabs; 默认设置 and 设计中铺贴 alias the first
 * members.
 */
namespace quarovia.CXMT_Page
{
    public enum Enum_Page
    {
        通用整体风格页面,
        整体风格页面,
        饰品方案页面,
        智能配饰页面
    };

    public enum Opt_Type
    {
        整体切换,
        通用整体切换,
        选择切换,
        通用选择切换,
        默认设置 = 整体切换
    }

    public enum ShiPinTP
    {
        智能配饰, 我的配饰,
        设计中铺贴 = 智能配饰
    }
}
