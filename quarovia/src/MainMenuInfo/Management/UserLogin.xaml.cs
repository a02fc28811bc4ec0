/*
 * Runs the sign-in window: password login, phone-and-captcha login, two dialog-based logins
 * through WxLogin, registration, password reset and binding a phone to an already logged-in
 * account, each on its own grid or panel whose Visibility the handlers toggle. A successful path
 * stores the deserialized LoginData in WebSetting.LoginResultData and sets DialogResult to true,
 * which closes the window for its caller. Saved credentials live in data.bin in the application
 * folder, with the password encrypted through Windows DPAPI for the current user. The four
 * captcha-send buttons share one Windows Forms timer and counter, so starting one countdown ends
 * any other still running.
 */
using JallaNex;
using LorriVo;
using LorriVo.ToolModel;
using quarovia.MainMenuInfo;
using quarovia.Popup;
using BRIRIVIK;
using BRIRIVIK.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace MainMenuInfo.Management
{
    public partial class UserLogin : Window
    {

        /// <summary>
        /// Holds the remembered accounts read from or written to data.bin, keyed by LoginID; saving
        /// rebuilds it so the file only ever holds the latest account.
        /// </summary>
        Dictionary<string, LoginUser> users = new Dictionary<string, LoginUser>();
        /// <summary>
        /// Base directory of the running application; every read and write of data.bin is built
        /// from it by string concatenation.
        /// </summary>
        static readonly string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        /// <summary>
        /// Number of one-second ticks elapsed in the current captcha countdown, from 0 up to 60.
        /// </summary>
        int iCountDown;
        /// <summary>
        /// Single timer shared by all four countdowns; ShowCountDown disposes it and replaces it
        /// with a new instance each time a code is sent.
        /// </summary>
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Type 0 opens the login view and fills it from saved credentials; type 1 shows only the
        /// phone-binding grid, which needs WebSetting.LoginResultData from an earlier login; any
        /// other value keeps the layout from the XAML.
        /// </summary>
        public UserLogin(int type)
        {
            this.InitializeComponent();
            if (type==0)
            {
                FileStreamUserInfo();
            }
            else if (type==1)
            {
                gridLoginRegi.Visibility = Visibility.Collapsed;
                gridWangji.Visibility = Visibility.Collapsed;
                gridBangDing.Visibility = Visibility.Visible;
            }
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Ends the whole application at once from the window's exit button.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
            Application.Current.Shutdown();
        }
        private void Window_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Lets the user move the window by dragging anywhere that raises this event.
                this.DragMove();
            }
        }
        /// <summary>
        /// 保存用户账号
        /// </summary>
        private void RemeberUserInfo()
        {
            // Any failure while writing is swallowed, so a save error never blocks a login that
            // already succeeded.
            try
            {
                // When the box is unchecked nothing is written, so an earlier data.bin stays in
                // place and is loaded next time.
                if (checkRember.IsChecked == true)
                {
                    if (File.Exists(AppPtah + "data.bin"))
                    {
                        // The old file is deleted so the new, possibly shorter, serialized data
                        // does not leave old bytes at the end of the file.
                        File.Delete(AppPtah + "data.bin");
                    }
                    LoginUser user = new LoginUser();
                    FileStream fStream = new FileStream(AppPtah + "data.bin", FileMode.OpenOrCreate);
                    DataContractSerializer bFormat = new DataContractSerializer(typeof(Dictionary<string, LoginUser>));

                    user.LoginID = textName.Text.Trim();
                    if (checkRember.IsChecked == true)
                    {
                        // The password is stored only in its DPAPI-protected Base64 form, never as
                        // typed.
                        user.Pwd = ProtectPwd(textPassWord.Password.ToString().Trim());
                    }
                    else
                    {
                        user.Pwd = "";
                    }
                    // Starting from an empty dictionary means only the account being saved ends up
                    // in the file.
                    users = new Dictionary<string, LoginUser>();
                    if (users.ContainsKey(user.LoginID))
                    {
                        users.Remove(user.LoginID);
                    }
                    users.Add(user.LoginID, user);
                    bFormat.WriteObject(fStream, users);
                    fStream.Close();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 读取用户信息
        /// </summary>
        private void FileStreamUserInfo()
        {
            // A missing, empty or unreadable file leaves the login fields as the XAML set them,
            // since errors are swallowed.
            try
            {
                // OpenOrCreate creates an empty file on first run; its length is then 0 and
                // nothing is read.
                using (FileStream fStream = new FileStream(AppPtah + "//data.bin", FileMode.OpenOrCreate))
                {
                    if (fStream.Length > 0)
                    {
                        DataContractSerializer bFormat = new DataContractSerializer(typeof(Dictionary<string, LoginUser>));
                        users = bFormat.ReadObject(fStream) as Dictionary<string, LoginUser>;
                        int iTemp = 0;
                        // Each entry overwrites the fields, so with several entries the last one
                        // enumerated is what the user sees.
                        foreach (LoginUser p in users.Values)
                        {
                            textName.Text = p.LoginID;
                            textPassWord.Password = UnprotectPwd(p.Pwd);
                            checkRember.IsChecked = true;
                            iTemp++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Encrypts with DPAPI in CurrentUser scope, so only the same Windows user on this machine
        /// can decrypt it; null or empty input is returned unchanged.
        /// </summary>
        private static string ProtectPwd(string pwd)
        {
            if (string.IsNullOrEmpty(pwd))
            {
                return pwd;
            }
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }
        /// <summary>
        /// Returns the stored text unchanged when it is not valid Base64 or cannot be decrypted for
        /// this user, so the password box gets that raw text instead of an exception.
        /// </summary>
        private static string UnprotectPwd(string stored)
        {
            if (string.IsNullOrEmpty(stored))
            {
                return stored;
            }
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
        /// <summary>
        /// Shows WxLogin in mode 0 and, when it returns OK, reads WebSetting.LoginResultData, so
        /// that data must already be set by then; a disabled account gets an error and the window
        /// stays open.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            quarovia.ChildForm.WxLogin wxlogin = new quarovia.ChildForm.WxLogin(0);
            wxlogin.ShowDialog();
            if (wxlogin.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (!WebSetting.LoginResultData.IsEnableLogin)
                {
                    StyleHelper.ShowMessageBox_Error("账号已停用，请及时联系管理员");
                    return;
                }
                this.DialogResult = true;
            }
        }
        /// <summary>
        /// Same dialog in mode 1, but an OK result closes this window without checking whether the
        /// account is enabled.
        /// </summary>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            quarovia.ChildForm.WxLogin wxlogin = new quarovia.ChildForm.WxLogin(1);
            wxlogin.ShowDialog();
            if (wxlogin.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.DialogResult = true;
            }
        }
        /// <summary>
        /// Switches the login tab from the password panel to the phone-number panel.
        /// </summary>
        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            panelLogin.Visibility = Visibility.Collapsed;
            panelNumber.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Switches back to the password panel; registration calls this directly after success.
        /// </summary>
        private void Button_Click_8(object sender, RoutedEventArgs e)
        {
            panelLogin.Visibility = Visibility.Visible;
            panelNumber.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Shows the password-reset grid in place of the login and registration grid.
        /// </summary>
        private void Button_Click_13(object sender, RoutedEventArgs e)
        {
            gridWangji.Visibility = Visibility.Visible;
            gridLoginRegi.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Returns to the login and registration grid from either the reset or the binding grid.
        /// </summary>
        private void Button_Click_14(object sender, RoutedEventArgs e)
        {
            gridWangji.Visibility = Visibility.Collapsed;
            gridBangDing.Visibility = Visibility.Collapsed;
            gridLoginRegi.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// The phone number field is used as both the username and the telephone sent to the
        /// server.
        /// </summary>
        private void Button_Click_9(object sender, RoutedEventArgs e)
        {
            string username = textRegiNumber.Text.Trim();
            string password = textRegiUserPass.Password.Trim();
            string telphone = textRegiNumber.Text.Trim();
            string captcha = textRegiCaptcha.Text.Trim();
            // Checks run in order: passwords match, then at least six characters, then a captcha,
            // and only the first failure is shown.
            if (textRegiUserPass.Password != textRegiUserPass2.Password)
            {
                textErrorRegi.Text = "两次密码不一致";
                borderErrorRegi.Visibility = Visibility.Visible;
                return;
            }
            // The length check uses the untrimmed password, so "12345 " passes here while "12345"
            // is what gets sent.
            if (textRegiUserPass.Password.Length < 6)
            {
                textErrorRegi.Text = "密码至少六位";
                borderErrorRegi.Visibility = Visibility.Visible;
                return;
            }
            if (captcha == "")
            {
                textErrorRegi.Text = "请填写验证码";
                borderErrorRegi.Visibility = Visibility.Visible;
                return;
            }
            // The service call runs on a thread-pool thread through the delegate's BeginInvoke, so
            // the window stays responsive while the server answers.
            new Action(() =>
            {
                var rc = BRIRIVIK.RightMenuServices.RegistClientUser(username, password, telphone, captcha);
                // Results go back through the Dispatcher because WPF controls and message boxes
                // may only be touched on the UI thread.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    if (rc.Success)
                    {
                        StyleHelper.ShowMessageBox_Info("注册成功,请登录");
                        this.tabLogin.IsSelected = true;
                        // Passing nulls works because Button_Click_8 does not read its arguments.
                        Button_Click_8(null, null);
                    }
                    else
                    {
                        StyleHelper.ShowMessageBox_Error(rc.Msg);
                    }
                }));
            }).BeginInvoke(null, null);
           
        }
        /// <summary>
        /// Logs in with phone number and captcha; the success path matches the password login,
        /// except that Design_Model is left unchanged.
        /// </summary>
        private void Button_Click_11(object sender, RoutedEventArgs e)
        {

            string username = textLoginNumber.Text.Trim();
            string captcha = textLoginCaptcha.Text.Trim();

            // The server is called before the empty-captcha check, so a request goes out even when
            // the captcha field is blank.
            var resultMode = RightMenuServices.SubmitPhoneLogin(username, captcha);
            if (captcha == "")
            {
                textErrorLogin.Text = "请填写验证码";
                borderErrorLogin.Visibility = Visibility.Visible;
                return;
            }
            if (resultMode.Success)
            {
                var loginResult = Newtonsoft.Json.JsonConvert.DeserializeObject<LoginData>(resultMode.Data);
                // SerialCode is set from the login Id before the enabled check, so it keeps that
                // Id even when the login is refused.
                AppSettingUser.SerialCode = loginResult.Id;
                if (!loginResult.IsEnableLogin)
                {
                    StyleHelper.ShowMessageBox_Error("账号已停用，请及时联系管理员");
                    return;
                }
                // Saves whatever is in the password-login fields, since RemeberUserInfo reads
                // textName and textPassWord.
                RemeberUserInfo();
                BRIRIVIK.Helper.WebSetting.LoginResultData = loginResult;
                this.DialogResult = true;
            }
            else
            {
                CXMessageBox cx = new CXMessageBox(BoxType.Warrning, resultMode.Msg);
                cx.ShowDialog();
            }
        }
        /// <summary>
        /// Blank ID or password returns silently with no message; otherwise the server result is
        /// parsed from its Data JSON into LoginData.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string loginID = this.textName.Text.Trim();
            string pwd = this.textPassWord.Password.ToString().Trim();

            if (loginID == "" || pwd == "")
            {
                return;
            }
            var resultMode = RightMenuServices.Login(loginID, pwd);
            // A null result counts as failure and produces the generic message with no server text
            // added.
            if (resultMode != null && resultMode.Success)
            {
                var loginResult = Newtonsoft.Json.JsonConvert.DeserializeObject<LoginData>(resultMode.Data);
                AppSettingUser.SerialCode = loginResult.Id;
                if (!loginResult.IsEnableLogin)
                {
                    StyleHelper.ShowMessageBox_Error("账号已停用，请及时联系管理员");
                    return;
                }
                RemeberUserInfo();
                BRIRIVIK.Helper.WebSetting.LoginResultData = loginResult;
                // Password login always resets Design_Model to 0 on the shared login data.
                WebSetting.LoginResultData.Design_Model = 0;
                this.DialogResult = true;
            }
            else
            {
                // The server's message is appended to a fixed prefix, for example the prefix
                // followed directly by "password wrong" with no separator.
                string message = "登录遇到问题...";
                if (resultMode != null)
                {
                    message += resultMode.Msg;
                }
                CXMessageBox cx = new CXMessageBox(BoxType.Warrning, message);
                cx.ShowDialog();
            }
        }
        public void AuToLogIn()
        {
        }

        /// <summary>
        /// Resets the password by phone, captcha and new password; each check shows its own error
        /// panel and stops at the first failure.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            string password = textWajiPass1.Password.Trim();
            string phone = textWajiNumber.Text.Trim();
            string captcha = textWajiCaptcha.Text.Trim();
            if (captcha == "")
            {
                textWajiCaptchaError.Text = "请填写验证码";
                panelWajiCaptchaError.Visibility = Visibility.Visible;
                return;
            }
            // An empty phone number passes this check, so only a non-empty number must be exactly
            // 11 characters.
            if (textWajiNumber.Text.Trim() != "")
            {
                if (textWajiNumber.Text.Trim().Length != 11)
                {
                    textWajiNumberError.Text = "手机号格式不正确";
                    panelWajiNumberError.Visibility = Visibility.Visible;
                    return;
                }
            }
            if (textWajiPass1.Password != textWajiPass2.Password)
            {
                textWajiPass1Error2.Text = "两次密码不一致";
                panelWajiPass2Error.Visibility = Visibility.Visible;
                return;
            }
            if (textWajiPass1.Password.Length < 6)
            {
                textWajiPass1Error1.Text = "密码至少六位";
                panelWajiPass1Error.Visibility = Visibility.Visible;
                return;
            }

            var result = RightMenuServices.ChangeClientPwd(phone, password, captcha);
            if (result.Success)
            {
                CXMessageBox cx = new CXMessageBox(BoxType.Info, "修改成功，请登录");
                cx.ShowDialog();
                this.tabLogin.IsSelected = true;
                // After a successful reset the login tab is selected and the login grid shown
                // again.
                Button_Click_14(null, null);
            }
            else
            {
                CXMessageBox cx = new CXMessageBox(BoxType.Error, result.Msg);
                cx.ShowDialog();
            }
        }

        /// <summary>
        /// Binds a phone and password to the account already in WebSetting.LoginResultData, using
        /// the same checks as the reset form.
        /// </summary>
        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            string password = textBDPass1.Password.Trim();
            string phone = textBDNumber.Text.Trim();
            string captcha = textBDCaptcha.Text.Trim();
            if (captcha == "")
            {
                textBDCaptchaError.Text = "请填写验证码";
                panelBDCaptchaError.Visibility = Visibility.Visible;
                return;
            }
            if (textBDNumber.Text.Trim() != "")
            {
                if (textBDNumber.Text.Trim().Length != 11)
                {
                    textBDNumberError.Text = "手机号格式不正确";
                    panelBDNumberError.Visibility = Visibility.Visible;
                    return;
                }
            }
            if (textBDPass1.Password != textBDPass2.Password)
            {
                textBDPass1Error2.Text = "两次密码不一致";
                panelBDPass2Error.Visibility = Visibility.Visible;
                return;
            }
            if (textBDPass1.Password.Length < 6)
            {
                textBDPass1Error1.Text = "密码至少六位";
                panelBDPass1Error.Visibility = Visibility.Visible;
                return;
            }
           
            // Uses the Id of the current login, so this path needs WebSetting.LoginResultData to
            // be set before the form is used.
            var result = RightMenuServices.BindPhoneAccount(WebSetting.LoginResultData.Id, phone, password, captcha);
            if (result.Success)
            {
                // The new number is written into the shared login data locally so the rest of the
                // program sees it without logging in again.
                WebSetting.LoginResultData.TelPhone = phone;
                CXMessageBox cx = new CXMessageBox(BoxType.Info, "绑定成功！");
                cx.ShowDialog();
                this.DialogResult = true;
            }
            else
            {
                CXMessageBox cx = new CXMessageBox(BoxType.Error, result.Msg);
                cx.ShowDialog();
            }
        }
        /// <summary>
        /// Sends a registration code only if the number is 11 characters and CheckUserRe succeeds;
        /// a failed check shows the server's message in the registration error border.
        /// </summary>
        private void Button_Click_12(object sender, RoutedEventArgs e)
        {
            string phone = textRegiNumber.Text.Trim();
            if (phone == "" || phone.Length != 11)
            {
                StyleHelper.ShowMessageBox_Error("请检查输入手机号是否正确");
                return;
            }
            var result = RightMenuServices.CheckUserRe(phone, phone);
            if (!result.Success)
            {
                textErrorRegi.Text = result.Msg;
                borderErrorRegi.Visibility = Visibility.Visible;
                return;
            }
            textErrorRegi.Text = "";
            // Hidden keeps the error border's space in the layout, unlike Collapsed.
            borderErrorRegi.Visibility = Visibility.Hidden;

            if (RightMenuServices.SendPhoneSerialNo(phone).Success)
            {
                ShowCountDown(textRegiCountDown);
            }
        }
        /// <summary>
        /// The login, reset and binding send buttons ignore a number that is not 11 characters
        /// without any message.
        /// </summary>
        private void Button_Click_10(object sender, RoutedEventArgs e)
        {
            string phone = textLoginNumber.Text.Trim();
            if (phone == "" || phone.Length != 11)
            {
                return;
            }
            if (RightMenuServices.SendPhoneSerialNo(phone).Success)
            {
                ShowCountDown(textLoginCountDown);
            }
        }

        private void btnWajiSend_Click(object sender, RoutedEventArgs e)
        {
            string phone = textWajiNumber.Text.Trim();
            if (phone == "" || phone.Length != 11)
            {
                return;
            }
            if (RightMenuServices.SendPhoneSerialNo(phone).Success)
            {
                ShowCountDown(textWajiCountDown);
            }
        }

        private void btnbdSend_Click(object sender, RoutedEventArgs e)
        {
            string phone = textBDNumber.Text.Trim();
            if (phone == "" || phone.Length != 11)
            {
                return;
            }
            // Of the four send handlers, only this one tells the user when sending fails; the
            // others do nothing.
            if (RightMenuServices.SendPhoneSerialNo(phone).Success)
            {
                ShowCountDown(textBDCountDown);

            }
            else
            {
                CXMessageBox cx = new CXMessageBox(BoxType.Warrning, "验证码发送失败");
                cx.ShowDialog();
            }
        }
        /// <summary>
        /// Picks the count grid and send button from the TextBlock's Name, so a TextBlock with any
        /// other name gets a countdown with nothing made visible.
        /// </summary>
        public void ShowCountDown(System.Windows.Controls.TextBlock textBlock)
        {
            // A countdown still running on another panel is ended and its send button restored.
            if (timer1.Enabled)
            {
                // Setting the counter to 60 makes the direct tick call take its finishing branch,
                // which stops the old timer and shows that panel's send button again.
                iCountDown = 60;
                timer2_Tick(timer1, EventArgs.Empty);
            }
            // The handler is detached before disposing so the old timer can no longer call into
            // the shared counter.
            timer1.Tick -= timer2_Tick;
            timer1.Dispose();
            if(textBlock.Name== "textRegiCountDown")
            {
                gridRegiCount.Visibility = Visibility.Visible;
                btnRegiSend.Visibility = Visibility.Collapsed;
            }
            else if(textBlock.Name== "textLoginCountDown")
            {
                gridLoginCount.Visibility = Visibility.Visible;
                btnLoginSend.Visibility = Visibility.Collapsed;
            }
            else if(textBlock.Name== "textWajiCountDown")
            {
                gridWajiCount.Visibility = Visibility.Visible;
                btnWajiSend.Visibility = Visibility.Collapsed;
            }
            else if(textBlock.Name== "textBDCountDown")
            {
                gridBDCount.Visibility = Visibility.Visible;
                btnBDSend.Visibility = Visibility.Collapsed;
            }
            // A Windows Forms timer raises Tick on the creating thread's message loop, here the UI
            // thread, so the tick handler may change controls directly.
            timer1 = new System.Windows.Forms.Timer();
            timer1.Tick += timer2_Tick;
            timer1.Enabled = true;
            // The TextBlock is stored in Tag so the tick handler knows which panel to update and
            // later restore.
            timer1.Tag = textBlock;
            timer1.Interval = 1000;
            // The first tick comes after one full interval, so the text appears about a second
            // after sending.
            iCountDown = 0;
            timer1.Start();
        }

        /// <summary>
        /// Reads its TextBlock from timer1.Tag rather than sender; ticks 1 to 60 show 60 down to 1
        /// seconds left, and tick 61 stops the timer and swaps the send button back.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            var currentTextBlock = (System.Windows.Controls.TextBlock)timer1.Tag;
            if (iCountDown < 60)
            {
                // With iCountDown at 0 this shows 60, and with 59 it shows 1, after which the
                // counter reaches 60.
                currentTextBlock.Text = "发送成功，" + (60 - iCountDown).ToString() + "s后重试";
                iCountDown += 1;
            }
            else
            {
                timer1.Stop();
                timer1.Enabled = false;
                if (currentTextBlock.Name == "textRegiCountDown")
                {
                    gridRegiCount.Visibility = Visibility.Collapsed;
                    btnRegiSend.Visibility = Visibility.Visible;
                }
                else if (currentTextBlock.Name == "textLoginCountDown")
                {
                    gridLoginCount.Visibility = Visibility.Collapsed;
                    btnLoginSend.Visibility = Visibility.Visible;
                }
                else if (currentTextBlock.Name == "textWajiCountDown")
                {
                    gridWajiCount.Visibility = Visibility.Collapsed;
                    btnWajiSend.Visibility = Visibility.Visible;
                }
                else if (currentTextBlock.Name == "textBDCountDown")
                {
                    gridBDCount.Visibility = Visibility.Collapsed;
                    btnBDSend.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Warns as soon as focus leaves the confirm box; the register button checks the same thing
        /// again.
        /// </summary>
        private void textRegiUserPass2_LostFocus(object sender, RoutedEventArgs e)
        {
            if (textRegiUserPass.Password != textRegiUserPass2.Password)
            {
                CXMessageBox cx = new CXMessageBox(BoxType.Error, "两次密码不一致");
                cx.ShowDialog();
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Closing without setting DialogResult makes ShowDialog return false to the caller.
        /// </summary>
        private void Button_Click_15(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void TabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }
    }
}
