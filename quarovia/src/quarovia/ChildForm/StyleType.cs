/*
 * Colour style (默认黑色 = 0), plus delegates that pass side or colour changes.
 */
namespace quarovia.ChildForm
{
    public enum StyleType
    {
        默认黑色,
        白色
    };

    // 切换左右两个样式，含义是当前样式

    public delegate void OnChangeStyle(LocalType tp);

    public delegate void OnChangeStyleColor(StyleType tp);
}
