using System.Windows;
using System.Windows.Input;
using BRIRIVIK;
using NorvaLin;
using JallaNex;
using LorroTor;
using BRIRIVIK.Helper;
using quarovia.Popup;
using System.Windows.Forms;
using LorriVo.ToolModel;
using VelsaLix;

namespace quarovia.MainMenuInfo.ApartmentInfo
{
    /// <summary>
    /// Apartment_Shar.xaml 的交互逻辑
    /// </summary>
    public partial class Apartment_Shar : Window
    {
        public Apartment_Shar( )
        {
            InitializeComponent();
            InitialData();
        }
        public void InitialData()
        {
            // The result is fetched but not used, so no area or type options are filled here.
            var result = RightMenuServices.Get_HouseImage_Base_City();
        }

        #region 控件close
        private void Opt_Close(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        #region 长按控件移动
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove only works while the left button is pressed, so other buttons do not move
            // the window.
            if (e.ChangedButton == MouseButton.Left)
                DragMove();
        }
        #endregion

    }
}
