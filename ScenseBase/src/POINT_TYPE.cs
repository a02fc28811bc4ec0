namespace ScenseBase
{
    public enum POINT_TYPE
    {
        POINT_NO,
        /// <summary>
        /// Alias of POINT_NO; both names equal 0, the default value.
        /// </summary>
        POINT_NONE = POINT_NO,
        POINT_START,
        POINT_END
    }
}
