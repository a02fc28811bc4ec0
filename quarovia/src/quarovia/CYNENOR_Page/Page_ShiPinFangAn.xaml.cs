/*
 * Runs a WPF page that lists decoration plans and lays their products out in the 3D panel. The
 * list comes from one of two sources chosen by SP_TP and is filtered by the search box. Opening or
 * applying a plan loads its products in the background and groups them by placement type into
 * checkable controls. Laying out works in three steps: GetNeedDownFiles turns the checked products
 * into '!'-terminated command records and fills NeedDownFiles with the ones missing from the local
 * file cache; DownLoadFiles then starts one thread per missing file; CallBackCheck sends the
 * command to Panel_3D once every entry reports success. CancelTask resets this shared state, and
 * opt_NowQuanWu and Now_ClickPlan guard against overlapping runs.
 */
using JallaNex;
using BririVik;
using LorriVo;
using LorriVo.OnlineDecor;
using quarovia.MainMenuInfo;
using quarovia.Popup;
using quarovia.UC_Control;
using LorroTor;
using GarraVia;
using BRIRIVIK.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using quarovia.CXMT_Page;
using quarovia.UC_Control;
using EnumClass = JallaNex.EnumClass;

namespace quarovia.CYNENOR_Page
{
    /// <summary>
    /// ShiPinFangAn.xaml 的交互逻辑
    /// </summary>
    public partial class Page_ShiPinFangAn : Page
    {
        #region 字段
        //方案中的所有饰品
        public List<ModelProducts> OptAllProducts = new List<ModelProducts>();
        private static readonly string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        /// <summary>
        /// Set to true while a whole-room layout is running, and Opt_QuanWuBuZhi ignores clicks
        /// while it is true; the layout's finish action or CancelTask sets it back to false.
        /// </summary>
        public bool opt_NowQuanWu = false;                                      //是否全屋操作
        /// <summary>
        /// Holds the plan being applied through opt_YingYong; its Pro_* fields drive that plan's
        /// progress display, and First_Cancel clears it.
        /// </summary>
        private PlanInfo Now_ClickPlan = null;                                  //当前被应用的方案
        public ShiPinTP SP_TP { get; set; }                                       //饰品图片类型
        /// <summary>
        /// When not empty, InitModelProductList shows only products whose PlantTypeName equals this
        /// value, instead of the four default categories.
        /// </summary>
        public string IsGuiTi = "";                                             //是否柜体
        //需要下载文件
        private List<DownClassShoucang> NeedDownFiles = new List<DownClassShoucang>();
        #endregion

        #region 初始化方案界面
        /// <summary>
        /// The plan list is loaded right away, so the XAML controls and SP_TP must both be set
        /// before Bind_Plan runs.
        /// </summary>
        public Page_ShiPinFangAn(ShiPinTP tp, string isguiti = "")
        {
            InitializeComponent();
            SP_TP = tp;
            IsGuiTi = isguiti;
            // Bind_Plan picks its data source by SP_TP, which is why it comes after the assignment
            // above; for any other ShiPinTP value no list is loaded.
            Bind_Plan();
            // Unloading the page runs CancelTask, so download threads and the progress panel do
            // not outlive the page.
            this.Unloaded += Page_ShiPinFangAn_Unloaded;                        //页面释放

            #region 控制页面样式
            // The 设计中铺贴 mode hides the obj_zhineng and obj_fangan rows by giving them zero height,
            // pulls obj_control up 25 units and shrinks the header to 50; the 我的配饰 mode restores
            // 25-high rows and a 100 header; other modes keep the XAML defaults.
            if (SP_TP == ShiPinTP.设计中铺贴)
            {
                obj_control.Margin = new Thickness(0, -25, 0, 0);
                obj_zhineng.Height = 0;
                obj_fangan.Height = 0;
                head_height.Height = new GridLength(50);
            }
            else if (SP_TP == ShiPinTP.我的配饰)
            {
                obj_control.Margin = new Thickness(0, 0, 0, 0);
                obj_zhineng.Height = 25;
                obj_fangan.Height = 25;
                head_height.Height = new GridLength(100);
            }
            #endregion
        }

        /// <summary>
        /// 页面释放
        /// </summary>
        private void Page_ShiPinFangAn_Unloaded(object sender, RoutedEventArgs e)
        {
            //取消本页任务
            CancelTask();
        }

