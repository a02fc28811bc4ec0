using System.Windows.Controls;

namespace Pano3D.SidebarMenuInfo.CloudRendering
{
    /// <summary>
    /// Loading.xaml 的交互逻辑（加载中遮罩）
    /// </summary>
    public partial class Loading : UserControl
    {
        /// <summary>
        /// Only loads its XAML; the overlay has no code behaviour.
        /// </summary>
        public Loading()
        {
            InitializeComponent();
        }
    }
}
