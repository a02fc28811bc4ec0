namespace EditWidget
{
    /// <summary>
    /// 点的类型：直线点、整圆（圆洞）、内切圆弧、外切圆弧
    /// </summary>
    public enum CX_Point_Type
    {
        /// <summary>
        /// Line is the first member, so it is also the default value.
        /// </summary>
        Line,
        Scribe,
        InScribe,
        OutScribe
    }
}
