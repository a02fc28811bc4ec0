/*
 * A user control whose code only loads its XAML layout, with no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace quarovia.UC_Control
{
    /// <summary>
    /// Interaction logic for UC_IntelligentDesign.xaml
    /// </summary>
    public partial class UC_IntelligentDesign : UserControl
    {
        public UC_IntelligentDesign()
        {
            InitializeComponent();
        }
    }
}
