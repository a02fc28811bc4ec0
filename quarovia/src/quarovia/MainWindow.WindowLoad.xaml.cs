/*
 * Runs the main window's startup and a set of its event handlers. On Loaded it reads the default
 * working mode from the program's ini file, makes the floating child windows owned by the main
 * window, initializes the scene and subscribes to its progress and parameter events. On
 * ContentRendered, which WPF raises after Loaded, it places and shows those windows, starts
 * rendering, restores option check boxes from the config XML and opens a file passed on the
 * command line. Other handlers package models for upload, request automatic ornament placement,
 * and open the floor-plan web page, whose Closed handler then opens or applies the chosen plan.
 * CfdPathUrl, WebTypeId, WebTypeURL and showWebUrl carry state between those handlers.
 */
using NorvaLin;
using GarraVia;
using quarovia.ChildForm;
using quarovia.MainMenuInfo;
using quarovia.Popup;
using MainMenuInfo.Management;
using JallaNex;
using JallaNex.Helper;
using BririVik;
using BRIRIVIK.Helper;
using LorriVo;
using LorriVo._2DModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Xml;
using EnumClass = JallaNex.EnumClass;

namespace quarovia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    
    public partial class MainWindow : Window
    {
        #region 窗体加载
        /// <summary>
        /// Any exception during startup wiring is shown in a message box and then rethrown with its
        /// original stack trace, so a failed load is not silently swallowed.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
           
            try
            {
                 
                #region 程序路径
                //获取程序中默认模式进行切换
                string iniConfig = System.IO.File.ReadAllText(WebSetting.exePath + "\\quarovia.ini", Encoding.Default);
                // The section read is the last bracketed name in the file. If the final section
                // header is [Main], start and end point at its brackets and nodeDefault becomes
                // "Main". With no brackets both indexes are -1, Substring throws, and the catch
                // below handles it.
                int start = iniConfig.LastIndexOf("[");
                int end = iniConfig.LastIndexOf("]");
                string nodeDefault = iniConfig.Substring(start + 1, end - start - 1);
                string str = JallaNex.Helper.IniHelper.ReadIniData(WebSetting.exePath + "\\quarovia.ini", nodeDefault, "DefaultMode", "");
                Mode.Text = str;
                // A value containing the effect-mode keyword is checked first. It sets ModeSwitch
                // true and labels the switch button with order mode as the target. An order-mode
                // value does the reverse. Any other value, including the empty default, is
                // overwritten in the ini with the default effect-mode value, which contains the
                // effect keyword, so the next start takes the first branch.
                if (str.Contains("效果"))
                {
                    btnQiehuanmoshi.Text = "下单模式";
                    textqiehuanmoshi.Text = "效果图模式";
                    ModeSwitch = true;
                }
                else if (str.Contains("下单"))
                {
                    btnQiehuanmoshi.Text = "效果图模式";
                    textqiehuanmoshi.Text = "下单模式";
                    ModeSwitch = false;
                }
                else
                {
                    JallaNex.Helper.IniHelper.WritePrivateProfileString(nodeDefault, "DefaultMode", "默认效果模式", WebSetting.exePath + "\\quarovia.ini");
                    btnQiehuanmoshi.Text = "下单模式";
                    textqiehuanmoshi.Text = "效果图模式";
                    ModeSwitch = true;
                    Mode.Text = "默认效果模式";
                }
                #endregion

                #region 窗体
                //放大缩小工具条
                //绘制区域 窗口坐标设置
                windows_smallmap.Owner = this;
                // Each floating window gets the main window as its WPF Owner, so it stays above it
                // and is minimized and closed with it. Windows that call back into the main window
                // also receive it through mainWindow.
                windows_smallmap.mainWindow = this;
                //微条 窗体坐标设置
                win_cut2dAnd3d.Owner = this;
                //右侧菜单
                win_rightmenu.Owner = this;
                win_rightmenu.mainWindow = this;
                win_rightmenuRight.Owner = this;
                // SetMainAndRight hands the second right-side menu both the main window and
                // win_rightmenu, so it relies on win_rightmenu already being assigned.
                win_rightmenuRight.SetMainAndRight(this, win_rightmenu);
                win_floatpic.Owner = this;
                win_ornamentpic.Owner = this;
                win_draw2d.Owner = this;
                win_draw2d.mainWindow = this;
                win_title.Owner = this;
                win_showbackimgbar.Owner = this;
                win_kefuonline.Owner = this;//其他窗口
                win_insertimg.Owner = this;
                win_progress_LoadModel.Owner = this;
                win_progress_Load3D.Owner = this;
                win_showsavefile.Owner = this;
                win_selectpoint2D.Owner = this;
                win_kuangxuantoolbar.Owner = this;
                win_toolbar2d.Owner = this;
                win_detail2d.Owner = this;
                // win_detail2d takes AppPtah while the save-file window uses exePath; saved scene
                // files are looked for under the cxf folder of exePath.
                win_detail2d.APP_Path = AppPtah;
                win_showsavefile.exePath = exePath;
                win_showsavefile.BasePath = exePath + "\\cxf";
                win_3DObjectDetails.Owner = this;
                win_3DObjectDetails.mainWindow = this;
                uc_Toolbar.Owner = this;
                details.Owner = this;
                #endregion

                #region //设置场景的全局参数和关联显示
                // Initialize binds the scene to the main host and the small-map host. It comes
                // before the subscriptions below, which reach panel_3D and m_sence through
                // Scence_Set.
                Scence_Set.Initialize(host, windows_smallmap.Small_Map_Host);
                Scence_Set.panel_3D.optPanel.DragDrop += new System.Windows.Forms.DragEventHandler(OptPanel_DragDrop);
                // Model loading reports First and Next progress events, while 3D loading also
                // reports End; each goes to the handler that drives the matching progress window.
                Scence_Set.OnProgressBar_LoadModelFirst+= Scence_Set_OnProgressBar_LoadModel_First;
                Scence_Set.OnProgressBarLoadModel_Next += Scence_Set_OnProgressBar_LodaModel_Next;
                Scence_Set.panel_3D.OnProgressBar_Load3D_First += Scence_Set_OnProgressBar_Load3DFirst;
                Scence_Set.panel_3D.OnProgressBar_Load3D_Next += Panel_3D_OnProgressBar_Load3D_Next;
                Scence_Set.panel_3D.OnProgressBar_Load3D_End += Panel_3D_OnProgressBar_Load3D_End;

                //平面和顶棚的属性
                Scence_Set.m_sence.N_Paramets.OnIsDrawWall += N_Paramets_OnIsDrawWall;
                Scence_Set.m_sence.N_Paramets.OnSetHouseArea += N_Paramets_OnSetHouseArea;
                Scence_Set.m_sence.N_Paramets.OnSetWallHeight += N_Paramets_OnSetWallHeight;
                Scence_Set.m_sence.N_Paramets.OnSetCatchWall += N_Paramets_OnSetCatchWall;
                Scence_Set.m_sence.N_Paramets.OnWallThickness += N_Paramets_OnWallThickness;
                Scence_Set.m_sence.N_Paramets.OnSetDrawTP += N_Paramets_OnSetDrawTP;

                //设置左上角文件标题显示
                Scence_Set.m_sence.N_Paramets.OnSetFileName += N_Paramets_OnSetFileName;

                //显示背景I图片工具条
                Scence_Set.m_sence.N_Paramets.OnSetShowBackImg += N_Paramets_OnSetShowBackImg;

                // New_GetParameters(true) runs only after every N_Paramets handler is attached, so
                // any parameter events it raises while loading reach those handlers.
                Scence_Set.m_sence.New_GetParameters(true);

                // The point-selection window starts with the point type currently held by
                // _server_2D.
                win_selectpoint2D.SetPointType(_server_2D.GetPointType());

                #endregion
                #region 关联服务显示
                // The 2D service asks the main window to show the point, box-selection and 2D
                // toolbar windows through these events.
                _server_2D.OnShowUpPoint += _server_2D_OnShowUpPoint;
                _server_2D.OnShowKuangXuanOpt += _server_2D_OnShowKuangXuanOpt;
                _server_2D.OnShow2DToolBarOpt += _server_2D_OnShow2DToolBarOpt;
                #endregion

               

                #region 开始读取标题信息
                // The title window needs exePath set before GetTitledate reads the title data.
                win_title.SetPath(exePath);
                win_title.GetTitledate();
                #endregion
                #region 根据不同客户权限不同显示组件
                // Visible components depend on the product library and client name. With
                // ProductLibrary 0 the waiting form, if still open, is closed here and cleared so
                // it is not closed a second time.
                SetShowFunction(JallaNex.AppSettingUser.ProductLibrary, JallaNex.AppSettingUser.ClientName);
                if(JallaNex.AppSettingUser.ProductLibrary==0)
                {
                    if (waittingForm != null)
                    {
                        waittingForm.Close();
                        waittingForm = null;
                    }
                }
                #endregion
                // The memory monitor is started only when ComputerRunModel is 32.
                if(JallaNex.AppSettingUser.ComputerRunModel == 32)
                {
                    GetMomoUseState();
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                throw;
            }
        }
        #endregion
        #region 窗体事件
        private void N_Paramets_OnSetShowBackImg(bool isshow)
        {
            if (isshow)
            {
                win_showbackimgbar.Show();
            }
            else
            {
                win_showbackimgbar.Hide();
            }
        }

        public void Bind_UserCloudServer_ClientId()
        {
            // The lookup runs through the delegate's BeginInvoke with no callback, so the UI
            // thread does not wait for it.
            new Action(() =>
            {
                string str;
              bool result= BririVik.RenderServices.GetUserCloudServer_ClientId(out str);
                if (!result) return;
            }).BeginInvoke(null, null);
        }
        public void GetMomoUseState()
        {
            // Background monitor with no exit. Every 10 seconds it reads the process's paged
            // memory in MB; for example, 3,000,000,000 bytes / 1024 / 1024 ≈ 2861 MB, which meets
            // the 2800 threshold. The counter i advances only on samples at or above the
            // threshold, and a warning appears when i is a multiple of 10. That means the first
            // high sample warns, then every tenth high sample after it, about once per 100 seconds
            // of sustained high memory.
            new Action(() =>
            {
                int i = 0;
                while (true)
                {
                   double d= Process.GetCurrentProcess().PagedMemorySize64 / 1024.00 / 1024.00;
                    if (d >= 2800)
                    {
                        if(i%10==0)
                        {
                            // The message is raised through Dispatcher.Invoke because this loop
                            // runs off the UI thread. Invoke waits until the call on the UI thread
                            // returns before the loop continues.
                            Dispatcher.Invoke(new Action(() =>
                            {
                                quarovia.MainMenuInfo.StyleHelper.ShowMessageBox_Error("系统检测到您当前场景已大于2.6G，强烈建议切换到单房间模式，或者隐藏饰品！");
                            }));
                          
                        }
                        i++;
                       
                    }
                    Thread.Sleep(1000*10);
                }
            }).BeginInvoke(null, null);
        }
        /// <summary>
        /// Queues each technology file into direct, named after T.Name with the extension of
        /// T.FilePath. For example, direct "D:\files\", Name "panel" and a FilePath ending in
        /// ".png" give "D:\files\panel.png". direct is joined by plain concatenation, so it has to
        /// end with a separator. A null list queues nothing, and each file's MD5 code is passed
        /// with it.
        /// </summary>
        public void DownLoadFile(SmartDownload smart, string direct, List<TechnologyFile> xianxin)
        {
            if (xianxin != null)
            {
                foreach (TechnologyFile T in xianxin)
                {
                    string FilePath = direct + T.Name;
                    string extension = System.IO.Path.GetExtension(T.FilePath);
                    FilePath = FilePath + extension;
                    smart.AddFiles_TestMd5(T.FilePath, FilePath, null, null, null, T.MD5Code);
                }

            }
        }

        /// <summary>
        /// Runs after the first render, when ActualWidth, ActualHeight, Left and Top hold real
        /// values, so floating windows are placed here rather than in Window_Loaded. Exceptions are
        /// shown and rethrown as there.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            try {
            windows_smallmap.Show();
            win_cut2dAnd3d.Show();
            //界面坐标设置
            #region 对右侧菜单栏和裁剪窗体的放大缩小设置相应比例
            PresentationSource presentationSource = PresentationSource.FromVisual(this);
            // M11 and M22 of the device transform are the horizontal and vertical DPI scale, e.g.
            // 1.25 at 120 DPI. Without a presentation source, X_Transform and Y_Transform keep
            // their previous values.
            if (presentationSource != null)
            {
                X_Transform = presentationSource.CompositionTarget.TransformToDevice.M11;
                Y_Transform = presentationSource.CompositionTarget.TransformToDevice.M22;
            }
           
            win_rightmenu.SetParentHeight(this.panel.ActualWidth, this.panel.ActualHeight);//右侧菜单居中显示
            win_rightmenu.Show();


            win_rightmenuRight.Height = this.panel.ActualHeight;
            win_rightmenuRight.Show();//启动右侧小窗体

            // Floating windows are placed by offsets from the main window's Left and Top. At
            // ActualWidth 1920 with a 300-wide draw window, H_OffSet is 1920 - 300 - 310 = 1310.
            // Both progress windows below use the same formula with win_draw2d.Width, so they sit
            // where the draw window does.
            win_draw2d.H_OffSet = this.ActualWidth - win_draw2d.Width - 310;
            win_draw2d.V_OffSet = 80;//初始化状态栏设置
            win_draw2d.SetLoction(this.Left,this.Top);

            win_title.SetLoction(this.Left, this.Top);

            // The background image bar sits left of centre: with ActualWidth 1920 and a bar width
            // of 200, H_OffSet = 960 - 200 - 150 = 610.
            win_showbackimgbar.H_OffSet = this.ActualWidth/2 - win_showbackimgbar.Width -150; ;
            win_showbackimgbar.V_OffSet = 80;
            win_showbackimgbar.SetLoction(this.Left, this.Top);


            win_progress_LoadModel.H_OffSet = this.ActualWidth - win_draw2d.Width - 310;
            win_progress_LoadModel.V_OffSet = 80;//初始化状态栏设置
            win_progress_LoadModel.SetLoction(this.Left, this.Top);

            win_progress_Load3D.H_OffSet = this.ActualWidth - win_draw2d.Width - 310;
            win_progress_Load3D.V_OffSet = 80;//初始化状态栏设置
            win_progress_Load3D.SetLoction(this.Left, this.Top);

            #endregion

            // Rendering starts only after every floating window above has been placed and shown.
            Scence_Set.Initializeed();//启动设置场景初始化，开启渲染
            // The update info window appears only if one was created earlier; CommandStart closes
            // it when a file is opened from the command line.
            if(updateinfoPart!=null)
            {
                updateinfoPart.Owner = this;
                updateinfoPart.Show();
            }
            //启动程序 设置漫游，平滑，边线是否开启
            this.obj_liulanfangshi.IsChecked = ConfigXML.ReadConfigXMLData("FuncID_WalkViewState") == "0";
            this.obj_MemoState.IsChecked = ConfigXML.ReadConfigXMLData("FuncID_MemoState") == "1";
            this.checkBuHuo.IsChecked = ConfigXML.ReadConfigXMLData("FuncID_SetSnapState") == "1"; ;
            this.checkMiaoBian.IsChecked = ConfigXML.ReadConfigXMLData("FuncID_WireState") == "1";
            this.opt_FileCodeWarn.IsChecked = ConfigXML.ReadConfigXMLData("FuncID_FileCodeWarn") == "1";
            this.opt_AIAutoCutNext.IsChecked = ConfigXML.ReadConfigXMLData("AiCheck_AuToNext").ToLower() == "true";
            
            // App_Style is 0 for the default black style and 1 for any other style.
            Panel_3D.App_Style = App._MainStyle.style_type == ChildForm.StyleType.默认黑色 ? 0 : 1;



            #region 增加程序双击或者分享过来信息打开

            
            // Element 0 of GetCommandLineArgs is the program itself, so a length above 1 means a
            // file was passed, for example by double-clicking a scene file. CommandStart reads
            // element 1.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                CommandStart(args.ToList());
            }
            #endregion
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Dispatches on the extension of pargs[1], compared case-insensitively. A .cxf file goes
        /// to OpenCXFFile, with IsDsg true only when ImportElement_Dsg is "1". A .cx3d file goes to
        /// OpenCX3DFile, after which _open_FileType is recorded as OFT_3D. Either way the update
        /// info window is closed first; any other extension does nothing.
        /// </summary>
        public void CommandStart(List<string> pargs)
        {
            string path = pargs[1];
            string extension = System.IO.Path.GetExtension(path);
            if (extension.ToLower() == ".cxf")
            {
                if (updateinfoPart != null)
                {
                    updateinfoPart.Close();
                }
                string YuanyouOrDsg = ConfigXML.ReadConfigXMLData("ImportElement_Dsg");
                bool IsDsg = false;
                if (YuanyouOrDsg == "1")
                {
                    IsDsg = true;
                }
                OpenCXFFile(path, IsDsg);
              
            }
            else if (extension.ToLower() == ".cx3d")
            {
                if (updateinfoPart != null)
                {
                    updateinfoPart.Close();
                }
                OpenCX3DFile(path);
                _open_FileType = OpenFileType.OFT_3D;
            }
        }
        #endregion
        #region 主窗口传输给控件的消息事件

        private void Uc_Toolbar_onClickGetHideList()
        {
            uc_Toolbar.Hide();
            // The hidden-object data returned by the 3D panel for setting_GetHideXmPos is shown in
            // a modal GetHideList dialog after the toolbar is hidden.
            GetHideList g3 = new GetHideList(this.Scence_Set.panel_3D.Send3DCommand(EnumClass.CommandSetting.setting_GetHideXmPos));
            g3.ShowDialog();
        }

        private void Uc_Toolbar_onClickGroupGui()
        {
            uc_Toolbar.Hide();
            Panel_3D.SendCommand_Str(EnumClass.CommandSetting.setting_SetGroupObjectModel, "ZGroup");

        }

        /// <summary>
        /// Packaging flow: prepare the temp folder, have the 3D side write all models into it,
        /// archive it, then start the upload on a background thread. If no tempDir.set appears
        /// after the export, the method returns before any archive is made.
        /// </summary>
        private void Uc_Toolbar_onClickUpdateUpLoad(string data)
        {
            UploadWin wordowtemplateUpload = new UploadWin();
            wordowtemplateUpload.data = data;
            wordowtemplateUpload.xo = this;
            string pathTemp = exePath + "tempDir";
            if (System.IO.Directory.Exists(pathTemp))
            {
                WPF3D.Helper.FileHelper.DeleteDir(pathTemp, false);
            }
            else
            {
                System.IO.Directory.CreateDirectory(pathTemp);

            }
            Panel_3D.SendCommand_Str(EnumClass.CommandSetting.setting_GetAllModelToTemp, pathTemp);
            if (!System.IO.File.Exists(pathTemp + "\\tempDir.set")) return;
            // The text of tempDir.set is handed to the upload window as str.
            wordowtemplateUpload.str = System.IO.File.ReadAllText(pathTemp + "\\tempDir.set");
            wordowtemplateUpload.savePath = exePath + "\\tempUploadZip.rar";
            // One client name gets a .zip built by ZipHelper, and every other client gets a .rar.
            // Any earlier archive at the target path is deleted first, so the File.Exists check
            // after compression passes only for a newly written archive.
            if (JallaNex.AppSettingUser.ClientName == "ZENRORO")
            {
                  wordowtemplateUpload.savePath = exePath + "\\tempUploadZip.zip";
            }
            if (System.IO.File.Exists(wordowtemplateUpload.savePath)) System.IO.File.Delete(wordowtemplateUpload.savePath);

            if (JallaNex.AppSettingUser.ClientName == "ZENRORO")
            {
                    ZipHelper.ZipFiles(pathTemp, wordowtemplateUpload.savePath, 8, "","");
            }
            else
            {
                RarHelper.CompressRar_Direct(pathTemp, wordowtemplateUpload.savePath, "");
            }
            if (File.Exists(wordowtemplateUpload.savePath))
            {
                wordowtemplateUpload.boxupload = new WinProgressBar();
                wordowtemplateUpload.boxupload.Show();
                // The upload runs on its own background thread so the UI stays responsive and the
                // thread does not keep the process alive. It is set to STA, the apartment WPF
                // requires for any window or control used on that thread.
                Thread thread = new Thread(new ThreadStart(wordowtemplateUpload.onUploadEvent));
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
            }
        }
   
        /// <summary>
        /// With ProductLibrary 1 the logo comes from the Logo folder, using the black-style file
        /// unless the white style is active, and is bound only if the file exists. Otherwise the
        /// first row of SelectLogo gives the title from column 1 and the logo bytes from column 2.
        /// Under the white style, when the table has more than 6 columns, the bytes come from
        /// column 6 instead. An empty table shows an error naming the missing table.
        /// </summary>
        private void ReSetTitleAndLogo()
        {
            if (JallaNex.AppSettingUser.ProductLibrary == 1)
            {
                 string whitePath = exePath + "\\Logo\\黑色_Logo.png";
                if (App._MainStyle.style_type == StyleType.白色)
                {
                    whitePath = exePath + "\\Logo\\白色_Logo.png";
                }
                if(File.Exists(whitePath))
                {
                    StyleHelper.Bind_Image(imgLogo, whitePath, true);
                }
            }
            else
            {
                DataTable dt = ChangeLogoServicers.SelectLogo();
                if (dt.Rows.Count > 0)
                {
                    this.Title = dt.Rows[0][1].ToString();
                    if (App._MainStyle.style_type == StyleType.白色 && dt.Columns.Count > 6)
                    {
                        byte[] bpic = dt.Rows[0][6] as byte[];
                        this.imgLogo.Source = WPF3D.Helper.FileHelper.ByteArrayToBitmapImage(bpic);
                    }
                    else
                    {
                        byte[] bpic = dt.Rows[0][2] as byte[];
                        this.imgLogo.Source = WPF3D.Helper.FileHelper.ByteArrayToBitmapImage(bpic);
                    }
                }
                else
                {
                    StyleHelper.ShowMessageBox_Error("PRODUCT.cdb 缺少表 TablePicLogo");
                }
            }
        }
        /// <summary>
        /// A null or empty path or title leaves the current logo or title as it is, so either can
        /// be updated on its own.
        /// </summary>
        public void Online_SetLogoAndTitle(string path,string title)
        {
            if (!string.IsNullOrEmpty(path))
            {
                StyleHelper.Bind_Image_URI(imgLogo, path);
            }
            if (!string.IsNullOrEmpty(title))
            {
                this.Title = title;
            }  
        }
        /// <summary>
        /// A drop on the 3D panel is forwarded to the web page window only while it is visible;
        /// otherwise the URL is ignored.
        /// </summary>
        private void Panel_3D_Onpanel3d_ClickPan3DDragDrop(string url)
        {

            if (showWebUrl.IsVisible)
            {
                showWebUrl.DropDownUrl(url);
            }

        }
        #region 弹出平面图对话框
        /// <summary>
        /// Only type 0 opens the page; other types do nothing. When GetDownLoadState returns true,
        /// an error is shown and nothing opens.
        /// </summary>
        public void ShowWebUrl(int type, bool autoSheJi,bool IsMark)
        {
            if (Scence_Set.GetDownLoadState())
            {
                StyleHelper.ShowMessageBox_Error("打开场景才可进行此操作");
                return;
            }
            if (type == 0)
            {
                // Room name and area are read by key from the 3D panel's gather-info string and go
                // into the page's query string.
                string strPosvar = Scence_Set.panel_3D.Send3DCommand(EnumClass.CommandSetting.setting_GetRunGatherInfo);
                string tempUrl= JallaNex.Helper.IniHelper.ReadIniData(WebSetting.exePath + "\\webbase.ini", "WebBase", "TempleUrl", "");
                string roomType=GetLineHelper.GetLineVar(strPosvar, "RoomName");
                string roomArea=GetLineHelper.GetLineVar(strPosvar, "RoomArea");
                string key = JallaNex.AppSettingUser.SerialCode;
                string client = JallaNex.AppSettingUser.ClientName;
                string param = string.Empty;
                // The Client parameter follows the client name. For one client name, the registry
                // client name is tested against several substrings in order; the first match wins,
                // with a fallback value when none matches. A second client name has its own value,
                // and every other client shares a general one.
                if (client == "ZENRORO")
                {
                    string strNameTemp = JallaNex.AppSettingUser.GetRegistry_ClientName();
                    if (strNameTemp.Contains("HOLIKEZZ"))
                    {
                        param = "holikezz";
                    }
                    else if (strNameTemp.Contains("HOLIKEJZ"))
                    {
                        param = "holikedp";
                    }
                    else if (strNameTemp.Contains("RALVAVIO2021"))
                    {
                        param = "ralvavio";
                    }
                    else if (strNameTemp.Contains("HOLIKEZHU"))
                    {
                        param = "holikezhu";
                    }
                    else
                    {
                        param = "zenroro";
                    }
                }
                else if (client == "PELNERIX")
                {
                    param = "pelnerix";
                }
                else
                {
                    param = "yigui";
                }
                // Only one page window is shown at a time: if the current one is visible, the
                // method returns before creating another.
                if (showWebUrl.IsVisible) return;
                showWebUrl = new ShowWebUrl();
                showWebUrl.Owner = this;
                MainWindow _this = this;
                bool is2d = _this.Scence_Set.OptIs2D;
                // Example query: Client=x&sf=KEY&RoomType=Bedroom&RoomArea=12, followed by the
                // scene type. In 2D, WebTypeId is forced to 1; in 3D it keeps the value
                // Web_Closed1 last saved.
                string tempstr = $"Client={param}&sf={key}&RoomType={roomType}&RoomArea={roomArea}";
                if (is2d)
                {
                    tempstr += "&SceneType=2d";
                    WebTypeId = 1;
                }
                else
                {
                    tempstr += "&SceneType=3d";
                }
                if (is2d)
                {
                    tempstr += "&SceneType=2d";
                    WebTypeId = 1;
                }
                else
                {
                    tempstr += "&SceneType=3d";
                }

                // MyType and LastURL pass in the type and URL saved by Web_Closed1, so a marked
                // window reopens where it was left. The sample-apply box is enabled only in 3D and
                // starts checked according to autoSheJi.
                showWebUrl.OptIs2D = _this.Scence_Set.OptIs2D;
                showWebUrl.IsMark = IsMark;
                showWebUrl.MyType = WebTypeId;
                showWebUrl.LastURL = WebTypeURL;
                showWebUrl.UrlParam = tempstr;
                showWebUrl.checkTaoYang.IsEnabled = !is2d;
                showWebUrl.checkTaoYang.IsChecked = autoSheJi;
                showWebUrl.Owner = this;
                showWebUrl.Closed += Web_Closed1;
                showWebUrl.Show();
                _this.Focus();
            }
        }
        /// <summary>
        /// Runs when the page window closes. A marked window's type id and last URL are saved for
        /// the next ShowWebUrl. Nothing else happens unless IsDialogResult is set. In that case
        /// TempType 0 opens or applies the downloaded plan text, and TempType 1 downloads models
        /// from, or opens, the chosen file.
        /// </summary>
        private void Web_Closed1(object sender, EventArgs e)
        {
            MainWindow _this = this;

            ShowWebUrl web = sender as ShowWebUrl;
            if (web.IsMark)
            {
                WebTypeId = web.WebTypeId;
                WebTypeURL = web.LastURL;
            }
            web.MyIE.Dispose();
            web.Close();
            if (web.IsDialogResult)
            {
                if (web.TempType == 0)
                {
                    visPanel2d = web.visPanel2d;
                    string str = readFileStr(web.CfdPathUrl);
                    // Each "file=地面" entry counts as one ground. More than one means a multi-room
                    // plan, which is refused when a sample is being applied (IsCheck).
                    int count = Regex.Matches(str,"file=地面").Count;
                    if(count>1&&web.IsCheck)
                    {
                        CXMessageBox cx = new CXMessageBox(BoxType.Warrning,"检测到下载方案为多房间场景，多房间不可以套样");
                        cx.ShowDialog();
                        return;
                    }
                    // Only the text after the first "|||" is sent, so "head|||body" gives "body";
                    // without the marker the whole text is used. The command joins the file path
                    // and that text with "!".
                    int idindex = str.IndexOf("|||");
                    string str2 = idindex > -1 ? str.Remove(0, idindex + 3) : str;
                    string sendContent = "AppMethod=0&cx3dfilepath=" + web.CfdPathUrl + "!" + str2;
                    if (web.IsCheck)
                    {
                        // DoEvents processes pending Windows Forms messages before the apply
                        // command is sent.
                        System.Windows.Forms.Application.DoEvents();
                        GarraVia.Panel_3D.SendCommand_Str(EnumClass.CommandSetting.setting_CXFOpenAndPURR, sendContent);
                    }
                    else
                    {
                        #region 判断场景中是否存在有地面和墙体的点
                        // When the scene already holds walls or ground points, the user is asked
                        // before the scene is replaced.
                        if (_this.Scence_Set.m_sence.New_TestHaveWallOrGround())
                        {
                            CXMessageBox cx = new CXMessageBox(BoxType.Ask, "即将清空当前场景，是否继续？");
                            cx.ShowDialog();
                                // Only an explicit Yes continues and clears the scene.
                                if (cx.DialogResult != true) return;
                        }
                        #endregion
                        // The plan text is opened directly and the view style is then switched;
                        // visPanel2d is reset to false only when OpenCFDF_From_String returns 0.
                        int openResult=_this._server.OpenCFDF_From_String(str, web.CfdPathUrl);
                        _this.SetStyleIs2DOr3D(false, false);
                        if (openResult == 0)
                        {
                            visPanel2d = false;
                        }
                    }
                }
                else if (web.TempType == 1)
                {
                    if (web.IsCheck)
                    {
                        // CfdPathUrl is kept so that Scence_Set_OnDownloadModelByXMLFile_CallBack
                        // can send the same file for analysis once the model download finishes.
                        // The download starts from the XML root element.
                        CfdPathUrl = web.CfdPathUrl;
                        XmlDocument xmldocCfd2 = new XmlDocument();
                        xmldocCfd2.Load(web.CfdPathUrl);
                        XmlElement floor = xmldocCfd2.DocumentElement;
                        _this.Scence_Set.DownloadModelByXMLFile(floor);
                    }
                    else
                    {
                        // The open prompt is queued on the dispatcher, so it runs after this
                        // Closed handler has returned.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (StyleHelper.ShowMessageBox_Ask("是否立即打开")) { 
                            Scence_Set.New_OpenFile(web.CfdPathUrl, true, OpenFileSetStyle); }
                        }));
                    }
                }
            }
        }
        /// <summary>
        /// 下载CDF文件完成后，通知3D端解析CFD文件
        /// </summary>
        private void Scence_Set_OnDownloadModelByXMLFile_CallBack()
        {
            // When CfdPathUrl is empty, no analysis command is sent.
            if (CfdPathUrl != "")
            {
                GarraVia.Panel_3D.SendCommand_Str(EnumClass.CommandSetting.setting_AnalysisCDF, CfdPathUrl);
            }
        }
        #endregion

        #region 2D区域通告的2D或3D
        private void ComeTo2D_Checked(object sender, RoutedEventArgs e)
        {
            HideShowModeButton(false);
        }

        private void ComeTo3D_Checked(object sender, RoutedEventArgs e)
        {
            HideShowModeButton(true);
        }
        #endregion
        #region 显示和关闭模型属性窗口
        public void ShowWin_Detail2D(bool show)
        {
            // Opens the 2D detail window with the current data from _server_2D;
            // Win_detail2d_DetailUpData writes edits back to the same service.
            win_detail2d.ShowThis(true,_server_2D.GetDetailsData());
        }
        private void Win_detail2d_DetailUpData(DetailsModel model)
        {
            _server_2D.UpDetailsData(model);
        }
        #endregion
        #region 点击Panel3d键盘操作使得所有来自WindowsFormsHost的无聊的东西全部隐藏
        private void Panel_3D_Onpanel3d_ClickPan3DKeyDown()
        {
            // Any key press on the 3D panel hides the hosted floating elements through
            // HiddenElementHost.
            HiddenElementHost();
        }
        #endregion
        #region 饰品放置
        /// <summary>
        /// Auto placement is refused in 2D. notetype 0, 2 and 3 send "2", 1 sends "1", and 4 sends
        /// "0" and marks a showroom request. Any other value sends nothing, so ShowAutoCreate
        /// receives an empty result and reports that no ornaments were found.
        /// </summary>
        private void Uc_Toolbar_onClickAutoCreate(int notetype)
        {
            if (TestIs2D()) return;
            string Strresult = "";
            bool IsShowroomTP = false;
            if (notetype == 0)
            {
                Strresult = Scence_Set.panel_3D.Send3DCommandWithParms(EnumClass.CommandSetting.setting_AutoCreateModel_Scene, "2");

            }
            else if (notetype == 1)
            {
                Strresult = Scence_Set.panel_3D.Send3DCommandWithParms(EnumClass.CommandSetting.setting_AutoCreateModel_Scene, "1");
            }
            else if (notetype == 3 || notetype == 2)
            {
                Strresult = Scence_Set.panel_3D.Send3DCommandWithParms(EnumClass.CommandSetting.setting_AutoCreateModel_Scene, "2");
            }
            else if (notetype == 4)
            {
                Strresult = Scence_Set.panel_3D.Send3DCommandWithParms(EnumClass.CommandSetting.setting_AutoCreateModel_Scene, "0");
                IsShowroomTP = true;
            }
            ShowAutoCreate(Strresult, IsShowroomTP);
        }
        private void ShowAutoCreate(string strResult, bool showroomTP = false)
        {

            // NotHaveEnterShowError is checked first, so it can stop the dialog even when
            // ornaments were found. An empty result shows an error instead of an empty dialog.
            if (NotHaveEnterShowError()) { return; }
            if (strResult == "")
            {
                CXMessageBox cx = new CXMessageBox(BoxType.Error, "未获取到饰品");
                cx.ShowDialog();
                return;
            }
            Popup.AutoCreate autoCreate = new Popup.AutoCreate(strResult, showroomTP);
            autoCreate.Owner = this;
            autoCreate.ShowDialog();
        }

        private void Button_Click_24(object sender, RoutedEventArgs e)
        {
            // Button_Click_24 requests showroom placement (notetype 4), while Button_Click_27 uses
            // notetype 2.
            Uc_Toolbar_onClickAutoCreate(4);
        }

        private void Button_Click_27(object sender, RoutedEventArgs e)
        {
            Uc_Toolbar_onClickAutoCreate(2);
        }

        #endregion
        /// <summary>
        /// Applies staged update files. Every running process named "update" (any case) is killed,
        /// with a 2-second pause after each to let it exit. Each file directly inside the update
        /// folder under exePath, without subfolders, is then copied over the same name in exePath
        /// and removed from the staging folder. Any exception is swallowed, so a failure can leave
        /// only some files copied.
        /// </summary>
        private void CheckUpdate()
        {
            try
            {
                foreach (Process pro in Process.GetProcesses())
                {
                    if (pro.ProcessName.ToLower() == "update")
                    {
                        pro.Kill();
                        System.Threading.Thread.Sleep(2000);
                    }
                }
                string path = exePath + "update";
                if (Directory.Exists(path))
                {

                    DirectoryInfo dr = new DirectoryInfo(path);
                    foreach (FileInfo fileinfo in dr.GetFiles())
                    {
                        string newPth = exePath + fileinfo.Name;
                        File.Copy(fileinfo.FullName, newPth, true);
                        if (File.Exists(fileinfo.FullName))
                        {
                            File.Delete(fileinfo.FullName);
                        }

                    }

                }

            }
            catch (Exception)
            {

            }
        }

        private string StrSendTempAuto { get; set; }
        #endregion
    }
}
