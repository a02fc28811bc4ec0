/*
 * A floating progress window with two ways of driving it. In counted mode, SetAllCount sets the
 * total, resets the bar and shows the window. Each SetDownCount then adds to the done count, turns
 * it into a percentage and hides the window once the total is reached. In direct mode, ShowThis,
 * SetJinDu and HiddenThis set the percentage and title themselves. Placement uses the same
 * parent-plus-offset scheme as the drawing panel, and dragging updates the offset.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Windows;
using System.Windows.Input;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia
{
    /// <summary>
    /// Win_ProgressBar.xaml 的交互逻辑
    /// </summary>
    public partial class Win_ProgressBar : Window
    {
        public double H_OffSet;
        public double V_OffSet;
        public double Parent_H;
        public double Parent_V;

        /// <summary>
        /// These totals and done counts are used only by the counted mode.
        /// </summary>
        public int AllCount;
        public int DownCount;

        public Win_ProgressBar()
        {
            InitializeComponent();

        }
        /// <summary>
        /// 传入x，y的坐标，来确定在哪儿显示
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetLoction(double x, double y)
        {
            Parent_H = x;
            Parent_V = y;
            this.Left = x + H_OffSet;
            this.Top = y + V_OffSet;
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same drag rule as Win_Draw2D: offset is measured after the move and applied by the
            // next SetLoction.
            this.DragMove();
            // The offset is measured after DragMove returns and is applied by the next SetLoction.
            H_OffSet = this.Left - Parent_H;
            V_OffSet = this.Top - Parent_V;
        }

        /// <summary>
        /// 显示文字，设置总数，设置进度条进度为0
        /// </summary>
        /// <param name="count"></param>
        /// <param name="name"></param>
        public void SetAllCount(int count, string name)
        {
            // Call this before SetDownCount. jindu stays empty until the first SetDownCount.
            biaoti.Text = name;
            jindu.Text = "";
            AllCount = count;
            progressbar.Value = 0;
            DownCount = 0;
            this.Show();
        }

        public void SetDownCount(int count)
        {
            // Counts accumulate across calls, and only SetAllCount resets them.
            DownCount += count;
            // For example, AllCount 8 and DownCount 3 give 3 * 1.0 / 8 * 100 = 37.5, which
            // Math.Round shows as "38%". The 1.0 keeps the division in double, since integer
            // division would give 0.
            progressbar.Value = DownCount * 1.0 / AllCount * 100;
            jindu.Text = Math.Round(progressbar.Value, 0).ToString() + "%";
            // The check uses >= rather than ==, so a batch that overshoots the total still hides
            // the window.
            if (DownCount >= AllCount)
            {
                this.Hide();
            }
        }


        /// <summary>
        /// 显示进度条
        /// </summary>
        /// <param name="zong">总数</param>
        /// <param name="title">标题</param>
        public void ShowThis(int zong, string title)
        {
            biaoti.Text = title;
            jindu.Text = "0%";
            progressbar.Value = 0;
            this.Show();
        }
        /// <summary>
        /// 设置进度条
        /// </summary>
        /// <param name="jd"></param>
        /// <param name="title"></param>
        public void SetJinDu(int jd, string title)
        {

            biaoti.Text = title;
            // jd is taken as a percentage as it stands. Unlike SetDownCount, this never hides the
            // window.
            progressbar.Value = jd;
            jindu.Text = jd.ToString() + "%";
            // Showing the window only when it is hidden lets SetJinDu alone bring it up.
            if (this.IsVisible == false)
            {
                this.Show();
            }
        }

        /// <summary>
        /// 隐藏窗口
        /// </summary>
        /// <param name="zong"></param>
        /// <param name="title"></param>

        public void HiddenThis(int zong, string title)
        {
            biaoti.Text = title;
            jindu.Text ="100%";
            progressbar.Value = 100;
            this.Hide();
        }

        /// <summary>
        /// 直接隐藏窗口
        /// </summary>
        public void HiddenThis()
        {
            // The bar is left full. ShowThis and SetAllCount reset it to 0 when the window is
            // shown again.
            progressbar.Value = 100;
            this.Hide();
        }

    }
}
