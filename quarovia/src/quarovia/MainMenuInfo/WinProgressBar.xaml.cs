/*
 * Modeless busy window whose bar cycles on its own until the window closes. Callers may set the
 * status text, bar colour and panel opacity. Window_Loaded starts a background loop that pushes
 * values to the bar through its Dispatcher. OnClosed sets windowClosed, which the loop checks
 * before each step.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Media;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// WinProgressBar.xaml 的交互逻辑
    /// </summary>
    public partial class WinProgressBar : Window
    {
        /// <summary>
        /// Written on the UI thread by OnClosed and read by the bar thread. Volatile makes the loop
        /// see the change.
        /// </summary>
        private volatile bool windowClosed;

        public WinProgressBar()
        {
            InitializeComponent();
        }

        protected override void OnClosed(EventArgs e)
        {
            windowClosed = true;
            base.OnClosed(e);
        }

        /// <summary>
        /// 状态文字
        /// </summary>
        public string State
        {
            get { return textState.Text; }
            set { textState.Text = value; }
        }

        /// <summary>
        /// 进度条颜色
        /// </summary>
        public Color ColorNumber
        {
            get { return colorNumber; }
            set
            {
                colorNumber = value;
                bar1.Foreground = new SolidColorBrush(value);
            }
        }
        /// <summary>
        /// Backing value for ColorNumber. The bar's brush is replaced each time it is set.
        /// </summary>
        private Color colorNumber;

        /// <summary>
        /// 背景面板透明度
        /// </summary>
        public double stackPanelOpacity
        {
            get { return stackPanel.Opacity; }
            set { stackPanel.Opacity = value; }
        }

        #region 进度条循环滚动
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Thread thread_bar = new Thread(() =>
            {
                // Loops on a background thread until the window closes: 1..99, then restarts at 0, one step every
                // 150 ms, about 15 s per cycle.
                int i = 1;
                while (!windowClosed)
                {
                    // Invoke waits for the UI thread, so the bar receives i before it is
                    // incremented.
                    bar1.Dispatcher.Invoke(
                        new Action(
                            delegate
                            {
                                bar1.Value = i;
                            }
                        ));
                    i++;
                    Thread.Sleep(150);
                    if (i == 100)
                    {
                        i = 0;
                    }
                }
            });
            thread_bar.SetApartmentState(ApartmentState.STA);
            thread_bar.IsBackground = true;
            thread_bar.Start();
        }
        #endregion
    }
}
