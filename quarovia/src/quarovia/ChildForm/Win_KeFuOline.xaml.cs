/*
 * A pop-up support window that hosts a WPF WebBrowser on a chat page. It can also open a second
 * page in the system browser, start a desktop messaging client, and switch between a remembered
 * size and an enlarged one. GetUrlPath builds both addresses and appends identity query parameters
 * taken from either AppSettingUser or WebSetting.LoginResultData. Navigation starts only once
 * content has rendered, and each navigation first switches the browser's underlying ActiveX object
 * to silent mode. CutMaxMin saves the size in Old_Width and Old_Height when enlarging and restores
 * it when shrinking, so shrinking assumes an earlier enlarge.
 */
using JallaNex;
using BRIRIVIK.Helper;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using dg=System.Windows.Forms;

namespace quarovia.ChildForm
{
    /// <summary>
    /// Win_KeFuOline.xaml 的交互逻辑
    /// </summary>
    public partial class Win_KeFuOline : Window
    {
        /// <summary>
        /// Set only by ThisShow and ThisHidden. Hide keeps the window alive so that it can be shown
        /// again.
        /// </summary>
        public bool IsShow = false;
        public double H_OffSet = 0;
        public double V_OffSet = 0;

        public Win_KeFuOline()
        {
            InitializeComponent();
            this.ContentRendered += Win_KeFuOline_ContentRendered;
        }
        void Win_KeFuOline_ContentRendered(object sender, EventArgs e)
        {
            Uri uri = new Uri(GetUrlPath(true), UriKind.RelativeOrAbsolute);

            // The handler is attached before Navigate so that the first navigation is silenced as
            // well.
            MyIE.Navigating += MyIE_Navigating;
            MyIE.Navigate(uri);
            obj_refear.Visibility = Visibility.Visible;
        }
        private void WebBrowser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            SetWebBrowserSilent(sender as System.Windows.Controls.WebBrowser, true);
        }

