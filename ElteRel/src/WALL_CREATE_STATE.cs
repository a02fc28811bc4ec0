namespace ElteRel
{
    /// <summary>
    /// 画墙的状态
    /// </summary>
    public enum WALL_CREATE_STATE
    {
        /// <summary>
        /// Members have no explicit values, so they number from zero in declaration order.
        /// Inserting a member changes the value of every member after it.
        /// </summary>
        WALL_CREATE_FIRST,
        WALL_CREATE_NEXT,
        WALL_CREATE_MOVE,
        WALL_CREATE_FINISH,
        Wall_Create_AloneWall_First,
        Wall_Create_AloneWall_Next,
        Wall_Create_Room,
        Wall_Move_Point,
        Wall_Move_WallBody
    }
}
