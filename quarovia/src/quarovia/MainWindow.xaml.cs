/*
 * Sets which menu buttons, options and right-menu radios the main window shows, in layers applied
 * one after another. SetShowFunction first puts a fixed set of controls into a known state. It
 * then shows or hides more by the client name passed in and, for one client, by a client name read
 * from the registry; then by configuration flags; and, when a logged-in company is known, by
 * online user permissions through the Online_SetFunc overloads. A later layer replaces what an
 * earlier one set on the same control, so the permission layer comes last. The Set_ShowHiddenFunc
 * overloads do the toggling, one from a boolean and one by looking up a permission code, while
 * SharHuXing opens a modal dialog owned by this window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using BRIRIVIK;
using quarovia.MainMenuInfo;
using JallaNex;
using MainMenuInfo.Management;
using System.Windows.Controls.Primitives;
using LorriVo._3DModel;
using System.Windows.Threading;
using quarovia.MainMenuInfo.LoginInfo;
using BRIRIVIK.Helper;
using System.Windows.Interop;
using WpfAnimatedGif;
using quarovia.MainMenuInfo.ApartmentInfo;

namespace quarovia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Imports the Win32 SetFocus function, which gives keyboard focus to the window whose
        /// handle is passed and returns the handle of the window that had focus before.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        public static extern IntPtr SetFocus(IntPtr hWnd);
        public List<LorriVo.TechnologyFile> App_TechnologyFile = new List<LorriVo.TechnologyFile>();

        public int Time = 0;

        /// <summary>
        /// 等待窗口
        /// </summary>
        WaittingForm waittingForm;
        /// <summary>
        /// 面板设置
        /// </summary>
        public Win_PanelParam win_3Dpanel;

        /// <summary>
        /// 网站检查更新的方法
        /// </summary>
        public UpdateInfoPart updateinfoPart;

        //检查当前模式
        public bool IsVerPanEdit;
        //此设置针对柜体移动靠墙属性
        private int ObjRot = 0;
        /// <summary>
        /// mjy图片视图类型
        /// 只有一个视图时：1:前 2:左 3:右 4:顶 5:后 6:等轴
        /// 有两个视图时：1:前，左 2:前，右 3:前，顶 4:前，后 5:前，等轴
        /// </summary>
        public int mjyPicType;
        /// <summary>
        /// 视图方式：true为多视图，false为单视图
        /// </summary>
        public bool mjyView;

        /// <summary>
        /// check全部，true为checked
        /// </summary>
        public bool mjyIsCheckAll;
        /// <summary>
        /// check渲染，true为checked
        /// </summary>
        public bool mjyIsCheckRender;
        /// <summary>
        /// check相机，true为checked
        /// </summary>
        public bool mjyIsCheckCamera;

        /// <summary>
        /// 是否打开渲染设置
        /// </summary>
        public bool IsOpenRenderSetting;
        /// <summary>
        /// Holike渲染设置
        /// </summary>
        public RenderSetting zenroroRenderSetting;
        /// <summary>
        /// CXMT渲染设置
        /// </summary>
        private RenderSettingCynenor settingCx;

        /// <summary>
        /// 是否重新刷新场景
        /// </summary>
        public bool ReLoadModel = false;


        /// <summary>
        /// 订单弹窗
        /// </summary>
        public bool IsOpenOrder;
        /// <summary>
        /// 客服动画状态
        /// </summary>
        public bool KeFuAnimation_State;


        /// <summary>
        /// 判断是不是后台，是：真，不是：假
        /// </summary>
        public bool IsVerManger = false;


        /// <summary>
        /// 是不是管理，是：显示设置按钮，不是：不显示设置按钮
        /// </summary>
        public bool IsVerManagement;


        /// <summary>
        /// 全局设置面板
        /// </summary>
        public Win_PanelParam win_Panel_QuanJuSet;

        /// <summary>
        /// 组件编辑页面
        /// </summary>
        public Win_PanelParam win_Panel_BuJianBianJi;

        /// <summary>
        /// 判断部件编辑是否显示
        /// </summary>
        public bool BuJianIsShow = false;
        /// <summary>
        /// 整体风格编辑页面
        /// </summary>
        public Win_PanelParam win_Panel_ZuJianBianJi;

        /// <summary>
        /// 判断组件编辑是否显示
        /// </summary>
        public bool ZuJianIsShow = false;


        /// <summary>
        /// 共享户型设置
        /// </summary>
        internal void SharHuXing()
        {
            var shar = new Apartment_Shar();
            // Setting Owner keeps the dialog above this window, and ShowDialog then blocks here
            // until the dialog is closed.
            shar.Owner = this;
            shar.ShowDialog();
        }

        /// <summary>
        /// 根据客户名称展示右侧菜单
        /// </summary>
        /// <param name="isInter"></param>
        /// <param name="ClientName"></param>
        public void SetShowFunction(int isInter, string ClientName)
        {
            // Baseline: the logo and order-selection buttons are shown and the listed
            // client-specific options are collapsed. The branches below then only turn on what
            // each client gets, whatever state an earlier call left on these controls.
            btnChangeLogo.Visibility = Visibility.Visible;
            btnCADPic.Visibility = Visibility.Collapsed;

            btnNewInfo.Visibility = Visibility.Collapsed;
            btnOrderCrm.Visibility = Visibility.Collapsed;
            btnMaterialList.Visibility = Visibility.Collapsed;
            btnFreeTrial.Visibility = Visibility.Collapsed;


            Opt_1988Manage.Visibility = Visibility.Collapsed;
            Opt_BiaoZhun.Visibility = Visibility.Collapsed;
            opt_ImportShengChan.Visibility = Visibility.Collapsed;
            btn_baojiahoutai.Visibility = Visibility.Collapsed;
            btnManageProduct.Visibility = Visibility.Collapsed;
            win_rightmenu.radioPartsBaseMenuLocal.Visibility = Visibility.Collapsed;

            opt_fittingInput.Visibility = Visibility.Collapsed;
            opt_ChuGuifittingInput.Visibility = Visibility.Collapsed;
            opt_GonChengChuGui.Visibility = Visibility.Collapsed;
            opt_GongChengWeiYu.Visibility = Visibility.Collapsed;

            AIfenGe.Visibility = Visibility.Collapsed;
            opt_AIAutoCutNext.Visibility = Visibility.Collapsed;
            opt_AICheckOrder.Visibility = Visibility.Collapsed;
            opt_BanCai.Visibility = Visibility.Collapsed;
            opt_CaiZhi.Visibility = Visibility.Collapsed;

            opt_BatchUpload.Visibility = Visibility.Collapsed;
            btnSelectOrder.Visibility = Visibility.Visible;

            opt_import3WJfile.Visibility = Visibility.Collapsed;
            win_rightmenu.opt_ZhengTiFenGe.Visibility = Visibility.Collapsed;

            win_rightmenu.radioChuangLian.Visibility = Visibility.Collapsed;
            win_rightmenu.radioEChuGui.Visibility = Visibility.Collapsed;



            // ClientName is compared with ==, an exact, case-sensitive match. A name that matches
            // none of the three literals falls through to the final else branch, which turns on
            // the generic feature set.
            if (ClientName == "ZENRORO")
            {
                btnCADPic.Visibility = Visibility.Visible;

                btnManageProduct.Visibility = Visibility.Visible;

                Opt_1988Manage.Visibility = Visibility.Visible;
                Opt_BiaoZhun.Visibility = Visibility.Visible;

                AIfenGe.Visibility = Visibility.Visible;
                opt_AIAutoCutNext.Visibility = Visibility.Visible;
                opt_AICheckOrder.Visibility = Visibility.Visible;

                opt_fittingInput.Visibility = Visibility.Visible;
                opt_ChuGuifittingInput.Visibility = Visibility.Visible;
                opt_GonChengChuGui.Visibility = Visibility.Visible;
                opt_GongChengWeiYu.Visibility = Visibility.Visible;

                opt_BanCai.Visibility = Visibility.Visible;
                opt_CaiZhi.Visibility = Visibility.Visible;


                win_rightmenu.radioChuangLian.Visibility = Visibility.Visible;
                win_rightmenu.radioEChuGui.Visibility = Visibility.Visible;

                opt_XianYouXiaDan_Name.Text = "当前cxb文件";
                opt_ImportCXB_Name.Text = "导出cxb文件";


                // The registry client name is lowercased so the lowercase substring tests below
                // match whatever its case. The tests run in order and only the first match takes
                // effect. The first three sub-branches collapse the same two right-menu radios and
                // Opt_1988Manage; the last one also collapses both block radios and both curtain
                // radios, including radioChuangLian shown just above.
                string ClientName_server = JallaNex.AppSettingUser.GetRegistry_ClientName().ToLower();
                if (ClientName_server.Contains("holikezz"))
                {
                    //hui kou 版本
                    win_rightmenu.radio19888.Visibility = Visibility.Collapsed;
                    win_rightmenu.radio198881.Visibility = Visibility.Collapsed;

                    Opt_1988Manage.Visibility = Visibility.Collapsed;
                }

                else if (ClientName_server.Contains("holikejz"))
                {
                    //jia zu隐藏
                    win_rightmenu.radio19888.Visibility = Visibility.Collapsed;
                    win_rightmenu.radio198881.Visibility = Visibility.Collapsed;

                    Opt_1988Manage.Visibility = Visibility.Collapsed;
                }
                else if (ClientName_server.Contains("ralvavio"))
                {
                    win_rightmenu.radio19888.Visibility = Visibility.Collapsed;
                    win_rightmenu.radio198881.Visibility = Visibility.Collapsed;

                    Opt_1988Manage.Visibility = Visibility.Collapsed;
                }
                else if (ClientName_server.Contains("holikezhu"))
                {
                    //zhuang xiu隐藏
                    win_rightmenu.radio19888.Visibility = Visibility.Collapsed;
                    win_rightmenu.radio198881.Visibility = Visibility.Collapsed;
                    win_rightmenu.radioBiaoKuai.Visibility = Visibility.Collapsed;
                    win_rightmenu.radioBiaoKuai1.Visibility = Visibility.Collapsed;
                    //新零售
                    win_rightmenu.radioChuangLian.Visibility = Visibility.Collapsed;
                    win_rightmenu.radioChuangLian1.Visibility = Visibility.Collapsed;

                    Opt_1988Manage.Visibility = Visibility.Collapsed;
                }
            }

            else if (ClientName == "PELNERIX")
            {
                btnManageProduct.Visibility = Visibility.Visible;

                //部件类目
                win_rightmenu.radioPartsBaseMenuLocal.Visibility = Visibility.Visible;

                opt_fittingInput.Visibility = Visibility.Visible;
                opt_ChuGuifittingInput.Visibility = Visibility.Visible;

                opt_BanCai.Visibility = Visibility.Visible;
                opt_CaiZhi.Visibility = Visibility.Visible;
                btnSelectPrice.Visibility = Visibility.Visible;
            }

            else if (ClientName == "YIGUI")
            {
                // This branch always shows the new-info, order CRM and material-list buttons, then
                // splits on isInter. A value of 1 hides the separator, admin and change-logo
                // buttons and shows free trial and the overall-style option. Any other value,
                // including 0 or a negative one, shows production import, product management, both
                // fitting inputs and the board and material options instead.
                btnNewInfo.Visibility = Visibility.Visible;

                btnOrderCrm.Visibility = Visibility.Visible;
                btnMaterialList.Visibility = Visibility.Visible;

                //默认Erp客户
                if (isInter == 1)
                {
                    fenge_last.Visibility = Visibility.Collapsed;
                    btnSetVeriy.Visibility = Visibility.Collapsed;//管理员

                    btnFreeTrial.Visibility = Visibility.Visible;
                    btnChangeLogo.Visibility = Visibility.Collapsed; //更换Logo

                    win_rightmenu.opt_ZhengTiFenGe.Visibility = Visibility.Visible;
                }
                //非默认客户
                else
                {
                    //生产导入
                    opt_ImportShengChan.Visibility = Visibility.Visible;
                    btnManageProduct.Visibility = Visibility.Visible;//产品crm需求

                    opt_fittingInput.Visibility = Visibility.Visible;
                    opt_ChuGuifittingInput.Visibility = Visibility.Visible;

                    opt_BanCai.Visibility = Visibility.Visible;
                    opt_CaiZhi.Visibility = Visibility.Visible;
                }
            }
            else
            {
                // Clients that match no named branch get both fitting inputs, the board and
                // material options, and the newer product, order CRM, material-list,
                // production-import and quotation-backend buttons.
                opt_ChuGuifittingInput.Visibility = Visibility.Visible;
                opt_fittingInput.Visibility = Visibility.Visible;
                opt_BanCai.Visibility = Visibility.Visible;
                opt_CaiZhi.Visibility = Visibility.Visible;

                #region 新功能
                btnNewInfo.Visibility = Visibility.Visible;//物料管理-产品管理-产品新增
                btnManageProduct.Visibility = Visibility.Visible;//产品crm-产品管理-添加产品
                btnOrderCrm.Visibility = Visibility.Visible;//橙色墙管理
                btnMaterialList.Visibility = Visibility.Visible;//物料清单

                #region 1.0添加
                opt_ImportShengChan.Visibility = Visibility.Visible;//代开生产导入模型
                btn_baojiahoutai.Visibility = Visibility.Visible;//产品报价后台
                #endregion
                #endregion

            }

            // Each configuration flag shows its control only when the stored value is exactly the
            // string 1; any other value collapses it. Because these lines run after the
            // client-name branches, they replace whatever those branches set on opt_import3WJfile
            // and opt_ZhengTiFenGe.
            opt_import3WJfile.Visibility = JallaNex.ConfigXML.ReadConfigXMLData("Func_Import3WJFile") == "1" ? Visibility.Visible : Visibility.Collapsed;
            set_skin.Visibility = JallaNex.ConfigXML.ReadConfigXMLData("Show_SetSkinFunc") == "1" ? Visibility.Visible : Visibility.Collapsed;
            //标准模块需要公司的权限 右侧菜单标准模块功能
            win_rightmenu.func_biaozhunmokuai.Visibility = JallaNex.ConfigXML.ReadConfigXMLData("Func_BiaoZhunMoKuaiOnline") == "1" ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            //整体风格需要公司的权限 右侧菜单标准模块功能
            win_rightmenu.opt_ZhengTiFenGe.Visibility = JallaNex.ConfigXML.ReadConfigXMLData("Func_ZhengTiFengGe") == "1" ? Visibility.Visible : Visibility.Collapsed;
            //在线客服
            imgzaixiankefu.Visibility = JallaNex.ConfigXML.ReadConfigXMLData("Func_ShowOnline_CustomerService") == "1" ? Visibility.Visible : Visibility.Collapsed;
            #region 重新设置需要CRM的功能权限
            // The online permission layer runs only for a login result with a non-empty CompanyId;
            // without one, the client-name and configuration choices above stand.
            // GetUserPermission is called before the two Online_SetFunc overloads, which run after
            // the configuration flags. The function limits fetched for the same CompanyId are kept
            // in WebSetting._CompanyAction.
            if (WebSetting.LoginResultData != null && !string.IsNullOrEmpty(WebSetting.LoginResultData.CompanyId))
            {
                RightMenuServices.GetUserPermission();
                Online_SetFunc(isInter);
                Online_SetFunc(WebSetting._UserPermission, isInter);
                WebSetting._CompanyAction = RightMenuServices.GetWebFuncLimit(WebSetting.LoginResultData.CompanyId);
            }
            #endregion
        }
        /// <summary>
        /// CRM模块功能权限
        /// </summary>
        /// <param name="isInter"></param>
        public void Online_SetFunc(int isInter)
        {
            // Each Test_UserPermission result drives a whole group of controls: for the
            // order-management check, all four order controls are shown together or collapsed
            // together.
            Set_ShowHiddenFunc(WebSetting.Test_UserPermission("订单管理功能", "205010"),
                new System.Collections.Generic.List<System.Windows.FrameworkElement>() { Obj_DingDan_1, Opt_SaveTo_Order, Opt_SaveTo_RoomOrder, btn_Order });

            Set_ShowHiddenFunc(WebSetting.Test_UserPermission("生产批次", "300001"),
               new System.Collections.Generic.List<System.Windows.FrameworkElement>() { Opt_ShengChanPiCi });
        }
        /// <summary>
        /// 根据是否有权限显示或隐藏控件
        /// </summary>
        /// <param name="Show">是否显示</param>
        /// <param name="element">需要设置的控件</param>
        public void Set_ShowHiddenFunc(bool Show, List<System.Windows.FrameworkElement> element)
        {
            // Applies the same visibility to every element in the list; an empty list changes
            // nothing.
            foreach (System.Windows.FrameworkElement b in element)
            {
                if (Show)
                {
                    b.Visibility = Visibility.Visible;
                }
                else
                {
                    b.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// 根据功能和插入的按钮进行判断
        /// </summary>
        /// <param name="name">权限名称</param>
        /// <param name="code">权限编号</param>
        /// <param name="all">所有权限的功能</param>
        /// <param name="btn1">第一个参数</param>
        /// <param name="btn2">第二个参数</param>
        public bool Set_ShowHiddenFunc(string name, string code, List<LorriVo._3DModel.Online_UserPermission> all, System.Windows.Controls.ContentControl btn1 = null, System.Windows.Controls.ContentControl btn2 = null)
        {
            // The lookup matches entries by Code alone, and btn1 and btn2 are optional and always
            // receive the same visibility. The return value tells whether the code was found. For
            // example, a list holding an entry with Code 201001 returns true for code 201001, so
            // callers can act on the result even when no button is passed.
            bool t = false;
            if (all.Find(x => x.Code == code) != null)
            {
                StyleHelper.SetShowHidden(btn1, Visibility.Visible);
                StyleHelper.SetShowHidden(btn2, Visibility.Visible);
                t = true;
            }
            else
            {
                StyleHelper.SetShowHidden(btn1, Visibility.Collapsed);
                StyleHelper.SetShowHidden(btn2, Visibility.Collapsed);
                t = false;
            }
            return t;
        }
        /// <summary>
        /// 方法：公司功能权限，利于进行文件的权限
        /// </summary>
        /// <param name="func"></param>
        /// <param name="isInter"></param>
        public void Online_SetFunc(List<LorriVo._3DModel.Online_UserPermission> func, int isInter)
        {
            // A null permission list leaves all visibility and PowerType as they were.
            if (func == null) return;
            if (isInter == 1)
            {
                // PowerType is reset to 0 and then raised by the two role checks in order, so the
                // later check wins. A list with both 201001 and 201002 leaves PowerType at 2, one
                // with only 201001 leaves it at 1, and one with neither leaves it at 0. This whole
                // block, including the four category radio pairs and the dealer report option,
                // runs only when isInter is 1.
                JallaNex.AppSettingUser.PowerType = 0;
                if (Set_ShowHiddenFunc("审单人员", "201001", func))
                { JallaNex.AppSettingUser.PowerType = 1; }//审单
                if (Set_ShowHiddenFunc("产品制作人员", "201002", func, opt_BatchUpload, null))
                { JallaNex.AppSettingUser.PowerType = 2; }//制作人
                Set_ShowHiddenFunc("衣柜", "101001", func, win_rightmenu.radioYiGui, win_rightmenu.radioYiGui1);
                Set_ShowHiddenFunc("橱柜", "101002", func, win_rightmenu.radioChuGui, win_rightmenu.radioChuGui1);
                Set_ShowHiddenFunc("木门", "101003", func, win_rightmenu.radioMuMen, win_rightmenu.radioMuMen1);
                Set_ShowHiddenFunc("窗帘", "101004", func, win_rightmenu.radioChuangLian, win_rightmenu.radioChuangLian1);

                Set_ShowHiddenFunc("经销商报价", "105001", func, opt_jxsReport, null);

            }


            Set_ShowHiddenFunc("订单管理功能", "205010", func, win_rightmenu.func_biaozhunmokuai);

            // These checks run for every isInter value and after the configuration flags in
            // SetShowFunction. Their results are therefore the last visibility requests made for
            // the standard-module, overall-style and common-module controls.
            Set_ShowHiddenFunc("标准模块", "205001", func, win_rightmenu.func_biaozhunmokuai);
            Set_ShowHiddenFunc("整体风格", "205002", func, win_rightmenu.opt_ZhengTiFenGe);
            //公共标准摸快和整体风格
            Set_ShowHiddenFunc("通用标准模块", "205003", func, win_rightmenu.func_TongYong_biaozhunmokuai);
            Set_ShowHiddenFunc("通用整体风格", "205004", func, win_rightmenu.opt_TongYongZhengTiFenGe);
        }
    }
}
