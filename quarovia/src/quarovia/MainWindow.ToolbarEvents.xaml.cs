/*
 * Connects the 3D panel's events, the floating object toolbar, the save and open dialogs and cloud
 * sharing to the main window, turning each user action into a command string sent through
 * Panel.SendCommand_Str. Most handlers start from Scence_Set.panel_3D.strMouseReturnInfo, the
 * '&'-separated key=value text describing the last clicked object, and read it with
 * GetLineHelper.GetLineVar. Nested GroupData uses '$' as its separator, so it is turned back into
 * '&' before its keys are read. A mouse-up on the panel parses that text, sets ObjRot and shows
 * the toolbar near the cursor; the toolbar actions then act on the same selection, and most of
 * them hide the toolbar again. Sharing runs in two steps: ShareLoadFile exports files into a
 * cloudshare folder and builds a query string, then ShareInfo passes that string to ShareServices
 * and opens the matching share window. A window hook receives WM_COPYDATA strings and either
 * stores them, forwards them to the panel or shows them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Diagnostics;
using WPF3D;
using WPF3D.Helper;
using System.Runtime.InteropServices;
using quarovia.MainMenuInfo.ShareInfo;
using System.Drawing;
using JallaNex.Helper;
using LorriVo.OnlineDecor;
using Newtonsoft.Json;
using JallaNex;
using quarovia.ChildForm;
using Panel = GarraVia.Panel_3D;
using quarovia.Popup;
using GarviMex;
using JallaNex.EnumClass;
using BririVik;
using NorvaLin;

namespace quarovia
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 隐藏曲尺显示
        /// </summary>
        public void Hidden_QuJinXianShi()
        {
            // Sends the toggle command with an empty argument; Win_showsavefile_OnEnterSelectPath
            // sends the same command after every file open.
            Panel.SendCommand_Str(CommandSetting.隐藏或显示曲尺复线,"");
        }
        #region 事件
        /// <summary>
        /// 底部状态栏显示信息
        /// </summary>
        /// <param name="info"></param>
        private void Panel_3D_Onpanel3d_ClickShowString(string info)
        {
            // Receives text raised by the 3D panel and shows it unchanged in the bottom status
            // bar.
            textShowString.Text = info;
        }
        private void Scence_Set_OnBaoCun()
        {
            // Save requests from the scene settings all go through N_BaoCun.
            N_BaoCun();
        }

        /// <summary>
        /// 保存方案
        /// </summary>
        /// <param name="path"></param>
        private void Win_showsavefile_OnEnterSavePath(string path)
        {

            //保存文件到指定目录
            if (Scence_Set.New_SaveFile(path, false))
            {
                // After a successful save the dialog is hidden before the confirmation box
                // appears, so the box is not covered by it.
                win_showsavefile.HiddenThis();
                System.Windows.Forms.MessageBox.Show("保存成功");
            }
            else
            {
                // A failed save returns here with no message of its own and skips the new-project
                // and close steps below, so neither runs unless the scene was written.
                return;
            }
            // IsXinJian marks a save that was asked for before creating a new project: once saved,
            // a fresh project is created, popups are hidden and the view style is reset. The flag
            // is cleared so that a later plain save does not create another project.
            if (win_showsavefile.IsXinJian)
            {
                win_showsavefile.HiddenThis();
                Scence_Set.CreateProgect(true);
                HiddenAllPop();
                SetStyleIs2DOr3D(true, true);
                win_showsavefile.IsXinJian = false;
            }
            if (win_showsavefile.IsClose)
            {
                // IsClose marks a save made as part of closing; the process is killed at once
                // after the confirmation box, so no further window shutdown code runs.
                Process.GetCurrentProcess().Kill(); 
            }
        }
        private void Panel_3D_Onpanel3d_ClickPan3DMouseUp()
        {
            // Empty text means the click hit no object, so the toolbar is hidden and nothing else
            // happens.
            string inf = Scence_Set.panel_3D.strMouseReturnInfo;
            if (string.IsNullOrEmpty(inf))
            {
                HiddenElementHost();
                return;
            }

            // ObjRot takes the object's current z rotation so that the rotate button can step on
            // from it. A missing zrot counts as 0, and the value must be a whole-number string for
            // int.Parse.
            string strZrot = GetLineHelper.GetLineVar(inf, "zrot");
            ObjRot = (strZrot != "") ? int.Parse(strZrot) : 0;
            // Reads the node type that decides which toolbar buttons are shown.
            string nodetype = GetLineHelper.GetLineVar(inf, "nodetype");
            if (nodetype == "")
            {
                HiddenElementHost();
            }
            // The buttons are configured for the node type before the toolbar is shown at the
            // cursor, so the toolbar opens with the right set.
            uc_Toolbar.ButtonStatus(nodetype, inf);
            ShowElementHost();
            // The detail window is filled from the same mouse text. details.ProductInfo keeps that
            // text for the detail button (Uc_Toolbar_onxiangqin), which reads its nodetype later.
            Panel_3D_Onpanel3d_ClickShowDetail();
            details.ProductInfo = inf;

            // Gives keyboard focus back to the 3D panel's native window after the toolbar appears.
            SetFocus(Panel.HCxD3dWND);
        }

        private void Win_showsavefile_OnEnterSelectPath(string path)
        {
            // The dialog is hidden before loading starts. OpenFileSetStyle is passed to
            // New_OpenFile as a callback.
            win_showsavefile.HiddenThis();
            bool isopenSuccess = Scence_Set.New_OpenFile(path, true, OpenFileSetStyle);
            // The open type is recorded as _New whether or not the open succeeded.
            _open_FileType = OpenFileType._New;

            Panel.SendCommand_Str(CommandSetting.隐藏或显示曲尺复线, "");
            // When opening fails, the window falls back to a blank working state: the order number
            // is cleared, the grid setting is applied, the 3D option is ticked and walls are
            // deselected.
            if (!isopenSuccess)
            {
                SetOrderNumber(null);
                Set_XianShiWangGe_Click();
                win_cut2dAnd3d.ComeTo3D.IsChecked = true; ;
                SetWallNotSelect();
            }
        }
        /// <summary>
        /// 单属性编辑
        /// </summary>
        private void Panel_3D_Onpanel3d_ClickShowDetail()
        {
            // Loads win_3DObjectDetails with the current selection text;
            // Detailxaml_onOutSidebtnupdate later reads that text back through its Info property.
            string strReturn = Scence_Set.panel_3D.strMouseReturnInfo;
            win_3DObjectDetails.ShowWin(strReturn);
        }
        /// <summary>
        /// 属性编辑
        /// </summary>
        private void Detailxaml_onOutSidebtnupdate()
        {
            // objstr is the text the details window was loaded with, so the edited boxes are
            // compared against the values it held.
            string objstr= win_3DObjectDetails.Info;
            // For node type 18 (the type Uc_Toolbar_onAddAccessories labels as 柜体), each dimension
            // goes out as its own parameter command and only when its box differs from the stored
            // value.
            if (GetLineHelper.GetLineVar(objstr, "nodetype") == "18")
            {
                // GroupType lives inside GroupData, so the '$' separators are turned into '&'
                // before the key can be read.
                string gtstr = GetLineHelper.GetLineVar(GetLineHelper.GetLineVar(objstr, "GroupData").Replace("$", "&"), "GroupType");
                string width = GetLineHelper.GetLineVar(objstr, "width");
                string length = GetLineHelper.GetLineVar(objstr, "length");
                string height = GetLineHelper.GetLineVar(objstr, "height");
                string strData = "NodeID=" + GetLineHelper.GetLineVar(objstr, "NodeID");
                // The box names do not match the keys: pwidth is compared with width and sent as
                // W, pheight with length as D, and pdepth with height as H. For example, stored
                // width 600 and box 800 sends "NodeID=12&Param=W,800"; equal values send nothing.
                if (width != win_3DObjectDetails.pwidth.Text)
                {
                    string str = strData + "&Param=W," + win_3DObjectDetails.pwidth.Text;
                    Panel.SendCommand_Str(CommandSetting.修改家具的参数, str);
                }
                if (length != win_3DObjectDetails.pheight.Text)
                {
                    string str1 = strData + "&Param=D," + win_3DObjectDetails.pheight.Text;
                    Panel.SendCommand_Str(CommandSetting.修改家具的参数, str1);
                }
                if (height != win_3DObjectDetails.pdepth.Text)
                {
                    string str = strData + "&Param=H," + win_3DObjectDetails.pdepth.Text;
                    Panel.SendCommand_Str(CommandSetting.修改家具的参数, str);
                }
                // The z position is always sent, whether or not it changed. "&GroupType=0" is
                // inserted before the parameter only when the group type read above is "0".
                string suatStr = "NodeID=" + GetLineHelper.GetLineVar(objstr, "NodeID");
                if (gtstr == "0")
                {
                    suatStr += "&GroupType=0";
                }

                suatStr = suatStr + "&Param=posz," + win_3DObjectDetails.posZ.Text;
                Panel.SendCommand_Str(CommandSetting.修改家具的参数, suatStr);
            }
            else
            {
                // Every other node type gets a single command carrying all nine fields, with
                // pheight sent as length and pdepth as height. An example is
                // "width=600&length=400&height=800&zpos=0&xpos=100&ypos=200&zrot=90&xrot=0&yrot=0".
                string strSend = "width=" + win_3DObjectDetails.pwidth.Text + "&length=" + win_3DObjectDetails.pheight.Text + "&height=" + win_3DObjectDetails.pdepth.Text;
                strSend = strSend + "&zpos=" + win_3DObjectDetails.posZ.Text + "&xpos=" + win_3DObjectDetails.pX.Text + "&ypos=" + win_3DObjectDetails.pY.Text;
                strSend = strSend + "&zrot=" + win_3DObjectDetails.pZZ.Text;
                strSend = strSend + "&xrot=" + win_3DObjectDetails.pXZ.Text;
                strSend = strSend + "&yrot=" + win_3DObjectDetails.pYZ.Text;
                Panel.SendCommand_Str(CommandSetting.设置物体参数, strSend);
            }

        }

        /// <summary>
        /// 云共享
        /// </summary>
        public string ShareLoadFile(int type)
        {
            // Returns "" whenever nothing can be shared; otherwise it returns the query string
            // that ShareInfo passes on.
            string strSend = "";
            // All share output lives under exePath\cloudshare, which is created if it is missing.
            string strPath = exePath + "\\cloudshare";
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            string dir = strPath + "\\cxp";
            // The cxp folder is emptied and recreated so that files left by an earlier share
            // cannot satisfy the File.Exists checks below, and so the .cxml rename does not hit an
            // existing file.
            FileHelper.DeleteDir(dir, true);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // Type 1 shares the selected cabinet and type 3 the whole scene. Any other value skips
            // both branches and returns "", which ShareInfo ignores.
            if (type == 1)
            {
                string unitPath = dir + "\\unit.xml";
                string groupPath = dir + "\\group.xml";
                // The export is given only the unit path, but it may write group.xml beside it
                // instead, so both names are checked.
                Panel.SendCommand_Str(CommandSetting.导出当前异形根柜中的切片, unitPath);
                // Neither file present means the export produced nothing, and the user is told so.
                if (!File.Exists(unitPath) && !File.Exists(groupPath))
                {
                    ZdfFlatUI.ZMessageBox.Show("文件没有生成！", ZdfFlatUI.EnumPromptType.Promptfalse);
                    return "";
                }
                string Filetype = "1";

                // If group.xml exists it takes precedence: FileType becomes 2 and that file is the
                // one renamed.
                if (File.Exists(groupPath))
                {
                    Filetype = "2";
                    unitPath = groupPath;
                }
                // The exported XML is renamed to a .cxml extension in the same folder; for
                // example, unit.xml becomes unit.cxml.
                string cxmlPath = System.IO.Path.ChangeExtension(unitPath, "cxml");
                File.Move(unitPath, cxmlPath);
                // The client field starts from the software ID. Only when that equals the default
                // identifier is the registry client name checked against the substrings in order;
                // the first match wins, and no match keeps the default.
                string str = AppSettingUser.GetSoftwareID(AppSettingUser.ClientName);
                if (str == "zenroro")
                {
                    string strclient = AppSettingUser.GetRegistry_ClientName();
                    if (strclient.Contains("HOLIKEZZ"))
                    {
                        str = "holikezz";
                    }
                    else if (strclient.Contains("HOLIKEJZ"))
                    {
                        str = "holikedp";
                    }
                    else if (strclient.Contains("RALVAVIO2021"))
                    {
                        str = "ralvavio";
                    }
                    else if (strclient.Contains("HOLIKEZHU"))
                    {
                        str = "holikezhu";
                     }
                    else
                    {
                        str = "zenroro";
                    }
                }
                // Example result: "FileType=2&SerialCode=<serial>&Client=<client>".
                strSend = "FileType=" + Filetype + "&SerialCode=" + AppSettingUser.SerialCode + "&Client=" + str;
            }
            else if (type == 3)
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                // One timestamp is used as the base name, so the preview .jpg and the scene .cxf
                // saved below share the same name.
                string strc = String.Format("{0:yyyyMMddHHmmssffff}", System.DateTime.Now);

                // The panel writes a screenshot of the window to temp.bmp. The using block
                // disposes the bitmap after saving the JPEG copy, which releases its hold on
                // temp.bmp.
                Panel.SendCommand_Str(CommandSetting.获取当前窗口图片, strPath + "\\temp.bmp");
                using (Bitmap btsource = new Bitmap(strPath + "\\temp.bmp"))
                {
                    btsource.Save(dir + "\\" + strc + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                }

                // The whole scene is saved as a .cxf file, and its existence is checked because
                // SaveFile's result is not used.
                Scence_Set.SaveFile(dir + "\\" + strc + ".cxf");
                if (!File.Exists(dir + "\\" + strc + ".cxf"))
                {
                    CXMessageBox cxbox = new CXMessageBox(BoxType.Warrning, "cxf文件生成失败");
                    cxbox.ShowDialog();
                    return "";
                }
                // The room query is sent with "ShareScene", and StrSendTempAuto is read straight
                // after, so the code relies on the command having filled that field before
                // SendCommand_Str returns.
                Panel.SendCommand_Str(CommandSetting.获得房间名称, "ShareScene");
                string roomtype = GetLineHelper.GetLineVar(StrSendTempAuto, "RoomName");
                string roomarea = GetLineHelper.GetLineVar(StrSendTempAuto, "RoomArea");
                string roomcount = GetLineHelper.GetLineVar(StrSendTempAuto, "RoomCount");
                strSend = "FileType=3&SerialCode=" + AppSettingUser.SerialCode;
                string str = AppSettingUser.GetSoftwareID(AppSettingUser.ClientName);
                if (str == "zenroro")
                {
                    string strclient = AppSettingUser.GetRegistry_ClientName();
                    if (strclient.Contains("HOLIKEZZ"))
                    {
                        str = "holikezz";
                    }
                    else if (strclient.Contains("HOLIKEJZ"))
                    {
                        str = "holikedp";
                    }
                    else if (strclient.Contains("RALVAVIO2021"))
                    {
                        str = "ralvavio";
                    }
                    else if (strclient.Contains("HOLIKEZHU"))
                    {
                        str = "holikezhu";
                    }
                    else
                    {
                        str = "zenroro";
                    }
                }
                strSend = strSend + "&Client=" + str;
                strSend = strSend + "&RoomType=" + roomtype;
                strSend = strSend + "&RoomArea=" + roomarea;
                // Temple is 1 when RoomCount is exactly 1 or is missing, and 0 for any other
                // count. For example, RoomCount=3 gives "&Temple=0". A non-numeric count would
                // make int.Parse throw.
                if (roomcount != "")
                {
                    if (int.Parse(roomcount) == 1)
                    {
                        strSend += "&Temple=1";
                    }
                    else
                    {
                        strSend += "&Temple=0";
                    }
                }
                else
                {
                    strSend += "&Temple=1";
                }
            }
            return strSend;
        }
        /// <summary>
        /// 分享平台分享并的响应和切片响应
        /// </summary>
        private void ShareInfo(string msg)
        {
            // An empty string means ShareLoadFile already stopped and, where it had a message,
            // showed it.
            if (msg == "")
            {
                return;
            }
            if (!Directory.Exists(exePath + "\\cloudshare\\cxp\\"))
            {
                Directory.CreateDirectory(exePath + "\\cloudshare\\cxp\\");
            }
            // The full query string goes to the share service. A null reply, a Result containing
            // "false" or a user ID of 0 all count as failure, and sharing stops there.
            ResultInfo getUserInfo = ShareServices.GetShareUser(msg);
            if (getUserInfo == null || getUserInfo.Result.Contains("false") || getUserInfo.ID == 0)
            {
                MainMenuInfo.StyleHelper.ShowMessageBox_Error("请求服务器失败，无法进行分享");
                return;
            }

            if (msg.Length > 0)
            {
                // The FileType key written by ShareLoadFile picks the window: 3 opens the scene
                // share window, and 1 or 2 open the cabinet window. Both get the query and the
                // user ID and are shown modeless with this window as Owner.
                if (msg.Contains("FileType=3"))
                {
                    MainMenuInfo.ShareInfo.SharingScenariosCynenor sharingbase = new MainMenuInfo.ShareInfo.SharingScenariosCynenor(msg, getUserInfo.ID);
                    sharingbase.Owner = this;
                    sharingbase.Show();
                }
                else if (msg.Contains("FileType=2")|| msg.Contains("FileType=1"))
                {
                    MainMenuInfo.ShareInfo.SharingCabinetCynenor sharingbase = new MainMenuInfo.ShareInfo.SharingCabinetCynenor(msg, getUserInfo.ID);
                    sharingbase.Owner = this;
                    sharingbase.Show();
                }
                else
                {
                    CXMessageBox cxbox = new CXMessageBox(BoxType.Info, "未知分享产品");
                    cxbox.ShowDialog();
                }
            }
            else
            {
                CXMessageBox cx = new CXMessageBox(BoxType.Info, "未获取分享信息");
                cx.ShowDialog();
            }
        }
        #endregion
        #region 右键菜单事件
        private void Uc_Toolbar_onClickShareHouse()
        {
            // When NotHaveEnterShowError returns true the share is abandoned before any files are
            // exported.
            if (NotHaveEnterShowError())
            {
                return;
            }
            //按户型发布分享商品
            string msg = ShareLoadFile(3);
            ShareInfo(msg);
        }

        private void Uc_Toolbar_onClickShareCab()
        {
            // Same guard as the scene share; the cabinet path exports the selected cabinet through
            // ShareLoadFile(1).
            if (NotHaveEnterShowError())
            {
                return;
            }
            //分享柜体
            string msg = ShareLoadFile(1);
            ShareInfo(msg);
        }

        /// <summary>
        /// 编辑门板
        /// </summary>
        private void Uc_Toolbar_onClickeditPart()
        {
            // Editing a door panel only hides the toolbar here.
            HiddenElementHost();
        }
        /// <summary>
        /// 铺砖
        /// </summary>
        private void Uc_Toolbar_onClickbrickLaying()
        {
            // Tile laying needs a selection; with none, the method returns without doing anything.
            string strInfo = Scence_Set.panel_3D.strMouseReturnInfo;
            if (string.IsNullOrEmpty(strInfo)) { return; }
            string nodetype = GetLineHelper.GetLineVar(strInfo, "nodetype");
            // Only node types 1 and 3 are handled; any other selection is ignored without a
            // message.
            if (nodetype == "1" || nodetype == "3")
            {
                //地板 
                string strpath = exePath + "\\temp\\outerboundary.xml";
                // The panel exports the boundary of the selected surface to
                // temp\outerboundary.xml, and the tile editor is started only if that file
                // appears.
                if (!Directory.Exists(exePath + "\\temp\\"))
                {
                    Directory.CreateDirectory(exePath + "\\temp\\");
                }
                Panel.SendCommand_Str(CommandSetting.导出当前墙面的边框数据, strpath);
                if (File.Exists(strpath))
                {
                    //等待铺砖程序打开
                    N_SetTitle("铺砖设计");
                    //检测是否已经打开
                    Process[] ps = Process.GetProcessesByName("materialedit");
                    // If any process named materialedit is already running, no second copy is
                    // started, although the title has already been set.
                    if (ps.Length >= 1)
                    {
                        return;
                    }
                    // The panel's native window handle goes as a decimal number in the first
                    // argument and the boundary file path in the second, separated by a space. The
                    // editor is started with exePath as its working folder.
                    long nLong = Panel.HCxD3dWND.ToInt64();
                    //带入句柄参数
                    string args = nLong + " " + strpath;
                    ShellExecute(exePath + "\\materialedit.exe", args, exePath);

                }
                else
                {
                    // The export wrote no boundary file, so a warning is shown instead of starting
                    // the editor.
                    CXMessageBox cxBox = new CXMessageBox(BoxType.Warrning, "数据文件没有找到");
                    cxBox.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 悬浮吊顶
        /// </summary>
        private void Uc_Toolbar_onClicksuspended()
        {
            // The ceiling dialog is modal; its values are used only when IsEnter is true.
            Win_Suspended3D winsus3D = new Win_Suspended3D();
            winsus3D.Owner = this;
            winsus3D.ShowDialog();
            if (winsus3D.IsEnter == true)
            {
                // The limits are checked in order: thickness at least 100, width at least 100 and
                // lamp spacing at least 500. Spacing is checked even when tube lights are off, and
                // the first failure stops everything without sending a command.
                if (winsus3D.Huan_HouDu < 100)
                {
                    System.Windows.MessageBox.Show("吊顶厚度不能小于100mm");
                    return;
                }
                if (winsus3D.Huan_KuanDu < 100)
                {
                    System.Windows.MessageBox.Show("吊顶宽度不能小于100mm");
                    return;
                }
                if (winsus3D.Huan_JianJu < 500)
                {
                    System.Windows.MessageBox.Show("吊顶灯筒间距不能小于500mm");
                    return;
                }
                // Example: thickness 120, width 300, light slot on, top line off and tube lights
                // on at 600 gives
                // "ththick=120&thdepth=300&thcao=1&topline=0&toplight=1&lightdis=600".
                string str = "ththick=" + winsus3D.Huan_HouDu.ToString() + "&thdepth=" + winsus3D.Huan_KuanDu.ToString();
                if (winsus3D.Huan_DengCao == true)
                {
                    str = str + "&thcao=1";
                }
                else
                {
                    str = str + "&thcao=0";
                }
                if (winsus3D.Huan_DingJiaoXian == true)
                {
                    str = str + "&topline=1";
                }
                else
                {
                    str = str + "&topline=0";
                }
                // Without tube lights neither toplight nor lightdis is added, so the command
                // carries no spacing at all.
                if (winsus3D.Huan_TongDeng == true)
                {
                    str += "&toplight=1";
                    str = str + "&lightdis=" + winsus3D.Huan_JianJu.ToString();
                }

                Panel.SendCommand_Str(CommandSetting.吊顶设置, str);
            }
        }
        /// <summary>
        /// 智能配饰
        /// </summary>
        private void Uc_Toolbar_onClickzhinengsheji()
        {
            // Opens the smart-decoration web page through ShowWebUrl with type 0.
            ShowWebUrl(0, true,true);
         }
        /// <summary>
        /// 智能选择 替换
        /// </summary>
        private void Uc_Toolbar_onClicktihuan(string thTP)
        {
            // The replacement list in the right-hand menu is loaded for the type string the
            // toolbar passes in.
            win_rightmenu.LoadReplace(thTP);
        }
        /// <summary>
        /// 同款更换
        /// </summary>
        private void Uc_Toolbar_onSameShowModel()
        {
            // Uc_Toolbar_onMaterial also calls this in place of the material dialog when the
            // product library setting is 1.
            win_rightmenu.Load_SameShow();
        }
        /// <summary>
        /// 镜像
        /// </summary>
        private void Uc_Toolbar_onClickjingxiang()
        {
            // The mirror command takes no argument and acts on the panel's current selection.
            Panel.SendCommand_Str(CommandSetting.镜像操作, "");
            HiddenElementHost();
        }

        /// <summary>
        /// 切换灯具
        /// </summary>
        private void OnClickonClickswitchLamp()
        {
            // The lamp switch command likewise takes no argument and acts on the current
            // selection.
            Panel.SendCommand_Str(CommandSetting.切换灯具, "");
            HiddenElementHost();
        }
        /// <summary>
        /// 灯光编辑
        /// </summary>
        private void OnClicklighting()
        {
            // Opens lighting editing in the right-hand menu.
            win_rightmenu.LoadLighting("10", "", "");
        }

        /// <summary>
        /// 开门
        /// </summary>
        private void Uc_Toolbar_onClickOpenCloseDoor()
        {
            String info = Scence_Set.panel_3D.strMouseReturnInfo;
            if (string.IsNullOrEmpty(info))
            {
                return;
            }
            // GroupData is present for grouped products; its '$' separators become '&' so that
            // opened can be read.
            string gdate = GetLineHelper.GetLineVar(info, "GroupData");
            gdate = gdate.Replace("$", "&");
            string types = GetLineHelper.GetLineVar(info, "GoodsType");
            // Grouped doors and drawers toggle by their opened flag: "0" opens (doors by 90) and
            // "1" closes. Any other value sends nothing.
            if (types.Contains("门") && gdate != "")
            {
                string open = GetLineHelper.GetLineVar(gdate, "opened");
                if (open == "0")
                {
                    Panel.SendCommand_Str(CommandSetting.移动门, "90");
                }
                if (open == "1")
                {
                    Panel.SendCommand_Str(CommandSetting.移动门_1, "");
                }
            }
            else if (types.Contains("抽屉") && gdate != "")
            {
                string open = GetLineHelper.GetLineVar(gdate, "opened");
                if (open == "0")
                {
                    Panel.SendCommand_Str(CommandSetting.移动抽屉, "");
                }
                if (open == "1")
                {
                    Panel.SendCommand_Str(CommandSetting.移动抽屉_1, "");
                }
            }
            //标准门体开关 //旋转门体开关
            if (GetLineHelper.GetLineVar(info, "ObjName").Contains("门") && gdate == "")
            {
                string openStr = GetLineHelper.GetLineVar(info, "openangle");
                if (string.IsNullOrEmpty(openStr)) { return; }
                if (float.Parse(openStr) == 0)
                {
                    Panel.SendCommand_Str(CommandSetting.移动门, "90");
                }
                else
                {
                    Panel.SendCommand_Str(CommandSetting.移动门_1, "");
                }
            }
            // The toolbar is hidden after any door or drawer toggle, and also when the selection
            // matched none of the cases above.
            HiddenElementHost();
        }

        /// <summary>
        /// 编辑异形
        /// </summary>
        private void Uc_Toolbar_onClickeditPanel()
        {
            // The title bar shows the shape-editing prompt until Panel_clickEvent clears it.
            N_SetTitle("异形编辑_中键");

            string Shapestr = Scence_Set.panel_3D.strMouseReturnInfo;
            string nodeID = GetLineHelper.GetLineVar(Shapestr, "NodeID");
            HiddenElementHost();
            // The editor gets the node ID, the full selection text and "白色" when the main style is
            // white, otherwise "". It is modal, so the method waits here until it closes.
            GarviMex.Operation3D.EditPanel editPanel = new GarviMex.Operation3D.EditPanel(nodeID, Shapestr,App._MainStyle.style_type == StyleType.白色 ? "白色" : "");
            editPanel.Owner = this;
            editPanel.clickEvent += new GarviMex.Operation3D.EditPanel.editPanelbutton(Panel_clickEvent);
            editPanel.ShowDialog();
        }

        /// <summary>
        /// Raised by the shape editor. It clears the title and sends the edited data: node type "2"
        /// goes to the shaped-board command, and any other type to the shaped-wall command.
        /// </summary>
        private void Panel_clickEvent(string info, string nodeType)
        {

            N_SetTitle_Hidden();

            if (nodeType == "2")
            {
                Panel.SendCommand_Str(CommandSetting.编辑异形板件, info);
            }
            else
            {
                Panel.SendCommand_Str(CommandSetting.经由传入数据设置异形墙, info);
            }

        }
        /// <summary>
        /// Clears the title prompt and forwards the edited data unchanged to the line modification
        /// command.
        /// </summary>
        private void Panel_clickJiaoxianEvent(string info, string nodeType)
        {

            N_SetTitle_Hidden();

            Panel.SendCommand_Str(CommandSetting.修改线段, info);

        }
        /// <summary>
        /// 材质编辑
        /// </summary>
        public void Uc_Toolbar_onMaterial()
        {
            // The toolbar is hidden first, then the material dialog is set up from the selection
            // and its GroupData.
            HiddenElementHost();
            string pdata = Scence_Set.panel_3D.strMouseReturnInfo;
            string nodetype = GetLineHelper.GetLineVar(pdata, "nodetype");
            string groupdata = GetLineHelper.GetLineVar(pdata, "GroupData").Replace("$", "&");
            string BigClass = GetLineHelper.GetLineVar(groupdata, "BigClass");
            string SubClass = GetLineHelper.GetLineVar(groupdata, "SubColorClass");
            string ColorSets = GetLineHelper.GetLineVar(groupdata, "ColorSets");
            string MatSets = GetLineHelper.GetLineVar(groupdata, "MatSets");
            string BaseMat = GetLineHelper.GetLineVar(groupdata, "BaseMat");
            string mattype = "";
            // The material category follows the node type: 1, 5 and 14 give 地板; 2 and 6 give 涂料; 3
            // gives 壁纸; 4 gives 门; 16 gives 木材; 18 leaves it empty; anything else falls back to
            // 地板.
            if (nodetype == "1" || nodetype == "5" || nodetype == "14")
            {
                mattype = "地板";
            }
            else if (nodetype == "2" || nodetype == "6")
            {
                mattype = "涂料";
            }
            else if (nodetype == "3")
            {
                mattype = "壁纸";
            }
            else if (nodetype == "4")
            {
                mattype = "门";
            }
            else if (nodetype == "16" || nodetype == "4")
            {
                mattype = "木材";
            }
            else if (nodetype != "18")
            {
                mattype = "地板";
            }
            // With product library setting 1, floor and wall nodes (1, 3, 5, 14) open the
            // same-style replacement list instead of the material dialog.
            if (AppSettingUser.ProductLibrary == 1)
            {
                if (nodetype == "1" || nodetype == "3" || nodetype == "5" || nodetype == "14")
                {
                    Uc_Toolbar_onSameShowModel();
                    return;
                }
            }
            GarviMex.Operation3D.Materials mat = new GarviMex.Operation3D.Materials(BigClass, SubClass, mattype);
            // The listed surface and part types are marked with PartsSubType "2" before the dialog
            // opens.
            if (nodetype == "4" || nodetype == "3" || nodetype == "2" || nodetype == "1" || nodetype == "5" || nodetype == "6" ||
                nodetype == "11" || nodetype == "14" || nodetype == "15" || nodetype == "16" || nodetype == "17")
            {
                mat.PartsSubType = "2";
            }
            // The extra panel is only relevant to node type 18, so it is hidden for every other
            // type.
            if (nodetype != "18")
            {
                mat.panelNote18.Visibility = Visibility.Hidden;
            }

            mat.strNowColorName = GetLineHelper.GetLineVar(pdata, "ColorName");
            mat.pdata = pdata;
            mat.ColorSets = ColorSets;
            mat.MatSets = MatSets;
            mat.BaseMat = BaseMat;
            mat.ShowDialog();
            // Nothing is sent unless the dialog returned true.
            if (mat.DialogResult == true)
            {
                if (nodetype == "18")
                {
                    string nodeid = GetLineHelper.GetLineVar(pdata, "NodeID");
                    string strsend = "";
                    //方式
                    if (mat.comBoxFanwei.SelectedIndex != -1)
                    {
                        // The range index is written as SelType only when one is chosen. Without
                        // it the string starts with "&NodeID", and with no update option chosen
                        // only MatInfo is added below.
                        strsend = strsend + "SelType=" + mat.comBoxFanwei.SelectedIndex.ToString();
                    }
                    //更改内容
                    if (mat.comUpdate.SelectedIndex != -1)
                    {
                        // Option 0 sends the texture size and file, option 1 only the base name
                        // and base material, and option 2 both. ProductBigClass and ExThick are
                        // appended without keys, so any separators they need must be in their own
                        // text.
                        if (mat.comUpdate.SelectedIndex == 0)
                        {
                            strsend = strsend + "&NodeID=" + nodeid;
                            strsend = strsend + "&MatWidth=" + mat.MapWidth.ToString();
                            strsend = strsend + "&MapHeight=" + mat.MapHeight.ToString();
                            strsend = strsend + "&PartsSpecs=" + mat.MapWidth.ToString() + "*" + mat.MapHeight.ToString();
                            strsend = strsend + "&MatFile=" + mat.MapFile;
                            strsend += mat.ProductBigClass;
                            strsend += mat.ExThick;
                        }
                        else if (mat.comUpdate.SelectedIndex == 1)
                        {
                            strsend = strsend + "&NodeID=" + nodeid;
                            if (mat.BaseName != "")
                            {
                                strsend = strsend + "&BaseName=" + mat.BaseName;
                            }
                            if (mat.BaseMat != "")
                            {
                                strsend = strsend + "&BaseMat=" + mat.BaseMat;
                            }

                        }
                        else if (mat.comUpdate.SelectedIndex == 2)
                        {
                            strsend = strsend + "&NodeID=" + nodeid;
                            strsend = strsend + "&MatWidth=" + mat.MapWidth.ToString();
                            strsend = strsend + "&MapHeight=" + mat.MapHeight.ToString();
                            strsend = strsend + "&PartsSpecs=" + mat.MapWidth.ToString() + "*" + mat.MapHeight.ToString();
                            strsend = strsend + "&MatFile=" + mat.MapFile;
                            strsend += mat.ProductBigClass;
                            strsend += mat.ExThick;
                            if (mat.BaseName != "")
                            {
                                strsend = strsend + "&BaseName=" + mat.BaseName;
                            }
                            if (mat.BaseMat != "")
                            {
                                strsend = strsend + "&BaseMat=" + mat.BaseMat;
                            }
                        }
                    }
                    // MatInfo is always appended, so the chosen product text reaches the panel
                    // even when no update option was selected.
                    string info = mat.ProductInfo;
                    //路径
                    strsend = strsend + "&MatInfo=" + info;
                    // BuJianIsShow picks the cabinet-specific replacement command over the general
                    // one.
                    if (BuJianIsShow)
                    {
                        Panel.SendCommand_Str(CommandSetting.材质替换_柜体, strsend);
                    }
                    else
                    {
                        Panel.SendCommand_Str(CommandSetting.材质替换, strsend);
                    }
                }
                else
                {
                    //matid=0&width=0&height=0&mapfile=瓷砖/木地板/亮黑.jpg&unit_id=310000022
                    string strsend = "matid=0&mapfile=" + mat.MapFile;
                    // For non-cabinet nodes the texture part and the product part are joined by
                    // '!'. The product text's commas become '&', so "a=1,b=2" is sent as
                    // "a=1&b=2".
                    strsend = strsend + "&width=" + mat.MapWidth.ToString() + "&height=" + mat.MapHeight.ToString();
                    string strproinfo = mat.ProductInfo.Replace(',', '&');
                    strsend = strsend + "!" + strproinfo;
                    Panel.SendCommand_Str(CommandSetting.修改对象的材质, strsend);

                }
            }
            // Focus returns to the panel whether the dialog was confirmed or cancelled.
            SetFocus(Panel.HCxD3dWND);
        }
        /// <summary>
        /// 添加配件
        /// </summary>
        /// <param name="nodetype"></param>
        private void Uc_Toolbar_onAddAccessories(int nodetype)
        {

            // Only types 18, 1 and 3 set the target label. Any other type leaves IsGuiTi as the
            // previous call set it.
            if (nodetype == 18)
            {
                win_rightmenu.IsGuiTi = "柜体";
            }
            else if (nodetype == 1)
            {
                win_rightmenu.IsGuiTi = "地面";
            }
            else if (nodetype == 3)
            {
                win_rightmenu.IsGuiTi = "墙面";
            }
            // The smart plan list is loaded and its tab selected before the toolbar is hidden.
            win_rightmenu.LoadZhiNengSharePlan();
            win_rightmenu.AutoPeishi.IsSelected = true;
            HiddenElementHost();
        }

        /// <summary>
        /// 清除配件
        /// </summary>
        private void Uc_Toolbar_onClearAccessories()
        {
            // The argument "1" is passed to the command that clears hardware fittings from
            // furniture.
            Panel.SendCommand_Str(CommandSetting.清除家具配置五金件, "1");
            HiddenElementHost();
        }

        private void Uc_Toolbar_onBeamColumn()
        {
            // The title shows the beam and column cutting prompt while the panel runs that mode.
            N_SetTitle("切梁切柱");
            Panel.SendCommand_Str(CommandSetting.切梁柱, "");
            HiddenElementHost();
        }

        /// <summary>
        /// 藏 显示  取消隐藏
        /// </summary>
        private void Uc_Toolbar_onhide()
        {
            // Sends the show/hide command for the selected object, then hides the toolbar.
            Panel.SendCommand_Str(CommandSetting.物体显示隐藏, "");
            HiddenElementHost();
        }
        /// <summary>
        /// 旋转 
        /// </summary>
        private void Uc_Toolbar_onrevolve()
        {
            // Each click adds 45 to the angle taken at mouse-up. For example, zrot 90 becomes 135,
            // then 180; there is no wrap at 360. The toolbar is not hidden here, so repeated
            // clicks keep stepping.
            ObjRot += 45;
            string typecab = GetLineHelper.GetLineVar(Scence_Set.panel_3D.strMouseReturnInfo, "nodetype");
            // Cabinets (type 18) get the bare angle through the unit rotation command; other
            // objects get "zrot=<angle>" through the parameter command.
            if (typecab == "18")
            {
                Panel.SendCommand_Str(CommandSetting.旋转柜体单元, ObjRot.ToString());
            }
            else
            {
                Panel.SendCommand_Str(CommandSetting.设置物体参数, "zrot=" + ObjRot.ToString());
            }
        }

        /// <summary>
        /// 复制 
        /// </summary>
        private void Uc_Toolbar_oncopy()
        {
            // Sends the copy command, which acts on the panel's current selection, then hides the
            // toolbar.
            Panel.SendCommand_Str(CommandSetting.复制对象, "");
            HiddenElementHost();
            
        }

        private void Detailxaml_onbtnupdate(bool changeRoomType = false)
        {
            // In room-type mode only the trimmed room name is sent. Otherwise all nine size,
            // position and rotation fields from details go out in one command, with pheight as
            // length and pdepth as height.
            if (changeRoomType)
            {
                string roomtype = details.obj_roomname.Text.Trim();
                Panel.SendCommand_Str(CommandSetting.修改房间类型, roomtype);
            }
            else
            {
                string strSend = "width=" + details.pwidth.Text + "&length=" + details.pheight.Text + "&height=" + details.pdepth.Text;
                strSend = strSend + "&zpos=" + details.pZ.Text + "&xpos=" + details.pX.Text + "&ypos=" + details.pY.Text;
                strSend = strSend + "&zrot=" + details.pZZ.Text;
                strSend = strSend + "&xrot=" + details.pXZ.Text;
                strSend = strSend + "&yrot=" + details.pYZ.Text;
                Panel.SendCommand_Str(CommandSetting.设置物体参数, strSend);
            }


        }

        /// <summary>
        /// 详情
        /// </summary>
        private void Uc_Toolbar_onxiangqin()
        {
            // The branch uses details.ProductInfo, the text saved at the last mouse-up, not a
            // fresh read of the panel.
            HiddenElementHost();
            if (GetLineHelper.GetLineVar(details.ProductInfo, "nodetype") == "18")
            {
                string bigClass = GetLineHelper.GetLineVar(details.ProductInfo, "BigClass");
                string gt = GetLineHelper.GetLineVar(details.ProductInfo, "GoodsType");
                if (bigClass != "")
                {
                    // Only the first character of BigClass is compared. Class 7 curtain parts (帘头,
                    // 帘纱, 帘身, 边旗, 帘杆) get "GroupSet", and other type 18 objects get an empty
                    // argument.
                    bigClass = bigClass.Substring(0, 1);
                }
                if (bigClass == "7")
                {
                    if (gt.Contains("帘头") || gt.Contains("帘纱") || gt.Contains("帘身") || gt.Contains("边旗") || gt.Contains("帘杆"))
                    {
                        Panel.SendCommand_Str(CommandSetting.编辑单窗饰品, "GroupSet");
                        SetFocus(Panel.HCxD3dWND);
                        return;
                    }

                }
                Panel.SendCommand_Str(CommandSetting.编辑单窗饰品, "");
            }
            else
            {
                // Non-cabinet objects open the modal details dialog instead of sending a panel
                // command.
                details.ShowDialog();
            }

            SetFocus(Panel.HCxD3dWND);
        }
        /// <summary>
        /// 删除 
        /// </summary>
        private void Uc_Toolbar_onshanchu()
        {
            // Sends the delete command for the current selection, then hides the toolbar.
            Panel.SendCommand_Str(CommandSetting.删除对象, "");
            HiddenElementHost();
        }
        #endregion

        #region 设置 悬浮工具栏
        /// <summary>
        /// Used by most actions: it hides the floating toolbar and calls SetFocus with the panel's
        /// window handle so the 3D view keeps keyboard input.
        /// </summary>
        public void HiddenElementHost()
        {
            uc_Toolbar.Hide();
            SetFocus(Panel.HCxD3dWND);
        }

        public void ShowElementHost()
        {
            // GetCursorPos gives the cursor position in screen pixels. The toolbar is placed 50
            // pixels above it, and X_Transform and Y_Transform are passed to ShowWin along with
            // the point.
            UC_Control.Win32.POINT p = new UC_Control.Win32.POINT();
            UC_Control.Win32.GetCursorPos(ref p);
            System.Windows.Point Mouse = new System.Windows.Point(p.X, p.Y);
            uc_Toolbar.ShowWin(Mouse.X, Mouse.Y - 50, X_Transform, Y_Transform);
        }
        #endregion

        #region 消息监听
        /// <summary>
        /// The hook is added in OnSourceInitialized, the first point where the window's HwndSource
        /// exists, so messages sent to the window reach WndProc.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            source.AddHook(WndProc);
        }
        /// <summary>
        /// 接收Cxmthelper.dll的消息对象
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // 0x004A is the Win32 WM_COPYDATA message; all other messages pass through untouched.
            const int WM_COPYDATA = 0x004A;
            if (msg == WM_COPYDATA)
            {
                try
                {
                    COPYDATASTRUCT cds = new COPYDATASTRUCT();
                    Type type = cds.GetType();
                    // lParam points to a COPYDATASTRUCT, which is copied into managed memory, and
                    // its lpData field is read as the message text.
                    cds = (COPYDATASTRUCT)System.Runtime.InteropServices.Marshal.PtrToStructure(lParam, typeof(COPYDATASTRUCT));
                    string info = cds.lpData;
                    if (info != "")
                    {
                        // Text containing the marker is stored in the field of the same name, text
                        // with comm=ExportImage is forwarded whole to the panel, and anything else
                        // is shown as a warning box.
                        if (info.Contains("ZenroroCRMMessage"))
                        {
                            ZenroroCRMMessage = info;
                        }
                        else if (GetLineHelper.GetLineVar(info, "comm") == "ExportImage")
                        {
                            Panel.SendCommand_Str(CommandSetting.导出效果图重置镜头, info);
                        }
                        else
                        {
                            CXMessageBox cxbox = new CXMessageBox(BoxType.Warrning, info);
                            cxbox.ShowDialog();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while reading the message is reported with a generic parse
                    // error instead of escaping the window procedure.
                    MainMenuInfo.StyleHelper.ShowMessageBox_Error("解析返回数据错误");
                }
            }
            // Zero is returned and handled is left false, so WPF still processes every message
            // normally, including WM_COPYDATA.
            return IntPtr.Zero;
        }
        #endregion

        /// <summary>
        /// 编辑图片位置
        /// </summary>
        private void Opt_deletelinmotu_Click(object sender, RoutedEventArgs e)
        {
            // Removes the background image from the scene.
            Scence_Set.m_sence.New_DeleteBackImg();
        }

        private void Win_insertimg_OnGetInserImgPath(string savepath)
        {
            //插入图片
            Scence_Set.m_sence.New_InsertBackImg(savepath);
            // After the image is inserted, its control bar is shown so it can be adjusted.
            win_showbackimgbar.Show();
        }

        /// <summary>
        /// 键盘基本响应
        /// </summary>
        private void MainWindow_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }
    }
}
