/*
 * Partial code for the right-hand menu window, which is kept at an offset from its parent window:
 * Left is always Parent_X + H_OffSet and Top is Parent_Y + V_OffSet. While IsMouseDown is set,
 * mouse moves add pointer deltas to those offsets. Releasing the button or leaving the panel snaps
 * the window back into range and recomputes its height. Loading reads app config, user settings
 * and an ini file to choose visible product modules and the browser start page. The code also
 * forwards 2D drawing commands to the main window and builds category radios, a parts-type tree,
 * colour and style filters and page buttons from RightMenuServices data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using LorriVo;
using JallaNex;
using JallaNex.Helper;
using BRIRIVIK;
using BRIRIVIK.Helper;
using System.Configuration;
using quarovia.MainMenuInfo;
using GarraVia;
using LorriVo._2DModel;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Diagnostics;
using LorroTor;
using VelsaLix;
using System.IO;
using LorriVo._3DModel;
using WELBENOR;

namespace quarovia
{
    /// <summary>
    /// Win_RightMenu.xaml 的交互逻辑
    /// </summary>
    public partial class Win_RightMenu : Window
    {
        #region 鼠标事件
        /// <summary>
        /// Runs only while IsMouseDown is set. It measures the pointer against mainWindow, so the
        /// deltas are in the parent's coordinates. For example, a last point of (100,50) and a new
        /// point of (112,47) add 12 to H_OffSet and -3 to V_OffSet.
        /// </summary>
        public void MovePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                Point moveDown = e.GetPosition(mainWindow);
                double d_H = moveDown.X - MouseDownPoint.X;
                double d_V = moveDown.Y - MouseDownPoint.Y;
                SetLoctionByParent(d_H, d_V);
                // Storing the current point makes every later delta incremental. Without this,
                // each move event would add the whole distance from the press point again and the
                // window would run away from the pointer.
                MouseDownPoint = moveDown;
            }
        }
        public void MovePanel_MouseUp(object sender, MouseButtonEventArgs e)
        {
            FinishMouseUp();
        }
        /// <summary>
        /// Leaving the panel ends the drag exactly as a button release does, so a drag cannot carry
        /// on after the pointer has left the window.
        /// </summary>
        private void MovePanel_MouseLeave(object sender, MouseEventArgs e)
        {
            HiddenSmallPanel();
            FinishMouseUp();
        }
        /// <summary>
        /// Snapping and the height recalculation happen only if a drag was in progress, but the
        /// flag is cleared in every case. A vertical offset under 74 is passed to Cal_VOffset. A
        /// horizontal offset past Parent_Width - Width is passed to Cal_HOffset, and a negative one
        /// is pulled back to the parent's left edge.
        /// </summary>
        public void FinishMouseUp()
        {
            if (IsMouseDown)
            {
                #region 自动吸附
                if (V_OffSet < 74)
                {
                    Cal_VOffset();
                }
                if (H_OffSet > Parent_Width - this.Width)
                {
                    Cal_HOffset();
                }
                else if (H_OffSet < 0)
                {
                    // SetH_Offset adds its argument, so passing the negated offset gives exactly
                    // zero. For example, H_OffSet -30 becomes -30 + 30 = 0 and Left becomes
                    // Parent_X.
                    SetH_Offset(-H_OffSet);
                }
                #endregion
                // Height depends on V_OffSet, so it has to be computed after any vertical snap.
                CalHeight();
            }
            IsMouseDown = false;
        }
        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// The first stage reads the "ProductLibrary" key from app config. "local" shows dz_select
        /// and hides clearBtn, and "inter" does the opposite. Any other value, or a missing key,
        /// leaves all three controls as they are.
        /// </summary>
        public void LoadData()
        {
            #region 判断加载模块
            string ProductLibrary = ConfigurationSettings.AppSettings["ProductLibrary"];
            if (ProductLibrary == "local")
            {
                btnHuxing.Visibility = System.Windows.Visibility.Visible;
                clearBtn.Visibility = System.Windows.Visibility.Collapsed;
                dz_select.Visibility = System.Windows.Visibility.Visible;

            }
            else if (ProductLibrary == "inter")
            {
                btnHuxing.Visibility = System.Windows.Visibility.Visible;
                clearBtn.Visibility = System.Windows.Visibility.Visible;
                dz_select.Visibility = System.Windows.Visibility.Collapsed;
            }
            #endregion
            #region 加载产品体系
            // When the user-level library is 0, each product radio pair is gated by a permission
            // string and by an XML file under the exe folder's "定制产品" directory. The first two
            // pairs pass "1", so only the existence of their file decides them.
            if (AppSettingUser.ProductLibrary == 0)
            {
                string pertyPath = WebSetting.exePath + "\\定制产品\\产品体系.xml";
                string curtainPath = WebSetting.exePath + "\\定制产品\\curtain.xml";
                string cupboardPath = WebSetting.exePath + "\\定制产品\\cupboard.xml";
                string knotpipePath = WebSetting.exePath + "\\定制产品\\wooddoor.xml";
                string nathPath = WebSetting.exePath + "\\定制产品\\bath.xml";
                string engineCuPath = WebSetting.exePath + "\\定制产品\\chuguiE.xml";
                SetDingZhiQuanXian(this.radioYiGui, radioYiGui1, "1", pertyPath);
                SetDingZhiQuanXian(this.radioChuangLian, radioChuangLian1, "1", curtainPath);
                SetDingZhiQuanXian(this.radioChuGui, radioChuGui1, AppSettingUser.CupBoard, cupboardPath);
                SetDingZhiQuanXian(this.radioMuMen, radioMuMen1, AppSettingUser.WdoorType, knotpipePath);
                SetDingZhiQuanXian(this.radioWeiYu, radioWeiYu1, AppSettingUser.BathType, nathPath);
                SetDingZhiQuanXian(this.radioEChuGui, radioEChuGui1, AppSettingUser.EnginType, engineCuPath);
                // This runs after the SetDingZhiQuanXian calls, so it overrides them: with
                // WdoorType "2" the radioMuMen pair is forced visible and the radioYiGui pair is
                // hidden, even if its file exists.
                if (AppSettingUser.WdoorType == "2")
                {
                    this.radioMuMen.Visibility = System.Windows.Visibility.Visible;
                    this.radioMuMen1.Visibility = System.Windows.Visibility.Visible;
                    this.radioYiGui1.Visibility = System.Windows.Visibility.Collapsed;
                    this.radioYiGui.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            #endregion
            #region 入口控制加载
            string oldConfigPath = WebSetting.exePath + "\\webbase.ini";
            // The value is read from the WebBase section with "" as the default. An empty result
            // skips the whole block, so the browser source and ServerPath keep their previous
            // values.
            string TempleUrl = JallaNex.Helper.IniHelper.ReadIniData(oldConfigPath, "WebBase", "TempleUrl", "");//配置
            if (TempleUrl != "")
            {
                string roomName = GetLineHelper.GetLineVar("", "RoomName"); //房间名
                string roomArea = GetLineHelper.GetLineVar("", "RoomArea"); //面积
                string linkUrl = string.Empty;
                string SF = AppSettingUser.SerialCode;
                //==============================
                if (AppSettingUser.ProductLibrary == 0)
                {
                    if (AppSettingUser.ClientName == "YIGUI")
                    {
                        linkUrl = "yigui";
                    }
                    else if (AppSettingUser.ClientName == "ZENRORO")
                    {
                        linkUrl = "zenroro";
                    }
                    else if (AppSettingUser.ClientName == "PELNERIX")
                    {
                        linkUrl = "pelnerix";
                    }
                }
                else
                {
                    linkUrl = "yigui";
                }
                //==============================
                string param = "Client=" + linkUrl + "&sf=" + SF + "&RoomType=" + roomName + "&RoomArea=" + roomArea + "#";
                TempleUrl += "?" + param;
                // new Uri throws UriFormatException if the combined string is not a valid absolute
                // URI. ServerPath is assigned only after the browser source has been set.
                uC_Browser.MyIE.Source = new Uri(TempleUrl);
                ServerPath = TempleUrl;
            }
            #endregion
        }
        /// <summary>
        /// There are three outcomes. qx "1" with an existing file makes both radios visible. qx "1"
        /// with a missing file disables both but leaves their visibility unchanged. Any other qx,
        /// including null, collapses both.
        /// </summary>
        private void SetDingZhiQuanXian(RadioButton radio, RadioButton smallradio, string qx, string filePath)
        {
            if (qx == "1")
            {
                if (File.Exists(filePath))
                {
                    radio.Visibility = System.Windows.Visibility.Visible;
                    smallradio.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    radio.IsEnabled = false;
                    smallradio.IsEnabled = false;
                }
            }
            else
            {
                radio.Visibility = System.Windows.Visibility.Collapsed;
                smallradio.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        private void Win_RightMenu_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Any mouse press inside this window closes the main window's popups.
            mainWindow.HiddenAllPop();
        }
        /// <summary>
        /// The caption depends on the client. The small button window is then owned by the main
        /// window, sized from this window's height and positioned before Show, so it appears in
        /// place. Data loading comes last, once the content has rendered.
        /// </summary>
        private void Win_RightMenu_ContentRendered(object sender, EventArgs e)
        {
            if (AppSettingUser.ClientName == "ZENRORO")
            {
                aishejiname.Text = "大师岛";
            }
            else
            {
                aishejiname.Text = "云样板";
            }
            _smallButton.Owner = mainWindow;
            _smallButton.SetThisHeight(this.Height);
            SetSmallButtonLocation();
            _smallButton.Show();
            #region 加载数据
            LoadContextRender();
            LoadShouCangShiPin(true, "-1");
            #endregion
        }
        /// <summary>
        /// The shared parts tree is always loaded. Extra private types are added only for the
        /// PELNERIX client.
        /// </summary>
        public void LoadContextRender()
        {
            LoadHardDecorateType_First();
            if (JallaNex.AppSettingUser.ClientName == "PELNERIX")
            {
                LoadHardDecorateTypePrivate();
            }
        }
        /// <summary>
        /// SetLoction records a new parent origin and keeps both offsets, so the window follows the
        /// parent. For example, a parent at (200,100) with offsets (500,74) puts this window at
        /// (700,174).
        /// </summary>
        public void SetLoction(double x, double y)
        {
            Parent_X = x;
            Parent_Y = y;
            this.Left = x + H_OffSet;
            this.Top = y + V_OffSet;
        }
        /// <summary>
        /// Set_HV_Offset replaces both offsets with absolute values. SetH_Offset, SetV_Offset and
        /// SetLoctionByParent instead add to the current offsets.
        /// </summary>
        public void Set_HV_Offset(double h, double v)
        {
            H_OffSet = h;
            V_OffSet = v;
            this.Left = Parent_X + H_OffSet;
            this.Top = Parent_Y + V_OffSet;
        }
        /// <summary>
        /// The horizontal offset is replaced, and Top is reapplied from the stored vertical offset.
        /// </summary>
        public void Set_H_Offset(double h)
        {
            H_OffSet = h;
            this.Left = Parent_X + H_OffSet;
            this.Top = Parent_Y + V_OffSet;
        }
        /// <summary>
        /// Parent_Width is used by the horizontal snap in FinishMouseUp, and Parent_Height is used
        /// by CalHeight, which runs straight away.
        /// </summary>
        public void SetParentHeight(double parentWidth,double parentHeight)
        {
            Parent_Width = parentWidth;
            Parent_Height = parentHeight;
            CalHeight();
        }
        public void CalHeight()
        {
            // The bottom edge is Top + Height = Parent_Y + Parent_Height + 74, whatever V_OffSet
            // is. For example, with a parent height of 800, an offset of 74 gives a height of 800
            // and an offset of 100 gives 774.
            this.Height = Parent_Height - V_OffSet + 74;
        }
        public void SetH_Offset(double h)
        {
            // The offset is relative, and only Left is refreshed.
            H_OffSet += h;
            this.Left = Parent_X + H_OffSet;
        }
        public void SetV_Offset(double h)
        {
            // The parameter is named h but moves the window vertically. The offset is relative,
            // and only Top is refreshed.
            V_OffSet += h;
            this.Top = Parent_Y + V_OffSet;
        }
        /// <summary>
        /// Despite being named x and y, the arguments are deltas added to the offsets. This is the
        /// path the drag takes.
        /// </summary>
        public void SetLoctionByParent(double x, double y)
        {
            H_OffSet += x;
            V_OffSet += y;
            this.Left = this.Parent_X + H_OffSet;
            this.Top = this.Parent_Y + V_OffSet;
        }
        private void DropObj_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        private void DropObj_MouseLeave(object sender, MouseEventArgs e)
        {
        }
        private void Send2D_Drop_MouseDownCommand(object sender, MouseButtonEventArgs e)
        {
            mainWindow.N_SetTitle("门窗梁柱阳台");
            Drop_Command rig_cmd;
            // The StackPanel's name is the command. If the name matches no Drop_Command member,
            // TryParse leaves rig_cmd at the enum's default value and that value is sent.
            Enum.TryParse(((StackPanel)sender).Name, out rig_cmd);
            // A fixed (0,0) point is passed, so the scene does not receive the mouse position from
            // this event.
            System.Drawing.Point rig_point = new System.Drawing.Point(0, 0);
            mainWindow.Scence_Set.Send2D_Drop_MouseDownCommand(rig_cmd, rig_point);
        }
        private void Send2D_Drop_MouseMoUpCommand(object sender, MouseButtonEventArgs e)
        {
            #region 传递参数
            // Again a fixed (0,0) point is passed, and the event's own position is not used.
            System.Drawing.Point rig_point = new System.Drawing.Point(0, 0);
            #endregion
            mainWindow.Scence_Set.Send2D_Drop_MouseMoUpCommand(rig_point);
        }
        private void Send2D_Drop_MouseMoveCommand(object sender, MouseEventArgs e)
        {
            #region 传递参数
            // Moves also pass (0,0), the same as the down and up handlers.
            System.Drawing.Point rig_point = new System.Drawing.Point(0, 0);
            #endregion
            mainWindow.Scence_Set.Send2D_Drop_MouseMoveCommand(rig_point);
        }
        private void Send2D_Command(object sender, RoutedEventArgs e)
        {
            // The button's name drives everything here. Any name that contains "Create_Wall" opens
            // the 2D drawing window in its true mode, and every other name opens it in the false
            // mode.
            mainWindow.CheckIsLoad();
            string send = ((Button)sender).Name;
            if (send.Contains("Create_Wall"))
                mainWindow.Show_WinDraw2D(true);
            else
                mainWindow.Show_WinDraw2D(false);
            #region 传递参数
            Command2D cmd2d;
            // A name that matches no Command2D member leaves cmd2d at its default value, which
            // then goes down the else branch.
            Enum.TryParse(send, out cmd2d);
            #endregion
            if (cmd2d.ToString() == "Auto_InsertBack")
            {
                // The project is created first. Return codes 2 and 3 stop before the title and the
                // background image, and every other code continues.
                int ret = mainWindow.Scence_Set.CreateProgect();
                if (ret == 2 || ret == 3)
                {
                    return;
                }
                mainWindow.N_SetTitle("户型图");
                mainWindow.ShowInserBackImg();
            }
            else
            {
                // Titles are set by exact name comparison, unlike the Contains check above, so a
                // name that only contains "Create_Wall" gets no title.
                if (send == "Create_Hole") mainWindow.N_SetTitle("满铺吊顶、洞口");
                else if (send == "Create_DiaoDing" || send == "Create_DiTai") mainWindow.N_SetTitle("地台吊顶");
                else if ("Create_Wall"==send) mainWindow.N_SetTitle("墙体角度");
                mainWindow._server_2D.Send_2D_Command(cmd2d);
                // After the command is sent, a modal room dialog opens, prefilled with the current
                // wall height and thickness from Get_Parameters. The confirm handler must be
                // attached before ShowDialog, which blocks until the dialog closes. The handler
                // sets the wall parameters as floats before CreateRoom, and it fills DrawType from
                // LenE.
                if (cmd2d.ToString() == "Create_Room")
                {
                    SelectRoomxaml myWindow = new SelectRoomxaml();
                    myWindow.Owner = this;
                    myWindow.onqueren += delegate (SelectRoomxaml options)
                    {
                        mainWindow._server_2D.Set_Parameters_WallHeightAndWallHou((float)myWindow.WallHeight, (float)myWindow.WallHou);
                        CreateRoomModel CreateRoomModel = new CreateRoomModel();
                        CreateRoomModel.LenA = options.LenA;
                        CreateRoomModel.LenB = options.LenB;
                        CreateRoomModel.LenC = options.LenC;
                        CreateRoomModel.LenD = options.LenD;
                        CreateRoomModel.Angle = options.Angle;
                        CreateRoomModel.DrawType = options.LenE;
                        CreateRoomModel.RoomTP = options.RoomTP;
                        mainWindow._server_2D.CreateRoom(CreateRoomModel);
                    };
                    ParametersModel model = mainWindow._server_2D.Get_Parameters();
                    myWindow.obj_WallGao.Text = model.N_WallHeight.ToString();
                    myWindow.obj_WallHou.Text = model.N_WallThickness.ToString();
                    myWindow.ShowDialog();
                }
            }
        }
        #region 设计方案5
        /// <summary>
        /// 标准库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Radio_MoKuai_Click(object sender, RoutedEventArgs e)
        {
            SetShowDBPanel("标准模块");
        }
        /// <summary>
        /// 通用标准模块库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Radio_TongYongMoKuai_Click(object sender, RoutedEventArgs e)
        {
            SetShowDBPanel("通用标准模块");

        }
        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            // Clicks raised before the window has loaded are ignored, so setting radios during
            // start-up does not load any panel.
            if (this.IsLoaded)
            {
                RadioButton radio = sender as RadioButton;
                if (radio != null)
                {
                    string radioText = string.Empty;
                    // Matching uses substrings, so the small radios (for example radioYiGui1) map
                    // to the same category as the large ones. A name that matches no branch leaves
                    // radioText empty, and SetShowDBPanel then does nothing.
                    if (radio.Name.Contains("radioYiGui"))
                    {
                        radioText = "衣柜";
                    }
                    else if (radio.Name.Contains("radioChuGui"))
                    {
                        radioText = "橱柜";
                    }
                    else if (radio.Name.Contains("radioMuMen"))
                    {
                        mainWindow.N_SetTitle("木门使用");
                        radioText = "木门墙板";
                    }
                    else if (radio.Name.Contains("radioMenChuang"))
                    {
                        radioText = "公司材质";
                    }
                    else if (radio.Name.Contains("radioEChuGui"))
                    {
                        radioText = "工程橱柜";
                    }
                    else if (radio.Name.Contains("radioChuangLian"))
                    {
                        mainWindow.N_SetTitle("窗帘使用");
                        radioText = "窗帘";
                    }
                    else if (radio.Name.Contains("radioBiaoKuai"))
                    {
                        radioText = "标准模块";
                    }
                    else if (radio.Name.Contains("radio19888"))
                    {
                        radioText = "19888套餐";
                    }
                    else if (radio.Name.Contains("radioWeiYu"))
                    {
                        radioText = "工程卫浴";
                    }
                    SetShowDBPanel(radioText);
                }
            }
        }
        /// <summary>
        /// 设置显示按钮
        /// </summary>
        /// <param name="type"></param>
        public void SetShowDBPanel(string type, bool replace = false)
        {
            // An empty type returns at once and leaves BigClass unchanged. Any other type is
            // stored in BigClass before the limit check, so a refused module still changes
            // BigClass.
            if (type != "")
            {
                BigClass = type;
                #region 标准模块
                // Contains also matches "通用标准模块", so both module types take the local branch. The
                // usage-limit check applies only to the exact "标准模块" and to clients other than
                // ZENRORO.
                if (type.Contains("标准模块"))
                {
                    if (JallaNex.AppSettingUser.ClientName != "ZENRORO" && type == "标准模块" && BRIRIVIK.Helper.WebSetting.Test_FuncLimit("标准模块限制") == false)
                    {
                        quarovia.MainMenuInfo.StyleHelper.ShowMessageBox_Error("您的使用期限已到，请联系管理员");
                        return;
                    }
                    New_Set_RightShowFunction("btnDingZhi_Panel");
                    LoadDingZhiChanPin_Local(type, replace);
                }
                #endregion
                #region 定制类
                else
                {
                    // A user library of 1 loads categories from the service, and any other value
                    // loads them from local files. Both paths then switch the right panel to
                    // btnDingZhi_Panel.
                    if (JallaNex.AppSettingUser.ProductLibrary == 1)
                    {
                        LoadDingZhiChanPin_Inter(type, replace);
                        New_Set_RightShowFunction("btnDingZhi_Panel");

                    }
                    else
                    {
                        LoadDingZhiChanPin_Local(type, replace);
                        New_Set_RightShowFunction("btnDingZhi_Panel");
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// 加载互联网库 定制产品
        /// </summary>
        /// <param name="type"></param>
        /// <param name="replace"></param>
        private void LoadDingZhiChanPin_Inter(string type, bool replace)
        {
            // The "标准模块" type shows the standard grid, hides the custom grid, clearBtn and
            // ButtonLa, and hands loading to LoadStandardType_Inter.
            if (type == "标准模块")
            {
                clearBtn.Visibility = System.Windows.Visibility.Collapsed;
                dingzhiTitle.Text = type;
                gridBiaoZhun.Visibility = System.Windows.Visibility.Visible;
                gridDingZhi.Visibility = System.Windows.Visibility.Collapsed;
                ButtonLa.Visibility = System.Windows.Visibility.Collapsed;
                LoadStandardType_Inter(type, replace);
                return;
            }
            clearBtn.Visibility = System.Windows.Visibility.Visible;
            gridBiaoZhun.Visibility = System.Windows.Visibility.Collapsed;
            gridDingZhi.Visibility = System.Windows.Visibility.Visible;
            ButtonLa.Visibility = System.Windows.Visibility.Visible;
            // The service category numbers are 衣柜 0, 橱柜 1, 木门墙板 2, 门窗 3, 工程橱柜 4 and 窗帘 7. Any
            // other type, such as "工程卫浴", keeps 0.
            int classbig = 0;

            if (type == "衣柜") { classbig = 0; mainWindow.N_SetTitle("定制产品-衣柜按钮"); }
            else if (type == "橱柜") classbig = 1;
            else if (type == "木门墙板") { classbig = 2; mainWindow.N_SetTitle("木门使用"); }
            else if (type == "门窗") classbig = 3;
            else if (type == "工程橱柜") classbig = 4;
            else if (type == "窗帘") classbig = 7;

            // A type with no branch here, such as "工程橱柜", leaves dingzhiTitle with whatever text
            // it had before.
            if (type == "衣柜")
            {
                dingzhiTitle.Text = "衣柜";
            }
            else if (type == "橱柜")
            {
                dingzhiTitle.Text = "厨卫";
            }
            else if (type == "木门墙板")
            {
                dingzhiTitle.Text = "木门";
            }
            else if (type == "门窗" || type == "窗帘")
            {
                dingzhiTitle.Text = "窗帘";
            }
            // The grid is Hidden rather than Collapsed while loading, so it keeps its layout
            // space. ButtonLa is collapsed again, which overrides the Visible set just above.
            gridDingZhi.Visibility = System.Windows.Visibility.Hidden;
            #region
            panelMenuBig.Children.Clear();
            ButtonLa.Visibility = System.Windows.Visibility.Collapsed;
            // The service call runs on a worker thread through BeginInvoke, so this method returns
            // before any data arrives. Results go through Dispatcher.Invoke because WPF controls
            // may only be changed on their owning thread.
            Action loadAction = () =>
            {
                ResultClass<List<DZ_ProductType>> DynamicObject = RightMenuServices.GetTreeDataList(classbig.ToString());
                this.Dispatcher.Invoke(new Action(() =>
                {
                    // If GetErrMessage returns false, the grid stays hidden and nothing is built.
                    if (!GetErrMessage(DynamicObject.ErrorCode))
                        return;
                    gridDingZhi.Visibility = System.Windows.Visibility.Visible;
                    if (DynamicObject == null || DynamicObject.Data == null)
                        return;
                    // Only items whose BigClassText equals the requested type are kept. Group
                    // names come from Distinct, which keeps the order of first appearance.
                    ProductTypeInterList = DynamicObject.Data.Where(m => m.BigClassText == type).ToList();
                    if (ProductTypeInterList.Count > 0)
                    {
                        List<string> GroupProductTypeInterList = ProductTypeInterList.Select(m => m.GroupTypeText).Distinct().ToList();
                        foreach (string groupType in GroupProductTypeInterList)
                        {
                            // Each group starts with a 70-wide border that shows only a 1-pixel
                            // top line, followed by one radio per item. Each radio's Tag holds its
                            // DZ_ProductType for Btn_CheckedInter.
                            Border border = new Border();
                            border.Width = 70;
                            border.Height = 2;
                            border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#8c8d8e"));
                            border.BorderThickness = new Thickness(0, 1, 0, 0);
                            panelMenuBig.Children.Add(border);
                            List<DZ_ProductType> DingZhiProductInter = ProductTypeInterList.Where(m => m.GroupTypeText == groupType).ToList();
                            foreach (DZ_ProductType tempModels in DingZhiProductInter)
                            {
                                RadioButton btn = new RadioButton();
                                btn.Margin = new Thickness(2);
                                btn.Style = FindResource("RanderLiButtonLez") as Style;
                                btn.Content = tempModels.Title;
                                btn.Checked += Btn_CheckedInter;
                                btn.Tag = tempModels;
                                panelMenuBig.Children.Add(btn);
                            }
                        }
                        // Children[0] is always the first group's separator, so Children[1] is the
                        // first product radio. For example, groups A (2 items) and B (1 item) give
                        // border, A1, A2, border, B1, and A1 gets checked. Checking it fires
                        // Btn_CheckedInter for that product.
                        if (panelMenuBig.Children.Count > 1)
                        {
                            RadioButton btn = panelMenuBig.Children[1] as RadioButton;
                            if (btn != null)
                            {
                                btn.IsChecked = true;
                            }
                        }
                    }
                    else
                    {
                        // When no item matches, the second-level menu and PanelHardDecorate are
                        // cleared so content from the previous category is not left on screen.
                        this.panelMenuBigTwo.Children.Clear();
                        PanelHardDecorate.Children.Clear();
                    }
                }));
            };
            loadAction.BeginInvoke(null, null);
            #endregion
        }
        #endregion
        /// <summary>
        /// 读取文本文件内容
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string readFileStr(string path)
        {
            try
            {
                // Encoding.Default is the system's ANSI code page on .NET Framework, so the file
                // must be saved in that encoding.
                using (StreamReader reader = new StreamReader(path, Encoding.Default))
                {
                    string content = "";
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Lines are joined with no separator, so a file holding "a" and "b" on two
                        // lines returns "ab".
                        content += line;
                    }
                    return content;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing file, shows the stack trace in a message box
                // and returns "".
                MessageBox.Show(ex.StackTrace.ToString());
                return "";
            }
        }
        private void TreePartsBasePartsType_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            PartsType partsType = TreePartsBasePartsType.SelectedItem as PartsType;
            if (partsType != null)
            {
                string id = partsType.id;
                // The tree reloads the current page for the newly selected node; the page number
                // is not reset to 1. A page number of zero or less loads nothing.
                if (partsBasPageInt <= 0)
                    return;
                // The Action is invoked synchronously, so the load runs on the UI thread before
                // this handler returns.
                new Action(() =>
                {
                    LoadHardDecorate(partsBasPageInt.ToString(), id, PanelDecoration);
                }).Invoke();
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // Paging stops only when the page exactly equals partsBasPageCount. The page number is
            // raised only when a tree node is selected, so it never moves without a reload.
            if (partsBasPageInt == partsBasPageCount)
                return;
            PartsType partsType = TreePartsBasePartsType.SelectedItem as PartsType;
            if (partsType != null)
            {
                string id = partsType.id;
                partsBasPageInt++;
                LoadHardDecorate(partsBasPageInt.ToString(), id, PanelDecoration);
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            // The previous-page handler stops at page 1 and, like next, changes the page only when
            // a node is selected.
            if (partsBasPageInt == 1)
                return;
            PartsType partsType = TreePartsBasePartsType.SelectedItem as PartsType;
            if (partsType != null)
            {
                string id = partsType.id;
                partsBasPageInt--;
                LoadHardDecorate(partsBasPageInt.ToString(), id, PanelDecoration);
            }
        }
        /// <summary>
        /// 尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            PartsType partsType = TreePartsBasePartsType.SelectedItem as PartsType;
            if (partsType != null)
            {
                string id = partsType.id;
                // Jumps straight to partsBasPageCount, whatever page is current.
                partsBasPageInt = partsBasPageCount;
                LoadHardDecorate(partsBasPageInt.ToString(), id, PanelDecoration);
            }
        }
        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            PartsType partsType = TreePartsBasePartsType.SelectedItem as PartsType;
            if (partsType != null)
            {
                string id = partsType.id;
                // Jumps back to page 1, whatever page is current.
                partsBasPageInt = 1;
                LoadHardDecorate(partsBasPageInt.ToString(), id, PanelDecoration);
            }
        }
        /// <summary>
        /// 加载子级结构树
        /// </summary>
        public void LoadHardDecorateType_First()
        {
            RightMenuServices services = new RightMenuServices();
            // Types are fetched with the argument 1 and sorted by seq before LoadHardDecorateType
            // builds the tree from the sorted list.
            var lt = services.SelectPartsBasePartsType(1);
            this.PublicPartsTypeListBegin = lt;
            this.PublicPartsTypeListBegin = this.PublicPartsTypeListBegin.OrderBy(x => x.seq).ToList();
            LoadHardDecorateType();
        }
        /// <summary>
        /// 加载结构树
        /// </summary>
        public void LoadHardDecorateType()
        {
            // Before the window has loaded this returns at once. The tree, menu and filters are
            // then not built until it is called again.
            if (!this.IsLoaded)
                return;
            ViewModel model = new ViewModel(PublicPartsTypeListBegin);
            this.PublicPartsTypeListAfter = model.TreeNodes;
            if (AppSettingUser.ClientName == "ZENRORO")
            {
                // For ZENRORO, the "成品配套" node is removed and the first remaining node gets the
                // id "300". The tree is then shown ordered by id, which is a string comparison.
                // The second node is expanded and its first child selected.
                var partModel = model.TreeNodes.Find(m => m.tname == "成品配套");
                model.TreeNodes.Remove(partModel);
                if (model.TreeNodes.Count > 0)
                {
                    model.TreeNodes[0].id = "300";
                    this.TreePartsBasePartsType.DataContext = model.TreeNodes.OrderBy(m => m.id);
                    if (model.TreeNodes.Count > 1)
                    {
                        model.TreeNodes[1].IsExpanded = true;
                        if (model.TreeNodes[1].ChildList.Count > 0)
                        {
                            model.TreeNodes[1].ChildList[0].IsSelected = true;
                        }
                    }
                }
            }
            else
            {
                this.TreePartsBasePartsType.DataContext = model.TreeNodes;
                if (model.TreeNodes.Count > 0)
                {
                    // For every other client, the first node is expanded and its first child
                    // selected, if it has one.
                    model.TreeNodes[0].IsExpanded = true;
                    if (model.TreeNodes[0].ChildList.Count > 0)
                        model.TreeNodes[0].ChildList[0].IsSelected = true;
                }
            }
            // After the tree, the category menu is rebuilt from the same nodes. Then the colour
            // and style filter radios are recreated from the service, each with its id in Tag for
            // the Checked handlers.
            this.TreePartsBasePartsType1.Visibility = System.Windows.Visibility.Visible;
            Bind_LoadHardDecorateType(model);
            List<PartsBaseColor> cLt = RightMenuServices.SelectPartsBaseColor(1);
            List<PartsBaseStyle> sLt = RightMenuServices.SelectPartsBaseStyle(1);
            // The panels are cleared first so repeated calls do not add duplicate filter radios.
            panelPartsBaseColor.Children.Clear();
            panelPartsBaseStyle.Children.Clear();
            foreach (var item in cLt)
            {
                RadioButton radio = new RadioButton();
                radio.Content = item.cname;
                radio.Tag = item.id;
                radio.Checked += RadioButton_Checked2;
                radio.Style = this.FindResource("RanderLimaunLe") as Style;
                panelPartsBaseColor.Children.Add(radio);
            }
            foreach (var item in sLt)
            {
                RadioButton radio = new RadioButton();
                radio.Content = item.sname;
                radio.Tag = item.id;
                radio.Checked += RadioButton_Checked3;
                radio.Style = this.FindResource("RanderLimaunLe") as Style;
                panelPartsBaseStyle.Children.Add(radio);
            }
        }
        /// <summary>
        /// 绑定分类菜单
        /// </summary>
        /// <param name="model"></param>
        public void Bind_LoadHardDecorateType(ViewModel model)
        {
            // The menu is cleared first, so each call fully replaces the icons from the previous
            // tree.
            this.obj_Model2Menu.Children.Clear();
            foreach (var item in model.TreeNodes)
            {
                Image image = new Image();
                image.Width = 25;
                image.Height = 25;
                image.Margin = new Thickness(0, 5, 0, 0);
                // The icon is Image2\<tname>.png, falling back to 饰品.png. In the white style, a
                // 白色_<tname>.png file wins if it exists, even over the fallback. For example, if
                // only 白色_灯具.png exists, the white style shows it and other styles show 饰品.png.
                string logoPath = AppPtah + "\\Image2\\" + item.tname + ".png";
                if (!System.IO.File.Exists(logoPath))
                {
                    logoPath = AppPtah + "/Image2/饰品.png";
                }
                if (App._MainStyle.style_type == ChildForm.StyleType.白色)
                {
                    var whiteLogoPath = AppPtah + "\\Image2\\白色_" + item.tname + ".png";
                    if (System.IO.File.Exists(whiteLogoPath))
                    {
                        logoPath = whiteLogoPath;
                    }
                }
                StyleHelper.Bind_Image(image, logoPath, false);
                TextBlock txt = new TextBlock();
                txt.HorizontalAlignment = HorizontalAlignment.Center;
                txt.Text = item.tname;
                StackPanel stack = new StackPanel();
                stack.HorizontalAlignment = HorizontalAlignment.Center;
                stack.Children.Add(image);
                stack.Children.Add(txt);
                RadioButton radio = new RadioButton();
                radio.Click += radioKeTing_Click;
                radio.MouseEnter += Bind_RadioButton_MouseEnter;
                radio.MouseLeave += radiozhuangxiu_MouseLeave;
                radio.LostFocus += RadioButton_LostFocus;
                radio.Margin = new Thickness(0, 5, 0, 5);
                radio.Style = this.FindResource("RanderLiButtonLe") as Style;
                // DataContext holds the node name for radioKeTing_Click, while Content holds the
                // icon and label.
                radio.DataContext = item.tname;
                radio.Content = stack;
                this.obj_Model2Menu.Children.Add(radio);
            }
            // A 100-high empty panel at the end adds blank space after the last category.
            StackPanel stackPanel = new StackPanel();
            stackPanel.Height = 100;
            this.obj_Model2Menu.Children.Add(stackPanel);
        }
        /// <summary>
        /// 风格筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Checked3(object sender, RoutedEventArgs e)
        {
            RadioButton radio = sender as RadioButton;
            // StyleId comes from the radio's Tag. With radioAllSearch checked, the reload passes
            // an empty tree value instead of treeValue.
            StyleId = radio.Tag.ToString();
            if (radioAllSearch.IsChecked == true)
            {
                LoadHardDecorate2("", true);
            }
            else
            {
                LoadHardDecorate2(treeValue, true);
            }
            // textColorStyle counts the active filters. This style is one of them, so it shows "2"
            // when a colour is also set and "1" when ColorId is empty.
            if (ColorId != "")
            {
                textColorStyle.Text = "2";
            }
            else
            {
                textColorStyle.Text = "1";
            }
            borderColorStyle.Visibility = System.Windows.Visibility.Visible;
        }
        /// <summary>
        /// 颜色筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Checked2(object sender, RoutedEventArgs e)
        {
            RadioButton radio = sender as RadioButton;
            // The colour filter mirrors the style filter. It stores ColorId and reloads with an
            // empty tree value under radioAllSearch, or with treeValue otherwise.
            ColorId = radio.Tag.ToString();
            if (radioAllSearch.IsChecked == true)
            {
                LoadHardDecorate2("", true);
            }
            else
            {
                LoadHardDecorate2(treeValue, true);
            }
            // The count is "2" when a style is also chosen and "1" when StyleId is empty.
            if (StyleId != "")
            {
                textColorStyle.Text = "2";
            }
            else
            {
                textColorStyle.Text = "1";
            }
            borderColorStyle.Visibility = System.Windows.Visibility.Visible;
        }
        private void RadioButton_Checked_1(object sender, RoutedEventArgs e)
        {
        }
    }
}
