/*
 * Declares Wall_Colors, implementing IObjColors with no members of its own.
 */
namespace ScenseBase
{
    public class Wall_Colors : IObjColors  // 配色接口
    {
    }
}
