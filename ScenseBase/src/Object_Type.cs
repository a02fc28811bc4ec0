namespace ScenseBase
{
    /// <summary>
    /// 对象类型
    /// </summary>
    public enum Object_Type
    {
        /// <summary>
        /// OBJ_UNKNOW is 0, the value of an unset field.
        /// </summary>
        OBJ_UNKNOW,
        OBJ_WALL,
        WALL = OBJ_WALL, Wall = OBJ_WALL, OWall = OBJ_WALL, OT_WALL = OBJ_WALL, TYPE_WALL = OBJ_WALL, WALL_OBJECT = OBJ_WALL, Object_Wall = OBJ_WALL,
        OBJECT_ARC,
        TYPE_DOOR = OBJECT_ARC, ODoor = OBJECT_ARC, Object_Door = OBJECT_ARC,
        TYPE_HOLE,
        WINDOW_OBJECT = TYPE_HOLE, TYPE_WINDOW = TYPE_HOLE,
        BALCONY,
        Balcony = BALCONY, TYPE_BALCONY = BALCONY,
        OBJ_FLOOR,
        OBJ_GROUND = OBJ_FLOOR, TYPE_GROUND = OBJ_FLOOR,
        /// <summary>
        /// GROUND is its own value, separate from OBJ_FLOOR and its aliases, so the two never
        /// compare equal.
        /// </summary>
        GROUND,
        OBJ_HOUSE,
        OBJECTTYPE_DIMLINE,
        OBJ_TEXTLINE = OBJECTTYPE_DIMLINE, TEXTLINE = OBJECTTYPE_DIMLINE,
        OT_FUNITURE,
        OBJ_FURNITURE = OT_FUNITURE,
        TypeRoom,
        SuspendedCeiling,
        DECORATIVERIB,
        ceilinghole,
        COMPOSE_GROUP,
        OBJ_GRID,
        OBJ_All
    }
}
