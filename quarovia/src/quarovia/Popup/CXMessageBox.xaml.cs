/*
 * Shows one message dialog whose look depends on a BoxType. The constructor fills the text of one
 * of four panels and makes it visible: error, info, warning, or an inquiry panel that Ask and
 * Ask_YesNo share. The button handlers only set DialogResult, which closes a window opened with
 * ShowDialog and hands true or false back to the caller. Pressing the left mouse button anywhere
 * on the window drags it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia.Popup
{
    /// <summary>
    /// CXMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class CXMessageBox : Window
    {
        public CXMessageBox(BoxType boxType, string strMessageInfo)
        {
            InitializeComponent();
            // A BoxType that matches none of these branches sets no text and changes no
            // visibility.
            if (boxType == BoxType.Error)
            {
                texterror.Text = strMessageInfo;
                panelerror.Visibility = Visibility.Visible;
            }
            else if(boxType==BoxType.Info)
            {
                textTips.Text = strMessageInfo;
                panelTips.Visibility = Visibility.Visible;
            }
            else if (boxType == BoxType.Warrning)
            {
                textwarning.Text = strMessageInfo;
                panelwarning.Visibility = Visibility.Visible;
            }
            else if (boxType == BoxType.Ask)
            {
                // Ask and Ask_YesNo share one panel and differ only in the captions written to the
                // two inquiry buttons.
                queren.Text = "确定";
                quxiao.Text = "取消";
                textinquiry.Text = strMessageInfo;
                panelinquiry.Visibility = Visibility.Visible;
            }
            else if (boxType == BoxType.Ask_YesNo)
            {
                queren.Text = "是";
                quxiao.Text = "否";
                textinquiry.Text = strMessageInfo;
                panelinquiry.Visibility = Visibility.Visible;
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // Only this handler and the next one return false; every other button reports true.
            this.DialogResult = false;
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //鼠标左键按下窗口移动
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
