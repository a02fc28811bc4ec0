namespace ElteRel
{
    /// <summary>
    /// 墙体计算的端点
    /// </summary>
    public enum CALWALL_STATE
    {
        CAL_NO,
        CAL_START,
        CAL_END,
        CAL_ALL
    }
}
