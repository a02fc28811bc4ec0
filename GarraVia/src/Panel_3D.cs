/*
 * Hosts a native 3D view inside a WinForms Panel, sends it numbered text commands and turns its
 * text replies into .NET events. Initialize3D stores the panel and scene and hooks the panel's
 * mouse and drag events, so it must run before FirstOpen3D or Open3D, which read optPanel.
 * FirstOpen3D creates the native view on the panel's handle, stores it in the static HCxD3dWND and
 * pushes a batch of startup settings. Most senders do nothing while HCxD3dWND is zero, so commands
 * issued before creation are dropped, not queued. Each mouse move polls the library into a shared
 * buffer and routes the reply by its "command" value to the progress, camera, message or generic
 * move events. A separate path packs strings into WM_COPYDATA messages for a window handle.
 */
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using JallaNex;
using EnumClass = JallaNex.EnumClass;
using JallaNex.Helper;
using LorriVo;
using BRIRIVIK.Helper;
using ScenseBase;

namespace GarraVia
{
    /// <summary>
    /// Per-instance state covers the panel, scene, reply buffer and events, but the native view
    /// handle and the command senders are static, so every instance drives the same single 3D view.
    /// </summary>
    public class Panel_3D
    {

        #region 依赖全局应用程序运行路径

        /// <summary>
        /// 全局 应用程序运行路径
        /// </summary>
        private static readonly string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        /// <summary>
        /// 全局 应用程序运行模版 0正常
        /// </summary>
        public static int App_Style = 0;
        #endregion

        #region WINAPI导入函数
        /// <summary>
        /// Win32 SetFocus; gives keyboard focus to the window hWnd.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// Overload taking an int handle, used by SendCopyData(int, string) and SendCopydata;
        /// passing COPYDATASTRUCT by ref gives the receiver a pointer to it, which WM_COPYDATA
        /// requires.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(int hwnd, int msg, int wParam, ref COPYDATASTRUCT IParam);

        /// <summary>
        /// Overload taking an IntPtr handle, used when the handle has been parsed from text.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hwnd, int msg, int wParam, ref COPYDATASTRUCT IParam);
        #endregion

        #region 三维DLL导入函数

