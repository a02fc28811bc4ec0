/*
 * Shows the page at the given address in a WPF browser control placed inside the grid.
 */
namespace Pano3D.MainMenuInfo.PicRender
{
    public partial class PanoList
    {
        public PanoList(string serverPath)
        {
            // This must run first, because gridSample is only set once the XAML loads.
            InitializeComponent();
            var webBrowser = new System.Windows.Controls.WebBrowser();
            webBrowser.Navigate(serverPath);
            this.gridSample.Children.Add(webBrowser);
        }
    }
}
