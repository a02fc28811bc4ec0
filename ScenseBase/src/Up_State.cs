namespace ScenseBase
{
    /// <summary>
    /// Members take the values 0 and 1 in declaration order, so reordering them changes any value
    /// cast to or from int.
    /// </summary>
    public enum Up_State
    {
        UP_ADD,
        UP_MODIFY
    }
}
