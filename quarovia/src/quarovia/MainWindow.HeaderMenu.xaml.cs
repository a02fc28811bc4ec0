/*
 * Runs the main window's header: window-state buttons, switching between the 2D and 3D views, the
 * file menu (new, open, save, save-as), the top toolbar popups, and callbacks that keep header
 * controls in step with scene parameters and load progress. Most actions first check Scence_Set
 * state: a download in progress, the design model, or the _open_FileType of the current file. They
 * then call into Scence_Set or send string commands through GarraVia.Panel_3D.SendCommand_Str.
 * View switches go through SetTo2DOr3D, and SetStyleIs2DOr3D reshapes the toolbars and side menus
 * for the chosen mode. Popup menus open on click and close on LostFocus only when the mouse is not
 * over them. Progress events are mostly marshalled to the UI thread through the Dispatcher.
 */
using BRIRIVIK;
using BRIRIVIK.Helper;
using LorroTor;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WPF3D;
using quarovia.ChildForm;
using ICSharpCode.SharpZipLib.Zip;
using JallaNex.Helper;
using JallaNex;
using System.Windows.Documents.Serialization;
using LorriVo._2DModel;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using quarovia.Popup;
using quarovia.MainMenuInfo;
using MainMenuInfo.Management;
using System.Windows.Forms.Integration;
using System.Windows.Threading;
using System.Windows.Forms;
using GarraVia;
using EnumClass = JallaNex.EnumClass;

