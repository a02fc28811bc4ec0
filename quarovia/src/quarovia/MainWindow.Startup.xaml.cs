/*
 * Builds and starts the main design window: the constructor reads app settings, then either checks
 * the locally registered serial code (local mode) or runs an online login and pulls rule strings
 * and rule files from the cloud (online mode). After that branch, both modes load the download
 * cache and parts settings, set the decoration site address, initialize the three operation
 * servers on the one shared Scence_Set, and subscribe every toolbar, panel and window event.
 * LocalDetection, RunUpdata and OutExe form the licence path, where a failed check launches the
 * updater or ends the process. Dropped model data is fetched on a background delegate and sent to
 * the 3D panel on the UI thread, but only if the fetch took no more than 10 seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Forms.Integration;
using NorvaLin;
using GarviMex.Operation3D;
using GarraVia;
using MainMenuInfo.Management;
using quarovia.MainMenuInfo;
using JallaNex;
using System.Windows.Forms;
using System.Diagnostics;
using BririVik;
using BRIRIVIK;
using static BririVik.RenderServices;
using JallaNex.EnumClass;
using quarovia.ChildForm;
using LorriVo;
using LorriVo._3DModel;
using System.Linq;
using quarovia.Popup;
using NorvaLin.Service_Business.Online_DZ_Product_Business;
using JallaNex.Helper;
using BRIRIVIK.Helper;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Windows.Controls;
using System.Security.Policy;
using System.Drawing;
using ReportDataModel;
using LorroTor;

namespace quarovia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region USB加密验证相关


        /// <summary>
        /// Steps run in a fixed order: ProductLibrary is set before the mode branch reads it, and
        /// InitializeComponent runs before any named XAML element is used. Any exception shows a
        /// message box and is rethrown, so the window is not constructed.
        /// </summary>
        public MainWindow()
        {
            try
            {
                // Both keys come from the app config; when the cloud URL is missing or empty,
                // WebSetting.WebInterUrl keeps its previous value.
                string mm = System.Configuration.ConfigurationSettings.AppSettings["ProductLibrary"];
                string _url = System.Configuration.ConfigurationSettings.AppSettings["Connec_CloudPlatform"];
                if (!string.IsNullOrEmpty(_url))
                {
                    WebSetting.WebInterUrl = _url;
                }
                // Only the exact value "inter" selects online mode (1). Any other value, including
                // a missing key (null), selects local mode (0).
                AppSettingUser.ProductLibrary = mm == "inter" ? 1 : 0;
                InitializeComponent();
                CheckUpdate();
                ReSetTitleAndLogo();

                // Local mode runs the licence check first. If that check ends the process, the
                // waiting form is never shown.
                if (AppSettingUser.ProductLibrary == 0)
                {
                    this.LocalDetection();
                    waittingForm = new WaittingForm();
                    waittingForm.Show();
                }
                else
                {
                    // The login dialog is modal, so construction waits here. The code right after
                    // reads WebSetting.LoginResultData, so that value must be filled by the time
                    // the dialog closes.
                    UserLogin frm = new UserLogin(0);
                    frm.ShowDialog();

                    IsVerPanEdit = true;

                    // The machine id is taken from ipconfig first and from the registry value
                    // "LocalSn" second. The login is reported only when one of them produced a
                    // value.
                    ComputerMac = MacAddressHelper.GetMacByIpConfig();
                    if (string.IsNullOrEmpty(ComputerMac))
                        ComputerMac = RegistryHelper.LocalSnGetByName("LocalSn");
                    if (!string.IsNullOrEmpty(ComputerMac))
                    {
                        RightMenuServices.SubmitCLogin(WebSetting.LoginResultData.Id, ComputerMac);
                    }
                    Online_SetLogoAndTitle(WebSetting.LoginResultData.CompanyLogo, WebSetting.LoginResultData.Compant3DName);
                    //同步免审规则
                    var list = RightMenuServices.GetDownDataList();
                    // Each entry in the download list is told apart by TypeText. Find keeps only
                    // the first match for each single-valued setting, and its DomContent string is
                    // stored in AppSettingUser.
                    if (list != null && list.Count > 0)
                    {
                        var modelbom = list.Find(x => x.TypeText == "BomSet");
                        if (modelbom != null)
                        {
                            AppSettingUser.BomSetString = modelbom.DomContent;
                        }

                        var AIFilter = list.Find(x => x.TypeText == "免审规则");
                        if (AIFilter != null)  //存在在线免审
                        {
                            AppSettingUser.AiCheckRule = AIFilter.DomContent;
                        }

                        var peij = list.Find(x => x.TypeText == "配件选项");
                        if (peij != null)
                        {
                            AppSettingUser.Online_PeiJian = peij.DomContent;
                        }

                        // One downloader instance is shared by all four DownLoadFile calls below.
                        SmartDownload downLoad = new SmartDownload();

                        //同步线性文件
                        var line = list.FindAll(x => x.TypeText == "线性文件");
                        if (line != null)
                        {
                            // The target folder sits under the program folder and is created if
                            // absent, so the download always has a place to write.
                            string path = exePath + @"\定制产品\linerule\";
                            if (!Directory.Exists(path))
                            {
                                //创建临时文件夹
                                Directory.CreateDirectory(path);
                            }
                            DownLoadFile(downLoad, path, line);
                        }
                        //同步边框组合
                        var kuangzuhe = list.FindAll(x => x.TypeText == "边框组合" || x.TypeText == "门扇排列");
                        if (kuangzuhe != null)
                        {
                            string path = exePath + @"\定制产品\柜门\";
                            if (!Directory.Exists(path))
                            {
                                //创建临时文件夹
                                Directory.CreateDirectory(path);
                            }
                            DownLoadFile(downLoad, path, kuangzuhe);
                        }

                        //拉手库
                        var lashou = list.FindAll(x => x.TypeText == "拉手位置");
                        if (kuangzuhe != null)
                        {
                            string path = exePath + @"\定制产品\拉手\";
                            if (!Directory.Exists(path))
                            {
                                //创建临时文件夹
                                Directory.CreateDirectory(path);
                            }
                            DownLoadFile(downLoad, path, lashou);
                        }

                        //现有配置
                        var InterVars = list.FindAll(x => x.TypeText == "InterVars" || x.TypeText == "imcs" || x.TypeText == "配件选项" || x.TypeText == "产品分类");
                        if (InterVars != null)
                        {
                            string path = exePath + @"\定制产品\";
                            if (!Directory.Exists(path))
                            {
                                //创建临时文件夹
                                Directory.CreateDirectory(path);
                            }
                            DownLoadFile(downLoad, path, InterVars);
                        }

                    }

                    //多门扇免审规则
                    var Doorsets = RightMenuServices.GetDoorSet_Online();
                    // Each door set becomes one key=value record joined by '&', and records are
                    // separated by '!'. For two sets the result is
                    // "DoorLinkName=A&...!DoorLinkName=B&...". An empty list leaves an empty
                    // string.
                    if (Doorsets != null)
                    {
                        string bbzz = "";
                        foreach (var item in Doorsets)
                        {
                            bbzz += $"DoorLinkName={item.DoorLinkName}&CoverType={item.CoverType}&DoorLinkNumber={item.DoorLinkNumber}&DoorThick={item.DoorThick}&DoorType={item.DoorType}&Offset={item.Offset}&PanelThick={item.PanelThick}&ThickType={item.ThickType}!";
                        }
                        // Every record is written with a trailing '!', so trimming the end removes
                        // only the last separator.
                        bbzz = bbzz.TrimEnd('!');
                        AppSettingUser.Online_DoorSet = bbzz;
                    }

                    //多板色板厚
                    var colorThinkList = RightMenuServices.DZ_ColorMatThcik();
                    if (colorThinkList != null)
                    {
                        string bbzz = "";
                        foreach (var item in colorThinkList)
                        {
                            // Each record holds four comma-separated fields (color, base material,
                            // thickness, include), and '!' separates records. Two items with
                            // thicknesses 18 and 25 give "...,18,...!...,25,...".
                            bbzz += $"{item.ColorText},{item.BaseMatText},{item.Thick},{item.InClude}!";
                        }
                        bbzz = bbzz.TrimEnd('!');
                        AppSettingUser.Online_ExcColorSet = bbzz;
                    }
                }

                // This runs in both local and online mode.
                Bind_UserCloudServer_ClientId();

                var SmartDownFile_Cache = JallaNex.ConfigXML.ReadConfigXMLData("Cache_SmartDownFile");
                // Caching is enabled only when the config value is exactly "1". The speed is
                // applied only when it parses as an integer; otherwise Down_Speed keeps its
                // current value.
                if (SmartDownFile_Cache == "1")
                {
                    LorroTor.SmartDownFile.Use_Cache = true;
                    var speed = JallaNex.ConfigXML.ReadConfigXMLData("Cache_SmartDownFile_Speed");
                    int speedInt = 0;
                    if (int.TryParse(speed, out speedInt))
                    {
                        LorroTor.SmartDownFile.Down_Speed = speedInt;
                    }
                }

                //加载配置xml
                LoadPartsUrlini();

                updateinfoPart = new UpdateInfoPart();

                // In both branches a configured DecorationWeb setting wins; only the fallback
                // address depends on whether the client name matches that one client.
                if (JallaNex.AppSettingUser.ClientName == "ZENRORO")
                {
                    WebSetting.DecorationWeb = System.Configuration.ConfigurationManager.AppSettings["DecorationWeb"] ?? "http://online.zenroro.example:93/";
                }
                else
                {
                    WebSetting.DecorationWeb = System.Configuration.ConfigurationManager.AppSettings["DecorationWeb"] ?? "http://203.0.113.41:94/";
                }

                // All three servers are initialized with the same Scence_Set instance, so they
                // work on shared scene state.
                _server.Initialize(Scence_Set);
                _server_2D.Initialize(Scence_Set);
                _server_3D.Initialize(Scence_Set);

                //准备就好了，再把3D加入Panel中，显示3D
                //3D当中加MouseDown事件，计算在2D中点到点，在3D中同步选中，WPF坐标转换数据[平面像素数据--P]转为[3D世界数据--W]
                panel.Children.Add(host);

                // When the system reports right-aligned menu drops, the private static cache
                // behind SystemParameters.MenuDropAlignment is set to false through reflection.
                // This makes the process's menus use left alignment without changing the system
                // setting.
                if (SystemParameters.MenuDropAlignment == true)
                {
                    typeof(SystemParameters).GetField("_menuDropAlignment",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .SetValue(null, false);
                }

                this.MouseDown += MainWindow_MouseDown;

                this.LocationChanged += MainWindow_LocationChanged;
                this.Deactivated += Window_Deactivated;
                this.Loaded += Window_Loaded;
                this.ContentRendered += Window_ContentRendered;
                this.FocusableChanged += Window_FocusableChanged;
                // The 74-pixel vertical offset matches the top offset ChangePanelLocal uses for
                // both right-hand menus.
                win_cut2dAnd3d.V_OffSet = 74;
                win_cut2dAnd3d.ComeTo2D.Click += ComeTo2D_Click;
                win_cut2dAnd3d.ComeTo3D.Click += ComeTo3D_Click;
                win_cut2dAnd3d.ComeToNk3D.Click += ComeToNk3D_Click;
                // Both callbacks are registered with the shared style object, so layout and style
                // changes re-run ChangePanelLocal and ChangePanelStyle.
                App._MainStyle.AddChangeFunc(ChangePanelLocal);
                App._MainStyle.AddChangeFunc(ChangePanelStyle);

                win_rightmenu.AppPtah = AppPtah;
                // The 3D panel's mouse, key, text and drag-drop events are routed to this window's
                // handlers; Ctrl key combinations arrive through Scence_Set.OnKeyCtrlDown.
                Scence_Set.panel_3D.Onpanel3d_ClickPan3DMouseUp += Panel_3D_Onpanel3d_ClickPan3DMouseUp;
                Scence_Set.panel_3D.Onpanel3d_ClickShowString += Panel_3D_Onpanel3d_ClickShowString;
                Scence_Set.panel_3D.Onpanel3d_ClickMouseMove += Panel_3D_Onpanel3d_ClickMouseMove;
                Scence_Set.panel_3D.Onpanel3d_ClickPan3DKeyDown += Panel_3D_Onpanel3d_ClickPan3DKeyDown;
                Scence_Set.OnKeyCtrlDown += Scence_Set_OnKeyCtrlDown;
                Scence_Set.panel_3D.Onpanel3d_ClickPan3DDragDrop += Panel_3D_Onpanel3d_ClickPan3DDragDrop;

                win_insertimg.OnGetInserImgPath += Win_insertimg_OnGetInserImgPath;
                win_showbackimgbar.opt_deletelinmotu.Click += Opt_deletelinmotu_Click;
                win_showbackimgbar.opt_hiddenshow.Click += Opt_hiddenshow_Click;
                win_showsavefile.OnEnterSelectPath += Win_showsavefile_OnEnterSelectPath;
                win_showsavefile.OnEnterSavePath += Win_showsavefile_OnEnterSavePath;
                Scence_Set.OnCtrlSaveFile += Scence_Set_OnBaoCun;
                Scence_Set.OnDownloadModelByXMLFile_CallBack += Scence_Set_OnDownloadModelByXMLFile_CallBack;
                win_detail2d.DetailUpData += Win_detail2d_DetailUpData;
                details.onbtnupdate += Detailxaml_onbtnupdate;
                win_3DObjectDetails.onbtnupdate += Detailxaml_onOutSidebtnupdate;
                uc_Toolbar.onClickDelete += Uc_Toolbar_onshanchu;
                uc_Toolbar.onClickInfo += Uc_Toolbar_onxiangqin;
                uc_Toolbar.onclickCopy += Uc_Toolbar_oncopy;
                uc_Toolbar.onclickHide += Uc_Toolbar_onhide;
                uc_Toolbar.onclickRevolve += Uc_Toolbar_onrevolve;
                uc_Toolbar.onclickAddAccessories += Uc_Toolbar_onAddAccessories;
                uc_Toolbar.onclickClearAccessories += Uc_Toolbar_onClearAccessories;
                uc_Toolbar.onclickBeamColumn += Uc_Toolbar_onBeamColumn;
                uc_Toolbar.onClickMaterial += Uc_Toolbar_onMaterial;
                uc_Toolbar.onClickOpenCloseDoor += Uc_Toolbar_onClickOpenCloseDoor;
                uc_Toolbar.onClickeditPanel += Uc_Toolbar_onClickeditPanel;
                uc_Toolbar.onClickswitchLamp += OnClickonClickswitchLamp;
                uc_Toolbar.onClicklighting += OnClicklighting;
                uc_Toolbar.onClickjingxiang += Uc_Toolbar_onClickjingxiang;
                uc_Toolbar.onClickzhinengsheji += Uc_Toolbar_onClickzhinengsheji;
                uc_Toolbar.onClicktihuan += Uc_Toolbar_onClicktihuan;
                uc_Toolbar.onClicksuspended += Uc_Toolbar_onClicksuspended;
                uc_Toolbar.onClickbrickLaying += Uc_Toolbar_onClickbrickLaying;
                uc_Toolbar.onClickeditPart += Uc_Toolbar_onClickeditPart;
                uc_Toolbar.onClickShareCab += Uc_Toolbar_onClickShareCab;
                uc_Toolbar.onClickShareHouse += Uc_Toolbar_onClickShareHouse;
                uc_Toolbar.onClickAutoCreate += Uc_Toolbar_onClickAutoCreate;
                uc_Toolbar.onClickUpdateUpLoad += Uc_Toolbar_onClickUpdateUpLoad;
                uc_Toolbar.onClickGroupGui += Uc_Toolbar_onClickGroupGui;
                uc_Toolbar.onClickGetHideList += Uc_Toolbar_onClickGetHideList;

                // These four menu buttons start disabled, with a tooltip saying they are used
                // inside the 3D view.
                win_rightmenuRight.btnDingZhi.IsEnabled = false; win_rightmenuRight.btnDingZhi.ToolTip = "请在三维内使用";
                win_rightmenuRight.btnShouCang.IsEnabled = false; win_rightmenuRight.btnShouCang.ToolTip = "请在三维内使用";
                win_rightmenu.radioShareMenuShare.IsEnabled = false; win_rightmenu.radioShareMenuShare.ToolTip = "请在三维内使用";
                win_rightmenu.opt_ZhengTiFenGe.IsEnabled = false; win_rightmenu.opt_ZhengTiFenGe.ToolTip = "请在三维内使用";

                this.StateChanged += MainWindow_StateChanged;
            }
            catch (Exception ex)
            {
                // The message is shown before the rethrow so that the failure is visible even if
                // the caller does not report it.
                System.Windows.MessageBox.Show(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Forwards the background-image bar's show/hide button to the scene.
        /// </summary>
        private void Opt_hiddenshow_Click(object sender, RoutedEventArgs e)
        {
            Scence_Set.m_sence.N_SetShowHiddenBackImg();
        }

        /// <summary>
        /// Does anything only in local mode. A missing serial code in the registry launches the
        /// updater and exits. Otherwise the user is verified, and the server result code in
        /// AppSettingUser.RetCode decides whether startup continues, ends, or switches to the
        /// updater.
        /// </summary>
        public void LocalDetection()
        {
            if (AppSettingUser.ProductLibrary == 0)
            {
                try
                {
                    string ruanjianhao = RegistryHelper.RegistryGetSerialCode();
                    if (!string.IsNullOrWhiteSpace(ruanjianhao))
                    {
                        bool checkbool = false;
                        // Any command-line argument containing "checkOk" as a substring sets the
                        // flag passed to VerifyTheUser.
                        List<string> list = Environment.GetCommandLineArgs().ToList();
                        foreach (var item in list)
                        {
                            if (item.Contains("checkOk"))
                            {
                                checkbool = true;
                                break;
                            }
                        }
                        //多账号记住密码2D地址分类重新设置
                        if (RegistryHelper.VerifyTheUser(checkbool) == false)
                        {
                            StyleHelper.ShowMessageBox_Error("软件号认证失败，请检查网络连接是否正常");
                            OutExe();
                        }
                        // Code "0" continues and loads the product filter type. Codes "1", "-1"
                        // and any unknown code show an error and exit. Code "3" clears both
                        // registry codes and runs the updater. Code "2" clears them and asks the
                        // user; if the user declines, the method carries on with RetCode not "0",
                        // so the auto-login below is skipped.
                        switch (AppSettingUser.RetCode)
                        {
                            case "0"://"软件号认证通过，软件将启动";
                                /**
                                 * 
                                 * 获取产品路由-根据产品路由加载2D达到分类不同2D地址
                                 * 
                                 * **/
                                     RegistryHelper.GetFilterType();
                                break;
                            case "1":
                                StyleHelper.ShowMessageBox_Error("软件号或验证码错误");
                                OutExe();
                                break;
                            case "2":
                                StyleHelper.ShowMessageBox_Error("软件号已停用");
                                RegistryHelper.RegeditSetValue("SerialCode");
                                RegistryHelper.RegeditSetValue("AuthorCode");

                                if (StyleHelper.ShowMessageBox_Ask("是否有新的软件号?"))
                                {
                                    RunUpdata();
                                }
                                break;
                            case "3":
                                CXMessageBox str_ = new CXMessageBox(BoxType.Error, "软件号已在另一台计算机注册,即将清空软件号和授权码，请重新登录");
                                str_.ShowDialog();
                                RegistryHelper.RegeditSetValue("SerialCode");
                                RegistryHelper.RegeditSetValue("AuthorCode");
                                RunUpdata(); break;
                            case "-1":
                                StyleHelper.ShowMessageBox_Error("账号不存在");
                                OutExe();
                                break;
                            default:
                                CXMessageBox str = new CXMessageBox(BoxType.Error, "软件认证失败");
                                str.ShowDialog();
                                OutExe();
                                break;
                        }
                        //软件更新提示(1.5.*)
                        int myVersion = 0;
                        // When the registry value is missing or not a number, myVersion stays 0.
                        // The warning then shows for any positive MinVersion, but startup still
                        // continues.
                        int.TryParse(RegistryHelper.RegistryGetByName("UPDATE"), out myVersion);
                        if (myVersion < AppSettingUser.MinVersion)
                        {
                            StyleHelper.ShowMessageBox_Error("为确保您得到最完善的设计体验，请安装最新版本。");
                        }
                        //根据授权码读取用户相关的维度信息
                        if (AppSettingUser.RetCode == "0")
                        {
                            // Auto-login runs only after a "0" result. The returned Data object is
                            // converted to text and deserialized as LoginData, which fills the
                            // same WebSetting.LoginResultData the online branch uses.
                            var result = RightMenuServices.AuToLogIn(Server_Base.Get_Sign_CloudWeb(), AppSettingUser.SerialCode, AppSettingUser.AuthorCode); //自动登录
                            if (result != null && result.Data != null)
                            {
                                WebSetting.LoginResultData = Newtonsoft.Json.JsonConvert.DeserializeObject<LoginData>(result.Data.ToString());
                            }
                        }
                    }
                    else
                    {
                        RunUpdata();
                    }

                }
                catch (Exception msg)
                {

                    // Any exception in the check is shown and then ends the process with exit code
                    // 0.
                    System.Windows.Forms.MessageBox.Show(msg.Message);
                    Environment.Exit(0);
                }

            }

        }

        /// <summary>
        /// 运行在线更新程序
        /// </summary>
        public void RunUpdata()
        {
            try
            {
                // If update.exe is not in the program folder, nothing happens and the caller
                // continues. If it exists, the updater is started with "/nocheck" and this process
                // exits; any exception also exits.
                string updataurl = exePath + "\\update.exe";
                if (File.Exists(updataurl))
                {
                    RegistryHelper.GetRegistrySoftPath();
                    var p = new Process
                    {
                        StartInfo =
                        {
                            FileName = updataurl,
                            Arguments = "/nocheck",
                            UseShellExecute = true
                        }
                    };
                    p.Start();
                    OutExe();
                }
            }
            catch (Exception)
            {

                this.OutExe();//直接关闭
            }
        }

        /// <summary>
        /// Ends the process with exit code 0 whatever the reason, so callers in the licence path
        /// never return to their remaining steps.
        /// </summary>
        public void OutExe()
        {
            //直接退出
            Environment.Exit(0);
            Process.GetCurrentProcess().Kill();
        }


        #endregion

        //2D软件路径
        public string exePath = WebSetting.exePath;
        /// <summary>
        /// Windows Forms host that the constructor adds to the WPF panel to show the 3D content.
        /// </summary>
        private readonly System.Windows.Forms.Integration.WindowsFormsHost host = new WindowsFormsHost();

        //2D与3D内容设置
        public readonly Scence_Set Scence_Set = new Scence_Set();
        public string ComputerMac = "";
        public OpenFileType _open_FileType = OpenFileType.PingBan;
        public string OrderCode = "";
        /// <summary>
        /// true=2d+3d，false=3D
        /// </summary>
        public bool ModeSwitch = true;
        //界面处理
        //操作区的方法集合
        public Server_Base _server = new Server_Base();
        public Server_2D _server_2D = new Server_2D();
        public Server_3D _server_3D = new Server_3D();

        //安装右侧操作区域
        public Win_RightMenu win_rightmenu = new Win_RightMenu();

        //显示面板
        public double X_Transform = 1;
        public double Y_Transform = 1;

        //在作品出售时，选择门板或橱柜调用门板型号调用橱柜
        public FloatPicture win_floatpic = new FloatPicture();
        //饰品选择
        public OrnamentPicture win_ornamentpic = new OrnamentPicture();

        //官网加载位置->WebTypeId=1、成品库、回货比货、覆柜侧柜、发单
        public int WebTypeId = 1;
        public string WebTypeURL = "";
        private string CfdPathUrl = "";

        //是否加载2D 界面
        public bool visPanel2d = true;

        //显示（比色、任务、申请退款）
        public ShowWebUrl showWebUrl = new ShowWebUrl();

        //接单任务渲染质量1低2中3高(普通版=1)
        public int mjyGrade = 1;
        //渲染亮度 亮度低1中等2亮度高3背景1背景2背景3(重庆是2)
        public int mjyLiang = 2;
        //渲染色温1高2中3低(重庆是1)
        public int mjyHue = 1;
        //渲染分辨率 长宽800600 1280720 18001600 59401683
        public int mjyWidth = 800;
        public int mjyHeight = 600;
        //渲染比例[逼真](普通版 为13:5)
        public int mjyScale = 1;
        public int mjyPicSpec = 1;

        /// <summary>
        /// Holds the details of the current custom job.
        /// </summary>
        public Job mJobInfo = new Job();//某次订制任务的所有信息

        public bool Ask_SCDD = true;

        //客户端任务平台提交
        private readonly DoubleAnimation KeFuAnimation = new DoubleAnimation();

        public string ZenroroCRMMessage = "";

        /// <summary>
        /// Open parameter popups keyed by string; ChangePanelLocal closes them all through
        /// Close_All_PanelParam before moving panels.
        /// </summary>
        public Dictionary<string, Win_PanelParam> AllPop = new Dictionary<string, Win_PanelParam>();

        /// <summary>
        /// Clears the same two registry values that licence codes "2" and "3" clear, forcing a new
        /// serial and authorization entry.
        /// </summary>
        public void ClearRuanJianHao()
        {
            RegistryHelper.RegeditSetValue("SerialCode");
            RegistryHelper.RegeditSetValue("AuthorCode");
        }


        #region 3D工具条

        #region 右键菜单事件




        #endregion

        /// <summary>
        /// The style type is ignored; any style change simply refreshes the title and logo.
        /// </summary>
        public void ChangePanelStyle(StyleType tp)
        {
            ReSetTitleAndLogo();
        }

        /// <summary>
        /// Re-lays out floating panels for a left or right layout, using the current main window
        /// size from the shared style. The left layout places the minimap at width minus its own
        /// width minus 5; for a 1200-wide window and a 200-wide minimap, x = 995, y = 80.
        /// </summary>
        public void ChangePanelLocal(LocalType localTP)
        {
            Close_All_PanelParam();

            MainWindowSize win_localInfo = App._MainStyle._mainwindSize;
            Win_MainWindow_Model win_gridInfo = App._MainStyle._mainwindow_Model;
            // In the left layout the two menus stack from x = 0, with win_rightmenu placed just
            // right of win_rightmenuRight. The details window sits 5 pixels from the right edge
            // and 30 pixels above the bottom, and the grid columns are set to 42 and 50.
            if (LocalType.左 == localTP)
            {

                windows_smallmap.Set_HV_Offset(win_localInfo.Width - windows_smallmap.Width - 5, 80);

                win_rightmenuRight.Set_HV_Offset(0, 74);
                win_rightmenu.Set_HV_Offset(win_rightmenuRight.Width, 74);

                win_3DObjectDetails.Set_HV_Offset(win_localInfo.Width - win_3DObjectDetails.Width - 5, win_localInfo.Height - win_3DObjectDetails.Height - 30);

                win_gridInfo.Win_MainGrid_Width = new GridLength(42);
                win_gridInfo.Win_MainGrid_LittleBtn_Width = new GridLength(50);
            }
            else
            {
                // The mirrored layout puts the minimap at x = 0 and packs both menus against the
                // right edge. Grid column widths are not changed in this branch.
                windows_smallmap.Set_HV_Offset(0, 80);

                win_rightmenuRight.Set_HV_Offset(win_localInfo.Width - win_rightmenuRight.Width, 74);
                win_rightmenu.Set_HV_Offset(win_localInfo.Width - win_rightmenuRight.Width - win_rightmenu.Width, 74);
                win_3DObjectDetails.Set_HV_Offset(0, win_localInfo.Height - win_3DObjectDetails.Height - 30);
            }
        }



        #endregion

        #region win设置

        /// <summary>
        /// Ctrl+U, in either case, triggers the toolbar's one-click update, but only while the
        /// toolbar is visible.
        /// </summary>
        private void Scence_Set_OnKeyCtrlDown(string key1)
        {
            if (key1.ToLower() == "u")
            {
                if (uc_Toolbar.Visibility == System.Windows.Visibility.Visible)
                {
                    uc_Toolbar.OneClickUpdateGui();
                }
            }
        }

        /// <summary>
        /// Copies the window state into the scene so the scene can read it.
        /// </summary>
        private void MainWindow_StateChanged(object sender, EventArgs e)
        {
            Scence_Set.Main_WindowState = WindowState;
        }
        #endregion

        #region 自定义事件

        /// <summary>
        /// 处理拖拽到操作区的内容
        /// </summary>
        private void OptPanel_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Dropped text is routed by content: text with "http" but no "ModelType" goes to the
            // 3D drag-drop handler, and text with "ModelType" is parsed as a JSON command. Null,
            // empty or other text is ignored.
            string Str = (string)e.Data.GetData(System.Windows.DataFormats.StringFormat);
            if (Str != null && Str != "" && Str.Contains("http") && !Str.Contains("ModelType"))
            {
                Panel_3D_Onpanel3d_ClickPan3DDragDrop(Str);
            }
            else if (Str != null && Str != "" && Str.Contains("ModelType"))
            {
                CommandTo3DModel modelInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<CommandTo3DModel>(Str);
                // TypeId 4 fetches product data on a background delegate, so the UI thread is not
                // blocked during the network call.
                if (modelInfo.TypeId == 4)
                {
                    new Action(() =>
                    {
                        DateTime startTime = DateTime.Now;
                        DZ_Products dzPro = Newtonsoft.Json.JsonConvert.DeserializeObject<DZ_Products>(modelInfo.N_Data);
                        CommandTo3DModel res = new DZ_Online_Drop().SendInterProduct(dzPro);
                        if (res != null)
                        {
                            // The command is sent on the UI thread only if the fetch took 10
                            // seconds or less. A fetch of 12 seconds is discarded and an error is
                            // shown, and so is a null result.
                            Dispatcher.Invoke(new Action(() =>
                            {
                                if ((DateTime.Now - startTime).TotalSeconds <= 10)
                                {
                                    Panel_3D.SendCommand_Str(res.CommandId, res.CommandInfo);
                                    SetFocus(Panel_3D.HCxD3dWND);
                                }
                                else
                                {
                                    ShowErr("网络环境较差，拖拽下载文件失败，请稍后重试");
                                }
                            }));
                        }
                        else
                        {
                            Dispatcher.Invoke(new Action(() =>
                            {
                                ShowErr("网络环境较差，拖拽下载文件失败，请稍后重试");
                            }));
                        }
                    }).BeginInvoke(null, null);
                }
                else if (modelInfo.TypeId == 9)
                {
                    Send_BiaoZhunMoKuai(modelInfo.CommandInfo);
                }
                else
                {
                    Panel_3D.SendCommand_Str(modelInfo.CommandId, modelInfo.CommandInfo);
                    SetFocus(Panel_3D.HCxD3dWND);
                }
            }
        }


        /// <param name="CommandInfo">标准模块的结果值</param>
        /// <param name="isreplace">是否是替换模式</param>
        public void Send_BiaoZhunMoKuai(string CommandInfo, bool isreplace = false)
        {
            // An empty CommandInfo does nothing. Otherwise the module data is fetched in the
            // background and sent on the UI thread, with the same 10-second limit as the drop
            // path.
            if (!string.IsNullOrEmpty(CommandInfo))
            {
                new Action(() =>
                {
                    DateTime startTime = DateTime.Now;
                    //获取标准模块的基础数据信息
                    string sendStr = new DZ_Online_Drop().SendInterProduct(CommandInfo);

                    Dispatcher.Invoke(new Action(() =>
                    {
                        // An empty fetch result is dropped without a message, unlike a late one,
                        // which shows an error.
                        if (!string.IsNullOrEmpty(sendStr))
                        {
                            if ((DateTime.Now - startTime).TotalSeconds <= 10)
                            {
                                // isreplace chooses the cabinet-replace command instead of the
                                // standard-module insert; both carry the same fetched string.
                                if (isreplace)
                                {
                                    Panel_3D.SendCommand_Str(CommandSetting.SomeCabinetReplace, sendStr);
                                }
                                else
                                {
                                    Panel_3D.SendCommand_Str(CommandSetting.BiaoZhunMoKuai, sendStr);
                                }
                                SetFocus(Panel_3D.HCxD3dWND);
                            }
                            else
                            {
                                ShowErr("网络环境较差，拖拽下载文件失败，请稍后重试");
                            }
                        }
                    }));
                }).BeginInvoke(null, null);
            }
        }

        public void ShowErr(string mes)
        {
            // The counter is read before it is incremented, so a message shows only when its old
            // value is a multiple of 5. Starting from 0, calls one and six show and calls two to
            // five stay silent.
            if (this.Time++ % 5 == 0)
            {
                StyleHelper.ShowMessageBox_Error(mes);
            }
        }

        #endregion

    }
}
