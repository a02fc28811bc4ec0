/*
 * Shows a rendered floor-plan image of the house held by the main window's 2D server, and
 * re-renders it whenever the user edits the name, the area, the area type or the set of visible
 * layers. Window_ContentRendered fetches the shared HouseMessage, fills the text boxes and binds
 * its bitmap. Every later edit writes into that same object and calls ReSetData, which renders a
 * new bitmap using the exclusion list exTP and passes it to BindImage. houseMessage is assigned
 * only in Window_ContentRendered, so the handlers that read or write it rely on that having run.
 * The save button writes the most recent bitmap to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace quarovia.ChildForm
{
    /// <summary>
    /// Win_HouseImage.xaml 的交互逻辑
    /// </summary>
    public partial class Win_HouseImage : Window
    {
        public MainWindow mainWindow { get; set; }
        public LorriVo._2DModel.HouseMessage houseMessage { get; set; }
        /// <summary>
        /// Names of layer types to leave out of the render. The list starts empty, so nothing is
        /// excluded until a check box is clicked, and it is rebuilt on every click.
        /// </summary>
        private List<string> exTP = new List<string>();
        public Win_HouseImage(MainWindow main)
        {
            mainWindow = main;
            this.InitializeComponent();
            // The size is pinned to the work area plus 17 on each axis, with minimum, maximum and
            // current size all equal so the window cannot be resized; a 1920×1040 work area gives
            // 1937×1057.
            WindowState = System.Windows.WindowState.Maximized;

            var maxheight = System.Windows.SystemParameters.WorkArea.Height + 17;
            this.Height = maxheight; this.MaxHeight = maxheight; this.MinHeight = maxheight;

            var maxwidth = System.Windows.SystemParameters.WorkArea.Width + 17;
            this.Width = maxwidth;
            this.MinWidth = maxwidth;
            this.MaxWidth = maxwidth;
        }

        /// <summary>
        /// Encodes the GDI+ bitmap as BMP into memory and loads those bytes into a WPF BitmapImage
        /// for the image control. It then stores the same bitmap on houseMessage so that saving
        /// uses the latest render, which means houseMessage must already be set.
        /// </summary>
        public void BindImage(System.Drawing.Bitmap bitmap)
        {
            System.IO.MemoryStream ms = new MemoryStream();
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] backbs = ms.GetBuffer();
            ms.Close();

            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            // The decoder reads from a new stream over the byte array, which stays valid after the
            // first stream has been closed.
            bi.StreamSource = new MemoryStream(backbs);
            bi.EndInit();
            houseimage.Source = bi;
            houseMessage.HouseImage = bitmap;
        }


        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }


        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // The list is cleared and rebuilt from all five boxes each time, so the result depends
            // only on the current check states. IsChecked != true counts an indeterminate box as
            // unchecked, and the ceiling box removes three layer names at once.
            exTP.Clear();
            if (check_biaozhu.IsChecked != true)
            {
                exTP.Add("textline");
            }
            if (check_jiaju.IsChecked != true)
            {
                exTP.Add("model");
            }
            if (check_dingzhi.IsChecked != true)
            {
                exTP.Add("composegroup");
            }
            if (check_diaoding.IsChecked != true)
            {
                exTP.Add("suspendedceiling");
                exTP.Add("ceilinghole");
                exTP.Add("decorativerib");
            }
            if (check_kongjian.IsChecked != true)
            {
                exTP.Add("kongjian_minchen");
            }
            ReSetData();
        }

        public void ReSetData()
        {
            // Renders at a fixed 794×1123 pixels from the current houseMessage fields and the
            // exclusion list.
            var bitmap = mainWindow._server_2D.Set_HouseImageManage(794, 1123, houseMessage, exTP);
            BindImage(bitmap);
        }

        private void housename_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release, including keys that leave the text unchanged, so each one
            // triggers a full re-render.
            houseMessage.HouseName = housename.Text;
            ReSetData();
        }

        private void housearea_KeyUp(object sender, KeyEventArgs e)
        {
            float f;
            // A number that parses is stored and rendered. Non-empty text that fails to parse is
            // replaced by the last stored area with the caret at the end, so typing "12a" after
            // "12" reverts to "12". Empty text is left alone so the box can be cleared, and
            // nothing is re-rendered in that case.
            var isint = float.TryParse(housearea.Text, out f);
            if (isint)
            {
                houseMessage.HouseArea = f;
                ReSetData();
            }
            else
            {
                if (housearea.Text != "")
                {
                    housearea.Text = houseMessage.HouseArea.ToString();
                    housearea.SelectionStart = housearea.Text.Length;
                }
            }
        }

        private void ComboBox_Selected(object sender, RoutedEventArgs e)
        {

        }
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while the XAML is still being initialised, before the
            // window has loaded; the IsLoaded check skips those early calls.
            if (IsLoaded)
            {
                houseMessage.HouseAreaType = (comb_areatp.SelectedItem as ComboBoxItem).Content.ToString();
                ReSetData();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Saving needs a rendered bitmap, and ".jpg" is appended to whatever name the dialog
            // returns.
            if (houseMessage.HouseImage != null)
            {
                var saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Filter = "(*.jpg)|";
                saveFileDialog.FileName = houseMessage.HouseName;
                saveFileDialog.AddExtension = true;
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var name = saveFileDialog.FileName + ".jpg";
                    houseMessage.HouseImage.Save(name);
                }
            }
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // Runs after Loaded, so this is where houseMessage first gets a value. The first image
            // shown is the HouseImage already carried by the returned object.
            houseMessage = mainWindow._server_2D.Get_HouseImageManage();
            housename.Text = houseMessage.HouseName;
            housearea.Text = houseMessage.HouseArea.ToString();
            BindImage(houseMessage.HouseImage);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
