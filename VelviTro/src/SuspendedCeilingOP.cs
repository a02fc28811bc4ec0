/*
 * Declares seven operation codes with explicit, consecutive values from zero to six.
 */
using ScenseBase;

namespace VelviTro
{
    /// <summary>
    /// The byte base type stores each code in a single byte.
    /// </summary>
    internal enum SuspendedCeilingOP : byte
    {
        S_CREAT_NO = 0,
        S_CREAT_FIRST = 1,
        S_CREAT_NEXT = 2,
        G_SET_MAP = 3,
        G_Move_Point = 4,
        G_Move_Body = 5,
        S_Fast_Create = 6
    }
}
