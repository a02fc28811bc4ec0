/*
 * Handles the main window's menu bar, toolbar and popup events. Many handlers forward a command
 * string to the embedded 3D panel through Panel_3D.SendCommand_Str, and others open modal dialogs.
 * Opening and saving both branch on the shared _open_FileType field, which picks between the scene
 * service, the 3D server and the order-confirm save. Opening also passes OpenFileSetStyle as a
 * callback so the loaded file can set the 2D/3D and confirm-order layout. Mouse-enter and
 * mouse-leave handlers close popups through HiddenAllPop, checking IsMouseOver first so that
 * moving from a menu button into its popup keeps the popup open. Other handlers build a bill of
 * materials, move unused map and model files aside, transfer the licence over HTTP and prompt to
 * save when the window closes.
 */
using NorvaLin;
using LorroTor;
using GarraVia;
using BRIRIVIK.Helper;
using JallaNex;
using JallaNex.EnumClass;
using JallaNex.Helper;
using GarviMex.Operation3D;
using quarovia.MainMenuInfo;
using quarovia.Popup;
using global::MainMenuInfo.Management;
using ScenseBase;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZdfFlatUI;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;

namespace quarovia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 菜单栏

        /// <summary>
        /// 改变材质
        /// </summary>
        private void Button_Click_14(object sender, RoutedEventArgs e)
        {
            // The mouse return info is read before the modal dialog opens, so the NodeID parsed
            // from it later belongs to what was under the mouse when the button was clicked.
            string mouseReturn = Scence_Set.panel_3D.strMouseReturnInfo;

            // The material dialog starts with pdata and ColorSets empty; nothing is sent unless it
            // returns DialogResult true.
            Materials materials = new Materials("0", "花色", "");
            materials.pdata = "";
            materials.ColorSets = "";
            materials.ShowDialog();

            if (materials.DialogResult == true)
            {
                // GetLineVar pulls the NodeID value out of the key=value text returned by the 3D
                // panel.
                string NodeID = GetLineHelper.GetLineVar(mouseReturn, "NodeID");
                // fanwei collects the '&'-joined parameters for SET_MATINFO; it starts with
                // SelType only when a scope is selected, otherwise the first piece it receives
                // begins with '&'.
                string fanwei = "";
                if (materials.comBoxFanwei.SelectedIndex != -1)
                {
                    fanwei = fanwei + "SelType=" + materials.comBoxFanwei.SelectedIndex.ToString();
                }
                if (materials.comUpdate.SelectedIndex != -1)
                {
                    // Update choice 0 sends node and map data only, 1 sends base name and material
                    // only, and 2 sends both; for example choice 2 with BaseName "A" builds
                    // "SelType=n&NodeID=…&MatWidth=…&MapHeight=…&MatFile=…" plus the two extra
                    // values and then "&BaseName=A".
                    if (materials.comUpdate.SelectedIndex == 0)
                    {
                        fanwei = fanwei + "&NodeID=" + NodeID;
                        fanwei = fanwei + "&MatWidth=" + materials.MapWidth.ToString();
                        fanwei = fanwei + "&MapHeight=" + materials.MapHeight.ToString();
                        fanwei = fanwei + "&MatFile=" + materials.MapFile;
                        // ProductBigClass and ExThick are appended as they stand with no key added
                        // here, so any separator they need must come from the values themselves.
                        fanwei = fanwei + materials.ProductBigClass;
                        fanwei = fanwei + materials.ExThick;

                    }
                    else if (materials.comUpdate.SelectedIndex == 1)
                    {
                        // Empty BaseName or BaseMat values are left out rather than sent as empty
                        // keys.
                        if (materials.BaseName != "")
                        {
                            fanwei = fanwei + "&BaseName=" + materials.BaseName;
                        }
                        if (materials.BaseMat != "")
                        {
                            fanwei = fanwei + "&BaseMat=" + materials.BaseMat;
                        }
                    }
                    else if (materials.comUpdate.SelectedIndex == 2)
                    {
                        fanwei = fanwei + "&NodeID=" + NodeID;
                        fanwei = fanwei + "&MatWidth=" + materials.MapWidth.ToString();
                        fanwei = fanwei + "&MapHeight=" + materials.MapHeight.ToString();
                        fanwei = fanwei + "&MatFile=" + materials.MapFile;
                        fanwei = fanwei + materials.ProductBigClass;
                        fanwei = fanwei + materials.ExThick;
                        if (materials.BaseName != "")
                        {
                            fanwei = fanwei + "&BaseName=" + materials.BaseName;
                        }
                        if (materials.BaseMat != "")
                        {
                            fanwei = fanwei + "&BaseMat=" + materials.BaseMat;
                        }

                    }
                }
                // MatInfo is always appended last, even when neither combo box has a selection.
                string pdInfo = materials.ProductInfo;
                fanwei = fanwei + "&MatInfo=" + pdInfo;
                Panel_3D.SendCommand_Str(CommandSetting.SET_MATINFO, fanwei);
            }

            // Focus goes back to the 3D window whether or not the dialog was confirmed.
            SetFocus(Panel_3D.HCxD3dWND);
        }
        /// <summary>
        /// 裁剪相机
        /// </summary>
        private void Button_Click_18(object sender, RoutedEventArgs e)
        {
            pop_topMenuSet.IsOpen = false;
            // Sends the same RETURN_TO_CMD_18 command with an empty argument that
            // btnLinghtSet_Click uses.
            Panel_3D.SendCommand_Str(CommandSetting.RETURN_TO_CMD_18, "");
        }
        /// <summary>
        /// 相机裁剪
        /// </summary>
        private void Button_Click_19(object sender, RoutedEventArgs e)
        {
            pop_topMenuEdit.IsOpen = false;

            N_SetTitle("相机裁剪");
            // The title is set first, then HIDDEN_MOUSE_INFO "1" is sent to the 3D panel.
            Panel_3D.SendCommand_Str(CommandSetting.HIDDEN_MOUSE_INFO, "1");
        }
        /// <summary>
        /// 组合产品包
        /// </summary>
        private void Button_Click_21(object sender, RoutedEventArgs e)
        {
            // Pairs with Button_Click_22: this one sends the group type text with command 58, and
            // the other sends command 59 with no argument.
            Panel_3D.SendCommand_Str(CommandSetting.SET_INFO_BYTYPE_58, "物体组");
        }

        /// <summary>
        /// 不组合产品包
        /// </summary>
        private void Button_Click_22(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.SET_INFO_BYTYPE_59, "");
        }


        #endregion

        #region 文件菜单操作相关

        #region 打开文件

        private void TextBlock_MouseDown_2(object sender, MouseButtonEventArgs e)
        {
            // This menu item goes to N_DaKaiFangAn, not to N_DaKaiWenJian.
            N_DaKaiFangAn();
        }

        /// <summary>
        /// 2D-3D 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Opt_dakaiwenjian_Click(object sender, RoutedEventArgs e)
        {
            //保存提醒
            N_DaKaiWenJian();

        }
        /// <summary>
        /// An empty filePath is passed straight through to the open call, and showSave controls the
        /// save prompt before opening. In the order and 3D-open modes the prompt is always off, and
        /// _open_FileType returns to IsKongZhi only if the open call reports success. In every
        /// other mode the title is set, showSave is honoured, and the order number is refreshed
        /// afterwards.
        /// </summary>
        internal void N_DaKaiWenJian(string filePath = "", bool showSave = true)
        {

            // All popups are closed before any open dialog appears.
            HiddenAllPop();

            if (_open_FileType == OpenFileType.IsXiaDan || _open_FileType == OpenFileType.Is3DDakai)
            {
                bool isOpen=false;
                // OpenFileSetStyle is handed over as a callback so the opened file can set the
                // 2D/3D layout and the order mode.
                if (Scence_Set.New_OpenFile_ShowTitle(out isOpen, showSave: false,openPath:filePath,cut2d3dStyle: OpenFileSetStyle))
                {
                    _open_FileType = OpenFileType.IsKongZhi;
                }
            }
            else
            {
                N_SetTitle("打开文件");
                bool openSuccess=false;
                Scence_Set.New_OpenFile_ShowTitle(out openSuccess, showSave: showSave,openPath:filePath, cut2d3dStyle: OpenFileSetStyle);
               
                // SetOrderNumber runs whether or not openSuccess came back true.
                SetOrderNumber();
            }
         
        }
        /// <summary>
        /// 打开文件设置样式 (方案设置确认订单样式)
        /// </summary>
        public  void OpenFileSetStyle(bool is2d, int designModel)
        {
            // Callback from the open calls: it first applies the 2D or 3D style, then switches to
            // order mode for confirm-level designs.
            SetStyleIs2DOr3D(is2d, true);

            // The comparison uses the enum's numeric value, so ConfirmModel and every higher
            // Design_Model value switch to order mode and hide the small map.
            if (designModel >= (int)Design_Model.ConfirmModel)
            {
                CutToXiaDanModel(false);
                //子控件是否显示
                windows_smallmap.SetShowHiddenState(false);
            }
        }

        private void TextBlock_MouseDown_3(object sender, MouseButtonEventArgs e)
        {
            // IsOpenOrder is cleared before opening, unlike Opt_dakaiwenjian_Click, which leaves
            // it unchanged.
            IsOpenOrder = false;
            N_DaKaiWenJian();
        }

        #endregion

        #region 保存文件
        /// <summary>
        /// 保存文件
        /// </summary>
        private void Opt_baocunwenjian_Click(object sender, RoutedEventArgs e)
        {
            N_BaoCunWenJian();

        }

        /// <summary>
        /// 通用保存方法 保存当前保存方式下的文件
        /// 下单模式 保存成下单文件
        /// </summary>
        private void N_BaoCunWenJian()
        {
            // Saving branches on _open_FileType. The 3D-open and order modes save through
            // _server_3D.Save3DFile, and IsOrderConfirm overwrites the order through
            // SaveToDingDan. Every other mode first needs the CRM connection check to pass, then
            // saves through New_SaveFile(false, false).
            HiddenAllPop();

            if (_open_FileType == OpenFileType.Is3DDakai || _open_FileType == OpenFileType.IsXiaDan)
            {
                _server_3D.Save3DFile();
            }
            else if (_open_FileType == OpenFileType.IsOrderConfirm || _open_FileType == OpenFileType.Is3DDakai)
            {
                SaveToDingDan(OverSave: true);
            }
            else
            {
                // When the CRM connection check returns false, nothing is saved and no message is
                // shown.
                if (ConnectionZenroroCRM(false)) // 连接CRM
                {
                    N_SetTitle("保存文件");
                    // The success box appears only when New_SaveFile returns true; a false result
                    // passes silently here.
                    if (Scence_Set.New_SaveFile(false, false))
                        System.Windows.Forms.MessageBox.Show("保存成功");
                }
            }
        }

        private void TextBlock_MouseDown_4(object sender, MouseButtonEventArgs e)
        {
            N_BaoCunWenJian();
        }




        #endregion

        #endregion

        private void StackPanel_MouseLeave_1(object sender, MouseEventArgs e)
        {
            // Leaving this menu strip closes every popup.
            HiddenAllPop();
        }

        //记忆模式
        private void obj_MemoState_Click(object sender, RoutedEventArgs e)
        {

            // The same "1" or "0" goes to the 3D panel and to the config key FuncID_MemoState, so
            // the live setting and the stored one stay in step.
            if (obj_MemoState.IsChecked == true)
            {
                //3d--5258 在倾斜切换时用到
                Panel_3D.SendCommand_Str(CommandSetting.SET_POPMENU_CMD5, "1");
                ConfigXML.WriteConfigXMLData("FuncID_MemoState", "1");
            }
            else
            {
                Panel_3D.SendCommand_Str(CommandSetting.SET_POPMENU_CMD5, "0");
                ConfigXML.WriteConfigXMLData("FuncID_MemoState", "0");
            }
        }

        /// <summary>
        /// 自定义快捷键
        /// </summary>
        private void Button_Click_20(object sender, RoutedEventArgs e)
        {
            quarovia.Popup.ShortcutKey shortcutKey = new quarovia.Popup.ShortcutKey();
            shortcutKey.ShowDialog();
        }
        /// <summary>
        /// Empty handler; leaving the edit popup does not close it here.
        /// </summary>
        private void pop_topMenuEdit_MouseLeave_1(object sender, MouseEventArgs e)
        {

        }
        private void pop_topMenuHelp_MouseLeave(object sender, MouseEventArgs e)
        {
            pop_topMenuHelp.IsOpen = false;
        }

        private void Button_LostFocus_7(object sender, RoutedEventArgs e)
        {
            // Losing focus closes the help popup only if the mouse is not over it, so clicking
            // into the popup keeps it open.
            if (!pop_topMenuHelp.IsMouseOver)
            {
                pop_topMenuHelp.IsOpen = false;
            }
        }

        /// <summary>
        /// 打开帮助文档
        /// </summary>
        private void Button_Click_23(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.XL_HELP, "");
        }

        private void Button_Click_25(object sender, RoutedEventArgs e)
        {
            // Only .xml files are offered; the chosen path is sent with SET_CMD_EXPORT_LOD, and
            // cancelling sends nothing.
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "文件 (.xml)|*.xml";
            var result = openFileDialog.ShowDialog();
            if (result == true)
            {
                string filePath = openFileDialog.FileName;
                Panel_3D.SendCommand_Str(CommandSetting.SET_CMD_EXPORT_LOD, filePath);
            }
        }

        /// <summary>
        /// 2d框选
        /// </summary>
        private void Ope_2D_KuanXuan(object sender, RoutedEventArgs e)
        {
            // Turns on box selection in the 2D view.
            _server_2D.Set_KuangXuan(true);
        }

        /// <summary>
        /// 2d显隐藏
        /// </summary>
        private void Button_LostFocus_8(object sender, RoutedEventArgs e)
        {
            if (!XianShiYingCang_2D.IsMouseOver)
            {
                XianShiYingCang_2D.IsOpen = false;
            }
        }
        /// <summary>
        /// 扩展菜单-2d显 隐
        /// </summary>
        private void UnCheck_ShowHidden_2d(object sender, RoutedEventArgs e)
        {
            // Changes are ignored while the window is inactive. The CheckBox Name must exactly
            // match a Class_Map_2D member, because this TryParse overload is case-sensitive, and a
            // box whose name does not parse is skipped.
            if (IsActive)
            {
                if (Enum.TryParse(((CheckBox)sender).Name, out Class_Map_2D type))
                {
                    _server_2D.Show_HiddenObject(type, false);
                }
            }
        }
        private void Check_ShowHidden_2d(object sender, RoutedEventArgs e)
        {
            if (IsActive)
            {
                if (Enum.TryParse(((CheckBox)sender).Name, out Class_Map_2D type))
                {
                    _server_2D.Show_HiddenObject(type, true);
                }
            }
        }

        /// <summary>
        /// Ticking each box raises Checked for any box that was unticked, and while the window is
        /// active that also calls Show_HiddenObject for its type; Show_HiddenAllObject then shows
        /// every type.
        /// </summary>
        private void ShowHidden_2d_ShowAll(object sender, RoutedEventArgs e)
        {
            door.IsChecked = true;
            floor.IsChecked = true;
            model.IsChecked = true;
            ceilinghole.IsChecked = true;
            suspendedceiling.IsChecked = true;
            decorativerib.IsChecked = true;
            platform.IsChecked = true;
            window.IsChecked = true;
            door.IsChecked = true;
            balcony.IsChecked = true;
            _server_2D.Show_HiddenAllObject();
        }


        /// <summary>
        /// 打开备份文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void opt_BeiFen_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's ToolTip holds the full backup path, as set on
            // obj_beifen_select1 and obj_beifen_select2 in opt_BeiFen_MouseEnter; a null or empty
            // tooltip opens nothing.
            HiddenAllPop();
            //打开备份文件
            Button btn = (Button)sender;
            if (btn.ToolTip != null)
            {
                string file = btn.ToolTip.ToString();
                if (file != "")
                {
                    // The mode is reset to IsKongZhi before opening, so a later N_BaoCunWenJian
                    // takes the general save path for the backup file.
                    if (_open_FileType != OpenFileType.IsKongZhi) _open_FileType = OpenFileType.IsKongZhi;
                    Scence_Set.New_OpenFile(file, true,  this.OpenFileSetStyle);
                }
            }
        }
        /// <summary>
        /// 显示打开备份文件弹窗
        /// </summary>
        private void opt_BeiFen_MouseEnter(object sender, MouseEventArgs e)
        {
            //选择,判断当前状态
            if (win_cut2dAnd3d.ComeTo2D.IsChecked == true)
            {
                // The popup is centred against the panel width with a different correction in 2D
                // and 3D; for a panel 1000 wide the offset is 330 in 2D and 358 in 3D.
                Pop_Top_Backfile.HorizontalOffset = panel.ActualWidth / 2 - 170;
            }
            else
            {
                Pop_Top_Backfile.HorizontalOffset = panel.ActualWidth / 2 - 142;
            }

            // At most the first two names from GetBackFileName are shown, and both slots are
            // collapsed first so entries from an earlier hover do not linger.
            var bakFiles = _server.GetBackFileName().Take(2).ToList();
            obj_beifen_select1.Visibility = Visibility.Collapsed;
            obj_beifen_select2.Visibility = Visibility.Collapsed;
            if (bakFiles.Count == 0)
            {
                Pop_Top_Backfile.IsOpen = false;
                // With no backups the popup stays closed and the button tooltip shows the
                // no-backup text instead.
                opt_BeiFen.ToolTip = "暂无备份文件";
                return;
            }
            else if (bakFiles.Count >= 1)
            {
                // The slot shows the name without its extension, while its ToolTip keeps the full
                // path that opt_BeiFen_Click opens.
                obj_beifen_select1.Content = Path.GetFileNameWithoutExtension(bakFiles[0]);
                obj_beifen_select1.Visibility = Visibility.Visible;
                obj_beifen_select1.ToolTip = bakFiles[0];
            }

            if (bakFiles.Count >= 2)
            {
                obj_beifen_select2.Content = Path.GetFileNameWithoutExtension(bakFiles[1]);
                obj_beifen_select2.Visibility = Visibility.Visible;
                obj_beifen_select2.ToolTip = bakFiles[1];
            }

            Pop_Top_Backfile.IsOpen = true;

            // The button tooltip is cleared while the popup is showing the backup list.
            opt_BeiFen.ToolTip = null;


        }

        private void Pop_Top_Backfile_MouseLeave(object sender, MouseEventArgs e)
        {
            Pop_Top_Backfile.IsOpen = false;
        }

        private void Pop_Top_Backfile_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 光源编辑
        /// </summary>
        private void Button_Click_26(object sender, RoutedEventArgs e)
        {
            // Opens light management in the 3D panel.
            Panel_3D.SendCommand_Str(CommandSetting.SHOW_LIGHT_MANAGE, "");
        }

        /// <summary>
        /// 关闭窗口前提示保存
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // CloseSaveFile decides the outcome: 1 ends the process at once, 0 marks the save
            // window as closing and runs N_BaoCun, and any other value does nothing here.
            int bbb = Scence_Set.CloseSaveFile();
            if (bbb == 1)
            {
                Environment.Exit(0);
            }
            else if (bbb == 0)
            {
                win_showsavefile.IsClose = true;
                N_BaoCun();
            }
        }

        /// <summary>
        /// 产品库-新的
        /// </summary>
        private void Button_Click_28(object sender, RoutedEventArgs e)
        {
            // Opens the product library as a modal dialog owned by this window.
            new ShopInfo()
            {
                Owner = this
            }.ShowDialog();
        }
        #region   灯光调整和初始化绘图，平视绘图  右侧操作按钮
        private void btnLinghtSet_Click(object sender, RoutedEventArgs e)
        {
            // CheckIsLoad runs before the title change and the light-adjust command.
            CheckIsLoad();

            N_SetTitle("灯光调整方式");
            Panel_3D.SendCommand_Str(CommandSetting.RETURN_TO_CMD_18, "");
        }
        private void btnChuShi_Click(object sender, RoutedEventArgs e)
        {
            // Sends RETURN_TO_CMD_19, while btnPingShi_Click sends RETURN_TO_CMD_2; both take an
            // empty argument.
            Panel_3D.SendCommand_Str(CommandSetting.RETURN_TO_CMD_19, "");
        }
        private void btnPingShi_Click(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.RETURN_TO_CMD_2, "");
        }
        #endregion
        private void BanQiangXianshi_MouseLeave(object sender, MouseEventArgs e)
        {
            BanQiangXianshi.IsOpen = false;
        }
        private void Button_Click_29(object sender, RoutedEventArgs e)
        {
            // This goes through Scence_Set.panel_3D.Send3DCommandWithParms instead of
            // Panel_3D.SendCommand_Str.
            Scence_Set.panel_3D.Send3DCommandWithParms(CommandSetting.DESIGN_SELECT3D_ISSOLO, "1");
        }

        private void Button_Click_30(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.DESIGN_SELECT3D_CEILING, "");
        }

        private void popQiehuanmoshi_MouseLeave(object sender, MouseEventArgs e)
        {
            popQiehuanmoshi.IsOpen = false;
        }

        private void Button_Click_31(object sender, RoutedEventArgs e)
        {
            // The button text is the mode state. btnQiehuanmoshi shows the mode to switch to, and
            // textqiehuanmoshi shows the current one. Switching to order mode sends "1" and clears
            // ModeSwitch, and switching back sends "0" and sets it. Any other text does nothing.
            if (btnQiehuanmoshi.Text == "下单模式")
            {
                btnQiehuanmoshi.Text = "效果图模式";
                textqiehuanmoshi.Text = "下单模式";
                Panel_3D.SendCommand_Str(CommandSetting.MODEL_SWITH, "1");
                ModeSwitch = false;


            }
            else if (btnQiehuanmoshi.Text == "效果图模式")
            {
                btnQiehuanmoshi.Text = "下单模式";
                textqiehuanmoshi.Text = "效果图模式";
                Panel_3D.SendCommand_Str(CommandSetting.MODEL_SWITH, "0");
                ModeSwitch = true;

            }

        }

        private void Button_Click_32(object sender, RoutedEventArgs e)
        {
            // The popup is placed 15 above and 200 left of the panel centre.
            popQiehuanmoshi.VerticalOffset = panel.ActualHeight / 2 - 15;
            popQiehuanmoshi.HorizontalOffset = panel.ActualWidth / 2 - 200;
            popQiehuanmoshi.IsOpen = true;

        }

        private void textqiehuanmoshi_MouseEnter(object sender, MouseEventArgs e)
        {
            // The hover styles are looked up by resource key, and FindResource throws if the key
            // is missing.
            btnmodelName.Style = FindResource("ButtonmodeSwith1") as Style;
        }

        private void textqiehuanmoshi_MouseLeave(object sender, MouseEventArgs e)
        {
            btnmodelName.Style = FindResource("Buttonsj") as Style;
        }

        /// <summary>
        /// 方案菜单-详细清单
        /// </summary>
        private void Button_Click_33(object sender, RoutedEventArgs e)
        {
            // The detailed list is only available in 3D; in 2D a message is shown and nothing is
            // sent.
            if (Scence_Set.OptIs2D)
            {
                ZMessageBox.Show("请到三维使用此功能");
                return;
            }

            // Order mode is switched on first, and the old bom.xml is deleted so the existence
            // check below can only find a freshly written file.
            CutToXiaDanModel(true);
            var path = WebSetting.exePath + "\\cnc\\crm\\bom.xml";

            //删除之前清单
            if (System.IO.File.Exists(path)) System.IO.File.Delete(path);

            if (!System.IO.Directory.Exists(WebSetting.exePath + "\\cnc\\crm\\"))
            {
                System.IO.Directory.CreateDirectory(WebSetting.exePath + "\\cnc\\crm\\");
            }

            // The check runs right after this send, so the list opens only if the file exists by
            // the time SendCommand_Str returns; otherwise no dialog appears.
            Panel_3D.SendCommand_Str(CommandSetting.SET_OUTSTOCK_CMD, "OnlyBom=1");


            if (System.IO.File.Exists(path))
            {
                MaterialList materialList = new MaterialList(path);
                materialList.ShowDialog();
            }
        }
        #region 修改Logo

        private void Button_Click_34(object sender, RoutedEventArgs e)
        {
            // ChangeLogo opens only after LoginVerify(0) returns DialogResult true.
            LoginVerify loginVerify = new LoginVerify(0);
            loginVerify.ShowDialog();
            if (loginVerify.DialogResult == true)
            {
                new ChangeLogo()
                {
                    Owner = this
                }.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Same toggle as Button_Click_31; the two must change together to keep the texts, the 3D
        /// mode and ModeSwitch in step.
        /// </summary>
        private void btnmodelName_Click(object sender, RoutedEventArgs e)
        {
            if (btnQiehuanmoshi.Text == "下单模式")
            {
                btnQiehuanmoshi.Text = "效果图模式";
                textqiehuanmoshi.Text = "下单模式";
                Panel_3D.SendCommand_Str(CommandSetting.MODEL_SWITH, "1");
                ModeSwitch = false;


            }
            else if (btnQiehuanmoshi.Text == "效果图模式")
            {
                btnQiehuanmoshi.Text = "下单模式";
                textqiehuanmoshi.Text = "效果图模式";
                Panel_3D.SendCommand_Str(CommandSetting.MODEL_SWITH, "0");
                ModeSwitch = true;
            }
        }

        #region 清理模型文件

        private void clear_product_Click(object sender, RoutedEventArgs e)
        {
            //移出未使用的贴图
            string s = AppPtah + "//product//maps";
            // Only the top level of the maps folder is scanned, so files already in surplus_maps
            // are not checked again.
            DirectoryInfo path = new DirectoryInfo(s);
            FileInfo[] infos = path.GetFiles();
            string surplusMapsPath = s + "\\surplus_maps";
            if (!Directory.Exists(surplusMapsPath))
            {

                Directory.CreateDirectory(surplusMapsPath);
            }

            foreach (FileInfo NextFile in infos) //遍历 
            {
                // A file is kept when its name without extension equals some PartsNumber, so
                // "A1.jpg" stays if a part "A1" exists; otherwise it moves to surplus_maps.
                // SearchTableParts is queried again for each file.
                if (!(WPF3D.DAL.NewPartsBaseHelper.SearchTableParts().Where(p => p.PartsNumber == Path.GetFileNameWithoutExtension(NextFile.FullName)).Count() > 0))
                {
                    System.IO.File.Move(s + "\\" + NextFile.Name, s + "\\surplus_maps\\" + NextFile.Name);
                }
            }

            //移出未使用的模型
            string modelPath = AppPtah + "//product//models";
            DirectoryInfo modelpath = new DirectoryInfo(modelPath);
            FileInfo[] modelinfos = modelpath.GetFiles();
            string surplusModelspath = modelPath + "\\surplus_models";
            if (!Directory.Exists(surplusModelspath))
            {

                Directory.CreateDirectory(surplusModelspath);
            }

            // The same rule applies to the models folder, with unmatched files moving to
            // surplus_models.
            foreach (FileInfo NextFile in modelinfos) //遍历 
            {

                if (!(WPF3D.DAL.NewPartsBaseHelper.SearchTableParts().Where(p => p.PartsNumber == Path.GetFileNameWithoutExtension(NextFile.FullName)).Count() > 0))
                {
                    System.IO.File.Move(modelPath + "\\" + NextFile.Name, modelPath + "\\surplus_models\\" + NextFile.Name);
                }
            }
        }
        #endregion

        #region 专用--设置定制板材属性
        //21-06-03设置定制板材
        private void Button_Click_35(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.SET_MAT_CAIDAN, "");
        }
        #endregion
        #region 刷号
        private void btnSetVeriy_Click(object sender, RoutedEventArgs e)
        {
            // Licence transfer: after a Yes answer it posts the stored SerialCode, AuthorCode and
            // LocalSn to a refresh URL read from the function config.
            var ret=MessageBox.Show("授权转移后将自动退出软件,是否继续?", "操作提示",MessageBoxButton.YesNo,MessageBoxImage.Information);
            if (ret == MessageBoxResult.Yes)
            {
                string SerialStr=RegistryHelper.RegistryGetByName("SerialCode");
                string CodeStr = RegistryHelper.RegistryGetByName("AuthorCode");
                string SerialLocal = RegistryHelper.LocalSnGetByName("LocalSn");
                var url = Common_ConfigHelper.Read_ConfigXML_Data("LogIn-CxmtRefresh", ConfigType.FUNCTION);
                // Clients named ZENRORO use their own refresh address from the function config;
                // all other clients use the default one.
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    url = Common_ConfigHelper.Read_ConfigXML_Data("LogIn-SybetixRefresh", ConfigType.FUNCTION);
                }
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    { "SerialCode",SerialStr},
                    { "AuthorCode",CodeStr},
                    { "LocalSn",SerialLocal}
                };
                // The reply is cut to the text between <body> and </body>; if "<body>" is at 10
                // and "</body>" at 30, the 6-character tag is skipped and 14 characters from index
                // 16 are taken and trimmed.
                string retStr = WebHelper.HttpPost(url, dic);
                int starti = retStr.IndexOf("<body>");
                int endi = retStr.IndexOf("</body>");
                string retJson = retStr.Substring(starti + 6, endi - (starti + 6)).Trim();
                // RetCode is stored globally on AppSettingUser before the switch uses it.
                AppSettingUser.RetCode = GetLineHelper.GetLineVar(retJson, "RetCode");
                switch (AppSettingUser.RetCode)
                {
                    case "0":
                        // On code "0" both registry values are reset through RegeditSetValue and
                        // the process exits after the message. Codes 1 to 3 show specific errors,
                        // and every other code shows the generic failure.
                        RegistryHelper.RegeditSetValue("SerialCode");
                        RegistryHelper.RegeditSetValue("AuthorCode");
                        CXMessageBox cXMessageBox = new Popup.CXMessageBox(Popup.BoxType.Info, "刷号成功，软件将立即退出，以便你在另一台计算机上登录。");
                        cXMessageBox.ShowDialog();
                        Environment.Exit(0);
                        break;
                    case "1":
                        CXMessageBox cXMessageBox1 = new Popup.CXMessageBox(Popup.BoxType.Error, "软件号或验证码错误");
                        cXMessageBox1.ShowDialog();
                        break;
                    case "2":
                        CXMessageBox cXMessageBox2 = new Popup.CXMessageBox(Popup.BoxType.Error, "软件号已停用");
                        cXMessageBox2.ShowDialog();
                        break;
                    case "3":
                        CXMessageBox cXMessageBox3 = new Popup.CXMessageBox(Popup.BoxType.Error, "软件号已在另一台计算机注册");
                        cXMessageBox3.ShowDialog();
                        break;
                    default:
                        CXMessageBox cXMessageBox4 = new Popup.CXMessageBox(Popup.BoxType.Error, "软件认证失败");
                        cXMessageBox4.ShowDialog();
                        break;
                }
            }

        }
        #endregion
        #region 产品库专用--获取所有回传数据
        private void Button_Click_36(object sender, RoutedEventArgs e)
        {
            // Requests all returned data from the 3D panel for the product library.
            Panel_3D.SendCommand_Str(CommandSetting.HY_MP_CMD64, "");
        }
        #endregion
        #region
        //关闭
        private void Window_Closed(object sender, EventArgs e)
        {
            // Unfinished downloads are cleared first, then the same CloseSaveFile result as in
            // Window_Closing decides whether to kill the process or run the save.
            SmartDownFile.ClearNotDown();
            int bbb = Scence_Set.CloseSaveFile();
            if (bbb == 1)
            {
                Process p = Process.GetCurrentProcess();
                p.Kill();
                Application.Current.Shutdown();
            }
            else if (bbb == 0)
            {
                win_showsavefile.IsClose = true;
                N_BaoCun();
            }
        }
        #endregion

        private void Button_Click_37(object sender, RoutedEventArgs e)
        {
            // Stops here when NotHaveEnterShowError returns true.
            if (NotHaveEnterShowError())
            {
                return;
            }
            HiddenAllPop();

            //_200频道=小厂商版本新增限制
            if (AppSettingUser.ProductLibrary== 1 && Online_NeedTestCompy()<=1)
            {
                StyleHelper.ShowMessageBox_Error("小厂商版本无本项功能");
                return;
            }
            //连接CRM
            string CrmManagerUrl = ConfigurationManager.AppSettings["CrmManagerUrl"];
            if (string.IsNullOrEmpty(CrmManagerUrl))
            {
                CrmManagerUrl = "http://crm.portal.example/Account/login/2";
            }

            Process.Start(CrmManagerUrl);
        }

        private void Button_Click_38(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.help.example/Doc/vido/index.html");
        }
        #region
        //输出全部到3dmax
        private void btnExportRib_Click(object sender, RoutedEventArgs e)
        {
            // The export works only in 3D; the argument is empty for the whole scene and "2" for
            // the current room.
            if (TestIs2D()) return;
            N_SetTitle("输出全部到3dmax");
            Panel_3D.SendCommand_Str(CommandSetting.RETURN_TO_CMD_15_OUTALLMAX, "");
        }
        //输出房间到3dmax
        private void btnExportRib2_Click(object sender, RoutedEventArgs e)
        {
            if (TestIs2D()) return;
            N_SetTitle("输出房间到3dmax");
            Panel_3D.SendCommand_Str(CommandSetting.RETURN_TO_CMD_15_OUTALLMAX, "2");
        }

        private void Button_Click_39(object sender, RoutedEventArgs e)
        {
            try
            {
                // The cnc\data folder is cleared before the export so the File.Exists check below
                // refers to a plantdata.xml written by this CAD_LINK command.
                WPF3D.Helper.FileHelper.DeleteDir(exePath + "\\cnc\\data", false);
                string Xmlfile = exePath + "\\cnc\\data\\plantdata.xml";
                Panel_3D.SendCommand_Str(CommandSetting.CAD_LINK, "ShowLink=0&XmlFile=" + Xmlfile + "&SalesName=");

                if (System.IO.File.Exists(Xmlfile))
                {
                    string path = exePath + "\\CNC\\CADdraw.exe";
                    if (!System.IO.File.Exists(path))
                    {
                        MessageBox.Show("未找到" + path);
                    }
                    // The drawing program starts with the CNC folder as its working directory; any
                    // exception shows its message and stack trace.
                    ShellExecute(path, "", exePath + @"\CNC");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message+ex.StackTrace);
            }          
        }

        private void Button_Click_40(object sender, RoutedEventArgs e)
        {
            // Sends SET_OUTSTOCK_CMD_2 with "2".
            Panel_3D.SendCommand_Str(CommandSetting.SET_OUTSTOCK_CMD_2, "2");
        }

        private void btnUpdateInfo_Click(object sender, RoutedEventArgs e)
        {


            // Opened with Show, not ShowDialog, so this window stays usable.
            new UpdateInfoPart()
            {
                Owner = this
            }.Show();
        }


        #endregion

        private void opt_BeiFen_MouseEnter_1(object sender, MouseEventArgs e)
        {
            // Hovering the backup button shows the backup list, and leaving hides it unless the
            // mouse has moved onto the list; Hidden keeps its layout space.
            stp_backFile.Visibility = Visibility.Visible;
        }

        private void opt_BeiFen_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!stp_backFile.IsMouseOver)
            {
                stp_backFile.Visibility = Visibility.Hidden;
            }
        }

        private void opt_BeiFen_Click_1(object sender, RoutedEventArgs e)
        {
        }

        private void StackPanel_MouseLeave_2(object sender, MouseEventArgs e)
        {
            // Popups close only when the mouse is over none of the ten top menu popups.
            if (!pop_topMenuFile.IsMouseOver && !pop_topMenuPic.IsMouseOver && !pop_topMenuRender.IsMouseOver && !pop_topMenuProduct.IsMouseOver
                && !pop_topMenuSet.IsMouseOver && !pop_topMenuEdit.IsMouseOver && !pop_topMenuHelp.IsMouseOver && !pop_topMenuPrice.IsMouseOver && !pop_topMenuToOrder.IsMouseOver && !pop_HouTai.IsMouseOver)
            {
                HiddenAllPop();
            }
        }

        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            // Entering this area closes all popups, as do panel_MouseEnter and Grid_MouseEnter_1.
            HiddenAllPop();
        }

        private void panel_MouseEnter(object sender, MouseEventArgs e)
        {
            HiddenAllPop();
        }

        private void Grid_MouseEnter_1(object sender, MouseEventArgs e)
        {
            HiddenAllPop();
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void BtnYunfabu_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void Button_MouseLeave(object sender, MouseEventArgs e)
        {
            // The 2D lower options stay open while the mouse is over either the show/hide popup or
            // the options popup.
            if (!XianShiYingCang_2D.IsMouseOver && !DownOpt_2D.IsMouseOver)
            {
                HiddenAllPop();
            }
        }

        private void DownOpt_3D_MouseLeave(object sender, MouseEventArgs e)
        {
            // The 3D lower options stay open while the mouse is over any of these six popups.
            if (!ShiTuQieHuan.IsMouseOver && !XianShiFangShi.IsMouseOver && !BanQiangXianshi.IsMouseOver
                   && !popQiehuanmoshi.IsMouseOver && !BtnXianShiYingCang.IsMouseOver && !XianShiYingCang.IsMouseOver)
            {
                HiddenAllPop();
            }
        }

        private void panelMoshi_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the mode panel closes popups unless the mouse is over the mode-switch popup.
            if (!popQiehuanmoshi.IsMouseOver)
            {
                HiddenAllPop();
            }
        }
    }
}
