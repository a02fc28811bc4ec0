/*
 * Holds numeric and on/off settings in public fields that the caller reads after the window
 * closes. Text boxes update their float fields on each key release through GetTxtBoxValue. Check
 * boxes copy their state on click. IsEnter tells whether the window closed through Up_Props rather
 * than Button_Close.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia.ChildForm;

public partial class Win_Suspended3D : Window
{
    /// <summary>
    /// Defaults stay in effect until the matching text box holds text that converts.
    /// </summary>
    public float Huan_HouDu = 200f;
    public float Huan_KuanDu = 650f;
    public float Huan_JianJu = 2000f;
    public bool Huan_ShengCheng = false;
    public bool Huan_DengCao = false;
    public bool Huan_TongDeng = false;
    public bool Huan_DingJiaoXian = false;
    public bool IsEnter = false;

    public Win_Suspended3D()
    {
        InitializeComponent();
    }

    private void obj_huan_houdu_KeyUp(object sender, KeyEventArgs e)
    {
        GetTxtBoxValue(sender, ref Huan_HouDu);
    }

    private void obj_huan_dengcao_Click(object sender, RoutedEventArgs e)
    {
        // An indeterminate (null) check state counts as false.
        if (obj_huan_dengcao.IsChecked == true)
            Huan_DengCao = true;
        else
            Huan_DengCao = false;
    }

    private void obj_huan_tongdeng_Click(object sender, RoutedEventArgs e)
    {
        if (obj_huan_tongdeng.IsChecked == true)
            Huan_TongDeng = true;
        else
            Huan_TongDeng = false;
    }

    private void obj_huam_dingjiaoxian_Click(object sender, RoutedEventArgs e)
    {
        if (obj_huam_dingjiaoxian.IsChecked == true)
            Huan_DingJiaoXian = true;
        else
            Huan_DingJiaoXian = false;
    }

    /// <summary>
    /// Converts the text with Convert.ChangeType. On failure it removes the last character and
    /// leaves obj unchanged. For example, "12a" becomes "12" while the field keeps its earlier
    /// value until the next key release. Empty text also fails, but nothing is removed.
    /// </summary>
    public bool GetTxtBoxValue<T>(object sender, ref T obj)
    {
        var cmb = sender as TextBox;
        var str = cmb.Text;

        try
        {
            obj = (T)Convert.ChangeType(str, typeof(T));

            return true;
        }
        catch (Exception)
        {
            if (str.Length > 0)
            {
                cmb.Text = str.Remove(str.Length - 1);
                cmb.CaretIndex = str.Length;
            }

            return false;
        }
    }

    private void obj_huan_jianju_KeyUp(object sender, KeyEventArgs e)
    {
        GetTxtBoxValue(sender, ref Huan_JianJu);
    }

    private void obj_huan_kuandu_KeyUp(object sender, KeyEventArgs e)
    {
        GetTxtBoxValue(sender, ref Huan_KuanDu);
    }

    private void Button_Close(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void Grid_MouseMove(object sender, MouseButtonEventArgs e)
    {
        DragMove();
    }

    private void Up_Props(object sender, RoutedEventArgs e)
    {
        // Set before Close so the caller sees it once the window has gone.
        IsEnter = true;
        Close();
    }
}
