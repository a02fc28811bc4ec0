/*
 * Shows a floating window beside a given point, either with a product's picture and details or
 * with a picture only, and hides itself when the mouse leaves its border. Both SetLoction
 * overloads place the window and size its parts the same way, then show it, so one instance can be
 * moved and refilled repeatedly.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using JallaNex.Helper;   
using LorriVo;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Media;
using quarovia.Popup;

namespace quarovia.UC_Control.Operation3D
{
    public partial class ModelInfomation : System.Windows.Window
    {
        public ModelInfomation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With the left-side layout, the window opens 110 to the right of x. Otherwise its right
        /// edge sits 15 left of x; for example, x = 500 and Width = 200 give Left = 285.
        /// </summary>
        public void SetLoction(double x,double y,double X_Transform,double Y_Transform, ModelProducts ModelProduct)
        {
            if (App._MainStyle.Loc_Type == ChildForm.LocalType.左)
            {
                this.Left = x + 110;
                this.Top = y;
            }
            else
            {
                this.Left = x - this.Width - 15;
                this.Top = y;
            }
            // The detail layout shows the Info panel and sets fixed heights of 300, 170 and 180
            // for the window, image and border.
            Info.Visibility = Visibility.Visible;
            this.Height = 300;
            MainImage.Height = 170;
            border.Height = 180;
            // The image is set only when status is true; otherwise MainImage keeps whatever source
            // an earlier call gave it.
            if (ModelProduct.Product.status)
            {
                // The picture URL is the parts download base followed by the product's imgpath.
                ImageSource imagesource = (ImageSource)new BitmapImage(new Uri(BRIRIVIK.Helper.WebSetting.UrlPartsBaseDownLoad + ModelProduct.Product.imgpath, UriKind.RelativeOrAbsolute));
                this.MainImage.Source = imagesource;
            }
            textName.Text =System.IO.Path.GetFileNameWithoutExtension(ModelProduct.Product.pname);
            // The size is shown as width*length*height, in that order.
            textSpecs.Text = ModelProduct.Product.pwidth + "*" + ModelProduct.Product.plength + "*" + ModelProduct.Product.pheight;
            textType.Text = ModelProduct.PMTypeName + "-" + ModelProduct.PSTypeName;
            textNumber.Text = ModelProduct.Product.pno;
            textSign.Text = ModelProduct.SalesName;
            this.Show();
        }
        public void SetLoction(double x, double y, double X_Transform, double Y_Transform,string Imgpath)
        {
            if (App._MainStyle.Loc_Type == ChildForm.LocalType.左)
            {
                this.Left = x + 110;
                this.Top = y;
            }
            else
            {
                this.Left = x - this.Width-15 ;
                this.Top = y ;
            }
            // The picture-only layout collapses Info and gives the window, image and border the
            // same height of 270.
            Info.Visibility = Visibility.Collapsed;
            this.Height = 270;
            MainImage.Height = 270;
            border.Height = 270;
            MainMenuInfo.StyleHelper.Bind_Image(MainImage, Imgpath, true);
            this.Show();
        }

        /// <summary>
        /// Hiding instead of closing keeps the window alive, so SetLoction can show it again later.
        /// </summary>
        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Hide();
        }
    }
}
