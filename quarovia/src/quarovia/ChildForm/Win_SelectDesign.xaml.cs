/*
 * Modal dialog that returns a design choice in Design, 1 or 2. The caller reads Design only after
 * DialogResult is true, because cancelling leaves it untouched.
 */
using System.Windows;
using System.Windows.Input;

namespace quarovia.ChildForm;

public partial class Win_SelectDesign : Window
{
    public int Design;

    public Win_SelectDesign()
    {
        InitializeComponent();
    }

    private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        DragMove();
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }

    private void Button_Click_2(object sender, RoutedEventArgs e)
    {
        // A checked Obj_QuanWu gives 1. Unchecked or null (IsChecked is a nullable bool) gives 2.
        Design = Obj_QuanWu.IsChecked == true ? 1 : 2;
        DialogResult = true;
    }

    private void QuanWuDingZhi_Click(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
        {
            Design = 1;
            // The event is marked handled before DialogResult closes the dialog, so the
            // double-click does not route further.
            e.Handled = true;
            DialogResult = true;
        }
    }

    private void JiaJuMoShi_Click(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
        {
            Design = 2;
            e.Handled = true;
            DialogResult = true;
        }
    }
}
