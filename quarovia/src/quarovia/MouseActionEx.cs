namespace quarovia
{
    /// <summary>
    /// None is first, so a default MouseActionEx value is None.
    /// </summary>
    public enum MouseActionEx
    {
        None,						//清空所有模式
        Drag,						//不移动只是旋转
        DragMove					//移动模式
    }
}
