/*
 * Side selector: 右 is 0, 左 is 1; OnChangeStyle delegates receive it.
 */
namespace quarovia.ChildForm
{
    public enum LocalType
    {
        右,
        左
    };
}
