/*
 * A secondary menu window that follows a parent position and forwards button choices to a
 * Win_RightMenu. SetMainAndRight must be called before SetShowFunction or any button click,
 * because both use mainWindow and rightMenu. SetLoction stores the parent position so that
 * Set_HV_Offset can apply new offsets without being given it again. In both, Left and Top are the
 * parent position plus the offset.
 */
using quarovia.CYNENOR_Page;
using System.Windows;
using System.Windows.Controls;
using ScenseBase;
using NorvaLin;
using LorroTor;
using System.Windows.Threading;
using dg = System.Windows.Forms;
using GarraVia;
using LorriVo._3DModel;
using VelsaLix;
using BRIRIVIK.Helper;
using BririVik;
using LorriVo._2DModel;

namespace quarovia.ChildForm
{
    /// <summary>
    /// Win_RightMenu_Right.xaml 的交互逻辑
    /// </summary>
    public partial class Win_RightMenu_Right : Window
    {
        public Win_RightMenu rightMenu;
        public MainWindow mainWindow;

        public double H_OffSet = 0;
        public double V_OffSet = 0;
        public double Parent_X = 0;
        public double Parent_Y = 0;

        public Win_RightMenu_Right()
        {
            this.InitializeComponent();
        }
        public void SetMainAndRight(MainWindow main,Win_RightMenu right)
        {
            this.mainWindow = main;
            this.rightMenu = right;
        }
        public void SetLoction(double x,double y)
        {
            Parent_X = x; Parent_Y = y;
            this.Left = x + H_OffSet;
            this.Top = y + V_OffSet;
        }
        public void Set_HV_Offset(double h,double v)
        {
            H_OffSet = h;
            V_OffSet = v;
            this.Left = Parent_X + H_OffSet;
            this.Top = Parent_Y + V_OffSet;
        }

        public void SetShowFunction(bool is2d,string funName,bool isCutFunction)
        {
            // Hidden rather than Collapsed keeps the button's layout space when it is not shown.
            if (is2d)
            {
                btnHuXing.IsChecked = true;
                btnHuXing.Visibility = Visibility.Visible;
            }
            else
            {
                btnHuXing.Visibility = Visibility.Hidden;
            }
            // A null funName only updates the button. Otherwise the named function is shown on the
            // right menu and the main title is hidden.
            if (funName != null)
            {
                this.rightMenu.New_Set_RightShowFunction(funName);
                mainWindow.N_SetTitle_Hidden();
            }
        }

        #region 中间菜单点击替换效果
        private void ComeToChangeSelect(object sender, RoutedEventArgs e)
        {
            // The load check and title hiding run before the menu switches function.
            mainWindow.CheckIsLoad();
            mainWindow.N_SetTitle_Hidden();
            var btnchange = sender as RadioButton;
            // The radio button's Name is passed on as the function name, so the button names are
            // the function names that get sent.
            this.rightMenu.New_Set_RightShowFunction(btnchange.Name);
        }
        #endregion
    }
}
