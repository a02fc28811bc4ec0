/*
 * A dialog window whose public IsEnter flag tells the caller whether the confirm handler closed
 * it; pressing the left mouse button on the window drags it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia.MainMenuInfo.ZestPartInfo
{
    /// <summary>
    /// Add_MangerModular.xaml 的交互逻辑
    /// </summary>
    public partial class Add_MangerModular : Window
    {
        /// <summary>
        /// Becomes true only in opt_Enter, so after closing it tells confirm apart from cancel.
        /// </summary>
        public bool IsEnter = false;

        public Add_MangerModular()
        {
            InitializeComponent();
        }

        //确定按钮触发的事件
        private void opt_Enter(object sender, RoutedEventArgs e)
        {
            IsEnter = true;
            this.Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held down, so both checks guard the call.
            if (e.ChangedButton == MouseButton.Left && e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }

        private void Button_click(object sender, RoutedEventArgs e)
        {
            // Closes without touching IsEnter, which stays false.
            this.Close();
        }
    }
}
