/*
 * Six byte-valued operation codes, numbered zero through five.
 */
namespace DormeRel
{
    internal enum HoldOP : byte
    {
        S_CREAT_NO = 0,
        S_CREAT_FIRST = 1,
        S_CREAT_NEXT = 2,
        G_SET_MAP = 3,
        G_Move_Point = 4,
        G_Move_Body = 5,
    }
}
