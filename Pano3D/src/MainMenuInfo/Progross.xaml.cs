namespace Pano3D.MainMenuInfo
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// 进度条类
    /// </summary>
    public partial class Progross : Window
    {
        /// <summary>
        /// 当前窗口与父窗体的相对横坐标
        /// </summary>
        public Double H_OffSet = 0;

        /// <summary>
        /// 当前窗口与父窗体的相对纵坐标
        /// </summary>
        public Double V_OffSet = 0;

        /// <summary>
        /// 父窗体横坐标
        /// </summary>
        public Double Parent_H = 0;

        /// <summary>
        /// 父窗体纵坐标
        /// </summary>
        public Double Parent_V = 0;

        /// <summary>
        /// 文件总数
        /// </summary>
        public int AllCount = 0;

        /// <summary>
        /// 已完成数量
        /// </summary>
        public int DownCount = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Progross()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// 设置父窗体位置
        /// </summary>
        /// <param name="x">父窗体横坐标</param>
        /// <param name="y">父窗体纵坐标</param>
        public void SetLoction(Double x, Double y)
        {
            this.Parent_H = x;
            this.Parent_V = y;
            // The window follows its parent at the saved offset. For example, a parent at (100,
            // 50) with offsets (20, 30) puts this window at (120, 80).
            this.Left = x + this.H_OffSet;
            this.Top = y + this.V_OffSet;
        }

        /// <summary>
        /// 鼠标左击窗口事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件</param>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove blocks until the mouse button is released, so the offset is taken after it,
            // from where the window was dropped. SetLoction later adds these offsets to the
            // parent's new position.
            this.DragMove();
            this.H_OffSet = this.Left - this.Parent_H;
            this.V_OffSet = this.Top - this.Parent_V;
        }

        /// <summary>
        /// 设置标题名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="allCount">总数</param>
        public void SetTitle(String name, int allCount)
        {
            this.AllCount = allCount;
            this.biaoti.Text = name;
            this.jindu.Text = "0";
            this.Show();
        }

        /// <summary>
        /// 开始处理
        /// </summary>
        /// <param name="val">进度条值</param>
        /// <param name="len">进度条长度</param>
        public void SetStart(int val, int len)
        {
            // The loop runs on a thread-pool thread through Delegate.BeginInvoke, so every control
            // update has to go through the Dispatcher. DownCount rises at least once even when val
            // is zero or less.
            new Action(() =>
            {
                while (true)
                {
                    var ram = new Random();
                    // Each step waits a random 0 to len*100 ms. With len 0 there is no wait.
                    System.Threading.Thread.Sleep(ram.Next(0, len * 100));
                    this.DownCount++;
                    this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // DownCount is passed straight in as a percentage, so val is expected
                            // to be at most 100.
                            this.SetJinDu(this.DownCount, "处理PPT中");
                        }));
                    if (this.DownCount >= val)
                    {
                        break;
                    }
                }
            }).BeginInvoke(null, null);
        }

        /// <summary>
        /// 关闭进度条
        /// </summary>
        public void SetEnd()
        {
            this.Close();
        }

        /// <summary>
        /// 设置总数
        /// </summary>
        /// <param name="count">总数</param>
        /// <param name="name">名称</param>
        public void SetAllCount(int count, String name)
        {
            this.biaoti.Text = name;
            this.jindu.Text = "";
            this.AllCount = count;
            this.progressbar.Value = 0;
            this.DownCount = 0;
            this.Show();
        }

        /// <summary>
        /// 设置当前数量
        /// </summary>
        /// <param name="count">数量</param>
        public void SetDownCount(int count)
        {
            this.DownCount += count;
            // The count is turned into a percentage of AllCount. For example, 3 done of 8 gives
            // 37.5, which is shown as "38%".
            this.progressbar.Value = ((1d * this.DownCount) / this.AllCount) * 100;
            this.jindu.Text = Math.Round(this.progressbar.Value, 0) + "%";
            if (this.DownCount >= this.AllCount)
            {
                // The window is hidden, not closed, so SetAllCount can show it again for the next
                // batch.
                this.Hide();                
            }
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        /// <param name="zong">长度</param>
        /// <param name="title">名称</param>
        public void ShowThis(int zong, String title)
        {
            this.biaoti.Text = title;
            this.jindu.Text = "0%";
            this.progressbar.Value = 0;
            this.Show();
        }

        /// <summary>
        /// 设置进度
        /// </summary>
        /// <param name="jd">进度值</param>
        /// <param name="title">名称</param>
        public void SetJinDu(int jd, String title)
        {
            this.biaoti.Text = title;
            // jd is applied directly as the bar value, and the bar's range is 0 to 100.
            this.progressbar.Value = jd;
            this.jindu.Text = (jd) + "%";
        }

        /// <summary>
        /// 关闭进度窗口
        /// </summary>
        /// <param name="zong">进度值</param>
        /// <param name="title">进度条名称</param>
        public void HiddenThis(int zong, String title)
        {
            this.biaoti.Text = title;
            this.jindu.Text = "100%";
            this.progressbar.Value = 100;
            // A closed WPF window cannot be shown again, so this instance must not be reused after
            // this call.
            this.Close();
        }

        /// <summary>
        /// 关闭进度窗口
        /// </summary>
        public void HiddenThis()
        {
            this.progressbar.Value = 100;
            // The window is hidden rather than closed, so it can still be shown again.
            this.Hide();
        }
    }
}
