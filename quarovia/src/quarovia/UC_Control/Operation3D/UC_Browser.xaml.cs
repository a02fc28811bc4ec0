/*
 * A user control whose code only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace quarovia.UC_Control.Operation3D
{
    /// <summary>
    /// UC_Browser.xaml 的交互逻辑
    /// </summary>
    public partial class UC_Browser : UserControl
    {
        public UC_Browser()
        {
            InitializeComponent();
        }
    }
}
