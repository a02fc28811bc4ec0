/*
 * Shows and edits one object's parameters in a pop-up window that is reused rather than recreated.
 * Each time the window becomes visible, Window_IsVisibleChanged reads fields from ProductInfo with
 * GetLineHelper.GetLineVar, fills the text boxes, and enables or disables panels according to the
 * nodetype value. Edits are sent as key=value strings through SetSize, either when Return is
 * pressed in a box or when a plus/minus button changes a value by one. The update button raises
 * onbtnupdate with changeroomtype, which becomes true only while a nodetype "1" object is shown.
 */
using NorvaLin;
using LorroTor;
using JallaNex;
using JallaNex.EnumClass;
using JallaNex.Helper;
using quarovia;
using GarraVia;
using BririVik;
using ICSharpCode.SharpZipLib.Zip;
using ReportDataModel;
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace quarovia.Popup
{
    /// <summary>
    /// Detailxaml.xaml 的交互逻辑
    /// </summary>
    public partial class Detailxaml : Window
    {
        /// <summary>
        /// Key/value text for the selected object. Set it before showing the window, because the
        /// visibility handler reads it. That handler also writes it back with commas replaced by
        /// &amp;.
        /// </summary>
        public string ProductInfo { get; set; }

        /// <summary>
        /// True only while a nodetype "1" object is shown with the room type editor visible. It is
        /// reset to false on every visibility change and passed to onbtnupdate.
        /// </summary>
        public bool changeroomtype = false;

        /// <summary>
        /// Signature for onbtnupdate. The bool argument is the value of changeroomtype at the
        /// moment the update button is clicked.
        /// </summary>
        public delegate void btnupdate(bool changtype);
        public event btnupdate onbtnupdate;

        public Detailxaml()
        {
            InitializeComponent();
            btnUpdate.Click += Button_Click_2;
        }


        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling the close and hiding instead keeps this instance alive. The owner can
            // then show it again with new ProductInfo, and subscribers to onbtnupdate stay
            // attached.
            e.Cancel = true;
            this.Hide();
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Cleared on both show and hide, so a true value left over from an earlier nodetype
            // "1" object cannot reach onbtnupdate.
            changeroomtype = false;
            if (this.Visibility == Visibility.Visible)
            {
                obj_roomtype.Visibility = Visibility.Collapsed;
                // An empty ProductInfo leaves the text boxes and enabled states as the previous
                // showing left them. Only the room type panel has been collapsed at this point.
                if (ProductInfo == "")
                {
                    return;
                }
                // Re-enable everything first, because the window is reused and the branches below
                // may have disabled controls during an earlier showing.
                foreach (var item in panelEnable.Children)
                {
                    (item as UIElement).IsEnabled = true;
                }
                panelPostionZ.IsEnabled = true;
                btnUpdate.IsEnabled = true;
                panelZhuan.IsEnabled = true;
                foreach (var item in obj_kgs.Children)
                {
                    if (item is StackPanel)
                    {
                        (item as StackPanel).IsEnabled = true;
                    }
                }
                obj_xyz.IsEnabled = true;
                var nodetype = GetLineHelper.GetLineVar(ProductInfo, "nodetype");
                // For types "3" and "1", every child of panelEnable is locked except the
                // StackPanel named panelNumber, and the update button is disabled.
                if (nodetype == "3" || nodetype == "1")
                {
                    btnUpdate.IsEnabled = false;
                    foreach (UIElement item in panelEnable.Children)
                    {
                        if (item is StackPanel)
                        {
                            if ((item as StackPanel).Name == "panelNumber")
                            {
                                item.IsEnabled = true;
                            }
                            else
                            {
                                item.IsEnabled = false;
                            }
                        }
                        else
                        {
                            item.IsEnabled = false;
                        }
                    }
                    {
                        // Type "1" additionally gets the room type editor and has the update
                        // button re-enabled. For this type, only the number panel and the room
                        // type can be changed.
                        if (nodetype == "1")
                        {
                            MainWindow window = (MainWindow)Owner;
                            // With no owner the list is not loaded, but the room type panel is
                            // still shown and changeroomtype still becomes true.
                            if (window != null)
                            {
                                var roomtypelist = window._server_2D.GetAllRoomType();
                                // Clearing ItemsSource first makes the ComboBox rebuild its items
                                // even when GetAllRoomType returns the same list instance as last
                                // time.
                                obj_dimianleixin.ItemsSource = null;
                                obj_dimianleixin.ItemsSource = roomtypelist;
                            }
                            changeroomtype = true;
                            var roomtype = GetLineHelper.GetLineVar(ProductInfo, "RoomType");
                            obj_roomname.Text = roomtype;
                            obj_roomtype.Visibility = Visibility.Visible;
                            obj_roomtype.IsEnabled = true;
                            btnUpdate.IsEnabled = true;
                        }
                    }
                }
                else if (nodetype == "5")
                {
                    // For type "5", only the StackPanel named obj_pdepth stays enabled inside
                    // obj_kgs, and obj_xyz and panelZhuan are disabled.
                    foreach (var item in obj_kgs.Children)
                    {
                        if (item is StackPanel)
                        {
                            var stackPanel = item as StackPanel;
                            if (stackPanel.Name == "obj_pdepth")
                            {
                                stackPanel.IsEnabled = true;
                            }
                            else
                            {
                                stackPanel.IsEnabled = false;
                            }
                        }
                    }
                    obj_xyz.IsEnabled = false;
                    panelZhuan.IsEnabled = false;
                }
                else if (nodetype == "4" || nodetype == "16" || nodetype == "17")
                {
                    // Types "4", "16" and "17" lose panelZhuan. panelPostionZ is also locked for
                    // "16" and "17" always, and for "4" only when ObjName contains 门.
                    var objname = GetLineHelper.GetLineVar(ProductInfo, "ObjName");
                    panelZhuan.IsEnabled = false;
                    if (objname.Contains("门") || nodetype == "16" || nodetype == "17")
                    {
                        panelPostionZ.IsEnabled = false;
                    }
                }
                else
                {
                    // Any other type keeps every control enabled from the reset above.
                    btnUpdate.IsEnabled = true;
                }


                var name = GetLineHelper.GetLineVar(ProductInfo, "ObjName");
                var partname = GetLineHelper.GetLineVar(ProductInfo, "PartsName");
                // PartsName takes precedence when it is non-empty. For example, PartsName "" with
                // ObjName "A" shows "A".
                pname.Text = partname == "" ? name : partname;
                // This runs after the name and part name are read, so the remaining fields are
                // read from the &-separated text. The replaced text is stored back in ProductInfo
                // and stays that way until the property is set again.
                ProductInfo = ProductInfo.Replace(",", "&");
                pnumber.Text = GetLineHelper.GetLineVar(ProductInfo, "PartsNumber");
                // The box names do not match the keys: pheight holds length and pdepth holds
                // height. The size handlers below use the same mapping when sending.
                pwidth.Text = GetLineHelper.GetLineVar(ProductInfo, "width");
                pheight.Text = GetLineHelper.GetLineVar(ProductInfo, "length");
                pdepth.Text = GetLineHelper.GetLineVar(ProductInfo, "height");
                pX.Text = GetLineHelper.GetLineVar(ProductInfo, "xpos");
                pY.Text = GetLineHelper.GetLineVar(ProductInfo, "ypos");
                pZ.Text = GetLineHelper.GetLineVar(ProductInfo, "zpos");
                pXZ.Text = GetLineHelper.GetLineVar(ProductInfo, "xrot");
                pYZ.Text = GetLineHelper.GetLineVar(ProductInfo, "yrot");
                pZZ.Text = GetLineHelper.GetLineVar(ProductInfo, "zrot");
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Hides the window without raising onbtnupdate.
            this.Visibility = Visibility.Hidden;
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // The argument is evaluated before collapsing. Window_IsVisibleChanged resets
            // changeroomtype, so raising the event after hiding could pass false.
            onbtnupdate?.Invoke(changeroomtype);
            this.Visibility = Visibility.Collapsed;
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, hence the check.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void pwidth_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Return)
            {
                // Return in any of the three size boxes sends all three values together, for
                // example "width=100&length=50&height=20". The text is sent as typed, without any
                // parsing.
                var msg = "width=" + pwidth.Text + "&length=" + pheight.Text + "&height=" + pdepth.Text;
                SetSize(msg);
            }
        }

        private void pheight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var msg = "width=" + pwidth.Text + "&length=" + pheight.Text + "&height=" + pdepth.Text;
                SetSize(msg);
            }
        }

        private void pdepth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var msg = "width=" + pwidth.Text + "&length=" + pheight.Text + "&height=" + pdepth.Text;
                SetSize(msg);
            }
        }

        private void pX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Position and rotation boxes send only their own key, for example "xpos=30".
                var msg = "xpos=" + pX.Text;
                SetSize(msg);
            }
        }

        private void pY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var msg = "ypos=" + pY.Text;
                SetSize(msg);
            }
        }

        private void pZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var msg = "zpos=" + pZ.Text;
                SetSize(msg);
            }
        }

        private void pXZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var msg = "xrot=" + pXZ.Text;
                SetSize(msg);
            }
        }

        private void pYZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var msg = "yrot=" + pYZ.Text;
                SetSize(msg);
            }
        }

        private void pZZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var msg = "zrot=" + pZZ.Text;
                SetSize(msg);
            }
        }

        public void SetSize(string str)
        {
            // Every edit in this window leaves through here as CommandSetting.修改Obj参数, with a
            // key=value string (several pairs joined by &) passed to Panel_3D.SendCommand_Str.
            Panel_3D.SendCommand_Str(CommandSetting.修改Obj参数, str);
        }

        private void btnKAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Steps the width by one: "12" becomes "13" and "width=13" is sent. Text that
                // int.Parse rejects, such as "12.5" or "", throws before the box changes, so
                // nothing is sent and the catch ignores it.
                pwidth.Text = (int.Parse(pwidth.Text) + 1).ToString();
                var msg = "width=" + pwidth.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnKRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same as btnKAdd_Click but subtracting one. No lower bound applies, so "0"
                // becomes "-1".
                pwidth.Text = (int.Parse(pwidth.Text) - 1).ToString();
                var msg = "width=" + pwidth.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnDAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Length is held in pheight, so this steps pheight and sends the length key.
                pheight.Text = (int.Parse(pheight.Text) + 1).ToString();
                var msg = "length=" + pheight.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnDRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Decreases length by one through pheight. Non-integer text leaves the box
                // unchanged and sends nothing.
                pheight.Text = (int.Parse(pheight.Text) - 1).ToString();
                var msg = "length=" + pheight.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnHAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Height is held in pdepth, so this steps pdepth and sends the height key.
                pdepth.Text = (int.Parse(pdepth.Text) + 1).ToString();
                var msg = "height=" + pdepth.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnHRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Decreases height by one through pdepth, for example "20" becomes "19" and
                // "height=19" is sent.
                pdepth.Text = (int.Parse(pdepth.Text) - 1).ToString();
                var msg = "height=" + pdepth.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnWXAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The W buttons step the position boxes pX, pY and pZ, and each sends only its own
                // key. For example, xpos "30" becomes "31".
                pX.Text = (int.Parse(pX.Text) + 1).ToString();
                var msg = "xpos=" + pX.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnWXRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Decreases xpos by one. A value typed with a decimal point fails to parse and is
                // left as it is.
                pX.Text = (int.Parse(pX.Text) - 1).ToString();
                var msg = "xpos=" + pX.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnWYAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Increases ypos by one and sends only "ypos=…".
                pY.Text = (int.Parse(pY.Text) + 1).ToString();
                var msg = "ypos=" + pY.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnWYRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Decreases ypos by one and sends only "ypos=…".
                pY.Text = (int.Parse(pY.Text) - 1).ToString();
                var msg = "ypos=" + pY.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnWZAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Increases zpos by one and sends only "zpos=…".
                pZ.Text = (int.Parse(pZ.Text) + 1).ToString();
                var msg = "zpos=" + pZ.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnWZRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Decreases zpos by one and sends only "zpos=…".
                pZ.Text = (int.Parse(pZ.Text) - 1).ToString();
                var msg = "zpos=" + pZ.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnZXAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The Z buttons step the rotation boxes pXZ, pYZ and pZZ by one unit. For example,
                // xrot "90" becomes "91" and "xrot=91" is sent.
                pXZ.Text = (int.Parse(pXZ.Text) + 1).ToString();
                var msg = "xrot=" + pXZ.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnZXRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Decreases xrot by one. No wrap-around is applied, so "0" becomes "-1".
                pXZ.Text = (int.Parse(pXZ.Text) - 1).ToString();
                var msg = "xrot=" + pXZ.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnZYAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Increases yrot by one and sends only "yrot=…".
                pYZ.Text = (int.Parse(pYZ.Text) + 1).ToString();
                var msg = "yrot=" + pYZ.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnZYRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Decreases yrot by one and sends only "yrot=…".
                pYZ.Text = (int.Parse(pYZ.Text) - 1).ToString();
                var msg = "yrot=" + pYZ.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnZZAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Increases zrot by one and sends only "zrot=…".
                pZZ.Text = (int.Parse(pZZ.Text) + 1).ToString();
                var msg = "zrot=" + pZZ.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        private void btnZZRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Decreases zrot by one and sends only "zrot=…".
                pZZ.Text = (int.Parse(pZZ.Text) - 1).ToString();
                var msg = "zrot=" + pZZ.Text;
                SetSize(msg);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// When playback ends, 5 milliseconds are added to the MediaElement's current Position.
        /// Only the position changes here.
        /// </summary>
        private void MediaElement_MediaEnded(object sender, RoutedEventArgs e)
        {
            (sender as MediaElement).Position = (sender as MediaElement).Position.Add(TimeSpan.FromMilliseconds(5));
        }

        private void obj_dimianleixin_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cmb = sender as ComboBox;
            // SelectedValue is null while nothing is selected, for example right after ItemsSource
            // is cleared, so obj_roomname keeps its text in that case.
            if (cmb.SelectedValue != null)
            {
                var a = cmb.SelectedValue.ToString();
                obj_roomname.Text = a;
            }
        }
    }
}
