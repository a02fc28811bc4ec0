/*
 * Eight edge and corner positions plus None, numbered 0 to 8.
 */
namespace quarovia
{
    public enum MouseLocationEnum
    {
        Left,
        LeftUp,
        Up,
        Right,
        RightUp,
        Down,
        RightDown,
        LeftDown,
        None

    }
}
