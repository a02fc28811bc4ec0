/*
 * Shows one job as a list entry: a caption, an optional title line and a preview image decoded on
 * a background thread, plus hover-revealed controls whose Tag holds the job id. The control keeps
 * a reference to the caller's New_JobModel, so after the caller changes that model it calls
 * ReSet_OptJobModel or ReSet_TitleAndImage to show the new values. The batch methods N_Check_Copy,
 * N_Check_RetJobID and N_Check_Delete act only while Obj_IsCheck is checked, and copy and RetJobID
 * clear it afterwards. Sharing asks SqlService for a URL and opens it in the default browser,
 * offering to publish when none is returned.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;
using OpenCvSharp;
using System.Windows.Threading;
using System.Threading;
using Pano3D.DAL;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Windows.Automation;
using System.Windows.Shapes;
using Pano3D.Helper;
using IOPath=System.IO.Path;
using IOFile=System.IO.File;
using CloudUpload;
using Pano3D.MainMenuInfo.PicRender;
using OpenCvSharp.Extensions;
using MessageBox=System.Windows.MessageBox;


namespace Pano3D.SidebarMenuInfo.CloudRendering
{
    /// <summary>
    /// CRQuery.xaml 的交互逻辑
    /// </summary>
    public partial class CRQuery : UserControl
    {
        //客户端窗口句柄
        private IntPtr HCxD3dWND = IntPtr.Zero;
        /// <summary>
        /// 指示渲染全景动作是否出错
        /// 0,正常
        /// 1,IO操作出错
        /// 2,渲染错误，错误代码具体请参考dll
        /// </summary>
        public int N_HaveErr = 0;
        #region dll导入
        /// <summary>
        /// No CharSet is given on these imports, so string arguments are marshalled with the
        /// default ANSI character set.
        /// </summary>
        [DllImport("cynenor3dm.dll", EntryPoint = "CreateD3dPano")]
        public static extern IntPtr CreateD3dPano(IntPtr hwnd, string CurrentDir);
        [DllImport("cynenor3dm.dll", EntryPoint = "Show3dPano")]
        public static extern bool Show3dPano(string PanoFile);
        [DllImport("cynenor3dm.dll", EntryPoint = "MainCommand")]
        public static extern bool SendCommand(int cmdID, string args);
        #endregion
        /// <summary>
        /// Shared with the caller by reference, so edits made elsewhere to this model are what the
        /// ReSet methods read.
        /// </summary>
        public New_JobModel N_OptJobModel { get; set; }//用于为当前 query 绑定一个 job
        //运行目录
        public static string exePath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenDetailss(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
                // Chakan.Tag holds the job id, set by the constructor and by the parameterless
                // ReSet_OptJobModel.
                string strid = Chakan.Tag.ToString();
                PanoDetails details = new PanoDetails(strid);
                details.ShowDialog();
                // PanoDetails.productNames is static and is read after the modal dialog closes, so
                // a non-empty value from the dialog replaces this entry's caption.
                if (PanoDetails.productNames != "")
                {
                    productName.Text = PanoDetails.productNames;
                };
                // A true dialog result collapses this entry.
                if (details.DialogResult == true)
                {
                    this.Visibility = Visibility.Collapsed;
                }
        }

        private void onche(object sender, RoutedEventArgs e)
        {
        }

        public CRQuery(New_JobModel new_Job)
        {
            InitializeComponent();
            productName.Text = new_Job.Job_Name;
            Obj_IsCheck.Tag = new_Job.Job_Id;
            ShanChu.Tag = new_Job.Job_Id;
            YuLan.Tag = new_Job.Job_Id;
            Chakan.Tag = new_Job.Job_Id;
            //注意这里对象 N_OptJobModel 只存储引用，并不是拷贝
            N_OptJobModel = new_Job;
            // Title and image are applied through the dispatcher queue, so they appear shortly
            // after construction rather than immediately.
            ReSet_OptJobModel(new_Job);
        }

        /// <summary>
        /// Re-reads the stored model, rewriting caption and every Tag before queuing the title and
        /// image refresh.
        /// </summary>
        public void ReSet_OptJobModel()
        {
            productName.Text = N_OptJobModel.Job_Name;
            Obj_IsCheck.Tag = N_OptJobModel.Job_Id;
            ShanChu.Tag = N_OptJobModel.Job_Id;
            YuLan.Tag = N_OptJobModel.Job_Id;
            Chakan.Tag = N_OptJobModel.Job_Id;
            ReSet_OptJobModel(N_OptJobModel);
        }

        /// <summary>
        /// Unlike the parameterless ReSet_OptJobModel, this leaves the caption and Tags unchanged.
        /// </summary>
        public void ReSet_TitleAndImage()
        {

            ReSet_OptJobModel(N_OptJobModel);
        }

        public void ReSet_OptJobModel(New_JobModel new_Job)
        {
            // BeginInvoke queues the work on the UI thread, so callers on other threads can use
            // this; the values are read when the queued work runs, not when it is queued.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                // Null, empty or whitespace-only titles hide the title text instead of showing it
                // blank.
                if (!String.IsNullOrWhiteSpace(new_Job.Show_Title))
                {
                    string showtime = new_Job.Show_Title;
                    show_xuanranZongShu.Text = showtime;
                    show_xuanranZongShu.Visibility = Visibility.Visible;
                }
                else
                {
                    show_xuanranZongShu.Visibility = Visibility.Collapsed;
                }

                // The image path is always taken from the stored model, even when a different
                // model is passed as new_Job.
                N_ReLoad_BindImage(N_OptJobModel.ImagePath);
            }));

        }
        /// <summary>
        /// 重新绑定一次图片，当且仅当传入新的imagePath的时候
        /// 会重新修改当前查询结果的图片
        /// 效率会高很多
        /// </summary>
        /// <param name="imagePath"></param>
        public void N_ReLoad_BindImage(string imagePath)
        {
            // The path is written into the shared model before loading, so the model holds the new
            // path even if decoding fails.
            N_OptJobModel.ImagePath = imagePath;
            productImage.Tag = imagePath;
            // Decoding runs on a background thread so large images don't block the UI;
            // IsBackground means it won't keep the process alive.
            Thread bindImg = new Thread(() =>
            {
                try
                {
                    //预览图使用压缩图片进行预览
                    BitmapImage bitmap1 = new BitmapImage();
                    bitmap1.BeginInit();
                    // Only the width is set, so the height is scaled to keep the aspect ratio: an
                    // 8000x4000 image decodes at 500x250.
                    bitmap1.DecodePixelWidth = 500;
                    // OnLoad reads the whole file during EndInit, so the file is not held open
                    // after loading.
                    bitmap1.CacheOption = BitmapCacheOption.OnLoad;
                    // new Uri needs an absolute path; a relative one throws, and the exception is
                    // caught and logged below.
                    bitmap1.UriSource = new Uri(imagePath);
                    bitmap1.EndInit();
                    // Freezing makes the bitmap usable from the UI thread even though it was
                    // created on this worker thread.
                    bitmap1.Freeze();
                    this.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        productImage.Source = bitmap1;
                    }));
                }
                catch (Exception ex)
                {
                    // The failure is only logged; productImage keeps whatever Source it had
                    // before.
                    LogHelper.WriteLog(typeof(Application), "加载图片错误！" + imagePath + ex);
                }
            });
            bindImg.IsBackground = true;
            bindImg.Start();
        }

        /// <summary>
        /// 删除当前绑定工程数据并返回是否删除成功
        /// 只是返回结果，并不执行资源释放操作
        /// </summary>
        /// <returns></returns>
        public bool N_DeleteThis()
        {
            string strId = N_OptJobModel.Job_Id;
            SqlService sqlService = new SqlService();
            int count = sqlService.DelJobList(strId);
            // A positive count from DelJobList counts as success; zero or negative gives false.
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 返回当前的copy状态
        /// </summary>
        /// <returns></returns>
        public bool N_Check_IsCheck()
        {
            // IsChecked is a nullable bool, so an indeterminate (null) state counts as unchecked.
            if (Obj_IsCheck.IsChecked == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 移除当前查询的对象的全景图
        /// </summary>
        /// <returns></returns>
        public void N_Check_Delete()
        {
            //删除
            if (Obj_IsCheck.IsChecked == true)
            {
                // The result is discarded and the checkbox is left checked.
                N_DeleteThis();
            }
        }

        /// <summary>
        /// 返回当前的copy状态，并且将其设置为false
        /// </summary>
        /// <returns></returns>
        public string N_Check_RetJobID()
        {
            // Clearing the checkbox means a second call returns "" until the user checks it again.
            if (Obj_IsCheck.IsChecked == true)
            {
                Obj_IsCheck.IsChecked = false;
                return N_OptJobModel.Job_Id;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 复制当前查询的对象的全景图
        /// </summary>
        /// <returns></returns>
        public void N_Check_Copy(string newPath, bool isAddShuiYin)
        {
            if (Obj_IsCheck.IsChecked == true)
            {
                // For newPath "D:\out" and ImagePath "C:\a\b.jpg" the target is "D:\out\b.jpg"; an
                // existing file is deleted first because File.Copy without overwrite throws when
                // the target exists.
                newPath = newPath + "\\" + IOPath.GetFileName(N_OptJobModel.ImagePath);
                if (IOFile.Exists(newPath))
                {
                    IOFile.Delete(newPath);
                }
                if (isAddShuiYin)
                {
                    //加水印
                    string logoPath = exePath + "\\Logo\\logo.png";
                    // The logo is read from the Logo folder under the run directory, and "LT" is
                    // passed as given.
                    ImageHelper.AddWater(N_OptJobModel.ImagePath, newPath, logoPath, "LT");
                }
                else
                {
                    IOFile.Copy(N_OptJobModel.ImagePath, newPath);
                }
                // Reached only if the copy or watermark did not throw, so a failed copy leaves the
                // entry checked.
                Obj_IsCheck.IsChecked = false;
            }
        }

        /// <summary>
        /// 删除当前记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_ShanChu(object sender, RoutedEventArgs e)
        {
            // The Tag holds the job id assigned in the constructor.
            Button obj = sender as Button;
            string strId = obj.Tag.ToString();
            MessageBoxResult result = MessageBox.Show("确定要删除全景图？", "提示", MessageBoxButton.OKCancel,
                MessageBoxImage.Question);
            if (result == MessageBoxResult.OK)
            {
                SqlService sqlService = new SqlService();
                int count = sqlService.DelJobList(strId);
                if (count > 0)
                {
                    // The click handler already runs on the UI thread, so Invoke runs this
                    // synchronously.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        MessageBox.Show("删除成功");
                        this.Visibility = Visibility.Collapsed;
                    }));
                }
                else
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        MessageBox.Show("删除失败");
                    }));
                }
            }
        }

        /// <summary>
        /// A checked checkbox stays visible after the mouse leaves, so selected entries remain
        /// marked.
        /// </summary>
        private void click_Leave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            //这里是鼠标离开
            if (this.Obj_IsCheck.IsChecked != true)
            {
                this.Obj_IsCheck.Visibility = Visibility.Collapsed;
            }
            this.YuLan.Visibility = Visibility.Collapsed;
            this.Chakan.Visibility = Visibility.Collapsed;
            this.ShanChu.Visibility = Visibility.Collapsed;
        }
        private void click_Enter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            //这是鼠标进入
            if (this.Obj_IsCheck.IsChecked == true)
            {
                this.Obj_IsCheck.Visibility = Visibility.Visible;
            }
            // The checkbox is shown on every mouse enter, whatever its state.
            this.Obj_IsCheck.Visibility = Visibility.Visible;
            this.ShanChu.Visibility = Visibility.Visible;
            // Chakan and YuLan are revealed only when Job_Status is greater than 5.
            if (N_OptJobModel.Job_Status > 5)
            {
                this.Chakan.Visibility = Visibility.Visible;
                this.YuLan.Visibility = Visibility.Visible;
            }
        }

        //预览当前的全景图
        private void Click_GetYuLanPano(object sender, RoutedEventArgs e)
        {
            try
            {
                string jobid = N_OptJobModel.Job_Id;
                string jobCompany = N_OptJobModel.Company;
                // The block runs unless both the id and Company are empty strings.
                if (jobid != "" || jobCompany != "")
                {
                    // AppSetting.PanoUrl is set to the job id before the viewer opens.
                    AppSetting.PanoUrl = jobid;
                    PanoPlayer pl = new PanoPlayer(N_OptJobModel.ImagePath);
                    pl.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the viewer is logged rather than shown.
                LogHelper.WriteLog(typeof(CRQuery), "查看器错误：" + ex);
            }
        }

        #region 获取分享和查看
        //获取当前全景图连接并打开
        private void Click_GetPanoDan(object sender, RoutedEventArgs e)
        {
            Shar();
        }
        //分享全景
        /// <summary>
        /// 打开分享页
        /// </summary>
        public void Shar()
        {
            string jobid = N_OptJobModel.Job_Id;
            string jobCompany = N_OptJobModel.Company;
            if (jobid != "" || jobCompany != "")
            {
            
                // A returned value containing "http" is treated as an existing share link.
                string url = new SqlService().N_SharQJ(jobid);
                if (url.Contains("http"))
                {
                    SerivesHelper.OpenDefaultBrowserUrl(url);
                }
                else
                {
                    MessageBoxResult result = MessageBox.Show("还未发布过全景，是否立即发布？", "", MessageBoxButton.YesNo);
                    if (result == MessageBoxResult.Yes)
                    {
                        // OpenSinNotMap receives AppSetting.Client; if its result is blank or
                        // lacks "http", nothing is opened and no message is shown.
                        string urlString = new SqlService().OpenSinNotMap(jobid, AppSetting.Client);
                        if (!string.IsNullOrWhiteSpace(urlString) && urlString.Contains("http"))
                        {
                            SerivesHelper.OpenDefaultBrowserUrl(urlString);
                        }
                    }
                }

            }
        }
        #endregion
    }
}
