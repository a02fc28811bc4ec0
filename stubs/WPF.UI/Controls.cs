// Stand-in for the ZdfFlatUI control set (assembly WPF.UI): the controls the suite's XAML and code name,
// each a plain WPF control of the same kind.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZdfFlatUI
{
    public enum EnumPromptType
    {
        Promptfalse,
        Warn,
        Error,
        Critical
    }

    public static class ZMessageBox
    {
        public static MessageBoxResult Show(string message)
        {
            return Show(message, EnumPromptType.Promptfalse);
        }

        public static MessageBoxResult Show(string message, EnumPromptType type)
        {
            MessageBoxImage image = type == EnumPromptType.Warn ? MessageBoxImage.Warning
                : type == EnumPromptType.Promptfalse ? MessageBoxImage.Information : MessageBoxImage.Error;
            return MessageBox.Show(message, "提示", MessageBoxButton.OK, image);
        }
    }

    public class FlatCheckBox : CheckBox { }

    public class FlatToggleButton : ToggleButton { }

    public class IconTextBox : TextBox { }

    public class PathIconButton : Button { }

    public class PopupEx : Popup { }

    /// <summary>
    /// A password box that can be named and styled like the other controls (PasswordBox is sealed).
    /// </summary>
    public class ZPasswordBox : ContentControl
    {
        private readonly PasswordBox box = new PasswordBox();

        public ZPasswordBox()
        {
            Content = box;
        }

        public string Password
        {
            get { return box.Password; }
            set { box.Password = value; }
        }
    }
}
