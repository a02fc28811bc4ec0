/*
 * Keeps this window at an offset from a parent position: SetLoction places it at the parent
 * coordinates plus the offset, and dragging the border records a new offset.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia
{
    /// <summary>
    /// Win_ShowBackimgBar.xaml 的交互逻辑
    /// </summary>
    public partial class Win_ShowBackimgBar : Window
    {
        public MainWindow mainWindow = null;
        public Win_ShowBackimgBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both offsets start at zero, so the window first lands exactly on the parent point.
        /// </summary>
        public double H_OffSet = 0;//横向偏移
        public double V_OffSet = 0;//纵向偏移

        public double Parent_H = 0; //父窗体坐标X
        public double Parent_V = 0;//父窗体坐标Y
        /// <summary>
        /// 设置自己的坐标属性
        /// </summary>
        public void SetLoction(double x, double y)
        {
            this.Parent_H = x;
            this.Parent_V = y;
            // For example, parent (100, 50) with offset (20, 10) gives Left 120 and Top 60.
            this.Left = x + H_OffSet;
            this.Top = y + V_OffSet;
        }
   

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
            // DragMove returns after the mouse is released, so the offset is taken from the
            // dropped position and kept on later SetLoction calls.
            H_OffSet = Left - Parent_H;
            V_OffSet = Top - Parent_V;
        }


        private void opt_deletelinmotu_Click(object sender, RoutedEventArgs e)
        {

        }

        private void opt_hiddenshow_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
