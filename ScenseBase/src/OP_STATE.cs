namespace ScenseBase
{
    /// <summary>
    /// Values are 0, 1, 2 in declaration order; reordering changes them.
    /// </summary>
    public enum OP_STATE
    {
        OBJ_EIDT_HOUSEROOM,
        OBJ_HOUSE_ALL,
        OPS_DRAG
    }
}
