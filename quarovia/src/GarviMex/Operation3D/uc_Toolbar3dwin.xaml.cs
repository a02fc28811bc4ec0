/*
 * Drives a small floating WPF toolbar window that shows the actions allowed for whatever object is
 * picked in the 3D scene. ButtonStatus receives a node type string and a data string of named
 * fields, hides every button, then reveals a subset chosen from the node type, the goods type,
 * protection fields, AppSettingUser values and ConfigXML entries. It also stores the data string
 * in Data and the parsed node type in Nodetype, and the click handlers later re-read these, so
 * ButtonStatus must run (with Owner being a MainWindow) before any button is clicked. Each click
 * first closes panels on the owning MainWindow, then either raises one of this class's events or
 * sends a command string through Panel_3D. The part-edit and shape-edit handlers first apply
 * protection checks and a LoginVerify dialog; a passed verification is kept in
 * MainWindow.IsVerPanEdit.
 */
using GarraVia;
using BRIRIVIK.Helper;
using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using JallaNex;
using JallaNex.Helper;
using quarovia;
using quarovia.Popup;
using quarovia.MainMenuInfo;
using System.IO;
using LorriVo.LocalModel;
using LorriVo;
using NorvaLin.Service_3D;
using quarovia.CYNENOR_Page;

namespace GarviMex.Operation3D
{
    /// <summary>
    /// Uc_Toolbar3dwin.xaml 的交互逻辑
    /// </summary>
    public partial class Uc_Toolbar3dwin : Window
    {
        /// <summary>
        /// Assigned from Owner inside ButtonStatus and used by nearly every click handler, so it
        /// stays null until ButtonStatus has been called at least once.
        /// </summary>
        public MainWindow mainWindow;
        /// <summary>
        /// Passed unchanged to onClicktihuan when the replace button is clicked. ButtonStatus sets
        /// it only in the node type 0, 4 and 10 branches and in one cabinet case, so for any other
        /// node type it keeps the value left by the previous selection.
        /// </summary>
        public string thType = "默认替换";

        public bool IsVerChuangLian = false;
        public bool IsVerYimen = false;
        public bool IsVerYanmen = false;
        public bool IsVerChouti = false;
        public bool IsVerTaimian = false;
        public bool IsVerZuSet = false;

        /// <summary>
        /// Parsed from the node type string in ButtonStatus and handed to onClickAutoCreate and
        /// onclickAddAccessories. When ButtonStatus gets an empty node type it returns before this
        /// is set, so the previous value stays.
        /// </summary>
        private int Nodetype { get; set; }
        /// <summary>
        /// The raw selection string from the last ButtonStatus call; the protection checks, upload
        /// actions and NodeID-based commands all parse their fields from it again at click time
        /// rather than caching them.
        /// </summary>
        private string Data { get; set; }

        /// <summary>
        /// Subscribes most toolbar buttons to their handlers; each handler only closes panels and
        /// raises an event or sends a command, so the real work happens in whoever subscribes to
        /// the public events.
        /// </summary>
        public Uc_Toolbar3dwin()
        {
            InitializeComponent();
            opt_shanchu.Click += new RoutedEventHandler(Opt_shanchu_Click);
            opt_xiangqin.Click += new RoutedEventHandler(Opt_xiangqin_Click);
            opt_fuzhi.Click += new RoutedEventHandler(Opt_fuzhi_Click);
            opt_yincang.Click += new RoutedEventHandler(Opt_hide_Click);
            opt_xuanzhuan.Click += new RoutedEventHandler(Opt_revolve_Click);
            opt_addAccessories.Click += new RoutedEventHandler(Opt_AddAccessories_Click);
            opt_clearAccessories.Click += new RoutedEventHandler(Opt_ClearAccessories_Click);
            opt_beamColumn.Click += new RoutedEventHandler(Opt_BeamColumn_Click);

            opt_openCloseDoor.Click += new RoutedEventHandler(Opt_openCloseDoor_Click);
            opt_material.Click += new RoutedEventHandler(Opt_Material_Click);
            opt_editPanel.Click += new RoutedEventHandler(Opt_editPanel_Click);
            opt_switchLamp.Click += new RoutedEventHandler(Opt_switchLamp_Click);
            opt_lighting.Click += new RoutedEventHandler(Opt_lighting_Click);
            opt_suspended.Click += new RoutedEventHandler(Opt_suspended_Click);
            opt_jingxiang.Click += new RoutedEventHandler(Opt_jingxiang_Click);
            opt_tihuan.Click += new RoutedEventHandler(Opt_tihuan_Click);
            opt_openZnsheji.Click += new RoutedEventHandler(Opt_openZnsheji_Click);
            // The drawer open/close button shares the door handler, so both buttons raise
            // onClickOpenCloseDoor; only the style picked in ButtonStatus tells them apart.
            opt_OpenCloseDeawero.Click += new RoutedEventHandler(Opt_openCloseDoor_Click);
            opt_brickLaying.Click += new RoutedEventHandler(Opt_brickLaying_Click);
            opt_part.Click += new RoutedEventHandler(Opt_editPart_Click);
            opt_AutoCreate.Click += new RoutedEventHandler(Opt_AutoCreate_Click);
            opt_UpdateUpLoad.Click += new RoutedEventHandler(Opt_UpdateUpLoad_Click);
            opt_ShareCab.Click += new RoutedEventHandler(Opt_ShareCab_Click);
            opt_ShareHouse.Click += new RoutedEventHandler(Opt_ShareHouse_Click);
            opt_GroupGui.Click += new RoutedEventHandler(Opt_GroupGui_Click);
            opt_GetHideList.Click += new RoutedEventHandler(Opt_GetHideList_Click);
            opt_ChouTiSet.Click += new RoutedEventHandler(Opt_ChouTi_Click);
            opt_YiDoorSet.Click += new RoutedEventHandler(Opt_YiMen_Click);
            opt_YanDoorSet.Click += new RoutedEventHandler(Opt_YanMen_Click);
            opt_YiTaiMianSet.Click += new RoutedEventHandler(Opt_TaiMian_Click);
            opt_chuanglianset.Click += new RoutedEventHandler(Opt_chuanglianset_Click);
            opt_JiaoXian.Click += new RoutedEventHandler(Opt_JiaoXian_Click);
            opt_qiangbanSet.Click += new RoutedEventHandler(Opt_qiangbanSet_Click);
        }

