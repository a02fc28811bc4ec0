/*
 * Window with no logic beyond loading its XAML.
 */
using System.Windows;

namespace quarovia.ChildForm;

public partial class Win_SmallMapHost : Window
{
    public Win_SmallMapHost()
    {
        InitializeComponent();
    }
}
