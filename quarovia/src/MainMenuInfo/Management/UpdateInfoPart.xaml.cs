/*
 * Shows a window with a logo, a title, one or two advertisement images, up to four menu buttons
 * and a paged list of update messages, all fetched from UpdateInfoServices for the value in
 * clientName. The constructor hides both picture panels, resolves clientName, loads the logo and
 * then calls LoadData. LoadData first appends page pageIndex of messages through InitUpdateInfo
 * and then fills the title, pictures and menus. Button_Click advances pageIndex and appends the
 * next page below the earlier ones. Clicking a menu button or a picture opens its Tag address in
 * the browser, but only for absolute http or https addresses.
 */
using BririVik;
using LorriVo;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MainMenuInfo.Management
{
    /// <summary>
    /// UpdateInfoPart.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateInfoPart : Window
    {
        /// <summary>
        /// Key passed to both service calls and used in the logo address; it stays empty until the
        /// constructor sets it.
        /// </summary>
        public  string clientName = "";
        /// <summary>
        /// Page number of the update list, starting at 1; it is only ever incremented, never reset.
        /// </summary>
        public int pageIndex = 1;
        public UpdateInfoPart()
        {
            InitializeComponent();
            // Hidden keeps layout space; LoadData collapses both panels once complete data arrives
            // and then shows at most the one matching the picture count.
            panelPicOne.Visibility = Visibility.Hidden;
            panelPicTwo.Visibility = Visibility.Hidden;

            clientName = NorvaLin.Server_Base.Get_Sign_CloudWeb();
            var logoPath = "https://portal.example/web/img/" + clientName + ".png" ;
            ImageSource imgPath = new BitmapImage(new Uri(logoPath, UriKind.RelativeOrAbsolute));
            imgLogo.Source = imgPath;
            // Runs synchronously, so the window is built only after the service calls return or
            // fail.
            LoadData();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public void LoadData()
        {
            try
            {
                // Messages load before the title data, so page 1 still appears when the check
                // below returns early.
                InitUpdateInfo();
                var result = UpdateInfoServices.GetTitleSignDataList(clientName);
                // If any list is null, the pictures stay Hidden and the menus keep their XAML
                // state.
                if (result.AdvertisementList == null || result.titleModel == null|| result.NewsStartedList == null) return;
                panelPicOne.Visibility = Visibility.Collapsed;
                panelPicTwo.Visibility = Visibility.Collapsed;
                textTitile.Text= result.titleModel.Name;
                // One picture uses panelPicOne itself as the image; two use imgPicTwo1 and
                // imgPicTwo2; with zero or three pictures both panels stay collapsed.
                if (result.AdvertisementList.Count == 1)
                {
                    panelPicOne.Visibility = Visibility.Visible;
                    ImageSource imgPath = new BitmapImage(new Uri(result.AdvertisementList[0].ImgPath, UriKind.RelativeOrAbsolute));
                    panelPicOne.Source = imgPath;
                    panelPicOne.Tag = result.AdvertisementList[0].TargetUrl;
                }
                else if (result.AdvertisementList.Count == 2)
                {
                    panelPicTwo.Visibility = Visibility.Visible;
                    ImageSource imgPath = new BitmapImage(new Uri(result.AdvertisementList[0].ImgPath, UriKind.RelativeOrAbsolute));
                    imgPicTwo1.Source = imgPath;
                    imgPicTwo1.Tag = result.AdvertisementList[0].TargetUrl;
                    ImageSource imgPath2 = new BitmapImage(new Uri(result.AdvertisementList[1].ImgPath, UriKind.RelativeOrAbsolute));
                    imgPicTwo2.Source = imgPath2;
                    imgPicTwo2.Tag = result.AdvertisementList[1].TargetUrl;
                }

                // The checks are cumulative: with 3 entries menus 1 to 3 are set and menu 4 keeps
                // its XAML state; entries past the fourth are ignored.
                if (result.NewsStartedList.Count >= 1)
                {
                    InitMenu(btnMenu1, panelMenu1, result.NewsStartedList[0], borderRed1);
                }
                if (result.NewsStartedList.Count >= 2)
                {
                    InitMenu(btnMenu2, panelMenu2, result.NewsStartedList[1], borderRed2);
                }
                if (result.NewsStartedList.Count >= 3)
                {
                    InitMenu(btnMenu3, panelMenu3, result.NewsStartedList[2], borderRed3);
                }
                if (result.NewsStartedList.Count >= 4)
                {
                    InitMenu(btnMenu4, panelMenu4, result.NewsStartedList[3], borderRed4);
                }
            }
            catch (Exception)
            {
            }


        }

        private void InitMenu(Button btnMenu,StackPanel panelMenu, NewsStarted newsStarted,Border border)
        {
            btnMenu.Tag = newsStarted.Url;
            btnMenu.Content = newsStarted.Name;
            panelMenu.Visibility = Visibility.Visible;
            // GetInfo blocks on a network request, so it runs through the delegate's BeginInvoke
            // off the UI thread, and Dispatcher.Invoke marshals the border change back.
            if (newsStarted.Url.Contains(".html"))
            {
                new Action(() => {
                    var a = GetInfo(newsStarted.Url).AddDays(7);
                    // A result of 1 means modified-time plus 7 days is later than now: modified 3
                    // days ago gives 4 days ahead, so the border shows; 10 days ago gives 3 days
                    // past, so it stays hidden.
                    if (a.CompareTo(DateTime.Now) == 1)
                    {
                        this.Dispatcher.Invoke(new Action(() => {
                            border.Visibility = Visibility.Visible;
                        }));
                    }
                }).BeginInvoke(null,null);
            }
            else if (newsStarted.UpdateTime != "")
            {
                // Parsed with the current culture; a value DateTime.Parse cannot read throws into
                // LoadData's catch, so later menus are left unset.
                var a = DateTime.Parse(newsStarted.UpdateTime).AddDays(7);


                if (a.CompareTo(DateTime.Now) == 1)
                {
                    this.Dispatcher.Invoke(new Action(() => {
                        border.Visibility = Visibility.Visible;
                    }));
                }
            }



        }




        /// <summary>
        /// pageIndex advances even when the fetch returns no data, so a later click asks for the
        /// page after that.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            pageIndex += 1;
            InitUpdateInfo();
        }

        public void InitUpdateInfo()
        {
            try
            {
                var outPutInfo = UpdateInfoServices.GetSignDataList(pageIndex.ToString(), clientName);
                if (outPutInfo.Data != null)
                {
                    foreach (var item in outPutInfo.Data)
                    {

                        #region
                        // Each item becomes its own wrapping TextBlock appended to
                        // panelUpdateMessage; existing children are not cleared, so pages
                        // accumulate.
                        System.Windows.Controls.TextBlock textBlock = new System.Windows.Controls.TextBlock()
                        {
                            Margin = new Thickness(10, 0, 10, 0),
                            TextWrapping = System.Windows.TextWrapping.Wrap,
                            Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#606060")),
                            VerticalAlignment = System.Windows.VerticalAlignment.Center,
                            Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff")),
                            FontSize = 14,
                            Text = item.Name

                        };
                        TextBlock.SetLineHeight(textBlock, 35);

                        panelUpdateMessage.Children.Add(textBlock); 
                        #endregion


                    }
                }
            }
            catch (Exception)
            {
            }

        }

        private void btnMenu1_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            // Reads the address from the sender's Tag, set by InitMenu, so one handler can serve
            // each menu button it is wired to; Trim drops surrounding whitespace before parsing.
            if (btn.Tag != null)
            {
                var url = btn.Tag.ToString();
                if (!string.IsNullOrEmpty(url))
                {
                    OpenWebLink(url.Trim());
                }
            }
        }

        /// <summary>
        /// Works for any Image whose Tag holds an address, as set by LoadData for single or paired
        /// pictures.
        /// </summary>
        private void panelPicOne_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var img = sender as Image;
            if (img.Tag != null)
            {
                var url = img.Tag.ToString();
                if (!string.IsNullOrEmpty(url))
                {
                    OpenWebLink(url);
                }
            }
        }

        private static void OpenWebLink(string url)
        {
            Uri uri;
            // Relative paths and schemes other than http or https are ignored without feedback.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }



        /// <summary>
        /// 获取最后修改时间
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        private DateTime GetInfo(string URL)
        {
            // Only https addresses are requested; an http .html link returns now, so now plus 7
            // days is in the future and its border always shows.
            if (URL.ToLower().StartsWith("https://"))
            {
                DateTime DT;
                System.Net.HttpWebRequest Hwq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(URL);
                Hwq.MaximumAutomaticRedirections = 4;
                // The limit is in kilobytes, so response headers may total up to 4 KB.
                Hwq.MaximumResponseHeadersLength = 4;
                Hwq.Credentials = System.Net.CredentialCache.DefaultCredentials;
                System.Net.HttpWebResponse Hwr = (System.Net.HttpWebResponse)Hwq.GetResponse();

                DT = Hwr.LastModified;
                // Closing the response releases the connection after the header value has been
                // read.
                Hwr.Close();

                return DT;
            }

            return DateTime.Now;

        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held down, which this event ensures, and moves the
            // window while the mouse drags.
            this.DragMove();
        }
    }
}
