/*
 * Edits two settings, LocalDoorSD and LocalDrawerSD. Both are read from quarovia.ini in the
 * executable's folder to preselect two combo boxes. Confirming saves the selected texts back to
 * that file and passes them to the owner's 3D panel. Every other button just closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using quarovia.MainMenuInfo;
using JallaNex.Helper;
using BRIRIVIK.Helper;

namespace quarovia.ChildForm;

public partial class Win_SetSD : Window
{
    public Win_SetSD()
    {
        InitializeComponent();
        // Runs from the constructor after InitializeComponent, so both combo boxes already exist.
        Win_SetSD_ContentRendered();
    }

    private void Win_SetSD_ContentRendered()
    {
        var doorwidth =
            IniHelper.Readcxmt3dIni(WebSetting.exePath + "\\quarovia.ini", "LocalDoorSD");
        var choutiwidth =
            IniHelper.Readcxmt3dIni(WebSetting.exePath + "\\quarovia.ini", "LocalDrawerSD");
        // Only "2" and "3" map to indexes 1 and 2. Any other value keeps the selection set in
        // XAML.
        if (doorwidth == "2") obj_doorwidth.SelectedIndex = 1;
        if (doorwidth == "3") obj_doorwidth.SelectedIndex = 2;

        if (choutiwidth == "2") obj_choutiwidth.SelectedIndex = 1;
        if (choutiwidth == "3") obj_choutiwidth.SelectedIndex = 2;
    }

    private void Button_Click_1(object sender, RoutedEventArgs e)
    {
        // Each box needs a selected TextBlock item, or the cast or the Text access throws.
        var DoorSd = ((TextBlock)obj_doorwidth.SelectedItem).Text;
        var DrawSd = ((TextBlock)obj_choutiwidth.SelectedItem).Text;
        var mainwindow = Owner as MainWindow;
        StyleHelper.SaveData_QuaroviaIni("LocalDoorSD", DoorSd);
        StyleHelper.SaveData_QuaroviaIni("LocalDrawerSD", DrawSd);
        // Owner must be a MainWindow. The panel receives the same strings that were just saved.
        mainwindow.Scence_Set.panel_3D.SetDoorSD(DoorSd);
        mainwindow.Scence_Set.panel_3D.SetDrawerSD(DrawSd);
        Close();
    }

    private void Button_Click_2(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void Button_click(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        DragMove();
    }
}
