/*
 * Drives a WPF dialog where the user picks cloud render size, quality, lighting and camera
 * options, then submits a render job for the owner MainWindow. Preset radio buttons set the width,
 * grade fields and derived height, while width edits and ratio changes push a preview frame size
 * to Panel_3D; the camera crop, height and angle editors send their values there too. SubmitData
 * validates input and reads controls on the UI thread, hides the dialog, then on a thread-pool
 * thread throttles, logs in, checks the balance against the cost and raises OnThisClose with a
 * command string and the filled Job. ShowHiddenThis pairs showing and hiding: hiding stores all
 * options as one '|' joined string on the owner's scene settings, and showing restores that string
 * until the first hide. Cost and balance are fetched in the background and written back through
 * the Dispatcher.
 */
using NorvaLin;
using GarraVia;
using JallaNex;
using JallaNex.EnumClass;
using JallaNex.Helper;
using BririVik;
using LorriVo;
using LorriVo._3DModel;
using LorriVo.ToolModel;
using quarovia.Popup;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WPF3D.Helper;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// RenderSettingCynenor.xaml 的交互逻辑
    /// </summary>
    public partial class RenderSettingCynenor : Window
    {
        /// <summary>
        /// Owner that receives progress bar updates, holds the saved options string and owns the
        /// wall checkbox this dialog mirrors.
        /// </summary>
        public MainWindow OwnerWindows;
        /// <summary>
        /// Raised from the worker thread in SubmitData after a successful login and balance check,
        /// with the render command string and the filled Job, so handlers run off the UI thread.
        /// </summary>
        public delegate void ThisClose(string commanddata, RenderServices.Job jb);
        public event ThisClose OnThisClose;
        public bool IsOpenExe;
        /// <summary>
        /// 1 when the picture option radPic is checked, 2 otherwise; recomputed by RefreshTextCost
        /// and SubmitData.
        /// </summary>
        public int RenderType;
        public List<RenderRecord> RenderRecordList = new List<RenderRecord>();
        /// <summary>
        /// Error text sink raised from the SubmitData worker thread, so its handlers also run off
        /// the UI thread.
        /// </summary>
        public delegate void ShowErrMessage(string err);
        public event ShowErrMessage OnShowErrMessage;
        public bool IsClose;
        /// <summary>
        /// Sent as Job.RenderGrade; RadioButton_Checked sets it to 2 or 3 alongside RenderGrade.
        /// </summary>
        public int RenderChoice = 2;
        /// <summary>
        /// Cost tier passed to GetCostValue, 1 to 4 from the presets in RadioButton_Checked; this
        /// is not the value sent as Job.RenderGrade.
        /// </summary>
        public int RenderGrade = 1;
        public RenderServices.Job JobInfo;
        public double LightType = 1;
        public string fileName = "";
        public int textWidth;
        public int textHeight;
        public string SerialCode;
        /// <summary>
        /// Sun elevation string sent as Job.SunAngle; the default matches the Obj_SunDT2 choice.
        /// </summary>
        public string SunAngle = "-15";
        /// <summary>
        /// False until the first hide; while false, showing restores the saved option string or
        /// falls back to default dark and bright values.
        /// </summary>
        public bool RemobeDarkAndBright;
        /// <summary>
        /// Start of the 30 second repeat window that SubmitData checks for the top picture preset.
        /// </summary>
        public DateTime CX_SubmitTime;
        public DateTime GQ_SubmitTime;
        public string Last_Md5 = "";
        /// <summary>
        /// Last state applied by ShowHiddenThis, so repeated calls with the same value do nothing.
        /// </summary>
        public bool IsShow;
        public RenderSettingCynenor(MainWindow main)
        {
            OwnerWindows = main;
            InitializeComponent();
        }

        /// <summary>
        /// Resets the crop to 100 and hides the range display first; hiding in turn saves the
        /// options string.
        /// </summary>
        private void Button_click(object sender, RoutedEventArgs e)
        {
            ReSetShowContext();
            ShowHiddenThis(false);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
           
        }
        /// <summary>
        /// Refreshes the cost label, then fetches the account balance off the UI thread for the
        /// current serial code. Nothing is fetched when the code is empty, and a reply carrying
        /// ErrMessage leaves the labels unchanged.
        /// </summary>
        public void GetUserMoney()
        {
            RefreshTextCost();
            string strUserName;
            // ProductLibrary 1 keeps the serial code in app settings; any other value reads it
            // from the registry. SubmitData and Button_Click_2 use the same rule.
            if (AppSettingUser.ProductLibrary == 1)
            {
                strUserName = AppSettingUser.SerialCode;
            }
            else
            {
                strUserName = RegistryHelper.RegistryGetSerialCode();
            }
            if (strUserName != "")
            {
                Action _act = () =>
                {
                    Cloud_UserModel userInfo = RenderServices.GetCloudUserInfo(strUserName, AppSettingUser.ClientName);
                    if (string.IsNullOrEmpty(userInfo.ErrMessage))
                    {
                        // Labels belong to the UI thread, so the update is marshalled through the
                        // Dispatcher.
                        this.Dispatcher.Invoke(new Action(() => {
                            textYue.Content = userInfo.Usermoney;
                            DateTime date;
                            // An isdate above zero marks a subscription; the end date row appears
                            // only when enddate also parses, and the top row grows to 80 to make
                            // room for it.
                            if (userInfo.isdate > 0 && DateTime.TryParse(userInfo.enddate, out date))
                            {
                                string tao_cancel = date.ToString("yyyy年MM月dd日");
                                rowTopHeight.Height = new GridLength(80);
                                obj_BaoNian.Visibility = Visibility.Visible;
                                textBaoNian.Content = "套餐截至日期：" + tao_cancel;
                            }
                        }));
                    }
                };
                // Delegate BeginInvoke queues the lambda on the thread pool; with no callback and
                // no EndInvoke, an exception inside it is not reported.
                _act.BeginInvoke(null, null);
            }
        }

        
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            SubmitData();
        }

        /// <summary>
        /// Runs in two stages: UI-thread checks and reading of controls, then a worker action that
        /// throttles, logs in, checks the balance and hands the job to OnThisClose. Each failure on
        /// the worker ends the progress bar at 100 with an upload failed label. The outer catch
        /// covers only the UI-thread stage; worker exceptions are caught in the completion
        /// callback.
        /// </summary>
        public void SubmitData()
        {
            try
            {
                // The 30 second repeat guard applies only when preset Pic4 is chosen and Pic3 is
                // not, measured from CX_SubmitTime.
                if (radioPicSpecPic3.IsChecked != true && radioPicSpecPic4.IsChecked == true)
                {
                    TimeSpan span = DateTime.Now.Subtract(CX_SubmitTime);
                    if (span.TotalSeconds <= 30)
                    {
                        StyleHelper.ShowMessageBox_Error("超清请勿在30s内重复递交2次");
                        return;
                    }
                }
                // Empty width stops here with a warning; the width must then lie between 100 and
                // 5000, so 1920 passes and 6000 is refused.
                if (textPicWidth.Text.Trim() == "")
                {
                    CXMessageBox msgbox = new CXMessageBox(BoxType.Warrning, "宽度不能为空");
                    msgbox.ShowDialog();
                    return;
                }
                if (int.Parse(textPicWidth.Text) < 100 || int.Parse(textPicWidth.Text) > 5000)
                {
                    CXMessageBox msgbox = new CXMessageBox(BoxType.Warrning, "宽度限制100-5000之间");
                    msgbox.ShowDialog();
                    return;
                }
                if (textPicWidth.Text.Trim() == "")
                {
                    return;
                }
                string clientName = string.Empty;
                string productName = AppSettingUser.ClientName;
                // First match wins. Three names are matched by substring and VELRALIA only
                // exactly; anything else is sent lower-cased.
                if (productName.Contains("YIGUI"))
                {
                    clientName = "yigui";
                }
                else if (productName.Contains("PELNERIX"))
                {
                    clientName = "pelnerix";
                }
                else if (productName.Contains("LANDALIA"))
                {
                    clientName = "landalia";
                }
                else if (productName=="VELRALIA")
                {
                    clientName = "velralia";
                }
                else
                {
                    clientName = productName.ToLower();
                }
                // Maps the luminance combo index to a multiplier: index 0 gives 0.6, index 2 gives
                // 1.0 and index 4 gives 1.4.
                double lightness = (this.ComLuminance.SelectedIndex + 3.0) / 5.0;
                RenderType = this.radPic.IsChecked == true ? 1 : 2;
                // Dark and bright multipliers must parse as double; Test_TextBox reports failure
                // through success and the method stops without building a job.
                var res1 = StyleHelper.Test_TextBox<double>(Obj_Duck, "请正确输入暗部数值", false);
                if (!res1.success)
                {
                    return;
                }
                var res2 = StyleHelper.Test_TextBox<double>(Obj_Bright, "请正确输入亮部数值", false);
                if (!res2.success)
                {
                    return;
                }
                // All control values are read here on the UI thread, because WPF controls cannot
                // be touched from the worker action below.
                int Width = int.Parse(textPicWidth.Text.ToString().Trim());
                int Height = int.Parse(textPicHeight.Text.ToString().Trim());
                string PName = textPName.Text.Trim();
                bool? radpanorama = this.radPanorama.IsChecked;
                bool? checkall = this.checkAll.IsChecked;
                // Sharpen is sent as the string 1 when the option is checked and 0 otherwise.
                string sharOpen = opt_zengqiang.IsChecked == true ? "1" : "0";
                // Hiding before work starts stores the current options on the owner, and the
                // progress bar then starts at 2.
                this.ShowHiddenThis(false);
                OwnerWindows.Panel_3D_OnProgressBar_Load3D_Next(2, "数据处理中");
                Action act = () =>
                {
                    // JobInfo is replaced on each submit; its RenderGrade receives RenderChoice,
                    // while the cost below uses the RenderGrade field.
                    JobInfo = new RenderServices.Job();
                    JobInfo.ClientName = clientName;
                    JobInfo.CostType = 2;
                    JobInfo.JobName = PName;
                    JobInfo.RenderType = this.RenderType;
                    JobInfo.RenderGrade = this.RenderChoice;
                    JobInfo.ImageWidth = Width;
                    JobInfo.ImageHeight = Height;
                    JobInfo.darkMult = res1.retDT;
                    JobInfo.brightMult = res2.retDT;
                    JobInfo.LightNess = float.Parse(lightness.ToString());
                    JobInfo.SampleRoom = "";
                    JobInfo.SunAngle = SunAngle;
                    JobInfo.Sharpen = sharOpen;
                    // Throttle check for repeated large renders; when it refuses, SumbitVerRender
                    // has already shown its wait message.
                    if (!SumbitVerRender(JobInfo.ImageWidth, JobInfo.RenderType))
                    {
                        OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                        return;
                    }
                    string serialCode = "";
                    if (AppSettingUser.ProductLibrary == 1)
                    {
                        serialCode = AppSettingUser.SerialCode;
                    }
                    else
                    {
                        serialCode = RegistryHelper.RegistryGetSerialCode();
                    }
                    string serialPass = "<login-password>";
                    if (serialCode == "")
                    {
                        OnShowErrMessage?.Invoke("注册表中没有用户信息");
                        OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                        return;
                    }
                    // LoginCheck codes handled here: 2 proceeds, 0 means no such user, 1 a wrong
                    // password, and -1 ends with only the failure label. Any other code leaves the
                    // progress bar as it is.
                    int loginCheck = RenderServices.LoginCheck(serialCode, serialPass);
                    if (loginCheck == 2)
                    {
                        float cost = RenderServices.GetCostValue(RenderGrade, JobInfo.RenderType);
                        Cloud_UserModel userInfo = RenderServices.GetCloudUserInfo(serialCode, AppSettingUser.ClientName);
                        // A missing UserID or any ErrMessage aborts; when the app flags no
                        // internet connection, the message shown is replaced with a network error
                        // text.
                        if (string.IsNullOrWhiteSpace(userInfo.UserID) || !string.IsNullOrWhiteSpace(userInfo.ErrMessage))
                        {
                            if(!AppSettingUser.Connection_Internet)
                            {
                                userInfo.ErrMessage = "连接网络异常";
                            }
                            System.Windows.Forms.MessageBox.Show(userInfo.ErrMessage);
                            OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                            return;
                        }
                        // The balance is converted to int before the cost is subtracted, so a
                        // balance of 3 and a cost of 4 gives -1 and the job is refused;
                        // subscription holders get a message that names the subscription.
                        if (Convert.ToInt32(userInfo.Usermoney) - cost < 0)
                        {
                            if(userInfo.isdate>0)
                                OnShowErrMessage?.Invoke($"包年用户渲染 超清效果 需要消耗 {cost.ToString()} 个,剩余{userInfo.Usermoney.ToString()}个。余额不足");
                            else
                                OnShowErrMessage?.Invoke($"余额不足,需要消耗{cost.ToString()}个,剩余{userInfo.Usermoney.ToString()}个。");
                            OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                            return;
                        }
                        OwnerWindows.Panel_3D_OnProgressBar_Load3D_Next(5, "上传渲染文件中");
                        // The serial code, cost and numeric user id are stored on the window and
                        // the job before the event fires.
                        this.SerialCode = serialCode;
                        this.JobInfo.CostValue = cost;
                        this.JobInfo.UserId = Convert.ToInt32(userInfo.UserID);
                        string appPatchExe = BRIRIVIK.Helper.WebSetting.exePath + "\\\\cloud\\\\tempcloud.cx3d";
                        string patchPath2 = BRIRIVIK.Helper.WebSetting.exePath + "\\cloud";
                        if (!Directory.Exists(patchPath2))
                        {
                            Directory.CreateDirectory(patchPath2);
                        }
                        string qiePath = patchPath2 + "\\tempcloud";
                        string qiePath2 = patchPath2 + "\\tempcloud.cx3d";
                        // Removes the previous tempcloud.cx3d file and tempcloud folder under the
                        // cloud folder, so no earlier export is left there when the event fires.
                        if (File.Exists(qiePath2))
                        {
                            File.Delete(qiePath2);
                        }
                        FileHelper.DeleteDir(qiePath, true);
                        // Builds the ampersand-joined command: with checkAll on and panorama
                        // chosen it reads Cx3dFile=path&CopyMat=1&RenderAll=1&RenderType=2, and a
                        // picture render omits RenderType.
                        string nString = "Cx3dFile=" + appPatchExe;
                        nString += "&CopyMat=1";
                        if (checkall == true)
                        { nString += "&RenderAll=1"; }
                        else
                        { nString += "&RenderAll=0"; }
                        if (radpanorama == true)
                        {
                            nString += "&RenderType=2";
                        }
                        OnThisClose?.Invoke(nString, JobInfo);
                    }
                    else if (loginCheck == 0)
                    {
                        OnShowErrMessage?.Invoke("用户不存在！");
                        OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                    }
                    else if (loginCheck == 1)
                    {
                        OnShowErrMessage?.Invoke("密码错误！");
                        OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                    }
                    else if (loginCheck == -1)
                    {
                        OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                    }
                };
                // The completion callback runs on a pool thread: EndInvoke rethrows any exception
                // from the action so it can be reported, and ReSetShowContext then runs on the UI
                // thread whether or not the job went out.
                act.BeginInvoke(a =>
                {
                    try
                    {
                        act.EndInvoke(a);
                    }
                    catch (Exception ex)
                    {
                        OnShowErrMessage?.Invoke(ex.Message);
                        OwnerWindows.Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                    }
                    this.Dispatcher.Invoke(new Action(() => { ReSetShowContext(); }));
                }, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Panorama mode forces the 2:1 ratio of radioScale3, locks the other ratios, checks
        /// checkAll and swaps to the panorama preset panel. Because panelTypePic was just
        /// collapsed, the lookup takes the panorama branch and reapplies whichever of Pan2 to Pan4
        /// is checked, then refreshes the cost.
        /// </summary>
        private void radPanorama_Checked(object sender, RoutedEventArgs e)
        {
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
                panelTypePic.Visibility = Visibility.Collapsed;
                panelTypePan.Visibility = Visibility.Visible;
                RadioButton rbvalue = null;
                if (panelTypePic.Visibility==Visibility.Visible)
                {
                    if (radioPicSpecPic1.IsChecked==true)
                    {
                        rbvalue = radioPicSpecPic1;
                    }
                    else if (radioPicSpecPic2.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPic2;
                    }
                    else if (radioPicSpecPic3.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPic3;

                    }
                    else if (radioPicSpecPic4.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPic4;
                    }
                }
                else
                {
                    if (radioPicSpecPan2.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPan2;
                    }
                    else if (radioPicSpecPan3.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPan3;

                    }
                    else if (radioPicSpecPan4.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPan4;
                    }
                }
                RadioButton_Checked(rbvalue, null);
                RefreshTextCost();
            }
        }
        /// <summary>
        /// checkAll is tested because it is still null while the XAML tree is being connected.
        /// Picture mode reopens every ratio, clears checkAll and shows the picture presets, and the
        /// picture branch then reapplies the checked Pic1 to Pic4 preset.
        /// </summary>
        private void radPic_Checked(object sender, RoutedEventArgs e)
        {
            if ((sender as RadioButton).IsChecked == true && checkAll!=null)
            {
                radioScale1.IsEnabled = true;
                radioScale2.IsEnabled = true;
                radioScale4.IsEnabled = true;
                checkAll.IsChecked = false;
                panelTypePic.Visibility = Visibility.Visible;
                panelTypePan.Visibility = Visibility.Collapsed;
                RadioButton rbvalue = null;
                if (panelTypePic.Visibility == Visibility.Visible)
                {
                    if (radioPicSpecPic1.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPic1;
                    }
                    else if (radioPicSpecPic2.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPic2;
                    }
                    else if (radioPicSpecPic3.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPic3;

                    }
                    else if (radioPicSpecPic4.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPic4;
                    }
                }
                else
                {
                    if (radioPicSpecPan2.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPan2;
                    }
                    else if (radioPicSpecPan3.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPan3;

                    }
                    else if (radioPicSpecPan4.IsChecked == true)
                    {
                        rbvalue = radioPicSpecPan4;
                    }
                }
                RadioButton_Checked(rbvalue, null);
                RefreshTextCost();
            }
        }

        /// <summary>
        /// DragMove throws unless the left button is down, hence the check; it lets the window be
        /// moved by dragging its body.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }

        /// <summary>
        /// Shared handler for the size presets: the button's Tag holds the width, which also picks
        /// the grade radio, RenderGrade and RenderChoice. It returns early while the window is not
        /// visible, so presets set before Show change nothing.
        /// </summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (this.Visibility != Visibility.Visible)
            {
                return;
            }
            RadioButton rabvl = sender as RadioButton;
            if (rabvl.Content != null)
            {
                int w_value = int.Parse(rabvl.Tag.ToString());
                this.textPicWidth.Text = w_value.ToString();
                // Picture presets: 1024 gives grade 1 and choice 2, while 1600, 1920 and 3200 give
                // grades 2, 3 and 4 with choice 3. Panorama presets: 2000 gives 2 and 2, 3000
                // gives 3 and 3, 4000 gives 4 and 3. Any other width keeps the previous grade.
                if (this.panelTypePic.Visibility == Visibility.Visible)
                {
                    if (w_value == 1024)
                    {
                        this.radGrade2.IsChecked = true;
                        this.RenderGrade = 1;
                        this.RenderChoice = 2;
                    }
                    else if (w_value == 1600)
                    {
                        this.radGrade3.IsChecked = true;
                        this.RenderGrade = 2;
                        this.RenderChoice = 3;
                    }
                    else if (w_value == 1920)
                    {
                        this.radGrade3.IsChecked = true;
                        this.RenderGrade = 3;
                        this.RenderChoice = 3;
                    }
                    else if (w_value == 3200)
                    {
                        this.radGrade3.IsChecked = true;
                        this.RenderGrade = 4;
                        this.RenderChoice = 3;
                    }
                }
                else
                {
                    if (w_value == 2000)
                    {
                        this.radGrade2.IsChecked = true;
                        this.RenderGrade = 2;
                        this.RenderChoice = 2;
                    }
                    else if (w_value == 3000)
                    {
                        this.radGrade3.IsChecked = true;
                        this.RenderGrade = 3;
                        this.RenderChoice = 3;
                    }
                    else if (w_value == 4000)
                    {
                        this.radGrade3.IsChecked = true;
                        this.RenderGrade = 4;
                        this.RenderChoice = 3;
                    }
                }
               
                // Height follows the checked ratio, rounded up: scale1 is 4:3, scale2 16:9, scale3
                // 2:1 and scale4 square. For example 1920 at scale2 gives 1080, and 1000 at scale2
                // gives 562.5, shown as 563.
                if (this.radioScale1.IsChecked == true)
                {
                    this.textPicHeight.Text = Math.Ceiling(Convert.ToDouble(w_value * 0.75)).ToString();
                }
                else if (this.radioScale2.IsChecked == true)
                {
                    this.textPicHeight.Text = Math.Ceiling(Convert.ToDouble(w_value * 0.5625)).ToString();
                }
                else if (this.radioScale3.IsChecked == true)
                {
                    this.textPicHeight.Text = Math.Ceiling(Convert.ToDouble(w_value * 0.5)).ToString();
                }
                else if (this.radioScale4.IsChecked == true)
                {
                    this.textPicHeight.Text = w_value.ToString();
                }
                RefreshTextCost();
            }
        }

        /// <summary>
        /// Whenever the panorama panel's visibility changes, Pan2 is checked if none of Pan2 to
        /// Pan4 is, so a panorama preset is selected afterwards.
        /// </summary>
        private void panelTypePan_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.radioPicSpecPan2.IsChecked == false && this.radioPicSpecPan3.IsChecked == false && this.radioPicSpecPan4.IsChecked == false)
                this.radioPicSpecPan2.IsChecked = true;
        }

        private void radPic1_Checked(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Ratio change handler; buttons without content are skipped, and SetQuJingShow then
        /// recomputes the height and the preview.
        /// </summary>
        private void radioScale1_Checked(object sender, RoutedEventArgs e)
        {
            if ((sender as RadioButton).Content != null)
            {
                SetQuJingShow();
            }
        }

        /// <summary>
        /// Recomputes the height from the current width and ratio, then sends the preview frame
        /// size to Panel_3D as Width and Height pairs; when checkView is off, an empty payload is
        /// sent in place of a size.
        /// </summary>
        public void SetQuJingShow()
        {
            int w_value = int.Parse(this.textPicWidth.Text);
            if (this.radioScale1.IsChecked == true)
            {
                this.textPicHeight.Text = Math.Ceiling(Convert.ToDouble(w_value * 0.75)).ToString();
            }
            else if (this.radioScale2.IsChecked == true)
            {
                this.textPicHeight.Text = Math.Ceiling(Convert.ToDouble(w_value * 0.5625)).ToString();
            }
            else if (this.radioScale3.IsChecked == true)
            {
                this.textPicHeight.Text = Math.Ceiling(Convert.ToDouble(w_value * 0.5)).ToString();
            }
            else if (this.radioScale4.IsChecked == true)
            {
                this.textPicHeight.Text = w_value.ToString();
            }
            if (checkView.IsChecked==true)
            {
                Panel_3D.SendCommand_Str(CommandSetting.ComSet_3DSetRenderSize, $"Width={textPicWidth.Text}&Height={textPicHeight.Text}");
            }
            else
                Panel_3D.SendCommand_Str(CommandSetting.ComSet_3DSetRenderSize, "");
        }

        /// <summary>
        /// Sends the current size as soon as the preview option turns on; unchecking sends nothing
        /// here.
        /// </summary>
        private void checkView_Checked(object sender, RoutedEventArgs e)
        {
            var Check = sender as CheckBox;
            if (Check != null)
            {
                if (Check.IsChecked == true)
                {
                    Panel_3D.SendCommand_Str(CommandSetting.ComSet_3DSetRenderSize, $"Width={textPicWidth.Text}&Height={textPicHeight.Text}");
                }
            }
        }

        /// <summary>
        /// Acts only when the sender is a RadioButton, clearing it when it is checked.
        /// </summary>
        private void checkView_Click(object sender, RoutedEventArgs e)
        {
            var Rad = sender as RadioButton;
            if (Rad != null)
            {
                if (Rad.IsChecked == true)
                {
                    Rad.IsChecked = false;
                }

            }


        }
        /// <summary>
        /// Rejects any typed text that contains a non-digit, so keyboard input can only add digits
        /// to the width.
        /// </summary>
        private void textPicWidth_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Regex re = new Regex("[^0-9]+");
            e.Handled = re.IsMatch(e.Text);
        }
        /// <summary>
        /// IsLoaded skips events raised during setup. Empty text and lengths of 7 or more are
        /// ignored, so int.Parse sees at most 999999, and the height and preview update then repeat
        /// the steps of SetQuJingShow.
        /// </summary>
        private void textPicWidth_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.IsLoaded == true)
            {
                if (textPicWidth.Text.Trim() == "")
                {
                    return;
                }
                if (textPicWidth.Text.Trim().Length >= 7)
                {
                    return;
                }
                int w_value = int.Parse(this.textPicWidth.Text);
                if (this.radioScale1.IsChecked == true)
                {
                    this.textPicHeight.Text = Math.Ceiling(Convert.ToDouble(w_value * 0.75)).ToString();
                }
                else if (this.radioScale2.IsChecked == true)
                {
                    this.textPicHeight.Text = Math.Ceiling(Convert.ToDouble(w_value * 0.5625)).ToString();
                }
                else if (this.radioScale3.IsChecked == true)
                {
                    this.textPicHeight.Text = Math.Ceiling(Convert.ToDouble(w_value * 0.5)).ToString();
                }
                else if (this.radioScale4.IsChecked == true)
                {
                    this.textPicHeight.Text = w_value.ToString();
                }
                if (checkView.IsChecked == true)
                {
                    Panel_3D.SendCommand_Str(CommandSetting.ComSet_3DSetRenderSize, $"Width={textPicWidth.Text}&Height={textPicHeight.Text}");
                }
                else
                    Panel_3D.SendCommand_Str(CommandSetting.ComSet_3DSetRenderSize, "");
            }
        }

        /// <summary>
        /// Sends the camera command with an empty payload each time this option is checked.
        /// </summary>
        private void checkRende1r_Checked(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.ComSet_3DSetSheXiangTou, "");
        }

        /// <summary>
        /// Updates RenderType, then fetches the cost for the current RenderGrade and type off the
        /// UI thread; RenderGrade is read when the lambda runs, not when it is queued. A negative
        /// cost is shown as 0.
        /// </summary>
        private void RefreshTextCost()
        {
            this.RenderType = this.radPic.IsChecked == true ? 1 : 2;
            Action _act = () =>
            {
                float fCost = RenderServices.GetCostValue(this.RenderGrade, this.RenderType);
                if (fCost < 0)
                    fCost = 0;
                this.textCost.Dispatcher.Invoke(new Action(() => { this.textCost.Content = fCost.ToString(); }));
            };
            _act.BeginInvoke(null, null);
        }

        /// <summary>
        /// Opens the recharge page for the current user with the user id appended; any exception,
        /// from the account lookup or from Process.Start, is discarded.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                string serialCode = "";
                if (AppSettingUser.ProductLibrary == 1)
                {
                    serialCode = AppSettingUser.SerialCode;
                }
                else
                {
                    serialCode = RegistryHelper.RegistryGetSerialCode();
                }
                Cloud_UserModel userInfo = RenderServices.GetCloudUserInfo(serialCode, AppSettingUser.ClientName);
                // The recharge page comes from the AlvalioWeChatPay setting with the user id as a
                // query value. Any failure here is ignored.
                Process.Start(ConfigurationSettings.AppSettings["AlvalioWeChatPay"] + "?id=" + userInfo.UserID);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Throttling applies only when ClientName is exactly "PELNERIX". The window length comes
        /// from the RenderTime setting and defaults to 60 seconds. A non-numeric setting makes
        /// int.Parse throw.
        /// </summary>
        private bool SumbitVerRender(int RenderWidth,int RenderType)
        {
            if (AppSettingUser.ClientName == "PELNERIX")
            {
                object ob = int.Parse(((ConfigurationSettings.AppSettings["RenderTime"] == null) ? "60" : ConfigurationSettings.AppSettings["RenderTime"]).ToString());
                int iTime = int.Parse(ob.ToString());
                if(RenderWidth>=3000)
                {
                    // Only widths of 3000 or more are blocked: a record with the same width and
                    // type younger than iTime seconds stops the submit. With iTime 60 and a match
                    // 20.4 seconds old, the message asks to wait 60 - 21 = 39 seconds. Narrower
                    // jobs are recorded but never blocked.
                    if (RenderRecordList.Any(m => m.RenderWidth == RenderWidth && m.RenderType == RenderType && DateTime.Now.Subtract(m.UploadTime).TotalSeconds < iTime))
                    {
                        RenderRecord rd = RenderRecordList.Find(m => m.RenderWidth == RenderWidth && m.RenderType == RenderType && DateTime.Now.Subtract(m.UploadTime).TotalSeconds < iTime);
                        TimeSpan span = DateTime.Now.Subtract(rd.UploadTime);
                        // This runs on the SubmitData worker, so the dialog is shown through
                        // Dispatcher.Invoke, which waits until it is closed before false is
                        // returned.
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            CXMessageBox msgbox = new CXMessageBox(BoxType.Error, "请" + (iTime - Math.Ceiling(span.TotalSeconds)).ToString() + "秒后再提交");
                            msgbox.ShowDialog();
                        }));
                        return false;
                    }
                    else
                    {
                        RenderRecord rd = new RenderRecord { RenderWidth = RenderWidth, RenderType = RenderType, UploadTime = DateTime.Now };
                        RenderRecordList.Add(rd);
                    }
                }
                else
                {
                    RenderRecord rd = new RenderRecord { RenderWidth = RenderWidth, RenderType = RenderType, UploadTime = DateTime.Now };
                    RenderRecordList.Add(rd);
                }
            }
            return true;
        }

        /// <summary>
        /// Shared handler for the five sun radios: the first checked one from DT1 to DT5 sets
        /// SunAngle to -30, -15, 0, 15 or 30.
        /// </summary>
        private void Obj_SunDT1_Checked(object sender, RoutedEventArgs e)
        {
            if (Obj_SunDT1.IsChecked==true)
            {
                SunAngle = "-30";
            }
            else if (Obj_SunDT2.IsChecked == true)
            {
                SunAngle = "-15";
            }
            else if (Obj_SunDT3.IsChecked == true)
            {
                SunAngle = "0";
            }
            else if (Obj_SunDT4.IsChecked == true)
            {
                SunAngle = "15";
            }
            else if (Obj_SunDT5.IsChecked == true)
            {
                SunAngle = "30";
            }
        }
        /// <summary>
        /// Serialises the options as 14 fields joined by '|' in a fixed order: preset panels 0 to
        /// 4, luminance 5, hue 6, dark 7, bright 8, sharpen 9, checkAll 10, an empty slot 11,
        /// checkCamera 12 and crop text 13. Set_RemverString reads the same positions.
        /// </summary>
        public string Get_RemverString()
        {
            List<string> ls = new List<string>();
            ls.Add(StyleHelper.GetPanelRadioButton_DataContext(panelTypePic));
            ls.Add(StyleHelper.GetPanelRadioButton_DataContext(pano_bili));
            ls.Add(StyleHelper.GetPanelRadioButton_DataContext(panel_leixin));
            ls.Add(StyleHelper.GetPanelRadioButton_DataContext(panel_jibie));
            ls.Add(StyleHelper.GetPanelRadioButton_DataContext(panel_taiyangzhaoshe));
            ls.Add(StyleHelper.GetSelectComboBoxItem_DataContext(ComLuminance));
            ls.Add(StyleHelper.GetSelectComboBoxItem_DataContext(ComHue));
            ls.Add(Obj_Duck.Text);
            ls.Add(Obj_Bright.Text);
            ls.Add(StyleHelper.GetCheckBox_IsChecked(opt_zengqiang));
            ls.Add(StyleHelper.GetCheckBox_IsChecked(checkAll));

            ls.Add("");

            ls.Add(StyleHelper.GetCheckBox_IsChecked(checkCamera));
            ls.Add(Obj_XJCJ.Text);
            return string.Join("|", ls);
        }

        /// <summary>
        /// Restores the string built by Get_RemverString; an empty string or 11 or fewer fields
        /// returns false and changes nothing. Slot 11 is skipped, and field 13 is optional with a
        /// crop default of 100. The result tells ShowHiddenThis whether to fall back to default
        /// dark and bright values.
        /// </summary>
        public bool Set_RemverString(string cloudStr)
        {
            bool isset = false;
            if (!string.IsNullOrWhiteSpace(cloudStr))
            {
                List<string> ls = cloudStr.Split('|').ToList();
                if (ls.Count > 11)
                {
                    StyleHelper.SetPanelRadioButton_DataContext(panel_leixin, ls[2]);
                    StyleHelper.SetPanelRadioButton_DataContext(panel_taiyangzhaoshe, ls[4]);
                    StyleHelper.SetSelectComboBoxItem_DataContext(ComLuminance, ls[5]);
                    StyleHelper.SetSelectComboBoxItem_DataContext(ComHue, ls[6]);
                    Obj_Duck.Text = ls[7];
                    Obj_Bright.Text = ls[8];
                    StyleHelper.SetCheckBox_IsChecked(opt_zengqiang, ls[9]);
                    StyleHelper.SetCheckBox_IsChecked(checkAll, ls[10]);
                    StyleHelper.SetCheckBox_IsChecked(checkCamera, ls[12]);
                    StyleHelper.SetPanelRadioButton_DataContext(panel_jibie, ls[3]);
                    StyleHelper.SetPanelRadioButton_DataContext(panelTypePic, ls[0]);
                    StyleHelper.SetPanelRadioButton_DataContext(pano_bili, ls[1]);
                    int cj = 100;
                    if(ls.Count>13 && !string.IsNullOrWhiteSpace(ls[13]))
                    {
                        cj = Convert.ToInt32(ls[13]);
                    }
                    obj_xjcj_val.Value = cj;

                    isset = true;
                }
            }
            return isset;
        }

        /// <summary>
        /// Acts only when the state changes. Show is called before restoring, so the window is
        /// visible and preset handlers such as RadioButton_Checked really update width and grade.
        /// </summary>
        public void ShowHiddenThis(bool isshow)
        {
            if (isshow != IsShow)
            {
                IsShow = isshow;
                if (isshow)
                {
                    Show();
                    // Restoring happens only until the first hide; later shows keep the controls
                    // as they were left.
                    if (!RemobeDarkAndBright)
                    {
                        if (!Set_RemverString(OwnerWindows.Scence_Set.Clode_SaveString))
                        {
                            Obj_Duck.Text = "2";
                            Obj_Bright.Text = "2.5";
                        }
                    }
                    textPName.Text = fileName;
                    checkView.IsChecked = true;
                    GetUserMoney();
                    // reset true resends the crop value to Panel_3D even when it has not changed
                    // since it was last sent.
                    SetXJCJValue(obj_xjcj_val.Value, true);
                }
                else
                {
                    // Hiding turns the preview off, saves the options on the owner and marks the
                    // restore as done.
                    checkView.IsChecked = false;
                    OwnerWindows.Scence_Set.Clode_SaveString = this.Get_RemverString();
                    RemobeDarkAndBright = true;
                    Hide();
                }
            }
        }

        /// <summary>
        /// Resets the camera crop in Panel_3D to 100 and asks the owner to hide its range display;
        /// called on close and after each submit.
        /// </summary>
        public void ReSetShowContext()
        {
            Panel_3D.SendCommand_Str(CommandSetting.ComSet_3DSetXJCJ, "100");
            OwnerWindows.Hidden_QuJinXianShi();
        }

        private void obj_xjcj_val_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            SetXJCJValue(obj_xjcj_val.Value, false);
        }
        /// <summary>
        /// Last crop value sent; -1 makes the first SetXJCJValue call send even without reset.
        /// </summary>
        int XJCJ_Val = -1;
        /// <summary>
        /// Rounds to int (Convert.ToInt32 rounds halves to even, so 2.5 gives 2), sends only
        /// changes unless reset is true, and returns the rounded value for the caller to put back
        /// on the slider.
        /// </summary>
        public int SetXJCJValue(double val,bool reset=false)
        {
            int a = Convert.ToInt32(val);
            if (a != XJCJ_Val || reset)
            {
                XJCJ_Val = a;
                Obj_XJCJ.Text = a.ToString();
                Panel_3D.SendCommand_Str(CommandSetting.ComSet_3DSetXJCJ, a.ToString());
            }
            return a;
        }

        /// <summary>
        /// On Enter, a valid crop from 100 to 10000 is applied; anything else restores the last
        /// sent value to both the text and the slider.
        /// </summary>
        private void Obj_XJCJ_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var res = StyleHelper.Test_TextBox<int>(sender, "相机裁剪请输入合法数值", false);
                if (res.success)
                {
                    if (res.retDT < 100 || res.retDT > 10000)
                    {
                        StyleHelper.ShowMessageBox_Error("请确保相机裁剪在0-10000之间");
                        obj_xjcj_val.Value = SetXJCJValue(XJCJ_Val,true);
                        return;
                    }
                    obj_xjcj_val.Value = SetXJCJValue(res.retDT,true);
                }
                else
                {
                    obj_xjcj_val.Value = SetXJCJValue(XJCJ_Val, true);
                }
            }
        }

        private void obj_xjgd_val_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            SetXJGDValue(obj_xjgd_val.Value, false);
        }

        /// <summary>
        /// Camera height state, following the crop pattern: -1 at start, sent on change or reset.
        /// </summary>
        int XJGD_Val = -1;
        public int SetXJGDValue(double val, bool reset = false)
        {
            int a = Convert.ToInt32(val);
            if (a != XJGD_Val || reset)
            {
                XJGD_Val = a;
                Obj_XJGD.Text = a.ToString();
                Panel_3D.SendCommand_Str(CommandSetting.ComSet_3DSetXJGD, a.ToString());
            }
            return a;
        }

        /// <summary>
        /// Enter applies heights from 0 to 10000; invalid or out-of-range input puts the last
        /// height back.
        /// </summary>
        private void Obj_XJGD_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var res = StyleHelper.Test_TextBox<int>(sender, "相机高度请输入合法数值", false);
                if (res.success)
                {
                    if (res.retDT < 0 || res.retDT > 10000)
                    {
                        StyleHelper.ShowMessageBox_Error("请确保相机高度在0-10000之间");
                        obj_xjgd_val.Value = SetXJGDValue(XJGD_Val, true);
                        return;
                    }
                    obj_xjgd_val.Value = SetXJGDValue(res.retDT, true);
                }
                else
                {
                    obj_xjgd_val.Value = SetXJGDValue(XJGD_Val, true);
                }
            }
        }

        /// <summary>
        /// Mirrors checkOutWall onto the owner's checkqiangmian on each click of this checkbox.
        /// </summary>
        private void checkCamera_Click(object sender, RoutedEventArgs e)
        {
            if (checkOutWall.IsChecked == true)
            {
                this.OwnerWindows.checkqiangmian.IsChecked = true;
            }
            else
                this.OwnerWindows.checkqiangmian.IsChecked = false;
        }

        private void obj_xjsj_val_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            SetXJSJValue(obj_xjsj_val.Value, false);
        }

        /// <summary>
        /// View angle state, following the same pattern; values go out with ComSet_3DSetXJSJ.
        /// </summary>
        int XJSJ_Val = -1;
        public int SetXJSJValue(double val, bool reset = false)
        {
            int a = Convert.ToInt32(val);
            if (a != XJSJ_Val || reset)
            {
                XJSJ_Val = a;
                Obj_XJSJ.Text = a.ToString();
                Panel_3D.SendCommand_Str(CommandSetting.ComSet_3DSetXJSJ, a.ToString());
            }
            return a;
        }

        /// <summary>
        /// Enter applies angles from 10 to 170 inclusive; otherwise the last angle is restored.
        /// </summary>
        private void Obj_XJSJ_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var res = StyleHelper.Test_TextBox<int>(sender, "相机高度请输入合法数值", false);
                if (res.success)
                {
                    if (res.retDT < 10 || res.retDT > 170)
                    {
                        StyleHelper.ShowMessageBox_Error("请确保相机视角在10-170");
                        obj_xjsj_val.Value = SetXJSJValue(XJSJ_Val, true);
                        return;
                    }
                    obj_xjsj_val.Value = SetXJSJValue(res.retDT, true);
                }
                else
                {
                    obj_xjsj_val.Value = SetXJSJValue(XJSJ_Val, true);
                }
            }
        }

        /// <summary>
        /// Pushes height and angle with reset so Panel_3D receives them even when unchanged, then
        /// moves the sliders; setting Value does not raise DragDelta, so nothing is sent twice.
        /// </summary>
        public void SetXJData(int gd, int cj, int sj)
        {
            SetXJGDValue(gd, true);
            obj_xjgd_val.Value = gd;
            SetXJSJValue(sj, true);
            obj_xjsj_val.Value = sj;
        }
    }
}