namespace quarovia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        #region 最大化最小化及关闭
        /// <summary>
        /// Exports the current 3D scene to an XML file and launches an external program on it. With
        /// ProductLibrary set to 1, an account with no bound phone number is sent through the
        /// binding dialog and stops there. An account without Authorize3D is sent to the free-trial
        /// form and also stops before the export.
        /// </summary>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            if (AppSettingUser.ProductLibrary == 1)
            {
                if (WebSetting.LoginResultData.TelPhone == "" || WebSetting.LoginResultData.TelPhone == null)
                {
                    CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "您的账号暂未绑定手机号，请先绑定");
                    cXMessageBox.ShowDialog();
                    UserLogin user = new UserLogin(1);
                    user.ShowDialog();
                    // After a successful phone binding, the permission is checked again. If it is
                    // still missing, the trial form is pre-filled with the number just entered,
                    // taken from the login dialog's textBDNumber box.
                    if ((user.DialogResult == true) && AppSettingUser.ProductLibrary == 1 && !WebSetting.LoginResultData.Authorize3D)
                    {
                        CXMessageBox cx = new CXMessageBox(BoxType.Info, "普通用户无此权限，请申请成为正式用户。");
                        cx.ShowDialog();
                        FreeTrial freeTrial = new FreeTrial();
                        freeTrial.textPhone.Text = user.textBDNumber.Text.Trim();
                        freeTrial.ShowDialog();
                        return;
                    }
                    return;
                }
            }
            if (AppSettingUser.ProductLibrary == 1 && !WebSetting.LoginResultData.Authorize3D)
            {
                CXMessageBox cx = new CXMessageBox(BoxType.Info, "普通用户无此权限，请申请成为正式用户。");
                cx.ShowDialog();
                FreeTrial freeTrial = new FreeTrial();
                freeTrial.ShowDialog();
                return;
            }
            // These defaults apply when outcad.ini is absent. For example, with no ini file and no
            // exe, the XML goes to exePath\cadxml\outacad.xml.
            string ExePath = WebSetting.exePath + "\\outacad.exe";
            string iniPath = WebSetting.exePath + "\\outcad.ini";
            string savePath = WebSetting.exePath + "\\cadxml";
            if (File.Exists(iniPath))
            {
                string[] keys = IniHelper.ReadKeys("AppPath", iniPath).ToArray();
                foreach (string key in keys)
                {
                    // Each key in the AppPath section overwrites ExePath, so the last key read
                    // decides which program is launched. Its value is appended directly to
                    // exePath, so it needs its own leading separator.
                    ExePath = WebSetting.exePath + IniHelper.ReadIniData(iniPath, "AppPath", key, "");
                }
            }
            if (File.Exists(ExePath))
            {
                // The case-insensitive "CNC" test picks the CNC subfolder for the export. This
                // branch runs only when the resolved program actually exists on disk.
                if (ExePath.ToUpperInvariant().Contains("CNC"))
                {
                    savePath = WebSetting.exePath + "\\CNC\\cadxml\\";
                }
                else
                {
                    savePath = WebSetting.exePath + "\\cadxml\\";
                }
            }
            if (!Directory.Exists(savePath))
            {
                Directory.CreateDirectory(savePath);
            }
            // The export folder is created first if needed and then passed to DeleteDir with
            // false, before the Export3DAXML command writes outacad.xml into it.
            WPF3D.Helper.FileHelper.DeleteDir(savePath, false);
            var abcd = savePath + "\\outacad.xml";
            GarraVia.Panel_3D.SendCommand_Str(EnumClass.CommandSetting.Export3DAXML, abcd);
            // The exported XML path is handed to ShellExecute as the argument, with the CNC
            // subfolder passed as the third parameter.
            ShellExecute(ExePath, abcd, WebSetting.exePath + "\\CNC\\");
        }

        private void btnNormal_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnMaximize_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Maximized;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
            // HiddenElementHost is called alongside minimizing, so hosted content is hidden
            // together with the window.
            HiddenElementHost();
        }


        /// <summary>
        /// Keeps the window inside the desktop work area and repositions every floating child
        /// window against the window's new bounds.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // If the window grows past the work area, for example after a maximize on a small
            // screen, it is put back to Normal at the origin and sized to exactly the work area.
            if (this.ActualHeight > SystemParameters.WorkArea.Height || this.ActualWidth > SystemParameters.WorkArea.Width)
            {
                this.WindowState = WindowState.Normal;
                this.Left = 0;
                this.Top = 0;
                var workArea = SystemParameters.WorkArea;
                this.Width = workArea.Width;
                this.Height = workArea.Height;
            }

            double left = this.Left;
            double top = this.Top;
            double width = this.ActualWidth;
            double height = this.ActualHeight;

            // H_OffSet centres the 2D/3D switch window horizontally. For example, an ActualWidth
            // of 1920 and a switch width of 400 give 960 - 200 = 760.
            win_cut2dAnd3d.H_OffSet = this.ActualWidth / 2 - win_cut2dAnd3d.Width / 2;

            win_cut2dAnd3d.SetLoction(left, top);//二维三维窗口
            win_draw2d.SetLoction(left, top);//2D绘制窗口

            win_title.SetLoction(left, top);//标题栏
            win_title.SetParent_WindthHeight(width, height);//标题栏的大小

            win_showbackimgbar.SetLoction(left, top);//背景截图窗口
            win_progress_LoadModel.SetLoction(left, top);//正在下载窗口设置
            win_progress_Load3D.SetLoction(left, top);

            win_rightmenuRight.Height = panel.ActualHeight;
            win_rightmenu.Height = panel.ActualHeight;

            // The new bounds are stored on App._MainStyle before ChangePanelLocal runs, so the
            // panel layout uses this resize rather than the previous one.
            App._MainStyle._mainwindSize = new ChildForm.MainWindowSize(left, top, width, height);
            ChangePanelLocal(App._MainStyle.Loc_Type);
        }

        private void Button_Close(object sender, RoutedEventArgs e)
        {
            // CloseSaveFile returns 1 when the app may exit now, and 0 when the user should save
            // first. Any other value leaves the window open with nothing done.
            int saveState = Scence_Set.CloseSaveFile();
            if (saveState == 1)
            {
                SmartDownFile.ClearNotDown();
                MacAddressHelper.FlushMemory(System.Diagnostics.Process.GetCurrentProcess().Handle);
                // Exit is forced by killing the current process after pending downloads are
                // cleared and the process memory is flushed, not by closing the window normally.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            else if (saveState == 0)
            {
                // IsClose is set before N_BaoCun opens the save dialog, so the dialog knows this
                // save came from closing the app.
                win_showsavefile.IsClose = true;
                N_BaoCun();
            }
        }
        #endregion
        #region 头部菜单
        /// <summary>
        /// 进入二维模式
        /// </summary>
        private void ComeTo2D_Click(object sender, RoutedEventArgs e)
        {
            // While a download is in progress, the switch is refused and the radio buttons are
            // reset to the current mode, undoing the click.
            if (Scence_Set.GetDownLoadState())
            {
                Set2D3DCheckStyle();
                return;
            }
            // Design model 2 and above cannot enter 2D. The 3D radio is re-checked so the buttons
            // match the view that stays active.
            if (Scence_Set.GetDesignModel() >= 2)
            {
                StyleHelper.ShowMessageBox_Error("家具模式无法切换二维");
                win_cut2dAnd3d.ComeTo3D.IsChecked = true;
                return;
            }
            // Order files and files without 2D data stay in 3D. Each case shows its reason and
            // restores the 3D radio.
            if (_open_FileType == NorvaLin.OpenFileType.Order)
            {
                win_cut2dAnd3d.ComeTo3D.IsChecked = true;
                System.Windows.Forms.MessageBox.Show("订单文件不支持打开二维");
                return;
            }
            if (_open_FileType == NorvaLin.OpenFileType.Nodraw2D)
            {
                win_cut2dAnd3d.ComeTo3D.IsChecked = true;
                System.Windows.Forms.MessageBox.Show("此文件缺少二维数据不允许切换二维");
                return;
            }
            N_SetTitle_Hidden();
            SetTo2DOr3D(true);
            CheckIsLoad();
        }

        /// <summary>
        /// Resets the 2D/3D radio buttons to match Scence_Set.OptIs2D. Handlers use it to cancel a
        /// click that must not take effect.
        /// </summary>
        public void Set2D3DCheckStyle()
        {
            if (Scence_Set.OptIs2D)
                win_cut2dAnd3d.ComeTo2D.IsChecked = true;
            else
                win_cut2dAnd3d.ComeTo3D.IsChecked = true;
        }

        private void ComeTo3D_Click(object sender, RoutedEventArgs e)
        {
            if (Scence_Set.GetDownLoadState())
            {
                Set2D3DCheckStyle();
                return;
            }
            // A true result from SetTo2DOr3D is taken to mean the view stayed in 2D, so the 2D
            // radio is re-checked and no 3D commands are sent.
            if (SetTo2DOr3D(false))
            {
                win_cut2dAnd3d.ComeTo2D.IsChecked = true;
                return;
            }

            // NORMALRULE selects the standard 3D rule. MOVERULE and ROTATERULE then send "1" or
            // "0" from the checkMove and checkKuangX boxes, so the new mode follows the current
            // toggles.
            GarraVia.Panel_3D.SendCommand_Str(EnumClass.CommandSetting.NORMALRULE, "");
            GarraVia.Panel_3D.SendCommand_Str(EnumClass.CommandSetting.MOVERULE,
              checkMove.IsChecked == true ? "1" : "0");
            GarraVia.Panel_3D.SendCommand_Str(EnumClass.CommandSetting.ROTATERULE,
                checkKuangX.IsChecked == true ? "1" : "0");
            SetWallNotSelect();
            CheckIsLoad();
        }

        /// <summary>
        /// Enters the second 3D mode, which uses LINEARRULE. From 2D it switches views first,
        /// ignoring the result, and re-checks its own radio. The move and rotate toggles are then
        /// sent the same way as in ComeTo3D_Click.
        /// </summary>
        private void ComeToNk3D_Click(object sender, RoutedEventArgs e)
        {
            if (Scence_Set.GetDownLoadState())
            {
                Set2D3DCheckStyle();
                return;
            }

            if (Scence_Set.OptIs2D)
            {
                SetTo2DOr3D(false);
                win_cut2dAnd3d.ComeToNk3D.IsChecked = true;
            }

            GarraVia.Panel_3D.SendCommand_Str(EnumClass.CommandSetting.LINEARRULE, "");
            GarraVia.Panel_3D.SendCommand_Str(EnumClass.CommandSetting.MOVERULE,
               checkMove.IsChecked == true ? "1" : "0");
            GarraVia.Panel_3D.SendCommand_Str(EnumClass.CommandSetting.ROTATERULE,
              checkKuangX.IsChecked == true ? "1" : "0");
            SetWallNotSelect();

            CheckIsLoad();
        }
        /// <summary>
        /// 设计模式切换
        /// </summary>
        private void Btn_Mode_Click(object sender, RoutedEventArgs e)
        {
            // The section name is taken from the last bracketed text in quarovia.ini, so
            // DefaultMode is always written into the file's last section. The file is read with
            // the system ANSI code page, matching how the profile API reads it.
            string path = System.IO.File.ReadAllText(WebSetting.exePath + "\\quarovia.ini", Encoding.Default);
            // For example, if the file ends with "[User]" followed by keys, i1 and i2 bracket
            // "User" and that becomes the section name.
            int i1 = path.LastIndexOf("[");
            int i2 = path.LastIndexOf("]");
            string mode = path.Substring(i1 + 1, i2 - i1 - 1);
            // Writes the opposite of the label's current text as DefaultMode, then flips the label
            // the same way, so the file and the button stay in step. For example, a label reading
            // 默认下单模式 stores and then shows 默认效果模式.
            IniHelper.WritePrivateProfileString(mode, "DefaultMode", Mode.Text.ToString() == "默认下单模式" ? "默认效果模式" : "默认下单模式", WebSetting.exePath + "\\quarovia.ini");
            Mode.Text = Mode.Text.ToString() == "默认下单模式" ? "默认效果模式" : "默认下单模式";
        }

        /// <summary>
        /// 设置显示模式为2D或3D
        /// </summary>
        /// <param name="is2d">true:设置2D模式  false：设置3D模式</param>
        public bool SetTo2DOr3D(bool is2d)
        {
            // Delegates the actual view change to Scence_Set.Cut2DAnd3D, passing OpenFileSetStyle
            // along with the target mode.
            return Scence_Set.Cut2DAnd3D(is2d, OpenFileSetStyle);
        }
        /// <summary>
        /// Rebuilds the header, side menus and floating tool windows for 2D or 3D. It returns at
        /// once when Scence_Set.OptIs2D already equals is2D, so repeated calls for the same mode do
        /// nothing.
        /// </summary>
        public void SetStyleIs2DOr3D(bool is2D, bool isCutFunction = true)
        {
            if (Scence_Set.OptIs2D == is2D)
                return;
            // Every floating panel and popup is hidden first, and the whole-selection box and
            // status text are cleared, so nothing from the old mode stays on screen.
            win_draw2d.Hide();
            win_3DObjectDetails.Hide();
            win_kefuonline.ThisHidden();
            win_showbackimgbar.Hide();
            HiddenAllPop();

            N_SetTitle_Hidden();
            checkZhengTiXuanZe.IsChecked = false;
            textShowString.Text = "";

            if (is2D)
            {
                win_cut2dAnd3d.ComeTo2D.IsChecked = true;
                XianShiFangShiHiddenOrShow(true);
                Opt_QuanJuSet.Visibility = Visibility.Collapsed;

                // In 2D the right menu opens on btnHuXing. The customize, favourites, share and
                // whole-split buttons are disabled with a tooltip telling the user to use them in
                // 3D. isCutFunction is passed through to SetShowFunction.
                win_rightmenuRight.SetShowFunction(true, nameof(win_rightmenuRight.btnHuXing), isCutFunction);
                win_rightmenuRight.btnHuXing.IsChecked = true;
                HiddenElementHost();
                HideShowModeButton(false);
                win_rightmenuRight.btnDingZhi.IsEnabled = false;
                win_rightmenuRight.btnDingZhi.ToolTip = "请在三维内使用";
                win_rightmenuRight.btnShouCang.IsEnabled = false;
                win_rightmenuRight.btnShouCang.ToolTip = "请在三维内使用";
                win_rightmenu.radioShareMenuShare.IsEnabled = false;
                win_rightmenu.radioShareMenuShare.ToolTip = "请在三维内使用";
                win_rightmenu.opt_ZhengTiFenGe.IsEnabled = false;
                win_rightmenu.opt_ZhengTiFenGe.ToolTip = "请在三维内使用";
            }
            else
            {
                win_selectpoint2D.HiddenThis();
                win_kuangxuantoolbar.HiddenThis();
                win_toolbar2d.HiddenThis();
                win_detail2d.HiddenThis();
                // The 3D radio is only forced when the 2D radio is still checked, so a ComeToNk3D
                // selection is left as it is.
                if (win_cut2dAnd3d.ComeTo2D.IsChecked == true)
                    win_cut2dAnd3d.ComeTo3D.IsChecked = true;

                Opt_QuanJuSet.Visibility = Visibility.Visible;

                XianShiFangShiHiddenOrShow(false);
                HideShowModeButton(true);
                // In 3D the right menu opens on btnDingZhi, and the buttons disabled for 2D are
                // enabled again with their tooltips cleared to null.
                win_rightmenuRight.SetShowFunction(false, nameof(win_rightmenuRight.btnDingZhi),
                    isCutFunction);
                win_rightmenuRight.btnDingZhi.IsChecked = true;
                win_rightmenuRight.btnDingZhi.IsEnabled = true;
                win_rightmenuRight.btnDingZhi.ToolTip = null;
                win_rightmenuRight.btnShouCang.IsEnabled = true;
                win_rightmenuRight.btnShouCang.ToolTip = null;
                win_rightmenu.radioShareMenuShare.IsEnabled = true;
                win_rightmenu.radioShareMenuShare.ToolTip = null;
                win_rightmenu.opt_ZhengTiFenGe.IsEnabled = true;
                win_rightmenu.opt_ZhengTiFenGe.ToolTip = null;
            }
        }
        #endregion
        #region 弹出文件下拉菜单
        /// <summary>
        /// Menu save entry. It rejects order files and files without 2D data with a message before
        /// reaching the shared save routine.
        /// </summary>
        private void opt_baocun_Click(object sender, RoutedEventArgs e)
        {
            if (_open_FileType == NorvaLin.OpenFileType.Order)
            {
                System.Windows.Forms.MessageBox.Show("订单文件只能保存文件");
                return;
            }
            if (_open_FileType == NorvaLin.OpenFileType.Nodraw2D)
            {
                System.Windows.Forms.MessageBox.Show("此文件缺少二维数据不允许切换二维");
                return;
            }

            N_BaoCun();
        }


        /// <summary>
        ///  保存操作
        /// </summary>
        private void N_BaoCun()
        {
            HiddenAllPop();
            if (_open_FileType == NorvaLin.OpenFileType.Order)
            {
                System.Windows.Forms.MessageBox.Show("订单文件  请通过-保存文件-保存");
                return;
            }
            if (_open_FileType == NorvaLin.OpenFileType.Nodraw2D)
            {
                System.Windows.Forms.MessageBox.Show("此文件缺少二维数据  请通过-保存文件-保存");
                return;
            }
            // Files of type Nodraw2D_Ding are saved as an order through SaveToDingDan(true)
            // instead of through the scheme save dialog.
            if (_open_FileType == NorvaLin.OpenFileType.Nodraw2D_Ding)
            {
                SaveToDingDan(true);
                return;
            }
            // The save dialog opens, pre-filled with the current file name, only when the
            // connection check called with false succeeds. Otherwise nothing is shown.
            if (ConnectionZenroroCRM(false))
            {
                N_SetTitle("保存方案");
                win_showsavefile.ShowThis(Scence_Set.m_sence.N_OpenFileName);
            }
        }

        /// <summary>
        ///  新建操作
        /// </summary>
        public void N_XinJian()
        {
            IsOpenOrder = false;
            if (_open_FileType == NorvaLin.OpenFileType.Order || _open_FileType == NorvaLin.OpenFileType.Nodraw2D)
            {
                _open_FileType = NorvaLin.OpenFileType.OpenOrCreate;
                HiddenAllPop();
                SetStyleIs2DOr3D(true);
                Scence_Set.CreateProgect(true);
                // Ask_SCDD is set and IsXinJian cleared only on this direct path from an order or
                // no-2D file.
                Ask_SCDD = true;
                win_showsavefile.IsXinJian = false;
            }
            else
            {
                int newFileState = Scence_Set.New_OpenFile(true);
                // A state of 2 cancels. A state of 0 opens the save dialog with IsXinJian set, so
                // the dialog knows a new project follows the save. Any other value creates the
                // project here.
                if (newFileState == 2)
                    return;
                else if (newFileState == 0)
                {
                    win_showsavefile.IsXinJian = true;
                    string FileName = Scence_Set.m_sence.N_OpenFileName;
                    win_showsavefile.ShowThis(FileName);
                }
                else
                {
                    _open_FileType = NorvaLin.OpenFileType.OpenOrCreate;

                    win_showsavefile.IsXinJian = false;
                    HiddenAllPop();

                    // tempValue stays -1 if the design chooser is closed without confirming, so
                    // neither branch below runs and no project is created.
                    int tempValue = -1;
                    if (BRIRIVIK.Helper.WebSetting.Test_UserPermission("家具设计模式", "205100"))
                    {
                        Win_SelectDesign win_SelectDesign = new Win_SelectDesign();
                        win_SelectDesign.Owner = this;
                        win_SelectDesign.ShowDialog();
                        if (win_SelectDesign.DialogResult == true)
                        {
                            SetOrderNumber(null);
                            tempValue = win_SelectDesign.Design;
                        }
                    }
                    else
                    {
                        // Without the furniture-design permission, the plain 2D house design
                        // (value 1) is always used.
                        tempValue = 1;
                    }

                    if (tempValue == 1)
                    {
                        SetStyleIs2DOr3D(true);
                        Scence_Set.CreateProgect(true);
                        windows_smallmap.SetShowHiddenState(true);
                        Set_XianShiWangGe_Click();
                    }
                    else if (tempValue == 2)
                        CutToChanPinSheJiModel();
                }
            }
        }

        public void InitStyle() //初始化场景
        {
        }

        /// <summary>
        /// Creates an empty project, switches Scence_Set into the furniture design model with
        /// OpenFileSetStyle, turns on the grid, and marks the 3D radio. The project is created
        /// first so the model switch applies to the new scene.
        /// </summary>
        public void CutToChanPinSheJiModel()
        {
            Scence_Set.CreateProgect(true);
            Scence_Set.CutTo_JiaJuSheJiModel(OpenFileSetStyle);
            Set_XianShiWangGe_Click();
            win_cut2dAnd3d.ComeTo3D.IsChecked = true;
        }

        private void opt_xinjian_Click(object sender, RoutedEventArgs e)
        {
            IsOpenOrder = false;
            N_XinJian();
        }

        private void opt_dakai_Click(object sender, RoutedEventArgs e)
        {
            N_DaKaiFangAn();
        }

        /// <summary>
        ///  打开方案
        /// </summary>
        public void N_DaKaiFangAn()
        {
            IsOpenOrder = false;
            HiddenAllPop();
            int openFileState = 1;
            if (_open_FileType != NorvaLin.OpenFileType.Order)
                openFileState = Scence_Set.New_OpenFile(true);
            // States 1 and 3 show the open dialog with an empty name.
            if (openFileState == 1 || openFileState == 3)
            {
                N_SetTitle("打开方案");
                win_showsavefile.ShowThis("");
            }
            else if (openFileState == 0)
            {
                if (!string.IsNullOrWhiteSpace(Scence_Set.m_sence.New_OpenFilePath))
                    Scence_Set.New_SaveFile(false, false);
                string FileName = Scence_Set.m_sence.N_OpenFileName;
                win_showsavefile.ShowThis(FileName);
            }
        }

        private void opt_lingcun_Click(object sender, RoutedEventArgs e)
        {
            N_LingCunWenJian();
        }


        /// <summary>
        ///  另存文件
        /// </summary>
        public void N_LingCunWenJian()
        {
            HiddenAllPop();
            if (_open_FileType == NorvaLin.OpenFileType.Order || _open_FileType == NorvaLin.OpenFileType.Nodraw2D)
            {
                _server_3D.Save3DFile();
                return;
            }
            if (ConnectionZenroroCRM(true))
            {
                N_SetTitle("另存文件");
                Scence_Set.New_SaveFile(false, true);
            }
        }

        private void StackPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            N_BaoCun();
        }

        private void StackPanel_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            N_XinJian();
        }

        private void TextBlock_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            N_LingCunWenJian();
        }

        /// <summary>
        /// True gives the 2D layout: the 2D display options are shown, and the 3D options and mode
        /// panel are hidden. False collapses the 2D options and shows the 3D ones. SetStyleIs2DOr3D
        /// passes is2D here.
        /// </summary>
        public void XianShiFangShiHiddenOrShow(bool show)
        {
            if (show)
            {
                this.DownOpt_2D.Visibility = Visibility.Visible;
                this.DownOpt_3D.Visibility = Visibility.Hidden;
                this.panelMoshi.Visibility = Visibility.Hidden;
            }
            else
            {
                this.DownOpt_2D.Visibility = Visibility.Collapsed;
                this.DownOpt_3D.Visibility = Visibility.Visible;
                this.panelMoshi.Visibility = Visibility.Visible;
            }

        }

        #endregion
        #region 设置面板
        private void N_Paramets_OnSetCatchWall()
        {
            catchWall.IsChecked = Scence_Set.m_sence.N_GetCatchWall();
        }

        #endregion

        #region 设置2D面板和小工具
        /// <summary>
        /// The 2D server reports a toolbar position in its own coordinates. X_Transform and
        /// Y_Transform are passed along with it so the toolbar window can place itself against the
        /// window.
        /// </summary>
        private void _server_2D_OnShow2DToolBarOpt(bool show, int x, int y, List<EnumClass.ToolBar2DOpt_Enum> opts, string optName)
        {

            win_toolbar2d.ShowThis(show, x, y, X_Transform, Y_Transform, opts, optName);
        }

        private void _server_2D_OnShowKuangXuanOpt(bool show, int x, int y)
        {
            win_kuangxuantoolbar.ShowThis(show, x, y, X_Transform, Y_Transform);
        }

        private void _server_2D_OnShowUpPoint(bool show, PointDetails_Model model)
        {
            win_selectpoint2D.ShowThis(show, model, X_Transform, Y_Transform);
        }
        #endregion

        #region 设置下载面板
        /// <summary>
        /// These progress callbacks pass their values to the progress windows through
        /// Dispatcher.BeginInvoke. The UI is updated asynchronously on the window's thread,
        /// whichever thread raised the event.
        /// </summary>
        public void Panel_3D_OnProgressBar_Load3D_End(int count, string BiaoTi)
        {
            this.Dispatcher.BeginInvoke(new Action<int, string>(win_progress_Load3D.HiddenThis), count, BiaoTi);
        }

        public void Panel_3D_OnProgressBar_Load3D_Next(int count, string BiaoTi)
        {
            this.Dispatcher.BeginInvoke(new Action<int, string>(win_progress_Load3D.SetJinDu), count, BiaoTi);
        }

        private void Scence_Set_OnProgressBar_Load3DFirst(int count, string BiaoTi)
        {
            this.Dispatcher.BeginInvoke(new Action<int, string>(win_progress_Load3D.ShowThis), count, BiaoTi);
        }

        private void Scence_Set_OnProgressBar_LodaModel_Next(int count)
        {
            // Each notification advances the model download counter by a step of 1. The count
            // argument is not passed on.
            this.Dispatcher.BeginInvoke(new Action<int>(win_progress_LoadModel.SetDownCount), 1);
        }

        private void Scence_Set_OnProgressBar_LoadModel_First(int count, string biaoti)
        {
            // Unlike the other progress handlers, this one calls the progress window directly
            // without the dispatcher, so it runs on the thread that raised the event.
            win_progress_LoadModel.SetAllCount(count, biaoti);
        }
        #endregion

        #region 参数设置更改方法
        private void N_Paramets_OnSetFileName()
        {
            // Besides showing the new file name, it resets the RemobeDarkAndBright flag on the
            // render-settings windows, but only on those that have been created.
            this.Obj_HouseName.Text = Scence_Set.m_sence.N_Paramets.N_FileName.ToString();
            if (settingCx != null)
            {
                settingCx.RemobeDarkAndBright = false;
            }
            if (zenroroRenderSetting != null)
            {
                zenroroRenderSetting.RemobeDarkAndBright = false;
            }
        }

        private void N_Paramets_OnSetDrawTP()
        {
            // The 2D draw window's controls are only touched once it is loaded. N_DrawTP 0 selects
            // zhongzhou, and any other value selects neiqiang.
            if (win_draw2d.IsLoaded)
            {
                if (Scence_Set.m_sence.N_Paramets.N_DrawTP == 0)
                    win_draw2d.zhongzhou.IsChecked = true;
                else
                    win_draw2d.neiqiang.IsChecked = true;
            }
        }

        private void N_Paramets_OnWallThickness()
        {
            if (win_draw2d.IsLoaded)
            {
                win_draw2d.obj_qianghou.Text = Scence_Set.m_sence.N_Paramets.N_WallThickness.ToString();
            }
        }

        private void N_Paramets_OnSetWallHeight()
        {
            this.house_height.Text = Scence_Set.m_sence.N_Paramets.N_WallHeight.ToString();
        }

        private void N_Paramets_OnSetHouseArea()
        {
            this.house_area.Text = Scence_Set.m_sence.N_Paramets.N_HouseArea.ToString();

        }

        private void N_Paramets_OnIsDrawWall()
        {
            // The scene's N_IsDrawWall flag decides whether the 2D draw window is shown.
            bool kn3D = Scence_Set.m_sence.N_Paramets.N_IsDrawWall;
            Show_WinDraw2D(kn3D);
        }
        #endregion

        #region 关于菜单
        private void Button_Click_11(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            this.pop_topMenuHelp.IsOpen = true;
        }

        #endregion

        private void panelDingZhiD_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.win_rightmenu.panelDingZhiD.Visibility = Visibility.Hidden;
        }

        #region 顶部功能栏按钮事件

        /// <summary>
        /// 云发布菜单
        /// </summary>
        private void BtnYunfabu_Click(object sender, RoutedEventArgs e)
        {
            CheckIsLoad();
            this.pop_topMenuFile.IsOpen = true;
            // The file popup's vertical offset is half the file-options panel height plus 24, so
            // it sits beside that panel.
            this.pop_topMenuFile.VerticalOffset = this.stp_fileOpt.ActualHeight / 2 + 24;
            CreateBackFileEle();
        }

        /// <summary>
        /// 图片按钮
        /// </summary>
        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            CheckIsLoad();
            this.pop_topMenuPic.IsOpen = true;
        }
        /// <summary>
        /// 渲染按钮
        /// </summary>
        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            CheckIsLoad();
            this.pop_topMenuRender.IsOpen = true;
        }

        /// <summary>
        /// 值价按钮
        /// </summary>
        private void Button_Click_7(object sender, RoutedEventArgs e)
        {
            CheckIsLoad();
            // For the ZENRORO client name, the price button runs Button_Click_2 instead of opening
            // the price menu.
            if (AppSettingUser.ClientName == "ZENRORO")
            {
                Button_Click_2(sender, e);
                return;
            }
            // Counts the visible entries so the popup can be centred on their combined height, at
            // 25 units each.
            int x = 0;
            for (int i = 0; i < this.pop_topMenuPrice_stack.Children.Count; i++)
            {
                if (this.pop_topMenuPrice_stack.Children[i].Visibility == Visibility.Visible)
                {
                    x++;
                }
            }
            // Integer division applies after multiplying. For example, 3 visible entries give 25 +
            // 75 / 2 = 25 + 37 = 62.
            this.pop_topMenuPrice.VerticalOffset = 25 + 25 * x / 2;
            this.pop_topMenuPrice.IsOpen = true;
        }

        /// <summary>
        /// 下单按钮
        /// </summary>
        private void Button_Click_8(object sender, RoutedEventArgs e)
        {
            // The order button does nothing while TestIs2D reports true. Users with the
            // order-management permission go straight to SaveToDingDan(true). That check comes
            // before the client and account checks below.
            if (TestIs2D())
                return;

            if (BRIRIVIK.Helper.WebSetting.Test_UserPermission("下单按钮弹出订单管理", "005105"))
            {
                SaveToDingDan(true);
                return;
            }
            if (AppSettingUser.ClientName == "ZENRORO")
            {
                Button_Click_3(sender, e);
                return;
            }
            CheckIsLoad();
            // The same phone-binding and 3D-permission gate as the export button. An account
            // without permission is sent to Show_FreeTrial, which owns the trial form by this
            // window.
            if (AppSettingUser.ProductLibrary == 1 && string.IsNullOrEmpty(WebSetting.LoginResultData.TelPhone))
            {
                CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "您的账号暂未绑定手机号，请先绑定");
                cXMessageBox.ShowDialog();
                UserLogin user = new UserLogin(1);
                user.ShowDialog();
                if ((user.DialogResult == true) && AppSettingUser.ProductLibrary == 1 && !WebSetting.LoginResultData.Authorize3D)
                {
                    CXMessageBox cx = new CXMessageBox(BoxType.Info, "普通用户无此权限，请申请成为正式用户。");
                    cx.ShowDialog();
                    FreeTrial freeTrial = new FreeTrial();
                    freeTrial.textPhone.Text = user.textBDNumber.Text.Trim();
                    freeTrial.ShowDialog();
                    return;
                }
                return;
            }
            if (AppSettingUser.ProductLibrary == 1 && !WebSetting.LoginResultData.Authorize3D)
            {
                Show_FreeTrial();
                return;
            }
            int x = 0;
            for (int i = 0; i < this.pop_topMenuToOrder_stack.Children.Count; i++)
            {
                if (this.pop_topMenuToOrder_stack.Children[i].Visibility == Visibility.Visible)
                {
                    x++;
                }
            }
            // Centred like the price menu, for example 4 visible entries give 25 + 100 / 2 = 75.
            this.pop_topMenuToOrder.VerticalOffset = 25 + 25 * x / 2;
            this.pop_topMenuToOrder.IsOpen = true;
        }
        /// <summary>
        /// 产品菜单
        /// </summary>
        private void Button_Click_9(object sender, RoutedEventArgs e)
        {
            CheckIsLoad();
            int x = 0;
            for (int i = 0; i < this.pop_topMenuProduct_stack.Children.Count; i++)
            {
                if (this.pop_topMenuProduct_stack.Children[i].Visibility == Visibility.Visible)
                {
                    x++;
                }
            }
            // Uses a base of 18 instead of 25. For example, 2 visible entries give 18 + 50 / 2 =
            // 43.
            this.pop_topMenuProduct.VerticalOffset = 18 + 25 * x / 2;
            this.pop_topMenuProduct.IsOpen = true;
        }

        public void Show_FreeTrial()
        {
            CXMessageBox cx = new CXMessageBox(BoxType.Info, "普通用户无此权限，请申请成为正式用户。");
            cx.ShowDialog();
            FreeTrial freeTrial = new FreeTrial();
            freeTrial.Owner = this;
            freeTrial.ShowDialog();
        }
        #endregion

        #region 云发布子菜单事件
        /// <summary>
        /// 云发布子菜单失去焦点,菜单隐藏
        /// </summary>
        private void BtnYunfabu_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.pop_topMenuFile.IsMouseOver)
            {
                this.pop_topMenuFile.IsOpen = false;
            }
        }

        /// <summary>
        /// 图片子菜单失去焦点,菜单隐藏
        /// </summary>
        private void Button_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.pop_topMenuPic.IsMouseOver)
            {
                this.pop_topMenuPic.IsOpen = false;
            }
        }

        /// <summary>
        /// 渲染子菜单失去焦点,菜单隐藏
        /// </summary>
        private void Button_LostFocus_1(object sender, RoutedEventArgs e)
        {
            if (!this.pop_topMenuRender.IsMouseOver)
            {
                this.pop_topMenuRender.IsOpen = false;
            }
        }

        /// <summary>
        /// 价格子菜单失去焦点,菜单隐藏
        /// </summary>
        private void Button_LostFocus_2(object sender, RoutedEventArgs e)
        {
            if (!this.pop_topMenuPrice.IsMouseOver)
            {
                this.pop_topMenuPrice.IsOpen = false;
            }
        }

        /// <summary>
        ///  下单按钮
        /// </summary>
        private void Button_LostFocus_3(object sender, RoutedEventArgs e)
        {
            if (!this.pop_topMenuToOrder.IsMouseOver)
            {
                this.pop_topMenuToOrder.IsOpen = false;
            }
        }

        /// <summary>
        /// 产品子菜单失去焦点,菜单隐藏
        /// </summary>
        private void Button_LostFocus_4(object sender, RoutedEventArgs e)
        {
            if (!this.pop_topMenuProduct.IsMouseOver)
            {
                this.pop_topMenuProduct.IsOpen = false;
            }
        }
        #endregion

        #region 显示方式
        /// <summary>
        /// 显示方式按钮
        /// </summary>
        private void BtnXianSiFangShi_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // Places the popup a fixed 43 units above the panel's midline. For example, a panel
            // height of 800 gives an offset of 357.
            this.XianShiFangShi.VerticalOffset = this.panel.ActualHeight / 2 - 16 - 16 - 11;
            this.XianShiFangShi.IsOpen = true;
        }
        /// <summary>
        /// 显示方式子面板失去焦点,菜单隐藏
        /// </summary>
        private void BtnXianSiFangShi_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.XianShiFangShi.IsMouseOver)
            {
                this.XianShiFangShi.IsOpen = false;
            }
        }
        #endregion

        #region 视图切换
        /// <summary>
        /// 视图切换
        /// </summary>
        private void BtnShiTuQieHuan_Click(object sender, RoutedEventArgs e)
        {
            // The view-cut button only sends ViewCutMode to the 3D panel. ShiTuQieHuan is not
            // opened here, only closed by its LostFocus handler.
            GarraVia.Panel_3D.SendCommand_Str(EnumClass.CommandSetting.ViewCutMode, "");
        }
        /// <summary>
        /// 视图子菜单失去焦点,菜单隐藏
        /// </summary>
        private void BtnShiTuQieHuan_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.ShiTuQieHuan.IsMouseOver)
            {
                this.ShiTuQieHuan.IsOpen = false;
            }
        }
        #endregion

        #region 编辑菜单
        /// <summary>
        /// 编辑菜单失去焦点,菜单隐藏
        /// </summary>
        private void pop_topMenuEdit_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {

            if (!this.pop_topMenuEdit.IsMouseOver)
            {
                this.pop_topMenuEdit.IsOpen = false;
            }
        }

        #endregion
        #region 第二层快捷按钮

        #region 显示隐藏
        /// <summary>
        /// 三维显示隐藏菜单
        /// </summary>
        private void BtnXianShiYingCang_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            N_SetTitle("显示隐藏");
            // Centres the popup vertically on the panel and raises it by 10. For example, a panel
            // of 800 and a popup height of 300 give 400 - 150 - 10 = 240. It is then shifted 285
            // to the right.
            this.XianShiYingCang.VerticalOffset = panel.ActualHeight / 2 - XianShiYingCang.Height / 2-10;
            this.XianShiYingCang.HorizontalOffset = 285;
            this.XianShiYingCang.IsOpen = true;
        }

        /// <summary>
        /// 二维显示隐藏菜单
        /// </summary>
        private void Ope_2D_ShowAll(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            N_SetTitle("显示隐藏");
            // The 2D show/hide popup uses the same vertical centring but is shifted 35 to the left
            // instead of to the right.
            this.XianShiYingCang_2D.VerticalOffset = panel.ActualHeight / 2 - XianShiYingCang_2D.Height / 2 - 10;
            this.XianShiYingCang_2D.HorizontalOffset = -35;
            this.XianShiYingCang_2D.IsOpen = true;
        }
        #endregion
        #endregion
    }
}
