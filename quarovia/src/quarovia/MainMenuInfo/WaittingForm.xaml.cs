/*
 * Splash window built from the first row of the logo table: column 1 gives the title, column 3 the
 * logo bytes, and columns 4 and 5 the width and height. An empty table throws at Rows[0].
 */
using System.Windows;
namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// WaittingForm.xaml 的交互逻辑
    /// </summary>
    public partial class WaittingForm : Window
    {
        public WaittingForm()
        {
            InitializeComponent();

            var m_dt = BririVik.ChangeLogoServicers.SelectLogo();

            this.Title = m_dt.Rows[0][1].ToString();

            var bylogoimg = m_dt.Rows[0][3] as byte[];

            imgLogo.Source = WPF3D.Helper.FileHelper.ByteArrayToBitmapImage(bylogoimg);

            int width= int.Parse( m_dt.Rows[0][4].ToString());
            int height = int.Parse(m_dt.Rows[0][5].ToString());
            this.Height = height;
            this.Width = width;
        }
    }
}
