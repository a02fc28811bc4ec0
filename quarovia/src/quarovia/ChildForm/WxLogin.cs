/*
 * Login dialog that hosts a browser page and polls it once a second for a JSON result left in the
 * value of a jwtLogin element. The constructor sets browser emulation, turns off cookie
 * persistence for WinINet in this process, and navigates to one of two login pages chosen by type.
 * Each timer tick reads that element, and once IsRegist is true it deserializes the same JSON into
 * LoginData, stores it in WebSetting and the user serial code, stops the timer and sets
 * DialogResult to OK, which ends a modal ShowDialog call.
 */
using BRIRIVIK.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace quarovia.ChildForm
{
    public partial class WxLogin : Form
    {

        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]

        public static extern bool InternetSetOption(int hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        public int Type { get; set; }

        public WxLogin(int type)
        {
            InitializeComponent();

            IEVersion.BrowserEmulationSet();
            SuppressWininetBehavior();

            webBrowser1.ScriptErrorsSuppressed = true;
            // A type other than 0 or 1 navigates nowhere, so the browser keeps the Url set in
            // InitializeComponent.
            if (type == 0)
            {
                webBrowser1.Navigate("https://login.portal.example/login/wx/login1.html");
            }
            else if (type == 1)
            {
                webBrowser1.Navigate("https://login.portal.example/login/qq/login1.html");
            }
            // Polling starts here, and the tick handler stops it only after a successful login.
            timer1.Interval = 1000;
            timer1.Enabled = true;
        }

        /// <summary>
        /// 获取当前浏览器IE版本
        /// </summary>
        /// <param name="iever"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        private int getIeVer(string iever, int def)
        {
            // With "v11.0" the dot is at index 3, so characters 1 and 2 give 11 and the result is
            // 11000; a dot at index 0 or 1, or no dot, returns def.
            int pos = iever.IndexOf(".");
            if (pos > 1)
            {
                return int.Parse(iever.Substring(1, pos - 1)) * 1000;
            }
            return def;
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void WxLogin_Load(object sender, EventArgs e)
        {
        }

        private unsafe void SuppressWininetBehavior()
        {
            int INTERNET_SUPPRESS_COOKIE_PERSIST = 3;
            int INTERNET_OPTION_SUPPRESS_BEHAVIOR = 81;
            // The pointer refers to a local int and is valid only for the duration of this call,
            // with sizeof(int) as its length; a handle of 0 applies the option globally rather
            // than to one connection.
            int* intPtr = &INTERNET_SUPPRESS_COOKIE_PERSIST;
            if (!InternetSetOption(
                 0,
                 INTERNET_OPTION_SUPPRESS_BEHAVIOR,
                 new IntPtr(intPtr),
                 sizeof(int)))
            {
                MessageBox.Show("Something went wrong !>?");
            }
        }


        private void timer1_Tick(object sender, EventArgs e)
        {

            try
            {
                // Returns silently until the page has a jwtLogin element with a non-empty value,
                // which also covers ticks that run before any document has loaded.
                if (webBrowser1.Document == null
                   || webBrowser1.Document.All["jwtLogin"] == null
                   || webBrowser1.Document.All["jwtLogin"].GetAttribute("value") == "")
                {
                    return;
                }

                string strJson = webBrowser1.Document.All["jwtLogin"].GetAttribute("value");

                // The cast assumes the value is a JSON object, and any parse or cast error falls
                // into the catch.
                JObject obj = (JObject)JsonConvert.DeserializeObject(strJson);

                // IsRegist must parse as a boolean: false keeps polling on the next tick, and a
                // missing key throws into the catch.
                if (!Convert.ToBoolean(obj["IsRegist"].ToString()))
                {
                    return;
                }
                string userName = obj["Token"].ToString();

                // The same JSON string is deserialized a second time, this time into the typed
                // LoginData.
                var res = JsonConvert.DeserializeObject<LorriVo.LoginData>(strJson);
                WebSetting.LoginResultData = res;
                WebSetting.resultClass = new LorriVo.ResultClass<LorriVo.LoginData>() { Data = res };
                //登录成功
                JallaNex.AppSettingUser.SerialCode = res.Id;

                // Stopping the timer here prevents later ticks from processing the login again.
                this.timer1.Stop();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch
            {
                // Any exception reapplies the cookie setting, and polling continues on the next
                // tick.
                SuppressWininetBehavior();
            }
        }

        private void WxLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void WxLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
