namespace LorriVo.Enums
{
    /// <summary>
    /// The explicit values 0 and 1 fix the stored numbers, so keep them wherever values are saved
    /// or sent.
    /// </summary>
    public enum E_SoftWareType
    {
        /// <summary>
        /// 本地
        /// </summary>
        Local = 0,
        /// <summary>
        /// 在线
        /// </summary>
        Inter = 1,
        /// <summary>
        /// 定制家（在线定制产品）
        /// </summary>
        定制家 = 2,
        /// <summary>
        /// 标准库（本地 standard.mdb）
        /// </summary>
        CYNENOR_ZenroroStandard = 3
    }
}
