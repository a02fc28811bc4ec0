using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Pano3D.DAL;
using Pano3D.Helper;
using IOPath = System.IO.Path;
using IOFile = System.IO.File;
using MessageBox = System.Windows.MessageBox;

namespace Pano3D.SidebarMenuInfo.CloudRendering
{
    /// <summary>
    /// XiaoGuo.xaml 的交互逻辑（效果图）
    /// </summary>
    public partial class XiaoGuo : UserControl
    {
        /// <summary>
        /// 选中的效果图任务ID，逗号结尾，如 "7,9,"
        /// </summary>
        public static string id = "";
        /// <summary>
        /// 选中的效果图服务器地址，与 id 一一对应
        /// </summary>
        public static string productImageId = "";

        /// <summary>
        /// 指示下载效果图是否出错
        /// 0,正常
        /// -1,下载失败
        /// </summary>
        public int N_HaveErr = 0;

        public New_JobModel N_OptJobModel { get; set; }//用于为当前效果图绑定一个 job

        /// <summary>
        /// 点击图片，打开图片编辑（参数为任务ID）
        /// </summary>
        public event Action<string> OnShowOptionXGT;

        //运行目录
        public static string exePath = AppDomain.CurrentDomain.BaseDirectory;

        public XiaoGuo(New_JobModel new_Job)
        {
            InitializeComponent();
            //注意这里对象 N_OptJobModel 只存储引用，并不是拷贝
            N_OptJobModel = new_Job;
            // Must follow InitializeComponent, because it writes to the named controls, which are
            // null until the XAML is loaded.
            ReSet_OptJobModel();
        }

        /// <summary>
        /// 按绑定的任务重新设置名称、图片和排队信息
        /// </summary>
        public void ReSet_OptJobModel()
        {
            productName.Text = N_OptJobModel.Job_Name;
            Obj_IsCheck.Tag = N_OptJobModel.Job_Id;
            ShanChu.Tag = N_OptJobModel.Job_Id;
            ReSet_TitleAndImage();
        }

