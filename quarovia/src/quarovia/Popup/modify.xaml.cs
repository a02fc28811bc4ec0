/*
 * Edits one PlanInfo in a dialog. The constructor sets it as the data context. The confirm handler
 * passes the bound object and the user's serial code to DecorationServices.CreateOrEditPlan, then
 * shows the message that comes back. Cancel closes the window without calling the service.
 */
using JallaNex;
using BririVik;
using LorriVo.OnlineDecor;
using quarovia.MainMenuInfo;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia.Popup
{
    /// <summary>
    /// modify.xaml 的交互逻辑
    /// </summary>
    public partial class modify : Window
    {
        public modify(PlanInfo planInfo)
        {
            InitializeComponent();
            // Setting the context on obj_data points its bindings at the PlanInfo passed in.
            obj_data.DataContext = planInfo;
        }


        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            PlanInfo info = StyleHelper.GetControl_DataContext<PlanInfo>(sender, "DataContext");
            // If no PlanInfo is found, the click does nothing and the window stays open.
            if (info != null)
            {
                var result = DecorationServices.CreateOrEditPlan(AppSettingUser.SerialCode, info);
                if (result != null)
                {
                    CXMessageBox cX = new CXMessageBox(BoxType.Info, result.Msg);
                    cX.ShowDialog();
                }
                // The window closes whether or not a result came back.
                this.Close();
            }

        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// 鼠标按下左键拖动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // ChangedButton limits dragging to a left-button press, and DragMove only works while
            // the left button is down.
            if (e.ChangedButton == MouseButton.Left && e.ButtonState == MouseButtonState.Pressed)
                DragMove();
        }
    }
}
