namespace ScenseBase
{
    /// <summary>
    /// 点类型: 直角, 内切圆, 外接圆
    /// </summary>
    public enum PointHType
    {
        Line,
        InCricle,
        OutCricle,
        PointHType_NoNeed
    }
}
