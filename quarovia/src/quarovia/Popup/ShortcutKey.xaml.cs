/*
 * Shows a window with two images, and its two buttons make exactly one of them visible at a time.
 * A close button shuts only this window, and pressing the left mouse button drags it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JallaNex;
using WpfAnimatedGif;
using System.Windows.Media.Animation;
using quarovia.MainMenuInfo;
using BRIRIVIK;

namespace quarovia.Popup
{
    /// <summary>
    /// ShortcutKey.xaml 的交互逻辑
    /// </summary>
    public partial class ShortcutKey : Window
    {
        public ShortcutKey()
        {
            InitializeComponent();
        }

        //关闭窗口
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // This closes only this window, while the login window's close button ends the whole
            // application.
            this.Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            image1.Visibility = Visibility.Visible;
            // Collapsed rather than Hidden, so the image that is not shown also takes no layout
            // space.
            image2.Visibility = Visibility.Collapsed;
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            image2.Visibility = Visibility.Visible;
            image1.Visibility = Visibility.Collapsed;
        }
    }
}
