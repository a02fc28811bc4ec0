/*
 * Two enumerations name window kinds and the stages of creating a window, each numbered from one.
 */
using System.Windows.Forms;


namespace SymeVex
{
    /// <summary>
    /// Starting at 1 means the default value 0 matches no named member.
    /// </summary>
    public enum WINDOW_TYPE { PUSH_WINDOW = 1, ARC_WINDOW, FRENCH_WINDOW, FLOAT_WINDOW, CASEMENT_WINDOW, ROTATE_WINDOW};

    public enum WINDOWS_CREATE_STATE { WINDOWS_CREATE_DRAW = 1, WINDOWS_CREATE_OPERATE, WINDOWS_CREATE_MOVE, WINDOWS_CREATE_MOVE_Point};

}
