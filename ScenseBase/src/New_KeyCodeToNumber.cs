using System.Windows.Forms;

namespace ScenseBase
{
    /// <summary>
    /// 按键值转为数字字符串, 其余按键转为小写键名(escape, space, up...)
    /// </summary>
    public class New_KeyCodeToNumber
    {
        public static string KeyValue_To_Number(string keyvalue)
        {
            int value;
            // Non-numeric input counts as a key name and is only lowercased, e.g. "Escape" gives
            // "escape".
            if (!int.TryParse(keyvalue, out value))
            {
                return keyvalue.ToLower();
            }
            Keys key = (Keys)value;
            // Top-row and keypad digits both give the digit, e.g. NumPad7 gives "7".
            if (key >= Keys.D0 && key <= Keys.D9)
            {
                return (key - Keys.D0).ToString();
            }
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
            {
                return (key - Keys.NumPad0).ToString();
            }
            return key.ToString().ToLower();
        }
    }
}
