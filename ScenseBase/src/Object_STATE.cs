namespace ScenseBase
{
    public enum Object_STATE
    {
        /// <summary>
        /// OBJ_UNSELECTED is 0, so a default-initialized state is unselected.
        /// </summary>
        OBJ_UNSELECTED,
        OBJ_SELECTED
    }
}
