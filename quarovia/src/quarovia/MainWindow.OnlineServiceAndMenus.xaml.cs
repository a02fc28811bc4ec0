/*
 * Handles part of the main window's menus and toolbar: a repeating opacity pulse on a UI element,
 * loading and saving cxp/cfd/cxf files, toggles that send "1" or "0" strings to the 3D panel
 * through SendCommand_Str, title helpers wrapping win_title, manager dialogs gated by a
 * client-name check and a one-time login, and a list of up to 20 backup files that reopen on
 * click. Most handlers first call HiddenAllPop so open popups close before the action runs. The
 * shared field _open_FileType, set when a file is loaded here, later decides whether the
 * plane-layout export may proceed. Grid and wire settings are sent to the panel and, where
 * requested, stored through ConfigXML so the checkbox can be restored later.
 */
using GarraVia;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;
using NorvaLin;
using JallaNex;
using JallaNex.EnumClass;
using BRIRIVIK.Helper;
using quarovia.ChildForm;
using quarovia.Popup;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Environment = System.Environment;
using WpfAnimatedGif;
using quarovia.MainMenuInfo;
using Application = System.Windows.Application;
using MainMenuInfo.Management;

namespace quarovia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 在线客服动态消息动画
        /// <summary>
        /// Configures the shared KeFuAnimation. Call this once: each call attaches another
        /// Completed handler to the same animation object, so one completion would restart the
        /// animation once per attached handler.
        /// </summary>
        public void CreateKeFuAnimation(UIElement elem)
        {
            // One run fades opacity to 0 over 500 ms and then reverses back over another 500 ms,
            // so a full pulse takes 1 second and ends at the starting opacity.
            KeFuAnimation.Duration = new TimeSpan(0, 0, 0, 0, 500);
            KeFuAnimation.To =0;
            KeFuAnimation.AutoReverse = true;
            // The loop continues only while KeFuAnimation_State is true, so End_KeFuAnimation
            // stops it after the current pulse finishes rather than immediately.
            KeFuAnimation.Completed += (a,b) =>
            {
                if (KeFuAnimation_State)
                {
                    Start_KeFuAnimation(elem);
                }
            };

        }
        //开始动画
        public void Start_KeFuAnimation(UIElement elem)
        {
            lock (this)
            {
                KeFuAnimation_State = true;
                // BeginAnimation replaces any animation already running on this element's
                // OpacityProperty, so restarting never stacks two pulses on one element.
                elem.BeginAnimation(UIElement.OpacityProperty, KeFuAnimation);
            }
        }
        //结束动画
        public void End_KeFuAnimation()
        {
            // Only clears the flag. The pulse in progress runs to completion and, because of
            // AutoReverse, leaves the element at its original opacity.
            KeFuAnimation_State = false;
           
        }
        #endregion
        private void TextBlock_MouseDown_5(object sender, MouseButtonEventArgs e)
        {
            // Chooses show or hide from the window's own IsShow flag, so each click reverses the
            // current state.
            if (win_kefuonline.IsShow)
            {
                win_kefuonline.ThisHidden();
            }
            else
            {
                win_kefuonline.ThisShow();
            }
        }

        private void imgzaixiankefu_MouseLeave(object sender, MouseEventArgs e)
        {
           
        }

        private void Button_Click_41(object sender, RoutedEventArgs e)
        {
            
        }

        private void Button_Click_42(object sender, RoutedEventArgs e)
        {
            kefu.IsOpen = false;
         
        }

        private void imgzaixiankefu_MouseLeave_2(object sender, MouseEventArgs e)
        {
            bool isover = win_kefuonline.IsMouseOver;
        }

        private void kefu_MouseLeave_1(object sender, MouseEventArgs e)
        {
            // Closes the kefu popup as soon as the pointer leaves it.
            kefu.IsOpen = false;
        }

        private void Button_Click_43(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // Plane-layout export is refused for HuXingFile and CfdFile types before any scene
            // data is touched.
            if(_open_FileType == OpenFileType.HuXingFile)
            {
                System.Windows.Forms.MessageBox.Show("订单文件暂不支持户型文件");
                return;
            }
            if(_open_FileType == OpenFileType.CfdFile)
            {
                System.Windows.Forms.MessageBox.Show("此文件缺少二维数据不允许切换二维");
                return;
            }
            // In 3D mode, the panel's current data is pulled with GetCxfData and reloaded into
            // m_sence so the scene holds the 3D edits before Win_HouseImage opens.
            if (!Scence_Set.OptIs2D)
            {
                string result =Scence_Set.panel_3D.GetCxfData();
                Scence_Set.m_sence.New_LoadXMLString(result);
            }
            Win_HouseImage kf = new Win_HouseImage(this) { Owner = this };
            kf.Show();
            N_SetTitle("导出平面布局图");
        }
        private void import_cxpfile_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            N_SetTitle("导入cxp");
            // LoadCxpFile returns the chosen path. An empty string means nothing was chosen, and
            // the handler then does nothing.
            string path = _server.LoadCxpFile(exePath);
            if (path != "")
            {
               string fileExt = System.IO.Path.GetExtension(path).ToLower();
                // The extension is lower-cased, so ".CXF" also matches. Such files open through
                // New_OpenFile and leave _open_FileType unchanged.
                if(fileExt == ".cxf")
                {
                    Scence_Set.New_OpenFile(path, true, OpenFileSetStyle);
                    return;
                }
                // Other files switch the view to 3D before loading. A result of 0 builds and draws
                // the objects and marks the file as CfdFile, which later blocks the plane-layout
                // export. A result of 1 marks it as CxfFile. Any other result leaves the type
                // unchanged.
                Scence_Set.OptIs2D = false;
                SetStyleIs2DOr3D(false, true);
                int e_val = _server.OpenCFD_From_File(path);
                if (e_val == 0)
                {
                    Scence_Set.m_sence.New_CreateObject();
                    Scence_Set.m_sence.draw();
                    _open_FileType = OpenFileType.CfdFile;
                }
                else if (e_val == 1)
                {
                    _open_FileType = OpenFileType.CxfFile;
                }
            }

        }

        private void outPut_cxpfile_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            N_SetTitle("导出cxp");
            _server.SaveCxpFile(exePath);
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Skipped until the window has loaded, so IsChecked values applied during
            // initialization do not send commands.
            if (!this.IsLoaded)
                return;
            CheckBox _obj = sender as CheckBox;
            if (_obj.IsChecked==true)
            {
                if (_obj.Name== "checkMove")//轻移动
                {
                    Panel_3D.SendCommand_Str(CommandSetting.FuncID_LightMove,"1");
                }
                else if (_obj.Name == "checkKuangX")//筛选
                {
                    N_SetTitle("三维框选筛选");
                    Panel_3D.SendCommand_Str(CommandSetting.FuncID_XuanZhuanG_Frame,"1");
                }

            }
            else
            {
                // The title is hidden on any uncheck, including checkMove, which never set a
                // title.
                N_SetTitle_Hidden();
                if (_obj.Name == "checkMove")//轻移动
                {
                    Panel_3D.SendCommand_Str(CommandSetting.FuncID_LightMove, "0");
                }
                else if (_obj.Name == "checkKuangX")//筛选
                {
                    Panel_3D.SendCommand_Str(CommandSetting.FuncID_XuanZhuanG_Frame, "0");
                }

            }
        }

        private void btnSceneDrill_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            ZdfFlatUI.FlatCheckBox _obj = sender as ZdfFlatUI.FlatCheckBox;
            // In 2D mode the click has already flipped IsChecked, so it is flipped back before the
            // warning to keep the box matching the scene.
            if (Scence_Set.OptIs2D)
            {
                _obj.IsChecked = !_obj.IsChecked;
                CXMessageBox mm = new CXMessageBox(BoxType.Warrning, "请切换至3D场景");
                mm.ShowDialog();
                return;

            }
            // Checking turns on both order mode and hole display and changes the mode label.
            // Unchecking only turns hole display off, leaving order mode and the label as they
            // were.
            if (_obj.IsChecked == true)
            {
               
                    N_SetTitle("场景孔位查看");
                    textqiehuanmoshi.Text = "下单模式";
                   
                Panel_3D.SendCommand_Str(CommandSetting.FuncID_OrderMode, "1");
                Panel_3D.SendCommand_Str(CommandSetting.FuncID_HoleCrevice, "1");

            }
            else {
                Panel_3D.SendCommand_Str(CommandSetting.FuncID_HoleCrevice,"0");
            }
            
           
        }

        private void Button_Click_44(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // Commands that take no parameter are sent with an empty string.
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_CenterShow, "");

        }

       
        private void Button_Click_45(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_Btn_Undo, "");
          
        }

        public bool N_SetTitle(string titleName)
        {
            // Returns whatever Set_ShowData reports, so callers can react when the title was not
            // shown.
            return win_title.Set_ShowData(titleName);
        }

        public void N_SetTitle_Hidden()
        {
            win_title.ThisHidden();
        }

        public void N_SetTitle(Window parent, string titleName)
        {
            // Hides first, then reassigns Owner so the title window belongs to the given parent
            // before it is shown again.
            win_title.ThisHidden();
            win_title.Owner = parent;
            win_title.Set_ShowData(titleName);
        }
        public void N_DeleteTitle()
        {
            win_title.DeleteCache();
        }

        public void N_SetShowTitle(bool isshow)
        {
            win_title.SetShowTitle(isshow);
        }

        public bool N_GetIsShowTitle()
        {
            return win_title.GetIsShowTitle();
        }

       

        private void Button_Click_46(object sender, RoutedEventArgs e)
        {
            
            // For one specific client name, LoginVerify is required once per session. IsVerManger
            // is set only after a successful login, so later clicks skip the prompt.
            if (AppSettingUser.ClientName == "PELNERIX")
            {
                if (!IsVerManger)
                {
                    LoginVerify login = new LoginVerify(0);
                    login.ShowDialog();
                    if (login.DialogResult != true)
                    {
                        return;
                    }
                    IsVerManger = true;
                }
               
            }
            manger win = new manger(0);
            win.ShowDialog();
        }

        private void Button_Click_47(object sender, RoutedEventArgs e)
        {
            if (AppSettingUser.ClientName == "PELNERIX")
            {
                // Uses its own flag, IsVerManagement, so passing the login for the other button
                // does not unlock this one.
                if (!IsVerManagement)
                {
                    LoginVerify login = new LoginVerify(0);
                    login.ShowDialog();
                    if (login.DialogResult != true)
                    {
                        return;
                    }
                    IsVerManagement = true;
                }
               
            }
            manger win = new manger(1);
            win.ShowDialog();
        }

        private void btnEditManagerMan_Click(object sender, RoutedEventArgs e)
        {
            // When CheckLock fails, nothing opens. Otherwise one client name gets manager mode 2
            // and all others get mode 1, both shown modeless with this window as owner.
            if (!CheckLock())
                return;
            if (AppSettingUser.ClientName == "ZENRORO")
            {
                manger win = new manger(2);
                win.Owner = this;
                win.Show();
                return;
            }
            manger _win = new manger(1);

            _win.Owner = this;
            _win.Show();
        }

        private void checkMiaoBian_Click(object sender, RoutedEventArgs e)
        {

            CheckBox _chk = sender as CheckBox;
            // A null sender and an unchecked box both fall through to the "0" branch. Either way
            // the state is sent to the panel and stored under FuncID_WireState.
            if (_chk != null)
            {
                if (_chk.IsChecked == true)
                {
                    Panel_3D.SendCommand_Str(CommandSetting.FuncID_WireState, "1");
                    ConfigXML.WriteConfigXMLData("FuncID_WireState", "1");
                    return;
                }

            }
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_WireState, "0");
            ConfigXML.WriteConfigXMLData("FuncID_WireState", "0");
        }

        private void XianShiWangGe_Click(object sender, RoutedEventArgs e)
        {
            CheckBox _chk = sender as CheckBox;
            if (_chk != null)
            {
                if (_chk.IsChecked == true)
                {
                    Set_XianShiWangGe_Click(true,true);
                    return;
                }
            }
            // User clicks always persist the setting, through the save argument set to true.
            Set_XianShiWangGe_Click(false, true);
        }
        /// <summary>
        /// 设置网格显示
        /// </summary>
        public void Set_XianShiWangGe_Click()
        {
            // A design model of 2 or above turns the grid on and anything lower turns it off; for
            // example, 2 shows it and 1 hides it. The setting is not saved, so the stored
            // preference is untouched.
            var modelState = Scence_Set.GetDesignModel();
            if (modelState >= 2)
            {
                Set_XianShiWangGe_Click(true);
            }
            else {
                Set_XianShiWangGe_Click(false);
            }
            
        }
        /// <summary>
        /// 设置网格显示
        /// </summary>
        /// <param name="isCheck"></param>
        public void Set_XianShiWangGe_Click(bool isCheck,bool save=false)
        {
             if(isCheck == true)
            {
                Panel_3D.SendCommand_Str(CommandSetting.FuncID_ShowGridState, "1");
                if (save)
                {
                    ConfigXML.WriteConfigXMLData("FuncID_ShowGrid", "1");
                }
            }
            else
            {
                Panel_3D.SendCommand_Str(CommandSetting.FuncID_ShowGridState, "0");
                if (save)
                {
                    ConfigXML.WriteConfigXMLData("FuncID_ShowGrid", "0");
                }
            }
            // Setting IsChecked in code does not raise Click, so this keeps the box in sync
            // without re-entering XianShiWangGe_Click.
            check_XianShiWangGe.IsChecked = isCheck;
        }
        /// <summary>
        /// 获取网格显示配置
        /// </summary>
        public void ReSet_XianShiWangGe_Click()
        {
            var data = ConfigXML.ReadConfigXMLData("FuncID_ShowGrid");
            // Only the checkbox is updated and no command is sent. Any stored value other than "1"
            // leaves the box unchecked.
            check_XianShiWangGe.IsChecked = data == "1";
        }

        private void btnUpdateInfo_Click_1(object sender, RoutedEventArgs e)
        {
            // When ProductLibrary is 1 and no phone number is bound (null or empty), the user must
            // bind one through UserLogin(1) first. FreeTrial then opens prefilled with that
            // number. Cancelling the binding returns without opening FreeTrial.
            if (AppSettingUser.ProductLibrary == 1)
            {
                if (WebSetting.LoginResultData.TelPhone == "" || WebSetting.LoginResultData.TelPhone == null)
                {
                    CXMessageBox mxBox = new CXMessageBox(BoxType.Info, "您的账号暂未绑定手机号，请先绑定");
                    mxBox.ShowDialog();
                    UserLogin _win = new UserLogin(1);
                    _win.ShowDialog();
                    if (_win.DialogResult == true)
                    {
                        FreeTrial win = new FreeTrial();
                        win.textPhone.Text = _win.textBDNumber.Text.Trim();
                        win.ShowDialog();
                    }
                    return;
                }
            }

            FreeTrial win2 = new FreeTrial();
            win2.ShowDialog();
        }
        public void CreateBackFileEle()
        {
            // At most 20 entries are shown, in the order GetBackFileName returns them. The list is
            // cleared first, so repeated calls rebuild it instead of appending.
            var lst = _server.GetBackFileName().Take(20).ToList();
            stc_beifen.Children.Clear();
            if (lst.Count > 0)
            {


                foreach (var item in lst)
                {
                
                    var title = item;
                    // Each row displays only the file name, while the full path goes into ToolTip.
                    // TextBlock_MouseUp reads that tooltip back as the path to open.
                    var name = System.IO.Path.GetFileName(item);
                    TextBlock bord = BackFileModel(name, title);
                    bord.MouseUp += TextBlock_MouseUp;
                    stc_beifen.Children.Add(bord);
                }
            }
            else
            {
                // The placeholder row gets no MouseUp handler, so clicking it opens nothing.
                TextBlock bord = BackFileModel("暂无备份文件", "暂无备份文件");

                stc_beifen.Children.Add(bord);
            }
        }

        public TextBlock BackFileModel(string name, string title)
        {
            return new TextBlock()
            {
                Height = 18,
                FontSize = 12,
                Padding = new Thickness(2, 0, 0, 0),
                Margin = new Thickness(5, 2, 2, 2),
                Foreground = Obj_HouseName.Foreground,
                ToolTip = title,
                Text = name
            };
        }
        private void TextBlock_MouseEnter(object sender, MouseEventArgs e)
        {
            TextBlock _activeObj = sender as TextBlock;
            // Hover uses grey (155,155,155). Leaving restores (68,72,81).
            _activeObj.Background = new SolidColorBrush(Color.FromRgb(155, 155, 155));
        }

        private void TextBlock_MouseLeave(object sender, MouseEventArgs e)
        {
            TextBlock _activeObj = sender as TextBlock;
            _activeObj.Background = new SolidColorBrush(Color.FromRgb(68, 72, 81));
        }


        private void TextBlock_MouseUp(object sender, MouseButtonEventArgs e)
        {
            HiddenAllPop();
            TextBlock act = (TextBlock)sender;
            if (act.ToolTip != null)
            {
                var path = act.ToolTip.ToString();
                if (path == "")
                    return;
                // Backups are opened through New_OpenFile, so the file type is forced to CxfFile
                // before loading.
                if(_open_FileType != OpenFileType.CxfFile)
                    _open_FileType =OpenFileType.CxfFile;
                Scence_Set.New_OpenFile(path, true, OpenFileSetStyle);
            }
        }

        private void Button_Click_48(object sender, RoutedEventArgs e)
        {
            // Both buttons send the same command. The argument "2" here and "1" in Button_Click_49
            // selects which of the two views the panel uses.
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_Btn_LookWall, "2");
        }

        private void Button_Click_49(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.FuncID_Btn_LookWall, "1");
        }
    }
}
