namespace ElteRel
{
    /// <summary>
    /// 点击墙的状态
    /// </summary>
    public enum WALL_Click_STATE
    {
        /// <summary>
        /// Members have no explicit values, so they number from zero in declaration order.
        /// Inserting a member changes the value of every member after it.
        /// </summary>
        SelectNone,
        SelectFirst,
        SelectPoint,
        SelectBody
    }
}
