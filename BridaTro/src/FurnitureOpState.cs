namespace BridaTro
{
    /// <summary>
    /// 家具操作状态
    /// </summary>
    public enum FurnitureOpState
    {
        /// <summary>
        /// Idle state. The catalogue press handlers return at once while the tool is in it.
        /// </summary>
        F_NODO,
        F_FirstSelect,
        F_SELECTED,
        F_INITDRAG,
        F_DRAG,
        F_MoveBody,
        F_MoveGroup,
        F_MovePoint,
        F_ROTATION,
        F_ZOOM
    }
}
