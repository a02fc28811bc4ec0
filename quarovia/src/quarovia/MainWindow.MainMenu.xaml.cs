/*
 * Handles the main window's menu commands, each a click handler that usually closes open popups,
 * runs a permission gate, then opens a dialog or sends a command string through
 * Panel_3D.SendCommand_Str. Two gates are shared: Check_CanUse refuses in 2D and then passes on a
 * key check or on AppSettingUser.PowerType, and CheckLock runs a login dialog once and remembers
 * success in IsVerManageProduct. The export and order-saving paths have the 3D panel write bom.xml
 * and design.cxf (and render.jpg when saving an order) into a cnc\crm folder under the application
 * path. They then copy, zip or stamp those files, and SaveToDingDan also updates order and batch
 * rows and records the code through SetOrderNumber. The AI order check takes zip files one at a
 * time from AICheckOrderFiles, deleting each one after a successful import so the next search
 * finds a different file. CheckIsLoad starts a background MAC check whose result is handled back
 * on the UI thread and can end the process.
 */
using GarraVia;
using BRIRIVIK;
using BRIRIVIK.Helper;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using quarovia.Popup;
using quarovia.MainMenuInfo;
using Microsoft.Win32;
using JallaNex;
using JallaNex.EnumClass;
using LorriVo;
using NorvaLin;
using LorroTor;
using ZdfFlatUI;
using JallaNex.Helper;
using System.Windows.Media.Effects;

