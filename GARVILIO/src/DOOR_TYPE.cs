/*
 * Defines four door kinds as enum values numbered 1 through 4.
 */
namespace GARVILIO
{
    public enum DOOR_TYPE
    {
        ONE_DOOR = 1,
        TWO_DOOR = 2,
        MATHERCHILD_DOOR = 3,
        PUSH_DOOR = 4
    }
}
