namespace ScenseBase
{
    /// <summary>
    /// 户型中的层次: 地面最下, 其次墙, 其余物件在上
    /// </summary>
    public enum ObjType_Sort
    {
        /// <summary>
        /// Declaration order is the layer order; inserting a member shifts later values.
        /// </summary>
        floor,
        wall,
        room,
        ceilinghole,
        suspendedceiling,
        platform,
        decorativerib,
        door,
        window,
        balcony,
        model,
        composegroup,
        textline
    }
}