        /// <summary>
        /// 按钮显示状态
        /// </summary>
        /// <param name="nodetype"></param>
        public void ButtonStatus(string nodetype, string data)
        {
            // Owner is cast once here and cached in mainWindow, because the click handlers rely on
            // that field later.
            MainWindow main = Owner as MainWindow;
            mainWindow = main;
            this.Data = data;
            // Resetting every button first means each call starts from a blank toolbar, and only
            // the rules below decide what becomes visible for the new selection.
            HideButton();
            opt_xiangqin.ToolTip = "详情";
            // GroupData is read from the outer string and its '$' characters are swapped for '&'
            // before GoodsID is read from it; the same swap is done wherever a nested GroupData or
            // ObjData is read in this class.
            string groupdata = JallaNex.Helper.GetLineHelper.GetLineVar(data, "GroupData");
            groupdata = groupdata.Replace("$", "&");
            string goodsId = JallaNex.Helper.GetLineHelper.GetLineVar(groupdata, "GoodsID");
            string goodsType = JallaNex.Helper.GetLineHelper.GetLineVar(data, "GoodsType");
            // For door goods that carry group data, only the icon style of the open/close button
            // is chosen here: opened "0" gives the open style, "1" the close style, and any other
            // value leaves the previous style in place. Visibility is decided later by node type.
            if (goodsType.Contains("门") && groupdata != "")
            {
                string open = JallaNex.Helper.GetLineHelper.GetLineVar(groupdata, "opened");
                if (open == "0")
                {
                    opt_openCloseDoor.Style = this.FindResource("opendoor") as Style;
                }
                if (open == "1")
                {
                    opt_openCloseDoor.Style = this.FindResource("closedoor") as Style;
                }
            } else if (goodsType.Contains("抽屉") && groupdata != "") {
                // A drawer with group data always gets its drawer-set button, and the drawer
                // open/close button takes its style from the same opened flag as doors.
                opt_ChouTiSet.Visibility = Visibility.Visible;
                string  open = JallaNex.Helper.GetLineHelper.GetLineVar(groupdata, "opened");
                if (open == "0")
                {
                    opt_OpenCloseDeawero.Style = this.FindResource("ToolbarDeawero") as Style;
                }
                if (open == "1") {
                    opt_OpenCloseDeawero.Style = this.FindResource("ToolbarDeawer") as Style;
                }
            }

            // A door recognised only by ObjName, without group data, takes its state from
            // openangle instead: "0" selects the open style and any other number, for example
            // "90", the close style. float.Parse throws on a value that is not a number.
            if (JallaNex.Helper.GetLineHelper.GetLineVar(data, "ObjName").Contains("门") && groupdata == "")
            {
                string open = JallaNex.Helper.GetLineHelper.GetLineVar(data, "openangle");
                if (!string.IsNullOrEmpty(open))
                {
                    if (float.Parse(open) == 0)
                    {
                        opt_openCloseDoor.Style = this.FindResource("opendoor") as Style;
                    }
                    else
                    {
                        opt_openCloseDoor.Style = this.FindResource("closedoor") as Style;
                    }
                }
            }
            // Both 掩门 and 翻门 goods reuse opt_YanDoorSet and differ only in tooltip; if a goods
            // type contains both words, the 翻门 tooltip set next is the one that stays.
            if (goodsType.Contains("掩门"))
            {
                opt_YanDoorSet.Visibility = Visibility.Visible;
                opt_YanDoorSet.ToolTip = "掩门设置";
            }
            if (goodsType.Contains("翻门"))
            {
                opt_YanDoorSet.Visibility = Visibility.Visible;
                opt_YanDoorSet.ToolTip = "翻门设置";
            }
            if (goodsType.Contains("移门"))
            {
                opt_YiDoorSet.Visibility = Visibility.Visible;
            }
            // Kitchen worktop goods show the worktop-set button only when the TaiMian_Show config
            // value is "1"; see Show_opt_YiTaiMianSet.
            if (goodsType.Contains("橱柜台面"))
            {
                var ParentClass = JallaNex.Helper.GetLineHelper.GetLineVar(data, "BigClass");
                Show_opt_YiTaiMianSet();
            }
            if (goodsType.Contains("墙板"))
            {
                opt_qiangbanSet.Visibility = Visibility.Visible;
            }
            // With an empty node type only the goods-type buttons above can be visible; Nodetype
            // is not updated and none of the node-type branches run.
            if (nodetype == "")
            {
                return;
            }
            // Int32.Parse throws on a non-numeric node type, and that happens before any of the
            // string comparisons below are reached.
            Nodetype = Int32.Parse(nodetype);
            // Node type "1" gets these two buttons here, and its own branch below reveals the
            // rest.
            if (nodetype == "1")
            {
                opt_openZnsheji.Visibility = Visibility.Visible;
                opt_AutoCreate.Visibility = Visibility.Visible;
            }
            // The update-upload button depends only on the IsUpload field and shows for any node
            // type.
            if (JallaNex.Helper.GetLineHelper.GetLineVar(data, "IsUpload") == "1") {
                opt_UpdateUpLoad.Visibility = Visibility.Visible;
            }
            // The branches below are exclusive by node type string; each one only turns buttons
            // on, except where a later check inside a branch collapses one again.
            if (nodetype == "0") //0全局
            {
                main.N_SetTitle("点中场景中饰品后");

                opt_xiangqin.Visibility = Visibility.Visible;
                opt_xuanzhuan.Visibility = Visibility.Visible;
                opt_jingxiang.Visibility = Visibility.Visible;
                opt_yincang.Visibility = Visibility.Visible;
                opt_fuzhi.Visibility = Visibility.Visible;
                opt_tihuan.Visibility = Visibility.Visible;
                thType = "默认替换";

                opt_shanchu.Visibility = Visibility.Visible;
                opt_AutoCreate.Visibility = Visibility.Visible;

                // A non-empty openangle is treated as a sign that the object can open, so the
                // open/close button is shown; its icon was already chosen near the top of this
                // method.
                string open = JallaNex.Helper.GetLineHelper.GetLineVar(data, "openangle");

                opt_GetHideList.Visibility = Visibility.Visible;

                if (open != "")
                {
                    opt_openCloseDoor.Visibility = Visibility.Visible;
                }
            }
            
            else if (nodetype == "4") //4筒灯
            {
                opt_xiangqin.Visibility = Visibility.Visible;
                opt_jingxiang.Visibility = Visibility.Visible;
                opt_yincang.Visibility = Visibility.Visible;
                opt_tihuan.Visibility = Visibility.Visible;
                thType = "默认替换";

                opt_shanchu.Visibility = Visibility.Visible;

                opt_material.Visibility = Visibility.Visible;
                // Same openangle rule as node type 0, applied to this node type.
                if (GetLineHelper.GetLineVar(data, "openangle") != "")
                {
                    opt_openCloseDoor.Visibility = Visibility.Visible;
                }
            }
 else if (nodetype == "1") //1房屋
            {
                opt_xiangqin.Visibility = Visibility.Visible;
                opt_yincang.Visibility = Visibility.Visible;
                opt_material.Visibility = Visibility.Visible;
                opt_brickLaying.Visibility = Visibility.Visible;

                opt_shanchu.Visibility = Visibility.Visible;
                opt_GetHideList.Visibility = Visibility.Visible;

                opt_AutoCreate.Visibility = Visibility.Visible;

                opt_ShareHouse.Visibility = Visibility.Visible;

                opt_addAccessories.Visibility = Visibility.Visible;

            }
            else if (nodetype == "3") //3窗帘
            {
                opt_xiangqin.Visibility = Visibility.Visible;
                opt_yincang.Visibility = Visibility.Visible;
                opt_material.Visibility = Visibility.Visible;
                opt_brickLaying.Visibility = Visibility.Visible;

                opt_shanchu.Visibility = Visibility.Visible;

                opt_ShareHouse.Visibility = Visibility.Visible;

                opt_addAccessories.Visibility = Visibility.Visible;
            }
            else if (nodetype == "2") //2天花
            {
                opt_xiangqin.Visibility = Visibility.Visible;
                opt_yincang.Visibility = Visibility.Visible;

                opt_shanchu.Visibility = Visibility.Visible;
                opt_material.Visibility = Visibility.Visible;

                opt_suspended.Visibility = Visibility.Visible;
                opt_lighting.Visibility = Visibility.Visible;

                opt_AutoCreate.Visibility = Visibility.Visible;

                // The ceiling edit button appears only when a shape field is present, and its
                // tooltip is set for the ceiling case; node type 18 sets a different tooltip on
                // the same button.
                if (JallaNex.Helper.GetLineHelper.GetLineVar(data, "shape") != "")
                {
                    opt_editPanel.Visibility = Visibility.Visible;
                    opt_editPanel.ToolTip = "天花编辑";
                }
            }
            else if (nodetype == "5" || nodetype == "6" || nodetype == "11" || nodetype == "14" || nodetype == "15" || nodetype == "16" || nodetype == "17")
            {
                opt_xiangqin.Visibility = Visibility.Visible;
                opt_yincang.Visibility = Visibility.Visible;

                opt_shanchu.Visibility = Visibility.Visible;

                opt_material.Visibility = Visibility.Visible;

                if (nodetype == "11")
                {
                    opt_material.Visibility = Visibility.Collapsed;
                }

            }
            else if (nodetype == "10") //10灯光
            {
                opt_xiangqin.Visibility = Visibility.Visible;
                opt_yincang.Visibility = Visibility.Visible;
                opt_shanchu.Visibility = Visibility.Visible;
                opt_fuzhi.Visibility = Visibility.Visible;
                opt_tihuan.Visibility = Visibility.Visible;
                thType = "默认替换";

                opt_switchLamp.Visibility = Visibility.Visible;
                opt_xuanzhuan.Visibility = Visibility.Visible;
            }
            else if (nodetype == "18")
            {
                // Node type 18 is the custom-object case: the shape-edit and part-edit buttons are
                // shown for every object of this type before the class-specific rules run.
                opt_editPanel.ToolTip = "形状编辑";
                string ClassName = GetLineHelper.GetLineVar(data, "ClassName");
                opt_editPanel.Visibility = Visibility.Visible;
                opt_part.Visibility = Visibility.Visible;
                string ObjData = GetLineHelper.GetLineVar(Data, "ObjData").Replace('$', '&');
                string Protect = GetLineHelper.GetLineVar(ObjData, "Protect");
                string AllowEdit = GetLineHelper.GetLineVar(ObjData, "AllowEdit");
                string GroupData = GetLineHelper.GetLineVar(Data, "GroupData");
                GroupData = GroupData.Replace('$', '&');
                string GroupProtect = GetLineHelper.GetLineVar(GroupData, "Protect");
                // The group button depends only on a non-empty GroupHead inside the nested group
                // data.
                if (GetLineHelper.GetLineVar(GroupData, "GroupHead") != "") {
                    opt_GroupGui.Visibility = Visibility.Visible;
                }
                // Only the first character of BigClass is kept, so "21" becomes "2"; the empty
                // check comes first because Substring(0, 1) on an empty string throws.
                var bigclass = GetLineHelper.GetLineVar(data, "BigClass");
                if (bigclass != "") {
                    bigclass = bigclass.Substring(0, 1);
                }
                // ComposeGroup objects get the cabinet tool set; the window title is not changed
                // when the BigClass prefix is "2".
                if (ClassName == "ComposeGroup")//如果是定制柜体
                {
                    if (bigclass != "2") {
                        main.N_SetTitle("点中场景中柜体后");
                    }
                    opt_xiangqin.ToolTip = "柜体设置";

                    var Wallobj = GetLineHelper.GetLineVar(data, "WallObj");
                    // Rotation is offered only when WallObj is empty.
                    if (Wallobj == "")
                    {
                        opt_xuanzhuan.Visibility = Visibility.Visible;
                    }

                    opt_xiangqin.Visibility = Visibility.Visible;
                    opt_jingxiang.Visibility = Visibility.Visible;
                    opt_yincang.Visibility = Visibility.Visible;
                    opt_fuzhi.Visibility = Visibility.Visible;

                    opt_shanchu.Visibility = Visibility.Visible;
                    opt_material.Visibility = Visibility.Visible;

                    opt_ShareCab.Visibility = Visibility.Visible;

                    opt_GuiTiShiTu.Visibility = Visibility.Visible;

                    // BigClass prefixes "2" and "7" never get the accessory and beam/column
                    // buttons. For other prefixes the beam/column button is hidden only when both
                    // AllowCutL and AllowCutZ exist in Params and both have Visible "0"; for
                    // example AllowCutL Visible "0" with AllowCutZ Visible "1" keeps it.
                    if (bigclass == "2" || bigclass == "7") {
                        opt_addAccessories.Visibility = Visibility.Collapsed;
                        opt_clearAccessories.Visibility = Visibility.Collapsed;
                        opt_beamColumn.Visibility = Visibility.Collapsed;
                    } else {
                        opt_addAccessories.Visibility = Visibility.Visible;
                        opt_clearAccessories.Visibility = Visibility.Visible;
                        opt_beamColumn.Visibility = Visibility.Visible;
                        var Vars = GetLineHelper.GetLineVar(data, "Params");
                        if (Vars != "") {
                            List<InfoParms> infoParms = JallaNex.Helper.GetLineHelper.LoadInfoParms(Vars);
                            if (infoParms.Find(m => m.Name == "AllowCutL") != null)
                            {
                                if (infoParms.Find(m => m.Name == "AllowCutZ") != null)
                                {
                                    if (infoParms.Find(m => m.Name == "AllowCutL").Visible == "0")
                                    {
                                        if (infoParms.Find(m => m.Name == "AllowCutZ").Visible == "0")
                                        {
                                            opt_beamColumn.Visibility = Visibility.Collapsed;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // For an exact GoodsType of 套门 the shape edit, mirror and copy buttons are
                    // collapsed again after being shown above.
                    if (JallaNex.Helper.GetLineHelper.GetLineVar(data, "GoodsType") == "套门") {
                        opt_editPanel.Visibility = Visibility.Collapsed;
                        opt_jingxiang.Visibility = Visibility.Collapsed;
                        opt_fuzhi.Visibility = Visibility.Collapsed;
                    }
                    // For this client name the style-change button is added, and a BigClass prefix
                    // of "0" turns replace on in its standard-module mode by changing thType.
                    if (AppSettingUser.ClientName == "YIGUI")
                    {
                        opt_FenGeChange.Visibility = Visibility.Visible;
                        if (bigclass == "0") {
                            opt_tihuan.Visibility = Visibility.Visible;
                            thType = "替换标准模块";
                        }
                    }
                }
                else if (ClassName == "guigroup")//如果是组件
                {
                    opt_xiangqin.ToolTip = "组件设置";
                    var outGroup = GetLineHelper.GetLineVar(GroupData, "OutGroup");
                    if (GroupProtect != "" && int.Parse(GroupProtect) > 0 && outGroup != "1")
                    {
                        opt_fuzhi.Visibility = Visibility.Collapsed;
                        opt_shanchu.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        opt_fuzhi.Visibility = Visibility.Visible;
                        opt_shanchu.Visibility = Visibility.Visible;
                    }
                    opt_xiangqin.Visibility = Visibility.Visible;

                    opt_jingxiang.Visibility = Visibility.Collapsed;

                    var goodstype = GetLineHelper.GetLineVar(data, "GoodsType");
                    // Door goods add the open/close button; other goods add the drawer open/close
                    // button when the type contains 抽屉. Hide and material are shown in both cases.
                    if (goodstype.Contains("翻门") || goodstype.Contains("门扇") || goodstype.Contains("掩门"))
                    {

                        opt_yincang.Visibility = Visibility.Visible;
                        opt_material.Visibility = Visibility.Visible;

                        opt_openCloseDoor.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        opt_yincang.Visibility = Visibility.Visible;
                        opt_material.Visibility = Visibility.Visible;
                        if (goodstype.Contains("抽屉"))
                        {
                            opt_OpenCloseDeawero.Visibility = Visibility.Visible;
                        }
                    }
                    if (goodstype.Contains("橱柜踢脚"))
                    {
                        opt_JiaoXian.Visibility = Visibility.Visible;
                    }

                    // Clearing GroupProtect here means door leaves and wall panels skip the
                    // Protect == 1 hiding below, and also the ZENRORO protection check further
                    // down.
                    if (goodstype.Contains("门扇") || goodstype.Contains("墙板"))
                    {
                        GroupProtect = "";
                        opt_editPanel.Visibility = Visibility.Collapsed;
                        opt_part.Visibility = Visibility.Visible;
                        opt_jingxiang.Visibility = Visibility.Collapsed;
                        opt_fuzhi.Visibility = Visibility.Collapsed;
                    }
                    // This runs after the block above, so wall panels get mirror and copy back
                    // while door leaves keep them collapsed.
                    if (goodstype.Contains("墙板")) {
                        opt_jingxiang.Visibility = Visibility.Visible;
                        opt_fuzhi.Visibility = Visibility.Visible;
                    }
                    // Only a group Protect of exactly 1 hides info and the door-set buttons; a
                    // value of 2 leaves them visible.
                    if (GroupProtect != "" && int.Parse(GroupProtect) == 1)
                    {
                        opt_xiangqin.Visibility = Visibility.Collapsed;
                        opt_YiDoorSet.Visibility = Visibility.Collapsed;
                        opt_YanDoorSet.Visibility = Visibility.Collapsed;
                    }
                    // For this client name, info is shown again whenever either Protect field is
                    // "0" or "1", which undoes the hiding just above for Protect 1.
                    if (AppSettingUser.ClientName == "ZZTH")
                    {
                        if (Protect == "0" || Protect == "1" || GroupProtect == "0" || GroupProtect == "1")
                        {
                            opt_xiangqin.Visibility = Visibility.Visible;
                        }
                    }
                    else if (AppSettingUser.ClientName == "ZENRORO")
                    {
                        if (bigclass == "0" && goodstype.Contains("墙板"))
                        {
                            opt_editPanel.Visibility = Visibility.Visible;
                        }
                    }

                }

                // For BigClass prefix "7", curtain parts (head, sheer, body, side flag, rod) get
                // the curtain-set button.
                if (bigclass == "7") {
                    if (goodsType.Contains("帘头") || goodsType.Contains("帘纱") || goodsType.Contains("帘身") ||goodsType.Contains("边旗") ||goodsType.Contains("帘杆")) {
                        opt_chuanglianset.Visibility = Visibility.Visible;
                    }
                }
                // Inside this node type 18 branch nodetype is always "18", so the node type part
                // of the test is always true and only the client name decides whether material is
                // hidden.
                if (AppSettingUser.ClientName == "ZZTH" && (nodetype != "1" && nodetype != "3"))
                {
                    opt_material.Visibility = Visibility.Collapsed;
                }
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    // The key-check result gates the protection rule: with Protect above 0 and not
                    // 3, and a false result, the component edit panel on the main window is
                    // closed. Convert.ToInt32 throws on a non-numeric Protect.
                    bool iszukong = Panel_3D.CheckCx3dKeySilent(7);

                    if (GroupProtect != "" && Convert.ToInt32(GroupProtect) > 0 && Convert.ToInt32(GroupProtect) != 3 && !iszukong)
                    {
                        main.Close_win_Panel_ZuJianBianJi();
                    }

                    if (ClassName != "ComposeGroup") {
                        opt_GroupEdit.Visibility = Visibility.Visible;
                    }

                    // The config value is searched for "|" followed by the current goods type; for
                    // example a value "|A|B" shows the shape-edit button when the goods type is
                    // "B".
                    var editPanelGoodsTypes = ConfigXML.ReadConfigXMLData("Func_Show_XinZhuangBiJian_ByGoodsType");
                    var curGoodsType = JallaNex.Helper.GetLineHelper.GetLineVar(data, "GoodsType");
                    if (editPanelGoodsTypes.Contains("|" + curGoodsType)) {
                        opt_editPanel.Visibility = Visibility.Visible;
                    }


                }
                if (AppSettingUser.ClientName == "YIGUI")
                {
                    // While the main window's BuJianIsShow flag is set, this client loses the
                    // accessory, share, hide, mirror and rotate buttons.
                    if (main.BuJianIsShow)
                    {
                        opt_beamColumn.Visibility = Visibility.Collapsed;
                        opt_addAccessories.Visibility = Visibility.Collapsed;
                        opt_clearAccessories.Visibility = Visibility.Collapsed;
                        opt_ShareCab.Visibility = Visibility.Collapsed;
                        opt_yincang.Visibility = Visibility.Collapsed;
                        opt_jingxiang.Visibility = Visibility.Collapsed;
                        opt_xuanzhuan.Visibility = Visibility.Collapsed;
                    }

                    // Upload buttons need ProductLibrary 1 and PowerType 2; the update variants
                    // also need a GoodsID from the group data, and the component versions appear
                    // only for objects that are not ComposeGroup.
                    if (AppSettingUser.ProductLibrary == 1)
                    {
                        if (AppSettingUser.PowerType == 2)
                        {
                            opt_UpGuiTi.Visibility = Visibility.Visible;
                            if (goodsId != "")
                            {
                                opt_UpDateGuiTi.Visibility = Visibility.Visible;
                            }
                            if (ClassName != "ComposeGroup")
                            {
                                opt_UpZuJian.Visibility = Visibility.Visible;
                                if (goodsId != "")
                                {
                                    opt_UpDateZuJian.Visibility = Visibility.Visible;
                                }
                            }
                        }
                    }
                    
                }

                // This can show component edit for non-cabinets for any client, in addition to the
                // ZENRORO rule above.
                if (ClassName != "ComposeGroup" && ConfigXML.ReadConfigXMLData("NewZuJianBianJi") == "true") {
                    opt_GroupEdit.Visibility = Visibility.Visible;
                }

                // Floor-standing and quartz worktops get the worktop-set button only for BigClass
                // prefixes "1" and "4", and still only if TaiMian_Show is "1".
                if (goodsType.Contains("落地台面") || goodsType.Contains("石英台面"))
                {
                    if (bigclass == "1" || bigclass == "4")
                    {
                        Show_opt_YiTaiMianSet();
                    }
                }
            }


        }

        /// <summary>
        /// Shared by the kitchen worktop rule and the floor/quartz rule; it only ever makes the
        /// button visible and leaves it collapsed for any config value other than "1".
        /// </summary>
        public void Show_opt_YiTaiMianSet() {
            //橱柜台面
            var taiMianShow = ConfigXML.ReadConfigXMLData("TaiMian_Show");
            if (taiMianShow == "1")
            {
                opt_YiTaiMianSet.Visibility = Visibility.Visible;
            }
        }


        /// <summary>
        /// 将所有按钮隐藏
        /// </summary>
        public void HideButton()
        {
            // Only direct Button children of panelButton are collapsed; other element types in the
            // panel keep their visibility.
            foreach (var item in panelButton.Children)
            {
                if (item is Button)
                {
                    (item as Button).Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Wall-panel settings, the curtain button and the door, drawer and worktop set buttons all
        /// send the same return command; only the argument string differs, here "WholeSet".
        /// </summary>
        private void Opt_qiangbanSet_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.command_3dsolution_return, "WholeSet");
        }

        private void Opt_JiaoXian_Click(object sender, RoutedEventArgs e) {
            mainWindow.Close_All_PanelParam();
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.command_3dsolution_JiaoXian, "");
        }

        /// <summary>
        /// Same return command as the other set buttons, sent with an empty argument.
        /// </summary>
        private void Opt_chuanglianset_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.command_3dsolution_return, "");
        }

        public delegate void btn_opt_YiMen();
        public event btn_opt_YiMen onClickYiMen;
        /// <summary>
        /// Besides sending "SlidDoor", this handler also changes the main window title; it reads
        /// Owner directly instead of the cached mainWindow.
        /// </summary>
        private void Opt_YiMen_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            ((MainWindow)Owner).N_SetTitle("门板隐藏");
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.command_3dsolution_return, "SlidDoor");
        }

        public delegate void btn_opt_YanMen();
        public event btn_opt_YanMen onClickYanMen;
        private void Opt_YanMen_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.command_3dsolution_return, "PivotDoor");
        }

