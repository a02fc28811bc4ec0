/*
 * Declares a byte-backed enum of seven operation codes, valued zero through six.
 */
using ScenseBase;

namespace SolbeNex
{
    enum PlatformOP : byte
    {
        S_CREAT_NO=0,
        S_CREAT_FIRST=1,
        S_CREAT_NEXT=2,
        G_SET_MAP=3,
        G_Move_Point=4,
        G_Move_Body=5,
        S_Fast_Create=6,
    }
}
