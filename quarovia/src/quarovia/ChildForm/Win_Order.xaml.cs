/*
 * An order window with two tabs, an order-management page and a production-batch page, both built
 * in the constructor. Closing the order page closes the window. The batch page's OnReload rebinds
 * the order list so that it reflects batch changes. A selectIndex of 1 opens on the batch tab; any
 * other value keeps the default tab.
 */
using quarovia.CYNENOR_Page;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia.ChildForm
{
    /// <summary>
    /// Win_Order.xaml 的交互逻辑
    /// </summary>
    public partial class Win_Order : Window
    {
        public bool IsMaxStater = false;//当前为小窗体

        public Win_Order(MainWindow owner, int selectIndex)
        {
            InitializeComponent();
            this.Owner = owner;
            Page_Order_DinDanGuanLi order = new Page_Order_DinDanGuanLi();

            order.OnClose += () =>
            {
                this.Close();
            };
            order._mainWindos = owner;
            orderGuanLi.Content = order;

            Page_ShenChanPiCi pici = new Page_ShenChanPiCi(owner);
            pici.OnReload += () =>
            {
                order.BindData(true);
            };
            batchGuanLi.Content = pici;
            if (selectIndex == 1)
            {
                obj_tabcontrol.SelectedIndex = 1;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Toggles between a centred 1100×600 window and the full work area, with IsMaxStater
            // recording which one is current. In a 1920×1040 work area, the small size is placed
            // at 410, 220.
            if (IsMaxStater)
            {
                var windos_width = SystemParameters.WorkArea.Size.Width - 1100d;
                var windos_height = SystemParameters.WorkArea.Size.Height - 600d;

                Left = windos_width / 2;
                Top = windos_height / 2;
                Width = 1100d;
                Height = 600d;
                IsMaxStater = false;
            }
            else
            {
                Left = 0;
                Top = 0;
                Width = SystemParameters.WorkArea.Size.Width;
                Height = SystemParameters.WorkArea.Size.Height;
                IsMaxStater = true;
            }
        }
    }
}
