/*
 * Popup box kinds, Error through Ask_YesNo, with values 0 to 4.
 */
namespace quarovia.Popup
{
    public enum BoxType
    {
        Error,
        Info,
        Warrning,
        Ask,
        Ask_YesNo
    }
}
