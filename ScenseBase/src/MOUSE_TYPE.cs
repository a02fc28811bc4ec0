namespace ScenseBase
{
    /// <summary>
    /// 鼠标按键, 取 MouseButtons 的值(宿主直接强转 e.Button)
    /// 各工具的写法不同, 同值别名 (地台工具的 M_RIGHT 是左键, M_LEFT 是右键)
    /// </summary>
    public enum MOUSE_TYPE
    {
        None = 0,
        /// <summary>
        /// Equals MouseButtons.Left, so a cast e.Button lands here. Every alias below has this
        /// value, so a switch may list only one of them.
        /// </summary>
        MOUSE_Left = 0x100000,
        MOUSE_LEFT = MOUSE_Left, LeftButton = MOUSE_Left, M_RIGHT = MOUSE_Left, MS_LEFT = MOUSE_Left, DOWN_LBUTTON = MOUSE_Left,
        MOUSE_LBUTTONDOWN = MOUSE_Left, MOUSE_LEFT_DOWN = MOUSE_Left, MOUSE_LEFT_UP = MOUSE_Left, MOUSE_LBUTTON_UP = MOUSE_Left,
        MOUSE_LEFT_BUTTON = MOUSE_Left, M_LDOWN = MOUSE_Left, M_LUP = MOUSE_Left, m_down = MOUSE_Left, m_up = MOUSE_Left, onMouseUP = MOUSE_Left,
        /// <summary>
        /// These aliases all equal MouseButtons.Right, whatever the alias name says.
        /// </summary>
        MOUSE_Right = 0x200000,
        MOUSE_RIGHT = MOUSE_Right, RightButton = MOUSE_Right, M_LEFT = MOUSE_Right, MS_RECT = MOUSE_Right, DOWN_RBUTTON = MOUSE_Right,
        MOUSE_RBUTTON_DOWN = MOUSE_Right, MOUSE_RBUTTON_UP = MOUSE_Right, MOUSE_RIGHT_DOWN = MOUSE_Right, M_RUP = MOUSE_Right,
        MOUSE_UP = MOUSE_Right, onMouseDown = MOUSE_Right, MOUSE_DOUBLECLICK = MOUSE_Right,
        MOUSE_Middle = 0x400000,
        MOUSE_MIDDLE = MOUSE_Middle, M_MIDDLE = MOUSE_Middle, M_NDOWN = MOUSE_Middle, MOUSE_MIDDLE_UP = MOUSE_Middle, MOUSE_RIGHT_CLICK = MOUSE_Middle
    }
}
