namespace ScenseBase
{
    /// <summary>
    /// 墙上有无门窗
    /// </summary>
    public enum DOORWINDOW_STATE
    {
        DORWINDOW_NO,
        /// <summary>
        /// This alias has the same value as DORWINDOW_NO, so the two compare equal.
        /// </summary>
        noDOORnoWINDOW = DORWINDOW_NO,
        DORWINDOW_WIN,
        DORWINDOW_DOOR,
        DORWINDOW_DORWIN
    }
}
