/*
 * Login window that hosts a WinForms browser showing a login page and polls it once a second for a
 * hidden jwtLogin value. When that value is JSON whose IsRegist is true, the same JSON is read as
 * LoginData and stored in WebSetting and AppSettingUser. DialogResult is then set to true, which
 * closes the window as a successful login.
 */
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System;
using Newtonsoft.Json;
using LorriVo;
using JallaNex;
using BRIRIVIK.Helper;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// WeChatLogin.xaml 的交互逻辑
    /// </summary>
    public partial class WeChatLogin : Window
    {
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetOption(int hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        Timer timer1 = new Timer();
        public WeChatLogin()
        {
            InitializeComponent();

            SuppressWininetBehavior();
            MyIE.Url = new Uri("https://portal.example/login/wx/login1.html");
            MyIE.ScriptErrorsSuppressed = false;
            MyIE.ScrollBarsEnabled = false;

            timer1.Interval = 1000;
            timer1.Enabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        #region 阻止弹出 wininet.dll错误  
        private unsafe void SuppressWininetBehavior()
        {
            // The pointer refers to this local, so it is valid only during the call. The length 4
            // is the size of the int.
            int dw = 3; // dw defined is as 0x0003
            int* pdw = &dw;
            InternetSetOption(0, 81, (IntPtr)pdw, 4);
        }
        #endregion



        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // An absent or empty element means the login has not completed yet, and the next
                // tick checks again.
                if (MyIE.Document.All["jwtLogin"] == null ||  MyIE.Document.All["jwtLogin"].GetAttribute("value")=="")
                {
                    return;
                }
                string json = MyIE.Document.All["jwtLogin"].GetAttribute("value");
                JObject jo = (JObject)JsonConvert.DeserializeObject(json);

                if (jo["IsRegist"].ToString() != "True")
                {
                    return;
                }
                
                var strtoken = jo["Token"].ToString();
                LoginData loginData = JsonConvert.DeserializeObject<LoginData>(json);
                WebSetting.LoginResultData = loginData;
                WebSetting.resultClass = new ResultClass<LoginData> {  Data = loginData };
                AppSettingUser.SerialCode = loginData.Id;
                this.DialogResult = true;


            }
            catch {
                SuppressWininetBehavior();
            }
        }



       


    }
}
