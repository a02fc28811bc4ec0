/*
 * Drives a render-settings dialog that previews the output size and camera parameters in a 3D
 * panel, then submits a cloud render job. Most control events turn UI values into string commands
 * passed to Panel_3D.SendCommand_Str, such as "Width=…&Height=…" or a single camera value.
 * SubmitData validates the form on the UI thread, copies the control values it needs, then runs
 * login, job assembly and the OnThisClose callback on a thread-pool thread. Small integer caches
 * hold the last camera values so slider drags only send a command when the rounded value changes.
 * Showing and hiding go through ShowHiddenThis, which uses IsShow to skip repeated calls.
 */
using JallaNex;
using EnumClass = JallaNex.EnumClass;
using JallaNex.Helper;
using BririVik;
using BRIRIVIK.Helper;
using GarraVia;
using quarovia.Popup;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WPF3D.Helper;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// RenderSetting.xaml 的交互逻辑
    /// </summary>
    public partial class RenderSetting : Window
    {
        /// <summary>
        /// Main window, used for the progress bar calls and for hiding its range display in
        /// ReSetShowContext.
        /// </summary>
        public MainWindow OwnerWindows;
        public bool IsOpenExe = false;//判断是否已经启动过EXE
        public int RenderChoice = 0;//渲染选择  0手动选择  1快速渲染    
        /// <summary>
        /// Set by SubmitData just before the job is built: 1 when radPic is checked, otherwise 2.
        /// </summary>
        public int RenderType = 0;  //渲染类型 1图片 2全景
        /// <summary>
        /// Changed only by radPic1_Checked after the window has loaded, giving 1 to 3 from
        /// radGrade1..3.
        /// </summary>
        public int RenderGrade = 1;  //档次
        public bool IsClose = false;  //是否关闭
        /// <summary>
        /// Created again on each submit, inside the background action, and handed to OnThisClose
        /// subscribers.
        /// </summary>
        public BririVik.RenderServices.Job JobInfo;  //作业信息
        public double LightType = 1; //亮度信息
        /// <summary>
        /// Kept in step with the five sun radio buttons; its default "-15" is the value of the
        /// second one.
        /// </summary>
        public string SunAngle = "-15"; //亮部信息
        /// <summary>
        /// Copied into textPName each time the window is shown, and that text becomes the job name.
        /// </summary>
        public string fileName = "";//产品名称
        public int textWidth = 0;//宽度
        public int textHeight = 0;//高度
        /// <summary>
        /// While false, showing the window writes the default dark and bright values 2 and 2.5;
        /// hiding sets it true, so later shows keep whatever the user entered.
        /// </summary>
        public bool RemobeDarkAndBright = false;//自动获取暗色数值和亮度数值
        public string SerialCode;
        /// <summary>
        /// Current visibility as tracked by ShowHiddenThis, so repeated calls with the same flag do
        /// nothing.
        /// </summary>
        public bool IsShow = false;
        /// <summary>
        /// Set from the chosen preset width: 800 gives 1, 1024 or 1200 gives 2, anything above 1200
        /// gives 3; other widths leave it unchanged.
        /// </summary>
        private int SizeGrade;
        /// <summary>
        /// Last camera cutoff, height and view-angle values sent to the panel; -1 makes the first
        /// call to each setter always send.
        /// </summary>
        private int XJCJ_Val = -1;
        private int XJGD_Val = -1;
        private int XJSJ_Val = -1;
        /// <summary>
        /// Hides panelTuoBi when the configured client name contains a particular marker string.
        /// </summary>
        public RenderSetting(MainWindow main)
        {
            this.OwnerWindows = main;
            InitializeComponent();
            if (JallaNex.AppSettingUser.ClientName.Contains("ZENRORO"))
            {
                this.panelTuoBi.Visibility = Visibility.Collapsed;
            }
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
         
        }

        /// <summary>
        /// Raised once per successful login, with the built command string and the job.
        /// </summary>
        public delegate void ThisClose(string commanddata, RenderServices.Job jb);

        public event ThisClose OnThisClose;
        /// <summary>
        /// Carries error text from the login checks and from exceptions thrown inside the
        /// background action.
        /// </summary>
        public event ShowErrMessage OnShowErrMessage;
        public delegate void ShowErrMessage(string err);


        /// <summary>
        /// 显示隐藏当前窗体
        /// </summary>
        /// <param name="isshow"></param>
        public void ShowHiddenThis(bool isshow)
        {
            // Only a real change of state runs the show or hide steps.
            if (isshow != IsShow)
            {
                IsShow = isshow;
                if (isshow)
                {
                 
                    this.Show();
                  
                    if (RemobeDarkAndBright == false)
                        
                    {
                        Obj_Duck.Text = "2";
                        Obj_Bright.Text = "2.5";
                    }
                    textPName.Text = this.fileName;
                    checkView.IsChecked = true;
                    // Sends the slider's cutoff again with reset forced, because ReSetShowContext
                    // sends 100 without updating XJCJ_Val, so the cache cannot be trusted here.
                    SetXJCJValue(obj_xjcj_val.Value, true);
                }
                else
                {

                    // Marking this true here means that after the first hide, the next show no
                    // longer overwrites the dark and bright boxes with 2 and 2.5.
                    RemobeDarkAndBright = true;//关闭窗口重新设置暗部和亮部数值
                    checkView.IsChecked = false;
                    
                    this.Hide();
                }
            }
        }

        /// <summary>
        /// Cancel path: restores the camera cutoff and range display before hiding, the same
        /// cleanup the submit callback does.
        /// </summary>
        private void Button_click(object sender, RoutedEventArgs e)
        {
            ReSetShowContext();
            ShowHiddenThis(false);
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {          
            SubmitData();
        }  
        /// <summary>
        /// 提交云渲染数据
        /// </summary>
        public void SubmitData()
        {
            try
            {
                // Every check before ShowHiddenThis(false) returns with the window still open, so
                // the user can correct the input.
                if (textPicWidth.Text.Trim() == "")
                {
                    CXMessageBox cx = new CXMessageBox(BoxType.Warrning, "宽度不能为空");
                    cx.ShowDialog();
                    return;
                }

                // A non-numeric width makes int.Parse throw, which the outer catch reports in a
                // message box.
                if (int.Parse(textPicWidth.Text) < 100 || int.Parse(textPicWidth.Text) > 5000)
                {
                    CXMessageBox cx = new CXMessageBox(BoxType.Warrning, "宽度限制100-5000之间");
                    cx.ShowDialog();
                    return;
                }

                string clientName = "zenroro";

                #region 亮度
                // Maps the luminance combo index to a multiplier: index 0 gives 3/5 = 0.6 and
                // index 2 gives 5/5 = 1.0. The checkRender box below overrides it with 2.5.
                double Lightness = (ComLuminance.SelectedIndex + 3) / (5.0);
           
                if (checkRender.IsChecked == true)
                { //打开就是选择的亮光
                    Lightness = 2.5; 
                }
                #endregion

                if (this.radPic.IsChecked == true)
                {
                    this.RenderType = 1;
                }
                else
                {
                    this.RenderType = 2;
                }

                // 登录用户名和密码
                string strUserName = RegistryHelper.RegistryGetSerialCode();
                string strPassWord = "111111";

                // An empty serial code from the registry stops the submit before anything is
                // uploaded.
                if (strUserName == "")
                {
                    ZdfFlatUI.ZMessageBox.Show("注册表中没有用户信息！", ZdfFlatUI.EnumPromptType.Error);
                    return;
                }

                // Both values must pass StyleHelper.Test_TextBox as doubles; the parsed numbers
                // become the job's darkMult and brightMult.
                Test_Val<double> res1 = StyleHelper.Test_TextBox<double>(Obj_Duck, "请正确输入暗部数值");
                if (!res1.success)
                {
                    return;
                }
                Test_Val<double> res2 = StyleHelper.Test_TextBox<double>(Obj_Bright, "请正确输入亮部数值");
                if (!res2.success)
                {
                    return;
                }
                // Height gets no range check; a non-numeric height also throws into the outer
                // catch.
                int Width = int.Parse(textPicWidth.Text.ToString().Trim());
                int Height = int.Parse(textPicHeight.Text.ToString().Trim());
                //进度条开始长度
                ShowHiddenThis(false);
              
                // Starts the progress bar at 5. Every failure path after this point ends it with
                // 100 and "上传失败".
                OwnerWindows.Panel_3D_OnProgressBar_Load3D_Next(5, "上传渲染文件中");

                // WPF controls may only be read on their own thread, so these values are copied
                // out here before the action runs on a thread-pool thread.
                string PName = textPName.Text.Trim();
                bool? checkall = checkAll.IsChecked;
                bool? radpanorama = radPanorama.IsChecked;



                string sharOpen = opt_zengqiang.IsChecked == true ? "1" : "0";


                // Everything in this lambda runs off the UI thread, so OnThisClose,
                // OnShowErrMessage and the progress calls are all made from a background thread.
                Action action = () =>
                {
                    JobInfo = new RenderServices.Job();
                    JobInfo.ClientName = clientName;
                  
                    JobInfo.CostType = 2;
                    JobInfo.JobName = PName;
                    JobInfo.RenderType = RenderType;
                    JobInfo.RenderGrade = RenderGrade;
                    JobInfo.ImageWidth = Width;
                    JobInfo.ImageHeight = Height;

                    JobInfo.darkMult = res1.retDT;
                    JobInfo.brightMult = res2.retDT;

                    JobInfo.LightNess = float.Parse(Lightness.ToString());
                    JobInfo.SampleRoom = "";
                    JobInfo.SunAngle = SunAngle;
                    JobInfo.Sharpen = sharOpen;

                    // LoginCheck result codes handled here: 2 success, 0 unknown user, 1 wrong
                    // password, -1 service error. Any other value ends the progress with no
                    // message.
                    int retLoginValue = RenderServices.LoginCheck(strUserName, strPassWord);
                    if (retLoginValue == 2)
                    {
                        #region 登录成功
                        string userId = "";//用户token
                        // When no mobile client id is configured, the user id comes from
                        // GetCloudUserInfo; otherwise the configured id is used directly.
                        if (string.IsNullOrEmpty(AppSettingUser.CloudServer_ClientId))
                        {
                            //原有渠道
                            LorriVo._3DModel.Cloud_UserModel cuser = RenderServices.GetCloudUserInfo(strUserName, AppSettingUser.ClientName);
                            // A null user or a non-empty ErrMessage aborts: the message is shown
                            // and the progress bar is ended.
                            if (cuser == null || !string.IsNullOrEmpty(cuser.ErrMessage))
                            {
                                System.Windows.Forms.MessageBox.Show(cuser?.ErrMessage);
                                this.OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                                return;
                            }
                            userId = cuser.UserID;
                        }
                        else
                        {
                            //手机端渠道
                            userId = AppSettingUser.CloudServer_ClientId;
                        }
                        JobInfo.CostValue = 0;
                        // Convert.ToInt32 throws on a non-numeric id; the callback's catch reports
                        // it and ends the progress.
                        JobInfo.UserId = Convert.ToInt32(userId);
                        //开始拼接渲染路径
                        //1.拼接目录
                        string File3dPath = WebSetting.exePath + "\\\\cloud\\\\tempcloud.cx3d";
                        string cxmtPath = WebSetting.exePath + "\\cloud";
                        // Makes sure the cloud folder exists; the tempcloud path under it is then
                        // passed to FileHelper.DeleteDir before the command is built.
                        if (!Directory.Exists(cxmtPath))
                        {
                            Directory.CreateDirectory(cxmtPath);
                        }
                        string cxmtFilePath = cxmtPath + "\\tempcloud";

                        FileHelper.DeleteDir(cxmtFilePath, true);

                        // Example result for render-all and panorama:
                        // "Cx3dFile=<path>&CopyMat=1&RenderAll=1&RenderType=2".
                        string commandData = "Cx3dFile=" + File3dPath;
                        //要求复制材质
                        commandData += "&CopyMat=1";
                        if (checkall == true)
                        {
                            commandData += "&RenderAll=1";
                        }
                        else
                        {
                            commandData += "&RenderAll=0";
                        }

                        // Only panorama adds a RenderType parameter; image jobs leave it out of
                        // the command.
                        if (radpanorama == true)
                        {
                            commandData += "&RenderType=2";
                        }

                        // Hands the command and job to subscribers, which run on this background
                        // thread.
                        OnThisClose?.Invoke(commandData, JobInfo);
                    }
                    else
                    {
                        #region 登录不成功

                        if (retLoginValue == 0)
                        {
                            OnShowErrMessage?.Invoke("渲染登录验证提示信息  用户不存在！");
                        }
                        else if (retLoginValue == 1)
                        {
                            OnShowErrMessage?.Invoke("密码错误！");
                        }
                        else if (retLoginValue == -1)
                        {
                            OnShowErrMessage?.Invoke("服务访问出错！");
                        }
                        // Every failed login code ends the progress bar, including codes that have
                        // no message.
                        this.OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");

                        return;



                        #endregion
                    }

                    #endregion
                };
                // BeginInvoke runs the action on a thread-pool thread and returns at once. The
                // callback runs after the action ends, including after its early returns, so
                // ReSetShowContext follows every login outcome; an exception from the action is
                // reported and ends the progress bar.
                action.BeginInvoke(new AsyncCallback(delegate (IAsyncResult ar)
                {
                    try
                    {
                        action.EndInvoke(ar);
                    }
                    catch (Exception ex)
                    {
                        OnShowErrMessage?.Invoke(ex.Message);
                        this.OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                    }
                    this.ReSetShowContext();
                }), null);

            }
            catch (Exception ex)
            {
                // Catches synchronous failures before the action starts, mainly the int.Parse
                // calls on width and height.
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }



        private void radPanorama_Checked(object sender, RoutedEventArgs e)
        {
           
            // Panorama forces the 2:1 ratio (radioScale3), disables the other ratios and checks
            // render-all.
            if ((sender as RadioButton).IsChecked == true)
            {
                radioScale1.IsChecked = false;
                radioScale2.IsChecked = false;
                radioScale4.IsChecked = false;
                radioScale3.IsChecked = true;
                radioScale1.IsEnabled = false;
                radioScale2.IsEnabled = false;
                radioScale4.IsEnabled = false;
                checkAll.IsChecked = true;
                RefreshTextCost();
            }
        }

        private void radPic_Checked(object sender, RoutedEventArgs e)
        {

            if ((sender as RadioButton).IsChecked == true)
            {
                // Checked can fire while the window is still being built, before checkAll exists;
                // this guard skips that case.
                if (checkAll != null)
                {
                    radioScale1.IsEnabled = true;
                    radioScale2.IsEnabled = true;
                    radioScale4.IsEnabled = true;
                    checkAll.IsChecked = false;
                    RefreshTextCost();
                }
            }
        }
      


        /// <summary>
        /// 移动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is valid only while the left button is down, so other buttons are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }


        /// <summary>
        /// 选择图片规格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Content != null)
            {
                // Preset buttons must have numeric Content; int.Parse throws otherwise. The
                // content also becomes the width text.
                int content = int.Parse(rb.Content.ToString());
                textPicWidth.Text = rb.Content.ToString();
                if (content == 800)
                {
                    SizeGrade = 1;
                }
                else if (content == 1024 || content == 1200)
                {
                    SizeGrade = 2;
                }
                else if (content > 1200)
                {
                    SizeGrade = 3;
                }
                else if (content == 3000 || content == 2000)
                {
                    SizeGrade = 3;
                }
                // Height comes from the checked ratio, rounded up. For width 1024: 4:3 gives 768,
                // 16:9 gives 576, 2:1 gives 512 and 1:1 gives 1024.
                if (radioScale1.IsChecked == true)
                {
                    textPicHeight.Text = Math.Ceiling(Convert.ToDouble(content * 0.75)).ToString();
                }
                else if (radioScale2.IsChecked == true)
                {
                    textPicHeight.Text = Math.Ceiling(Convert.ToDouble(content * 0.5625)).ToString();
                }
                else if (radioScale3.IsChecked == true)
                {
                    textPicHeight.Text = Math.Ceiling(Convert.ToDouble(content * 0.5)).ToString();
                }
                else if (radioScale4.IsChecked == true)
                {
                    textPicHeight.Text = content.ToString();
                }

                RefreshTextCost();
            }

        }

        private void radPic1_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // Skips Checked events raised while the window loads, so RenderGrade keeps its default
            // until the user picks a grade.
            if (this.IsLoaded)
            {
                if (rb.Name == "radGrade1")
                {
                    this.RenderGrade = 1;
                }
                else if (rb.Name == "radGrade2")
                {
                    this.RenderGrade = 2;
                }
                else if (rb.Name == "radGrade3")
                {
                    this.RenderGrade = 3;
                }

                RefreshTextCost();
            }

        }

        private void radioScale1_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Content != null)
            {
                int content;
                // Ratio changes with a non-numeric width do nothing.
                if (!int.TryParse(textPicWidth.Text, out content))
                {
                    return;
                }
                if (radioScale1.IsChecked == true)
                {
                    textPicHeight.Text = Math.Ceiling(Convert.ToDouble(content * 0.75)).ToString();
                }
                else if (radioScale2.IsChecked == true)
                {
                    textPicHeight.Text = Math.Ceiling(Convert.ToDouble(content * 0.5625)).ToString();
                }
                else if (radioScale3.IsChecked == true)
                {
                    textPicHeight.Text = Math.Ceiling(Convert.ToDouble(content * 0.5)).ToString();
                }
                else if (radioScale4.IsChecked == true)
                {
                    textPicHeight.Text = content.ToString();
                }
                // While the preview is on, the panel gets the new size; otherwise an empty payload
                // is sent.
                if (checkView.IsChecked == true)
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.RenderWidthHeight, "Width=" + textPicWidth.Text + "&Height=" + textPicHeight.Text);
                }
                else
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.RenderWidthHeight, "");
                }
            }

        }
       

        /// <summary>
        /// Only checking sends a size; unchecking is not handled here.
        /// </summary>
        private void checkView_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb != null)
            {
                if (cb.IsChecked == true)
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.RenderWidthHeight, "Width=" + textPicWidth.Text + "&Height=" + textPicHeight.Text);
                }
            }
        }

        private void textPicWidth_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejects any typed text that contains a non-digit, so the width box only takes digits
            // from the keyboard.
            Regex re = new Regex("[^0-9]+");
            e.Handled = re.IsMatch(e.Text);
        }

        private void textPicWidth_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                if (textPicWidth.Text.Trim() == "")
                {
                    return;
                }
                // Texts of 7 or more characters are ignored, which keeps the int.Parse below
                // within int range (at most 999999).
                if (textPicWidth.Text.Trim().Length >= 7)
                {
                    return;
                }

                int content = int.Parse(textPicWidth.Text);
                if (radioScale1.IsChecked == true)
                {
                    textPicHeight.Text = Math.Ceiling(Convert.ToDouble(content * 0.75)).ToString();
                }
                else if (radioScale2.IsChecked == true)
                {
                    textPicHeight.Text = Math.Ceiling(Convert.ToDouble(content * 0.5625)).ToString();
                }
                else if (radioScale3.IsChecked == true)
                {
                    textPicHeight.Text = Math.Ceiling(Convert.ToDouble(content * 0.5)).ToString();
                }
                else if (radioScale4.IsChecked == true)
                {
                    textPicHeight.Text = content.ToString();
                }

                if (checkView.IsChecked == true)
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.RenderWidthHeight, "Width=" + textPicWidth.Text + "&Height=" + textPicHeight.Text);
                }
                else
                {
                    Panel_3D.SendCommand_Str(EnumClass.CommandSetting.RenderWidthHeight, "");
                }
            }
        }
        #region 相机高度
        /// <summary>
        /// Sends RenderOpenCamera with an empty payload.
        /// </summary>
        private void checkRende1r_Checked(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(EnumClass.CommandSetting.RenderOpenCamera, "");
        }
        #endregion
        /// <summary>
        /// 刷新价格区域，此方法暂时废弃
        /// </summary>
        private void RefreshTextCost()
        {
        }





        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                string serialCode = "";
                // The serial code comes from app settings when ProductLibrary is 1, otherwise from
                // the registry.
                if (AppSettingUser.ProductLibrary == 1)
                {
                    serialCode = AppSettingUser.SerialCode;
                }
                else
                {
                    serialCode = RegistryHelper.RegistryGetSerialCode();
                }
                LorriVo._3DModel.Cloud_UserModel cuser = RenderServices.GetCloudUserInfo(serialCode, AppSettingUser.ClientName);
                // Opens the URL read from an app setting with "?id=" and the cloud user id
                // appended. Any failure, including a null user, is swallowed with no message.
                System.Diagnostics.Process.Start(System.Configuration.ConfigurationSettings.AppSettings["TuobiWeChatPay"] + "?id=" + cuser.UserID);
            }
            catch (Exception)
            {
            }
        }

        private void MoveTuoBi(object sender, RoutedEventArgs e)
        {
        }
        private void Obj_SunDT1_Checked(object sender, RoutedEventArgs e)
        {

            // Maps the five sun buttons to angles from -30 to 30 in steps of 15; only the first
            // checked one counts.
            if (Obj_SunDT1.IsChecked == true)
            {
                this.SunAngle = "-30";
            }
            else if (Obj_SunDT2.IsChecked == true)
            {
                this.SunAngle = "-15";
            }
            else if (Obj_SunDT3.IsChecked == true)
            {
                this.SunAngle = "0";
            }
            else if (Obj_SunDT4.IsChecked == true)
            {
                this.SunAngle = "15";
            }
            else if (Obj_SunDT5.IsChecked == true)
            {
                this.SunAngle = "30";
            }
        }



        /// <summary>
        /// 重新设置渲染显示
        /// </summary>
        public void ReSetShowContext()
        {
            // Sends a cutoff of 100 without updating XJCJ_Val, which is why the next show forces
            // the slider value again.
            Panel_3D.SendCommand_Str(EnumClass.CommandSetting.RenderCameraCutoff, "100");
            //这个方法在关闭渲染窗口时调用
            OwnerWindows.Hidden_QuJinXianShi();
        }


        #region 相机视角相关操作

        #region 相机高度操作相关
        /// <summary>
        /// obj_xjgd_val 相机高度 滑块值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void obj_xjgd_val_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            SetXJGDValue(this.obj_xjgd_val.Value);
        }

        /// <summary>
        /// 设置相机高度 value存在就不更新了
        /// </summary>
        public int SetXJGDValue(double val, bool reset = false)
        {
            // Convert.ToInt32 rounds to even, so 2.5 becomes 2 and 3.5 becomes 4. Callers assign
            // the result back to the slider, which snaps it to whole numbers.
            int v = Convert.ToInt32(val);
            // A drag that keeps the same rounded value sends nothing; reset forces a send even
            // when the value is unchanged.
            if (v != this.XJGD_Val || reset)
            {
                this.XJGD_Val = v;
                this.Obj_XJGD.Text = v.ToString();
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.RenderCameraHeight, v.ToString());
              
            }
            return v;
        }


        private void Obj_XJGD_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter commits the typed height; out-of-range or invalid input restores the
                // cached value, resending it and rewriting the box.
                Test_Val<int> sn = StyleHelper.Test_TextBox<int>(sender, "相机高度请输入合法数值");
                if (sn.success)
                {
                    // Height accepts 0 to 10000 inclusive.
                    if (sn.retDT < 0 || sn.retDT > 10000)
                    {
                        StyleHelper.ShowMessageBox_Error("请确保相机高度在0-10000之间");
                        this.obj_xjgd_val.Value = this.SetXJGDValue(this.XJGD_Val, true);
                    }
                    else
                    {

                        this.obj_xjgd_val.Value = this.SetXJGDValue(sn.retDT, true);

                    }
                }
                else
                {
                    this.obj_xjgd_val.Value = this.SetXJGDValue(this.XJGD_Val, true);
                }
            }
        }
        #endregion

        #region 相机剪裁操作相关

        /// <summary>
        /// obj_xjcj_val 相机剪裁 滑块值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void obj_xjcj_val_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            SetXJCJValue(this.obj_xjcj_val.Value);
        }
        /// <summary>
        /// 设置相机裁剪 value存在就不更新了
        /// </summary>
        public int SetXJCJValue(double val, bool reset = false)
        {
            // Same caching and rounding as SetXJGDValue, applied to the camera cutoff.
            int v = Convert.ToInt32(val);
            if (v != this.XJCJ_Val || reset)
            {
                this.XJCJ_Val = v;
                this.Obj_XJCJ.Text = v.ToString();
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.RenderCameraCutoff, v.ToString());
            }
            return v;
        }
        
        private void Obj_XJCJ_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                Test_Val<int> sn = StyleHelper.Test_TextBox<int>(sender, "相机裁剪请输入合法数值");
                if (sn.success)
                {
                    // Values from 100 to 10000 are accepted; anything else restores the last value
                    // sent.
                    if (sn.retDT < 100 || sn.retDT > 10000)
                    {
                        StyleHelper.ShowMessageBox_Error("请确保相机裁剪在0-10000之间");
                        this.obj_xjcj_val.Value = this.SetXJCJValue(this.XJCJ_Val, true);
                    }
                    else
                    {

                        this.obj_xjcj_val.Value = this.SetXJCJValue(sn.retDT, true);

                    }
                }
                else
                {
                    this.obj_xjcj_val.Value = this.SetXJCJValue(this.XJCJ_Val, true);
                }
            }
        }

        #endregion

        private void checkCamera_Click(object sender, RoutedEventArgs e)
        {
        }

        #region 相机视角操作相关
        /// <summary>
        /// obj_xjsj_val 视角 滑块值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void obj_xjsj_val_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            SetXJSJValue(this.obj_xjsj_val.Value);
        }
        /// <summary>
        /// 设置视角 value存在就不更新了
        /// </summary>
        public int SetXJSJValue(double val, bool reset = false)
        {

            // Same caching and rounding as SetXJGDValue, applied to the view angle.
            int v = Convert.ToInt32(val);
            if (v != this.XJSJ_Val || reset)
            {
                this.XJSJ_Val = v;
                this.Obj_XJSJ.Text = v.ToString();
                Panel_3D.SendCommand_Str(EnumClass.CommandSetting.RenderCameraAngle, v.ToString());
                
            }
            return v;
        }
        
        private void Obj_XJSJ_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                Test_Val<int> sn = StyleHelper.Test_TextBox<int>(sender, "相机高度请输入合法数值");
                if (sn.success)
                {
                    // View angle accepts 10 to 170 degrees inclusive.
                    if (sn.retDT < 10 || sn.retDT > 170)
                    {
                        StyleHelper.ShowMessageBox_Error("请确保相机视角在10-170");
                        this.obj_xjsj_val.Value = this.SetXJSJValue(this.XJSJ_Val, true);
                    }
                    else
                    {

                        this.obj_xjsj_val.Value = this.SetXJSJValue(sn.retDT, true);

                    }
                }
                else
                {
                    this.obj_xjsj_val.Value = this.SetXJSJValue(this.XJSJ_Val, true);
                }
            }
        }
        #endregion

        /// <summary>
        /// Applies height and view angle with reset forced, then moves the sliders. Setting Value
        /// does not raise DragDelta, so nothing is sent twice.
        /// </summary>
        public void SetXJData(int gd, int cj, int sj)
        {
            this.SetXJGDValue(gd, true);
            this.obj_xjgd_val.Value = gd;


            this.SetXJSJValue(sj, true);
            this.obj_xjsj_val.Value = sj;
        }

        #endregion


    }
}
