/*
 * Shows and changes the panel side and the skin color. The constructor mirrors the current
 * App._MainStyle into the radio buttons. Each change handler applies the choice at once through
 * App and stores it with ConfigXML_Style. A colour change also sends it to the 3D panel.
 */
using System.Windows;
using System.Windows.Input;
using Panel_3D = GarraVia.Panel_3D;

namespace quarovia.ChildForm;

public partial class Win_SetSkin : Window
{
    public Win_SetSkin()
    {
        InitializeComponent();
        // Any Loc_Type other than 左 checks state_you.
        if (App._MainStyle.Loc_Type == LocalType.左)
            state_zuo.IsChecked = true;
        else
            state_you.IsChecked = true;

        if (App._MainStyle.style_type == StyleType.白色)
            color_bai.IsChecked = true;
        else
            color_hei.IsChecked = true;
    }

    private void Button_Click_1(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void change_loction(object sender, RoutedEventArgs e)
    {
        // Defaults to 右 unless state_zuo is checked. The value is stored in the XML by its enum
        // name.
        LocalType Local = LocalType.右;
        if (state_zuo.IsChecked == true) Local = LocalType.左;
        App.Style_ChangeLocal(Local);
        //修改xml文件内容
        JallaNex.ConfigXML_Style.WriteConfigXMLData("style_panel_loction", Local.ToString());
    }

    private void change_SkinColor(object sender, RoutedEventArgs e)
    {
        var color = StyleType.默认黑色;
        if (color_bai.IsChecked == true) color = StyleType.白色;
        App.Style_Change_Color(color);
        // App_Style becomes 0 when color is the enum's zero-valued member, and 1 otherwise. That
        // number is then sent to the 3D panel as a string.
        Panel_3D.App_Style = color == 0 ? 0 : 1;
        Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.模型菜单颜色修改,
            Panel_3D.App_Style.ToString());

        JallaNex.ConfigXML_Style.WriteConfigXMLData("style_skincolor", color.ToString());
    }

    private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        DragMove();
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
    }
}
