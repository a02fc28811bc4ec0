namespace EditWidget
{
    /// <summary>
    /// 画布上当前的操作：无、移动画布、移动洞口、移动标注点
    /// </summary>
    public enum CX_Option_Type
    {
        /// <summary>
        /// The first member is 0, so an unset field means no operation.
        /// </summary>
        OptionClick_None,
        OptionMoveCanvas,
        OptionMoveHole,
        OptionMoveSign
    }
}
