/*
 * A WPF tile for one panorama entry. It shows the entry's name and a preview image, shows a marker
 * when the Effective flag isn't "1", and reveals buttons on hover to open the entry's URL, delete
 * it, view a reference link or select it. Built from loose strings, it takes the preview from the
 * tempPic folder under the application base directory, or downloads it on a thread-pool worker
 * while reporting bytes to pbDown. Built from an N_Panorama, it loads MapPic directly as a URI.
 * The record id lives in the Tag of Del, Obj_IsCheck and GetCK, where the click handlers and the
 * N_ helpers read it back, and selected ids across all tiles accumulate in the static id string.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Pano3D.Model;
using WPF3D.Helper;

namespace Pano3D.SidebarMenuInfo.CloudRendering
{
    /// <summary>
    /// Programme.xaml 的交互逻辑
    /// </summary>
    public partial class Programme : UserControl
    {
        /// <summary>
        /// Builds the tile from separate strings by handing everything to ceshier, which also runs
        /// InitializeComponent; on this path N_OptModel stays null.
        /// </summary>
        public Programme(string MapPic, string productNames, string Panoramaid, string PanoramaUrl, string ImagePath,
            string Effective)
        {
            ceshier(MapPic, productNames, Panoramaid, PanoramaUrl, ImagePath, Effective);
        }

        /// <summary>
        /// Same steps as ceshier, except that the cached preview is read through a FileStream. With
        /// OnLoad caching the bytes are decoded during EndInit, so the stream can be closed
        /// straight after and the frozen bitmap stays usable.
        /// </summary>
        private void LoadingEffec(string MapPic, string productNames, string Panoramaid, string PanoramaUrl,
            string ImagePath, string Effective)
        {
            try
            {
                InitializeComponent();
                productName.Text = productNames;
                Upd.Tag = PanoramaUrl;
                Del.Tag = Panoramaid;
                Obj_IsCheck.Tag = Panoramaid;
                GetCK.Tag = Panoramaid;
                // Any value other than exactly "1", null included, shows ImageXieGang; this path
                // only ever shows it, so otherwise it keeps its XAML state.
                if (Effective != "1")
                {
                    ImageXieGang.Visibility = Visibility.Visible;
                }

                // A non-empty ImagePath means a real preview exists; its local copy is looked up
                // in tempPic under MapPic's file name.
                if (ImagePath != "")
                {
                    string TempPath_Image1 = exePath + "\\tempPic\\" + MapPic;
                    if (File.Exists(TempPath_Image1))
                    {
                        var bitmap = new BitmapImage();
                        bitmap.BeginInit();
                        bitmap.CacheOption = BitmapCacheOption.OnLoad;
                        using (var stream = File.OpenRead(TempPath_Image1))
                        {
                            bitmap.StreamSource = stream;
                            bitmap.EndInit();
                            bitmap.Freeze();
                        }

                        productImage.Source = bitmap;
                        productImage.Tag = ImagePath;
                    }
                    else
                    {
                        // Everything before the first dot becomes the job id: MapPic "1234.jpg"
                        // gives "1234", which ShowProgressBar saves as "1234.jpg". A name without
                        // a dot is used whole.
                        var pics = MapPic.Split('.');
                        string JobIds = pics[0];
                        ShowProgressBar(ImagePath, JobIds);
                    }
                }
                else
                {
                    // Without an ImagePath the shared placeholder ZanWuHx.png is used, downloaded
                    // once into tempPic and reused from there afterwards.
                    string TempPath_Image2 = exePath + "\\tempPic\\ZanWuHx.png";
                    if (File.Exists(TempPath_Image2))
                    {
                        var bitmap = new BitmapImage();
                        bitmap.BeginInit();
                        bitmap.CacheOption = BitmapCacheOption.OnLoad;
                        using (var stream = File.OpenRead(TempPath_Image2))
                        {
                            bitmap.StreamSource = stream;
                            bitmap.EndInit();
                            bitmap.Freeze();
                        }

                        productImage.Source = bitmap;
                        productImage.Tag = "https://www.pano-cloud.example/CloudProduct/source/ZanWuHx.png";
                    }
                    else
                    {
                        ShowProgressBarZw("https://www.pano-cloud.example/CloudProduct/source/ZanWuHx.png", "ZanWuHx.png");
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the try, including one from the synchronous request inside
                // ShowProgressBar, falls back to the placeholder; an exception thrown here leaves
                // the constructor.
                string TempPath_Image2 = exePath + "\\tempPic\\ZanWuHx.png";
                if (File.Exists(TempPath_Image2))
                {
                    var bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.UriSource = new Uri(TempPath_Image2);
                    bitmap.EndInit();
                    productImage.Source = bitmap;
                    productImage.Tag = "https://www.pano-cloud.example/CloudProduct/source/ZanWuHx.png";
                }
                else
                {
                    ShowProgressBarZw("https://www.pano-cloud.example/CloudProduct/source/ZanWuHx.png", "ZanWuHx.png");
                }
            }
        }

        /// <summary>
        /// Fills the tile and picks the preview in order: cached file for MapPic, then a download
        /// of ImagePath, then the placeholder, which is itself cached or downloaded.
        /// </summary>
        private void ceshier(string MapPic, string productNames, string Panoramaid, string PanoramaUrl,
            string ImagePath, string Effective)
        {
            try
            {
                // InitializeComponent sits inside the try, so a failure while building the XAML
                // controls also routes to the placeholder branch.
                InitializeComponent();
                productName.Text = productNames;
                Upd.Tag = PanoramaUrl;
                Del.Tag = Panoramaid;
                Obj_IsCheck.Tag = Panoramaid;
                GetCK.Tag = Panoramaid;
                if (Effective != "1")
                {
                    ImageXieGang.Visibility = Visibility.Visible;
                }

                if (ImagePath != "")
                {
                    // For MapPic "1234.jpg" this is base\tempPic\1234.jpg, the same path
                    // ShowProgressBar writes for job "1234", so the next load of this tile hits
                    // the cache.
                    string TempPath_Image1 = exePath + "\\tempPic\\" + MapPic;
                    if (File.Exists(TempPath_Image1))
                    {
                        var bitmap = new BitmapImage();
                        bitmap.BeginInit();
                        bitmap.CacheOption = BitmapCacheOption.OnLoad;
                        // With OnLoad the whole file is decoded at EndInit, so the cached file
                        // isn't held open after the image is shown.
                        bitmap.UriSource = new Uri(TempPath_Image1);
                        bitmap.EndInit();
                        productImage.Source = bitmap;
                        // Tag keeps the remote ImagePath, not the local cache path.
                        productImage.Tag = ImagePath;
                    }
                    else
                    {
                        var pics = MapPic.Split('.');
                        string JobIds = pics[0];
                        ShowProgressBar(ImagePath, JobIds);
                    }
                }
                else
                {
                    string TempPath_Image2 = exePath + "\\tempPic\\ZanWuHx.png";
                    if (File.Exists(TempPath_Image2))
                    {
                        var bitmap = new BitmapImage();
                        bitmap.BeginInit();
                        bitmap.CacheOption = BitmapCacheOption.OnLoad;
                        bitmap.UriSource = new Uri(TempPath_Image2);
                        bitmap.EndInit();
                        productImage.Source = bitmap;
                        productImage.Tag = "https://www.pano-cloud.example/CloudProduct/source/ZanWuHx.png";
                    }
                    else
                    {
                        ShowProgressBarZw("https://www.pano-cloud.example/CloudProduct/source/ZanWuHx.png", "ZanWuHx.png");
                    }
                }
            }
            catch (Exception)
            {
                string TempPath_Image2 = exePath + "\\tempPic\\ZanWuHx.png";
                if (File.Exists(TempPath_Image2))
                {
                    var bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.UriSource = new Uri(TempPath_Image2);
                    bitmap.EndInit();
                    productImage.Source = bitmap;
                    productImage.Tag = "https://www.pano-cloud.example/CloudProduct/source/ZanWuHx.png";
                }
                else
                {
                    ShowProgressBarZw("https://www.pano-cloud.example/CloudProduct/source/ZanWuHx.png", "ZanWuHx.png");
                }
            }
        }

        /// <summary>
        /// Sends a HEAD request with a 1000 ms timeout and returns true only for status 200. A
        /// timeout, malformed URL or error status throws into the catch and gives false.
        /// </summary>
        private static bool JudgeFileExist(string url)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.CreateDefault(new Uri(url));
                req.Method = "HEAD";
                req.Timeout = 1000;
                return ((HttpWebResponse)req.GetResponse()).StatusCode == HttpStatusCode.OK;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Decodes the whole image at EndInit and returns a Clone of it; ShowProgressBar calls this
        /// inside Dispatcher.Invoke, so the image is created on the UI thread that shows it.
        /// </summary>
        public static BitmapImage GetBitmapImage(string imagePath)
        {
            var webImageBmp = new BitmapImage();
            webImageBmp.BeginInit();
            webImageBmp.CacheOption = BitmapCacheOption.OnLoad;
            webImageBmp.UriSource = new Uri(imagePath);
            webImageBmp.EndInit();
            return webImageBmp.Clone();
        }


        /// <summary>
        /// Application base directory; every cached preview lives in its tempPic subfolder.
        /// </summary>
        public static string exePath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Static, so all Programme instances share it: a comma-terminated list of selected ids
        /// such as "12,34,", maintained by onche.
        /// </summary>
        public static string id = "";

        public int N_HaveErr = 0;

        // Asynchronously
        public void ShowProgressBar(string path, string JobId)
        {
            pbDown.Visibility = Visibility.Hidden;
            // The saved name is JobId plus ".jpg", whatever format the server sends.
            var temp = exePath + "\\tempPic\\" + JobId + ".jpg";
            if (!Directory.Exists(exePath + "\\tempPic\\"))
            {
                Directory.CreateDirectory(exePath + "\\tempPic\\");
            }

            // The request and the response headers are fetched on the calling thread, which is the
            // UI thread when called from a constructor; only the body copy moves to the pool.
            // ContentLength becomes the bar's Maximum so Value can be given in raw bytes.
            WebRequest req = WebRequest.Create(path);
            WebResponse respone = req.GetResponse();
            pbDown.Maximum = respone.ContentLength;
            // An older copy is removed before the worker recreates the file with FileMode.Create.
            if (File.Exists(temp))
            {
                File.Delete(temp);
            }

            // The worker copies the body in chunks of up to 1024 bytes. A 3000-byte body read as
            // 1024, 1024 and 952 bytes posts running totals 1024, 2048 and 3000, and the next read
            // of 0 ends the loop.
            ThreadPool.QueueUserWorkItem(obj =>
            {
                Stream stream = respone.GetResponseStream();
                Stream fileStream = new FileStream(temp, System.IO.FileMode.Create);
                var sbBytes = new byte[1024];
                long sumDownloadBytes = 0;
                try
                {
                    var n = stream.Read(sbBytes, 0, sbBytes.Length);
                    while (n > 0)
                    {
                        fileStream.Write(sbBytes, 0, n);
                        sumDownloadBytes += n;
                        // BeginInvoke queues the update without waiting, because pbDown may only
                        // be touched on its own dispatcher thread.
                        pbDown.Dispatcher.BeginInvoke(new ProgressBarSetter(SetProgressBar), sumDownloadBytes);
                        n = stream.Read(sbBytes, 0, sbBytes.Length);
                    }
                }
                catch (Exception)
                {
                    // A read or write failure closes both streams, deletes the partial file and
                    // leaves the tile's current image as it is.
                    stream.Close();
                    fileStream.Close();
                    File.Delete(temp);
                    return;
                }

                stream.Close();
                fileStream.Close();
                // Invoke blocks the worker until the UI thread has hidden the bar and swapped the
                // image, and the Tag becomes the remote path.
                if (File.Exists(temp))
                {
                    pbDown.Dispatcher.Invoke(new Action(() => { pbDown.Visibility = Visibility.Hidden; }));
                    productImage.Dispatcher.Invoke(new Action(() =>
                        {
                            productImage.Visibility = Visibility.Visible;
                            productImage.Source = GetBitmapImage(temp);
                            productImage.Tag = path;
                        }));
                }
            }, null);
        }

        /// <summary>
        /// Same download flow as ShowProgressBar, but JobId is the full file name with no ".jpg"
        /// added, so "ZanWuHx.png" lands at tempPic\ZanWuHx.png, the path the placeholder branches
        /// check.
        /// </summary>
        public void ShowProgressBarZw(string path, string JobId)
        {
            pbDown.Visibility = Visibility.Hidden;
            var temp = exePath + "\\tempPic\\" + JobId;
            if (!Directory.Exists(exePath + "\\tempPic\\"))
            {
                Directory.CreateDirectory(exePath + "\\tempPic\\");
            }

            WebRequest req = WebRequest.Create(path);
            WebResponse respone = req.GetResponse();
            pbDown.Maximum = respone.ContentLength;
            if (File.Exists(temp))
            {
                File.Delete(temp);
            }

            ThreadPool.QueueUserWorkItem(obj =>
            {
                Stream stream = respone.GetResponseStream();
                Stream fileStream = new FileStream(temp, System.IO.FileMode.Create);
                var sbBytes = new byte[1024];
                long sumDownloadBytes = 0;
                try
                {
                    var n = stream.Read(sbBytes, 0, sbBytes.Length);
                    while (n > 0)
                    {
                        fileStream.Write(sbBytes, 0, n);
                        sumDownloadBytes += n;
                        pbDown.Dispatcher.BeginInvoke(new ProgressBarSetter(SetProgressBar), sumDownloadBytes);
                        n = stream.Read(sbBytes, 0, sbBytes.Length);
                    }
                }
                catch (Exception)
                {
                    stream.Close();
                    fileStream.Close();
                    File.Delete(temp);
                    return;
                }

                stream.Close();
                fileStream.Close();
                if (File.Exists(temp))
                {
                    pbDown.Dispatcher.Invoke(new Action(() => { pbDown.Visibility = Visibility.Hidden; }));
                    productImage.Dispatcher.Invoke(new Action(() =>
                        {
                            productImage.Visibility = Visibility.Visible;
                            productImage.Source = GetBitmapImage(temp);
                            productImage.Tag = path;
                        }));
                }
            }, null);
        }

        /// <summary>
        /// Target of ProgressBarSetter; it must run on pbDown's dispatcher thread, which is why the
        /// workers post it through BeginInvoke.
        /// </summary>
        public void SetProgressBar(double value)
        {
            this.pbDown.Value = value;
        }

        public delegate void ProgressBarSetter(double value);

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the clicked button's Tag in the default browser, which for Upd is the PanoramaUrl;
        /// a value with no "http" anywhere in it is ignored, and a null Tag throws at ToString.
        /// </summary>
        private void Button_Open(object sender, RoutedEventArgs e)
        {
            Button buttons = sender as Button;

            string GetPanoramaUrl = buttons.Tag.ToString();

            string IdUrl = GetPanoramaUrl;

            if (IdUrl.Contains("http"))
                CloudUpload.SerivesHelper.OpenDefaultBrowserUrl(IdUrl);
        }

        /// <summary>
        /// After OK, N_DeleteThis removes the id in Del.Tag; on success the tile is only collapsed,
        /// not removed from its parent. Cancel does nothing.
        /// </summary>
        private void Delete(object sender, RoutedEventArgs e)
        {
            Button buttons = sender as Button;

            string PanoramaUrl = buttons.Tag.ToString();

            MessageBoxResult result = MessageBox.Show("确定要删除全景方案？", "提示", MessageBoxButton.OKCancel,
                MessageBoxImage.Question);
            if (result == MessageBoxResult.OK)
            {
                var IsDel = N_DeleteThis();

                if (IsDel)
                {
                    this.Visibility = Visibility.Collapsed;

                    MessageBox.Show("删除成功");
                }
                else
                {
                    MessageBox.Show("删除失败");
                }
            }
        }

        /// <summary>
        /// On mouse leave the buttons hide, but a checked checkbox stays visible so the selection
        /// can still be seen.
        /// </summary>
        private void click_Leave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (Obj_IsCheck.IsChecked != true)
            {
                Obj_IsCheck.Visibility = Visibility.Hidden;
            }

            Upd.Visibility = Visibility.Hidden;
            Del.Visibility = Visibility.Hidden;
            GetCK.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// On mouse enter the checkbox and all three buttons are shown, checked or not.
        /// </summary>
        private void click_Enter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (Obj_IsCheck.IsChecked == true)
            {
                Obj_IsCheck.Visibility = Visibility.Visible;
            }

            Obj_IsCheck.Visibility = Visibility.Visible;
            Upd.Visibility = Visibility.Visible;
            Del.Visibility = Visibility.Visible;
            GetCK.Visibility = Visibility.Visible;
        }

        //查看参考
        private void Button_OpenCK(object sender, RoutedEventArgs e)
        {
            // The id comes from N_OptModel when the tile was built from an N_Panorama, and
            // otherwise from GetCK.Tag.
            string Panoramaid = N_OptModel != null ? N_OptModel.Panoramaid : Convert.ToString(GetCK.Tag);

            // Convert.ToString turns a null Tag into an empty string, which skips the lookup. The
            // result is opened only if it contains "http"; otherwise a WinForms message box
            // reports that no web path was found.
            if (Panoramaid != "")
            {
                Pano3D.DAL.SqlService SqlSer = new Pano3D.DAL.SqlService();

                string CheckPDF = SqlSer.GetFanganIDList(Panoramaid);

                if (CheckPDF.Contains("http"))
                {
                    CloudUpload.SerivesHelper.OpenDefaultBrowserUrl(CheckPDF);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("未找到网络路径，无法查看");
                }

            }

        }

        //是否选中

        private void onche(object sender, RoutedEventArgs e)
        {
            string IsCheckPan = "";

            bool? IsCheck = Obj_IsCheck.IsChecked;

            string strid = Obj_IsCheck.Tag.ToString();

            // Checking appends "id," to the shared list.
            if (IsCheck == true)
            {
                id = id + strid + ",";
            }
            else
            {
                // Prefixing a comma puts every id between commas, so ",id," matches only whole
                // ids. For id "12,34,", unchecking 12 gives ",12,34," then ",34," then "34,".
                id = ("," + id).Replace("," + strid + ",", ",").Substring(1);
            }

            // The trailing comma is dropped before publishing, so "34," becomes "34" and an empty
            // list publishes "".
            if (id != "")
            {
                IsCheckPan = id.Substring(0, (id.Length - 1));
            }

            MainWindow.checkboxList = IsCheckPan;
        }

        //以下为最新重构代码-传入N_Panorama
        public N_Panorama N_OptModel { get; set; }

        /// <summary>
        /// Unlike the string path, this uses no tempPic cache and no progress bar, sets
        /// ImageXieGang explicitly either way, and lets exceptions escape to the caller.
        /// </summary>
        public Programme(N_Panorama nwepan)
        {
            InitializeComponent();
            productName.Text = nwepan.panoramaname;
            Upd.Tag = nwepan.PanoramaUrl;
            Del.Tag = nwepan.Panoramaid;
            Obj_IsCheck.Tag = nwepan.Panoramaid;
            GetCK.Tag = nwepan.Panoramaid;
            if (nwepan.Effective != "1")
            {
                ImageXieGang.Visibility = Visibility.Visible;
            }
            else
            {
                ImageXieGang.Visibility = Visibility.Hidden;
            }

            N_OptModel = nwepan;

            ReSet_OptJobModel(nwepan);
        }

        /// <summary>
        /// Refreshes every bound control from N_OptModel after the model has changed; it needs
        /// N_OptModel to be set, which only the N_Panorama constructor does.
        /// </summary>
        public void ReSet_OptJobModel()
        {
            productName.Text = N_OptModel.panoramaname;
            Upd.Tag = N_OptModel.PanoramaUrl;
            Del.Tag = N_OptModel.Panoramaid;
            Obj_IsCheck.Tag = N_OptModel.Panoramaid;
            GetCK.Tag = N_OptModel.Panoramaid;
            if (N_OptModel.Effective != "1")
            {
                ImageXieGang.Visibility = Visibility.Visible;
            }
            else
            {
                ImageXieGang.Visibility = Visibility.Hidden;
            }

            ReSet_OptJobModel(N_OptModel);
        }

        public void ReSet_OptJobModel(N_Panorama new_Job)
        {
            N_ReLoad_BindImage(new_Job.MapPic);
        }

        /// <summary>
        /// Writes the path back into N_OptModel.MapPic first, so a null model throws here. The
        /// image is decoded at 500 px wide with height scaled to keep the aspect ratio, and new Uri
        /// needs an absolute URL or file path.
        /// </summary>
        public void N_ReLoad_BindImage(string imagePath)
        {
            N_OptModel.MapPic = imagePath;
            var bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.DecodePixelWidth = 500;
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.UriSource = new Uri(imagePath);
            bitmap.EndInit();
            productImage.Source = bitmap;
            productImage.Tag = imagePath;
        }
        //以上为最新重构代码-传入N_Panorama
        public bool N_DeleteThis()
        {
            // Deletes by the id in Del.Tag through SqlService.DelFangan; only a result of exactly
            // "1" counts as success, and null or any other string returns false.
            string delid = Del.Tag.ToString();

            Pano3D.DAL.SqlService SqlSer = new Pano3D.DAL.SqlService();

            string Sq_L = SqlSer.DelFangan(delid);

            if (Sq_L != null && Sq_L == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes only when the checkbox is checked; the result is discarded and, unlike Delete,
        /// the tile isn't collapsed.
        /// </summary>
        public void N_Check_Delete()
        {
            bool? IsCheck = Obj_IsCheck.IsChecked;

            if (IsCheck == true)
            {
                N_DeleteThis();
            }
        }

        /// <summary>
        /// A null (indeterminate) checkbox state counts as unchecked.
        /// </summary>
        public bool N_Check_IsCheck()
        {
            bool? IsCheck = Obj_IsCheck.IsChecked;

            if (IsCheck == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false for an unchecked tile without any query. A checked tile asks GetPanoSXXian
        /// about N_OptModel's id and is true only for "1", so N_OptModel must be set.
        /// </summary>
        public bool N_Check_ShangXianXiaXian()
        {
            bool? IsCheck = Obj_IsCheck.IsChecked;

            if (IsCheck == true)
            {
                Pano3D.DAL.SqlService SqlSer = new Pano3D.DAL.SqlService();

                string CheckPDF = SqlSer.GetPanoSXXian(N_OptModel.Panoramaid);

                if (CheckPDF == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
