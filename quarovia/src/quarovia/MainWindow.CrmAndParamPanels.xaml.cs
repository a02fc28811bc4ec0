/*
 * Handles several main-window actions: a pre-check against a CRM web service, a reaction to the
 * design name changing, docked parameter panels, and modal data-entry dialogs.
 * ConnectionZenroroCRM queries two CRM endpoints through GetHttpClientData and may then call
 * DYCRM, which runs a helper program and reads its outcome from the shared ZenroroCRMMessage
 * field. The global-settings, part-edit and group-edit panels are held in window fields and given
 * their window handle through _server_3D. BuJianIsShow and ZuJianIsShow stop duplicate panels and
 * are cleared by Closed handlers, while left-side panels are cached by title in AllPop.
 */
using BririVik;
using LorroTor;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using quarovia.ChildForm;
using quarovia.MainMenuInfo;
using JallaNex.EnumClass;
using Newtonsoft.Json;
using GarraVia;
using NorvaLin;
using ICSharpCode.SharpZipLib.Zip;
using quarovia.MainMenuInfo.ZestPartInfo;
using JallaNex;
using BRIRIVIK;
using EnumClass = JallaNex.EnumClass;

namespace quarovia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 连接CRM服务

        /// <summary>
        /// 连接CRM
        /// </summary>
        public bool ConnectionZenroroCRM(bool IsLinCun = false) {

            // Starts as true, so the caller proceeds when the CRM check is switched off or when
            // the CRM already holds the file.
            bool bl = true;
            string WhetherToConnect = System.Configuration.ConfigurationSettings.AppSettings["ConnecZenroroCRM"];
            string crmUrl = System.Configuration.ConfigurationSettings.AppSettings["ConnecZenroroCRMURL"];
            // The whole CRM check runs only when the switch setting is "true" (any case), the
            // client is ZENRORO and a CRM URL is set; otherwise the method returns true without
            // any network call.
            if (!string.IsNullOrEmpty(WhetherToConnect) && WhetherToConnect.ToLower() == "true" && JallaNex.AppSettingUser.ClientName == "ZENRORO" && !string.IsNullOrEmpty(crmUrl)) {
                var httpUrl = crmUrl + "innovation/data/switch";
                dynamic httpData = GetHttpClientData(httpUrl);

                // A null reply (request failed) or any msg other than "开启" shows an error and
                // returns false; only "开启" goes on to the existence check.
                if (httpData != null && httpData.msg == "开启") {
                    //获取当前GUID
                    string guid = _server_2D.GetHouseGUID();
                    var isExistenceUrl = crmUrl + "innovation/data/isExistence?id=" + guid;
                    dynamic isExistenceData = GetHttpClientData(isExistenceUrl);
                    if (isExistenceData != null) {
                        // IsLinCun false with "文件已存在" returns true without the helper. IsLinCun
                        // false with any other msg calls DYCRM(guid, false). IsLinCun true always
                        // reaches DYCRM(guid, true).
                        if (IsLinCun && isExistenceData.msg == "文件不存在") {
                            IsLinCun = true;
                        }
                        if (isExistenceData.msg == "文件已存在" && !IsLinCun) {
                            return bl;
                        }
                        bl = this.DYCRM(guid, IsLinCun);
                    } else {
                        StyleHelper.ShowMessageBox_Error("连接CRM程序错误，请检测网络是否正常");
                        bl = false;
                    }
                } else {
                    StyleHelper.ShowMessageBox_Error("连接示例家居CRM程序错误，请检测网络是否正常");
                    bl = false;
                }
            }
            return bl;
        }
        /// <summary>
        /// 获取请求数据
        /// </summary>
        public dynamic GetHttpClientData(string url) {
            // Runs the GET synchronously by blocking on .Result. It returns the JSON body parsed
            // by Newtonsoft as a dynamic token, so callers can read .msg. It returns null on a
            // non-success status or on any exception, such as a network failure or invalid JSON.
            try {
                HttpClient client = new HttpClient();
                var response = client.GetAsync(url);
                if (response.Result.IsSuccessStatusCode) {

                    var result = response.Result.Content.ReadAsStringAsync();
                    return Newtonsoft.Json.JsonConvert.DeserializeObject(result.Result);
                }
                return null;
            } catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Returns true only if the helper program has left a message containing "True" by the time
        /// it exits. If starting or waiting throws, it shows the exception text and returns true.
        /// </summary>
        public bool DYCRM(string guid, bool isLingCun) {

            try {
                int id = System.Diagnostics.Process.GetCurrentProcess().Id;
                ZenroroCRMMessage = "";
                // The helper program gets the design GUID and this process id; its result is
                // expected to arrive in ZenroroCRMMessage while WaitForExit blocks, so the field
                // is cleared first and a stale "True" from an earlier run cannot count.
                string ConnectionCRMpath = exePath + "/DesignClient/CXMT_ConnectCRM.exe";
                System.Diagnostics.Process process;
                process = new System.Diagnostics.Process();
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.FileName = ConnectionCRMpath;
                // Fields are joined with "!". For example, GUID g, process id 1234 and isLingCun
                // false give "ConnecCRM_WenJian!g!1234!False", because bool prints as "True" or
                // "False".
                process.StartInfo.Arguments = "ConnecCRM_WenJian!" + guid + "!" + id + "!" + isLingCun;
                process.Start();
                // Blocks the UI thread until the helper exits, so the result is read only after it
                // has finished.
                process.WaitForExit();
                if (ZenroroCRMMessage.Contains("True")) {
                    return true;
                }
                return false;
            } catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return true;
            }
        }
        #endregion

        /// <summary>
        /// 方案名称改变
        /// </summary>
        private void Obj_HouseName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Ignores text changes raised before the window has loaded, such as the initial
            // binding.
            if (!this.IsLoaded) return;

            var txt = sender as TextBox;
            // Only the exact name "新建方案" checks checkMove and sends "1" for OnlyAllowFrozenScreen;
            // any other name unchecks it and sends "0".
            if (txt.Text == "新建方案")
            {
                checkMove.IsChecked = true;
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.OnlyAllowFrozenScreen, "1");
            }
            else
            {
                checkMove.IsChecked = false;
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.OnlyAllowFrozenScreen, "0");
            }
        }
        #region 全局设置  部件编辑 组件编辑
        /// <summary>
        ///设置水电
        /// </summary>
        private void Button_Click_52(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            new Win_SetSD { Owner = this }.ShowDialog();
        }

        /// <summary>
        /// 碰撞墙
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // An indeterminate (null) checkbox state counts as false.
            Scence_Set.m_sence.N_SetCatchWall(catchWall.IsChecked == true);
        }

        public void QuanJuSheZhi()
        {
            //全局设置按钮
            HiddenAllPop();
            // Global settings are not offered in 2D mode; popups and the right panel are hidden
            // first only when the method gets past this point.
            if (Scence_Set.OptIs2D) return;
            win_rightmenu.HiddenRightPanel();
            // The panel is created once and then kept. A later call re-sends the handle and shows
            // the panel only when it is currently hidden, so a visible panel is left untouched.
            if (win_Panel_QuanJuSet == null)
            {
                win_Panel_QuanJuSet = CreateWin_PanelParam_Right("全局设置", true);
                var inp = win_Panel_QuanJuSet.GetIntptr().ToString();
                _server_3D.FuncID_GlobalSet(inp);
            }
            else
            {
                if (win_Panel_QuanJuSet.ShowState == false)
                {
                    var inp = win_Panel_QuanJuSet.GetIntptr().ToString();
                    _server_3D.FuncID_GlobalSet(inp);
                    win_Panel_QuanJuSet.ThisShow();
                }
            }
        }

        public void Close_win_Panel_QuanJuSet()
        {
            if (win_Panel_QuanJuSet != null)
            {
                // Hides instead of closing, so QuanJuSheZhi can reuse the same instance.
                win_Panel_QuanJuSet.ThisHidden();
            }
        }

        public void BuJianBianJi()
        {
            //部件编辑按钮
            HiddenAllPop();
            N_SetTitle("部件编辑按钮");
            if (Scence_Set.OptIs2D) return;
            // Prevents a second part-edit panel; the Closed handler below clears the flag, so a
            // new window is built on each open.
            if (BuJianIsShow) return;
            BuJianIsShow = true;
            win_rightmenu.HiddenRightPanel();

            win_Panel_BuJianBianJi = CreateWin_PanelParam_Right("部件编辑", false);

            win_Panel_BuJianBianJi.Closed += new EventHandler((s, ea) =>
            {
                BuJianIsShow = false;

            });

            var inp = win_Panel_BuJianBianJi.GetIntptr().ToString();
            _server_3D.FuncID_PanelParam(inp);
        }

        public void Close_win_Panel_BuJianBianJi()
        {
            if (win_Panel_BuJianBianJi != null)
            {
                // Closing fires the Closed handler, which resets BuJianIsShow; the field is then
                // nulled so a stale window is not reused.
                win_Panel_BuJianBianJi.Close();
                win_Panel_BuJianBianJi = null;
            }
        }

        public void ZuJianBianJi()
        {
            //组件编辑按钮
            HiddenAllPop();
            if (Scence_Set.OptIs2D) return;
            if (ZuJianIsShow) return;
            ZuJianIsShow = true;
            win_rightmenu.HiddenRightPanel();

            win_Panel_ZuJianBianJi = CreateWin_PanelParam_Right("组件编辑");

            win_Panel_ZuJianBianJi.Closed += new EventHandler((s, ea) =>
            {
                ZuJianIsShow = false;

            });

            var inp = win_Panel_ZuJianBianJi.GetIntptr().ToString();
            _server_3D.FuncID_GroupEdit(inp);
        }

        public void Close_win_Panel_ZuJianBianJi()
        {
            if (win_Panel_ZuJianBianJi != null)
            {
                // Closing resets ZuJianIsShow through the handler attached in ZuJianBianJi.
                win_Panel_ZuJianBianJi.Close();
                win_Panel_ZuJianBianJi = null;
            }
        }

        public void Close_All_PanelParam()
        {
            // The part and group panels are closed and released, but the global-settings panel is
            // only hidden.
            Close_win_Panel_ZuJianBianJi();
            Close_win_Panel_BuJianBianJi();
            Close_win_Panel_QuanJuSet();
        }


        /// <summary>
        /// Positions a new panel against win_rightmenuRight. ThisShow runs before the geometry is
        /// set.
        /// </summary>
        public Win_PanelParam CreateWin_PanelParam_Right(string title, bool Btn_IsHidden = false)
        {
            Win_PanelParam wparein = new Win_PanelParam(title, Btn_IsHidden);
            wparein.Owner = this;
            wparein.ThisShow();

            // Default layout: panel to the left of the menu, 10 below its top, 20 shorter.
            // Example: menu Left 1600, Top 100, ActualHeight 800 and panel Width 300 give Left
            // 1300, Top 110, Height 780.
            double posx = win_rightmenuRight.Left - wparein.Width;
            double posy = win_rightmenuRight.Top + 10;
            double heig = win_rightmenuRight.ActualHeight - 20;
            if (App._MainStyle.Loc_Type == ChildForm.LocalType.左)
            {
                // Left layout: the panel starts at the menu's right edge and is aligned with its
                // top; the height is still reduced by 20.
                posx = win_rightmenuRight.Left + win_rightmenuRight.Width;
                posy = win_rightmenuRight.Top;
            }
            wparein.Left = posx;
            wparein.Top = posy;
            wparein.Height = heig;

            return wparein;
        }

        public Win_PanelParam CreateWin_PanelParam_Left(string title, bool Btn_IsHidden = false)
        {

            // One window per title: an existing one is reused, and the Closed handler drops the
            // entry so the next call builds a fresh window.
            if (!AllPop.TryGetValue(title, out Win_PanelParam win))
            {
                win = new Win_PanelParam(title, Btn_IsHidden);
                win.Closed += new EventHandler((s, ea) =>
                {
                    AllPop.Remove(title);
                });
                win.Owner = this;
                AllPop.Add(title, win);
            }

            win.ThisShow();

            double posx = this.Left;
            double posy = this.Top + 280;

            int resizeshowfunctionheight = 30;
            // Leaves 280 at the top and 30 at the bottom. Example: main window Top 0 and
            // ActualHeight 1080 give a panel at Top 280 with Height 770.
            double heig = this.ActualHeight - 280 - resizeshowfunctionheight;
            int wid = 220;
            if (App._MainStyle.Loc_Type == ChildForm.LocalType.左)
            {
                // Left layout: the panel's right edge sits 5 inside the main window's right edge
                // (Left + Width − 225).
                posx = this.Left + this.Width - wid - 5;
            }
            win.Left = posx;
            win.Top = posy;
            win.Height = heig;
            win.Width = wid;

            return win;
        }
        #endregion

        #region 一鍵輸入
        /// <summary>
        /// 一键配件录入点击
        /// </summary>
        private void opt_fittingInput_Click(object sender, RoutedEventArgs e)
        {
            // CheckLock returning false cancels the action before the dialog opens; the entry
            // handlers below follow the same rule.
            if (!CheckLock()) return;
            new FittingsManag(FittingType.YiGuiPeiJian) { Owner = this }.ShowDialog();
        }

        /// <summary>
        /// 初柜配件录入点击
        /// </summary>
        private void opt_ChuGuifittingInput_Click_1(object sender, RoutedEventArgs e)
        {
            if (!CheckLock()) return;
            new FittingsManag(FittingType.ChuGuiPeiJian) { Owner = this }.ShowDialog();
        }



        /// <summary>
        /// 版材录入点击
        /// </summary>
        private void opt_BanCai_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            if (!CheckLock()) return;
            new TablePageMessage(FittingType.BanCaiGuanLi) { Owner = this }.ShowDialog();
        }

        /// <summary>
        /// 品牌点击
        /// </summary>
        private void opt_PinPai_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            if (!CheckLock()) return;
            new TablePageMessage(FittingType.PinPaiGuanLi) { Owner = this }.ShowDialog();
        }

        /// <summary>
        /// 材质录入点击
        /// </summary>
        private void opt_CaiZhi_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            if (!CheckLock()) return;
            new TablePageMessage(FittingType.CaiZhiGuanLi) { Owner = this }.ShowDialog();
        }


        /// <summary>
        /// 生产信息录入
        /// </summary>
        private void opt_ImportShengChan_Now_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion
    }
}
