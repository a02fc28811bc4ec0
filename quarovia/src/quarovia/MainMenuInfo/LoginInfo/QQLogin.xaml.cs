/*
 * Hosts an embedded browser on a login page and sets a wininet option for the whole process that
 * changes how the browser keeps cookies. A one-second timer watches the page cookie and sets the
 * option again whenever the cookie cannot be split into the expected quoted parts.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace quarovia.MainMenuInfo.LoginInfo
{
    /// <summary>
    /// QQLogin.xaml 的交互逻辑
    /// </summary>
    public partial class QQLogin : Window
    {

        /// <summary>
        /// 浏览器行为控制函数
        /// </summary>
        /// <param name="hInternet"></param>
        /// <param name="dwOption"></param>
        /// <param name="lpBuffer"></param>
        /// <param name="dwBufferLength"></param>
        /// <returns></returns>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool InternetSetOption(int hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        public QQLogin()
        {
            InitializeComponent();

            //参数3 取消Cookie
            SuppressWininetBehavior();

            //访问登录
            MyIE.Url = new Uri("https://cynenor.torlatra.example/login/qq/login2.html");

            //启用脚本错误提示 
            MyIE.ScriptErrorsSuppressed = false;

            //是否显示滚动条
            MyIE.ScrollBarsEnabled = false;

            //定时监视Cookie并重置Cookie
            timer1.Interval = 1000;
            timer1.Enabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

       System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        //移除Cookie的实现，只需设置选项即可全局控制IE浏览器
        unsafe void SuppressWininetBehavior()
        {
            //This disables the cookies for the current app
            int option = 3;
            // The pointer to a stack local stays valid for this call, which is long enough for
            // InternetSetOption to read the value; a zero handle applies the option to the whole
            // process.
            int* optionPtr = &option;
            InternetSetOption(0, 81, new IntPtr(optionPtr), sizeof(int));
        }

        //不断重置Cookie防止登录后被重写
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Document is null until a page has loaded, so the tick does nothing before then.
            string cookie = MyIE.Document?.Cookie;
            if (cookie != null)
            {
                try
                {
                    //获取openid_access_token中的login_unionid
                    string login_unionid = cookie.Split('"')[3].ToString();
                }
                catch
                {
                    // A cookie with fewer than four quote-separated parts throws on index 3 and
                    // ends up here.
                    SuppressWininetBehavior();
                }
            }
        }
    }
}