        /// <summary>
        /// low selects the embedded chat address (true) or the page that GaoJi opens externally
        /// (false). When ProductLibrary is 0, both name and identity carry SerialCode; otherwise
        /// identity is the login Id, and phone is appended only when it is present.
        /// </summary>
        public string GetUrlPath(bool low = false)
        {
            var url = "";
            if (low)
            {
                url = "https://YOUR_KF5_ACCOUNT.kf5.com/kchat/YOUR_KF5_CHAT_ID";
            }
            else
            {
                url = "http://www.vendor-site.example/page/kf.html";
            }
            if (AppSettingUser.ProductLibrary == 0)
            {//是web版
                url = string.Format("{0}?name={1}&identity={2}", url, AppSettingUser.SerialCode, AppSettingUser.SerialCode);
            }
            else
            {
                url += "?identity=" + WebSetting.LoginResultData.Id;
                if (!string.IsNullOrEmpty(WebSetting.LoginResultData.TelPhone))
                {
                    url += "&phone=" + WebSetting.LoginResultData.TelPhone;
                }
            }
            return url;
        }
        void MyIE_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            SetWebBrowserSilent(sender as System.Windows.Controls.WebBrowser, true);
        }

        void SetWebBrowserSilent(System.Windows.Controls.WebBrowser webBrowser, bool silent)
        {
            // Reads the WebBrowser's private _axIWebBrowser2 field by reflection to reach the
            // ActiveX browser object, then sets its Silent property by late binding. It does
            // nothing if the field is not found or the native browser has not been created yet.
            System.Reflection.FieldInfo fi = typeof(System.Windows.Controls.WebBrowser).GetField("_axIWebBrowser2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (fi == null)
                return;
            object obj = fi.GetValue(webBrowser);
            if (obj != null)
                obj.GetType().InvokeMember("Silent", System.Reflection.BindingFlags.SetProperty, null, obj, new object[] { silent });
        }


        public void SetLoction(double x, double y)
        {
        }

        public void ThisShow()
        {
            // Show is called only on the change from hidden to shown, so repeated calls while
            // visible do nothing.
            if (!IsShow)
            {
                this.IsShow = true;
                this.Show();
            }
        }
        public void ThisHidden()
        {
            IsShow = false;
            this.Hide();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ThisHidden();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, which is why the button state is
            // checked first.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        public double Old_Width = 0d;
        public double Old_Height = 0d;
        private void top_MouseLeave(object sender, MouseEventArgs e)
        {
        }


        /// <summary>
        /// Tries three HKLM registry keys in the listed priority. The first key that exists is used
        /// even if its Install value is empty, and later keys are then not consulted. With a path,
        /// it launches Bin\Timwp.exe under that folder with a message URI for the given number and
        /// hides this window; without one, it shows a message box and the window stays open.
        /// </summary>
        public void DiaoYongQQ(string QQ)
        {
            string regPath1 = "SOFTWARE\\Wow6432Node\\Tencent\\QQ2009";
            string regPath2 = "SOFTWARE\\Tencent\\QQ2009";
            string regPath3 = "SOFTWARE\\Wow6432Node\\Tencent\\TIM";
            string Qpath = "";
            //安装路径必要性优先级从高到低
            RegistryKey machineKey1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regPath1);
            RegistryKey machineKey2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regPath2);
            RegistryKey machineKey3 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regPath3);
            if (machineKey1 != null)
            {
                Qpath = Convert.ToString(machineKey1.GetValue("Install"));
            }
            else if (machineKey2 != null)
            {
                Qpath = Convert.ToString(machineKey2.GetValue("Install"));
            }
            else if (machineKey3 != null)
            {
                Qpath = Convert.ToString(machineKey3.GetValue("Install"));
            }

            if (!string.IsNullOrWhiteSpace(Qpath))
            {
                string ss = Qpath + "\\Bin\\Timwp.exe";
                // The number is URI-escaped, and null becomes an empty string.
                string str = "tencent://message/?uin=" + Uri.EscapeDataString(QQ ?? "");
                Process.Start(ss, str);
                ThisHidden();
            }
            else
            {
                dg.MessageBox.Show("未检测到安装QQ");
            }
        }

        private void Btn_Jietu(object sender, RoutedEventArgs e)
        {
            GaoJi();
        }

        public void GaoJi()
        {
            string url = GetUrlPath(false).Trim();
            Process.Start(url);
        }
        private void Btn_Max(object sender, RoutedEventArgs e)
        {
            CutMaxMin(true);
        }
        private void Btn_Min(object sender, RoutedEventArgs e)
        {
            CutMaxMin(false);
        }


        public void CutMaxMin(bool max)
        {
            // Both toggle buttons are hidden first, and then only the one for the opposite action
            // is shown.
            Max.Visibility = Visibility.Collapsed;
            Min.Visibility = Visibility.Collapsed;
            if (max)
            {
                Min.Visibility = Visibility.Visible;
                Old_Width = Width;
                Old_Height = Height;
                CalWidHei();
                SetToCenter();
            }
            else
            {
                Width = Old_Width;
                Height = Old_Height;
                Max.Visibility = Visibility.Visible;
                SetToCenter();
            }
        }

        /// <summary>
        /// 计算改窗体的宽高
        /// </summary>
        public void CalWidHei()
        {
            // The target is 720 wide (80% of 900) by 80% of the work-area height, and the smaller
            // of the two ratios scales both sides so the aspect ratio is kept. A 600×500 window
            // with a 1000-high work area gives ratios 1.2 and 1.6, so it becomes 720×600.
            double tmp = 0.8d;
            int obj_width = (int)(900 * tmp);
            int obj_height = (int)(System.Windows.SystemParameters.WorkArea.Height * tmp);//工作区高度

            double w = obj_width / Width;
            double h = obj_height / Height;
            if (w > h)
            {
                w = h;
            }
            Width *= w;
            Height *= w;//修改页面宽度
        }

        /// <summary>
        /// 设置窗体在屏幕的中心位置
        /// </summary>
        public void SetToCenter()
        {
            // Centres the window in the work area; for example, a 720×600 window in a 1920×1040
            // work area lands at 600, 220. Owner must be a MainWindow because X_Transform is read
            // through the cast.
            var desktopWidth = System.Windows.SystemParameters.WorkArea.Width;
            var desktopHeight = System.Windows.SystemParameters.WorkArea.Height;
            var transformRatio = (Owner as MainWindow).X_Transform;
            var left = (desktopWidth - Width) / 2;
            var top = (desktopHeight - Height) / 2;
            this.Left = left;
            this.Top = top;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // false asks for a normal refresh rather than a forced one that bypasses the cache.
            MyIE.Refresh(false);
        }
    }
}
