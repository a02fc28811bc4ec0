/*
 * Handles the main window's top and bottom menu bars. Click, focus and mouse-leave handlers open
 * and close the menu popups, and most actions go to the 3D panel as a command constant plus a
 * string argument through Panel_3D.SendCommand_Str. HiddenAllPop runs before a popup opens, so
 * only that popup stays visible. Several 3D actions first check Scence_Set.getDesignMode() or
 * Scence_Set.OptIs2D. Settings come from quarovia.ini and ConfigXML. The file-open paths (cfd,
 * order zip, cxf, cx3d) pass files to _server or Scence_Set and record the kind of file in
 * _open_FileType, which the save-all handler later checks.
 */
using NorvaLin;
using LorroTor;
using GarraVia;
using BRIRIVIK.Helper;
using JallaNex;
using JallaNex.EnumClass;
using JallaNex.Helper;
using BririVik;
using LorriVo;
using LorriVo._2DModel;
using LorriVo._3DModel;
using quarovia.Popup;
using quarovia.MainMenuInfo;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WPF3D.Helper;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using RadioButton = System.Windows.Controls.RadioButton;
using Timer = System.Timers.Timer;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Path = System.IO.Path;
using System.Windows.Forms;
using Cursors = System.Windows.Input.Cursors;
using UserControl = System.Windows.Controls.UserControl;
using Window = System.Windows.Window;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using System.Threading;
using System.Windows.Threading;
using System.Windows.Markup;
using SearchOption = System.IO.SearchOption;


namespace quarovia
{
    public partial class MainWindow : Window
    {

        #region 主界面顶部底部菜单栏点击事件
        #region 鸟瞰半墙图
        private void Btnbanqiang_Click(object sender, RoutedEventArgs e)
        {
            N_SetTitle("鸟瞰半墙图、隐藏墙");

            // Centres the popup vertically on the panel and lifts it 10 units. For example, a
            // panel 800 high and a popup 300 high give 400 - 150 - 10 = 240.
            BanQiangXianshi.VerticalOffset = panel.ActualHeight / 2 - this.BanQiangXianshi.Height / 2 - 10;
            BanQiangXianshi.HorizontalOffset = 195;
            BanQiangXianshi.IsOpen = true;

        }

        #region 显示样式
        /// <summary>
        /// The popup is closed only when the mouse is not over it. This way, clicking into the
        /// popup, which takes focus from the button, does not close it before the click lands.
        /// </summary>
        private void BtnXianShiYingCang_LostFocus(object sender, RoutedEventArgs e)
        {
            if (XianShiYingCang.IsMouseOver == false)
            {
                XianShiYingCang.IsOpen = false;
            }
        }
        #endregion
        #region 样式设置
        /// <summary>
        /// Same rule as the handler above: focus leaving the button closes pop_topMenuSet only if
        /// the pointer is outside the popup.
        /// </summary>
        private void Button_LostFocus_5(object sender, RoutedEventArgs e)
        {
            if (pop_topMenuSet.IsMouseOver == false)
            {
                pop_topMenuSet.IsOpen = false;
            }
        }
        #endregion

        #endregion
        #region 样式设置
        private void Button_Click_10(object sender, RoutedEventArgs e)
        {
            CheckIsLoad();
            // Closes every other menu popup first, so the settings popup is the only one open.
            HiddenAllPop();
            pop_topMenuSet.IsOpen = true;
        }
        #endregion
        #region 下单模式按钮
        private void Window_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }
        private void Window_Deactivated(object sender, EventArgs e)
        {

        }
        #endregion 下单模式按钮

