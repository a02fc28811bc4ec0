namespace EditWidget
{
    /// <summary>
    /// 板件编辑时显示的部件
    /// </summary>
    public enum Edit_CompType
    {
        ALL_MODE
    }
}
