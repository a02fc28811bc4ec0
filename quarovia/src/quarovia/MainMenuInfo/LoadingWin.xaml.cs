/*
 * Code-behind for a window that does nothing beyond loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// LoadingWin.xaml 的交互逻辑
    /// </summary>
    public partial class LoadingWin : Window
    {
        public LoadingWin()
        {
            InitializeComponent();
        }

        
    }
}