        /// <summary>
        /// 绑定当前方案集合
        /// </summary>
        public void Bind_Plan()
        {
            // dt stays null for modes other than the two below, and then the current list is left
            // untouched.
            List<PlanInfo> dt = null;
            if (SP_TP == ShiPinTP.我的配饰)
            {
                dt = NorvaLin.Service_Business.OnlineProduct_Business.GetWebDT_Business.Get_Plan();
            }
            else if (SP_TP == ShiPinTP.设计中铺贴)
            {
                dt = DecorationServices.GetSharePlan(1, 1).DataList;            // 分享方案集合
            }
            if (dt != null)
            {
                //获取方案名称含有关键字的方案集合
                string findDT = obj_plan_Txt.Text.Trim();
                //该key的方案
                dt = dt.Where(x => x.Name.Contains(findDT)).ToList();
                //封装到对象中
                foreach (PlanInfo item in dt)
                {
                    //获取图片
                    string url = WebSetting.UrlPartsBaseDownLoad + item.ImgPath;
                    // Each plan image is fetched from the download base URL plus ImgPath, and the
                    // current ImgSource is passed along to the cache helper.
                    item.ImgSource = StyleHelper.Bind_CacheImg(url, item.ImgSource);

                    // Progress starts hidden at 1 of 50; opt_YingYong sets the same start values
                    // and then its progress callback replaces them with real counts.
                    item.Pro_Visi = Visibility.Hidden;
                    item.Describe = item.Describe;
                    item.Pro_AllCount = 50;
                    item.Pro_DownCount = 1;
                    //分享方案存在别人的方案，只有自己的方案才能被修改
                    if (SP_TP == ShiPinTP.我的配饰)
                    {
                        item.ShowFunc = Visibility.Visible;
                    }
                    else
                    {
                        item.ShowFunc = Visibility.Hidden;
                    }
                }

                //启动缓存中的智能下载线程
                SmartDownFile.StartEnd_Task(true);
                //刷新列表
                obj_StyleSP.ItemsSource = null;
                // Clearing ItemsSource first makes the list drop its old items before the filtered
                // list is bound.
                obj_StyleSP.ItemsSource = dt;
            }
        }
        /// <summary>
        /// 鼠标点击查询方案
        /// </summary>
        private void opt_selectPlan(object sender, RoutedEventArgs e)
        {
            Bind_Plan();
        }

        /// <summary>
        /// Key--Enter查询方案
        /// </summary>
        private void obj_KeyUp_SelPlan(object sender, KeyEventArgs e)
        {
            // Only the Enter key triggers a search; other keys are ignored.
            if (e.Key == Key.Return)
            {
                Bind_Plan();
            }
        }
        #endregion
        
