/*
 * A user control whose code only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace quarovia.UC_Control
{
    /// <summary>
    /// Uc_SoftDecorate.xaml 的交互逻辑
    /// </summary>
    public partial class Uc_SoftDecorate : UserControl
    {
        public Uc_SoftDecorate()
        {
            InitializeComponent();
        }
    }
}