        /// <summary>
        /// 创建三维界面函数
        /// </summary>
        [DllImport("quarovia.dll", EntryPoint = "CreateD3dNew", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr CreateD3dNew(IntPtr hwnd, string CurrentDir, bool SoftDevice);

        /// <summary>
        /// The library writes into the passed StringBuilder, so its capacity must be large enough
        /// before the call.
        /// </summary>
        [DllImport("quarovia.dll", EntryPoint = "GetLocalSn")]
        public static extern bool GetLocalSn(StringBuilder code1);

        /// <summary>
        /// Called only through the New_Show3dScene passthrough in this file.
        /// </summary>
        [DllImport("quarovia.dll", EntryPoint = "Show3dScene")]
        public static extern bool Show3dScene(string data, int runtype, int vertype);

        /// <summary>
        /// 向3d动态库发送字符串
        /// </summary>
        [DllImport("quarovia.dll", EntryPoint = "MainCommand")]
        [HandleProcessCorruptedStateExceptions]
        public static extern bool SendCommand(int cmdID, string args);

        /// <summary>
        /// 向3d动态库发送数据
        /// </summary>
        [DllImport("quarovia.dll", EntryPoint = "MainCommand")]
        [HandleProcessCorruptedStateExceptions]
        public static extern bool SendCommand(int cmdID, StringBuilder args);
        /// <summary>
        /// 判断三维是否有加密库
        /// </summary>
        [DllImport("quarovia.dll", EntryPoint = "CheckCx3dKeySilent")]
        public static extern bool CheckCx3dKeySilent(int value);

        #endregion

        #region WIN32API
        /// <summary>
        /// Win32 message id for WM_COPYDATA, whose lParam points to a COPYDATASTRUCT.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;
        #endregion

        #region 核心方法

        /// <summary>
        /// 设置是否可用
        /// </summary>
        public void SetIsCanOption(bool iscan)
        {
            // Mouse-move replies set this to false while save or load progress arrives and back to
            // true when the save or load finishes.
            IsCanOption = iscan;
        }
        /// <summary>
        /// 三维应用程序窗口句柄
        /// </summary>
        public static IntPtr HCxD3dWND = IntPtr.Zero;

        /// <summary>
        /// Raised after each mouse up; the reply text is stored in strMouseReturnInfo before
        /// raising, because the delegate has no parameters.
        /// </summary>
        public event panel3d_Pan3DMouseUp Onpanel3d_ClickPan3DMouseUp;

        /// <summary>
        /// Raised with the Message field of a ShowString reply.
        /// </summary>
        public event panel3d_ShowString Onpanel3d_ClickShowString;

        /// <summary>
        /// Raised with the raw reply text for any mouse-move reply whose command matches no other
        /// branch.
        /// </summary>
        public event panel3d_MouseMove Onpanel3d_ClickMouseMove;

        /// <summary>
        /// Raised by OptPanel_PreviewKeyDown when Escape is pressed.
        /// </summary>
        public event panel3d_Pan3DKeyDown Onpanel3d_ClickPan3DKeyDown;

        public event panel3d_Pan3DDragDrop Onpanel3d_ClickPan3DDragDrop;

       /// <summary>
       /// 是否可用
       /// </summary>
        public bool IsCanOption = true;

        /// <summary>
        /// Holds the reply to command 5001 from the latest mouse up, for handlers of the
        /// parameterless mouse-up event to read.
        /// </summary>
        public string strMouseReturnInfo = "";

        #region 初始化三维Panel容器控件以及Scence容器

        /// <summary>
        /// Only stores references and subscribes handlers; the native view is created later in
        /// FirstOpen3D, and the mouse handlers poll it from then on.
        /// </summary>
        internal void Initialize3D(Panel panel3D,Scene sence)
        {
            m_sence = sence;
            //设置绘图容器
            optPanel = panel3D;
            // Drag events fire on the panel only while AllowDrop is true.
            optPanel.AllowDrop = true;

            optPanel.MouseMove += OptPanel_MouseMove;
            optPanel.MouseDown += OptPanel_MouseDown;
            optPanel.MouseUp += OptPanel_MouseUp;

            // DragOver accepts every effect, while DragEnter does nothing.
            optPanel.DragOver += OptPanel_DragOver;
            optPanel.DragEnter += OptPanel_DragEnter;
        }

        private void OptPanel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Escape is handled; other keys are ignored.
            if (e.KeyCode==Keys.Escape)
            {
                Onpanel3d_ClickPan3DKeyDown();
            }
        }

        /// <summary>
        /// Direct passthrough with no handle check or exception handling.
        /// </summary>
        public bool New_Show3dScene(string data, int runtype, int vertype)
        {
            return Show3dScene(data, runtype, vertype);
        }
        #endregion

        #region 三维鼠标事件
        #region 鼠标放开
        /// <summary>
        /// 鼠标放开事件
        /// </summary>
        private void OptPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Reuses the shared buffer: it is cleared so no earlier reply is kept, and its
            // capacity bounds how much the library can write.
            str.Clear();
            str.Capacity = 1000000;
            // Calls the raw import, not SendCommand_Ref, so no handle check or message box applies
            // here.
            SendCommand(5001, str);
            string s = str.ToString();
            strMouseReturnInfo = s;
            Onpanel3d_ClickPan3DMouseUp();
        }
        #endregion

        #region 鼠标按下
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        private void OptPanel_MouseDown(object sender, MouseEventArgs e)
        {

        }
        #endregion

