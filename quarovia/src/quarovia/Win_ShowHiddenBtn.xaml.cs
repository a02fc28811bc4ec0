/*
 * Small companion window that sits at its parent's position plus a horizontal and vertical offset,
 * and toggles the visibility of its house-map grid and option button. After its content first
 * renders, it binds to the shared App._MainStyle model and subscribes to layout-side changes. For
 * the left side it sets the model's button angle to 0, and -180 otherwise. SetLoction must be
 * given the parent's coordinates before the offset setters are used, because those reposition from
 * the stored parent point.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using quarovia.ChildForm;

namespace quarovia
{
    /// <summary>
    /// Win_ShowHiddenBtn.xaml 的交互逻辑
    /// </summary>
    public partial class Win_ShowHiddenBtn : Window
    {
        public double H_OffSet = 0;//横向偏移
        public double V_OffSet = 0;//纵向偏移
        public bool IsShowHidden =true;

        public Win_ShowHiddenBtn()
        {
            InitializeComponent();
            gridHouseMap.Background = new SolidColorBrush(Colors.Red);
            // An alpha of 1 keeps the grid practically invisible while still giving it a non-null
            // background, which WPF needs for the grid to receive mouse input.
            gridHouseMap.Background = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
            this.ContentRendered += Win_ShowHiddenBtn_ContentRendered;
        }

        private void Win_ShowHiddenBtn_ContentRendered(object sender, EventArgs e)
        {

            // Done on ContentRendered rather than in the constructor. AddChangeFunc registers
            // Style_ChangeStyle, so later side switches reach this window too.
            this.DataContext = App._MainStyle._win_common_model;
            Style_ChangeStyle(App._MainStyle.Loc_Type);
            App._MainStyle.AddChangeFunc(Style_ChangeStyle);
        }

        public void Style_ChangeStyle(LocalType tp)
        {
            Win_Common_Model _win_common_model = App._MainStyle._win_common_model;
            if (LocalType.左 == tp)
            {
                _win_common_model.AllSmall_LittleBtn_Ang = 0;
            }
            else
            {
                _win_common_model.AllSmall_LittleBtn_Ang = -180;
            }
        }

        public double Parent_X { get; set; } //父窗体坐标X
        public double Parent_Y { get; set; }//父窗体坐标Y
        /// <summary>
        /// 设置自己的坐标属性
        /// </summary>
        public void SetLoction(double x, double y)
        {
            this.Parent_X = x;
            this.Parent_Y = y;
            // Example: a parent at (100, 50) with offsets (20, -10) puts this window at Left 120,
            // Top 40.
            this.Left = x + H_OffSet;
            this.Top = y + V_OffSet;
        }
        public void Set_HV_Offset(double h,double v)
        {
            this.H_OffSet = h;
            this.V_OffSet = v;
            this.Left = Parent_X + H_OffSet;
            this.Top = Parent_Y + V_OffSet;

        }
        public void Set_V_Offset(double v)
        {
            this.V_OffSet = v;
            this.Left = Parent_X + H_OffSet;
            this.Top = Parent_Y + V_OffSet;

        }
        public void SetThisHeight(double height)
        {
            this.Height = height;
        }


        /// <summary>
        /// 点击之后隐藏当前的模型
        /// </summary>
        /// <returns>返回Bool值为true表示是设置成了显示,否则则是隐藏了</returns>
        public bool ChangeState()
        {

            // IsShowHidden starts true, so the first call hides both elements and returns false.
            IsShowHidden = !IsShowHidden;

            gridHouseMap.Visibility = IsShowHidden ? Visibility.Visible : Visibility.Collapsed;
            Opt_ShowHiddenClick.Visibility = IsShowHidden ? Visibility.Visible : Visibility.Collapsed;
            return IsShowHidden;
        }

        private void Window_MouseLeave(object sender, MouseEventArgs e)
        {

        }

        private void Window_MouseEnter(object sender, MouseEventArgs e)
        {

        }
        //是否显示当前的户型设置按键
        public void ShowHiddenThis(bool show)
        {
            if (show)
            {
                Opt_ShowHiddenClick.Visibility = Visibility.Visible;
                this.Visibility = Visibility.Visible;
            }
            else
            {
                // The button becomes Hidden while the window itself is Collapsed; showing makes
                // both Visible again.
                Opt_ShowHiddenClick.Visibility = Visibility.Hidden;
                this.Visibility = Visibility.Collapsed;
            }
        }
    }
}
