/*
 * Places a floating window relative to a point the caller passes in, shifted by the offsets held
 * in H_OffSet and V_OffSet.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows;

namespace quarovia
{
    /// <summary>
    /// Win_Cut2DAnd3D.xaml 的交互逻辑
    /// </summary>
    public partial class Win_Cut2DAnd3D : Window
    {
        public double H_OffSet;
        public double V_OffSet;

        public Win_Cut2DAnd3D()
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
            // The offsets default to zero, so the window sits exactly at (x, y) until a caller
            // sets them.
            this.Left = x + H_OffSet;
            this.Top = y + V_OffSet;
        }




    }
}
