namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// 产品计价单位（PRODUCT.cdb 中 TableCalculateUnit 的 CUintID）
    /// </summary>
    public enum dz_PartsCUnit
    {
        /// <summary>
        /// 片（贴图、板材按片计）
        /// </summary>
        片 = 1
    }
}
