using System;
using System.Windows;
using System.Windows.Media.Imaging;
using Pano3D.Helper;
using Pano3D.SidebarMenuInfo.CloudRendering;

namespace Pano3D.MainMenuInfo.PicRender
{
    /// <summary>
    /// PanoPlayer.xaml 的交互逻辑：用 cynenor3dm.dll 的全景查看器预览全景图
    /// </summary>
    public partial class PanoPlayer : Window
    {
        //查看器窗口句柄
        private IntPtr HCxD3dWND = IntPtr.Zero;

        private readonly string imagePath;

        //运行目录
        public static string exePath = AppDomain.CurrentDomain.BaseDirectory;

        public PanoPlayer(string imagePath)
        {
            InitializeComponent();
            this.imagePath = imagePath;
            this.Title = "全景预览 " + AppSetting.PanoUrl;
        }

        /// <summary>
        /// ContentRendered runs after the first layout, so PanoPanel already has a handle for the
        /// viewer to attach to.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            try
            {
                HCxD3dWND = CRQuery.CreateD3dPano(PanoPanel.Handle, exePath);
                // Creating the viewer and showing the file must both succeed. Otherwise the code
                // falls through to the flat image below.
                if (HCxD3dWND != IntPtr.Zero && CRQuery.Show3dPano(imagePath))
                {
                    return;
                }
                LogHelper.WriteLog(typeof(PanoPlayer), "全景查看器未能打开：" + imagePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PanoPlayer), "全景查看器错误：" + ex);
            }
            //没有查看器时平铺显示全景图
            PanoHost.Visibility = Visibility.Collapsed;
            PanoImage.Visibility = Visibility.Visible;
            // new Uri needs an absolute path. A relative one throws here, outside the try.
            PanoImage.Source = new BitmapImage(new Uri(imagePath));
        }
    }
}
