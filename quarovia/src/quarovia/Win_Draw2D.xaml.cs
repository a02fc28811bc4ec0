/*
 * A floating wall-drawing panel that pushes the user's choices into the main window's scene. Each
 * of the two text blocks and the two buttons sets N_DrawTP to 0 or 1, and the wall-thickness box
 * writes N_WallThickness; each change is followed by Set_Parameters. SetLoction places the panel
 * at the parent's point plus a stored offset. Dragging the border updates that offset, so later
 * SetLoction calls keep the position the user dragged the panel to. mainWindow must be assigned
 * before any handler runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia
{
    /// <summary>
    /// Win_Draw2D.xaml 的交互逻辑
    /// </summary>
    public partial class Win_Draw2D : Window
    {
        /// <summary>
        /// This must be set by whoever creates the panel, because every handler reaches the scene
        /// through it.
        /// </summary>
        public MainWindow mainWindow;

        public double H_OffSet;
        public double V_OffSet;
        public double Parent_H;
        public double Parent_V;

        public Win_Draw2D()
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
            // The parent point is kept so that a later drag can turn the dropped position back
            // into an offset.
            Parent_H = x;
            Parent_V = y;
            this.Left = x + H_OffSet;
            this.Top = y + V_OffSet;
        }



        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            mainWindow.Scence_Set.m_sence.N_Paramets.N_DrawTP = 0;  //0:中轴线　　１:墙内沿
            // Draw-type changes pass false as the second argument of Set_Parameters, unlike the
            // thickness handler.
            mainWindow.Scence_Set.m_sence.Set_Parameters(false, false);
        }

        private void TextBlock_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            mainWindow.Scence_Set.m_sence.N_Paramets.N_DrawTP = 1;  //0:中轴线　　１:墙内沿
            mainWindow.Scence_Set.m_sence.Set_Parameters(false, false);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove blocks until the button is released, so the offset taken after it records
            // where the window was dropped.
            this.DragMove();
            H_OffSet = this.Left - Parent_H;
            V_OffSet = this.Top - Parent_V;
        }

        /// <summary>
        /// 墙厚限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void obj_qianghou_KeyUp(object sender, KeyEventArgs e)
        {
            // This runs on every key release, so the thickness is applied while the user is still
            // typing.
            TextBox bj = sender as TextBox;
            string value = bj.Text;
            try
            {
                // Convert.ToSingle throws on text that isn't a number, including empty text, which
                // sends control to the catch block without changing the stored thickness.
                mainWindow.Scence_Set.m_sence.N_Paramets.N_WallThickness = Convert.ToSingle(value);
                // Unlike the draw-type handlers, this passes true as the second argument of
                // Set_Parameters.
                mainWindow.Scence_Set.m_sence.Set_Parameters(false, true);
            }
            catch (Exception ex)
            {
                // On bad input the last character is dropped, so "12a" becomes "12". Empty text is
                // left as it is.
                if (value.Length > 0)
                {
                    bj.Text = value.Remove(value.Length - 1);
                    bj.CaretIndex = value.Length;
                }

            }
        }

        private void zhongzhou_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Scence_Set.m_sence.N_Paramets.N_DrawTP = 0;  //0:中轴线　　１:墙内沿
            mainWindow.Scence_Set.m_sence.Set_Parameters(false, false);
        }

        private void neiqiang_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Scence_Set.m_sence.N_Paramets.N_DrawTP = 1;  //0:中轴线　　１:墙内沿
            mainWindow.Scence_Set.m_sence.Set_Parameters(false, false);
        }

    }


}
