/*
 * Hosts an edit widget in a dialog window and uses the mouse-return info string to choose what it
 * edits: a ceiling outline, a skirting path or a board, each loaded with the node ID and its
 * object data. When the widget fires its confirm event, Click reads back the edited points, stores
 * them in StrResult, raises clickEvent with the node type and closes the window. IsShow tells the
 * caller whether setup worked; it is false when board setup returns false or any exception occurs
 * while loading. The other handlers close the window, drag it, and switch it between a fixed 750
 * by 550 size and the full work area.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZdfFlatUI;
using quarovia.MainMenuInfo;
using EditWidget;
using JallaNex.Helper;
using JallaNex;
namespace GarviMex.Operation3D
{
    /// <summary>
    /// EditPanel.xaml 的交互逻辑
    /// </summary>
    public partial class EditPanel : Window
    {
        /// <summary>
        /// 对象类型,2.天花编辑
        /// </summary>
        public string Nodetype { get; set; }
        public bool IsShow = true;
        public EditPanel(string nodeID, string strMouseReturnInfo, string style)
        {
            InitializeComponent();
            //改变编辑器样式
            if (style == "白色")
            {
                // Only the exact white style string changes the widget colours; any other style
                // keeps the widget's own defaults.
                unityPanel.SetStyle_FontColor(255, 000, 000, 000);
                unityPanel.SetStyle_BackColor(255, 255, 255, 255);
                unityPanel.SetStyle_TextBoxColor(255, 255, 255, 255);
            }
            try
            {
                string strObjData = "";
                // A nodetype of "2" selects ceiling editing and is checked first, so it wins even
                // when the command is PathEdit.
                string nodetype = GetLineHelper.GetLineVar(strMouseReturnInfo, "nodetype");
                this.Nodetype = nodetype;
                if (nodetype == "2")//天花类型
                {
                    textTitle.Text = "天花编辑";
                    strObjData = strMouseReturnInfo;

                    // The ceiling and path modes pass the whole mouse-return string to the widget
                    // unchanged.
                    unityPanel.CX_SetPointsMessage_DiaoDing(nodeID, strObjData);
                }
                //角线路径编辑
                else if (GetLineHelper.GetLineVar(strMouseReturnInfo, "command") == "PathEdit")
                {
                    textTitle.Text = "脚线路径编辑";
                    strObjData = strMouseReturnInfo;

                    unityPanel.CX_SetPointsMessage_JiaoXian(nodeID, strObjData);

                }
                else
                {
                    textTitle.Text = "板件编辑";

                    // Board mode passes only the ObjData field, with '$' turned into '&' so its
                    // fields can be read with '&' as the separator, as the ObjID lookup below
                    // does.
                    strObjData = GetLineHelper.GetLineVar(strMouseReturnInfo, "ObjData");

                    strObjData = strObjData.Replace('$', '&');

                    //增加显示孔位编辑部件
                    Edit_CompType m_nEditType;
                    string thisObjID = GetLineHelper.GetLineVar(strObjData, "ObjID", '&');
                    m_nEditType = Edit_CompType.ALL_MODE;
                    // With no ObjID an error box is shown and the widget gets no data, yet IsShow
                    // stays true, so the confirm handler is still attached.
                    if (!string.IsNullOrEmpty(thisObjID))
                    {
                        string myhole = ConfigXML.ReadConfigXMLData("Edit_Widget_Hole");
                        IsShow = unityPanel.CX_SetPointsMessage(nodeID, strObjData, AppSettingUser.ClientName.ToLower(), myhole, m_nEditType, thisObjID);
                    }
                    else
                    {
                        StyleHelper.ShowMessageBox_Error("获取ObjID对象指针为空");
                    }
                    


 
                }
                // Click is attached only when setup succeeded, so a failed panel cannot report a
                // result.
                if (IsShow)
                {
                    unityPanel.CX_ConfirmClicked += new Edit_Widget.EnterClickHandle(Click);
                }
            }
            catch (Exception)
            {
                // Any exception from parsing or from the widget leaves IsShow false and no confirm
                // handler attached.
                IsShow = false;
            }
        }
        public string StrResult { get; set; }
        public delegate void editPanelbutton(string info, string noteType);
        public event editPanelbutton clickEvent = null;
 
        public void Click(object sender, EventArgs e)
        {
            // An empty result shows an error and leaves the window open so the user can confirm
            // again.
            string strChange = unityPanel.CX_GetPointsMessage();

            if (strChange == "")
            {
                ZMessageBox.Show("未获取到信息", EnumPromptType.Critical);
                return;
            }
            this.StrResult = strChange;
            // Nodetype is passed along so the subscriber can tell a ceiling edit ("2") from the
            // other kinds.
            clickEvent(strChange, Nodetype);
            this.Close();
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();

        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void BtnMaximize_Click(object sender, RoutedEventArgs e)
        {
            // The exact 750 by 550 size marks the restored state; any other size, including the
            // maximised one, switches back to it.
            if (this.Height == 550 && this.Width == 750)
            {
                this.WindowState = System.Windows.WindowState.Normal;
                this.Left = 0;
                this.Top = 0;
                Rect r = SystemParameters.WorkArea;
                this.Width = r.Width;
                this.Height = r.Height;
                this.spanel.Height = r.Height - 30;
                this.whost.Height = r.Height - 30;
            }
            else
            {
                this.Height = 550;
                this.Width = 750;
                this.spanel.Height = 510;
                this.whost.Height = 510;
                Rect r = SystemParameters.WorkArea;
                // 275 and 375 are half of 550 and 750, which centres the window; a 1920 by 1040
                // work area gives Left 585 and Top 245.
                this.Top = r.Height / 2 - 275;
                this.Left = r.Width / 2 - 375;
            }
        }
    }
}
