/*
 * A window that remembers the path of the image it is shown for: ShowThis stores the path before
 * showing the window, and HiddenThis clears it before hiding.
 */
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Pano3D
{
    /// <summary>
    /// show_effectpicture.xaml 的交互逻辑
    /// </summary>
    public partial class Show_EffectPicture : System.Windows.Window
    {
        public Show_EffectPicture()
        {
            InitializeComponent();
        }

        public string N_ImagePath
        {
            get;
            set;
        }

        public void ShowThis(string imagePath)
        {
            N_ImagePath = imagePath;
            this.Show();
        }

        public void HiddenThis()
        {
            // The path is reset to an empty string rather than null while the window is hidden.
            N_ImagePath = "";
            this.Hide();
        }
    }
}
