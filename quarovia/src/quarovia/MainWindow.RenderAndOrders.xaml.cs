/*
 * Handles the main window's render, cloud upload, report and order commands. Most flows ask
 * Panel_3D through SendCommand_Str or SendCommand_Ref to export data into a temp folder, then
 * check that the file actually appeared. After that the file is post-processed and handed to a
 * service or to an external executable started with ShellExecute or Process.Start. Branches depend
 * on the shared settings in JallaNex.AppSettingUser (ClientName, ProductLibrary, PowerType) and on
 * the login data in BRIRIVIK.Helper.WebSetting. If ModeSwitch is set, the report flows and the
 * offline order flow first switch the panel into order mode and clear it. The render settings
 * dialogs are built on first use, kept in fields and reused on later calls.
 */
using NorvaLin;
using LorroTor;
using GarraVia;
using VelsaLix;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;
using EnumClass = JallaNex.EnumClass;

namespace quarovia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, IComponentConnector
    {
        /// <summary>
        /// Keeps each floating tool window listed here anchored to the main window by passing it
        /// the new Left and Top. A window that is not in this list is not told about the move.
        /// HiddenAllPop runs last, after every window has been repositioned.
        /// </summary>
        private void MainWindow_LocationChanged(object sender, EventArgs e)
        {
            windows_smallmap.SetLoction(Left, Top);
            win_rightmenu.SetLoction(Left, Top);
            win_rightmenuRight.SetLoction(Left, Top);
            win_3DObjectDetails.SetLoction(Left, Top);
            win_cut2dAnd3d.SetLoction(Left, Top);
            win_draw2d.SetLoction(Left, Top);
            win_title.SetLoction(Left, Top);
            win_showbackimgbar.SetLoction(Left, Top);
            win_progress_LoadModel.SetLoction(Left, Top);
            win_progress_Load3D.SetLoction(Left, Top);
            win_kefuonline.SetLoction(Left, Top);
            win_selectpoint2D.SetLoction(Left, Top);
            win_kuangxuantoolbar.SetLoction(Left, Top);
            win_toolbar2d.SetLoction(Left, Top);
            HiddenAllPop();
        }

        /// <summary>
        /// Resets menu and toolbar visibility to a fixed baseline, then reveals the entries allowed
        /// for the current client name, and finally loads the parts-library URLs from webbase.ini.
        /// The baseline runs first so every branch starts from the same hidden state. The branches
        /// below only switch items on and never hide anything.
        /// </summary>
        public void LoadPartsUrlini()
        {
            PrisaRel.Visibility = Visibility.Collapsed;
            opt_PinPai.Visibility = Visibility.Collapsed;
            btnEditManagerProduct.Visibility = Visibility.Collapsed;
            btnEditManagerMan.Visibility = Visibility.Collapsed;
            opt_ImportShengChan.Visibility = Visibility.Collapsed;
            btn_baojiahoutai.Visibility = Visibility.Collapsed;
            opt_HouTaiManage.Visibility = Visibility.Visible;
            btnLinghtSet.Visibility = Visibility.Visible;
            btnEditSet.Visibility = Visibility.Visible;
            win_rightmenu.radioWeiYu.Visibility = Visibility.Collapsed;
            win_rightmenu.radioWeiYu1.Visibility = Visibility.Collapsed;
            win_rightmenu.radioMenChuang1.Visibility = Visibility.Collapsed;
            win_rightmenu.radioMenChuang.Visibility = Visibility.Collapsed;
            win_rightmenu.radioEChuGui.Visibility = Visibility.Collapsed;
            win_rightmenu.radioEChuGui1.Visibility = Visibility.Collapsed;
            btnOrderCrm.Visibility = Visibility.Collapsed;
            // Matching is exact and case-sensitive. Any unrecognised name falls into the final
            // else and gets radioYiGui, radioChuGui and their "1" counterparts.
            string clientName = JallaNex.AppSettingUser.ClientName;
            if (clientName == "ZENRORO")
            {
                opt_PinPai.Visibility = Visibility.Visible;
                win_rightmenu.radioYiGui.Visibility = Visibility.Visible;
                win_rightmenu.radioChuGui.Visibility = Visibility.Visible;
                win_rightmenu.radioMuMen.Visibility = Visibility.Visible;
                win_rightmenu.radioMenChuang.Visibility = Visibility.Visible;
                win_rightmenu.radioMenChuang1.Visibility = Visibility.Visible;
                win_rightmenu.radioBiaoKuai.Visibility = Visibility.Visible;
                win_rightmenu.radio19888.Visibility = Visibility.Visible;
                win_rightmenu.radioYiGui1.Visibility = Visibility.Visible;
                win_rightmenu.radioChuGui1.Visibility = Visibility.Visible;
                win_rightmenu.radioMuMen1.Visibility = Visibility.Visible;
                win_rightmenu.radioMenChuang1.Visibility = Visibility.Visible;
                win_rightmenu.radioChuangLian1.Visibility = Visibility.Visible;
                win_rightmenu.radioEChuGui1.Visibility = Visibility.Visible;
                win_rightmenu.radioBiaoKuai1.Visibility = Visibility.Visible;
                win_rightmenu.radio198881.Visibility = Visibility.Visible;
                win_rightmenu.radioWeiYu.Visibility = Visibility.Visible;
                win_rightmenu.radioWeiYu1.Visibility = Visibility.Visible;
            }
            else if (clientName == "PELNERIX")
            {
                btnEditManagerProduct.Visibility = Visibility.Visible;
                btnEditManagerMan.Visibility = Visibility.Visible;
                opt_PinPai.Visibility = Visibility.Visible;
                win_rightmenu.radioYiGui.Visibility = Visibility.Visible;
                win_rightmenu.radioChuGui.Visibility = Visibility.Visible;
                // Only the run text is relabelled here. The baseline block above does not reset
                // runChuGui.Text.
                win_rightmenu.runChuGui.Text = "厨卫";
                win_rightmenu.radioMuMen.Visibility = Visibility.Visible;
            }
            else if (clientName == "YIGUI")
            {
                win_rightmenu.radioYiGui.Visibility = Visibility.Visible;
                win_rightmenu.radioChuGui.Visibility = Visibility.Visible;
                win_rightmenu.runChuGui.Text = "厨卫";
                win_rightmenu.radioMuMen.Visibility = Visibility.Visible;
                win_rightmenu.radioChuangLian.Visibility = Visibility.Visible;
                win_rightmenu.radioYiGui1.Visibility = Visibility.Visible;
                win_rightmenu.radioChuGui1.Visibility = Visibility.Visible;
                win_rightmenu.runChuGui1.Text = "厨卫";
                win_rightmenu.radioMuMen1.Visibility = Visibility.Visible;
                win_rightmenu.radioChuangLian1.Visibility = Visibility.Visible;
                // With ProductLibrary equal to 0, this client also gets the import and
                // quote-backend buttons. Any other value leaves them collapsed from the baseline.
                if (JallaNex.AppSettingUser.ProductLibrary == 0)
                {
                    opt_ImportShengChan.Visibility = Visibility.Visible;
                    btn_baojiahoutai.Visibility = Visibility.Visible;
                }
            }
            else
            {
                win_rightmenu.radioYiGui.Visibility = Visibility.Visible;
                win_rightmenu.radioChuGui.Visibility = Visibility.Visible;
                win_rightmenu.radioYiGui1.Visibility = Visibility.Visible;
                win_rightmenu.radioChuGui1.Visibility = Visibility.Visible;
                if (clientName == "CALRIMEX")
                {
                    // Both client names handled here reveal the same pair of radioMenChuang
                    // buttons through the helper.
                    MainMenuInfo.StyleHelper.SetShowHidden(win_rightmenu.radioMenChuang, win_rightmenu.radioMenChuang1, Visibility.Visible);
                }
                else if (clientName == "SYSANOR")
                {
                    MainMenuInfo.StyleHelper.SetShowHidden(win_rightmenu.radioMenChuang, win_rightmenu.radioMenChuang1, Visibility.Visible);
                }
            }
            // The ini file sits in the folder held by WebSetting.exePath. ReadKeys supplies the
            // key list for the section, and each value is then read on its own with an
            // empty-string default.
            string iniPath = BRIRIVIK.Helper.WebSetting.exePath.ToString() + "\\webbase.ini";
            string section = "WebPartsBase";
            string[] keys = JallaNex.Helper.IniHelper.ReadKeys(section, iniPath).ToArray();
            foreach (string key in keys)
            {
                string value = JallaNex.Helper.IniHelper.ReadIniData(iniPath, section, key, "");
                // Only these three keys are copied into WebSetting; other keys in the section are
                // read and ignored. A key absent from the file leaves the matching WebSetting
                // value unchanged.
                if (key == "UrlPartsBaseType")
                {
                    BRIRIVIK.Helper.WebSetting.UrlPartsBaseType = value;
                }
                else if (key == "UrlPartsBaseDownLoad")
                {
                    BRIRIVIK.Helper.WebSetting.UrlPartsBaseDownLoad = value;
                }
                else if (key == "UrlPartsBase")
                {
                    BRIRIVIK.Helper.WebSetting.UrlPartsBase = value;
                }
            }
        }

        /// <summary>
        /// Exports the selected objects from the 3D panel as XML, zips the temp folder and uploads
        /// the bytes with their MD5 hash to the cloud-design web service. On success the returned
        /// URL is opened with Process.Start; otherwise the user gets an error box.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (NotHaveEnterShowError())
            {
                return;
            }
            CheckIsLoad();
            string tempXmlDir = Directory.GetCurrentDirectory() + "\\cloud3d\\tempxml";
            if (!Directory.Exists(tempXmlDir))
            {
                Directory.CreateDirectory(tempXmlDir);
            }
            string unitXml = tempXmlDir + "\\unit.xml";
            string groupXml = tempXmlDir + "\\group.xml";
            // The temp folder is cleared after the paths are built and before the export. This way
            // a leftover unit.xml or group.xml from an earlier run cannot pass the existence check
            // or switch the upload type.
            WPF3D.Helper.FileHelper.DeleteDir(tempXmlDir, false);
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_SaveSelectedObjToModel, unitXml);
            if (!File.Exists(unitXml) && !File.Exists(groupXml))
            {
                Popup.CXMessageBox cXMessageBox = new Popup.CXMessageBox(Popup.BoxType.Warrning, "文件没有找到");
                cXMessageBox.ShowDialog();
                return;
            }
            // group.xml takes priority: if both files exist, the upload is sent as a group.
            string type = "unit";
            if (File.Exists(groupXml))
            {
                type = "group";
            }
            string zipPath = Directory.GetCurrentDirectory() + "\\cloud3d\\cloud.zip";
            // The zip is written to cloud3d\cloud.zip beside the tempxml folder. If ZipFiles
            // leaves no file, the user is warned and nothing is sent.
            JallaNex.Helper.ZipHelper.ZipFiles(tempXmlDir, zipPath);
            if (!File.Exists(zipPath))
            {
                Popup.CXMessageBox cXMessageBox2 = new Popup.CXMessageBox(Popup.BoxType.Warrning, "文件压缩失败");
                cXMessageBox2.ShowDialog();
                return;
            }
            FileStream fileStream = new FileStream(zipPath, FileMode.Open);
            byte[] zipBytes = new byte[fileStream.Length];
            fileStream.Read(zipBytes, 0, zipBytes.Length);
            fileStream.Dispose();
            fileStream.Close();
            // The hash is taken from the same zip file on disk whose bytes were just read into
            // zipBytes.
            string fileHash = WPF3D.Helper.FileHelper.GetMD5HashFromFile(zipPath);
            string serialCode = JallaNex.AppSettingUser.SerialCode;
            BririVik.RenderServices.GetPanoServer(JallaNex.AppSettingUser.SerialCode);
            object result = null;
            // The endpoint comes from the Web3DCloudDesign app setting. A built-in fallback is
            // used when that key is absent.
            string cloudDesignUrl = System.Configuration.ConfigurationManager.AppSettings["Web3DCloudDesign"] ?? "http://203.0.113.10/webserver/Web3DCloudDesign.asmx";
            if (type == "unit")
            {
                // Both branches call the same UpLoadUnitUpdate method with the same payload,
                // serial code and hash; only the trailing text arguments differ between unit and
                // group.
                result = JallaNex.Helper.WebHelper.AssemblyGetUrl(cloudDesignUrl, "UpLoadUnitUpdate", zipBytes, serialCode, fileHash, 1, "555", "测试单元柜", "55");
            }
            else if (type == "group")
            {
                result = JallaNex.Helper.WebHelper.AssemblyGetUrl(cloudDesignUrl, "UpLoadUnitUpdate", zipBytes, serialCode, fileHash, 1, "", "测试组合柜", "");
            }
            if (result != null)
            {
                string reply = result.ToString();
                if (reply.Contains("http") && Uri.TryCreate(reply, UriKind.Absolute, out Uri resultUri) && (resultUri.Scheme == Uri.UriSchemeHttp || resultUri.Scheme == Uri.UriSchemeHttps))
                {
                    if (JallaNex.AppSettingUser.ProductLibrary == 1)
                    {
                        // Online-library users get their login token appended. It is joined with
                        // "&", so it extends a query string that the reply already carries.
                        reply = reply + "&Token=" + BRIRIVIK.Helper.WebSetting.LoginResultData.Token;
                    }
                    Process.Start(reply);
                }
                else
                {
                    MainMenuInfo.StyleHelper.ShowMessageBox_Error("上传失败" + reply);
                }
            }
            else
            {
                // A null result from AssemblyGetUrl is treated as the server request failing,
                // which is separate from the service answering with an error.
                MainMenuInfo.StyleHelper.ShowMessageBox_Error("请求服务器失败，请联系管理员");
            }
        }

        /// <summary>
        /// Closes the render popup, refuses 2D scenes and shows the left menu. If
        /// zenroroRenderSetting is already visible it returns there, so the open dialog is not
        /// re-filled with fresh panel data.
        /// </summary>
        private void Button_Click_12(object sender, RoutedEventArgs e)
        {
            pop_topMenuRender.IsOpen = false;
            if (Scence_Set.OptIs2D)
            {
                ZdfFlatUI.ZMessageBox.Show("二维不允许提交");
                return;
            }
            win_rightmenu.ShowLeftMenu();
            if (zenroroRenderSetting != null && zenroroRenderSetting.Visibility == Visibility.Visible)
            {
                return;
            }
            N_SetTitle("渲染设置");
            ShowXuanRan();
        }

        /// <summary>
        /// Builds the default render file name and camera values from what the 3D panel reports,
        /// then pushes them into one of two settings dialogs chosen by client name. The chosen
        /// dialog is created on first use.
        /// </summary>
        public void ShowXuanRan()
        {
            string houseName = Path.GetFileNameWithoutExtension(Obj_HouseName.Text);
            // The default scheme name is replaced with 未命名, so unsaved designs get that prefix.
            // For example, "Villa.xml" gives "Villa-".
            string fileName = (!(houseName == "新建方案")) ? houseName : "未命名";
            fileName += "-";
            // The panel fills this builder by reference; 100 is only its starting capacity.
            StringBuilder stringBuilder = new StringBuilder(100);
            Panel_3D.SendCommand_Ref(JallaNex.EnumClass.CommandSetting.CYNENOR_Print_PrintImage, stringBuilder);
            // These defaults stay when the panel returns nothing or when a field is not found:
            // light type "1", camera Z 1200, clip 800 and FOV 90.
            string lightType = "1";
            int camZpos = 1200;
            int camClip = 800;
            int camFov = 90;
            if (!string.IsNullOrEmpty(stringBuilder.ToString()))
            {
                string printInfo = stringBuilder.ToString();
                // Only a reply containing at least one "&" is parsed into fields. Any other
                // non-empty reply is appended to the file name unchanged. When the reply is
                // parsed, printInfo is overwritten with its RoomType value, so only that value
                // follows the dash, as in "Villa-" plus the room type.
                if (printInfo.Split('&').Length > 1)
                {
                    lightType = JallaNex.Helper.GetLineHelper.GetLineVar(printInfo, "LightType");
                    if (JallaNex.Helper.GetLineHelper.GetLineVar(printInfo, "CamZpos", out int zpos))
                    {
                        camZpos = zpos;
                    }
                    if (JallaNex.Helper.GetLineHelper.GetLineVar(printInfo, "CamClip", out int clip))
                    {
                        camClip = clip;
                    }
                    if (JallaNex.Helper.GetLineHelper.GetLineVar(printInfo, "CamFov", out int fov))
                    {
                        camFov = fov;
                    }
                    printInfo = JallaNex.Helper.GetLineHelper.GetLineVar(printInfo, "RoomType");
                }
                fileName += printInfo;
            }
            // Both dialogs receive the same light type, file name and camera data. Only the second
            // also copies the checkqiangmian state, and only the first subscribes to Closing,
            // which clears its field again.
            if (JallaNex.AppSettingUser.ClientName == "ZENRORO")
            {
                if (zenroroRenderSetting == null)
                {
                    zenroroRenderSetting = new MainMenuInfo.RenderSetting(this);
                    zenroroRenderSetting.Owner = this;
                    zenroroRenderSetting.OnThisClose += Setting_OnThisClose;
                    zenroroRenderSetting.Closing += Setting_Closing;
                    zenroroRenderSetting.OnShowErrMessage += ZenroroRenderSetting_OnShowErrMessage;
                }
                zenroroRenderSetting.LightType = Convert.ToDouble(lightType);
                zenroroRenderSetting.fileName = fileName;
                zenroroRenderSetting.ShowHiddenThis(true);
                zenroroRenderSetting.SetXJData(camZpos, camClip, camFov);
            }
            else
            {
                if (settingCx == null)
                {
                    settingCx = new MainMenuInfo.RenderSettingCynenor(this);
                    settingCx.OnShowErrMessage += ZenroroRenderSetting_OnShowErrMessage;
                    settingCx.OnThisClose += Setting_OnThisClose;
                    settingCx.Owner = this;
                }
                settingCx.LightType = Convert.ToDouble(lightType);
                settingCx.fileName = fileName;
                settingCx.checkOutWall.IsChecked = checkqiangmian.IsChecked;
                settingCx.ShowHiddenThis(true);
                settingCx.SetXJData(camZpos, camClip, camFov);
            }
        }

        /// <summary>
        /// Dispatcher.Invoke runs the message box on the window's UI thread and returns only after
        /// the delegate has finished, so the settings dialogs can raise this from any thread.
        /// </summary>
        private void ZenroroRenderSetting_OnShowErrMessage(string err)
        {
            base.Dispatcher.Invoke(delegate
            {
                ZdfFlatUI.ZMessageBox.Show(err, ZdfFlatUI.EnumPromptType.Warn);
            });
        }

        /// <summary>
        /// Uses the same dispatcher pattern as the handler above, but shows the error-style box
        /// from StyleHelper.
        /// </summary>
        private void ShowErrMessage(string err)
        {
            base.Dispatcher.Invoke(delegate
            {
                MainMenuInfo.StyleHelper.ShowMessageBox_Error(err);
            });
        }

        /// <summary>
        /// Runs when a settings dialog reports its command data. It stores the job in mJobInfo,
        /// moves the load progress to 20 with the uploading text, and then forwards the data to the
        /// panel with SendCopydata. The job is stored before the panel is told to proceed.
        /// </summary>
        private void Setting_OnThisClose(string commanddata, BririVik.RenderServices.Job jb)
        {
            mJobInfo = jb;
            Panel_3D_OnProgressBar_Load3D_Next(20, "上传渲染文件中");
            Panel_3D.SendCopydata(5139, commanddata);
        }

        /// <summary>
        /// Clearing the field makes the next ShowXuanRan build a new dialog instead of reusing the
        /// closing one. IsOpenRenderSetting is reset at the same time.
        /// </summary>
        private void Setting_Closing(object sender, CancelEventArgs e)
        {
            zenroroRenderSetting = null;
            IsOpenRenderSetting = false;
        }

        /// <summary>
        /// Closes the render popup before starting the query program, so the popup is not left open
        /// behind it.
        /// </summary>
        private void Button_Click_13(object sender, RoutedEventArgs e)
        {
            pop_topMenuRender.IsOpen = false;
            YunXuanRanChaXun();
        }

        /// <summary>
        /// Starts the external panorama query program with the serial code and a group id derived
        /// from the client name. It needs an internet connection. It also returns without doing
        /// anything when more than one process with that name is already running.
        /// </summary>
        public void YunXuanRanChaXun()
        {
            if (NotHaveEnterShowError())
            {
                return;
            }
            Process[] processesByName = Process.GetProcessesByName("Pano3D");
            if (processesByName.Length > 1)
            {
                return;
            }
            // The id comes from AppSettingUser.SerialCode for the online library and from the
            // registry otherwise. A non-empty CloudServer_ClientId setting overrides both.
            string cloudServer_ClientId = "";
            if (JallaNex.AppSettingUser.ProductLibrary == 1)
            {
                cloudServer_ClientId = JallaNex.AppSettingUser.SerialCode;
            }
            else
            {
                cloudServer_ClientId = JallaNex.Helper.RegistryHelper.RegistryGetSerialCode();
            }
            if (!string.IsNullOrEmpty(JallaNex.AppSettingUser.CloudServer_ClientId))
            {
                cloudServer_ClientId = JallaNex.AppSettingUser.CloudServer_ClientId;
            }
            string arguments = string.Empty;
            // The nested checks map each listed client name to its lowercase spelling, which is
            // also what the final branch computes. So every name ends up lowercased, for example
            // "ABC" becomes "abc".
            string clientName = JallaNex.AppSettingUser.ClientName;
            if (!(clientName == "YIGUI"))
            {
                if (!(clientName == "ZENRORO"))
                {
                    if (!(clientName == "PELNERIX"))
                    {
                        if (!(clientName == "LANDALIA"))
                        {
                            if (!(clientName == "VELRALIA"))
                            {
                                arguments = clientName.ToLower();
                            }
                            else
                            {
                                arguments = "velralia";
                            }
                        }
                        else
                        {
                            arguments = "landalia";
                        }
                    }
                    else
                    {
                        arguments = "pelnerix";
                    }
                }
                else
                {
                    arguments = "zenroro";
                }
            }
            else
            {
                arguments = "yigui";
            }
            // The program is expected under cloud\Panorama in the exe folder and is started with
            // that folder as its working directory. A missing file is reported through the
            // dispatcher instead of being started.
            string text = BRIRIVIK.Helper.WebSetting.exePath + "\\cloud\\Panorama\\Pano3D.exe";
            if (!File.Exists(text))
            {
                base.Dispatcher.Invoke(delegate
                {
                    MainMenuInfo.StyleHelper.ShowMessageBox_Error("未找到云渲染查询程序路径" + text);
                });
            }
            else
            {
                new Process
                {
                    // Arguments form one query-like string, for example
                    // "SerialCode=S1&GroupID=abc". UseShellExecute lets the system shell start the
                    // file.
                    StartInfo =
                    {
                        FileName = text,
                        Arguments = "SerialCode=" + cloudServer_ClientId + "&GroupID=" + arguments,
                        UseShellExecute = true,
                        WorkingDirectory = BRIRIVIK.Helper.WebSetting.exePath + "\\cloud\\Panorama"
                    }
                }.Start();
            }
        }

        /// <summary>
        /// Entry point for the report with type 1; the opt_jxsReport handler below uses type 2.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            Import_Report(1);
        }

        private void opt_jxsReport_Click(object sender, RoutedEventArgs e)
        {
            Import_Report(2);
        }

        /// <summary>
        /// Exports all groups to tempxml\allgroup.xml, updates the BOM data from it and launches a
        /// report program. The type argument is forwarded only in the online branch whose Sign
        /// matches.
        /// </summary>
        public void Import_Report(int type)
        {
            // If ModeSwitch is set, the user is told the app switched to order mode. The panel is
            // then switched with argument "1" and the flag is cleared before the export.
            if (ModeSwitch)
            {
                Popup.CXMessageBox cXMessageBox = new Popup.CXMessageBox(Popup.BoxType.Warrning, "已为您切换到下单模式，请继续");
                cXMessageBox.ShowDialog();
                textqiehuanmoshi.Text = "下单模式";
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_SwitchOrderMode, "1");
                ModeSwitch = false;
            }
            if (ModeSwitch)
            {
                return;
            }
            // The previous export is deleted first, so the existence check after the panel call
            // passes only if the panel wrote a new file. If it did not, the method returns without
            // any message.
            string allGroupXml = BRIRIVIK.Helper.WebSetting.exePath + "\\tempxml\\allgroup.xml";
            if (File.Exists(allGroupXml))
            {
                File.Delete(allGroupXml);
            }
            if (!Directory.Exists(BRIRIVIK.Helper.WebSetting.exePath + "\\tempxml\\"))
            {
                Directory.CreateDirectory(BRIRIVIK.Helper.WebSetting.exePath + "\\tempxml\\");
            }
            // ShowLink=0 and an empty SalesName are always sent. There is no OnlySel here, unlike
            // Button_Click_51, so the export covers every group.
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_ExportAllGroupXml, "XmlFile=" + allGroupXml + "&ShowLink=0&SalesName=");
            if (!File.Exists(allGroupXml))
            {
                return;
            }
            MainMenuInfo.StyleHelper.XML_UpBomXMLData(allGroupXml);
            string cmdFile = BRIRIVIK.Helper.WebSetting.exePath + "\\report.exe";
            // This changes the process-wide current directory to the exe folder, and the method
            // does not restore it.
            Directory.SetCurrentDirectory(BRIRIVIK.Helper.WebSetting.exePath);
            if (JallaNex.AppSettingUser.ProductLibrary == 1)
            {
                // Only online-library logins whose Sign equals this exact value run
                // report\report.exe with token, sign, type and coefficient as space-separated
                // arguments. Every other case runs report.exe from the exe folder with no
                // arguments.
                if (BRIRIVIK.Helper.WebSetting.LoginResultData.Sign == "galdevel2020")
                {
                    // An empty QuotationCoefficient falls back to "1". With type 2 the arguments
                    // then read "<token> <sign> 2 1".
                    string coefficient = MainMenuInfo.StyleHelper.ReadData_QuaroviaIni("QuotationCoefficient");
                    if (string.IsNullOrEmpty(coefficient))
                    {
                        coefficient = "1";
                    }
                    string reportExe = BRIRIVIK.Helper.WebSetting.exePath + "\\report\\report.exe";
                    string strParam = BRIRIVIK.Helper.WebSetting.LoginResultData.Token + " " + BRIRIVIK.Helper.WebSetting.LoginResultData.Sign + " " + type.ToString() + " " + coefficient;
                    ShellExecute(reportExe, strParam, exePath + "report");
                }
                else
                {
                    ShellExecute(cmdFile, "", exePath);
                }
            }
            else
            {
                ShellExecute(cmdFile, "", exePath);
            }
        }

        /// <summary>
        /// Orders only the selected objects through CreateDingDan with the 选择下单 key.
        /// </summary>
        private void Button_Click_50(object sender, RoutedEventArgs e)
        {
            CreateDingDan("选择下单");
        }

        /// <summary>
        /// Follows the same flow as Import_Report, but exports only the selected groups
        /// (OnlySel=1). It goes on only when the export file appears, and the matching online
        /// branch passes just the token and sign.
        /// </summary>
        private void Button_Click_51(object sender, RoutedEventArgs e)
        {
            if (ModeSwitch)
            {
                Popup.CXMessageBox cXMessageBox = new Popup.CXMessageBox(Popup.BoxType.Warrning, "已为您切换到下单模式，请继续");
                cXMessageBox.ShowDialog();
                textqiehuanmoshi.Text = "下单模式";
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_SwitchOrderMode, "1");
                ModeSwitch = false;
            }
            string allGroupXml = BRIRIVIK.Helper.WebSetting.exePath + "\\tempxml\\allgroup.xml";
            if (File.Exists(allGroupXml))
            {
                File.Delete(allGroupXml);
            }
            if (!Directory.Exists(BRIRIVIK.Helper.WebSetting.exePath + "\\tempxml\\"))
            {
                Directory.CreateDirectory(BRIRIVIK.Helper.WebSetting.exePath + "\\tempxml\\");
            }
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_ExportAllGroupXml, "XmlFile=" + allGroupXml + "&ShowLink=0&SalesName=&OnlySel=1");
            if (File.Exists(allGroupXml))
            {
                MainMenuInfo.StyleHelper.XML_UpBomXMLData(allGroupXml);
                Directory.SetCurrentDirectory(BRIRIVIK.Helper.WebSetting.exePath);
                string cmdFile = BRIRIVIK.Helper.WebSetting.exePath + "\\report.exe";
                Directory.SetCurrentDirectory(BRIRIVIK.Helper.WebSetting.exePath);
                if (JallaNex.AppSettingUser.ProductLibrary == 1)
                {
                    if (BRIRIVIK.Helper.WebSetting.LoginResultData.Sign == "galdevel2020")
                    {
                        string reportExe = BRIRIVIK.Helper.WebSetting.exePath + "\\report\\report.exe";
                        string strParam = BRIRIVIK.Helper.WebSetting.LoginResultData.Token + " " + BRIRIVIK.Helper.WebSetting.LoginResultData.Sign;
                        ShellExecute(reportExe, strParam, BRIRIVIK.Helper.WebSetting.exePath + "\\report");
                    }
                    else
                    {
                        ShellExecute(cmdFile, "", exePath);
                    }
                }
                else
                {
                    ShellExecute(cmdFile, "", exePath);
                }
            }
        }

        /// <summary>
        /// Wraps the helper's launch call and shows the helper's error text in an error box when it
        /// reports failure. The caller gets no return value, so it cannot tell whether the launch
        /// worked.
        /// </summary>
        public void ShellExecute(string exePath, string strParam, string strWorkingDirectory)
        {
            if (!JallaNex.Helper.SheelCommand.ShellExecute(exePath, out string error, strParam, strWorkingDirectory))
            {
                MainMenuInfo.StyleHelper.ShowMessageBox_Error(error);
            }
        }

        /// <summary>
        /// Runs the full order through CreateDingDan with the 生成订单 key.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            CreateDingDan("生成订单");
        }

        /// <summary>
        /// Closes all popups first. In a 2D scene it shows a message and returns true, so callers
        /// return early.
        /// </summary>
        public bool TestIs2D()
        {
            HiddenAllPop();
            if (Scence_Set.OptIs2D)
            {
                ZdfFlatUI.ZMessageBox.Show("请到三维使用此功能");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Switches to order mode only while ModeSwitch is set; once the flag is cleared, later
        /// calls do nothing. showInfo only controls the info box, not the switch itself.
        /// </summary>
        public void CutToXiaDanModel(bool showInfo = true)
        {
            if (ModeSwitch)
            {
                if (showInfo)
                {
                    MainMenuInfo.StyleHelper.ShowMessageBox_Info("已为您切换到下单模式，请继续");
                }
                textqiehuanmoshi.Text = "下单模式";
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_SwitchOrderMode, "1");
                ModeSwitch = false;
            }
        }

        /// <summary>
        /// Returns the login CompanyType as an int, or UserType when Sign matches the literal
        /// below. CreateDingDan sends values of 1 or less to the online order dialog.
        /// </summary>
        public int Online_NeedTestCompy()
        {
            int result = Convert.ToInt32(BRIRIVIK.Helper.WebSetting.LoginResultData.CompanyType);
            if (BRIRIVIK.Helper.WebSetting.LoginResultData.Sign == "yigui")
            {
                result = Convert.ToInt32(BRIRIVIK.Helper.WebSetting.LoginResultData.UserType);
            }
            return result;
        }

        /// <summary>
        /// Builds an order BOM for one of five type keys and hands it to an order program. 2D
        /// scenes are refused first, and ProductLibrary 0 must pass the server version check.
        /// ProductLibrary 1 with Online_NeedTestCompy() at most 1 stops after either the online
        /// dialog or, for PowerType 0 or below, a permission error. Every other case, including
        /// library 1 with a higher value, continues on the offline path below.
        /// </summary>
        public void CreateDingDan(string type)
        {
            HiddenAllPop();
            if (TestIs2D())
            {
                return;
            }
            if (JallaNex.AppSettingUser.ProductLibrary == 0)
            {
                if (!_server.Check_XiaDanVersion(out string error))
                {
                    MainMenuInfo.StyleHelper.ShowMessageBox_Error(error);
                    return;
                }
            }
            else if (JallaNex.AppSettingUser.ProductLibrary == 1 && Online_NeedTestCompy() <= 1)
            {
                if (JallaNex.AppSettingUser.PowerType <= 0)
                {
                    MainMenuInfo.StyleHelper.ShowMessageBox_Error("普通设计师，无此权限");
                }
                else
                {
                    CreateDingDan_Online(type);
                }
                return;
            }
            // The offline path needs an internet connection; NotHaveEnterShowError shows its own
            // message when the connection is missing.
            if (!NotHaveEnterShowError())
            {
                CutToXiaDanModel();
                // The crm folder is created before DeleteDir runs on it, so the folder exists for
                // the panel to write into. The bom.xml check below decides whether anything is
                // launched.
                string bomXml = BRIRIVIK.Helper.WebSetting.exePath + "\\cnc\\crm\\bom.xml";
                string crmDir = BRIRIVIK.Helper.WebSetting.exePath + "\\cnc\\crm\\";
                Directory.CreateDirectory(crmDir);
                WPF3D.Helper.FileHelper.DeleteDir(crmDir, true);
                // Each type key maps to its own CreateOrderBom argument string. 生成订单 sends none
                // and 单房间下单 limits the BOM to the current room. The two 选择 keys add OnlySel=1 and
                // the two 现有数据 keys add ResetLink=0. An unknown key sends no command at all.
                if (type == "生成订单")
                {
                    Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_CreateOrderBom, "");
                }
                else if (type == "现有数据下单")
                {
                    string data = "XmlFile=" + bomXml;
                    data += "&SaveCx3d=1";
                    data += "&ResetLink=0";
                    Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_CreateOrderBom, data);
                }
                else if (type == "单房间下单")
                {
                    Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_CreateOrderBom, "CurRoomOnly=1");
                }
                else if (type == "选择下单")
                {
                    Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_CreateOrderBom, "XmlFile=" + bomXml + "&SaveCx3d=1&OnlySel=1");
                }
                else if (type == "现有数据选择下单")
                {
                    string data = "XmlFile=" + bomXml + "&SaveCx3d=1&OnlySel=1&ResetLink=0";
                    Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.CYNENOR_CreateOrderBom, data);
                }
                // The order program starts only after the BOM root SceneBOM has been stamped. It
                // receives the update number, sale shop and install version read from the
                // registry, and one client name also gets a fixed ClientName attribute. The file
                // is saved before XML_UpBomXMLData reads it.
                if (File.Exists(bomXml))
                {
                    // design.xml is written only if it is missing; see SaveDesignXML.
                    SaveDesignXML();
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(bomXml);
                    XmlElement xmlElement = (XmlElement)xmlDocument.SelectSingleNode("SceneBOM");
                    xmlElement.SetAttribute("UpdateNumber", JallaNex.Helper.RegistryHelper.RegistryGetByName("PUPDATE"));
                    xmlElement.SetAttribute("SaleShop", JallaNex.Helper.RegistryHelper.RegistryGetByName("strSaleShop"));
                    xmlElement.SetAttribute("InstallVersion", JallaNex.Helper.RegistryHelper.RegistryGetByName("UPDATE"));
                    if (JallaNex.AppSettingUser.ClientName == "ZENRORO")
                    {
                        xmlElement.SetAttribute("ClientName", "zenroro2020");
                    }
                    xmlDocument.Save(bomXml);
                    MainMenuInfo.StyleHelper.XML_UpBomXMLData(bomXml);
                    string cmdFile = BRIRIVIK.Helper.WebSetting.exePath + "\\CNC\\order.exe";
                    Directory.SetCurrentDirectory(BRIRIVIK.Helper.WebSetting.exePath + "\\CNC");
                    // Online-library users pass primaryKey, userKey and token as one "&"-joined
                    // string, for example "primaryKey=F1&userKey=U2&token=T3". The Sign check
                    // selects the CNC\order\order.exe build with that folder as its working
                    // directory.
                    if (JallaNex.AppSettingUser.ProductLibrary == 1)
                    {
                        string strParam = "primaryKey=" + BRIRIVIK.Helper.WebSetting.LoginResultData.CloudFacId + "&userKey=" + BRIRIVIK.Helper.WebSetting.LoginResultData.Id + "&token=" + BRIRIVIK.Helper.WebSetting.LoginResultData.Token;
                        if (BRIRIVIK.Helper.WebSetting.LoginResultData.Sign == "galdevel2020")
                        {
                            string orderExe = BRIRIVIK.Helper.WebSetting.exePath + "\\CNC\\order\\order.exe";
                            ShellExecute(orderExe, strParam, BRIRIVIK.Helper.WebSetting.exePath + "\\CNC\\order");
                        }
                        else
                        {
                            ShellExecute(cmdFile, strParam, BRIRIVIK.Helper.WebSetting.exePath + "\\CNC");
                        }
                    }
                    else
                    {
                        ShellExecute(cmdFile, "", BRIRIVIK.Helper.WebSetting.exePath + "\\CNC");
                    }
                }
            }
        }

        /// <summary>
        /// Static so it can be called without an instance. It returns true and shows the network
        /// error when Connection_Internet is false, so callers use it as a guard and return.
        /// </summary>
        public static bool NotHaveEnterShowError()
        {
            if (!JallaNex.AppSettingUser.Connection_Internet)
            {
                MainMenuInfo.StyleHelper.ShowMessageBox_Error("请检测网络是否正常");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the online order dialog as a modal window owned by this one, setting its caption
        /// and CreateType from the type key. An unrecognised key leaves both at whatever the
        /// CreateOrder constructor set.
        /// </summary>
        public void CreateDingDan_Online(string tp)
        {
            global::MainMenuInfo.Management.CreateOrder createOrder = new global::MainMenuInfo.Management.CreateOrder(global::MainMenuInfo.Management.OpenType.ShenChenDingDan, null);
            createOrder.Owner = this;
            if (tp == "生成订单")
            {
                createOrder.obj_tp.Text = "生成订单";
                createOrder.createTP = global::MainMenuInfo.Management.CreateType.ShengChenDinDan;
            }
            else if (tp == "现有数据下单")
            {
                createOrder.obj_tp.Text = "现有数据下单";
                createOrder.createTP = global::MainMenuInfo.Management.CreateType.XianYouShuJu;
            }
            else if (tp == "单房间下单")
            {
                createOrder.obj_tp.Text = "单房间下单";
                createOrder.createTP = global::MainMenuInfo.Management.CreateType.DanFangJian;
            }
            else if (tp == "选择下单")
            {
                createOrder.obj_tp.Text = "选择下单";
                createOrder.createTP = global::MainMenuInfo.Management.CreateType.XuanZeXiaDan;
            }
            else if (tp == "现有数据选择下单")
            {
                createOrder.obj_tp.Text = "现有数据选择下单";
                createOrder.createTP = global::MainMenuInfo.Management.CreateType.XianYouXuanZeXiaDan;
            }
            createOrder.ShowDialog();
        }

        /// <summary>
        /// Writes a minimal design.xml with a Config root only when the file is missing, so an
        /// existing file is never overwritten. Manufacturer is the last "\"-separated segment of
        /// the registry install path. For example, "C:\Apps\Maker" gives "Maker", and a path ending
        /// in a backslash gives an empty value.
        /// </summary>
        public void SaveDesignXML()
        {
            string designXml = exePath + "CNC//crm//design.xml";
            if (!File.Exists(designXml))
            {
                string[] pathParts = JallaNex.AppSettingUser.Get_RegistrySoftPath().Split('\\');
                string manufacturer = pathParts[pathParts.Length - 1];
                XmlDocument xmlDocument = new XmlDocument();
                XmlElement xmlElement = xmlDocument.CreateElement("Config");
                xmlElement.SetAttribute("Manufacturer", manufacturer);
                xmlDocument.AppendChild(xmlElement);
                xmlDocument.Save(designXml);
            }
        }
    }
}
