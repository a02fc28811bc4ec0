namespace EditWidget
{
    /// <summary>
    /// 编辑类型：板件编辑、吊顶、导入DXF、脚线
    /// </summary>
    public enum EditType
    {
        /// <summary>
        /// Values follow declaration order from 0, so reordering changes each member's number.
        /// </summary>
        BanJianBianJi,
        DiaoDing,
        ImportCXF,
        JiaoXian
    }
}
