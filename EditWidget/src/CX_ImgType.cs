namespace EditWidget
{
    /// <summary>
    /// 图形类型：主图形（板件轮廓）、背景、圆洞、多边形洞、半开圆槽、半开多边形槽
    /// </summary>
    public enum CX_ImgType
    {
        /// <summary>
        /// Declaration order fixes the numeric values, and serialized images store those values.
        /// </summary>
        MainImg,
        BackImg,
        RoundHole,
        SquareHole,
        HalfRoundHole,
        HalfSquarHole
    }
}
