/*
 * Enumerations for the balcony creation modes (draw, operate, move, move point) and the single
 * balcony type.
 */
namespace SelbeRio
{
    public enum BALCONY_CREATE_STATE
    {
        BALCONY_CREATE_DRAW = 1,   //绘制，画线
        BALCONY_CREATE_OPERATE = 2, //操作
        BALCONY_CREATE_MOVE = 3,  //移动墙体
        BALCONY_CREATE_MOVE_Point = 4, // 移动墙体的点

    }

    public enum BALCONY_TYPE
    {
        COMMON_BALCONY = 1    //阳台
    }

}