        #region 三维Command
        /// <summary>
        /// Casts the enum to its numeric command id and delegates to the int overload.
        /// </summary>
        public static bool SendCommand_Str(EnumClass.CommandSetting command, string str)
        {
           
            return SendCommand_Str((int)command, str);
            
        }
        /// <summary>
        /// Returns false when no view exists yet or when the call throws; an exception is shown in
        /// a message box, not passed to the caller.
        /// </summary>
        public static bool SendCommand_Str(int command, string str)
        {
            bool b = false;
            try
            {
                if (HCxD3dWND != IntPtr.Zero)
                {
                        b = SendCommand(command, str);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return b;
        }
        /// <summary>
        /// Same guard and error handling as SendCommand_Str, but the library writes its reply into
        /// strbuild, so the caller must set its capacity first.
        /// </summary>
        public static bool SendCommand_Ref(EnumClass.CommandSetting command, StringBuilder strbuild)
        {
            bool b = false;
            try
            {
                if (Panel_3D.HCxD3dWND != IntPtr.Zero)
                {
                    b = SendCommand((int)command, strbuild);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("向三维发送数据失败，请重试" + ex.Message);
            }
            return b;
        }
        #endregion
        #region 鼠标移动事件
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        private void OptPanel_MouseMove(object sender, MouseEventArgs e)
        {
            //获取到鼠标移动时的坐标信息
            str.Clear();
            str.Capacity = 1000000;
            // Goes through SendCommand_Ref, so before the view exists the buffer stays empty and
            // the next check returns early.
            SendCommand_Ref(EnumClass.CommandSetting.GetMouseMove_Info, str);
            string s = str.ToString();
            if (s == "")
            {
                return;
            }
            // The reply is parsed with GetLineHelper.GetLineVar; its "command" field selects one
            // branch below.
            string action = GetLineHelper.GetLineVar(s, "command");
            #region 相机点
            if (action == "CameraPos")
            {
                string position = GetLineHelper.GetLineVar(s, "Position");
                string target = GetLineHelper.GetLineVar(s, "Target");
                string fov = GetLineHelper.GetLineVar(s, "FOV");
                string scaleInfo = GetLineHelper.GetLineVar(s, "ClipDis");
                // The camera is updated only when Position, Target and FOV are all present;
                // ClipDis is optional and defaults to 100.
                if (position != ""  && target != ""  && fov != "" )
                {
                    float cleardis = 100.0f;
                    if (scaleInfo != "")
                    {
                        cleardis = Convert.ToSingle(scaleInfo);
                    }
                    string[] positions = { "", "" };
                    string[] targets = { "", "" };
                    // Only the first two comma-separated parts of Position and Target are used,
                    // for example Position "1,2,3" gives 1 and 2. Fewer than two parts or
                    // non-numeric text makes Convert throw out of this handler.
                    positions = position.Split(',');
                    targets = target.Split(',');
                    float _fov = Convert.ToSingle(fov);
                    m_sence.New_SetShowSmallMapCamera(Convert.ToSingle(positions[0]), Convert.ToSingle(positions[1]), Convert.ToSingle(targets[0]), Convert.ToSingle(targets[1]), _fov, cleardis);
                }
            }
            #endregion

            #region 保存进度
            else if (action == "SaveProgress")
            {
                // Operations stay disabled from the first progress report until SaveFinished
                // re-enables them.
                SetIsCanOption(false);
                string percent = GetLineHelper.GetLineVar(s, "Percent");
                string title = GetLineHelper.GetLineVar(s, "Title");
                // Delegate BeginInvoke runs the handler on a thread pool thread and needs exactly
                // one subscriber; Percent must parse as an integer or Convert throws.
                this.OnProgressBar_Load3D_Next.BeginInvoke(Convert.ToInt32(percent), title, null, null);
            }
            #endregion

            #region 保存完成
            else if (action == "SaveFinished")
            {
                // The end event always receives 100 as its count.
                SetIsCanOption(true);
                string title = GetLineHelper.GetLineVar(s, "Title");
                this.OnProgressBar_Load3D_End.BeginInvoke(100, title, null, null);
            }
            #endregion

            #region 加载开始
            else if (action == "LoadStart")
            {
                string title = GetLineHelper.GetLineVar(s, "Title");
                // Records the local time as text when loading begins.
                kaishijiazai = System.DateTime.Now.ToString();
                // Lets pending window messages run before the first progress event is started.
                Application.DoEvents();
                // Starts the first-stage progress handler asynchronously, with a count of 100.
                this.OnProgressBar_Load3D_First.BeginInvoke(100, title, null, null);
            }
            #endregion

            #region 加载进度
            else if (action == "LoadProgress")
            {
                // Same pattern as SaveProgress: disable operations and report the percent
                // asynchronously.
                SetIsCanOption(false);
                string percent = GetLineHelper.GetLineVar(s, "Percent");
                string title = GetLineHelper.GetLineVar(s, "Title");
                this.OnProgressBar_Load3D_Next.BeginInvoke(Convert.ToInt32(percent), title, null, null);
            }
            #endregion

            #region 加载完成
            else if (action == "LoadFinished")
            {
                // Re-enables operations and reports completion with a fixed 100.
                SetIsCanOption(true);
                string title = GetLineHelper.GetLineVar(s, "Title");
                this.OnProgressBar_Load3D_End.BeginInvoke(100, title, null, null);
            }
            #endregion

            #region 字符串
            else if (action == "ShowString")
            {
                string message = GetLineHelper.GetLineVar(s, "Message");
                // Only the Message field reaches the handler, not the whole reply.
                Onpanel3d_ClickShowString(message);
            }
            #endregion

            #region 其他操作事件

            else
            {
                // Every other reply is passed on raw so subscribers can parse it themselves.
                Onpanel3d_ClickMouseMove(s);
            }
            #endregion
        }
        #endregion
        #endregion

        #region 发送拷贝数据

        /// <summary>
        /// 发送C++ Copydata消息截取
        /// </summary>
        /// <param name="WinHandle">窗口句柄</param>
        /// <param name="mess">发送字符串</param>
        public void SendCopyData(int WinHandle, string mess)
        {
            // Counts bytes in the system default ANSI code page, which matches the LPStr
            // marshaling of lpData; "abc" gives 3 bytes and cData 4 including the terminator.
            int lens = System.Text.Encoding.Default.GetBytes(mess).Length;//获得文件的字节流长度

            COPYDATASTRUCT Cds;
            Cds = new COPYDATASTRUCT();

            int i = 1;
            // dwData is always 1.
            Cds.dwData = (IntPtr)i;
            // cData counts the explicit '\0', so the receiver's byte count includes a terminator.
            Cds.lpData = mess + '\0'; 
            Cds.cData = (lens+1);
            // SendMessage is synchronous and returns once the target window has processed the
            // message.
            SendMessage(WinHandle, WM_COPYDATA, 0, ref Cds);
        }

        /// <summary>
        /// 发送数据当控件没有找到句柄时
        /// </summary>
        /// <param name="handleIdStr">句柄ＩＤ</param>
        /// <param name="mess">发送字符串</param>
        public static void SendCopyData(string handleIdStr, string mess)
        {
            long val;
            // A "0x" prefix selects base 16, otherwise base 10: "0x1A2B" and "6699" both give
            // 6699. An upper-case "0X" goes to the decimal branch and throws.
            if (handleIdStr.StartsWith("0x"))
            {
                val = Convert.ToInt64(handleIdStr, 16); //将十六进制的字符型转化为整型
            }
            else
            {
                val = Convert.ToInt64(handleIdStr, 10); //将十进制的字符型转化为整型
            }
            // On a 32-bit process, IntPtr(long) throws OverflowException for values outside the
            // int range.
            IntPtr del = new IntPtr(val);

            int lens = Encoding.Default.GetBytes(mess).Length; //获得文件的字节流长度

            COPYDATASTRUCT Cds;
            Cds = new COPYDATASTRUCT();

            int i = 1;
            Cds.dwData = (IntPtr)i;
            Cds.lpData = mess + '\0';
            Cds.cData = (lens + 1);
            SendMessage(del, WM_COPYDATA, 0, ref Cds);
        }
        #endregion

        #region 拖拽经过预处理事件
        /// <summary>
        /// 拖拽经过预处理事件
        /// </summary>
        private void OptPanel_DragEnter(object sender, DragEventArgs e)
        {
            
        }

        void OptPanel_DragOver(object sender, DragEventArgs e)
        {
            // Setting all effects lets the drag cursor show that a drop is allowed anywhere over
            // the panel.
            e.Effect = DragDropEffects.All;
        }

        #endregion

        #region 发送结构体消息
        /// <summary>
        /// 发送结构体消息
        /// </summary>
        /// <param name="id">结构体ID号</param>
        /// <param name="CommandData">结构体数据</param>
        public static void SendCopydata(int id, string CommandData)
        {
            try
            {
                CommandTo3DModel command = new CommandTo3DModel();
                int WM_COPYDATA = 0x004A;

                // '&' separates the two fields of strData, so it is replaced in the payload: id 7
                // with "a&b" gives "CommandId=7&CommandData=a!b".
                CommandData = CommandData.Replace("&", "!");

                // The handle is turned into an int through its decimal text; a value outside the
                // int range makes int.Parse throw.
                int WinHandle = int.Parse(HCxD3dWND.ToString());//窗口句柄

                string strData = "CommandId=" + id + "&CommandData=" + CommandData;

                int lens = System.Text.Encoding.Default.GetBytes(strData).Length;//获得文件的字节流长度

                COPYDATASTRUCT Cds;
                Cds = new COPYDATASTRUCT();

                int i = 1;
                Cds.dwData = (IntPtr)i;
                Cds.lpData = strData + '\0';
                Cds.cData = (lens + 1);
                Panel_3D.SendMessage(WinHandle, WM_COPYDATA, 0, ref Cds);
            }
            catch (Exception)
            {

                // Rethrows with the original stack, so callers see the failure unchanged.
                throw;
            }
        }
        #endregion

        #region 获取CXF文件数据
        public void SaveFile(string path)
        {
            if (Panel_3D.HCxD3dWND != IntPtr.Zero)
            {
                // The target path is passed as the argument of Save3DScenseAs.
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.Save3DScenseAs, path);
            }
        }

        /// <summary>
        /// Uses a fresh 650000-character buffer for the reply and returns "" while no view exists.
        /// </summary>
        public string Send3DCommand(EnumClass.CommandSetting command)
        {
            if (Panel_3D.HCxD3dWND != IntPtr.Zero)
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                str.Capacity = 650000;
                SendCommand_Ref(command, str);
                return str.ToString();
            }

            return "";
        }
        /// <summary>
        /// The buffer starts with parms, so the library reads its input from the same buffer it
        /// writes the reply to; capacity is raised after construction to leave room for the reply.
        /// </summary>
        public string Send3DCommandWithParms(EnumClass.CommandSetting command, string parms)
        {
            if (HCxD3dWND != IntPtr.Zero)
            {
                StringBuilder str = new StringBuilder();
                str = new StringBuilder(parms);
                str.Capacity = 650000;
                // Calls the raw import, so an exception here reaches the caller.
                SendCommand((int)command, str);
                return str.ToString();
            }

            return "";
        }

        /// <summary>
        /// Two-step read: command 5314 writes the data length as decimal text into the shared
        /// GetStrLength buffer, and command 5312 then fills a buffer sized from it. Any failure,
        /// including a non-numeric length, returns "".
        /// </summary>
        public string GetCxfData()
        {
            try
            {
                GetStrLength.Clear();
                SendCommand(5314, GetStrLength);
                if (GetStrLength.Length == 0)
                {
                    return "";
                }
                // One extra character leaves room for the terminator; a length of "1200" gives
                // capacity 1201.
                StringBuilder mes = new StringBuilder(Convert.ToInt32(GetStrLength.ToString()) + 1);
                SendCommand(5312, mes);
                return mes.ToString();
            }
            catch (Exception)
            {

                return "";
            }
            
        }
        #endregion

        /// <summary>
        /// 三维全局GetStrLength
        /// </summary>
        public static StringBuilder GetStrLength = new StringBuilder(10000);

        #region 第一次打开均需给三维发送的默认数据
        /// <summary>
        /// 首次打开加载3D
        /// </summary>
        public bool FirstOpen3D(int width, int height)
        {
            // The native view is created on the panel's window handle, so the handle must already
            // exist. Returns false if it does not or if a view already exists, so the startup
            // settings are sent only once.
            if (optPanel.IsHandleCreated == true)
            {
                if (Panel_3D.HCxD3dWND == IntPtr.Zero)
                {
                
                    optPanel.Width = width;
                    optPanel.Height = height;
                    // The view is created with the application directory and SoftDevice set to
                    // false; all commands below depend on this handle being non-zero.
                    Panel_3D.HCxD3dWND = CreateD3dNew(optPanel.Handle, AppPtah, false);
                    SendCommand_Str(EnumClass.CommandSetting.SetStyle, AppSettingUser.ProductLibrary.ToString());

                    // The permission result is sent as "1" or "0" for the merge-wall-components
                    // setting.
                    bool ShuJuJian = WebSetting.Test_UserPermission("智能审核", "205200");
                    SendCommand_Str(EnumClass.CommandSetting.Show_Merge_Wall_Components, ShuJuJian?"1":"0");
                    SendCommand_Str(EnumClass.CommandSetting.SetConfigCommandString, AppSettingUser.BomSetString);
                    SendCommand_Str(EnumClass.CommandSetting.Set_WireState, "1");
                    SendCommand_Str(EnumClass.CommandSetting.SetIsShowDis, "0");
                    // One client name also gets Set_WallPosSight2d set to "3".
                    if (AppSettingUser.ClientName == "ZENRORO")
                    {
                        SendCommand_Str(EnumClass.CommandSetting.Set_WallPosSight2d, "3");
                    }
                    SendCommand_Str(EnumClass.CommandSetting.SetConfigCheckSetting, AppSettingUser.AiCheckRule);
                    #region 从三维配置文件中获取
                    // Takes the name of the last [section] in quarovia.ini. For example, a file
                    // with sections [A] then [B] gives "B". The file must exist and contain '['
                    // and ']', or this throws, and by then the handle is already stored.
                    string str = System.IO.File.ReadAllText(AppPtah + "\\quarovia.ini", Encoding.Default);
                    int indexStart = str.LastIndexOf("[");
                    int indexEnd = str.LastIndexOf("]");
                    string appName_Style = str.Substring(indexStart + 1, indexEnd - indexStart - 1);
                    string Is_3dMode = JallaNex.Helper.IniHelper.ReadIniData(AppPtah + "\\quarovia.ini", appName_Style, "DefaultMode", "");
                    // A DefaultMode containing the first keyword gives mode 0 and one containing
                    // the second gives mode 1. Anything else, including an empty value, writes a
                    // default text into the ini and uses mode 0. That default contains the first
                    // keyword, so later starts take the first branch.
                    if (Is_3dMode.Contains("效果"))
                    {
                        SendCommand_Str(EnumClass.CommandSetting.Set_EffectMode, "0");
                    }
                    else if (Is_3dMode.Contains("下单"))
                    {
                        SendCommand_Str(EnumClass.CommandSetting.Set_EffectMode, "1");
                    }
                    else
                    {
                        JallaNex.Helper.IniHelper.WritePrivateProfileString(appName_Style, "DefaultMode", "默认效果模式", AppPtah + "\\quarovia.ini");
                        SendCommand_Str(EnumClass.CommandSetting.Set_EffectMode, "0");
                    }

                    SendCommand_Str(EnumClass.CommandSetting.SetClientName, AppSettingUser.ClientName_Original);

                    // Each of these sends "1" or "0" depending on a config key.
                    FirstSendCommand("FuncID_MemoState", EnumClass.CommandSetting.SetShowMemoState);
                    FirstSendCommand("FuncID_WalkViewState", EnumClass.CommandSetting.Set_WalkViewState);
                    FirstSendCommand("FuncID_SetSnapState", EnumClass.CommandSetting.SetSnapState);
                    // Set_WireState was already set to "1" above and is sent again here with the
                    // value from config.
                    FirstSendCommand("FuncID_WireState", EnumClass.CommandSetting.Set_WireState);
                    FirstSendCommand("FuncID_FileCodeWarn", EnumClass.CommandSetting.IsClickOptWarn);
                    #endregion

                    SendCommand_Str(EnumClass.CommandSetting.SetPowerType, AppSettingUser.PowerType.ToString());
                    #region 在线
                    // The three online rule strings are sent only when ProductLibrary is 1.
                    if (AppSettingUser.ProductLibrary == 1)
                    {
                        SendCommand_Str(EnumClass.CommandSetting.OnlineSetDoorRule, AppSettingUser.Online_DoorSet);
                        SendCommand_Str(EnumClass.CommandSetting.OnlineSetPeiJianRule, AppSettingUser.Online_PeiJian);
                        SendCommand_Str(EnumClass.CommandSetting.OnlineExcColorSet, AppSettingUser.Online_ExcColorSet);                       
                    }
                    #endregion
                    // Sends the static App_Style as the model type; it is the last startup
                    // setting.
                    SendCommand_Str(EnumClass.CommandSetting.SetModelType, Panel_3D.App_Style.ToString());
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 首次打开发送3D指令
        /// </summary>
        /// <param name="key">配置XML的key</param>
        /// <param name="command">功能号</param>
        public void FirstSendCommand(string key,EnumClass.CommandSetting command)
        {
            // Only the exact text "1" sends "1"; any other value, including an empty one, sends
            // "0".
            if (ConfigXML.ReadConfigXMLData(key) == "1")
            {
                SendCommand_Str(command, "1");
            }
            else
            {
                SendCommand_Str(command, "0");
            }
        }
        #endregion
        /// <summary>
        /// 加载文件
        /// </summary>
        /// <param name="datastring">文件数据</param>
        public void Open3D(string datastring)
        {
            // Does nothing until both the panel handle and the native view exist; after the data
            // it sends LoadFile_IsOk with "1".
            if (optPanel.IsHandleCreated == true)
            {
                if (Panel_3D.HCxD3dWND != IntPtr.Zero)
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.LoadD3dFile,datastring);
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.LoadFile_IsOk, "1");
                }
            }
        }

        /// <summary>
        /// 设置路径静态变量
        /// </summary>
        /// <param name="path"></param>
        public void SetCxfPath(string path)
        {
            if (Panel_3D.HCxD3dWND != IntPtr.Zero)
            {
                // Sends the path as the SetTempCxfFile argument once the view exists.
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.SetTempCxfFile, path);
            }

        }

