/*
 * Dialog that checks a name and password against the database and closes with a DialogResult
 * telling the caller whether the check passed. Type chooses which account table counts:
 * administrators, ordinary users, or either of them. Both lookups run on every confirm, whatever
 * the Type, and only administrator mode explains a failure.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using quarovia.Popup;
using System.Data;
using BririVik;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// LoginVerify.xaml 的交互逻辑
    /// </summary>
    public partial class LoginVerify : Window
    {
        /// <summary>
        /// Set once by the constructor; any value other than 0, 1 or 2 makes every confirm fail.
        /// </summary>
        public int Type;
        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="type">0是管理员,1是用户,2都可输入</param>
        public LoginVerify(int type)
        {
            InitializeComponent();
            this.Type = type;
        }
        //窗口拖动
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }
        //关闭窗口
        private void Button_click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 确认验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string name = this.textName.Text.Trim();
            string password = this.textPassWord.Password.ToString().Trim();
            // A non-empty table means the trimmed name and password matched a row in that table.
            DataTable superuserTable = ChangeLogoServicers.SelectSuperuser(name, password);
            DataTable dtname = ChangeLogoServicers.SelectTableUser(name, password);
            bool result = false;
            // Only administrator mode shows a message on failure; user mode and either-mode fail
            // silently.
            if (Type == 0)
            {
                if (superuserTable.Rows.Count != 0)
                {
                    result = true;
                }
                else
                {
                    CXMessageBox box = new CXMessageBox(BoxType.Warrning, "用户名密码不正确");
                    box.ShowDialog();
                }
            }
            else if (Type == 1)
            {
                if (dtname.Rows.Count != 0)
                {
                    result = true;
                }
            }
            else if (Type == 2)
            {
                if (superuserTable.Rows.Count != 0)
                {
                    result = true;
                }
                if (dtname.Rows.Count != 0)
                {
                    result = true;
                }
            }
            // Assigning DialogResult closes a window shown with ShowDialog even when the value is
            // false, so one wrong attempt ends the dialog with false.
            this.DialogResult = result;
        }
    }
}
