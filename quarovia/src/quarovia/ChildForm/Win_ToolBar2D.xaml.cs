/*
 * Floating 2D edit toolbar owned by MainWindow. ShowThis shows only the buttons whose option is in
 * opt, passes a tip name chosen by object type to the owner, places itself from the scaled point
 * and shows; otherwise it hides. Every button runs Btn_Click, which turns the button Name into a
 * ToolBar2DOpt_Enum and forwards it to the owner, using the owner reference cached when the
 * content is first rendered.
 */
using JallaNex.EnumClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace quarovia.ChildForm
{
    /// <summary>
    /// Win_ToolBar2D.xaml 的交互逻辑
    /// </summary>
    public partial class Win_ToolBar2D : Window
    {
        /// <summary>
        /// Cached in Window_ContentRendered; ShowThis reads Owner directly instead.
        /// </summary>
        private MainWindow _main { get; set; }

        //左右
        public double H_OffSet = 0;
        //上下
        public double V_OffSet = 0;

        public Win_ToolBar2D()
        {
            InitializeComponent();
        }

        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        /// <summary>
        /// 设置位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetLoction(double x, double y)
        {
            // The window sits at the given point plus the stored offsets.
            Left = x + H_OffSet;
            Top = y + V_OffSet;
        }

        /// <summary>
        /// 展开或者隐藏
        /// </summary>
        /// <param name="isshow"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="X_Transform"></param>
        /// <param name="Y_Transform"></param>
        /// <param name="opt"></param>
        /// <param name="opttype"></param>
        public void ShowThis(bool isshow, int x, int y, double X_Transform, double Y_Transform, List<ToolBar2DOpt_Enum> opt, string opttype)
        {
            // main is null when Owner is not a MainWindow.
            MainWindow main = Owner as MainWindow;
            if (isshow)
            {
                //显示可以拖动 
                Opt_Delete.Visibility = opt.Contains(ToolBar2DOpt_Enum.删除) ? Visibility.Visible : Visibility.Collapsed;
                Opt_JinXiangX.Visibility = opt.Contains(ToolBar2DOpt_Enum.水平镜像) ? Visibility.Visible : Visibility.Collapsed;
                Opt_JinXiangY.Visibility = opt.Contains(ToolBar2DOpt_Enum.垂直镜像) ? Visibility.Visible : Visibility.Collapsed;
                Opt_XiangQin.Visibility = opt.Contains(ToolBar2DOpt_Enum.详情) ? Visibility.Visible : Visibility.Collapsed;
                Opt_Hidden.Visibility = opt.Contains(ToolBar2DOpt_Enum.隐藏不需要的) ? Visibility.Visible : Visibility.Collapsed;
                Opt_ArcWall.Visibility = opt.Contains(ToolBar2DOpt_Enum.弧形墙切换) ? Visibility.Visible : Visibility.Collapsed;
                Opt_NormalWall.Visibility = opt.Contains(ToolBar2DOpt_Enum.非弧形墙切换) ? Visibility.Visible : Visibility.Collapsed;
                opt_Copy.Visibility = opt.Contains(ToolBar2DOpt_Enum.复制) ? Visibility.Visible : Visibility.Collapsed;
                opt_CengJi_Xia.Visibility = opt.Contains(ToolBar2DOpt_Enum.下置一层) ? Visibility.Visible : Visibility.Collapsed;
                // Each object type maps to one tip name given to N_SetTitle; any other type hides
                // the tip.
                if (opttype == "wall")
                {
                    main.N_SetTitle("弧形墙");
                }
                else if ("floor" == opttype)
                {
                    main.N_SetTitle("水平镜像、垂直镜像");
                }
                else if (opttype == "decorativerib" || opttype == "suspendedceiling" || opttype == "platform")
                {
                    main.N_SetTitle("吊顶地台装饰线_中键");
                }
                else
                {
                    main.N_SetTitle_Hidden();
                }
                // The offsets are the point divided by the scale factors, e.g. x 300 with
                // X_Transform 1.5 gives 200, so SetLoction(0, 20) puts Left at 200 and Top at
                // V_OffSet plus 20.
                H_OffSet = x / X_Transform;
                V_OffSet = y / Y_Transform;
                SetLoction(0, 20);
                Show();
            }
            else
            {
                HiddenThis();
            }
        }

        public void HiddenThis()
        {
            Hide();
        }


        /// <summary>
        /// ContentRendered fires after the first Show, so Btn_Click needs the window to have been
        /// shown once.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            _main = (MainWindow)Owner;
        }

        /// <summary>
        /// 统一处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            ToolBar2DOpt_Enum enum_t;
            // Button names have to match enum member names; when parsing fails enum_t keeps the
            // enum's default value and is still passed on.
            Enum.TryParse(((Button)sender).Name, out enum_t);
            // The toolbar hides before the action runs.
            Hide();
            if (enum_t == ToolBar2DOpt_Enum.详情)
            {
                _main.ShowWin_Detail2D(true);
            }
            else if (enum_t == ToolBar2DOpt_Enum.弧形切换)
            {
                _main.SharHuXing();
            }
            else
            {
                _main.N_SetTitle_Hidden();
                // Every other option hides the owner's tip and goes to the 2D service.
                _main._server_2D.ToolBar2DOpt(enum_t);
            }
        }
    }
}
