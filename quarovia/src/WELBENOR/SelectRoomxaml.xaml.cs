/*
 * Dialog that collects a room's shape, side lengths, wall height, wall thickness and rotation,
 * checks them and passes itself to onqueren subscribers, who read the public fields. The shape
 * combo switches between the rectangle and L-shape previews and enables the C and D inputs, the
 * rotation list turns the L preview, and the confirm handler parses the text boxes before raising
 * the event and closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace WELBENOR
{ 
    /// <summary>
    /// SelectRoomxaml.xaml 的交互逻辑
    /// </summary>
    public partial class SelectRoomxaml : System.Windows.Window
    {
        /// <summary>
        /// The dialog passes itself, so listeners read the entered values from its fields.
        /// </summary>
        public delegate void queren(SelectRoomxaml select);
        public event queren onqueren;
        public float  LenA;
        public float LenB;
        public float LenC;
        /// <summary>
        /// LenE is 1 for "内墙" and 0 otherwise, set by zhongzhou_DropDownClosed. WallHeight and
        /// WallHou start at 3000 and 240 until confirm overwrites them from the text boxes.
        /// </summary>
        public float LenD = 0;
        public float LenE = 1;
        public int WallHeight = 3000;
        public int WallHou = 240;
        public string Angle;
        public string RoomTP = "";
        public SelectRoomxaml()
        {
            InitializeComponent();

               
        }

        private void Button_click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void ComboBox_Selected(object sender, RoutedEventArgs e)
        {
        }

        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Choosing "矩形房间" disables C and D, shows the rectangle preview and hides the L
            // preview and rotation selector; any other text reverses this.
            if ((sender as ComboBox).Text == "矩形房间")
            {
                this.obj_Cchang.IsEnabled = false;
                this.obj_Dchang.IsEnabled = false;
                this.Lxin.Visibility = Visibility.Hidden;
                this.juxin.Visibility = Visibility.Visible;
                this.xz.Visibility = Visibility.Hidden;
            }
            else
            {
                this.obj_Cchang.IsEnabled = true;
                this.obj_Dchang.IsEnabled = true;
                this.juxin.Visibility = Visibility.Hidden;
                this.Lxin.Visibility = Visibility.Visible;
                this.xz.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException on non-numeric text, before the event is raised.
        /// For a rectangle LenC and LenD are not read and keep their earlier values.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            RoomTP = this.comb.Text;
            LenA = Convert.ToInt32(this.obj_Achang.Text);
            LenB = Convert.ToInt32(this.obj_Bchang.Text);
            if (RoomTP != "矩形房间")
            {
                LenC = Convert.ToInt32(this.obj_Cchang.Text);
                LenD = Convert.ToInt32(this.obj_Dchang.Text);
            }
            if (RoomTP == "L形房间") {
                // An L shape needs A longer than B and C longer than D; for example A 3000 with B
                // 3000 is refused and the dialog stays open.
                if (LenA <= LenB) {
                    System.Windows.Forms.MessageBox.Show("请确保A边大于B边");
                    return;
                }
                if (LenC <= LenD)
                {
                    System.Windows.Forms.MessageBox.Show("请确保C边大于D边");
                    return;
                }
                // Angle is set only for an L shape with a rotation chosen; otherwise it keeps its
                // earlier value.
                var temp = this.XuanZhuan.SelectedItem as TextBlock;
                if (temp != null) {
                    Angle = temp.Text;

                }
                
            }
            WallHeight= Convert.ToInt32(this.obj_WallGao.Text);
            WallHou = Convert.ToInt32(this.obj_WallHou.Text);
            if (onqueren != null) onqueren(this);
            this.Close();
        }

        private void Grid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void zhongzhou_DropDownClosed(object sender, EventArgs e)
        {
            if (zhongzhou.Text == "内墙")
            {
                LenE = 1;
            }
            else {
                LenE = 0;
            }
        }

        /// <summary>
        /// Rotates the L preview about its centre by the selected text read as degrees; before
        /// layout ActualWidth and ActualHeight are 0, which puts the pivot at the corner.
        /// </summary>
        private void XuanZhuan_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var TextBlo = this.XuanZhuan.SelectedItem as TextBlock;
            if (TextBlo!=null) {
                string Ange = TextBlo.Text;
                double ActualWidth = Lxin.ActualWidth;
                double ActualHeight = Lxin.ActualHeight;
                double Angle =System.Convert.ToDouble(Ange);
                this.Lxin.RenderTransform = new RotateTransform(Angle, ActualWidth / 2, ActualHeight / 2);
            }
        }

    }
}
