namespace VelsaLix
{
    /// <summary>
    /// 指定文本框方位
    /// </summary>
    public enum VerticalDirection
    {
        Top,
        Bottom,
        Center
    }

    /// <summary>
    /// 指定水平文本框方位
    /// </summary>
    public enum HorizontalDirection
    {
        Left,
        Right,
        Center
    }

    /// <summary>
    /// 文本框类型
    /// </summary>
    public enum ColumnType
    {
        /// <summary>
        /// Explicit value 1 is the only defined member, so a default (zero) ColumnType matches no
        /// named member.
        /// </summary>
        TextBlock = 1
    }
}
