/*
 * Runs the login window. On opening it reads a saved dictionary of users from data.bin in the
 * application base directory and fills the form. After a successful login it writes the entered
 * user back to that file. Entries are keyed by login ID, and a password is kept only when the
 * remember box is ticked, encrypted with Windows DPAPI for the current user and stored as Base64.
 * File errors in either direction are caught and ignored, so they never stop the window from
 * opening or a login from finishing.
 */
using quarovia.MainMenuInfo;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net.Http;
using BRIRIVIK;
using JallaNex;
using System.Runtime.Serialization;
using System.IO;
using LorriVo.ToolModel;
using System.CodeDom.Compiler;
using System.Security.Cryptography;
using System.Text;

namespace quarovia.Popup
{
    /// <summary>
    /// Login.xaml 的交互逻辑
    /// </summary>
    public partial class Login : Window
    {
    
        private static readonly string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        /// <summary>
        /// Maps each login ID to its saved entry. FileStreamUserInfo fills it, and RemeberUserInfo
        /// adds to it and writes all of it back.
        /// </summary>
        private Dictionary<string, LoginUser> users = new Dictionary<string, LoginUser>();

        public Login()
        {
            InitializeComponent();

            FileStreamUserInfo();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }



        /// <summary>
        /// 鼠标按下左键拖动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
      

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string loginname = this.textName.Text.Trim();
            string password = this.textPassWord.Password.ToString().Trim();

            var result = RightMenuServices.Login(loginname,password);
            // A null result and a failed result both land in the else branch; only a non-null
            // result adds its Msg to the warning text.
            if (result != null && result.Success)
            {
                //登录成功记住密码
                RemeberUserInfo();
                this.DialogResult = true;
            }
            else {
                string msg = "登录遇到问题...请稍后重试";
                if (result != null)
                {
                    msg += result.Msg;
                }
                CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Warrning, msg);
                cXMessageBox.ShowDialog();
            }
        }

        /// <summary>
        /// 记住密码
        /// </summary>
        private void RemeberUserInfo()
        {
            try
            {
                LoginUser LoginUser = new LoginUser();
                // data.bin位置：程序的基础目录
                FileStream fileStream = new FileStream(AppPtah + "data.bin", FileMode.Create);
                //创建格式化类对象
                DataContractSerializer bf = new DataContractSerializer(typeof(Dictionary<string, LoginUser>));

                LoginUser.LoginID = this.textName.Text.Trim();
                if (checkRember.IsChecked == true)
                {
                    //判断是否真需要记住密码
                    LoginUser.Pwd = ProtectPwd(textPassWord.Password.ToString().Trim());
                }
                else
                {
                    // With remember unticked, the login ID is still saved but with an empty
                    // password, which the loader treats as no stored password.
                    LoginUser.Pwd = "";
                }

                // Remove then Add replaces any older entry for the same ID, so each ID appears
                // once.
                if (users.ContainsKey(LoginUser.LoginID))
                {
                    //如果存在先删除
                    users.Remove(LoginUser.LoginID);
                }
                users.Add(LoginUser.LoginID, LoginUser);//把封装好的对象传给字典保存
                bf.WriteObject(fileStream, users);//把字典对象保存到参数指定的文件里面
                fileStream.Close();
            }
            catch (Exception)
            {
            }
          
        }

        /// <summary>
        /// 走向文件流，获取信息
        /// </summary>
        private void FileStreamUserInfo()
        {
            try
            {
                // OpenOrCreate makes an empty data.bin on first run, and the Length check then
                // skips reading it.
                FileStream fileStream = new FileStream(AppPtah + "data.bin", FileMode.OpenOrCreate);
                if (fileStream.Length > 0)
                {//判断文件是否为空

                    DataContractSerializer bf = new DataContractSerializer(typeof(Dictionary<string, LoginUser>));//创建对象格式化对象
                                                               //反序列化从文件流中读取数据
                    users = bf.ReadObject(fileStream) as Dictionary<string, LoginUser>;

                    // Captured before the loop so that an entry without a password restores the
                    // box's initial state, not a value set for an earlier entry.
                    bool? defaultChecked = this.checkRember.IsChecked;
                    // Each entry overwrites the form fields, so the form shows the last entry the
                    // dictionary enumerates.
                    foreach (LoginUser item in users.Values)
                    {
                        this.textName.Text = item.LoginID;
                        if (item.Pwd != "")
                        {
                            this.textPassWord.Password = UnprotectPwd(item.Pwd);
                            this.checkRember.IsChecked = true;
                        }
                        else
                        {
                            this.textPassWord.Password = "";
                            this.checkRember.IsChecked = defaultChecked;
                        }
                    }
                }
                fileStream.Close();
            }
            catch (Exception)
            {
            }
            

        }

        private static string ProtectPwd(string pwd)
        {
            if (string.IsNullOrEmpty(pwd))
            {
                return pwd;
            }
            // Optional entropy is null, so decryption needs only the same Windows user account;
            // Base64 turns the encrypted bytes into text for the serialized dictionary.
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        private static string UnprotectPwd(string stored)
        {
            if (string.IsNullOrEmpty(stored))
            {
                return stored;
            }
            // Text that is not valid Base64 or that this user cannot decrypt is returned
            // unchanged. For example, "abc!" fails Base64 parsing and goes straight into the
            // password box.
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }
    }
}