        public delegate void btn_opt_ChouTi();
        public event btn_opt_ChouTi onClickChouTi;
        private void Opt_ChouTi_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.command_3dsolution_return, "Drawer");
        }

        private void Opt_TaiMian_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.command_3dsolution_return, "ShowMesaEdit");
        }

        public delegate void btn_opt_GetHideList();
        public event btn_opt_GetHideList onClickGetHideList;
        /// <summary>
        /// The event is raised without a null check, so a subscriber must be attached before this
        /// button can be clicked.
        /// </summary>
        private void Opt_GetHideList_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            onClickGetHideList();
        }

        public delegate void btn_opt_GroupGui();
        public event btn_opt_GroupGui onClickGroupGui;

        /// <summary>
        /// Raised without a null check, like the hide-list event; subscribe before the button
        /// becomes visible.
        /// </summary>
        private void Opt_GroupGui_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            onClickGroupGui();
        }

        public delegate void btn_opt_UpdateUpLoad(string data);
        public event btn_opt_UpdateUpLoad onClickUpdateUpLoad;
        /// <summary>
        /// Passes the stored selection string so the subscriber can read the object fields itself;
        /// raised without a null check.
        /// </summary>
        private void Opt_UpdateUpLoad_Click(object sender, RoutedEventArgs e) {
            mainWindow.Close_All_PanelParam();
            onClickUpdateUpLoad(Data);
        }

        public delegate void btn_opt_AutoCreate(int noteType);
        public event btn_opt_AutoCreate onClickAutoCreate;
        /// <summary>
        /// Hands over the node type parsed by the last ButtonStatus call; raised without a null
        /// check.
        /// </summary>
        private void Opt_AutoCreate_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            onClickAutoCreate(Nodetype);
        }

        public delegate void btn_opt_ShareHouse();
        public event btn_opt_ShareHouse onClickShareHouse;
        private void Opt_ShareHouse_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            if (onClickShareHouse != null)
            {
                onClickShareHouse();
            }
        }

        public delegate void btn_opt_ShareCab();
        public event btn_opt_ShareCab onClickShareCab;
        private void Opt_ShareCab_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            if (onClickShareCab != null)
            {
                onClickShareCab();
            }
        }

        public delegate void btn_opt_brickLaying();
        public event btn_opt_brickLaying onClickbrickLaying;
        private void Opt_brickLaying_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            if (onClickbrickLaying != null)
            {
                onClickbrickLaying();
            }
        }

        public delegate void btn_opt_editPart();
        public event btn_opt_editPart onClickeditPart;
        /// <summary>
        /// Opens part editing for the selected object. Permission checks come first, then the
        /// event, then an extra file-based verification, and finally either the in-process editor
        /// or a command to the 3D panel. Any failed check returns early with a message or a
        /// cancelled login.
        /// </summary>
        private void Opt_editPart_Click(object sender, RoutedEventArgs e)
        {
            // The component edit panel is closed before any check, so it stays closed even when a
            // later check returns early.
            mainWindow.Close_win_Panel_ZuJianBianJi();
            var main = Owner as MainWindow;
            var iszukong = Panel_3D.CheckCx3dKeySilent(7);
            string ObjData = GetLineHelper.GetLineVar(Data, "ObjData").Replace('$', '&');
            string Protect = GetLineHelper.GetLineVar(ObjData, "Protect");
            string AllowEdit = GetLineHelper.GetLineVar(ObjData, "AllowEdit");
            string GroupData = GetLineHelper.GetLineVar(Data, "GroupData");
            GroupData = GroupData.Replace('$', '&');
            string GroupProtect = GetLineHelper.GetLineVar(GroupData, "Protect");

            // All protection checks are skipped when the key check returns true or PowerType is 1
            // or more; those users go straight to the event and the file-based check.
            if (!iszukong && AppSettingUser.PowerType < 1)
            {
                // For this client name, a protected group always blocks. Login verification is
                // asked only when AllowEdit is not "1" and the group goods type matches the listed
                // door, drawer or worktop kinds.
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    var goodstype = GetLineHelper.GetLineVar(GroupData, "GoodsType");
                    var goodsname = GetLineHelper.GetLineVar(GroupData, "objectname");
                    if (GroupProtect != "" && int.Parse(GroupProtect) > 0 && !iszukong)
                    {
                        CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "被保护组件，不能进行部件编辑。");
                        cXMessageBox.ShowDialog();
                        return;
                    }
                    if (AllowEdit != "1" && !iszukong)
                    {
                        // For ZENRORO, verification is asked for only for doors (except names
                        // containing "GY时尚"), drawers and 吸塑台面, and only when AllowEdit is not
                        // "1".
                        if ((goodstype.Contains("门") && !goodsname.Contains("GY时尚")) || goodstype.Contains("抽屉") || goodstype.Contains("吸塑台面"))
                        {
                            // A successful LoginVerify is remembered on the main window, so later
                            // edits in the same session skip the dialog; a cancelled dialog stops
                            // the edit.
                            if (!main.IsVerPanEdit)
                            {
                                LoginVerify lv = new LoginVerify(0);
                                lv.ShowDialog();
                                if (lv.DialogResult == true)
                                {
                                    main.IsVerPanEdit = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (AppSettingUser.ClientName != "YIGUI")
                {
                    if (Protect == "1" && !iszukong)
                    {
                        CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "被保护部件，不能进行部件编辑。");
                        cXMessageBox.ShowDialog();
                        return;
                    }
                    if (GroupProtect != "" && int.Parse(GroupProtect) > 0 && !iszukong)
                    {
                        CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "被保护组件，不能进行部件编辑。");
                        cXMessageBox.ShowDialog();
                        return;
                    }
                    if (AllowEdit != "1" && !iszukong)
                    {
                        if (!main.IsVerPanEdit)
                        {
                            LoginVerify lv = new LoginVerify(0);
                            lv.ShowDialog();
                            if (lv.DialogResult == true)
                            {
                                main.IsVerPanEdit = true;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
            }

            // The event is raised before the file-based verification below, so subscribers run
            // even when that verification is then cancelled and the edit never opens.
            if (onClickeditPart != null)
            {
                onClickeditPart();
            }
            var data = Data;
            string nodeid = GetLineHelper.GetLineVar(data, "NodeID");
            string strGoodsType = JallaNex.Helper.GetLineHelper.GetLineVar(data, "GoodsType");
            //编辑部件权限验证文件
            var path = WebSetting.exePath + "\\VerifyEditPanel.xml";
            // VerifyEditPanel.xml in the program folder lists goods types that always need
            // verification; if the selected goods type is listed and IsVerPanEdit is still false,
            // LoginVerify is shown even to users who skipped the checks above.
            if (File.Exists(path) && LocalCacheFactoy.FromFile<VerifyEditPanel>(path).Panels.Any(m => m.GoodsType == strGoodsType) && !main.IsVerPanEdit)
            {
                LoginVerify lv = new LoginVerify(0);
                lv.ShowDialog();
                if (lv.DialogResult == true && lv.DialogResult == true)
                {
                    main.IsVerPanEdit = true;
                }
                else
                {
                    return;
                }
            }

            // With the NewBuJianBianJi config set to "true", or for this client name, the other
            // two edit panels are closed and the main window opens part editing itself. Otherwise
            // the 3D panel receives the EditPart command with an argument such as "NodeID=57".
            var NewBuJianBianJi = ConfigXML.ReadConfigXMLData("NewBuJianBianJi");

            if (AppSettingUser.ClientName == "YIGUI" || NewBuJianBianJi == "true")
            {
                main.Close_win_Panel_QuanJuSet();
                main.Close_win_Panel_ZuJianBianJi();
                main.BuJianBianJi();
            }
            else
            {
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.command_3dsolution_EditPart, "NodeID=" + nodeid);
            }

            return;
        }

        public delegate void btn_opt_tihuan(string thTP);
        public event btn_opt_tihuan onClicktihuan;
        /// <summary>
        /// The argument tells the subscriber which replace mode ButtonStatus chose for the current
        /// selection.
        /// </summary>
        private void Opt_tihuan_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (onClicktihuan != null)
            {
                onClicktihuan(thType);
            }
        }

        public delegate void btn_zhinengsheji();
        public event btn_zhinengsheji onClickzhinengsheji;
        private void Opt_openZnsheji_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (onClickzhinengsheji != null)
            {
                onClickzhinengsheji();
            }
        }
        public delegate void btn_jingxiang();
        public event btn_jingxiang onClickjingxiang;
        private void Opt_jingxiang_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (onClickjingxiang != null)
            {
                onClickjingxiang();
            }
        }
        public delegate void btn_switchLamp();
        public event btn_switchLamp onClickswitchLamp;
        private void Opt_switchLamp_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (onClickswitchLamp != null)
            {
                onClickswitchLamp();
            }
        }
        public delegate void btn_suspended();
        public event btn_suspended onClicksuspended;
        private void Opt_suspended_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (onClicksuspended != null)
            {
                onClicksuspended();
            }
        }
        public delegate void btn_lighting();
        public event btn_lighting onClicklighting;
        private void Opt_lighting_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (onClicklighting != null)
            {
                onClicklighting();
            }
        }

        public bool IsVerPanel { get; set; }
        public delegate void btn_editPanel();
        public event btn_editPanel onClickeditPanel;
        /// <summary>
        /// Opens shape editing. The same key and PowerType gate as part editing decides whether the
        /// client-specific protection checks run, and on success the component edit panel is closed
        /// and onClickeditPanel is raised.
        /// </summary>
        private void Opt_editPanel_Click(object sender, RoutedEventArgs e)
        {
            var iszukong = Panel_3D.CheckCx3dKeySilent(7);
            string ObjData = GetLineHelper.GetLineVar(Data, "ObjData");
            string objdata = ObjData.Replace('$', '&');
            string Protect = GetLineHelper.GetLineVar(objdata, "Protect");
            string AllowEdit = GetLineHelper.GetLineVar(objdata, "AllowEdit");
            var prtedit = GetLineHelper.GetLineVar(objdata, "prtedit");
            string GroupData = GetLineHelper.GetLineVar(Data, "GroupData");
            GroupData = GroupData.Replace('$', '&');
            string GroupProtect = GetLineHelper.GetLineVar(GroupData, "Protect");

            if (!iszukong && AppSettingUser.PowerType < 1)
            {
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    // For this client a protected group is allowed only for the listed door,
                    // drawer and worktop goods, and only when AllowEdit is not "1". For example
                    // group Protect "2", goods 抽屉 and AllowEdit "0" passes, while the same object
                    // with AllowEdit "1" is blocked.
                    if (GroupProtect != "" && int.Parse(GroupProtect) > 0)
                    {
                        var goodstype = GetLineHelper.GetLineVar(GroupData, "GoodsType");
                        var goodsname = GetLineHelper.GetLineVar(GroupData, "objectname");
                        if (AllowEdit == "1" || !((goodstype.Contains("门") && !goodsname.Contains("GY时尚")) || goodstype.Contains("抽屉") || goodstype.Contains("吸塑台面")))
                        {
                            CXMessageBox cxmsgBox = new CXMessageBox(BoxType.Info, "被保护组件，不能进行异形编辑。");
                            cxmsgBox.ShowDialog();
                            return;
                        }
                    }
                    if (prtedit == "1")
                    {
                        StyleHelper.ShowMessageBox_Error("被保护部件，不能进行异形编辑。");
                        return;
                    }
                }
                else if (AppSettingUser.ClientName == "ZZTH")
                {
                    // For this client, drawers, doors and any part with prtedit "1" need the main
                    // window's CheckLock to return true.
                    var goodsType = GetLineHelper.GetLineVar(GroupData, "GoodsType");
                    if ((goodsType.Contains("抽屉") || goodsType.Contains("门") || prtedit == "1") && !mainWindow.CheckLock())
                    {
                        return;
                    }
                }
                else
                {
                    // Any other client is blocked by a part Protect of "1" or by any group Protect
                    // above 0.
                    if (Protect == "1")
                    {
                        CXMessageBox cxmsgBox = new CXMessageBox(BoxType.Info, "被保护部件，不能进行异形编辑。");
                        cxmsgBox.ShowDialog();
                        return;
                    }
                    if (GroupProtect != "" && int.Parse(GroupProtect) > 0)
                    {
                        CXMessageBox cxmsgBox = new CXMessageBox(BoxType.Info, "被保护组件，不能进行异形编辑。");
                        cxmsgBox.ShowDialog();
                        return;
                    }
                }

                // For every client except ZZTH, further object-class checks follow: prtedit "1"
                // blocks, bar classes with a section file block, and model or tilemodel classes
                // always block.
                if (AppSettingUser.ClientName != "ZZTH")
                {
                    ObjData = ObjData.Replace('$', '&');
                    string className = GetLineHelper.GetLineVar(ObjData, "classname");
                    string sectfile = GetLineHelper.GetLineVar(ObjData, "sectfile");

                    // This prtedit rule applies to every client except ZZTH. ZENRORO has already
                    // stopped at prtedit "1" above.
                    if (GetLineHelper.GetLineVar(ObjData, "prtedit") == "1" && !iszukong)
                    {
                        CXMessageBox cxmsgBox = new CXMessageBox(BoxType.Info, "不允许进行异形编辑。");
                        cxmsgBox.ShowDialog();
                        return;
                    }

                    // Bars (hbar, dbar, vbar) are blocked only when they carry a section file; a
                    // bar with an empty sectfile can still be edited.
                    if (className == "hbar" || className == "dbar" || className == "vbar")
                    {
                        if (sectfile != "")
                        {
                            CXMessageBox cxmsgBox = new CXMessageBox(BoxType.Info, "不允许进行异形编辑。");
                            cxmsgBox.ShowDialog();
                            return;
                        }
                    }
                    if (className == "model" || className == "tilemodel")
                    {
                        CXMessageBox cxmsgBox = new CXMessageBox(BoxType.Info, "不允许进行异形编辑。");
                        cxmsgBox.ShowDialog();
                        return;
                    }

                    opt_editPanel.Visibility = Visibility.Visible;
                }
            }

            // Reached either after all checks pass or directly for users who skip them.
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (onClickeditPanel != null)
            {
                onClickeditPanel();
            }

        }

        /// <summary>
        /// 开关门
        /// </summary>
        public delegate void btn_openCloseDoor();
        public event btn_openCloseDoor onClickOpenCloseDoor;
        /// <summary>
        /// Both the door button and the drawer button end here, so the subscriber decides which
        /// object to open or close.
        /// </summary>
        private void Opt_openCloseDoor_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (onClickOpenCloseDoor != null)
            {
                onClickOpenCloseDoor();
            }
        }

        /// <summary>
        /// 材质
        /// </summary>
        public delegate void btn_Material();
        public event btn_Material onClickMaterial;
        private void Opt_Material_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            if (onClickMaterial != null)
            {
                onClickMaterial();
            }
        }

        /// <summary>
        /// 详情
        /// </summary>
        public delegate void btn_Info();
        public event btn_Info onClickInfo;
        /// <summary>
        /// For this client, the Lock_ZuJianSheZhi config lists goods types separated by '|'; with
        /// "A|B", selecting goods type "A" requires CheckLock to return true before onClickInfo is
        /// raised.
        /// </summary>
        private void Opt_xiangqin_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (AppSettingUser.ClientName == "ZZTH")
            {
                var zujian = ConfigXML.ReadConfigXMLData("Lock_ZuJianSheZhi");
                if (zujian != "") {
                    List<string> listZuJian = zujian.Split('|').ToList();
                    if (listZuJian.Count > 0)
                    {
                        var goodstype = GetLineHelper.GetLineVar(Data, "GoodsType");
                        if (listZuJian.Contains(goodstype) && !mainWindow.CheckLock())
                        {
                            return;
                        }
                    }
                }
            }
            if (onClickInfo != null)
            {
                onClickInfo();
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public delegate void btn_Delete();
        public event btn_Delete onClickDelete;
        /// <summary>
        /// While the main window's BuJianIsShow flag is set, the toolbar hides itself and asks for
        /// confirmation, then sends the delete command with the object's NodeID; otherwise deletion
        /// is left to the onClickDelete subscriber. The toolbar is hidden even if the user
        /// declines.
        /// </summary>
        private void Opt_shanchu_Click(object sender, RoutedEventArgs e)
        {
            var main = Owner as MainWindow;
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (main.BuJianIsShow)
            {
                this.Hide();
                var msgBox = new CXMessageBox(BoxType.Ask, "确认删除？");
                if (msgBox.ShowDialog() == true)
                {
                    var nodeid = GetLineHelper.GetLineVar(Data, "NodeID");
                    Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.command_3dsolution_del, nodeid);
                }
            }
            else
            {
                if (onClickDelete != null)
                {
                    onClickDelete();
                }
            }
        }
        /// <summary>
        /// 复制
        /// </summary>
        public delegate void btn_Copy();
        public event btn_Copy onclickCopy;
        /// <summary>
        /// Same split as delete: with BuJianIsShow set, the copy command is sent with the NodeID
        /// and no confirmation; otherwise onclickCopy is raised.
        /// </summary>
        private void Opt_fuzhi_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if ((Owner as MainWindow).BuJianIsShow)
            {
                string nodeid = GetLineHelper.GetLineVar(Data, "NodeID");
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.command_3dsolution_copy, nodeid);
            }
            else
            {
                if (onclickCopy != null)
                {
                    onclickCopy();
                }
            }
        }
        /// <summary>
        /// 旋转
        /// </summary>
        public delegate void btn_Revolve();
        public event btn_Copy onclickRevolve;
        private void Opt_revolve_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_win_Panel_ZuJianBianJi();
            if (onclickRevolve != null)
            {
                onclickRevolve();
            }
        }

        public delegate void btn_AddAccessories(int nodetype);
        public event btn_AddAccessories onclickAddAccessories;
        private void Opt_AddAccessories_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            if (onclickAddAccessories != null)
            {
                onclickAddAccessories(Nodetype);
            }
        }

        public delegate void btn_ClearAccessories();
        public event btn_ClearAccessories onclickClearAccessories;
        private void Opt_ClearAccessories_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            if (onclickClearAccessories != null)
            {
                onclickClearAccessories();
            }
        }

        public delegate void btn_BeamColumn();
        public event btn_BeamColumn onclickBeamColumn;
        private void Opt_BeamColumn_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            if (onclickBeamColumn != null)
            {
                onclickBeamColumn();
            }
        }

        /// <summary>
        /// 隐藏
        /// </summary>
        public delegate void btn_Hide();
        public event btn_Hide onclickHide;
        private void Opt_hide_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.Close_All_PanelParam();
            if (onclickHide != null)
            {
                onclickHide();
            }
        }

        /// <summary>
        /// The screen position is divided by the given transform factors; for example x 300 with
        /// X_Transform 1.5 places the window at Left 200. A zero factor would produce infinity.
        /// </summary>
        public void ShowWin(double x, double y, double X_Transform, double Y_Transform)
        {
            this.Left = (x / X_Transform);
            this.Top = (y / Y_Transform);
            Show();
        }

        /// <summary>
        /// Lets the user drag the borderless toolbar by pressing the left button on the panel.
        /// </summary>
        private void StackPanel_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Opens component editing. For one client a group Protect above 0 blocks unless it is
        /// exactly 3, so "3" passes and "2" is blocked; for another client CheckLock must succeed.
        /// Convert.ToInt32 throws on a non-numeric value.
        /// </summary>
        private void opt_GroupEdit_Click(object sender, RoutedEventArgs e)
        {
            var iszukong = Panel_3D.CheckCx3dKeySilent(7);
            string groupData = JallaNex.Helper.GetLineHelper.GetLineVar(Data, "GroupData");
            groupData = groupData.Replace('$', '&');
            var Protect = JallaNex.Helper.GetLineHelper.GetLineVar(groupData, "Protect");
            if (AppSettingUser.ClientName == "ZENRORO")
            {
                // Protect values above 0 block component edit for ZENRORO, except the value 3.
                if (Protect != "" && Convert.ToInt32(Protect) > 0 && Convert.ToInt32(Protect) != 3 && !iszukong)
                {
                    CXMessageBox cx = new CXMessageBox(BoxType.Warrning, "被保护组件，不能进行组件编辑。");
                    cx.ShowDialog();
                    return;
                }
               
            }
            else if (AppSettingUser.ClientName == "ZZTH") {
                if (!mainWindow.CheckLock()) {
                    return;
                }
            }
            // The part-edit and global-setting panels are closed before component editing opens,
            // so only one of these editors is open at a time.
            var mainWin = Owner as MainWindow;
            mainWin.Close_win_Panel_BuJianBianJi();
            mainWin.Close_win_Panel_QuanJuSet();
            mainWin.ZuJianBianJi();
        }

        /// <summary>
        /// Saves the current cabinet to a file and uploads it as type 1; component uploads use type
        /// 2, and the two update handlers use 3 and 4.
        /// </summary>
        private void opt_UpGuiTi_Click(object sender, RoutedEventArgs e)
        {
            string guiTiPath = mainWindow._server_3D.SaveCompose();
            UpGuiTi(1, guiTiPath, "上传柜体文件失败，请稍后重试");
        }

        private void opt_UpZuJian_Click(object sender, RoutedEventArgs e)
        {
            string zuJian = mainWindow._server_3D.SaveGuiGroup();
            UpGuiTi(2, zuJian, "上传组件失败，请稍后重试");
        }
        private void opt_UpDateGuiTi_Click(object sender, RoutedEventArgs e)
        {
            // GoodsID is read from the whole selection string after the '$' to '&' swap, unlike
            // ButtonStatus, which reads it from the group data only.
            string goodsId = JallaNex.Helper.GetLineHelper.GetLineVar(Data.Replace("$", "&"), "GoodsID");
            if (goodsId != "")
            {
                string saveAsPath = mainWindow._server_3D.SaveCompose();
                UpDateGuiTi(3, goodsId, saveAsPath, "更新柜体失败，请稍后重试");
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("获取GoodsId为空不能修改");
            }

        }

        private void opt_UpDateZuJian_Click(object sender, RoutedEventArgs e)
        {
            string goodsId = JallaNex.Helper.GetLineHelper.GetLineVar(Data.Replace("$", "&"), "GoodsID");
            if (goodsId != "")
            {
                string guiTiPath = mainWindow._server_3D.SaveGuiGroup();
                UpDateGuiTi(4, goodsId, guiTiPath, "更新组件失败，请稍后重试");
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("获取GoodsId为空不能修改");
            }
        }

        /// <summary>
        /// One-step update without a dialog: it needs this client name, ProductLibrary 1 and
        /// PowerType 2, and does nothing silently when GoodsID or the saved path is empty. The
        /// result of AuToUpDataFile only selects the success or failure message.
        /// </summary>
        public void OneClickUpdateGui() {
            if (AppSettingUser.ClientName == "YIGUI" && AppSettingUser.ProductLibrary == 1 && AppSettingUser.PowerType == 2) {
                var goodsId = JallaNex.Helper.GetLineHelper.GetLineVar(Data.Replace("$", "&"), "GoodsID");
                if (goodsId != "")
                {
                    string guiTiPath = mainWindow._server_3D.SaveCompose();
                    if (guiTiPath != "")
                    {
                        N_UpGuiGroup n_ = new N_UpGuiGroup(0);
                        var b = n_.AuToUpDataFile(goodsId, guiTiPath);
                        if (b)
                        {
                            StyleHelper.ShowMessageBox_Info("一键更新成功");
                        }
                        else {
                            StyleHelper.ShowMessageBox_Info("一键更新失败，请重试");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The type number tells N_UpGuiGroup what kind of item is uploaded. When FirstUpFile
        /// succeeds, its dialog opens modally with this toolbar as owner; otherwise the given error
        /// text is shown.
        /// </summary>
        public void UpGuiTi(int tp, string path, string errMes)
        {
            N_UpGuiGroup n_ = new N_UpGuiGroup(tp);
            if (n_.FirstUpFile(path))
            {
                n_.Owner = this;
                n_.ShowDialog();
            }
            else
            {
                StyleHelper.ShowMessageBox_Error(errMes);
            }
        }
        /// <summary>
        /// Same flow as UpGuiTi but for updating an existing item by its GoodsID, through
        /// FirstUpDate_Open.
        /// </summary>
        public void UpDateGuiTi(int tp, string id, string path, string errMes)
        {
            N_UpGuiGroup n_ = new N_UpGuiGroup(tp);
            if (n_.FirstUpDate_Open(id, path))
            {
                n_.Owner = this;
                n_.ShowDialog();
            }
            else
            {
                StyleHelper.ShowMessageBox_Error(errMes);
            }
        }

        private void opt_FenGeChange_Click(object sender, RoutedEventArgs e)
        {
            // Only the first character of BigClass is passed to the style page; for example "03"
            // passes "0". An empty BigClass does nothing.
            var state = JallaNex.Helper.GetLineHelper.GetLineVar(Data, "BigClass");

            if (state != "")
            {
                state= state.Substring(0, 1);
                if (state != "")
                {
                    mainWindow.win_rightmenu.Load_Common_Frame(quarovia.CXMT_Page.Enum_Page.整体风格页面, "选择切换", state);
                }
            }
        }

        /// <summary>
        /// Sends the cabinet view command directly; this handler touches neither the selection data
        /// nor any panel on the main window.
        /// </summary>
        private void opt_GuiTiShiTu_Click(object sender, RoutedEventArgs e) {
            Send_Command.Func_SetViewCab();
        }
    }
}
