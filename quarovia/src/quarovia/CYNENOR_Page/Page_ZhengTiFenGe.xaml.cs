/*
 * Shows a filterable list of overall styles and a two-tab detail view for a chosen style. The
 * constructor fixes the operation mode and the IsTongYong flag, fills the style-type and category
 * selectors, then queries the style list; every later filter change re-runs BindData. Choosing a
 * style fetches its record, including XML, on a background task and passes the XML to
 * Send_Command. Opening details switches to the second tab, parses the XML into big-class groups
 * and fills their material and product images. Images come from a local cache or a URI, and
 * download callbacks replace them on the UI thread.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using LorriVo;
using LorriVo.Model_Online;
using BRIRIVIK;
using LorroTor;
using NorvaLin.Online_Business.Common_Business;
using System.Windows.Controls;
using NorvaLin.Service_3D;
using JallaNex.EnumClass;
using BRIRIVIK.Helper;
using quarovia.ChildForm;
using quarovia.CXMT_Page;

namespace quarovia.CYNENOR_Page
{
    /// <summary>
    /// Page_ZhengTiFenGe.xaml 的交互逻辑
    /// </summary>
    public partial class Page_ZhengTiFenGe : Page
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        private readonly Opt_Type _opttp;
        /// <summary>
        /// 是否通用
        /// </summary>
        public bool IsTongYong = false;

        public Page_ZhengTiFenGe(string otherDT,string bigclass=null, string optCommpany=null)
        {
            this.InitializeComponent();
            // Any value other than "选择切换", including null, gives Opt_Type.默认设置; Select later uses
            // this to pick which scene command is sent.
            _opttp = otherDT == "选择切换" ? Opt_Type.选择切换 : Opt_Type.默认设置;
            // Only the exact string "通用" sets the flag. It must be set before InitData and
            // BindData, because every RightMenuServices call here passes IsTongYong.
            if (optCommpany == "通用")
            {
                IsTongYong = true;
            }
            // InitData has to run before BindData, since BindData reads the selectors' ItemsSource
            // and SelectedValue that InitData sets up.
            this.InitData(bigclass);
            this.BindData();
            Init_SetRightStyle();
        }

        /// <summary>
        /// 初始化品类
        /// </summary>
        public void InitData(string bigclass)
        { 
            List<DZ_OverAllStyleType> thelist = RightMenuServices.DZ_OverAllStyle_DZ_OverAllStyleType(IsTongYong);
            // The inserted entry has an empty Id and starts checked, so the first query filters by
            // style type with Id "".
            thelist.Insert(0,new DZ_OverAllStyleType { Id = "",StyleName="全部风格",IsCheck = true});
            objStyleTP_DT.ItemsSource = thelist;

            List<DZ_BigClass> dt= RightMenuServices.Get_DZ_BigClass();
            this.obj_bigclass.ItemsSource = dt;
            this.obj_bigclass.DisplayMemberPath = "Name";
            this.obj_bigclass.SelectedValuePath = "Id";
            // The "所有品类" entry is inserted at index 0 of the same list given to the ComboBox, so
            // SelectedIndex 0 below refers to it.
            dt.Insert(0, new DZ_BigClass  {  Code="",Name="所有品类",Id = "" });

            if (dt.Count > 0)
            {
                if(!string.IsNullOrEmpty(bigclass))
                {
                    // A category is matched by Code, while the ComboBox's SelectedValue is its Id.
                    // If no Code matches, nothing is selected and BindData sends an empty
                    // category.
                    var thedt= dt.Find(s => s.Code == bigclass);
                    if (thedt != null)
                    {
                        this.obj_bigclass.SelectedItem = thedt;
                    }
                }
                else
                {
                    // Selecting index 0 during construction raises SelectionChanged, but
                    // obj_bigclass_SelectionChanged ignores it because IsLoaded is still false.
                    this.obj_bigclass.SelectedIndex = 0;
                }
            }
        }


        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData()
        {
            string KeyWord = obj_selectName.Text.Trim();
            // If nothing is selected, SelectedValue is null and the category filter becomes "".
            string bigcode = obj_bigclass.SelectedValue?.ToString() ?? "";
            string typeid = null;
            List<DZ_OverAllStyleType> allType = objStyleTP_DT.ItemsSource as List<DZ_OverAllStyleType>;
            if (allType != null)
            {
                // Takes the Id of the first checked style type. With only the default entry
                // checked, typeid is "".
                typeid=allType.Find(s=>s.IsCheck).Id;
            }
            List<DZ_OverAllStyle> dt = RightMenuServices.DZ_OverAllStyle_GetDataList(KeyWord, typeid, bigcode, IsTongYong);

            foreach (var item in dt)
            {
                // Each returned item is changed in place: its image source is set and three text
                // fields get a label prefix. For example, a StyleName of "A" is shown as "风格：A".
                item.ImgSource = quarovia.MainMenuInfo.StyleHelper.Get_ImageSource_ByURI(item.StyleImgPath);
                item.BigClassName = "品类：" + item.BigClassName;
                item.StyleName = "风格：" + item.StyleName;
                item.StyleMark = "描述：" + item.StyleMark;
            }
            
            // Setting ItemsSource to null first makes the list rebuild its items even if the
            // binding would otherwise see no change.
            obj_StyleDT.ItemsSource = null;
            obj_StyleDT.ItemsSource =dt ;
            
        }


        #region 选择事件
        private void Opt_CheckDT(object sender, System.Windows.RoutedEventArgs e)
        {
            // The clicked control's DataContext is the DZ_OverAllStyle item bound in the list. A
            // null result means the sender was not bound to one, and the click is ignored.
            DZ_OverAllStyle thedt = MainMenuInfo.StyleHelper.GetControl_DataContext<DZ_OverAllStyle>(sender);
            if (thedt != null)
            {
                Select(thedt.Id);
            }
        }
        /// <summary>
        /// 初始化页面切换按钮
        /// </summary>
        public void Init_SetRightStyle()
        {
            this.DataContext = App._MainStyle._rightTStyleModel;
            this.Style_ChangeStyle(App._MainStyle.Loc_Type);
        }
        /// <summary>
        /// 最小化窗口时需要调用
        /// </summary>
        /// <param name="locTP"></param>
        public void Style_ChangeStyle(LocalType locTP)
        {
            // Edits the shared right-panel model that Init_SetRightStyle assigned as this page's
            // DataContext, so the layout updates through bindings.
            var model = App._MainStyle._rightTStyleModel;
            if (locTP == LocalType.左)
            {
                // Left placement uses a 70-wide grid and swaps the two column values; any other
                // placement uses 260 and the opposite values.
                model.MaintGrid_Width = new System.Windows.GridLength(70);
                model.MaintColumn_0 = 0;
                model.MaintColumn_2 = 1;
            }
            else
            {
                model.MaintGrid_Width = new System.Windows.GridLength(260);
                model.MaintColumn_0 = 1;
                model.MaintColumn_2 = 0;
            }
        }
        /// <summary>
        /// 切换场景
        /// </summary>
        public void Select(string Id)
        {
            // The callback runs on the background task started by GetXMLDT, and a null result
            // sends nothing.
            GetXMLDT(Id, (restDT) =>
            {
                if (restDT != null)
                {
                    if (_opttp == Opt_Type.选择切换)
                    {
                        // Either mode sends the same XMLData; the mode only picks 切换场景 or 设置场景.
                        Send_Command.Func_SetSceneStyle(CommandSetting.切换场景, restDT.XMLData);
                    }
                    else
                    {
                        Send_Command.Func_SetSceneStyle(CommandSetting.设置场景, restDT.XMLData);
                    }
                }
            });
        }
        /// <summary>
        /// 获取XMLDT数据
        /// </summary>
        /// <returns></returns>
        public void GetXMLDT(string id, Action<DZ_OverAllStyle> action)
        {
            // The fetch runs off the UI thread. The callback is called on that same task thread,
            // so callers that touch controls must marshal back, as Opt_XiangQin does.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // StartEnd_Task(false) is called here before the fetch. On the detail path,
                // DisPostXML calls StartEnd_Task(true) after it has queued every image.
                SmartDownFile.StartEnd_Task(false);
                var thedt = RightMenuServices.DZ_OverAllStyle_GetTheDataAndXmlData(id, IsTongYong);
                action(thedt);
            });
        }
        private void Opt_SelectDT(object sender, System.Windows.RoutedEventArgs e)
        {
            // The IsLoaded checks in these handlers skip events raised while the constructor is
            // still filling the controls, because the constructor calls BindData itself.
            if (this.IsLoaded)
            {
                this.BindData();
            }
        }
        private void Opt_CheckStyle(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.IsLoaded)
            {
                this.BindData();
            }
        }
        private void obj_bigclass_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                this.BindData();
            }
        }
        private void obj_selectName_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The keyword search runs only on Enter, not on every key.
            if (e.Key == Key.Return)
            {
                this.BindData();
            }
        }
        public List<Online_ZhengTiFengGe_XML> DisPostXML(string xml)
        {
            ZhengTiFengGe_XML zhengti = new ZhengTiFengGe_XML(xml);
            List<Online_ZhengTiFengGe_XML> bigDT = zhengti.GetAllBigClass();
            // Product web paths are looked up once for the ids taken from all big classes, and the
            // add-on loop below matches against this result.
            var wboPathDT = RightMenuServices.DZ_Products_GetProductWebPath(zhengti.GetZJSId(bigDT));
            //加载所有的图片
            #region 加载所有的材质图片
            foreach (var zhengti_zj in bigDT)
            {
                zhengti_zj.Ang = 0;
                // The placeholder image under the program folder is passed to every image helper
                // below as a fallback path.
                string cache_Img_path = WebSetting.exePath;
                cache_Img_path = cache_Img_path + "\\image2\\暂无图片.png";

                
                foreach (var guiti in zhengti_zj.GT)
                {
                    string matPath = guiti.MaterialPath;
                    // Queues a download of the material. Whenever the callback fires, it marshals
                    // to the UI thread and replaces the Material set a few lines below.
                    SmartDownFile.AddDTToDB_Image(matPath,(img) => {
                        
                        this.Dispatcher.Invoke(() => {
                            guiti.Material = MainMenuInfo.StyleHelper.Get_ImageSource_ByLocPath(img.Save_Image_Path, cache_Img_path);
                        });
                    });
                    //加载图片
                    string imgPath = SmartDownFile.GetFileModel_ImagePath(Path.GetFileNameWithoutExtension(matPath));
                    if (!string.IsNullOrEmpty(imgPath))
                    {
                        guiti.Material = MainMenuInfo.StyleHelper.Get_ImageSource_ByLocPath(imgPath,cache_Img_path);
                    }
                    else
                    {
                        guiti.Material = MainMenuInfo.StyleHelper.Get_ImageSource_ByURI(matPath,cache_Img_path);
                    }
                    guiti.Ang = 0;
                }
                //辅材的图片加载方式
                foreach (var zhengti_fucai in zhengti_zj.ZJs)
                {
                    zhengti_fucai.Ang = 0;
                    string matPath = zhengti_fucai.MaterialPath;
                    SmartDownFile.AddDTToDB_Image(matPath, (img) => {

                        this.Dispatcher.Invoke(() => {
                            zhengti_fucai.Material = MainMenuInfo.StyleHelper.Get_ImageSource_ByLocPath(img.Save_Image_Path, cache_Img_path);
                        });
                    });
                    //加载图片
                    string imgPath = SmartDownFile.GetFileModel_ImagePath(Path.GetFileNameWithoutExtension(matPath));
                    if (!string.IsNullOrEmpty(imgPath))
                    {
                        zhengti_fucai.Material = MainMenuInfo.StyleHelper.Get_ImageSource_ByLocPath(imgPath, cache_Img_path);
                    }
                    else
                    {
                        zhengti_fucai.Material = MainMenuInfo.StyleHelper.Get_ImageSource_ByURI(matPath,cache_Img_path);
                    }
                    //加载辅材产品信息
                    var thedt = wboPathDT.FirstOrDefault(x => x.Id.Contains(zhengti_fucai.Id.Trim('m')));
                    if (thedt != null)
                    {
                        // The product image URL is the web base URL plus XImgPath. The cache
                        // lookup two lines below uses the add-on Id as its key, not this URL.
                        string productimg_path = WebSetting.WebInterUrl + thedt.XImgPath;//网络图片
                        SmartDownFile.AddDTToDB_Image(productimg_path, (img) => {
                            
                            this.Dispatcher.Invoke(() => {
                                zhengti_fucai.Photo = MainMenuInfo.StyleHelper.Get_ImageSource_ByLocPath(img.Save_Image_Path,cache_Img_path);
                            });
                        });
                        string imgPath2 = SmartDownFile.GetFileModel_ImagePath(zhengti_fucai.Id);
                        if (!string.IsNullOrEmpty(imgPath2))
                        {
                            zhengti_fucai.Photo = MainMenuInfo.StyleHelper.Get_ImageSource_ByLocPath(imgPath2,cache_Img_path);
                        }
                        else
                        {
                            zhengti_fucai.Photo = MainMenuInfo.StyleHelper.Get_ImageSource_ByURI(productimg_path, cache_Img_path);
                        }
                    }
                }
            }
            #endregion
            // Called after every download has been queued, not after the downloads finish.
            SmartDownFile.StartEnd_Task(true);
            return bigDT;
        }
        #endregion
        #region 详情
        private void Opt_XiangQin(object sender, MouseButtonEventArgs e)
        {
            // The detail page is cleared and shown right away, before the background fetch
            // returns. A null result leaves it empty.
            this.InitXiangQin();
            this.CutPage(2);
            DZ_OverAllStyle thedt = MainMenuInfo.StyleHelper.GetControl_DataContext<DZ_OverAllStyle>(sender);
            if (thedt != null)
            {
                GetXMLDT(thedt.Id, (retDT) =>
                {
                    if (retDT == null)
                    {
                        return;
                    }
                    // DisPostXML and Bind_XiangQin set properties on bound items and controls, so
                    // they run on the UI thread through Dispatcher.Invoke.
                    this.Dispatcher.Invoke(() =>
                    {
                        List<Online_ZhengTiFengGe_XML> disDT = DisPostXML(retDT.XMLData);
                        Bind_XiangQin(retDT, disDT);
                    });
                });
            }
        }
        /// <summary>
        /// 切换页面   pageindex 1第一页 2详情页 
        /// </summary>
        public void CutPage(int pageindex)
        {
            // Any index other than 1 or 2 leaves the current tab as it is.
            if (pageindex == 1)
            {
                this.obj_onePage.IsSelected = true;
            }
            else if (pageindex == 2)
            {
                this.obj_twoPage.IsSelected = true;
            }
        }
        public void Bind_XiangQin(DZ_OverAllStyle styleDT, List<Online_ZhengTiFengGe_XML> xmlDT)
        {
            this.obj_list.ItemsSource = null;
            this.obj_list.ItemsSource = xmlDT;

            // The same style object is bound to all three detail areas after its image source is
            // set.
            styleDT.ImgSource = MainMenuInfo.StyleHelper.Get_ImageSource_ByURI(styleDT.StyleImgPath);
            this.Title_list.DataContext = styleDT;
            this.Jian_List.DataContext = styleDT;
            this.obj_title.DataContext = styleDT;
        }
        public void InitXiangQin()
        {
            this.Jian_List.DataContext = null;
            this.Title_list.DataContext = null;
            this.obj_title.DataContext = null;
            this.obj_list.ItemsSource = null;
            // Resets the scroll to the top so that a new detail opens at its start.
            this.obj_scroll.ScrollToVerticalOffset(0);
        }
        private void ListBox_Answers_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!e.Handled)
            {
                // Marks the wheel event handled and raises a fresh MouseWheel on the parent. The
                // inner list then stops swallowing the wheel, and the outer scroller can scroll.
                e.Handled = true;
                var e1 = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                e1.RoutedEvent = System.Windows.UIElement.MouseWheelEvent;
                e1.Source = sender;
                var parent = ((Control)sender).Parent as System.Windows.UIElement;
                parent.RaiseEvent(e1);
            }
        }

        private void Opt_SelectList(object sender, System.Windows.RoutedEventArgs e)
        {
            var thedt = MainMenuInfo.StyleHelper.GetControl_DataContext<Online_ZhengTiFengGe_XML>(sender);
            if (thedt != null)
            {
                // Toggles the group's visibility. The arrow angle follows it: 0 when shown, -90
                // when collapsed.
                thedt.IsShow = thedt.IsShow == System.Windows.Visibility.Visible ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                thedt.Ang = thedt.IsShow == System.Windows.Visibility.Visible ? 0 : -90;
            }
        }
        private void Opt_SelectListGT(object sender, System.Windows.RoutedEventArgs e)
        {
            var thedt = MainMenuInfo.StyleHelper.GetControl_DataContext<Online_ZhengTiFengGe_GuiTi>(sender);
            if (thedt != null)
            {
                thedt.IsShow = thedt.IsShow == System.Windows.Visibility.Visible ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                thedt.Ang = thedt.IsShow == System.Windows.Visibility.Visible ? 0 : -90;
            }
        }
        private void Opt_SelectListZj(object sender, System.Windows.RoutedEventArgs e)
        {
            var thedt = MainMenuInfo.StyleHelper.GetControl_DataContext<Online_ZhengTiFengGe_ZJ>(sender);
            if (thedt != null)
            {
                thedt.IsShow = thedt.IsShow == System.Windows.Visibility.Visible ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                thedt.Ang = thedt.IsShow == System.Windows.Visibility.Visible ? 0 : -90;
            }
        }
        /// <summary>
        /// 全套辅材
        /// </summary>
        private void Opt_SelectListJan(object sender, System.Windows.RoutedEventArgs e)
        {
            // Shows or hides the full add-on list as a whole, separate from the per-item toggles
            // above.
            this.Jian_List.Visibility = this.Jian_List.Visibility == System.Windows.Visibility.Visible ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
        }
        #endregion
        /// <summary>
        /// 返回
        /// </summary>
        private void Opt_Return(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only switches back to the list tab. The detail data stays bound until the next
            // InitXiangQin.
            this.CutPage(1);
        }
    }
}
