/*
 * A small tool bar shown next to a box selection; each button sends the matching KuangXuanOpt to
 * the owner's 2D server and then hides the bar. ShowThis turns a pixel position into offsets by
 * dividing by the transform factors. For example, x = 300 with X_Transform 1.5 puts Left at 200,
 * and Top is the scaled y plus 20.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NorvaLin;

namespace quarovia.ChildForm
{
    /// <summary>
    /// Win_KuangXuanToolBar.xaml 的交互逻辑
    /// </summary>
    public partial class Win_KuangXuanToolBar : Window
    {
        public double H_OffSet = 0;
        public double V_OffSet = 0;
        private MainWindow _main { get; set; }

        public Win_KuangXuanToolBar()
        {
            InitializeComponent();
        }


        public void SetLoction(double x, double y)
        {
            this.Left = x + H_OffSet;
            this.Top = y + V_OffSet;
        }

        public void ShowThis(bool isshow,int x,int y,double X_Transform, double Y_Transform)
        {
            if (isshow)
            {
                H_OffSet = (x) / X_Transform;
                V_OffSet = (y) / Y_Transform;
                SetLoction(0, 20);
                this.Show();
            }
            else
            {
                HiddenThis();
            }
        }
        public void HiddenThis()
        {
            this.Hide();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var obj_name = (sender as Button).Name;
            KuangXuanOpt opt;
            // The button's Name must match a KuangXuanOpt member; on a mismatch, opt stays at its
            // default value.
            Enum.TryParse(obj_name, out opt);
            _main._server_2D.KuanXuanOpt(opt);
            HiddenThis();
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // _main is set only here, so the buttons work only after rendering and only with a
            // MainWindow as Owner.
            _main = (MainWindow)this.Owner;
        }
    }
}
