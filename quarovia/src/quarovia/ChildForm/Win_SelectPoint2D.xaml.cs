/*
 * Floating editor for one 2D point's type and radius. ShowThis stores the model, derives the
 * window offsets from its location, fills the controls and shows the window. Button_Click writes
 * the edits back and passes the model to the owner's _server_2D.UpPointType. Both that handler and
 * HiddenThis drop the model and hide the window. SetPointType should be called first so the combo
 * box holds the selectable types.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using LorriVo._2DModel;

namespace quarovia.ChildForm;

public partial class Win_SelectPoint2D : Window
{
    /// <summary>
    /// Set only while the window is shown for a point. Null means the confirm button has nothing to
    /// write back.
    /// </summary>
    private PointDetails_Model pointDetails_Model;

    //鼠标界面的可调类型
    private System.Collections.Generic.List<string> PointType;
    /// <summary>
    /// Added to the base position in SetLoction. For example, XLoc 400 with X_Transform 2 gives
    /// 200.
    /// </summary>
    public double H_OffSet;
    public double V_OffSet;

    public Win_SelectPoint2D()
    {
        InitializeComponent();
    }

    public void SetPointType(System.Collections.Generic.List<string> allTP)
    {
        PointType = allTP;
        var items = combox.Items;
        items.Clear();
        // Each item carries the type string as both Name and Text. combox_SelectionChanged
        // compares Name, while ShowThis and Button_Click use combox.Text.
        for (var i = 0; i < allTP.Count; i++) items.Add(new TextBlock { Name = allTP[i], Text = allTP[i] });
    }

    public void SetLoction(double x, double y)
    {
        Left = x + H_OffSet;
        Top = y + V_OffSet;
    }

    public void ShowThis(bool isshow, PointDetails_Model model, double X_Transform, double Y_Transform)
    {
        if (isshow)
        {
            pointDetails_Model = model;
            H_OffSet = model.XLoc / X_Transform;
            V_OffSet = model.YLoc / Y_Transform;
            combox.Text = model.PointType;
            obj_redius.Text = model.Redius.ToString();
            // With base (0, 20), the window lands at Left = H_OffSet and Top = V_OffSet + 20.
            SetLoction(0, 20);
            Show();
        }
        else
        {
            HiddenThis();
        }
    }

    public void HiddenThis()
    {
        pointDetails_Model = null;
        Hide();
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        if (pointDetails_Model != null)
        {
            // Owner must be a MainWindow, or this cast throws.
            var xx = (MainWindow)Owner;
            pointDetails_Model.PointType = combox.Text;
            // An empty, blank or non-numeric radius falls back to 1000 and is written back into the box.
            if (string.IsNullOrWhiteSpace(obj_redius.Text) || !float.TryParse(obj_redius.Text, out _)) obj_redius.Text = "1000";
            // The radius is parsed here, before the model is pushed to the
            // 2D server.
            pointDetails_Model.Redius = Convert.ToSingle(obj_redius.Text);


            //再.刷新
            xx._server_2D.UpPointType(pointDetails_Model);
        }

        // Runs even when no model is held, so the button always clears the model and hides the
        // window.
        pointDetails_Model = null;
        Hide();
    }


    private void combox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The radius option panel is visible only when the selected item's Name is "内切圆".
        if (combox.SelectedItem is TextBlock item && item.Name == "内切圆")
            opt_banjin.Visibility = Visibility.Visible;
        else
            opt_banjin.Visibility = Visibility.Collapsed;
    }
}
