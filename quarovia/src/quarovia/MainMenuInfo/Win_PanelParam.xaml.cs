/*
 * Titled, draggable panel window whose close button either hides it or really closes it, depending
 * on CloseIsHidden, with ShowState tracking which. GetIntptr returns the native handle hosting
 * obj_panel, which exists only after the window has been shown.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// Win_PanelParam.xaml 的交互逻辑
    /// </summary>
    public partial class Win_PanelParam : Window
    {

        public bool ShowState = true; //是否显示
        public Boolean CloseIsHidden;


        public Win_PanelParam(string title, bool ishidden)
        {
            InitializeComponent();
            obj_title.Text = title;
            CloseIsHidden = ishidden;
        }

        public void ThisShow()
        {
            ShowState = true;
            Show();
        }

        public void ThisHidden()
        {
            // A closed WPF window cannot be shown again, so ThisShow works only after a hide.
            if (CloseIsHidden)
                Visibility = Visibility.Hidden;
            else
                Close();
            ShowState = false;
        }
        public System.IntPtr GetIntptr()
        {

            return ((HwndSource)PresentationSource.FromVisual(obj_panel)).Handle;
        }


        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Button_Close(object sender, RoutedEventArgs e)
        {
            ThisHidden();
        }






    }
}