        /// <summary>
        /// 保存文件
        /// </summary>
        public void Save3DFile()
        {
            if (Panel_3D.HCxD3dWND != IntPtr.Zero)
            {
                // Save3dFile takes no argument, so an empty string is sent.
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.Save3dFile, "");
            }
        }
        /// <summary>
        /// 清场
        /// </summary>
        public void ClearScene(string dt)
        {
            if (Panel_3D.HCxD3dWND != IntPtr.Zero)
            {
                // Passes dt through unchanged as the ResetSceense argument.
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.ResetSceense, dt);
            }

        }

        /// <summary>
        /// 设定视角类型方法
        /// </summary>
        public void SetBorwType(bool isnew)
        {
            if (Panel_3D.HCxD3dWND != IntPtr.Zero)
            {
                // Maps true to "1" and false to "0" for the walk view state.
                if (isnew)
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.Set_WalkViewState, "1");
                }
                else
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.Set_WalkViewState, "0");
                }
            }
        }

        /// <summary>
        /// 重新加载场景数据
        /// </summary>
        public void ReLoadData()
        {
            if (Panel_3D.HCxD3dWND != IntPtr.Zero)
            {
                // Always sends "1" as the refresh argument.
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.ResetSceense_Refresh, "1");
            }

        }
        #endregion
        /// <summary>
        /// 全局FloorID_Command
        /// </summary>
        private static int FuncID_FloorID = (int)EnumClass.CommandSetting.SetFloorId;
        /// <summary>
        /// 设置楼层编号
        /// 移动楼层编号
        /// </summary>
        /// <param name="info">楼层 : 编号</param>
        /// <param name="moveType">选择模式</param>
        public static void Send_FloorId(string info, string moveType)
        {
            // info has the form "action*argument"; for example "设置房间*3" sends "3" with SetFloorId.
            // Text without '*' makes tmpInfo[1] throw, and actions that match no branch are
            // ignored.
            if (string.IsNullOrWhiteSpace(info))
            {
                return;
            }
            string[] tmpInfo = info.Split('*');
            string str = tmpInfo[1];

            if (tmpInfo[0] == "移动相机点")
            {
                if (Panel_3D.HCxD3dWND != IntPtr.Zero)
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.ReLocationCamera, str);
                }
            }
            else if (tmpInfo[0] == "移动目标点")
            {
                if (Panel_3D.HCxD3dWND != IntPtr.Zero)
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.ChangelTargetStand, str);
                }
            }
            else if (tmpInfo[0] == "设置房间")
            {
                if (Panel_3D.HCxD3dWND != IntPtr.Zero)
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.SetFloorId, str);
                }
                
            }
        }

        /// <summary>
        /// Forwards the door-open text unchanged with SaveOpenDoorInfo once the view exists.
        /// </summary>
        public void SetDoorSD(string value)
        {
            if (Panel_3D.HCxD3dWND != IntPtr.Zero)
            {
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.SaveOpenDoorInfo, value);
            }
        
        }

        /// <summary>
        /// 设置抽屉数据
        /// </summary>
        /// <param name="value"></param>
        public void SetDrawerSD(string value)
        {
            // Forwards the drawer text unchanged with SaveOpenDrawerInfo once the view exists.
            if (Panel_3D.HCxD3dWND != IntPtr.Zero)
            {
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.SaveOpenDrawerInfo, value);
            }
        }

        #region 事件

        /// <summary>
        /// 显示三维打开进度
        /// </summary>
        public event ProgressBar_Load3D OnProgressBar_Load3D_First;
        /// <summary>
        /// 显示三维打开下一个进度
        /// </summary>
        public event ProgressBar_Load3D OnProgressBar_Load3D_Next;

        /// <summary>
        /// 显示三维打开结束
        /// </summary>
        public event ProgressBar_Load3D OnProgressBar_Load3D_End;


        /// <summary>
        /// 不过时，但放弃使用
        /// </summary>
        [Obsolete("放弃使用", true)]
        public System.Windows.Forms.Integration.ElementHost elementHost = new System.Windows.Forms.Integration.ElementHost() { AutoSize = true, BackColorTransparent = true };

        /// <summary>
        /// 进度条委托
        /// </summary>
        /// <param name="count">百分比进度</param>
        /// <param name="BiaoTi">标题</param>
        public delegate void ProgressBar_Load3D(int count, string BiaoTi);

        /// <summary>
        /// Has no parameters; the matching reply is read from strMouseReturnInfo.
        /// </summary>
        public delegate void panel3d_Pan3DMouseUp();

        public delegate void panel3d_ShowString(string info);

        public delegate void panel3d_MouseMove(string commandstr);

        public delegate void panel3d_Pan3DKeyDown();

        public delegate void panel3d_Pan3DDragDrop(string url);

        #endregion


        #region 结构体定义

        /// <summary>
        /// The field order matches the Win32 layout: dwData, then the byte count, then the data
        /// pointer. lpData is marshaled as an ANSI string, so cData must be its ANSI byte count.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        #endregion


        /// <summary>
        /// One buffer shared by the mouse-move and mouse-up handlers; each clears it before polling
        /// the library.
        /// </summary>
        private StringBuilder str = new StringBuilder(1000000);
        public Panel optPanel;
        public Scene m_sence;
        public Scence_Set scence_Set;

        public string kaishijiazai = "";

        public string duqushuju_kaishi = "";

        public string duqushuju_jiesu = "";

        public string xianshishiti_kaishi = "";

        public string xianshishiti_jiesu = "";

        public string jiazaijieshu = "";
        /// <summary>
        /// 如果三维重新加载CXF，则为真
        /// </summary>
        public bool IsOpenFile = false;
        public bool IsOpen3D = false;


    }

    /// <summary>
    /// A user control holding a single ProgressBar.
    /// </summary>
    public class ProgressBarControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar2;

        public ProgressBarControl()
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is static on Control, so this turns off cross-thread
            // checks for every control in the process, not just this one.
            CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Disposes the designer component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code: places the progress bar and sets the control size.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(3, 32);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(441, 51);
            this.progressBar2.TabIndex = 1;
            // 
            // ProgressBarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar2);
            this.Name = "ProgressBarControl";
            this.Size = new System.Drawing.Size(437, 116);
            this.ResumeLayout(false);

        }
    }

    #region 向客户端发送命令
    /// <summary>
    /// 客户端二维向客户端发送命令
    /// </summary>

    public enum Command2D 
    {
        /// <summary>
        /// 创建墙体
        /// </summary>
        Create_Wall=1,
        /// <summary>
        /// 创建地面
        /// </summary>
        Create_Ground,
        /// <summary>
        /// 创建房间
        /// </summary>
        Create_Room,
        /// <summary>
        /// 创建吊顶
        /// </summary>
        Create_DiaoDing,
        /// <summary>
        /// 创建孔
        /// </summary>
        Create_Hole,
        /// <summary>
        /// 创建圆吊顶
        /// </summary>
        Create_YuanDing,
        /// <summary>
        /// 创建圆孔
        /// </summary>
        Create_YuanHole,
        /// <summary>
        /// 创建展示线
        /// </summary>
        Create_ZSLine,
        /// <summary>
        /// 创建标注
        /// </summary>
        Create_BiaoZhu,
        /// <summary>
        /// 创建地台
        /// </summary>
        Create_DiTai,
        /// <summary>
        /// 自动创建展示线
        /// </summary>
        Auto_ZSLine=20,
        /// <summary>
        /// 自动创建吊顶
        /// </summary>
        Auto_DiaoDing,
        /// <summary>
        /// 自动创建标注
        /// </summary>
        Auto_BiaoZhu,
        /// <summary>
        /// 贴图时创建底部浮球
        /// </summary>
        Auto_CreateGround,
        /// <summary>
        /// 自动插入背景
        /// </summary>
        Auto_InsertBack,
        /// <summary>
        /// 创建单墙
        /// </summary>
        Create_AloneWall,
        /// <summary>
        /// 清除所有标注
        /// </summary>
        Clear_BiaoZhu,

    }
    #endregion

    #region 拖放控件命令
    /// <summary>
    /// 拖放控件命令
    /// </summary>
    public enum Drop_Command : int
    {
        /// <summary>
        /// Numbering starts at 1 and each following member adds one, so Drop_None is 11 and
        /// Drop_YiXingKaiKou is 17.
        /// </summary>
        Drop_DanKaiMen = 1,
        Drop_ShuangKaiMen,
        Drop_TuiLaMen,
        Drop_ZiMuMen,
        Drop_KaiKou,
        Drop_PinKaiChuang,
        Drop_WaiPiaoChuang,
        Drop_LuoDiChuang,
        Drop_JuXingYangTai,
        Drop_HuXingYangTai,
        Drop_None,
        Drop_Liang,
        Drop_FangZhu,
        Drop_YuanZhu,
        Drop_YuanHuChuang,
        Drop_YuanHuMen,
        Drop_YiXingKaiKou
    };
    #endregion

    /// <summary>
    /// 物件的操作命令
    /// </summary>
    public enum Obj_Command : int
    {
        /// <summary>
        /// 删除物件
        /// </summary>
        Delete = 1,
       
    };
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum FileType : int
    {
        /// <summary>
        /// 户型文件类型
        /// </summary>
        model_File = 0,
        /// <summary>
        /// 在线户型返回格式
        /// </summary>
        model_Online_File = 3,
        /// <summary>
        /// 组合文件
        /// </summary>
        ComposeGroup_File = 1,
        /// <summary>
        /// 贴图组合文件
        /// </summary>
        ComposeGroup_TieTu_File = 2,
       
    };

   
}
