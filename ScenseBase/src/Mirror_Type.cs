namespace ScenseBase
{
    /// <summary>
    /// 镜像方向: Mirror_X 左右翻转, Mirror_Y 上下翻转
    /// </summary>
    public enum Mirror_Type
    {
        Mirror_X,
        MirrorX = Mirror_X, MIRROR_X = Mirror_X, X_MIRROR = Mirror_X, X_AXIS = Mirror_X, X_Axis = Mirror_X, XY = Mirror_X, OY = Mirror_X,
        MIRROR_XY = Mirror_X, MIRROR_BYROTATE = Mirror_X, Mirror_horizontal = Mirror_X,
        /// <summary>
        /// Follows an alias of Mirror_X (0), so it gets 1; aliases never advance the count.
        /// </summary>
        Mirror_Y,
        MirrorY = Mirror_Y, MIRROR_Y = Mirror_Y, Vertical = Mirror_Y, MIRROR_VER = Mirror_Y
    }
}
