namespace ScenseBase
{
    /// <summary>
    /// Members take the values 0 and 1 in declaration order, so reordering them changes any value
    /// cast to or from int.
    /// </summary>
    public enum TEXTLINE_TYPE
    {
        TEXTLINE_ARROW,
        TEXTLINE_NO_ARROW
    }
}