        #region 初始化具体数据
        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="id">饰品集合方案Id</param>
        public void Bind_PlanList(string id, Action call = null)
        {
            // The plan's products are fetched on a thread-pool thread through the delegate's
            // BeginInvoke, so the UI stays responsive. If the service returns null, nothing is
            // shown and call never runs, so an opt_YingYong run started this way does not go on to
            // download anything.
            new Action(() =>
            {
                ModelProductList resDT = null;
                if (SP_TP == ShiPinTP.设计中铺贴)
                {
                    resDT = DecorationServices.GetSharePlanList(id);
                }
                else if (SP_TP == ShiPinTP.我的配饰)
                {
                    resDT = NorvaLin.Service_Business.OnlineProduct_Business.GetWebDT_Business.Get_PlanList(id);
                }
                if (resDT != null)
                {
                    // Building the controls touches UI elements, so it is marshalled to the
                    // Dispatcher; call runs after the panel is filled so callbacks such as
                    // ChangeIsSelect and Get_UC_Select see the new controls.
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        InitModelProductList(resDT, obj_wrapDT);
                        call?.Invoke();
                    }));
                }
            }).BeginInvoke(null, null);
        }

        /// <summary>
        /// 按分类初始化
        /// </summary>
        public void InitModelProductList(ModelProductList list, WrapPanel panel1)
        {
            // The only shown caller passes obj_wrapDT as panel1, so this clears the same panel
            // that is refilled below.
            obj_wrapDT.Children.Clear();
            // OptAllProducts is rebuilt together with the controls so that Get_UC_Select always
            // matches what is on screen.
            OptAllProducts.Clear();
            // Sections appear in this order; a product whose PlantTypeName is not in the array is
            // neither shown nor added to OptAllProducts.
            string[] typeName = { "墙面", "顶面", "地面", "柜体" };
            if (IsGuiTi != "")
            {
                // For example, IsGuiTi "柜体" limits the page to a single 柜体 section.
                typeName = new string[] { IsGuiTi };
            }
            // New checkboxes take the current state of the select-all box check_1, so a reload
            // keeps the user's select-all choice.
            bool isSelectChecked = StyleHelper.GetControl_DataContext_Val<bool>(check_1, "IsChecked");
            foreach (string PlantTypeName in typeName)
            {
                //每个类型的方案
                List<ModelProducts> dts = list.DataList.Where(m => m.PlantTypeName == PlantTypeName).ToList();
                // A category with no products gets no header row.
                if (dts.Count == 0)
                {
                    continue;
                }
                //panel 操作
                StackPanel panel = new StackPanel()
                {
                    Orientation = System.Windows.Controls.Orientation.Horizontal,
                    Width = 250,
                    Height = 30,
                };
                TextBlock txt = new TextBlock()
                {
                    Width = 80,
                    Height = 30,
                    FontSize = 13,
                    Padding = new Thickness(2, 5, 2, 0),
                };
                txt.Foreground = obj_plan_Txt.Foreground;
                txt.TextAlignment = TextAlignment.Left;
                txt.Text = PlantTypeName;
                txt.Margin = new Thickness(5, 5, 0, 0);

                Button btn = new Button()
                {
                    Width = 60,
                    Height = 20,
                    Content = "选择布置",
                    Style = this.FindResource("ListbtnopBlue") as Style,
                };
                // Both buttons carry the same category list in Tag; their handlers still send only
                // the products whose checkbox is ticked, because GetNeedDownFiles filters by
                // checkbox.
                btn.Tag = dts;
                // 选择布置 sends the records with the 摆放单一模型 command.
                btn.Click += Opt_XuanZeBuZhi;

                Button btnAll = new Button()
                {
                    Width = 60,
                    Height = 20,
                    Margin = new Thickness(10, 0, 0, 0),
                    Content = "全部布置",
                    Style = this.FindResource("ListbtnopBlue") as Style,
                };
                btnAll.Tag = dts;
                // 全部布置 sends the records with the 顶面墙面地面柜体设计 command.
                btnAll.Click += Opt_JinZhunBuZhi;

                panel.Children.Add(txt);
                panel.Children.Add(btn);
                panel.Children.Add(btnAll);

                //横线
                Border border = new Border();
                border.BorderThickness = new Thickness(0, 1, 0, 0);
                border.Height = 1;
                border.Width = 300;
                border.Margin = new Thickness(0, 0, 0, 2);
                border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#444851"));//边框色

                panel1.Children.Add(panel);
                panel1.Children.Add(border);
                foreach (var model in dts)
                {
                    // Each product gets its own control with the checkbox shown and single-replace
                    // hidden; the control is stored back on model.uc_HardDecorate, which
                    // GetNeedDownFiles and Get_UC_Select read to find the checkbox state.
                    Uc_HardDecorate uc1 = new Uc_HardDecorate(model, null);
                    uc1.checkStatus.Visibility = Visibility.Visible;
                    uc1.btnReplaceOne.Visibility = Visibility.Hidden;
                    uc1.Margin = new Thickness(12, 0, 0, 0);
                    //布置
                    model.uc_HardDecorate = uc1;

                    panel1.Children.Add(uc1);
                    //公用选择框状态
                    uc1.checkStatus.IsChecked = isSelectChecked;
                    //方案中的所有饰品
                    OptAllProducts.Add(model);
                }
            }
        }

        /// <summary>
        /// 全屋布置
        /// </summary>
        private void Opt_QuanWuBuZhi(object sender, RoutedEventArgs e)
        {
            string sendStr;
            //有操作进行
            if (!opt_NowQuanWu)
            {
                //取消本页之前的任务（需要重新设计布置）
                CancelTask();
                //获取选中的饰品
                List<LorriVo.ModelProducts> list = Get_UC_Select();
                // With nothing checked, the method returns before setting opt_NowQuanWu, so
                // another attempt is possible at once.
                if (list.Count == 0)
                {
                    StyleHelper.ShowMessageBox_Error("请先选择饰品");
                    return;
                }
                // The flag is set before downloading so that repeated clicks are ignored until the
                // finish action or CancelTask clears it.
                opt_NowQuanWu = true;
                // This has to run before DownLoadFiles, because it refills NeedDownFiles, which
                // DownLoadFiles reads.
                sendStr = GetNeedDownFiles(list);
                // The finish action runs either synchronously, when nothing needs downloading, or
                // from CallBackCheck on the UI thread once the last file is done.
                Action action = () =>
                {
                    obj_downfilestate.Visibility = Visibility.Hidden;
                    Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.顶面墙面地面柜体设计, sendStr);
                    opt_NowQuanWu = false;
                };
                // If the user declines the prompt shown for more than 50 files, the action does
                // not run and opt_NowQuanWu stays true until CancelTask runs, for example from the
                // cancel or return button.
                DownLoadFiles(action, DesignProgross);
            }
        }
        /// <summary>
        /// 进度条
        /// </summary>
        /// <param name="downCount">已下载数量</param>
        /// <param name="allCount">总下载数量</param>
        public void DesignProgross(int downCount, int allCount)
        {
            // For example, 3 of 5 files finished shows "下载进度:3/5".
            obj_progross.Text = string.Format("下载进度:{0}/{1}", downCount, allCount);
        }

        /// <summary>
        /// 按类型布置
        /// </summary>
        private void Opt_JinZhunBuZhi(object sender, RoutedEventArgs e)
        {
            // If no checkbox in this category is ticked, sendStr comes back empty and
            // NeedDownFiles is empty, so the action runs at once and sends an empty string.
            List<LorriVo.ModelProducts> dts = (sender as System.Windows.Controls.Button).Tag as List<LorriVo.ModelProducts>;
            if (dts.Count < 0)
            {
                StyleHelper.ShowMessageBox_Error("请先选择饰品");
                return;
            }

            //取消本页之前的任务（需要重新设计布置）
            CancelTask();
            // The CancelTask above aborts the earlier run's threads and empties NeedDownFiles
            // before this call fills it again.
            string sendStr = GetNeedDownFiles(dts);
            Action action = () =>
            {
                obj_downfilestate.Visibility = Visibility.Hidden;
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.顶面墙面地面柜体设计, sendStr);
            };
            DownLoadFiles(action, DesignProgross);
        }

        /// <summary>
        /// 布置
        /// </summary>
        private void Opt_XuanZeBuZhi(object sender, RoutedEventArgs e)
        {
            List<LorriVo.ModelProducts> dts = (sender as System.Windows.Controls.Button).Tag as List<LorriVo.ModelProducts>;
            if (dts.Count < 0)
            {
                StyleHelper.ShowMessageBox_Error("请先选择饰品");
                return;
            }
            //取消本页之前的任务（需要重新设计布置）
            CancelTask();
            // This path differs from Opt_JinZhunBuZhi only in the command sent after downloading.
            string sendStr = GetNeedDownFiles(dts);
            Action action = () =>
            {
                obj_downfilestate.Visibility = Visibility.Hidden;
                Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.摆放单一模型, sendStr);
            };
            DownLoadFiles(action, DesignProgross);
        }
        #endregion

        #region 布置相关
        /// <summary>
        /// 获取需要下载的文件
        /// </summary>
        /// <param name="dts"></param>
        public string GetNeedDownFiles(List<LorriVo.ModelProducts> dts)
        {
            // Only products that have a control and a ticked checkbox contribute; records are
            // appended in list order. For example, three checked products with one missing file
            // give three '!'-terminated records and one NeedDownFiles entry.
            string sendStr = "";
            // Clearing first keeps entries left from an earlier run out of the progress counts.
            NeedDownFiles.Clear();
            foreach (var item in dts)
            {
                Uc_HardDecorate decorate = item.uc_HardDecorate as Uc_HardDecorate;
                if (decorate != null)
                {
                    if (decorate.checkStatus.IsChecked == true)
                    {
                        DownClassShoucang check = GetNeedDownFile(decorate);
                        if (check != null)
                        {
                            NeedDownFiles.Add(check);
                        }
                        sendStr += GetInfoData(item);
                    }
                }
            }
            return sendStr;
        }

        /// <summary>
        /// 获取字符串
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetInfoData(ModelProducts item)
        {
            // Builds one record of '&'-separated key=value pairs; the Info value uses commas
            // between its own pairs, so they stay apart from the outer '&' pairs, and '!' ends the
            // record.
            string curStr = "";
            curStr += "Name=" + item.Product.pname +
                     "&PlaceType=" + (item.PlantTypeName) +
                     "&PartsID=" + item.Product.id +
                     "&SubType=" + item.Flag +
                     "&PartsNumber=" + item.Product.pno +
                     "&Zpos=" + item.Zpos +
                     "&Ypos=" + item.Ypos +
                     "&Xpos=" + item.Xpos +
                     "&Zrot=" + item.Zrot +
                     "&Yrot=" + item.Yrot +
                     "&Xrot=" + item.Xrot +
                    "&ComposeType=" + item.ComposeType +
                    "&GoodsType=" + item.GoodsType +
                    "&RoomType=" + item.RoomType;
            //扩展信息
            curStr += "&Info=" + GetInfoString(item.Flag, item) + "!";
            return curStr;
        }

        /// <summary>
        /// 额外的信息
        /// </summary>
        public string GetInfoString(int type, ModelProducts ModelProduct)
        {
            // Flag 2 yields a wall-covering description, Flag 0 a model description, and any other
            // flag an empty string, which leaves "&Info=!" in the record.
            tbl_products item = ModelProduct.Product;
            //墙纸
            if (type == 2)
            {
                // When pwidth is non-zero, the size is width*length; otherwise it is
                // length*height, so plength 600 and pheight 300 with pwidth 0 give "600*300".
                string productsize = "";
                if (item.pwidth != 0)
                {
                    productsize = item.pwidth + "*" + item.plength;
                }
                else
                {
                    productsize = item.plength + "*" + item.pheight;
                }
                string pinfo =
                    "PartsID=" + item.id +
                    ",PartsNumber=" + item.pno +
                    ",PartsName=" + item.pname;
                pinfo += ",PartsSpecs=" + productsize +
                            ",PartsPrice=" + item.price +
                            ",SalesName=" + ModelProduct.SalesName;
                pinfo += ",SalesTel=111" +
                                    ",PMTypeName=" + ModelProduct.PMTypeName +
                                    ",PSTypeName=" + ModelProduct.PSTypeName +
                                    ",SubType=2";
                // For this type, PicPath points at package; type 0 uses imgpath for PicPath and
                // package for UrlPath.
                pinfo += ",PicPath=" + WebSetting.UrlPartsBaseDownLoad + item.package;
                //反射系数
                string transparent = "0";
                if (item.pname == "玻璃" && transparent == "0")
                {
                    transparent = "200";//玻璃  默认透明度赋值
                }
                if (item.pname == "玻璃")
                {
                    // This writes 100 to fsxs on the model object itself, so the value persists on
                    // that model for later calls.
                    ModelProduct.fsxs = 100;
                }
                pinfo += ",FanSheXiShu=" + ModelProduct.fsxs;
                pinfo += ",PingHuaDu=" + ModelProduct.phd;
                pinfo += ",AoTuDu=" + ModelProduct.atd;
                pinfo += ",TouMingDu=" + transparent;
                return pinfo;
            }
            if (type == 0)
            {
                // The pairs are joined with '&' and every '&' is then replaced by ',' at the end,
                // which also turns any '&' inside names or URLs into a comma.
                string pinfo = "PartsID=" + item.id + "&PartsNumber=" + item.pno + "&PartsName=" + item.pname;
                pinfo += "&PartsSpecs=" + item.pwidth + "*" + item.plength + "*" + item.pheight + "&PartsPrice=1200";
                pinfo += "&SalesName=" + ModelProduct.SalesName;
                pinfo += "&PMTypeName=" + ModelProduct.PMTypeName + "&PSTypeName=" + ModelProduct.PSTypeName;
                pinfo += "&SubType=" + "0";
                pinfo += "&PicPath=" + WebSetting.UrlPartsBaseDownLoad + item.imgpath;
                pinfo += "&UrlPath=" + WebSetting.UrlPartsBaseDownLoad + item.package;
                pinfo = pinfo.Replace('&', ',');
                return pinfo;
            }
            return "";
        }

        /// <summary>
        /// 获取需要下载的文件
        /// </summary>
        /// <param name="hard">要布置的模型</param>
        /// <returns></returns>
        public DownClassShoucang GetNeedDownFile(Uc_HardDecorate hard)
        {
            bool isneeddown = false;
            // Files are looked up in the local cache under exePath\webbase\files, named by the
            // product number pno.
            string FilePath = WebSetting.exePath + "\\webbase\\files\\";
            if (hard.ModelProduct.Flag == 2)//墙纸
            {
                // A wall covering counts as present when <pno>.jpg exists.
                if (!File.Exists(FilePath + "\\" + hard.ModelProduct.Product.pno + ".jpg"))
                {
                    isneeddown = true;
                }
            }
            else if (hard.ModelProduct.Flag == 0)
            {
                // A model counts as present if any of <pno>.c3d, <pno>.x or <pno>.3ds exists,
                // tried in that order; only when all three are missing is a download needed.
                string filePath = FilePath + "\\" + hard.ModelProduct.Product.pno + ".c3d";
                if (!System.IO.File.Exists(filePath))
                {
                    filePath = FilePath + "\\" + hard.ModelProduct.Product.pno + ".x";
                }
                if (!System.IO.File.Exists(filePath))
                {
                    filePath = FilePath + "\\" + hard.ModelProduct.Product.pno + ".3ds";
                }
                if (!System.IO.File.Exists(filePath))
                {
                    isneeddown = true;
                }
            }
            // Products with other flags never need a download. An entry starts with success false,
            // so CallBackCheck counts it as pending until its thread reports back.
            if (isneeddown)
            {
                return new DownClassShoucang()
                {
                    success = false,
                    uc_HardDecorate = hard,
                };
            }
            return null;
        }

        /// <summary>
        /// 下载文件文件
        /// </summary>
        /// <param name="FinishCallBack">下载完毕回调</param>
        /// <param name="ProgrossCallBack">进度条回调</param>
        public void DownLoadFiles(Action FinishCallBack, Action<int, int> ProgrossCallBack)
        {
            //如果没有文件需要下载，布置模型
            if (NeedDownFiles.Count == 0)
            {
                // With nothing to download, the finish callback runs synchronously on the caller's
                // thread, which is the UI thread in every shown caller.
                FinishCallBack?.Invoke();
                return;
            }
            //如果文件大于50个询问是否继续
            if (NeedDownFiles.Count > 50)
            {
                // Declining the prompt returns without starting threads or running the finish
                // callback; the entries stay in NeedDownFiles until the next CancelTask or
                // GetNeedDownFiles.
                if (!StyleHelper.ShowMessageBox_Ask_YesNo("需要下载的文件过多，是否继续？"))
                {
                    return;
                }
            }
            // The progress panel is shown here; the finish actions and CancelTask hide it again.
            obj_progross.Text = "下载进度:";
            obj_downfilestate.Visibility = Visibility.Visible;
            // One thread per file, all started at once; since C# 5 each foreach iteration has its
            // own item variable, so each thread's lambda captures its own entry.
            foreach (var item in NeedDownFiles)
            {
                //多线程下载
                item.DownThread = new Thread(() =>
                {
                    //下载文件
                    item.uc_HardDecorate.MainImage_MouseDown2(null, null);
                    //回调检测是否下载全完成
                    CallBackCheck(item, FinishCallBack, ProgrossCallBack);
                });
                item.DownThread.Start();
            }
        }

        /// <summary>
        /// 取消本页任务
        /// </summary>
        public void CancelTask()
        {
            // Touches controls, so it must run on the UI thread; it hides each pending entry's
            // progress bar and aborts that entry's thread if one was started.
            foreach (DownClassShoucang down in NeedDownFiles)
            {
                down.uc_HardDecorate.winProgressBar.Visibility = Visibility.Hidden;
                if (down.DownThread != null)
                {
                    down.DownThread.Abort();
                }
            }
            NeedDownFiles.Clear();
            // Resetting the flag here is what lets a whole-room layout start again after a cancel
            // or after a declined prompt.
            opt_NowQuanWu = false;
            obj_downfilestate.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 回调检测是否下载完成，完成则进行下一步布置
        /// </summary>
        /// <param name="item"></param>
        /// <param name="callBack">下载完成后执行</param>
        /// <param name="proaction">进度条回调</param>
        public void CallBackCheck(DownClassShoucang item, Action callBack, Action<int, int> proaction)
        {
            // CancelTask empties NeedDownFiles. A thread that finishes after a cancel therefore
            // reports nothing and never triggers the finish callback.
            // The progress and finish callbacks touch controls, so the work is marshalled to the
            // UI thread. Marking and counting happen there too, one thread at a time.
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (NeedDownFiles.Count > 0)
                {
                    // An entry from a cancelled run that finishes after a new run has filled
                    // NeedDownFiles is marked here, but it is not in the new list, so the counts
                    // cover only the current run.
                    item.success = true;                                                //个人下载完成
                    // For example, with 4 entries the third report gives progress 3/4, and the
                    // fourth gives 4/4 and runs the finish callback.
                    int allCountSuccess = NeedDownFiles.Where(m => m.success).ToList().Count;
                    int allCount = NeedDownFiles.Count;
                    proaction?.Invoke(allCountSuccess, allCount);                           //跟新进度
                    if (allCount == allCountSuccess)
                    {
                        callBack?.Invoke();
                    }
                }
            }));
        }
        #endregion

        #region 删除方案
        /// <summary>
        /// 删除方案
        /// </summary>
        /// <param name="planId">方案ID</param>
        private bool Del_Plan(string planId)
        {
            // Declining the prompt returns false without calling the service.
            if (!StyleHelper.ShowMessageBox_Ask_YesNo("确认删除方案吗？"))
            {
                return false;
            }
            ResultInfo result = DecorationServices.DeletePlan(AppSettingUser.SerialCode, planId);
            if (result != null)
            {
                StyleHelper.ShowMessageBox_Info(result.Msg);
            }
            // Only a Result of exactly "true" counts as success; the message is shown whether or
            // not the call succeeded.
            return result != null && result.Result == "true";
        }

        /// <summary>
        /// 修改方案名称
        /// </summary>
        private void Up_PlanName(PlanInfo planInfo)
        {
            // The dialog is modal, so the caller's rebind happens only after it closes, whatever
            // the user did in it.
            modify m = new modify(planInfo);
            m.ShowDialog();
        }

        /// <summary>
        /// 删除饰品
        /// </summary>
        /// <param name="idList">饰品ID</param>
        /// <returns>是否执行了删除</returns>
        private bool Del_Product(List<string> idList)
        {
            // An empty selection returns false without asking.
            if (idList.Count <= 0)
            {
                return false;
            }
            if (idList.Count > 0)
            {
                if (!StyleHelper.ShowMessageBox_Ask_YesNo("确认删除选中饰品吗？"))
                {
                    return false;
                }
            }
            string productIds = string.Join(",", idList);
            var result = DecorationServices.DeletePlanList(AppSettingUser.SerialCode, productIds);
            if (result != null)
            {
                StyleHelper.ShowMessageBox_Info(result.Msg);
            }
            // Returns true whenever the user confirmed, even if the service returned null, so the
            // caller reloads the plan contents.
            return true;
        }

        /// <summary>
        /// 分享、取消分享方案
        /// </summary>
        /// <returns>resultinfo.msg:是否成功</returns>
        private bool Shar_Plan(PlanInfo planInfo)
        {
            string msg = "";
            // A ShareStatus of exactly "false" means the plan is not shared, so the prompt offers
            // sharing; any other value offers unsharing. The current status is passed to SharePlan
            // as it is.
            if (planInfo.ShareStatus == "false")
            {
                msg = "确认分享方案 " + planInfo.Name + " 吗？";
            }
            else
            {
                msg = "确认取消分享方案 " + planInfo.Name + " 吗？";
            }

            CXMessageBox message = new CXMessageBox(BoxType.Ask, msg);
            message.ShowDialog();
            // DialogResult is a nullable bool, so a null result is not equal to false and the
            // share call goes ahead.
            if (message.DialogResult == false)
            {
                return false;
            }

            string shairId = planInfo.Id.ToString();
            var dt = DecorationServices.SharePlan(planInfo.ShareStatus, shairId, AppSettingUser.SerialCode);
            if (dt != null)
            {
                StyleHelper.ShowMessageBox_Info("操作成功");
            }
            // Returns true after the call even when it returned null, so the caller rebinds.
            return true;
        }

        /// <summary>
        /// 删除方案并进行下一步操作
        /// </summary>
        private void opt_del_plan_info(object sender, RoutedEventArgs e)
        {
            // Used from the detail view: after a successful delete it switches back to the first
            // tab and reloads the list; opt_del_plan below only reloads.
            PlanInfo planInfo = sender.GetControl_DataContext<PlanInfo>();
            if (planInfo != null)
            {
                if (Del_Plan(planInfo.Id))
                {
                    this.obj_first.IsSelected = true;
                    Bind_Plan();
                }
            }
        }

        /// <summary>
        /// 删除方案
        /// </summary>
        private void opt_del_plan(object sender, RoutedEventArgs e)
        {
            PlanInfo planInfo = sender.GetControl_DataContext<PlanInfo>();
            if (planInfo != null)
            {
                if (Del_Plan(planInfo.Id))
                {
                    Bind_Plan();
                }
            }
        }
        #endregion

        #region 进入当前方案设计页面
        /// <summary>
        /// 跳转到这个方案的设计界面
        /// </summary>
        private void opt_cometodesign(object sender, MouseButtonEventArgs e)
        {
            // Old product controls are cleared before the background load, so stale items never
            // show under the new plan; if planInfo is null, the panel is still cleared but
            // InitDesign loads nothing.
            PlanInfo planInfo = sender.GetControl_DataContext<PlanInfo>();
            obj_wrapDT.Children.Clear();
            OptAllProducts.Clear();
            obj_next.IsSelected = true;
            obj_zhineng.IsSelected = true;
            //回到顶部
            obj_wrapDT_scroll.ScrollToVerticalOffset(0);
            InitDesign(planInfo, () =>
            {
                // After the products load, First_Cancel stops any plan that opt_YingYong was
                // applying.
                First_Cancel();
            });
        }
        /// <summary>
        /// 初始化设计页面
        /// </summary>
        /// <param name="plan"></param>
        /// <param name="action"></param>
        public void InitDesign(PlanInfo plan, Action action)
        {
            if (plan != null)
            {
                // The header is bound to the plan before the asynchronous load, so it shows at
                // once.
                obj_planDT.DataContext = plan;
                Bind_PlanList(plan.Id, action);
            }
        }
        #endregion

        #region 缓存、
        /// <summary>
        /// 选择
        /// </summary>
        private void obj_checkAll(object sender, RoutedEventArgs e)
        {
            // Keeps both select-all boxes in step; InitModelProductList reads check_1 when it
            // builds new controls.
            bool isChecked = StyleHelper.GetControl_DataContext_Val<bool>(sender, "IsChecked");
            check_1.IsChecked = isChecked;
            check_2.IsChecked = isChecked;
            ChangeIsSelect(isChecked);
        }
        /// <summary>
        /// 切换选择
        /// </summary>
        /// <param name="isselect"></param>
        public void ChangeIsSelect(bool isselect)
        {
            // Only direct children of the panel that are Uc_HardDecorate are changed; header rows
            // and borders are skipped.
            foreach (var item in obj_wrapDT.Children)
            {
                Uc_HardDecorate hard = item as Uc_HardDecorate;
                if (hard != null)
                {
                    hard.checkStatus.IsChecked = isselect;
                }
            }
        }

        /// <summary>
        /// 获取选择的模型
        /// </summary>
        /// <returns></returns>
        public List<ModelProducts> Get_UC_Select()
        {
            // The result follows OptAllProducts order, which is category order and then the order
            // in the service list.
            var list = new List<ModelProducts>();
            foreach (var item in OptAllProducts)
            {
                Uc_HardDecorate hardDecorate = item.uc_HardDecorate as Uc_HardDecorate;
                if (hardDecorate != null)
                {
                    if (hardDecorate.checkStatus.IsChecked == true)
                    {
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 获取选择的模型plantId
        /// </summary>
        /// <returns></returns>
        public List<string> Get_UC_SelectId()
        {
            var list = new List<string>();
            foreach (ModelProducts item in Get_UC_Select())
            {
                // Collects PlantId, while Get_UC_Select_ProductId below collects PlanProId, which
                // is the value Del_Product sends.
                list.Add(item.PlantId);
            }
            return list;
        }

        /// <summary>
        /// 获取选择的模型ProductId
        /// </summary>
        /// <returns></returns>
        public List<string> Get_UC_Select_ProductId()
        {
            var list = new List<string>();
            foreach (ModelProducts item in Get_UC_Select())
            {
                list.Add(item.PlanProId.ToString());
            }
            return list;
        }
        #endregion

        /// <summary>
        /// 点击返回到列表
        /// </summary>
        private void obj_return(object sender, RoutedEventArgs e)
        {
            // Cancels any downloads before going back to the list tab.
            CancelTask();
            obj_first.IsSelected = true;
        }

        #region 修改方案名称
        /// <summary>
        /// 修改方案名称
        /// </summary>
        private void opt_upplan_name(object sender, RoutedEventArgs e)
        {
            PlanInfo planInfo = sender.GetControl_DataContext<PlanInfo>();//方案内容识别
            if (planInfo != null)
            {
                // Up_PlanName blocks until the dialog closes, so the rebind sees any rename saved
                // there.
                Up_PlanName(planInfo);
                ReSetBindPlan(planInfo);
            }
        }

        /// <summary>
        /// 修改之后需要重新设置数据源
        /// </summary>
        /// <param name="plan"></param>
        public void ReSetBindPlan(PlanInfo plan)
        {
            Bind_Plan();
            // The plan is looked up again by Id in the freshly bound list; if the current filter
            // hides it, obj_planDT keeps the old object.
            PlanInfo resettPlanInfo = StyleHelper.GetItemSource_ToClass<PlanInfo>(obj_StyleSP.ItemsSource).FirstOrDefault(x => x.Id == plan.Id);
            if (resettPlanInfo != null)
            {
                obj_planDT.DataContext = resettPlanInfo;
            }
        }
        #endregion

        #region 修改当前方案图片
        /// <summary>
        /// 修改方案图片
        /// </summary>
        private void opt_changeimg(object sender, RoutedEventArgs e)
        {
            PlanInfo planInfo = sender.GetControl_DataContext<PlanInfo>();
            if (planInfo != null)
            {
                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                ofd.Filter = "JPG Files (*.jpg)|*.jpg|" + "PNG Files (*.png)|*.png|" + "JPEG Files (*.jpeg)|*.jpeg";
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The whole chosen image is read into memory and uploaded as a byte array.
                    FileStream fs = new System.IO.FileStream(ofd.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read,
                        System.IO.FileShare.ReadWrite);
                    byte[] bytes = new byte[fs.Length];
                    fs.Read(bytes, 0, bytes.Length);
                    fs.Dispose();
                    fs.Close();
                    string path = "";
                    // The client name decides which SOAP client is used; both call UpPlanImg with
                    // an empty first argument, and the returned path becomes the plan's image URL.
                    if (AppSettingUser.ClientName == "ZENRORO")
                    {
                        BririVik.ZenroroPartsProduct.PartsProductSoapClient hp = new BririVik.ZenroroPartsProduct.PartsProductSoapClient();
                        path = hp.UpPlanImg("", bytes);
                    }
                    else
                    {
                        BririVik.PartsProduct.PartsProductSoapClient hp = new BririVik.PartsProduct.PartsProductSoapClient();
                        path = hp.UpPlanImg("", bytes);
                    }
                    string url = path;
                    ResultInfo result = DecorationServices.CreateOrEditPlan(AppSettingUser.SerialCode, planInfo.Id.ToString(), planInfo.Name.ToString(), url, 1, "");
                    // Success means Result contains "true"; only then is the list rebound.
                    if (result != null && result.Result != null && result.Result.Contains("true"))
                    {
                        StyleHelper.ShowMessageBox_Info("修改成功");
                        //事件修改后绑定事件
                        ReSetBindPlan(planInfo);
                    }
                }
            }
        }
        #endregion

        #region 分享
        /// <summary>
        /// 分享方案/取消分享
        /// </summary>
        private void opt_shar(object sender, RoutedEventArgs e)
        {
            PlanInfo planInfo = sender.GetControl_DataContext<PlanInfo>();
            if (planInfo != null)
            {
                if (Shar_Plan(planInfo))
                {
                    //事件修改后绑定事件
                    ReSetBindPlan(planInfo);
                }
            }
        }
        #endregion

        #region 删除饰品
        /// <summary>
        /// 删除饰品
        /// </summary>
        private void opt_del_product(object sender, RoutedEventArgs e)
        {
            PlanInfo planInfo = sender.GetControl_DataContext<PlanInfo>();
            if (planInfo != null)
            {
                // Deletes by PlanProId and then reloads the open plan's contents, without a
                // callback.
                List<string> productIds = Get_UC_Select_ProductId();
                if (Del_Product(productIds))
                {
                    this.Bind_PlanList(planInfo.Id);
                }
            }
        }
        #endregion

        #region 应用
        /// <summary>
        /// 方案应用取消
        /// </summary>
        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            CancelTask();
        }

        /// <summary>
        /// Acts only while a plan is being applied: it hides that plan's progress, forgets it and
        /// cancels its downloads. It runs when an applied plan finishes, when the user switches
        /// plans, and after opening a plan for design.
        /// </summary>
        public void First_Cancel()
        {
            if (Now_ClickPlan != null)
            {
                Now_ClickPlan.Pro_Visi = Visibility.Hidden;
                Now_ClickPlan = null;
                CancelTask();
            }
        }

        /// <summary>
        /// 方案应用
        /// </summary>
        private void opt_YingYong(object sender, RoutedEventArgs e)
        {
            PlanInfo plan = sender.GetControl_DataContext<PlanInfo>();
            if (plan != null)
            {
                // If another plan is being applied and the user refuses to switch, Now_ClickPlan
                // stays set and the click does nothing more; clicking the plan already being
                // applied also does nothing.
                if (Now_ClickPlan != null)
                {
                    if (Now_ClickPlan.Id != plan.Id)
                    {
                        if (StyleHelper.ShowMessageBox_Ask_YesNo("当前正在应用其他配饰，是否切换为当前选择配饰？"))
                        {
                            First_Cancel();
                        }
                    }
                }
                if (Now_ClickPlan == null)
                {
                    // Sets the starting progress shown on the plan's list item; the download
                    // callback below replaces it with real counts.
                    plan.Pro_AllCount = 50;
                    plan.Pro_DownCount = 1;
                    plan.Pro_Visi = Visibility.Visible;
                    Now_ClickPlan = plan;
                    //进入当前方案布置界面
                    InitDesign(plan, () =>
                    {
                        // Once the products are loaded, every product is checked, the command
                        // string is built and the missing files are downloaded. The finish action
                        // runs First_Cancel, which empties NeedDownFiles, before sending, which is
                        // fine because sendStr was already captured.
                        ChangeIsSelect(true);
                        //模型
                        List<ModelProducts> list = Get_UC_Select();
                        //code
                        string sendStr = GetNeedDownFiles(list);
                        Action action = () =>
                        {
                            First_Cancel();
                            //布置操作
                            Panel_3D.SendCommand_Str(JallaNex.EnumClass.CommandSetting.顶面墙面地面柜体设计, sendStr);
                        };
                        // Progress goes into the plan's own Pro_* fields, so it shows on its list
                        // item; for example, 2 of 5 files finished sets Pro_DownCount 2 and
                        // Pro_AllCount 5.
                        DownLoadFiles(action, (downcount, allcount) =>
                        {
                            plan.Pro_AllCount = allcount;
                            plan.Pro_DownCount = downcount;
                        });
                    });
                }
            }
        }
        #endregion
    }
}
