/*
 * Page whose code-behind only loads its XAML-defined content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace quarovia.Popup
{
    /// <summary>
    /// drawRoom.xaml 的交互逻辑
    /// </summary>
    public partial class DrawRoom : Page
    {
        public DrawRoom()
        {
            InitializeComponent();
        }
    }
}