        public void ReSet_TitleAndImage()
        {
            // Queued on the UI thread, so callers on any thread may use this; the job is read when
            // the queued work runs, not at call time.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                if (!String.IsNullOrWhiteSpace(N_OptJobModel.Show_Title))
                {
                    show_xuanranZongShu.Text = N_OptJobModel.Show_Title;
                    show_xuanranZongShu.Visibility = Visibility.Visible;
                }
                else
                {
                    show_xuanranZongShu.Visibility = Visibility.Collapsed;
                }
                // Called inside the dispatcher work because N_ReLoad_BindImage sets
                // productImage.Tag on the thread that calls it.
                N_ReLoad_BindImage(N_OptJobModel.ImagePath);
            }));
        }

        /// <summary>
        /// 后台线程加载压缩后的预览图
        /// </summary>
        public void N_ReLoad_BindImage(string imagePath)
        {
            productImage.Tag = imagePath;
            // Decoding runs on a new thread for each call so a large render does not stall the UI.
            Thread bindImg = new Thread(() =>
            {
                try
                {
                    BitmapImage bitmap1 = new BitmapImage();
                    bitmap1.BeginInit();
                    // Decoded at 500 pixels wide with the height scaled to match, e.g. a 4000x3000
                    // render becomes 500x375.
                    bitmap1.DecodePixelWidth = 500;
                    // OnLoad reads the whole file during EndInit, so the file is not held open
                    // after loading.
                    bitmap1.CacheOption = BitmapCacheOption.OnLoad;
                    // Bypasses the image cache, so reloading the same path after the file changed
                    // shows the new content.
                    bitmap1.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    // A relative or null path throws here and ends in the catch below, leaving the
                    // previous image shown.
                    bitmap1.UriSource = new Uri(imagePath);
                    bitmap1.EndInit();
                    // Freezing lets the UI thread use a bitmap created on this thread; without it,
                    // assigning Source throws.
                    bitmap1.Freeze();
                    this.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        productImage.Source = bitmap1;
                    }));
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(typeof(XiaoGuo), "加载图片错误！" + imagePath + ex);
                }
            });
            bindImg.IsBackground = true;
            bindImg.Start();
        }

        /// <summary>
        /// 选中/取消选中，记录到重新下载用的列表
        /// </summary>
        private void onche(object sender, RoutedEventArgs e)
        {
            string jobId = N_OptJobModel.Job_Id + ",";
            string url = N_OptJobModel.URLImagePath + ",";
            // 两个列表按位置对应，先移除再按需加入
            string[] ids = id.Split(',');
            string[] urls = productImageId.Split(',');
            // id and productImageId are static, so these paired lists are shared by every XiaoGuo
            // instance. Example: "7,9," with "a,b," and job 7 unchecked becomes "9," and "b,".
            id = "";
            productImageId = "";
            for (int i = 0; i < ids.Length && i < urls.Length; i++)
            {
                // The empty entry after the trailing comma is skipped, and every copy of this job
                // is dropped, so repeated toggling never duplicates it.
                if (ids[i] != "" && ids[i] != N_OptJobModel.Job_Id)
                {
                    id = id + ids[i] + ",";
                    productImageId = productImageId + urls[i] + ",";
                }
            }
            // Re-added at the end, so the lists hold jobs in the order they were last checked.
            if (Obj_IsCheck.IsChecked == true)
            {
                id = id + jobId;
                productImageId = productImageId + url;
            }
        }

        /// <summary>
        /// 返回当前的选中状态
        /// </summary>
        public bool N_Check_IsCheck()
        {
            return Obj_IsCheck.IsChecked == true;
        }

        /// <summary>
        /// 选中时返回本地图片路径
        /// </summary>
        public bool N_Check_IsCheckAnd_GetImagePath(ref string imagePath)
        {
            // A checked job that has not finished rendering returns false and leaves imagePath
            // unchanged.
            if (Obj_IsCheck.IsChecked == true && N_OptJobModel.Job_Status == (int)EnumJob_Status.RenderComplete)
            {
                imagePath = N_OptJobModel.ImagePath;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除当前绑定的任务，返回是否成功
        /// </summary>
        public bool N_DeleteThis()
        {
            int count = new SqlService().DelJobList(N_OptJobModel.Job_Id);
            return count > 0;
        }

        /// <summary>
        /// 选中时删除
        /// </summary>
        public void N_Check_Delete()
        {
            if (Obj_IsCheck.IsChecked == true)
            {
                if (N_DeleteThis())
                {
                    Obj_IsCheck.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// 选中时复制效果图到指定目录，可加水印
        /// </summary>
        public void N_Check_Copy(string newPath, bool isAddShuiYin)
        {
            if (Obj_IsCheck.IsChecked == true && N_OptJobModel.Job_Status == (int)EnumJob_Status.RenderComplete)
            {
                newPath = newPath + "\\" + IOPath.GetFileName(N_OptJobModel.ImagePath);
                // Removed first because File.Copy without overwrite throws when the target exists.
                if (IOFile.Exists(newPath))
                {
                    IOFile.Delete(newPath);
                }
                if (isAddShuiYin)
                {
                    //加水印
                    string logoPath = exePath + "\\Logo\\logo.png";
                    ImageHelper.AddWater(N_OptJobModel.ImagePath, newPath, logoPath, "LT");
                }
                else
                {
                    IOFile.Copy(N_OptJobModel.ImagePath, newPath);
                }
                // Reached only when the copy succeeded; an exception above leaves the job
                // selected.
                Obj_IsCheck.IsChecked = false;
            }
        }

        /// <summary>
        /// 选中时复制效果图到指定目录（生成PPT用）
        /// </summary>
        public void CopyPic(string path)
        {
            string imagePath = "";
            if (N_Check_IsCheckAnd_GetImagePath(ref imagePath))
            {
                // Overwrite is on, so two jobs whose images share a file name leave only the later
                // copy.
                IOFile.Copy(imagePath, IOPath.Combine(path, IOPath.GetFileName(imagePath)), true);
            }
        }

        /// <summary>
        /// 删除当前记录
        /// </summary>
        private void Button_Click_ShanChu(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("确定要删除效果图？", "提示", MessageBoxButton.OKCancel,
                MessageBoxImage.Question);
            if (result == MessageBoxResult.OK)
            {
                if (N_DeleteThis())
                {
                    Obj_IsCheck.IsChecked = false;
                    MessageBox.Show("删除成功");
                    this.Visibility = Visibility.Collapsed;
                }
                else
                {
                    MessageBox.Show("删除失败");
                }
            }
        }

        /// <summary>
        /// 渲染完成的效果图打开图片编辑
        /// </summary>
        private void OpenPicture(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A download error (N_HaveErr of -1) keeps the editor from opening even for a finished
            // render.
            if (N_OptJobModel.Job_Status == (int)EnumJob_Status.RenderComplete && N_HaveErr >= 0)
            {
                OnShowOptionXGT?.Invoke(N_OptJobModel.Job_Id);
            }
        }

        private void click_Leave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            //这里是鼠标离开
            if (this.Obj_IsCheck.IsChecked != true)
            {
                // A checked box stays visible after the mouse leaves so the selection remains
                // visible.
                this.Obj_IsCheck.Visibility = Visibility.Collapsed;
            }
            this.ShanChu.Visibility = Visibility.Collapsed;
        }

        private void click_Enter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            //这是鼠标进入
            this.Obj_IsCheck.Visibility = Visibility.Visible;
            this.ShanChu.Visibility = Visibility.Visible;
        }
    }
}
