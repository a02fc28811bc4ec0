/*
 * Loads pages of product cards into a decoration panel from a remote query, builds the nested
 * category menu that drives that query, and switches the favorites and upload panels between their
 * list modes. LoadHardDecorate2 is the central path. Menu buttons, radio buttons, Enter in the
 * search box and scrolling near the bottom all call it, either clearing back to page 1 or
 * appending the next page. It runs the service query on a pool thread through delegate BeginInvoke
 * and creates the cards back on the UI thread through Dispatcher.Invoke. The IsLoadNow flag and
 * the partsBasPageInt2 counter are shared across calls to track whether a load is running and
 * which page it is on. The favorites part fills panelPlanList with radio buttons whose Tag holds
 * either a category or a plan, and Btn_Checked branches on that Tag's type; plan thumbnails are
 * downloaded and cropped by MakeThumbnail in the background.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using GarraVia;
using LorriVo;
using LorriVo.OnlineDecor;
using BRIRIVIK;
using BRIRIVIK.Helper;
using BririVik;
using JallaNex;
using LorroTor;
using JallaNex.Helper;
using System.IO;
using quarovia.Popup;

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Interop;

using System.Drawing.Drawing2D;

namespace quarovia
{
    public partial class Win_RightMenu : Window
    {
        #region   智能装修

        /// <summary>
        /// 智能装修 硬装添加
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="IsClear"></param>
        public void LoadHardDecorate2(string typeid, bool IsClear)
        {
            // Nothing is requested before the window has loaded. The IsLoadNow check below drops
            // any call made while an earlier page is still being fetched, so a burst of scroll
            // events produces one request rather than several.
            if (!IsLoaded) { return; }
            //强行终止加载
            if (IsLoadNow) { return; }

            // Shows the loading indicator; the completion callback at the end hides it again,
            // whether or not rows came back.
            obj_ModelState.Visibility = Visibility.Visible;
            //加载搜索内容
            string textSearchName2 = Uc_TbxContent.Text;

            // A clearing call restarts at page 1 and scrolls to the top. An appending call
            // advances the counter first, e.g. from 3 to 4. If that page returns no rows the
            // background action steps it back to 3, so later scrolling asks for page 4 again.
            if (IsClear)
            {
                PanelDecoration2.Children.Clear();
                partsBasPageInt2 = 1;
                scrollViewerPanel2.ScrollToVerticalOffset(0);
            }
            else
            {
                partsBasPageInt2++;
            }
            // Set before the background work starts and cleared only in the AsyncCallback, so it
            // covers the whole fetch.
            IsLoadNow = true;

            ComboBoxItem Compare = null;
            // A checked box sends "0" and an unchecked box sends "1", which the existing note
            // marks as descending.
            string strIsAsc = checkIsAsc.IsChecked == true ? "0" : "1";//是否是升序   1表示降序
            string strOrderBy = "";//排序类型
            Compare = comBoxFanwei.SelectedItem as ComboBoxItem;


            // Maps the sort combo's display text to the order code sent to the service. No
            // selection or "默认排序" gives an empty string, and the three named orders give "1", "2"
            // and "3". Any other text also leaves the code empty, so relabelling the items in XAML
            // changes which code is sent.
            if (Compare == null || Compare.Content.ToString() == "默认排序")
            {
                strOrderBy = "";
            }
            else if (Compare.Content.ToString() == "按时间")
            {
                strOrderBy = "1";
            }
            else if (Compare.Content.ToString() == "按最新")
            {
                strOrderBy = "2";
            }
            else if (Compare.Content.ToString() == "按关注")
            {
                strOrderBy = "3";
            }

            // Runs on a pool thread. It is bracketed by SmartDownFile.StartEnd_Task(false) here
            // and StartEnd_Task(true) in the completion callback, queries one page, and then
            // builds the cards on the UI thread.
            Action actionHandler = () =>
            {
                SmartDownFile.StartEnd_Task(false);
                RightMenuServices _RMSDal = new RightMenuServices();

                // partsBasPageInt2 is read here on the pool thread after the UI thread changed it
                // above. typeid, the search text, both sort values, StyleId and ColorId are all
                // captured when the request is made.
                ModelProductList ModelList = _RMSDal.SelectPartsBase(partsBasPageInt2.ToString(), typeid, textSearchName2, AppSettingUser.SerialCode, strIsAsc, strOrderBy, StyleId, ColorId, 1);
                // With no rows the page increment is undone. On a clearing call this takes the
                // counter from 1 to 0 and leaves the panel empty from the earlier clear.
                if (ModelList.DataList == null || ModelList.DataList.Count == 0) { partsBasPageInt2--; return; }

                //添加加载内容
                this.treeValue = typeid;
                // treeValue is stored so that ScrollViewer_ScrollChanged can ask for more pages of
                // the same type. The counter then takes the page index reported by the server
                // instead of the local guess.
                partsBasPageInt2 = ModelList.PageIndex;

                // Controls must be created on the dispatcher thread. Invoke blocks the pool thread
                // until every card is added, so the completion callback runs only after the panel
                // is filled.
                Dispatcher.Invoke(new Action(() =>
                {
                    // The panel is cleared again just before adding, so that after a clearing call
                    // it holds only this result set even if children were added after the first
                    // clear.
                    if (IsClear)
                    {
                        PanelDecoration2.Children.Clear();
                        scrollViewerPanel2.ScrollToVerticalOffset(0);
                    }

                    foreach (ModelProducts item in ModelList.DataList)
                    {
                        UC_Control.Uc_HardDecorate ucHard = new UC_Control.Uc_HardDecorate(item, this.mainWindow);

                        // Each card's replace button follows IsReplacePartsBase. Hidden rather
                        // than Collapsed keeps the button's layout space, so cards look the same
                        // size in both modes.
                        if (IsReplacePartsBase)
                        {
                            ucHard.btnReplaceOne.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            ucHard.btnReplaceOne.Visibility = System.Windows.Visibility.Hidden;
                        }

                        // Every card's title event is routed to Hard_OnSetTitle on this window.
                        ucHard.OnSetTitle += new UC_Control.Uc_HardDecorate.SetTitle(Hard_OnSetTitle);
                        PanelDecoration2.Children.Add(ucHard);

                        // Builds one cache record per product and hands it to
                        // SmartDownFile.AddDTToDB. The package and image URLs are the product's
                        // relative paths with WebSetting.UrlPartsBaseDownLoad prefixed.
                        LorroTor.Cache_FileModel cache = new LorroTor.Cache_FileModel();
                        cache.Pno = item.Product.pno;
                        cache.Md5 = item.Product.md5;
                        cache.PackAge_Url = WebSetting.UrlPartsBaseDownLoad + item.Product.package;
                        cache.ImgPath_Url = WebSetting.UrlPartsBaseDownLoad + item.Product.imgpath;
                        // Each "/jpg/" segment in the image URL becomes "/xjpg/", e.g. base +
                        // "p/jpg/a.jpg" turns into base + "p/xjpg/a.jpg"; Replace changes every
                        // occurrence.
                        cache.ImgPath_Url = cache.ImgPath_Url.Replace("/jpg/", "/xjpg/");

                        SmartDownFile.AddDTToDB(cache);
                    }

                    // The pager shows the page index and page count reported by the server, not
                    // the local counter.
                    TextBoxPageInt2.Text = ModelList.PageIndex.ToString();
                    PageTotal2.Text = ModelList.PageCount.ToString();
                    opt_refresh.IsEnabled = true;

                }));


            };
            // Delegate BeginInvoke queues the action on a thread-pool thread, which works only on
            // .NET Framework. The callback runs once the action completes, including after the
            // early return for an empty page, so the flag and the indicator are always reset.
            actionHandler.BeginInvoke(new AsyncCallback((a) =>
            {
                SmartDownFile.StartEnd_Task(true);
                // IsLoadNow is cleared from the pool thread without going through the dispatcher.
                this.IsLoadNow = false;

                this.Dispatcher.Invoke(new Action(() =>
                {
                    // The indicator belongs to the UI thread, so it is hidden through
                    // Dispatcher.Invoke.
                    obj_ModelState.Visibility = Visibility.Hidden;
                }));
            }), null);
        }

        #endregion

        /// <summary>
        /// Rebuilds the second-level menu for the top-level type whose tname equals name. The menu
        /// is cleared first, so an unknown name leaves it empty; Find takes the first match when
        /// names repeat.
        /// </summary>
        public void Bind_LoadTwoLeveLmenu(string name)
        {
            TwoLeveLmenuChild.Children.Clear();
            PartsType pt = PublicPartsTypeListAfter.Find(m => m.tname == name);


            if (pt == null) { return; }

            Bind_Model_SmallPanel(TwoLeveLmenuChild, pt);
        }

        /// <summary>
        /// 添加模型菜单
        /// </summary>
        /// <param name="parentPanel"></param>
        /// <param name="partstype"></param>
        public void Bind_Model_SmallPanel(WrapPanel parentPanel, PartsType partstype)
        {
            // Defaults to 11 and is passed by ref so that the style config's "style_model_btn"
            // entry can replace it for every button built below.
            Double fontSizeModel = 11;


            ConfigXML_Style.Read_ConfigXML_Style_Attributes("style_model_btn", ref fontSizeModel);


            // Each child of partstype gets a vertical StackPanel holding a header button. When the
            // child has children of its own, a WrapPanel of radio buttons follows, giving three
            // menu levels in all.
            foreach (PartsType item in partstype.ChildList)
            {
                StackPanel SP1 = new StackPanel();
                SP1.HorizontalAlignment = HorizontalAlignment.Right;
                SP1.MaxWidth = 255;

                Button BtnName = new Button();

                BtnName.Content = item.tname + "->";
                BtnName.Style = FindResource("Firstbtn") as Style;
                // The Tag joins ids with '&' as "child&root", e.g. "12&3". Btn_Click splits it and
                // reads index 0 as this item and index 1 as partstype.
                BtnName.Tag = item.id + "&" + partstype.id;
                BtnName.VerticalAlignment = VerticalAlignment.Top;
                // Only headers that have sub-items are widened to 200; the others keep their
                // style's width.
                if (item.ChildList.Count > 0)
                {
                    BtnName.Width = 200;
                }

                BtnName.FontSize = fontSizeModel;

                BtnName.Click += Btn_Click;

                StackPanel wp123 = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Top };
                wp123.Children.Add(BtnName);
                SP1.Children.Add(wp123);

                if (item.ChildList.Count > 0)
                {
                    WrapPanel WP2 = new WrapPanel();

                    foreach (PartsType child in item.ChildList)
                    {
                        RadioButton btnChild = new RadioButton();
                        btnChild.Content = child.tname;
                        btnChild.Style = FindResource("RanderLimaunLe") as Style;
                        // The Tag is "grandchild&child&root", e.g. "45&12&3", and
                        // RadioButton_Checked1 reads indices 0 to 2 in that order.
                        btnChild.Tag = child.id + "&" + item.id + "&" + partstype.id;
                        // Radio buttons without a GroupName are exclusive within their parent
                        // panel, so each WP2 forms its own group. Checked fires only when a button
                        // becomes checked, so clicking one that is already checked does not
                        // reload.
                        btnChild.Checked += RadioButton_Checked1;
                        btnChild.FontSize = fontSizeModel;

                        WP2.Children.Add(btnChild);

                    }

                    SP1.Children.Add(WP2);
                }

                parentPanel.Children.Add(SP1);
            }
        }

        private void RadioButton_Checked1(object sender, RoutedEventArgs e)
        {
            // Both menu layers are hidden first; then the three-id Tag is resolved from the root
            // downward.
            TwoLeveLmenu.Visibility = System.Windows.Visibility.Hidden;
            Model_SmallPanel.Visibility = System.Windows.Visibility.Hidden;

            RadioButton btn = sender as RadioButton;
            if (btn.Tag != null)
            {
                string strVal = btn.Tag.ToString();
                // The search text is cleared so that this load filters by category alone.
                Uc_TbxContent.Text = "";

                this.PanelDecoration2.Children.Clear();
                string[] strlist = strVal.Split('&');

                // Walks from the root to the child to the grandchild. When a level is missing it
                // loads the deepest id found so far. For "45&12&3" with no child 12 under root 3,
                // type 3 is loaded; only when all three levels exist is 45 loaded.
                PartsType partsType = PublicPartsTypeListAfter.Find(m => m.id == strlist[2]);
                if (partsType == null) { this.LoadHardDecorate2(strlist[2], true); return; }

                PartsType partsType1 = partsType.ChildList.Find(m => m.id == strlist[1]);
                if (partsType1 == null) { this.LoadHardDecorate2(partsType.id, true); return; }

                PartsType partsType2 = partsType1.ChildList.Find(m => m.id == strlist[0]);
                if (partsType2 == null) { this.LoadHardDecorate2(partsType1.id, true); return; }

                this.LoadHardDecorate2(strlist[0], true);
            }

        }

        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same two-level resolution as the radio buttons. Unlike
            // RadioButton_Checked1, it keeps Uc_TbxContent's text, so the current search still
            // filters the result, and it leaves Model_SmallPanel as it was.
            TwoLeveLmenu.Visibility = System.Windows.Visibility.Hidden;


            Button btn = sender as Button;
            if (btn.Tag != null)
            {
                string strVal = btn.Tag.ToString();
                this.PanelDecoration2.Children.Clear();
                string[] strlist = strVal.Split('&');

                PartsType partsType1 = PublicPartsTypeListAfter.Find(m => m.id == strlist[1]);
                if (partsType1 == null) { this.LoadHardDecorate2(strlist[1], true); return; }

                PartsType partsType2 = partsType1.ChildList.Find(m => m.id == strlist[0]);
                if (partsType2 == null) { this.LoadHardDecorate2(partsType1.id, true); return; }

                this.LoadHardDecorate2(partsType2.id, true);
            }

        }

        private void Button_Click_32(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Click_42(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Click2(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Click_12(object sender, RoutedEventArgs e)
        {


        }


        private void comboBoxType3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes are ignored while IsSelectRadioBtn is set.
            if (IsSelectRadioBtn)
            {
                return;
            }

            object objValue = this.comboBoxType3.SelectedItem;

        }




        /// <summary>
        /// Advances the separate partsBasPageInt counter and loads into PanelDecoration through
        /// LoadHardDecorate, not LoadHardDecorate2. Nothing happens when no tree item is selected.
        /// </summary>
        private void Button_Click_7(object sender, RoutedEventArgs e)
        {
            //加载二级菜单 的子菜单

            var part1 = TreePartsBasePartsType.SelectedItem as PartsType;
            if (part1 != null)
            {
                var id = part1.id;
                this.partsBasPageInt++;
                this.LoadHardDecorate(this.partsBasPageInt.ToString(), id, PanelDecoration);
            }

        }

        private void Button_Click_8(object sender, RoutedEventArgs e)
        {
            Uc_TbxContent.Text = "";
        }



        private void TextBoxPageInt2_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The pattern matches any run of characters other than digits, '.' and '-'. Setting
            // Handled rejects the typed text, so "7" passes and "a" is blocked.
            Regex re = new Regex("[^0-9.-]+"); //不匹配
            e.Handled = re.IsMatch(e.Text);
        }


        /// <summary>
        /// 滚动条事件
        /// 追加新的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Works on the scroll viewer that raised the event; any other source is ignored.
            var Panel = e.OriginalSource as ScrollViewer;
            if (Panel == null) { return; }

            // The distance left below the viewport. With extent 1000, offset 650 and viewport 330
            // it is 20, which is under 30, so the next page is appended.
            var detaHeight = Panel.ExtentHeight - Panel.VerticalOffset - Panel.ViewportHeight;

            // Requiring a positive offset stops appends when content is too short to scroll; only
            // a user scroll below the top can trigger one. Repeat events during a fetch are
            // dropped by the IsLoadNow guard.
            if (Panel.VerticalOffset > 0)
            {
                if (detaHeight == 0 || detaHeight < 30)//向下滚动
                {
                    this.LoadHardDecorate2(this.treeValue, false);
                }
            }

        }

        private void Uc_TbxContent_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter starts a fresh search with an empty type id. LoadHardDecorate2 stores that id
            // in treeValue, so later scroll pages also use the empty id.
            if (e.Key == Key.Return)
            {
                LoadHardDecorate2("", true);
            }
        }




        private void Button_Click_14(object sender, RoutedEventArgs e)
        {
            Win_RightMenu wind = this;
            // Shows a modal info box and does nothing else.
            CXMessageBox cxmes = new CXMessageBox(BoxType.Info, "本功能暂不开放");
            cxmes.ShowDialog();
            return;
        }










        private void LoadShouCangData(string typename, bool IsClear)
        {
            // Resets the title and the shared popups and panels, then picks a branch by the radio
            // button's Name. A name matching none of the branches leaves everything hidden.
            mainWindow.N_SetTitle_Hidden();



            popfangan.Visibility = Visibility.Hidden;
            panelPlanList.Visibility = Visibility.Hidden;
            btnUploadNext.Visibility = Visibility.Hidden;
            popType.IsOpen = false;
            popTypePic.IsOpen = false;

            // The "radioShouYB" and "radioShouHX" branches only set panel visibility and empty the
            // grid. The two upload branches call their loaders with true, which the other clearing
            // calls in this class use for a fresh load.
            if (typename == "radioShouSP")
            {
                radioShouSP_LoadList();
            }
            else if (typename == "radioShouYB")
            {
                ShouCangOperaVisDis(typename);
                panelShouCangSYH.Children.Clear();
            }
            else if (typename == "radioShouHX")
            {
                ShouCangOperaVisDis(typename);
                panelShouCangSYH.Children.Clear();
            }
            else if (typename == "radioFangan")
            {
                // When the client name is "YIGUI" or the config flag "Func_ZhengTiFengGe" reads
                // "1", the plan view opens as the common frame page and no list is built here.
                if (AppSettingUser.ClientName == "YIGUI" || ConfigXML.ReadConfigXMLData("Func_ZhengTiFengGe") == "1")
                {
                    this.Load_Common_Frame(CXMT_Page.Enum_Page.饰品方案页面);
                    return;
                }


                mainWindow.N_SetTitle("智能配饰收藏");

                // The top margin of 220 applies only in the plan view; radioShouSP_LoadList resets
                // it to 0.
                popfangan.Margin = new Thickness(0, 220, 0, 0);

                popfangan.Visibility = System.Windows.Visibility.Visible;
                panelPlanList.Visibility = System.Windows.Visibility.Visible;
                panelPlanList.Children.Clear();


                // The popup is aligned to whichever side the main style's location setting names.
                if (App._MainStyle.Loc_Type == ChildForm.LocalType.左)
                {
                    popfangan.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                }
                else
                {
                    popfangan.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                }


                // GetPlan runs synchronously on the UI thread. An empty result hides the list, but
                // the popup itself stays visible.
                List<PlanInfo> ds = DecorationServices.GetPlan(AppSettingUser.SerialCode);

                if (ds.Count == 0)
                {
                    panelPlanList.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    panelPlanList.Visibility = System.Windows.Visibility.Visible;
                }


                // Both temp folders are created before the loop, so the background downloads and
                // thumbnails always have a target directory.
                if (Directory.Exists(WebSetting.exePath + "\\temp\\scenepic") == false)
                {
                    Directory.CreateDirectory(WebSetting.exePath + "\\temp\\scenepic");
                }
                if (Directory.Exists(WebSetting.exePath + "\\temp\\scenepic\\bigpic") == false)
                {
                    Directory.CreateDirectory(WebSetting.exePath + "\\temp\\scenepic\\bigpic");
                }
                foreach (PlanInfo item in ds)
                {
                    RadioButton btn = new RadioButton();

                    btn.Margin = new Thickness(0, 2, 0, 2);

                    btn.Content = item.Name;

                    btn.Style = FindResource("RanderLiButtonLer") as Style;

                    // DataContext carries the plan's image path and Tag carries the whole
                    // PlanInfo; Btn_Checked relies on the Tag's type to tell a plan from a
                    // favorites category.
                    btn.DataContext = item.ImgPath;
                    #region 生成异步图片
                    if (item.ImgPath != null)
                    {
                        // One unobserved background action per plan. When the thumbnail is
                        // missing, it downloads the full image into bigpic and crops it to 333 by
                        // 250 in "Cut" mode. Since no callback or EndInvoke is attached, failures
                        // stay inside the action.
                        Action actionHandler = () =>
                        {
                            string ImgPath_File = WebSetting.exePath + "\\temp\\scenepic\\" + Path.GetFileName(item.ImgPath);
                            string ImgPath_FileBig = WebSetting.exePath + "\\temp\\scenepic\\bigpic\\" + Path.GetFileName(item.ImgPath);
                            string ImgPath_Url = WebSetting.UrlPartsBaseDownLoad + item.ImgPath;
                            // The thumbnail is tested twice because the download creates only the
                            // big file, so the second test is still true after a fresh download.
                            // An existing thumbnail skips both steps.
                            if (File.Exists(ImgPath_File) == false)
                                WebHelper.DownloadFile(ImgPath_FileBig, ImgPath_Url);

                            if (File.Exists(ImgPath_File) == false)
                                MakeThumbnail(ImgPath_FileBig, ImgPath_File, 333, 250, "Cut");
                        };
                        actionHandler.BeginInvoke(null, null);
                    }
                    #endregion
                    btn.MouseEnter += MainImage_MouseEnter;
                    btn.MouseLeave += MainImage_MouseLeave;
                    btn.Checked += Btn_Checked;
                    btn.Tag = item;
                    panelPlanList.Children.Add(btn);
                }
            }
            else if (typename == "radioMuUpload")
            {
                ShouCangOperaVisDis(typename);
                this.panelShouCangSYH.Children.Clear();
                loadMyUpload(true);
            }
            else if (typename == "radioMuUploadPic")
            {
                ShouCangOperaVisDis(typename);
                this.panelShouCangSYH.Children.Clear();
                loadMyUploadPic(true);
            }
        }

        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="originalImagePath">源图片路径</param>
        /// <param name="thumbnailPath">缩略图路径</param>
        /// <param name="width">缩略图宽度</param>
        /// <param name="height">缩略图高度</param>
        /// <param name="mode">生成缩略图的方式</param>
        public void MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, string mode)
        {
            // Image.FromFile keeps the source file locked until Dispose in the finally block.
            // Every mode uses integer division, so sizes are truncated.
            System.Drawing.Image originalImage = System.Drawing.Image.FromFile(originalImagePath);
            int towidth = width;
            int toheight = height;

            int x = 0;
            int y = 0;
            int ow = originalImage.Width;
            int oh = originalImage.Height;
            switch (mode)
            {
                // "W" keeps the aspect ratio from the given width, e.g. 800 by 600 at width 400
                // gives height 300. "H" does the same from the height.
                case "W"://指定宽，高按比例   
                    toheight = originalImage.Height * width / originalImage.Width;
                    break;
                case "H"://指定高，宽按比例   
                    towidth = originalImage.Width * height / originalImage.Height;
                    break;
                // "Cut" crops the centre of the source to the target ratio. A 1000 by 500 source
                // at 333 by 250 has ratio 2.0 above 1.332, so ow = 500*333/250 = 666 and x =
                // (1000-666)/2 = 167. A 600 by 900 source instead gets oh = 600*250/333 = 450 and
                // y = 225.
                case "Cut":
                    if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                    {
                        oh = originalImage.Height;
                        ow = originalImage.Height * towidth / toheight;
                        y = 0;
                        x = (originalImage.Width - ow) / 2;
                    }
                    else
                    {
                        ow = originalImage.Width;
                        oh = originalImage.Width * height / towidth;
                        x = 0;
                        y = (originalImage.Height - oh) / 2;
                    }
                    break;
                // "HW" and any unknown mode stretch the whole source to the given size without
                // keeping its ratio.
                case "HW"://指定高宽缩放（可能变形）   
                default:
                    break;
            }


            // The target bitmap has exactly the computed size, and the source rectangle chosen
            // above is scaled onto all of it.
            Bitmap bitmap = new Bitmap(towidth, toheight);

            Graphics g = System.Drawing.Graphics.FromImage(bitmap);

            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;

            g.Clear(System.Drawing.Color.Transparent);

            // The encoder quality parameter is set to 100 for the JPEG save.
            EncoderParameters eps = new EncoderParameters();
            EncoderParameter ept = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, new long[] { 100 });
            eps.Param[0] = ept;


            //获取第一个能够进行JPEG编码的编码器
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            ImageCodecInfo codecInfo = null;
            // Picks the first encoder whose FormatDescription is "JPEG", so the thumbnail is
            // written as JPEG whatever extension thumbnailPath has.
            for (int j = 0; j < codecs.Length; j++)
            {
                if (codecs[j].FormatDescription.Equals("JPEG"))
                {
                    codecInfo = codecs[j];
                    break;
                }
            }

            g.DrawImage(originalImage, new Rectangle(0, 0, towidth, toheight), new Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);
            try
            {
                bitmap.Save(thumbnailPath, codecInfo, eps);

            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                // The source image, bitmap and graphics are disposed whether or not Save succeeds,
                // which also releases the lock on the source file.
                originalImage.Dispose();
                bitmap.Dispose();
                g.Dispose();
            }
        }

        private void ShouCangOperaVisDis(string typename)
        {
            // Resets the batch button's caption, then sets each panel's visibility for the given
            // mode. A name matching none of the branches changes nothing else. btnUploadNext is
            // set only in the two upload modes; LoadShouCangData hides it before calling here.
            btnCollectSelect.Content = "批量选择";

            //收藏商品
            if (typename == "radioShouSP")
            {
                //隐藏上传操作按钮
                panelBtnProgramOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏上传操作按钮
                panelShangChuanOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏批量操作按钮
                panelBtnCollectBatch.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏方案类别
                panelFAName.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏我的上传效果图
                panelShangChuanPicOpera.Visibility = System.Windows.Visibility.Collapsed;
                //显示收藏类型按钮
                panelSCName.Visibility = System.Windows.Visibility.Visible;
                //显示按Panel收藏操作按钮
                panelBtnCollectionOperate.Visibility = System.Windows.Visibility.Visible;
            }
            else if (typename == "radioShouYB")
            {
                //隐藏上传操作按钮
                panelBtnProgramOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏上传操作按钮
                panelShangChuanOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏批量操作按钮
                panelBtnCollectBatch.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏收藏类型按钮
                panelSCName.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏按Panel收藏操作按钮
                panelBtnCollectionOperate.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏我的上传效果图
                panelShangChuanPicOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏方案类别
                panelFAName.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (typename == "radioShouHX")
            {
                //隐藏上传操作按钮
                panelBtnProgramOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏上传操作按钮
                panelShangChuanOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏批量操作按钮
                panelBtnCollectBatch.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏收藏类型按钮
                panelSCName.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏方案类别
                panelFAName.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏按Panel收藏操作按钮
                panelBtnCollectionOperate.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏我的上传效果图
                panelShangChuanPicOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏方案类别
                panelFAName.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (typename == "radioFangan")
            {
                //隐藏上传操作按钮
                panelShangChuanOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏批量操作按钮
                panelBtnCollectBatch.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏收藏类型按钮
                panelSCName.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏按Panel收藏操作按钮
                panelBtnCollectionOperate.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏我的上传效果图
                panelShangChuanPicOpera.Visibility = System.Windows.Visibility.Collapsed;
                //显示上传方案操作按钮
                panelBtnProgramOpera.Visibility = System.Windows.Visibility.Visible;
                //显示方案类别
                panelFAName.Visibility = System.Windows.Visibility.Visible;
            }
            else if (typename == "radioMuUpload")
            {
                //隐藏批量操作按钮
                panelBtnCollectBatch.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏按Panel收藏操作按钮
                panelBtnCollectionOperate.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏上传方案操作按钮
                panelBtnProgramOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏方案类别
                panelFAName.Visibility = System.Windows.Visibility.Collapsed;
                //上传PDF文件
                btnUploadNext.Visibility = System.Windows.Visibility.Visible;
                //隐藏收藏类型按钮
                panelSCName.Visibility = System.Windows.Visibility.Collapsed;
                //显示我的PDF文件操作按钮
                panelShangChuanOpera.Visibility = System.Windows.Visibility.Visible;
                //隐藏我的上传效果图
                panelShangChuanPicOpera.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (typename == "radioMuUploadPic")
            {
                //隐藏批量操作按钮
                panelBtnCollectBatch.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏按Panel收藏操作按钮
                panelBtnCollectionOperate.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏上传方案操作按钮
                panelBtnProgramOpera.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏方案类别
                panelFAName.Visibility = System.Windows.Visibility.Collapsed;
                //上传PDF文件
                btnUploadNext.Visibility = System.Windows.Visibility.Visible;
                //隐藏收藏类型按钮
                panelSCName.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏我的PDF文件操作按钮
                panelShangChuanOpera.Visibility = System.Windows.Visibility.Collapsed;
                //显示我的MU效果图
                panelShangChuanPicOpera.Visibility = System.Windows.Visibility.Visible;
            }
        }

        //收藏商品单网格用这个
        private void radioShouSP_LoadList()
        {
            // Shows the favorites categories in the shared plan popup, using a top margin of 0 and
            // the same side alignment as the plan view.
            popfangan.Margin = new Thickness(0, 0, 0, 0);
            popfangan.Margin = new Thickness(0, 0, 0, 0);
            if (App._MainStyle.Loc_Type == ChildForm.LocalType.左)
            {
                popfangan.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            }
            else
            {
                popfangan.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            }

            popfangan.Visibility = System.Windows.Visibility.Visible;
            panelPlanList.Children.Clear();
            panelPlanList.Visibility = System.Windows.Visibility.Visible;

            //得到收藏类别
            List<tbl_type> SCList = RightMenuServices.GetCustomPartsTypes();
            // Two fixed entries, "全部" with Id -1 and "未分类" with Id 0, come first. Because of them
            // the list is never empty, the custom types from GetCustomPartsTypes are always
            // appended, and the panel is always shown.
            List<tbl_type> List = new List<tbl_type>();
            List.Add(new tbl_type() { Name = "全部", Id = -1 });
            List.Add(new tbl_type() { Name = "未分类", Id = 0 });
            if (List.Count > 0) { List.AddRange(SCList); }

            if (List.Count == 0)
            {
                panelPlanList.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                panelPlanList.Visibility = System.Windows.Visibility.Visible;
            }

            foreach (tbl_type item in List)
            {
                RadioButton btn = new RadioButton();
                btn.Margin = new Thickness(0, 2, 0, 2);
                btn.Content = item.Name;
                btn.Style = FindResource("RanderLiButtonLer") as Style;
                // The same Btn_Checked handler serves plan buttons; the tbl_type Tag sends it down
                // the favorites branch.
                btn.Checked += Btn_Checked;
                btn.Tag = item;
                panelPlanList.Children.Add(btn);
            }
        }

        //radio按钮选择事件
        private void radioShouSP_Click(object sender, RoutedEventArgs e)
        {
            // The cast throws for a sender that is not a RadioButton. The favorites page counter
            // is reset to 1, and the button's XAML Name must equal one of the strings
            // LoadShouCangData compares.
            RadioButton btn = (RadioButton)sender;

            partsBasPageIntShouCang = 1;
            LoadShouCangData(btn.Name, true);
        }

        //radio按钮选择事件
        private void Btn_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton btn = sender as RadioButton;
            // Compares the Tag's runtime type name with "tbl_type"; any other Tag, such as a
            // PlanInfo, takes the plan branch. Both branches assume the Tag is set.
            if (btn.Tag.GetType().Name == "tbl_type")
            {
                ShouCangOperaVisDis("radioShouSP");
                //得到收藏的具体元素
                tbl_type tblPlanType = btn.Tag as tbl_type;
                int IID = tblPlanType.Id;
                string typeId = IID.ToString();
                textSCName.Text = tblPlanType.Name;
                // The category id is kept as a string on textSCName.Tag, e.g. "-1" for 全部, and the
                // same string is passed to LoadShouCangShiPin.
                textSCName.Tag = typeId;
                LoadShouCangShiPin(true, typeId);

            }
            else
            {
                ShouCangOperaVisDis("radioFangan");
                // IsGuiTi is cleared before the plan's products are loaded.
                IsGuiTi = "";
                PlanInfo planInfo = btn.Tag as PlanInfo;
                //得到方案的具体元素
                textFAName.Text = planInfo.Name;
                panelShouCangSYH.Children.Clear();
                // The selected PlanInfo stays on panelShouCangSYH.Tag after the grid is cleared.
                panelShouCangSYH.Tag = planInfo;
                // GetPlanList runs synchronously on the UI thread, and InitModelProductList then
                // fills the grid from its result.
                ModelProductList list = DecorationServices.GetPlanList(AppSettingUser.SerialCode, planInfo.Id);
                InitModelProductList(list, panelShouCangSYH);
            }
        }
    }




}
