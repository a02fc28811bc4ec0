/*
 * Shows an image in a floating window placed beside a given screen point. Its three entry points
 * differ in how the image is loaded and sized. N_Show_WebOrLocal and N_Show bind the image through
 * StyleHelper and show the window only when binding succeeds, hiding it otherwise. Show(bool, ...)
 * reads a width from an ini file and loads the image directly. Each one sets the height to three
 * quarters of the width and places the window through SetLoction.
 */
using BRIRIVIK.Helper;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace quarovia.ChildForm
{
    /// <summary>
    /// FloatPicture.xaml 的交互逻辑
    /// </summary>
    public partial class FloatPicture : Window
    {
        public FloatPicture()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Paths containing "http" go through the URI binder and others through the local one.
        /// Example: a width of 600 gives a height of 600 / 4 * 3 = 450. When tp isn't LocalType.左,
        /// Left becomes x - 600, so the window's right edge sits at x.
        /// </summary>
        public void N_Show_WebOrLocal(bool isShow, string imagePath, double x, double y, LocalType tp)
        {
            if (isShow)
            {
                bool isOK=false;
                if(imagePath.Contains("http"))
                {
                    isOK = quarovia.MainMenuInfo.StyleHelper.Bind_Image_URI(image, imagePath);
                }
                else
                {
                    isOK = quarovia.MainMenuInfo.StyleHelper.Bind_Image(image, imagePath,true);
                }
                if (isOK)
                {
                    Width = 600;
                    Height = Width / 4 * 3;
                    if (tp == LocalType.左)
                    {
                        SetLoction(x , y);
                    }
                    else
                    {
                        SetLoction(x - Width, y);
                    }
                    Show();
                }
                else
                {
                    N_Hidden();
                }
            }
            else
            {
                N_Hidden();
            }
        }

        /// <summary>
        /// Works like the other overload but always binds locally, sizes the window 500 by 375, and
        /// places its right edge at x.
        /// </summary>
        public void N_Show(bool isShow,string imagePath="",double x=0,double y=0)
        {
            if (isShow)
            {
                Boolean isOK = quarovia.MainMenuInfo.StyleHelper.Bind_Image(image, imagePath, true);
                if (isOK)
                {
                    Width = 500;
                    Height = Width / 4 * 3;
                    SetLoction(x - Width, y);
                    Show();
                }
                else
                {
                    N_Hidden();
                }
            }
            else
            {
                N_Hidden();
            }
        }

        public void N_Hidden()
        {
            Hide();
        }


        /// <summary>
        /// Width starts at 1000 and is replaced by the width key of the Size section in
        /// standard\SetSize.ini under WebSetting.exePath. Other keys are read but not applied. Any
        /// exception while reading or converting is swallowed, keeping whatever width was set
        /// before the failure.
        /// </summary>
        public void Show(bool isshow,string imagePath,double x,double y)
        { 
            if (isshow)
            {
                try
                {
                    string inipath = WebSetting.exePath + "\\standard\\SetSize.ini";
                    string section = "Size";
                    var sizeList = JallaNex.Helper.IniHelper.ReadKeys(section, inipath);
                    Width = 1000;
                    foreach (var item in sizeList)
                    {      
                        string value = JallaNex.Helper.IniHelper.ReadIniData(inipath, section, item, "");
                        if (item == "width")
                        {
                            Width = Convert.ToDouble(value);
                        }
                    }
                }
                catch { }
                
                Height = Width / 4 * 3;  
                // Placement follows the app-wide App._MainStyle.Loc_Type rather than a parameter.
                if (App._MainStyle.Loc_Type == LocalType.左)
                {                  
                    SetLoction(x , y);
                }
                else
                {
                    SetLoction(x - Width, y);
                }

                // new Uri(string) needs an absolute path or URL. A null or empty path keeps the
                // previously shown image.
                if (imagePath != null && imagePath != "")
                {
                    BitmapImage myBitmapImage = new BitmapImage();
                    myBitmapImage.BeginInit();
                    myBitmapImage.UriSource = new Uri(imagePath);
                    myBitmapImage.EndInit();
                    image.Source = myBitmapImage;
                }
                Show();
            }
            else
            {
                Hide();
            }
        }

        public void SetLoction(double x, double y)
        {
            Left = x;
            Top = y;
        }
    }
}