        #region 查看三维结构
        private void BtnShowDrill_Click(object sender, RoutedEventArgs e)
        {
            pop_topMenuProduct.IsOpen = false;
            // Mode 1 is the only design mode in which the command is sent. Any other mode gets a
            // warning dialog asking the user to switch to 3D.
            if (Scence_Set.getDesignMode() == 1)
            {
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_SIT, "");
            }
            else
            {
                CXMessageBox messageBox = new CXMessageBox(BoxType.Warrning, "请先切换到三维状态。");
                messageBox.ShowDialog();
            }

        }
        #endregion


        #region 查看三维结构
        private void BtnViewAxis_Click(object sender, RoutedEventArgs e)
        {
            // Each view-switch button closes the ShiTuQieHuan popup before sending its camera
            // command, so the popup does not stay over the 3D view.
            ShiTuQieHuan.IsOpen = false;
            Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_AXIS, "");
        }
        #endregion


        #region 视图切换
        private void BtnViewCamera_Click(object sender, RoutedEventArgs e)
        {
            ShiTuQieHuan.IsOpen = false;
            Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_CAMERA, "");
        }

        #region 俯视图
        private void BtnViewTop_Click(object sender, RoutedEventArgs e)
        {
            ShiTuQieHuan.IsOpen = false;
            Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_BIRD, "");
        }
        #endregion

        private void BtnViewSave_Click(object sender, RoutedEventArgs e)
        {
            ShiTuQieHuan.IsOpen = false;
            Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_RUS, "");
        }
        #endregion


        #region 隐藏显示按钮
        private void BtnShowAll_Click(object sender, RoutedEventArgs e)
        {
            // After the single show-all command, every category box is set to checked. Each box
            // that was unchecked raises Checked, and because the window is loaded,
            // checkpeishi_Checked then sends that category's own show command. Boxes that were
            // already checked raise nothing.
            Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "2");
            checkpeishi.IsChecked = true;
            checkmen.IsChecked = true;
            checkchouti.IsChecked = true;
            checkyiui.IsChecked = true;
            checkchugui.IsChecked = true;
            checkmumen.IsChecked = true;
            checkgongchengchugui.IsChecked = true;
            checkchengpin.IsChecked = true;
            checkchuanglian.IsChecked = true;
            checkqiangmian.IsChecked = true;
            checkdiaoding.IsChecked = true;
        }
        #endregion

        #region 切换至展示模式
        private void BtnSetLight_Click(object sender, RoutedEventArgs e)
        {
            pop_topMenuSet.IsOpen = false;

            // Like the 3D-structure button, the lighting display is only sent in design mode 1;
            // otherwise the user is warned.
            if (Scence_Set.getDesignMode() == 1)
            {
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_TO_LIGHTOPTSHOW, "");
            }

            else
            {
                CXMessageBox messageBox = new CXMessageBox(BoxType.Warrning, "请先切换到三维状态。");
                messageBox.ShowDialog();
            }
        }
        #endregion

        #region 导入户型图
        public void ShowInserBackImg()
        {
            var openDialog = new System.Windows.Forms.OpenFileDialog() { Filter = "图片 | *.jpg;*.jpeg;*.jpe; *.png;", Title = "选择导入户型图的文件" };
            if (openDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var path = openDialog.FileName;
                // The copy always gets a .png name under exePath\HouseImg, whatever the source
                // extension. For example, C:\a\plan.jpg becomes exePath\HouseImg\plan.png. A later
                // import with the same base name targets the same file.
                var targetPath = exePath + "\\HouseImg\\" + Path.GetFileNameWithoutExtension(path) + ".png";
                // The HouseImg folder must exist before the thumbnail is written. CreateDirectory
                // does nothing if it is already there.
                Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                // From here on, the path returned by MakeThumbnail2_To1000 is used instead of the
                // user's file, so the scene loads the processed copy.
                path = ImageWork.MakeThumbnail2_To1000(path, targetPath);
                Scence_Set.m_sence.New_InsertBackImg(path);
            }
        }
        #endregion
        #region 二维推拉
        private void Button_Click_15(object sender, RoutedEventArgs e)
        {
            // "1" and "0" are the only two arguments this file sends with COMMAND_CHANGE_TYPE_3D.
            // This button sends "1" and the next one sends "0".
            Panel_3D.SendCommand_Str(CommandSetting.COMMAND_CHANGE_TYPE_3D,"1");
        }
        #endregion
        private void Button_Click_16(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.COMMAND_CHANGE_TYPE_3D, "0");
        }

        #region 点击打开产品功能点位置调整
        private void Button_Click_17(object sender, RoutedEventArgs e)
        {
            Panel_3D.SendCommand_Str(CommandSetting.COMMAND_CHANGE_OPT_BODIAN, "");
        }
        #endregion
        #region 构建
        #region 构建 配饰 按钮
        /// <summary>
        /// Shared Checked handler for all eleven category boxes, dispatched on the sender's Name.
        /// Most categories send COMMAND_XS_ALL with a "...Show" token. The wall box instead sends
        /// COMMAND_CHANGE_WALL_ALL with "1".
        /// </summary>
        private void checkpeishi_Checked(object sender, RoutedEventArgs e)
        {
            // Checked events raised before the window has loaded send no command.
            if (this.IsLoaded == true)
            {
                // A box whose Name is not listed matches no case and sends nothing. Renaming a box
                // in markup silently disconnects it.
                switch ((sender as CheckBox).Name)
                {
                    case "checkpeishi":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllAccShow");
                        break;
                    case "checkmen":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllDoorShow");
                        break;
                    case "checkchouti":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllDrawerShow");
                        break;
                    case "checkyiui":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabRobeShow");
                        break;
                    case "checkchugui":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabCupShow");
                        break;
                    case "checkmumen":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabWDoorShow");
                        break;
                    case "checkgongchengchugui":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabProjCupShow");
                        break;
                    case "checkchengpin":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabFixedShow");
                        break;
                    case "checkchuanglian":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabCurtainShow");
                        break;
                    case "checkqiangmian":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_CHANGE_WALL_ALL, "1");//墙面
                        break;
                    case "checkdiaoding":
                        Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCeilingShow");//吊顶
                        break;
                }
            }
        }

        /// <summary>
        /// If the wall box was checked, clearing it raises Unchecked, which sends
        /// COMMAND_CHANGE_WALL_ALL with "0". If it was already clear, nothing is sent.
        /// </summary>
        public void SetWallNotSelect()
        {
            checkqiangmian.IsChecked = false;
        }
        #endregion 构建 配饰 按钮
        #region 构建 配饰 按钮 不选中时
        /// <summary>
        /// Mirror of checkpeishi_Checked with "...Hide" tokens and wall argument "0". Unlike the
        /// Checked handler, it has no IsLoaded guard, so an uncheck sends its command even during
        /// loading.
        /// </summary>
        private void checkpeishi_Unchecked(object sender, RoutedEventArgs e)
        {
            switch ((sender as CheckBox).Name)
            {
                case "checkpeishi":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllAccHide");
                    break;
                case "checkmen":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllDoorHide");
                    break;
                case "checkchouti":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllDrawerHide");
                    break;
                case "checkyiui":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabRobeHide");
                    break;
                case "checkchugui":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabCupHide");
                    break;
                case "checkmumen":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabWDoorHide");
                    break;
                case "checkgongchengchugui":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabProjCupHide");
                    break;
                case "checkchengpin":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabFixedHide");
                    break;
                case "checkchuanglian":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCabCurtainHide");
                    break;
                case "checkqiangmian":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_CHANGE_WALL_ALL, "0");
                    break;
                case "checkdiaoding":
                    Panel_3D.SendCommand_Str(CommandSetting.COMMAND_XS_ALL, "AllCeilingHide");
                    break;
            }
        }
        #endregion 构建 配饰 按钮 不选中时
        #endregion

        private void Button_LostFocus_6(object sender, RoutedEventArgs e)
        {

        }
        #endregion

        #region 参数设置
        private void Btn_CanShuSheZhi(object sender, RoutedEventArgs e)
        {
            pop_topMenuSet.IsOpen = false;
            // The whole ini file is read as text only to find the last section name. The
            // DefaultMode key is then read from that section.
            string AllCode = File.ReadAllText(WebSetting.exePath + "\\quarovia.ini", System.Text.Encoding.Default);
            int dh = AllCode.LastIndexOf("[");
            int bh = AllCode.LastIndexOf("]");
            // Takes the text between the last '[' and the last ']'. For example, "[a]x=1[b]y=2"
            // gives dh = 3 and bh = 5, so DB = "b".
            string DB = AllCode.Substring(dh + 1, bh - dh - 1);
            string dlostr = IniHelper.ReadIniData(WebSetting.exePath + "\\quarovia.ini", DB, "DefaultMode", "");
            // A DefaultMode value containing the effect-picture word selects style 0 (ModeSwitch
            // true). One containing the order word selects style 1 (ModeSwitch false).
            if (dlostr.Contains("效果"))
            {
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_CHANGE_ALL_STYLE, "0");
                ModeSwitch = true;
            }
            else if (dlostr.Contains("下单"))
            {
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_CHANGE_ALL_STYLE, "1");
                ModeSwitch = false;
            }
            else
            {
                // Any other value, including an empty or missing key, is overwritten with the
                // default effect mode before style 0 is applied. The next run then reads a known
                // value.
                IniHelper.WritePrivateProfileString(DB, "DefaultMode", "默认效果模式", WebSetting.exePath + "\\quarovia.ini");
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_CHANGE_ALL_STYLE, "0");
                ModeSwitch = true;
            }
            // The dialog is filled from the current 2D parameters plus the mode just resolved.
            ParametersModel model = _server_2D.Get_Parameters();
            var htcs = new WELBENOR.Set_Parameters
            { N_SkbHeight = model.N_SkbHeight, N_WallThickness = model.N_WallThickness, N_WallHeight = model.N_WallHeight, N_DrawTP = model.N_DrawTP, N_HouseName = model.N_HouseName, N_AutoSaveTime = model.N_AutoSaveTime, N_AutoSave = model.N_AutoSave, ModeState = ModeSwitch };


            htcs.Owner = this;
            htcs.ShowDialog();
            // Only confirmed changes are copied back. ModeState is passed into the dialog but is
            // not read back here.
            if (htcs.Enter)
            {
                model.N_SkbHeight = htcs.N_SkbHeight;
                model.N_WallThickness = htcs.N_WallThickness;
                model.N_WallHeight = htcs.N_WallHeight;
                model.N_DrawTP = htcs.N_DrawTP;
                model.N_HouseName = htcs.N_HouseName;
                model.N_AutoSave = htcs.N_AutoSave;
                model.N_AutoSaveTime = htcs.N_AutoSaveTime;
                _server_2D.Set_Parameters(model);
                // The plinth height is pushed to the 3D server only outside 2D mode. In 2D,
                // Set_Parameters is the only place the new value is stored.
                if (!Scence_Set.OptIs2D)
                {
                    _server_3D.SetFootHeight(htcs.N_SkbHeight);
                }
            }
        }
        #endregion
        #region 隐藏所有Pop
        /// <summary>
        /// Closes every popup in the menu bars. Called before one is opened, so popups never stack.
        /// </summary>
        public void HiddenAllPop()
        {
            pop_topMenuFile.IsOpen = false;
            pop_topMenuPic.IsOpen = false;
            pop_topMenuPrice.IsOpen = false;
            pop_topMenuProduct.IsOpen = false;
            pop_topMenuRender.IsOpen = false;
            pop_topMenuSet.IsOpen = false;

            pop_topMenuToOrder.IsOpen = false;
            pop_topMenuHelp.IsOpen = false;
            pop_topMenuEdit.IsOpen = false;
            pop_HouTai.IsOpen = false;
            XianShiFangShi.IsOpen = false;
            XianShiYingCang.IsOpen = false;
            ShiTuQieHuan.IsOpen = false;
            XianShiYingCang_2D.IsOpen = false;
            Pop_Top_Backfile.IsOpen = false;
            BanQiangXianshi.IsOpen = false;
            popQiehuanmoshi.IsOpen = false;
            popQiehuanmoshi.IsOpen = false;
            kefu.IsOpen = false;
        }
        #endregion


        /// <summary>
        /// These mouse-leave handlers close their popup as soon as the pointer leaves it.
        /// </summary>
        private void XianShiYingCang_MouseLeave(object sender, MouseEventArgs e)
        {
            XianShiYingCang.IsOpen = false;
        }

        private void XianShiYingCang_2d_MouseLeave(object sender, MouseEventArgs e)
        {
            XianShiYingCang_2D.IsOpen = false;
        }

        private void XianShiFangShi_MouseLeave(object sender, MouseEventArgs e)
        {
            XianShiFangShi.IsOpen = false;
        }



        #region 显示2D成品界面
        /// <summary>
        /// When shown, the wall-thickness box is refreshed from the 2D server each time, and the
        /// scene is asked for its parameters. Hiding also clears the hidden title through
        /// N_SetTitle_Hidden.
        /// </summary>
        public void Show_WinDraw2D(bool show)
        {
            if (show)
            {
                win_draw2d.Show();
                win_draw2d.obj_qianghou.Text = _server_2D.Get_Draw2d_Wall_Thickness()+"";//墙厚设置
                Scence_Set.m_sence.New_GetParameters(true);
            }
            else
            {
                N_SetTitle_Hidden();
                win_draw2d.Hide();
            }
        }
        #endregion



        #region 标题栏

        #region 文件->保存->保存所有
        private void opt_baocunchangjin_Click(object sender, RoutedEventArgs e)
        {
            // Save-all is refused in 2D, and also for files opened as an imported order or as a
            // cfd. ConnectionZenroroCRM(false) must also succeed before the scene is saved.
            if (TestIs2D()) { return; }
            if (_open_FileType == NorvaLin.OpenFileType.OrderFile)
            {
                System.Windows.Forms.MessageBox.Show("订单文件不支持保存所有");
                return;
            }
            if (_open_FileType == NorvaLin.OpenFileType.OrderCX3D)
            {
                System.Windows.Forms.MessageBox.Show("此文件不支持保存所有");
                return;
            }
            if (ConnectionZenroroCRM(false))
            {
                N_SetTitle("保存所有");
                Scence_Set.New_SaveFile(true, false);
            }
        }
        #endregion
        #region 显示 标题菜单的顶部图标实体

        private void StackPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            pop_topMenuFile.IsOpen = false;
        }
        private void pop_topMenuPic_MouseLeave(object sender, MouseEventArgs e)
        {
            pop_topMenuPic.IsOpen = false;
        }
        private void pop_topMenuRender_MouseLeave(object sender, MouseEventArgs e)
        {
            pop_topMenuRender.IsOpen = false;
        }
        private void pop_topMenuPrice_MouseLeave(object sender, MouseEventArgs e)
        {
            pop_topMenuPrice.IsOpen = false;
        }

        private void pop_topMenuToOrder_MouseLeave(object sender, MouseEventArgs e)
        {
            pop_topMenuToOrder.IsOpen = false;
        }

        private void pop_topMenuProduct_MouseLeave(object sender, MouseEventArgs e)
        {
            pop_topMenuProduct.IsOpen = false;
        }

        private void pop_topMenuSet_MouseLeave(object sender, MouseEventArgs e)
        {
            pop_topMenuSet.IsOpen = false;
        }



        private void ShiTuQieHuan_MouseLeave(object sender, MouseEventArgs e)
        {
            ShiTuQieHuan.IsOpen = false;
        }

        /// <summary>
        /// Closes the edit popup on focus loss only when the pointer is not over it, so clicks
        /// inside the popup still reach their targets.
        /// </summary>
        private void btnEditSet_LostFocus(object sender, RoutedEventArgs e)
        {
            if (pop_topMenuEdit.IsMouseOver == false)
            {
                pop_topMenuEdit.IsOpen = false;
            }
        }
        #endregion
        #region  标题菜单 编辑
        private void btnEditSet_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            pop_topMenuEdit.IsOpen = true;
        }
        #endregion

        /// <summary>
        /// Shared by the effect-picture and order-mode radio buttons and matched by Name. In 2D,
        /// both are ignored and no style command is sent.
        /// </summary>
        private void checkxiadan_Checked(object sender, RoutedEventArgs e)
        {
            if (Scence_Set.OptIs2D) { return; }
            RadioButton rtb = sender as RadioButton;
            if (rtb.Name == "checkxiaoguotu")
            {
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_CHANGE_ALL_STYLE, "0");
            }
            if (rtb.Name == "checkxiadan")
            {
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_CHANGE_ALL_STYLE, "1");
            }
        }

        #region 浏览方式 自由 平面 垂直 接触
        private void obj_liulanfangshi_Click(object sender, RoutedEventArgs e)
        {
            // Checked sends "0" and unchecked sends "1", the reverse of the box state. The same
            // value is stored under FuncID_WalkViewState.
            if (obj_liulanfangshi.IsChecked == true)
            {
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_LIULANFANGSHI_Visibility, "0");
                ConfigXML.WriteConfigXMLData("FuncID_WalkViewState", "0");
            }
            else
            {
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_LIULANFANGSHI_Visibility, "1");
                ConfigXML.WriteConfigXMLData("FuncID_WalkViewState", "1");
            }
        }

        #endregion
        #region 样式 效果图模式 下单模式
        /// <summary>
        /// true 表示效果图
        /// </summary>
        /// <param name="vis"></param>
        void HideShowModeButton(bool vis)
        {
            // true shows the edit, lighting and backend-management buttons. false collapses them
            // and also hides the element host and the right menu's left panel. Both branches hide
            // the 3D object details window.
            if (vis)
            {
                this.btnEditSet.Visibility = Visibility.Visible;
                this.btnLinghtSet.Visibility = Visibility.Visible;
                opt_HouTaiManage.Visibility = Visibility.Visible;
                win_3DObjectDetails.Hide();
            }
            else
            {
                this.btnEditSet.Visibility = Visibility.Collapsed;
                this.btnLinghtSet.Visibility = Visibility.Collapsed;
                opt_HouTaiManage.Visibility = Visibility.Collapsed;
                HiddenElementHost();

                win_3DObjectDetails.Hide();
                win_rightmenu.HideLeftMenu();
            }
        }
        #endregion
        
        #region 重新加载
        private void opt_reloaddata_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();
            // The flag is set before ReLoadData runs, so it is already true for the whole reload.
            ReLoadModel = true;
            Scence_Set.ReLoadData();//重新加载模型数据
        }
        #endregion

        #region 打开cfd文件
        private void btnOpenOldcfd_Click(object sender, RoutedEventArgs e)
        {
            //打开cfd
            HiddenAllPop();
            var opened = new Microsoft.Win32.OpenFileDialog() { Filter = "(.cfd)|*.cfd" };
            N_SetTitle("打开cfd文件");
            if (opened.ShowDialog() == true)
            {
                // Open_OrderCx3dFile returns the server's code. 0 marks the file as a cfd order
                // and 1 as a cxf. Any other code leaves _open_FileType unchanged, and
                // SetOrderNumber is called in every case.
                var i = Open_OrderCx3dFile(opened.FileName);
                if (i == 0)
                {
                    _open_FileType = OpenFileType.OrderCX3D;
                }
                else if (i == 1)
                {
                    _open_FileType = OpenFileType.Cxf;
                }
                SetOrderNumber();
            }

        }
        #region 打开CFD文件
        public int Open_OrderCx3dFile(string filePath)
        {
            HiddenAllPop();
            // The 2D drawing and background-image windows are hidden, and the view switched to 3D,
            // before the file is loaded.
            win_draw2d.Hide();
            win_showbackimgbar.Hide();
            SetStyleIs2DOr3D(false, true);
            Scence_Set.OptIs2D = false;
            int ret = _server.OpenCFD_From_File(filePath);
            // The scene objects are rebuilt and redrawn only when the load returns 0. Other codes
            // go straight back to the caller.
            if (ret == 0)
            {
                Scence_Set.m_sence.New_CreateObject();
                Scence_Set.m_sence.draw();
            }
            return ret;
        }
        #endregion
        #endregion

        #region 导入订单
        private void btnOpenOrderFile_Click(object sender, RoutedEventArgs e)
        {
            HiddenAllPop();

            //导入订单zip文件
            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Filter = "(.zip)|*.zip";
            N_SetTitle("导入订单");
            if (ofd.ShowDialog() == true)
            {
                // ImprotOrderFile returns false for every missing-file case below. A false result
                // shows one generic error here.
                if (!ImprotOrderFile(ofd.FileName))
                {
                    StyleHelper.ShowMessageBox_Error("导入订单失败");
                }
            }
        }
        #region 导入订单
        public bool ImprotOrderFile(string filePath)
        {
            string tempPath = exePath + "\\tempzip";
            #region 删除目录下的旧目录
            // Makes sure tempPath and its design subfolder exist, or passes them to
            // FileHelper.DeleteDir if they already do, before the archive is extracted there.
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            else
            {
                FileHelper.DeleteDir(tempPath, false);
            }
            if (!Directory.Exists(tempPath + "\\design"))
            {
                Directory.CreateDirectory(tempPath + "\\design");
            }
            else
            {
                FileHelper.DeleteDir(tempPath + "\\design", false);
            }
            #endregion
            //解压订单文件
            if (!UnZipFloClass.UnZipFile(filePath, tempPath, ""))
            {
                CXMessageBox messageBox = new CXMessageBox(BoxType.Error, "文件解压缩失败！");
                messageBox.ShowDialog();
            }
            else
            {
                string str = tempPath + "\\bom.cxz";


                // After the outer archive, three steps must succeed in order. First bom.cxz must
                // exist and is extracted with a password. Next design.dsg must exist and extract.
                // Missing bom.cxz, missing design.dsg, or a failed design.dsg extraction returns
                // false.
                if (System.IO.File.Exists(str))
                {
                    UnZipFloClass.UnZipFile(str, tempPath, "<ORDER_ARCHIVE_PASSWORD>");//获取解密后的数据
                    string cfdfile = tempPath + "\\design.dsg";//cfd文件
                    if (File.Exists(cfdfile))
                    {
                        if (!UnZipFloClass.UnZipFile(cfdfile, tempPath, ""))//获取cfd解密后的数据
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            string strPath = tempPath + "\\design.cxf";
            if (System.IO.File.Exists(strPath))
            {
                // The ImportElement_Dsg setting becomes the downModel flag: only the exact value
                // "1" gives true.
                string checkClick = ConfigXML.ReadConfigXMLData("ImportElement_Dsg");

                bool exBingji = false;
                if (checkClick == "1")
                {
                    exBingji = true;
                }
                // The cxf branch returns true without setting _open_FileType, unlike the cx3d
                // branch below.
                OpenCXFFile(strPath, exBingji);


                return true;
            }


            // Checked only when design.cxf is absent, so an archive with both files opens as cxf.
            string strPath1 = tempPath + "\\design.cx3d";
            if (System.IO.File.Exists(strPath1))
            {
                OpenCX3DFile(strPath1);
                _open_FileType = OpenFileType.OrderFile;
                return true;
            }

            return false;
        }


        public void OpenCXFFile(string cxfPath, bool downModel = true)
        {
            // OpenFileSetStyle is passed along as the callback for the scene's open routine.
            Scence_Set.New_OpenFile(cxfPath, downModel, OpenFileSetStyle);
        }

        public void OpenCX3DFile(string cx3d)
        {
            // Clears the 2D windows and rebuilds and redraws the scene before switching to 3D and
            // loading the cx3d file. IsOpenOrder is set last.
            win_draw2d.Hide();
            win_showbackimgbar.Hide();
            Scence_Set.m_sence.New_CreateObject();
            Scence_Set.m_sence.draw();
            Scence_Set.OptIs2D = false;
            SetStyleIs2DOr3D(false, true);
            _server.OpenCx3d_From_File(cx3d);
            IsOpenOrder = true;
        }
        #endregion
        /// <summary>
        /// 读取文本数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string readFileStr(string path)
        {
            StreamReader sr = new StreamReader(path, Encoding.Default);
            {
                String line;
                string Str = "";
                // Lines are joined without separators, so "a\nb" gives "ab".
                while ((line = sr.ReadLine()) != null)
                {
                    Str += line;
                }
                return Str;
            }
        }
        private string ReDataGuiXml(string data0, string datastr, string CurrentFilePath)
        {
            //XmlFile
            string[] list = data0.Split('!');
            for (int i = 0; i < list.Count(); i++)
            {
                var item = list[i];
                string xmlfile = JallaNex.Helper.GetLineHelper.GetLineVar(item, "XmlFile");
                // Only items with a non-empty XmlFile value, and a known current path, are
                // rewritten. The XmlFile text in the item is replaced by the path SearchGuiXml
                // returns. When that is "", the reference is simply removed.
                if (xmlfile != "" && CurrentFilePath != "")
                {
                    string path = SearchGuiXml(xmlfile, CurrentFilePath);
                    item = item.Replace(xmlfile, path);//封装guid路径
                }
                datastr += item + "!";
            }
            return datastr;
        }

        private string SearchGuiXml(string xmlfile, string CurrentFilePath)
        {
            string filename = Path.GetFileName(xmlfile);
            string floder = Path.GetDirectoryName(CurrentFilePath);
            string filenamewithoutextension = Path.GetFileNameWithoutExtension(CurrentFilePath);
            if (CurrentFilePath != "")
            {
                // Looks for the file in a folder named after the current file, next to it. For
                // example, xmlfile "..\door.xml" with CurrentFilePath "D:\x\plan.cxf" checks
                // "D:\x\plan\door.xml".
                string path = floder + "\\" + filenamewithoutextension + "\\" + filename;
                if (System.IO.File.Exists(path))
                {
                    return path;
                }
            }
            // An empty current path, or no file at the expected place, gives "".
            return "";
        }

        #endregion
        #region 设置背景图片
        private void BtnSetBackImg_Click(object sender, RoutedEventArgs e)
        {
            N_SetTitle("更换背景");
            Panel_3D.SendCommand_Str(CommandSetting.COMMAND_SET_BACK_IMG, "");

        }
        #endregion
        #endregion


        #region 布户型界面的OPT选项
        private void btnOpenOldcfd_Click(object sender, MouseButtonEventArgs e)
        {

        }
        #region  布户型 打开布户型
        private void checkBuHuo_Click(object sender, RoutedEventArgs e)
        {

            CheckBox checkBox = sender as CheckBox;

            // Keeps opt_buzhuo and checkBuHuo in the same state. A null or non-CheckBox sender, or
            // an unchecked box, takes the else branch. Each branch sends COMMAND_NEW_BUGHUO and
            // stores the same value under FuncID_SetSnapState.
            if (checkBox != null && checkBox.IsChecked == true)
            {
                opt_buzhuo.IsChecked = true;
                checkBuHuo.IsChecked = true;
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_NEW_BUGHUO, "1");
                ConfigXML.WriteConfigXMLData("FuncID_SetSnapState", "1");
            }
            else
            {
                opt_buzhuo.IsChecked = false;
                checkBuHuo.IsChecked = false;
                Panel_3D.SendCommand_Str(CommandSetting.COMMAND_NEW_BUGHUO, "0");
                ConfigXML.WriteConfigXMLData("FuncID_SetSnapState", "0");
            }

        }
        #endregion


        #endregion
    }
}