namespace quarovia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// In this file the flag is only ever set to true, by CheckLock after a successful
        /// LoginVerify dialog, so once set, later CheckLock calls pass without showing a dialog.
        /// </summary>
        public bool IsVerManageProduct = false;//控制产品管理是否需要验证

        #region 【主菜单按钮事件处理】
        /// <summary>
        /// Refuses in 2D and without a passing key check. With ProductLibrary 0 it opens
        /// CreateOrder in DaoChuShengChanShuJu mode, prefilled with the remembered order string;
        /// with any other library it opens ShenChenDingDan mode with null and ignores the result.
        /// </summary>
        private void opt_ImportKongWei_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            if (Scence_Set.OptIs2D)
            {
                ZMessageBox.Show("请到三维使用此功能");
                return;
            }

            if (Panel_3D.CheckCx3dKeySilent(7))
            {
                if (AppSettingUser.ProductLibrary == 0)
                {
                    //20180102 新增工程部单机输入订单号，完成之后关闭界面,保存订单号写入
                    if (!string.IsNullOrEmpty(Scence_Set.SCDD_SaveString) && Ask_SCDD)
                    {
                        // Asked only while a remembered string exists and Ask_SCDD is set;
                        // answering no empties the string, so the dialog opens without the earlier
                        // order data.
                        if (!StyleHelper.ShowMessageBox_Ask("是否保留订单信息？"))
                        {
                            Scence_Set.SCDD_SaveString = "";
                        }
                        // Clearing the flag after either answer means later clicks reuse the
                        // remembered string without asking again.
                        Ask_SCDD = false;
                    }
                    global::MainMenuInfo.Management.CreateOrder cs = new global::MainMenuInfo.Management.CreateOrder(global::MainMenuInfo.Management.OpenType.DaoChuShengChanShuJu, Scence_Set.SCDD_SaveString);
                    cs.Owner = this;
                    bool? d = cs.ShowDialog();
                    // ShowDialog returns a nullable bool; only an explicit true replaces the
                    // remembered string, while a false or null result keeps the previous one.
                    if (d == true)
                    {
                        Scence_Set.SCDD_SaveString = cs.GetRemberString();
                    }
                    return;
                }
                else
                {
                    new global::MainMenuInfo.Management.CreateOrder(global::MainMenuInfo.Management.OpenType.ShenChenDingDan, null) { Owner = this }.ShowDialog();
                }
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("请插入加密锁");
                return;
            }
        }

        private void btn_baojiahoutai_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // Starts LocalDataManage.exe with the executable folder as the working directory. The
            // folder path is joined by plain concatenation, so WebSetting.exePath has to end with
            // a separator.
            if (Panel_3D.CheckCx3dKeySilent(7))
            {
                string strUrl = WebSetting.exePath + "LocalDataManage.exe";
                Process pro = new Process();
                pro.StartInfo.CreateNoWindow = true;
                pro.StartInfo.WorkingDirectory = WebSetting.exePath;
                pro.StartInfo.FileName = strUrl;
                pro.Start();
            }
            else
            {
                ZMessageBox.Show("请插入加密锁");
            }
        }

        /// <summary>
        /// Works in this order: if the remembered flag is set it returns true at once. Otherwise a
        /// passing key check returns true without setting the flag. Otherwise, only under
        /// ProductLibrary 0, LoginVerify is shown and a true DialogResult sets the flag. Under any
        /// other library with no key the result is false and no dialog appears.
        /// </summary>
        public bool CheckLock()
        {
            if (!IsVerManageProduct)
            {
                if (!Panel_3D.CheckCx3dKeySilent(7))
                {
                    if (AppSettingUser.ProductLibrary == 0)
                    {
                        MainMenuInfo.LoginVerify lvg = new MainMenuInfo.LoginVerify(0);
                        lvg.Owner = this;
                        lvg.ShowDialog();
                        // ShowDialog has already returned here, so DialogResult holds the user's
                        // final answer.
                        if (lvg.DialogResult == true)
                        {
                            IsVerManageProduct = true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            return IsVerManageProduct;
        }
        /// <summary>
        /// Returns whether the named feature may run, showing an error box on refusal so callers
        /// only need to return. In 2D it refuses before anything else. A passing key check allows
        /// every name. Without the key, PowerType must be at least 1 for the export names and at
        /// least 2 for the product-making names. For example, PowerType 1 allows "导出CXB" but
        /// refuses "产品制作", and a name matching neither list is always refused without the key.
        /// </summary>
        public bool Check_CanUse(string checkName)
        {
            if (Scence_Set.OptIs2D)
            {
                StyleHelper.ShowMessageBox_Error("请到三维使用此功能");
                return false;
            }
            bool can = false;
            if (Panel_3D.CheckCx3dKeySilent(7))
            {
                can = true;
            }
            else
            {
                int powerTyep = AppSettingUser.PowerType;
                // The export names need PowerType 1 or higher.
                if (checkName == "导出CXB" || checkName == "导出现有数据包")
                {
                    if (powerTyep >= 1)
                    {
                        can = true;
                    }
                }
                // The product-making and hardware-setup names need PowerType 2 or higher, so
                // PowerType 1 is not enough here.
                if (checkName == "产品制作" || checkName == "结构五金和布孔设置")
                {
                    if (powerTyep >= 2)
                    {
                        can = true;
                    }
                }
            }
            if (!can)
            {
                StyleHelper.ShowMessageBox_Error("无此权限，请申请开通相关权限或插入加密锁");
            }
            return can;
        }


        private void opt_HouTaiManage_Click(object sender, RoutedEventArgs e)
        {
            // CheckIsLoad runs before the popup opens, so the MAC check may start in the
            // background on every click; moving the mouse out of the popup closes it again.
            CheckIsLoad();
            pop_HouTai.IsOpen = true;
        }

        private void pop_HouTai_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            pop_HouTai.IsOpen = false;
        }
        private void opt_FileCodeWarn_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // WPF toggles the check state before raising Click, so IsChecked is already the new
            // value; it is sent to the panel as "1" or "0" and also written to the config key
            // FuncID_FileCodeWarn so that it persists.
            if (opt_FileCodeWarn.IsChecked == true)
            {
                Panel_3D.SendCommand_Str(CommandSetting.SetFileCodeWarn, "1");
                ConfigXML.WriteConfigXMLData("FuncID_FileCodeWarn", "1");
            }
            else
            {
                Panel_3D.SendCommand_Str(CommandSetting.SetFileCodeWarn, "0");
                ConfigXML.WriteConfigXMLData("FuncID_FileCodeWarn", "0");
            }


        }

        private void opt_ModLinkState_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // Sends the same "1"/"0" toggle as the handler above, but writes nothing to the
            // config.
            if (opt_ModLinkState.IsChecked == true)
            {
                Panel_3D.SendCommand_Str(CommandSetting.SetModLinkState, "1");
            }
            else
            {
                Panel_3D.SendCommand_Str(CommandSetting.SetModLinkState, "0");
            }
        }

        private void Button_Click_53(object sender, RoutedEventArgs e)
        {
        }

        private void opt_SaveCompose_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // These selection-save handlers all share the "产品制作" gate, which needs PowerType 2
            // without a key; only the material one passes an argument, "panel".
            if (!Check_CanUse("产品制作")) { return; }
            Panel_3D.SendCommand_Str(CommandSetting.OpenSelGui_GroupSave, "");
        }
        private void opt_SaveGuiGroup_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            if (!Check_CanUse("产品制作")) { return; }
            Panel_3D.SendCommand_Str(CommandSetting.OpenSelGui_SaveGui, "");
        }

        private void opt_ClearMatGroup_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            if (!Check_CanUse("产品制作")) { return; }
            Panel_3D.SendCommand_Str(CommandSetting.OpenSelGui_MatSave, "panel");
        }
        //选择门板
        private void opt_SaveDoorGroup_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            if (!Check_CanUse("产品制作")) { return; }
            Panel_3D.SendCommand_Str(CommandSetting.OpenSelGui_DoorSave, "");
        }
        //选择板柜
        private void opt_SaveZCompose_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            if (!Check_CanUse("产品制作")) { return; }
            Panel_3D.SendCommand_Str(CommandSetting.OpenSelGui_GuiSave, "");
        }
        private void opt_CurSceneDrill_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // Sent to the panel only; like the link-state toggle, this setting is not written to
            // the config.
            if (opt_CurSceneDrill.IsChecked == true)
            {
                Panel_3D.SendCommand_Str(CommandSetting.SetCurSceneDrill, "1");
            }
            else
            {
                Panel_3D.SendCommand_Str(CommandSetting.SetCurSceneDrill, "0");
            }
        }
        //导出CXB
        private void opt_ImportCXB_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // Both CXB handlers share the "导出CXB" gate (PowerType 1 without a key) and differ only
            // in the flag passed to ImportCXB.
            if (!Check_CanUse("导出CXB")) { return; }
            ImportCXB(false);
        }
        //现有数据下单
        private void opt_XianYouXiaDan_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            if (!Check_CanUse("导出CXB")) { return; }
            ImportCXB(true);
        }
        /// <summary>
        /// Builds a key=value command joined by '&amp;' and sends it only after a file has been
        /// chosen. ResetLink true appends ResetLink=0; false appends OrderCode set to an 18-digit
        /// timestamp (yyyyMMddHHmmss plus four fractional digits), so two exports a moment apart
        /// still get different codes.
        /// </summary>
        public void ImportCXB(bool ResetLink)
        {
            CutToXiaDanModel(true);
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            // The filter has an empty description and the single pattern *.cxb.
            saveFileDialog.Filter = "|*.cxb";
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = saveFileDialog.FileName;
                // A cancelled dialog never gets here, so nothing is sent; an empty file name is
                // also skipped.
                if (path != "")
                {
                    string str = "XmlFile=" + path + "&OnlyBom=1&ShowWarn=1";
                    if (ResetLink)
                    {
                        str += "&ResetLink=0";
                    }
                    else
                    {
                        string code = string.Format("{0:yyyyMMddHHmmssffff}", DateTime.Now);
                        str = str + "&OrderCode=" + code;
                    }

                    Panel_3D.SendCommand_Str(CommandSetting.SaveOrWriteInfo, str);
                }
            }

        }


        private void opt_xianyouxiadan_Click_1(object sender, RoutedEventArgs e)
        {
            // These wrappers only pass a label to CreateDingDan, with no popup closing or
            // permission gate of their own.
            CreateDingDan("现有数据下单");
        }

        private void opt_SignRoom_Click_1(object sender, RoutedEventArgs e)
        {
            CreateDingDan("单房间下单");
        }

        private void opt_NowData_Click(object sender, RoutedEventArgs e)
        {
            // Gated like the CXB export, needing PowerType 1 without a key.
            HiddenAllPop();
            if (!Check_CanUse("导出现有数据包")) { return; }
            // The path ends with a separator, so later joins such as path + "tempDic" and path +
            // "order.zip" land inside the crm folder.
            string path = AppPtah + "cnc\\crm\\";
            string bom = path + "\\bom.xml";
            string cxf = path + "\\design.cxf";
            // The old bom.xml and design.cxf are deleted first, so the existence check after the
            // command proves the files were written again. File.Delete does nothing when the file
            // is absent.
            File.Delete(bom);
            File.Delete(cxf);
            CutToXiaDanModel(true);

            Panel_3D.SendCommand_Str(CommandSetting.SaveOrWriteInfo, "&SaveCx3d=1&ResetLink=0&OnlyBom=0");

            // The files are checked straight after the command returns, so the panel has to have
            // written both by then; otherwise an error box is shown.
            if (File.Exists(bom) && File.Exists(cxf))
            {
                //压缩生成cxf
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Filter = "|*.zip";
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string path2 = saveFileDialog.FileName;
                    string Key9 = "tempDic";
                    string mainDic = path + Key9;
                    // The temporary folder is wiped and created again so that files left from an
                    // earlier run do not end up in the archive.
                    if (Directory.Exists(mainDic))
                    {
                        Directory.Delete(mainDic, true);
                    }
                    Directory.CreateDirectory(mainDic);


                    string bombackup = mainDic + "//bom.xml";
                    string cxbackup = mainDic + "//design.cxf";

                    File.Copy(bom, bombackup);
                    File.Copy(cxf, cxbackup);
                    // design.cxf is copied, compressed into design.dsg, and the copy deleted. The
                    // archive then holds bom.xml and design.dsg.
                    ZipHelper.ZipFile(cxbackup, mainDic + "//design.dsg");
                    File.Delete(cxbackup);
                    string order = path + "order.zip";
                    // order.zip is built inside crm and then copied over the chosen target,
                    // replacing any existing file there.
                    ZipHelper.ZipFiles(mainDic, order, 8);
                    File.Copy(order, path2, true);
                    Directory.Delete(mainDic, true);
                }
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("文件生成错误，请重试！");
            }
        }
        //选择某个特定错误码的时候，弹出提醒
        public bool SelectErrCode(int errCode)
        {
            if (AppSettingUser.ProductLibrary == 1 && errCode == 101)
            {
                CXMessageBox cxmessage = new CXMessageBox(BoxType.Ask, "检测到您在其它地方登录,将强制退出，是否保存当前方案？");
                cxmessage.Owner = this;
                if (cxmessage.ShowDialog() == true)
                {
                    N_BaoCunWenJian();
                }

                Process.GetCurrentProcess().Kill();
                System.Windows.Application.Current.Shutdown();
            }
            return true;
        }
        /// <summary>
        /// Does nothing when ComputerMac is empty or ProductLibrary is not 1. Otherwise the server
        /// check runs on a thread-pool thread through BeginInvoke, so the UI is not blocked while
        /// it waits. The result is then handled on the UI thread through Dispatcher.Invoke, because
        /// it may show a message box owned by this window.
        /// </summary>
        public void CheckIsLoad()
        {
            #region 【验证Mac】
            try
            {
                if (string.IsNullOrEmpty(ComputerMac))
                {
                    return;
                }
                if (AppSettingUser.ProductLibrary == 1)
                {
                    Action FuncA = () =>
                    {
                        string Id = WebSetting.LoginResultData.Id;
                        ResultClass<string> result = RightMenuServices.CheckMacAddr(Id, ComputerMac);
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            // Both conditions must hold and the message must match exactly; any
                            // other failure message or success is ignored.
                            if (result.Msg == "登陆用户mac地址和验证mac地址不一致！" && result.Success == false)
                            {
                                CXMessageBox cxmessage = new CXMessageBox(BoxType.Ask, "检测到您在其它地方登录,将强制退出，是否保存当前方案？");
                                cxmessage.Owner = this;
                                if (cxmessage.ShowDialog() == true)
                                {
                                    N_BaoCunWenJian();
                                }

                                // Kill ends the process whether or not the user chose to save
                                // first.
                                Process.GetCurrentProcess().Kill();
                                System.Windows.Application.Current.Shutdown();
                            }
                        }));

                    };
                    FuncA.BeginInvoke(null, null);
                }
            }
            catch (Exception)
            {
            }
            #endregion
        }

        private void Opt_1988Manage_Click(object sender, RoutedEventArgs e)
        {
            // Opens modeless, so several manager windows can stay open alongside the main one.
            if (!CheckLock()) { return; }
            new MainMenuInfo.ZestPartInfo.Manger_Modular(MainMenuInfo.ZestPartInfo.MangerType.TaoCan) { Owner = this }.Show();
        }
        //标准模块
        private void Opt_BiaoZhun_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckLock()) { return; }
            // Same window as the package manager above, opened in BiaoZhunMoKuai mode behind the
            // same CheckLock gate.
            new MainMenuInfo.ZestPartInfo.Manger_Modular(MainMenuInfo.ZestPartInfo.MangerType.BiaoZhunMoKuai) { Owner = this }.Show();
        }
        //管理G板
        private void Opt_ManageGuiBoard_Click(object sender, RoutedEventArgs e)
        {
           // Opens modeless with no gate call.
           new MainMenuInfo.ZestPartInfo.Manage_GuiBoard() { Owner = this }.Show();
        }

        //AI智能审单
        private void opt_AICheckOrder_Click(object sender, RoutedEventArgs e)
        {
            // An empty string means no zip was found. The info box after processing appears even
            // if the import failed, in which case AiCheckOrderDisPose has already shown its own
            // error.
            string filePath = TestHaveAiFile();
            if (filePath != "")
            {
                CutToXiaDanModel(true);
                AiCheckOrderDisPose(filePath);
                StyleHelper.ShowMessageBox_Info("处理完毕");
            }
            else
            {
                StyleHelper.ShowMessageBox_Info("请先添加订单文件到" + exePath + "\\AICheckOrderFiles");
            }
        }
        /// <summary>
        /// Returns the first *.zip that Directory.GetFiles lists in exePath\AICheckOrderFiles, or
        /// "" when there is none. A missing folder is created and "" returned, so the user has a
        /// place to drop files.
        /// </summary>
        public string TestHaveAiFile()
        {
            string startPath = "";
            string outPath = exePath + "\\AICheckOrderFiles";
            if (Directory.Exists(outPath))
            {
                string[] arr = Directory.GetFiles(outPath, "*.zip");
                if (arr.Length > 0)
                {
                    startPath = arr[0];
                }
            }
            else
            {
                Directory.CreateDirectory(outPath);
            }
            return startPath;
        }
        /// <summary>
        /// Needs ImprotOrderFile to succeed before anything is written. The result goes to an
        /// AICheckResult folder next to the zip, named after it: AICheckOrderFiles\A.zip leads to
        /// AICheckOrderFiles\AICheckResult\A.xml. GetDirectoryName drops the trailing separator,
        /// which is why the literal adds one.
        /// </summary>
        public void AiCheckOrderDisPose(string zipPath)
        {
            if (!File.Exists(zipPath))
            {
                return;
            }
            if (ImprotOrderFile(zipPath))
            {
                string path = Path.GetDirectoryName(zipPath) + "\\AICheckResult\\";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string fileName = Path.GetFileNameWithoutExtension(zipPath);
                string filePath = path + fileName + ".xml";
                string str = "ResetLink=1&ShowWarn=0&XmlFile=" + filePath;
                Panel_3D.SendCommand_Str(CommandSetting.ImportCustomXml, str);
                // Deleting the processed zip means the next TestHaveAiFile call cannot return the
                // same file, which is what lets the auto-next recursion reach an end. Each further
                // file adds one level of recursion.
                File.Delete(zipPath);
                if (opt_AIAutoCutNext.IsChecked == true)
                {
                    string newZipPath = TestHaveAiFile();
                    if (newZipPath != "")
                    {
                        AiCheckOrderDisPose(newZipPath);
                    }
                }
            }
            else
            {
                // On a failed import the zip is kept and the auto-next chain stops here.
                StyleHelper.ShowMessageBox_Error("打开" + zipPath + "文件失败，请检查");
            }



        }

        private void AIAutoCutNext_Click(object sender, RoutedEventArgs e)
        {
            // Only stores the preference under AiCheck_AuToNext as "true" or "false";
            // AiCheckOrderDisPose reads the check box state directly.
            if (opt_AIAutoCutNext.IsChecked == true)
            {
                ConfigXML.WriteConfigXMLData("AiCheck_AuToNext", "true");

            }
            else
            {
                ConfigXML.WriteConfigXMLData("AiCheck_AuToNext", "false");

            }
        }

        private void opt_BatchUpload_Click(object sender, RoutedEventArgs e)
        {
            new MainMenuInfo.BatchUpload() { Owner = this }.ShowDialog();
        }
        //临时打开3D编辑
        private void opt_OpenC3d_Click(object sender, RoutedEventArgs e)
        {
            // Returns without sending anything when TestIs2D is true.
            if (TestIs2D()) { return; }
            Panel_3D.SendCommand_Str(CommandSetting.TempOpenC3dEditor, "");
        }
        //材质编辑
        private void opt_caizhibianji(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.CaiZhiBianJi, "");
        }
        //一键清除
        private void opt_clearmat_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            Panel_3D.SendCommand_Str(CommandSetting.OneKeyClear, "");
        }
        private void opt_JieGouWuJin_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // Uses the "结构五金和布孔设置" gate, which needs PowerType 2 without a key.
            if (!Check_CanUse("结构五金和布孔设置")) { return; }
            Panel_3D.SendCommand_Str(CommandSetting.CabinetStruct_OpenFittingsDlg_FromClient, "");
        }
        private void opt_xianyouXuanZeXiaDan_Click(object sender, RoutedEventArgs e)
        {
            CreateDingDan("现有数据选择下单");
        }
        //全局设置
        private void Opt_QuanJuSet_Click(object sender, RoutedEventArgs e)
        {
            // The two editing panels are closed before the global settings are opened.
            Close_win_Panel_BuJianBianJi();
            Close_win_Panel_ZuJianBianJi();
            QuanJuSheZhi();
        }

        //选整体
        private void checkZhengTiXuanZe_Click(object sender, RoutedEventArgs e)
        {
            // In 2D the tick is undone so the box does not show a state the panel never received.
            if (TestIs2D())
            {
                checkZhengTiXuanZe.IsChecked = false;
                return;
            }
            // The values are inverted: a checked box sends "0" and an unchecked box sends "1".
            if (checkZhengTiXuanZe.IsChecked == true)
            {
                Panel_3D.SendCommand_Str(CommandSetting.Noun_XuanZeZhengTi, "0");
            }
            else
            {
                Panel_3D.SendCommand_Str(CommandSetting.Noun_XuanZeZhengTi, "1");
            }
        }

        private void opt_GongChengWeiYu_Click(object sender, RoutedEventArgs e)
        {
            // Both fittings managers share the CheckLock gate and open modally, differing only in
            // their FittingType.
            if (!CheckLock()) { return; }
            new MainMenuInfo.ZestPartInfo.FittingsManag(MainMenuInfo.ZestPartInfo.FittingType.GongChengWeiYu) { Owner = this }.ShowDialog();
        }

        private void opt_GonChengChuGui_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckLock()) { return; }
            new MainMenuInfo.ZestPartInfo.FittingsManag(MainMenuInfo.ZestPartInfo.FittingType.GongChengChuGui) { Owner = this }.ShowDialog();
        }

        private void opt_import3WJfile_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // Confirmation comes first because opening the file creates a new scene.
            if (StyleHelper.ShowMessageBox_Ask("即将创建新场景,是否继续？"))
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "(.xml)|*.xml";
                if (openFileDialog.ShowDialog() == true)
                {
                    string type = "零售";
                    // The client name picks the type label: "ZZTHZQ" gives "装企", "ZZTHFQ" gives
                    // "房企", and any other value keeps "零售".
                    switch (AppSettingUser.ClientName_Original)
                    {
                        case "ZZTHZQ": type = "装企"; break;
                        case "ZZTHFQ": type = "房企"; break;
                        default: break;
                    }

                    // The display style is switched only when the open call reports success.
                    if (_server.Open_3VJ_File(openFileDialog.FileName, type))
                    {
                        SetStyleIs2DOr3D(false, false);
                    }
                }
            }
        }
        private void StackPanel_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }
        private void set_skin_Click(object sender, RoutedEventArgs e)
        {
            new ChildForm.Win_SetSkin() { Owner = this }.ShowDialog();
        }
        /// <summary>
        /// 我的订单
        /// </summary>
        private void btn_Order_Click(object sender, RoutedEventArgs e)
        {
            // Index 0 here and 1 for the batch menu item are passed to the Win_Order constructor,
            // which opens modeless.
            Show_WinOrder(0);
        }
        private void Opt_ShengChanPiCi_Click(object sender, RoutedEventArgs e)
        {
            Show_WinOrder(1);
        }
        public void Show_WinOrder(int index = 0)
        {
            HiddenAllPop();
            ChildForm.Win_Order win = new ChildForm.Win_Order(this, index);
            win.Show();
        }
        private void Opt_SaveTo_Order_Click(object sender, RoutedEventArgs e)
        {
            // True reuses the current order when one exists; false always goes through the
            // create-order dialog, in the manner of a save-as.
            SaveToDingDan(true);
        }

        private void Opt_SaveTo_ReSaveOrder_Click(object sender, RoutedEventArgs e)
        {
            SaveToDingDan(false);
        }
        //保存订单
        public void SaveToDingDan(bool OverSave)
        {
            // Refuses in 2D. It wipes and recreates exePath\cnc\crm and asks the panel to write
            // bom.xml, design.cxf and render.jpg there, returning silently unless all three exist.
            // It then finds or creates the order, copies the files into OrderFile\<order number>,
            // stamps the customer fields into the BOM, updates the order row and its batch state,
            // and shows the new code.
            HiddenAllPop();
            if (Scence_Set.OptIs2D)
            {
                StyleHelper.ShowMessageBox_Error("请到三维保存订单文件");
                return;
            }
            CutToXiaDanModel(true);
            Panel_3D.SendCommand_Str(CommandSetting.AutoSaveCache, "1");
            string tempPath = Path.Combine(WebSetting.exePath, "cnc", "crm");
            // Wiping the folder first keeps files left by an earlier export from passing the
            // existence checks below.
            if (Directory.Exists(tempPath)) { Directory.Delete(tempPath, true); }
            Directory.CreateDirectory(tempPath);
            Panel_3D.SendCommand_Str(CommandSetting.SaveOrWriteInfo, "SaveCx3d=2");
            string bom = Path.Combine(tempPath, "bom.xml");
            string cxf = Path.Combine(tempPath, "design.cxf");
            string jpg = Path.Combine(tempPath, "render.jpg");
            if (!File.Exists(bom)) { return; }
            if (!File.Exists(cxf)) { return; }
            if (!File.Exists(jpg)) { return; }
            DBOrder dbor = null;
            // The existing order is looked up only for an overwrite with a current code; a missing
            // row also leads to the dialog.
            if (OverSave && !string.IsNullOrEmpty(OrderCode))
            {
                dbor = new DBOrder_Sql().Select_OneByOrderId(OrderCode);
            }
            if (dbor == null)
            {
                CYNENOR_Page.Win_CreateOrder win = new CYNENOR_Page.Win_CreateOrder();
                win.Owner = this;
                // dbor is always null at this point, so the dialog starts empty; cancelling leaves
                // it null and nothing is copied or saved.
                win.Init(dbor, "");
                if (win.ShowDialog() == true)
                {
                    dbor = win._data;
                }
            }
            if (dbor != null)
            {
                string newCode = dbor.Order_Number;

                // Path.GetExtension keeps the dot, so order number N gives N.cxf next to bom.xml
                // and N.jpg; existing copies are overwritten.
                string newNameCxf = newCode + Path.GetExtension(cxf);
                string orderPath = Path.Combine(exePath, "OrderFile", newCode);
                Directory.CreateDirectory(orderPath);

                string savebom = Path.Combine(orderPath, "bom.xml");
                string savecxf = Path.Combine(orderPath, newNameCxf);
                string savejpg = Path.Combine(orderPath, newCode + ".jpg");

                File.Copy(bom, savebom, true);
                File.Copy(cxf, savecxf, true);
                File.Copy(jpg, savejpg, true);

                //修改订单编号
                XmlDocument xml = new XmlDocument();
                xml.Load(savebom);
                // The root element must be SceneBOM. The order number and customer name, phone and
                // address are set on it and saved before the helper reads the file again.
                XmlElement xe = (XmlElement)xml.SelectSingleNode("SceneBOM");

                xe.SetAttribute("OrderCode", dbor.Order_Number);
                xe.SetAttribute("UserName", dbor.CustomerName);
                xe.SetAttribute("UserTel", dbor.CustomerPhone);
                xe.SetAttribute("UserAddr", dbor.CustomerLocal);

                xml.Save(savebom);

                NorvaLin.Helper.Common_XMLHelper com = new NorvaLin.Helper.Common_XMLHelper(savebom);
                XmlNode node = com._document.SelectSingleNode("SceneBOM");
                string colorName = com.Select_XMLNode_Value_ByAttribute(node, "MainColorName", "");
                string baseName = com.Select_XMLNode_Value_ByAttribute(node, "MainBaseName", "");
                string typeJson = com.Select_XMLNode_Value_ByAttribute(node, "IncludeClass", "");
                string orderType = "";
                // Each check is a substring test: an IncludeClass of "[0,2]" gives "衣柜,木门墙板" after
                // the trailing comma is trimmed, and any value containing none of the three digits
                // leaves the type empty.
                if (typeJson.Contains("0")) { orderType = "衣柜,"; }
                if (typeJson.Contains("1")) { orderType += "橱柜,"; }
                if (typeJson.Contains("2")) { orderType += "木门墙板,"; }
                orderType = orderType.Trim(',');
                dbor.Product_MainBaseName = baseName;
                dbor.Product_MainColorName = colorName;
                dbor.Product_Type = orderType;
                new DBOrder_Sql().UpData(dbor);
                // An order that belongs to a batch marks that batch as changed, so the batch has
                // to be optimised again.
                if (dbor.DBBatch_Id > 0)
                {
                    new DBBatch_Sql().UpData_State(dbor.DBBatch_Id, "批次中订单发生改变,请重新优化");
                }
                SetOrderNumber(dbor.Order_Number);
                System.Windows.Forms.MessageBox.Show("保存订单成功");
            }
        }

        /// <summary>
        /// A non-empty code becomes OrderCode and is shown in the label; null or "" hides the label
        /// and resets OrderCode to "".
        /// </summary>
        public void SetOrderNumber(string code = null)
        {
            if (!string.IsNullOrEmpty(code))
            {
                OrderCode = code;
                Obj_OrderNumber.Text = "当前文件订单编号为:" + code;
                Obj_OrderNumber.Visibility = Visibility.Visible;
            }
            else
            {
                Obj_OrderNumber.Visibility = Visibility.Collapsed;
                OrderCode = "";
            }
        }
        #endregion
    }
}
