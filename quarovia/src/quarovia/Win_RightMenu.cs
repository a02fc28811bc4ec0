/*
 * Builds the right-hand product panels and turns the products the user checks into a command
 * string for Panel_3D. InitModelProductList and LoadShouCangShiPin fill WrapPanels with
 * Uc_HardDecorate tiles. The send handlers clear the shared downClasses list, call GetDownListdown
 * to queue each checked product whose local file is absent, and hand the built string to
 * DownLoadFiles. DownLoadFiles sends at once when nothing is queued; otherwise it starts one
 * thread per entry, and CallBackCheck sends once every entry has been marked done. Other handlers
 * page, batch-select, delete and move saved products, or delete a plan and its items and rebuild
 * the list.
 */
using quarovia.ChildForm;
using quarovia.Popup;
using quarovia.UC_Control;
using GarraVia;
using BRIRIVIK;
using BRIRIVIK.Helper;
using JallaNex;
using BririVik;
using LorriVo;
using LorriVo.OnlineDecor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;


namespace quarovia
{
    /// <summary>
    /// win_RightMenu.xaml 的交互逻辑
    /// </summary>
    public partial class Win_RightMenu : Window
    {
        /// <summary>
        /// Builds one section per placement type that has products, in the fixed order of
        /// typenames. Each section is a header row (icon, name, two layout buttons), a divider, and
        /// one tile per product. Types with no matching products get no header. At the end, both
        /// saved-product panels are put in check mode with every tile checked, so every product
        /// starts out selected.
        /// </summary>
        public void InitModelProductList(ModelProductList list, WrapPanel panel1)
        {
            if (list == null)
                return;

            string[] typenames = new string[] { };
            // A non-empty IsGuiTi narrows the view to that single type. For example, IsGuiTi =
            // "柜体" produces at most one section.
            if (IsGuiTi != "")
            {
                typenames = new string[] { IsGuiTi };
            }
            else
            {
                // With no filter, the four placement names are used in this order, which is also
                // the on-screen section order.
                typenames = new string[] { "墙面", "顶面", "地面", "柜体" };
            }

            foreach (var PlantTypeName in typenames)
            {
                // Matching is exact string equality, so a product whose PlantTypeName is not in
                // typenames is never shown.
                List<ModelProducts> TempList = list.DataList.Where(m => m.PlantTypeName == PlantTypeName).ToList();

                if (TempList.Count != 0)
                {
                    StackPanel paneltitle = new StackPanel();
                    paneltitle.Orientation = System.Windows.Controls.Orientation.Horizontal;
                    paneltitle.Width = 250;
                    paneltitle.Height = 30;
                    Image img = new Image();
                    img.Source = new BitmapImage(new Uri(AppPtah + "/Image/shoucang.png"));
                    img.Width = 18;
                    TextBlock text1 = new TextBlock();
                    text1.Width = 80;
                    text1.Height = 30;
                    text1.FontSize = 13;
                    text1.Padding = new Thickness(2, 5, 2, 0);
                    text1.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff"));
                    text1.TextAlignment = TextAlignment.Left;
                    text1.Text = PlantTypeName;
                    text1.Margin = new Thickness(0, 5, 0, 0);
                    Button btn1 = new Button();
                    btn1.Width = 60;
                    btn1.Height = 20;
                    btn1.Content = "选择布置";
                    btn1.Style = this.FindResource("ListbtnopBlue") as Style;
                    // Both buttons carry the same product list in Tag, so their click handlers
                    // read the section's products back from the sender instead of from a field.
                    btn1.Tag = TempList;
                    // The "选择布置" button sends LoadOneClickPartsSceneseCheck through
                    // FlatButtonCheck_Click. The "全部布置" button below sends
                    // LoadOneClickPartsScenese.
                    btn1.Click += FlatButtonCheck_Click;
                    Button btn2 = new Button();
                    btn2.Width = 60;
                    btn2.Height = 20;
                    btn2.Content = "全部布置";
                    btn2.Style = this.FindResource("ListbtnopBlue") as Style;
                    btn2.Tag = TempList;
                    btn2.Click += FlatButton_Click;
                    btn2.Margin = new Thickness(10, 0, 0, 0);

                    paneltitle.Children.Add(img);
                    paneltitle.Children.Add(text1);
                    paneltitle.Children.Add(btn1);
                    paneltitle.Children.Add(btn2);

                    Border rect = new Border();
                    rect.BorderThickness = new Thickness(0, 1, 0, 0);
                    rect.Height = 1;
                    rect.Width = 230;
                    // The negative top margin pulls the one-pixel divider up under the 30-pixel
                    // header row.
                    rect.Margin = new Thickness(0, -5, 0, 5);
                    rect.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#444851"));

                    panel1.Children.Add(paneltitle);
                    panel1.Children.Add(rect);

                    foreach (var k in TempList)
                    {
                        Uc_HardDecorate hard = new Uc_HardDecorate(k, mainWindow);
                        // The check box is shown because the send handlers only include tiles
                        // whose checkStatus is checked.
                        hard.checkStatus.Visibility = Visibility.Visible;
                        if (IsReplacePartsBase)
                        {
                            hard.btnReplaceOne.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            hard.btnReplaceOne.Visibility = Visibility.Collapsed;
                        }

                        hard.OnSetTitle += Hard_OnSetTitle;
                        panel1.Children.Add(hard);

                        // The back-reference from the product to its tile is how the send handlers
                        // reach the check box from the list in the button's Tag.
                        k.uc_HardDecorate = hard;
                    }
                }
            }

            cheAllPlanShare.IsChecked = true;
            cheAllPlan.IsChecked = true;

            // ChangedSetPlanList sets IsChecked on every tile in these panels, including the tiles
            // just added when panel1 is one of them.
            ChangedSetPlanList(true, true, panelShouCangSYHShare);
            ChangedSetPlanList(true, true, panelShouCangSYH);
        }

        /// <summary>
        /// Appends one record per checked product. A record is key=value pairs joined by '&amp;'
        /// and ended by '!'. For two checked products the result is
        /// "Name=A&amp;...&amp;Info=...!Name=B&amp;...&amp;Info=...!". The Info value uses ','
        /// between its own pairs, so it stays inside its '&amp;' slot. The string is sent with the
        /// LoadOneClickPartsScenese command code.
        /// </summary>
        private void FlatButton_Click(object sender, RoutedEventArgs e)
        {
            var l = (sender as Button).Tag as List<ModelProducts>;
            // downClasses is replaced so that the download count in CallBackCheck covers only the
            // products of this send.
            downClasses = new List<DownClassShoucang>();
            string str = "";
            foreach (var k in l)
            {
                var hard = k.uc_HardDecorate as Uc_HardDecorate;
                if (hard.checkStatus.IsChecked == true)
                {
                    // This must run before DownLoadFiles, which decides between sending at once
                    // and downloading first from the entries queued here.
                    GetDownListdown(hard);
                    str += "Name=" + k.Product.pname;
                    str += "&PlaceType=" + k.PlantTypeName;
                    str += "&PartsID=" + k.Product.id.ToString();
                    str += "&SubType=" + k.Flag.ToString();
                    str += "&PartsNumber=" + k.Product.pno;
                    str += "&Zpos=" + k.Zpos;
                    str += "&Ypos=" + k.Ypos;
                    str += "&Xpos=" + k.Xpos;
                    str += "&Zrot=" + k.Zrot;
                    str += "&Yrot=" + k.Yrot;
                    str += "&Xrot=" + k.Xrot;
                    str += "&ComposeType=" + k.ComposeType;
                    str += "&GoodsType=" + k.GoodsType;
                    str += "&RoomType=" + k.RoomType;

                    str += "&Info=" + GetInfoString(k.Flag, k) + "!";
                }
            }

            // When nothing is checked, str is empty and no entries were queued, so DownLoadFiles
            // sends an empty string immediately.
            DownLoadFiles(str, (int)CommdException.LoadOneClickPartsScenese);
        }

        /// <summary>
        /// Builds the same records as FlatButton_Click but skips products that have no tile, and
        /// sends them with the LoadOneClickPartsSceneseCheck command code.
        /// </summary>
        private void FlatButtonCheck_Click(object sender, RoutedEventArgs e)
        {
            var l = (sender as Button).Tag as List<ModelProducts>;
            downClasses = new List<DownClassShoucang>();
            string str = "";

            foreach (var k in l)
            {
                var hard = k.uc_HardDecorate as Uc_HardDecorate;
                if (hard != null)
                {
                    if (hard.checkStatus.IsChecked == true)
                    {
                        GetDownListdown(hard);
                        str += "Name=" + k.Product.pname;
                        str += "&PlaceType=" + k.PlantTypeName;
                        str += "&PartsID=" + k.Product.id.ToString();
                        str += "&SubType=" + k.Flag.ToString();
                        str += "&PartsNumber=" + k.Product.pno;
                        str += "&Zpos=" + k.Zpos;
                        str += "&Ypos=" + k.Ypos;
                        str += "&Xpos=" + k.Xpos;
                        str += "&Zrot=" + k.Zrot;
                        str += "&Yrot=" + k.Yrot;
                        str += "&Xrot=" + k.Xrot;
                        str += "&ComposeType=" + k.ComposeType;
                        str += "&GoodsType=" + k.GoodsType;
                        str += "&RoomType=" + k.RoomType;

                        str += "&Info=" + GetInfoString(k.Flag, k) + "!";
                    }
                }
            }

            DownLoadFiles(str, (int)CommdException.LoadOneClickPartsSceneseCheck);
        }

        /// <summary>
        /// Returns the comma-separated Info value for a product. Flag 2 and flag 0 have their own
        /// field sets. Any other flag yields "", which leaves "Info=" empty in the record.
        /// </summary>
        public string GetInfoString(int type, ModelProducts ModelProduct)
        {
            var k = ModelProduct.Product;
            if (type == 2)
            {
                string specs = "";
                // A zero width means a vertical piece, so the spec becomes length*height. For
                // example, pwidth 600 and plength 1200 give "600*1200". pwidth 0, plength 800 and
                // pheight 2400 give "800*2400".
                if (k.pwidth != 0)
                {
                    specs = k.pwidth.ToString() + "*" + k.plength.ToString();
                }
                else
                {
                    specs = k.plength.ToString() + "*" + k.pheight.ToString();
                }
                var retstr = "PartsID=" + k.id.ToString() + ",PartsNumber=" + k.pno + ",PartsName=" + k.pname;
                retstr += ",PartsSpecs=" + specs + ",PartsPrice=" + k.price.ToString() + ",SalesName=" + ModelProduct.SalesName;
                retstr += ",SalesTel=" + "111" + ",PMTypeName=" + ModelProduct.PMTypeName + ",PSTypeName=" + ModelProduct.PSTypeName + ",SubType=2";
                retstr += ",PicPath=" + BRIRIVIK.Helper.WebSetting.UrlPartsBaseDownLoad + k.package;
                // textsmtoudu starts at "0", so the condition below depends only on the name. A
                // product named 玻璃 gets transparency 200 and every other product gets 0.
                string textsmtoudu = "0";
                if (k.pname == "玻璃" && textsmtoudu == "0")
                {
                    textsmtoudu = "200";
                }

                if (k.pname == "玻璃")
                {
                    // This writes to the ModelProduct itself, so fsxs stays at 100 for later calls
                    // and for anything else that reads the product.
                    ModelProduct.fsxs = 100;
                }
                retstr += ",FanSheXiShu=" + ModelProduct.fsxs.ToString();
                retstr += ",PingHuaDu=" + ModelProduct.phd.ToString();
                retstr += ",AoTuDu=" + ModelProduct.atd.ToString();
                retstr += ",TouMingDu=" + textsmtoudu;
                return retstr;
            }
            else if (type == 0)
            {
                var retstr = "PartsID=" + k.id.ToString() + "&PartsNumber=" + k.pno + "&PartsName=" + k.pname;
                retstr += "&PartsSpecs=" + k.pwidth.ToString() + "*" + k.plength.ToString() + "*" + k.pheight.ToString() + "&PartsPrice=1200";
                retstr += "&SalesName=" + ModelProduct.SalesName;
                retstr += "&PMTypeName=" + ModelProduct.PMTypeName + "&PSTypeName=" + ModelProduct.PSTypeName;
                retstr += "&SubType=" + 0;

                retstr += "&PicPath=" + BRIRIVIK.Helper.WebSetting.UrlPartsBaseDownLoad + k.imgpath;
                retstr += "&UrlPath=" + BRIRIVIK.Helper.WebSetting.UrlPartsBaseDownLoad + k.package;
                retstr = retstr.Replace('&', ',');
                return retstr;
            }

            return "";
        }

        #region 收藏方案参数信息读取及收藏信息刷新

        /// <summary>
        /// h is the distance still below the viewport. For example, extent 2000, viewport 500 and
        /// offset 1500 give h = 0, which loads the next page. The VerticalOffset &gt; 0 test stops
        /// a load when the content fits without scrolling, since offset 0 with extent equal to
        /// viewport also gives h = 0.
        /// </summary>
        private void scrollViewerPanelSYH_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // ScrollChanged bubbles, so the metrics are taken from the viewer that actually
            // scrolled.
            var s = e.OriginalSource as ScrollViewer;
            if (s == null)
                return;

            var h = s.ExtentHeight - s.VerticalOffset - s.ViewportHeight;

            if (s.VerticalOffset > 0 && h == 0)
            {
                // The Action is invoked synchronously on the UI thread, so the service call below
                // blocks until the page arrives.
                new Action(() =>
                {
                    // Paging only happens in normal mode. btnBatchCollectOperate_click hides this
                    // panel, which stops paging while batch editing.
                    if (panelBtnCollectionOperate.Visibility == System.Windows.Visibility.Visible)
                    {
                        // The page number is advanced before the request. LoadShouCangShiPin then
                        // replaces it with the PageIndex the service returns.
                        partsBasPageIntShouCang++;
                        var typeid = "-1";
                        // textSCName.Tag holds the selected category id. "-1" is passed when none
                        // is set.
                        if (textSCName.Tag != null)
                        {
                            typeid = textSCName.Tag.ToString();
                        }
                        LoadShouCangShiPin(false, typeid);
                    }
                }
                ).Invoke();
            }
        }

        /// <summary>
        /// Fetches one page of saved products for the user's serial code and category, and appends
        /// a tile for each. Passing IsClear true starts the list over. If a page comes back with no
        /// items and IsClear is false, nothing is appended, but the page index is still taken from
        /// the non-null result.
        /// </summary>
        public void LoadShouCangShiPin(bool IsClear, string typeid = "-1")
        {
            ModelProductList list = new BRIRIVIK.RightMenuServices().SelectPartsBaseShouCang(partsBasPageIntShouCang, AppSettingUser.SerialCode, typeid);

            if (IsClear)
            {
                panelShouCangSYH.Children.Clear();
            }

            // An empty result on a fresh load returns early, leaving the panel blank.
            if (list == null || list.DataList == null || list.DataList.Count == 0)
            {
                if (IsClear)
                {
                    panelShouCangSYH.Children.Clear();
                    return;
                }
            }

            if (list == null || list.DataList == null)
                return;

            foreach (var k in list.DataList)
            {
                Uc_HardDecorate hard = new Uc_HardDecorate(k, mainWindow);

                if (IsReplacePartsBase)
                {
                    hard.btnReplaceOne.Visibility = Visibility.Visible;
                }
                else
                {
                    hard.btnReplaceOne.Visibility = Visibility.Collapsed;
                }
                hard.OnSetTitle += Hard_OnSetTitle;
                panelShouCangSYH.Children.Add(hard);
            }
            // The page index comes from the response, so the next scroll increments from the page
            // the service reports.
            partsBasPageIntShouCang = list.PageIndex;
        }

        /// <summary>
        /// isvis true puts every tile into check mode: the collect check box is hidden and
        /// checkStatus is shown and set to ischeck. isvis false restores the collect check box and
        /// leaves checkStatus values as they were. Header rows and dividers in the panel are
        /// skipped by the type test.
        /// </summary>
        public void ChangedSetPlanList(bool isvis, bool ischeck, WrapPanel panel)
        {
            foreach (var k in panel.Children)
            {
                if (k is Uc_HardDecorate)
                {
                    var hard = k as Uc_HardDecorate;
                    if (isvis)
                    {
                        hard.checkCollect.Visibility = Visibility.Collapsed;
                        hard.checkStatus.Visibility = Visibility.Visible;
                        hard.checkStatus.IsChecked = ischeck;
                    }
                    else
                    {
                        hard.checkCollect.Visibility = Visibility.Visible;
                        hard.checkStatus.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows the header-row layout buttons when the second tab is selected and hides them
        /// otherwise. The IsLoaded guard is there because SelectionChanged fires while the window
        /// is still being built.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!IsLoaded)
            {
                return;
            }
            TabControl tab1 = (sender as TabControl);
            // For a tab with any other name, this empty panel is used, so the loops below do
            // nothing.
            WrapPanel panel1 = new WrapPanel();
            if (tab1.Name == "tabshoucangfanganShare")
            {
                panel1 = panelShouCangSYHShare;
            }
            else if (tab1.Name == "tabshoucangfangan")
            {
                panel1 = panelShouCangSYH;
            }

            if ((sender as TabControl).SelectedIndex == 1)
            {

                foreach (var k in panel1.Children)
                {
                    // Only header rows built by InitModelProductList are StackPanels here, and
                    // their buttons are the two layout buttons.
                    if (k is StackPanel)
                    {
                        foreach (var f in (k as StackPanel).Children)
                        {
                            if (f is Button)
                            {
                                (f as Button).Visibility = Visibility.Visible;
                            }
                        }
                    }

                }

            }
            else
            {
                // Hidden, unlike Collapsed, keeps the buttons' space, so the header text does not
                // shift.
                foreach (var k in panel1.Children)
                {
                    if (k is StackPanel)
                    {
                        foreach (var f in (k as StackPanel).Children)
                        {
                            if (f is Button)
                            {
                                (f as Button).Visibility = Visibility.Hidden;
                            }
                        }
                    }

                }
            }


        }

        #region 收藏方案操作

        private void btnEditClass_click(object sender, RoutedEventArgs e)
        {
            EditCollection w = new EditCollection("0");
            w.ShowDialog();
        }

        /// <summary>
        /// Switches the saved-product toolbar into batch mode. Because the scroll handler checks
        /// panelBtnCollectionOperate, paging pauses until batch mode ends.
        /// </summary>
        private void btnBatchCollectOperate_click(object sender, RoutedEventArgs e)
        {
            panelBtnCollectionOperate.Visibility = Visibility.Hidden;
            panelBtnCollectBatch.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Leaves batch mode. Tiles go back to their collect check boxes and the normal toolbar
        /// returns.
        /// </summary>
        private void btnCollectBatchComplate_Click(object sender, RoutedEventArgs e)
        {
            ChangedSetPlanList(false, false, panelShouCangSYH);

            panelBtnCollectionOperate.Visibility = Visibility.Visible;
            panelBtnCollectBatch.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// The button's caption is its state. The handler flips between "批量选择" (check all) and
        /// "取消选择" (uncheck all), and any other caption does nothing.
        /// </summary>
        private void btnCollectAllSelect_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            if (btn.Content.ToString() == "批量选择")
            {
                btn.Content = "取消选择";
                ChangedSetPlanList(true, true, panelShouCangSYH);
            }
            else if (btn.Content.ToString() == "取消选择")
            {
                btn.Content = "批量选择";
                ChangedSetPlanList(true, false, panelShouCangSYH);
            }
        }


        /// <summary>
        /// Removes the checked saved products through the service, then drops their tiles from the
        /// panel.
        /// </summary>
        private void btnCollectBatchDele_Click(object sender, RoutedEventArgs e)
        {
            string BasPartPlanId = "";
            // The tiles are gathered first because removing from Children while enumerating it
            // would throw.
            List<UIElement> elements = new List<UIElement>();
            foreach (UIElement k in panelShouCangSYH.Children)
            {
                if (k is Uc_HardDecorate)
                {
                    var hard = k as Uc_HardDecorate;
                    if (hard.checkStatus.IsChecked != null && hard.checkStatus.IsChecked == true)
                    {
                        elements.Add(k);
                        // The id list begins with a comma. For example, ids 12 and 34 give
                        // ",12,34", the same format btnCollectBatchMove_Click sends.
                        BasPartPlanId += "," + hard.ModelProduct.Product.id.ToString();
                    }
                }
            }

            if (BasPartPlanId.Length == 0)
            {
                CXMessageBox box = new CXMessageBox(BoxType.Info, "请勾选收藏产品！");
                box.ShowDialog();
                return;
            }

            // The tiles are removed locally only when the service reports success. On failure the
            // panel is left unchanged.
            var re = RightMenuServices.BatchDeleShouCang(BasPartPlanId);
            if (re.Result == true)
            {
                CXMessageBox box = new CXMessageBox(BoxType.Info, "选中饰品移除成功！");
                box.ShowDialog();

                foreach (var k in elements)
                {
                    panelShouCangSYH.Children.Remove(k);
                }
            }
        }

        /// <summary>
        /// The target category is chosen in the dialog before the selection is checked. A TypeId of
        /// "0" triggers a notice that the items go to the uncategorized group. On success the tiles
        /// stay in the panel.
        /// </summary>
        private void btnCollectBatchMove_Click(object sender, RoutedEventArgs e)
        {
            EditCollection w = new EditCollection("1");
            w.ShowDialog();
            var id = w.TypeId;

            if (id == "0")
            {
                CXMessageBox box = new CXMessageBox(BoxType.Info, "选中收藏将移至未分类！");
                box.ShowDialog();
            }
            string BasPartPlanId = "";
            foreach (var k in panelShouCangSYH.Children)
            {
                if (k is Uc_HardDecorate)
                {
                    var hard = k as Uc_HardDecorate;
                    if (hard.checkStatus.IsChecked != null && hard.checkStatus.IsChecked == true)
                    {
                        BasPartPlanId += "," + hard.ModelProduct.Product.id.ToString();
                    }
                }
            }
            if (BasPartPlanId.Length == 0)
            {
                CXMessageBox box = new CXMessageBox(BoxType.Info, "请勾选收藏产品！");
                box.ShowDialog();
                return;
            }

            var re = RightMenuServices.BatchMoveShouCang(id, BasPartPlanId);
            if (re.Result == true)
            {
                CXMessageBox box = new CXMessageBox(BoxType.Info, "选中饰品转移成功！");
                box.ShowDialog();
            }
        }


        #endregion

        #region 产品下载

        /// <summary>
        /// Guards the success flags and counts that CallBackCheck reads from several download
        /// threads at once.
        /// </summary>
        private readonly object downCheckLock = new object();

        /// <summary>
        /// Queues a product for download when its local file is absent under exePath\webbase\files.
        /// Flag 2 needs pno.jpg. Other flags accept the first of pno.c3d, pno.x or pno.3ds that
        /// exists. For example, with only A100.x present, product A100 is not queued.
        /// </summary>
        public void GetDownListdown(Uc_HardDecorate hard)
        {
            bool isload = false;
            string path = WebSetting.exePath + "\\webbase\\files\\";
            if (hard.ModelProduct.Flag == 2)
            {
                if (!File.Exists(path + "\\" + hard.ModelProduct.Product.pno + ".jpg"))
                {
                    isload = true;
                }
            }
            else
            {
                string str = path + "\\" + hard.ModelProduct.Product.pno + ".c3d";
                if (!File.Exists(str))
                {
                    str = path + "\\" + hard.ModelProduct.Product.pno + ".x";
                }
                if (!File.Exists(str))
                {
                    str = path + "\\" + hard.ModelProduct.Product.pno + ".3ds";
                }
                if (!File.Exists(str))
                {
                    isload = true;
                }
            }

            if (isload)
            {
                downClasses.Add(new DownClassShoucang() { success = false, uc_HardDecorate = hard });
            }
        }

        /// <summary>
        /// Sends straight away when nothing is queued. More than 50 entries needs the user's
        /// confirmation, and declining returns without sending anything. Otherwise each entry gets
        /// its own thread, and the command goes out from CallBackCheck once all entries are done.
        /// </summary>
        public void DownLoadFiles(string str, int commd)
        {

            if (downClasses.Count == 0)
            {
                Panel_3D.SendCommand_Str(commd, str);
                return;
            }
            if (downClasses.Count > 50)
            {
                CXMessageBox box = new CXMessageBox(BoxType.Ask, "需要下载的文件过多，是否继续？");
                box.ShowDialog();
                if (box.DialogResult == false)
                    return;
            }

            foreach (var item in downClasses)
            {
                // DoEvents pumps the message loop between thread starts so the window keeps
                // responding during a long list.
                System.Windows.Forms.Application.DoEvents();

                if (item.DownThread != null) item.DownThread.Abort();

                item.DownThread = new Thread(new ThreadStart(() =>
                {
                    AsyncCallback ss = new AsyncCallback(x =>
                    {
                        // The foreach variable is a fresh copy on each iteration, so every
                        // completion callback marks its own entry.
                        CallBackCheck(str, item, commd);
                    });
                    // The tile's MainImage_MouseDown2 is called on a thread-pool thread through
                    // delegate BeginInvoke, with null sender and event arguments. The
                    // AsyncCallback runs when that call returns.
                    new Action<object, MouseButtonEventArgs>(item.uc_HardDecorate.MainImage_MouseDown2).BeginInvoke(null, null, ss, null);
                }));

                item.DownThread.Start();
            }
        }

        /// <summary>
        /// Runs on a worker thread after each download. It marks the entry, shows progress such as
        /// "2/3", and when the counts match sends the command and hides the progress panel. For
        /// example, with three queued entries the texts shown are "1/3", "2/3" and "3/3", and the
        /// send happens on the third callback.
        /// </summary>
        public void CallBackCheck(string str, DownClassShoucang item, int commd)
        {
            int allCount;
            int allCountSuccess;
            // The flag and the counts are taken under one lock, so only the last finished download
            // sees the full count, and each progress text is distinct and shown in order.
            lock (downCheckLock)
            {
                item.success = true;
                allCount = downClasses.Count;
                allCountSuccess = downClasses.Where(m => m.success == true).ToList().Count;

                textdowninfo.Dispatcher.Invoke(new Action(() =>
                {
                    textdowninfo.Text = allCountSuccess.ToString() + "/" + allCount.ToString();
                }));
            }

            // Dispatcher.Invoke is needed because this method runs off the UI thread, and WPF
            // controls may only be touched on their own thread.
            paneldowninfo.Dispatcher.Invoke(new Action(() =>
            {
                paneldowninfo.Visibility = Visibility.Visible;
            }));

            if (allCount == allCountSuccess)
            {
                // SendCommand_Str is called from the worker thread, not through the dispatcher.
                Panel_3D.SendCommand_Str(commd, str);
                paneldowninfo.Dispatcher.Invoke(new Action(() =>
                {
                    paneldowninfo.Visibility = Visibility.Collapsed;
                }));
            }
        }

        #endregion


        /// <summary>
        /// Same caption-driven check-all toggle as btnCollectAllSelect_Click, on panelShouCangSYH.
        /// </summary>
        private void Button_Click_11(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            if (btn.Content.ToString() == "批量选择")
            {
                btn.Content = "取消选择";
                ChangedSetPlanList(true, true, panelShouCangSYH);
            }
            else if (btn.Content.ToString() == "取消选择")
            {
                btn.Content = "批量选择";
                ChangedSetPlanList(true, false, panelShouCangSYH);
            }
        }

        /// <summary>
        /// Sends the checked tiles of panelShouCangSYH in the same record format as
        /// FlatButton_Click. The Info value comes from the tile's own GetInfoString instead of this
        /// window's.
        /// </summary>
        private void Button_Click_15(object sender, RoutedEventArgs e)
        {

            downClasses = new List<DownClassShoucang>();
            string str = "";
            foreach (var k in panelShouCangSYH.Children)
            {
                if (k is Uc_HardDecorate)
                {
                    var hard = k as Uc_HardDecorate;
                    if (hard.checkStatus.IsChecked == true)
                    {
                        GetDownListdown(hard);
                        str += "Name=" + hard.ModelProduct.Product.pname;
                        str += "&PlaceType=" + hard.ModelProduct.PlantTypeName;
                        str += "&PartsID=" + hard.ModelProduct.Product.id.ToString();
                        str += "&SubType=" + hard.ModelProduct.Flag.ToString();
                        str += "&PartsNumber=" + hard.ModelProduct.Product.pno;
                        str += "&Zpos=" + hard.ModelProduct.Zpos;
                        str += "&Ypos=" + hard.ModelProduct.Ypos;
                        str += "&Xpos=" + hard.ModelProduct.Xpos;
                        str += "&Zrot=" + hard.ModelProduct.Zrot;
                        str += "&Yrot=" + hard.ModelProduct.Yrot;
                        str += "&Xrot=" + hard.ModelProduct.Xrot;
                        str += "&ComposeType=" + hard.ModelProduct.ComposeType;
                        str += "&GoodsType=" + hard.ModelProduct.GoodsType;
                        str += "&RoomType=" + hard.ModelProduct.RoomType;

                        str += "&Info=" + hard.GetInfoString(hard.ModelProduct.Flag) + "!";
                    }
                }
            }

            DownLoadFiles(str, (int)CommdException.LoadOneClickPartsScenese);
        }

        /// <summary>
        /// Takes the saved-product panel out of check mode.
        /// </summary>
        private void Button_Click_16(object sender, RoutedEventArgs e)
        {
            ChangedSetPlanList(false, false, panelShouCangSYH);
        }

        private void radioFangan_MouseEnter(object sender, MouseEventArgs e)
        {
            popfangan.Visibility = System.Windows.Visibility.Visible;
        }

        private void popfangan_MouseLeave(object sender, MouseEventArgs e)
        {
            popfangan.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Same caption-driven check-all toggle as btnCollectAllSelect_Click, on panelShouCangSYH.
        /// </summary>
        private void Button_Click_17(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            if (btn.Content.ToString() == "批量选择")
            {
                btn.Content = "取消选择";
                ChangedSetPlanList(true, true, panelShouCangSYH);
            }
            else if (btn.Content.ToString() == "取消选择")
            {
                btn.Content = "批量选择";
                ChangedSetPlanList(true, false, panelShouCangSYH);
            }
        }

        /// <summary>
        /// Deletes the plan held in panelShouCangSYH.Tag after confirmation. The service message is
        /// shown whatever the outcome. The panel is cleared and the plan buttons hidden only when
        /// Result is the string "true".
        /// </summary>
        private void Button_Click_18(object sender, RoutedEventArgs e)
        {
            var tag = panelShouCangSYH.Tag as PlanInfo;
            CXMessageBox box = new CXMessageBox(BoxType.Ask, "确认删除方案 " + tag.Name + " 吗？");
            box.ShowDialog();
            if (box.DialogResult != true)
            {
                return;
            }
            string id;
            ResultInfo Result;
            id = tag.Id.ToString();
            Result = DecorationServices.DeletePlan(AppSettingUser.SerialCode, id);
            if (Result != null)
            {
                CXMessageBox box1 = new CXMessageBox(BoxType.Error, Result.Msg);
                box1.ShowDialog();
            }

            if (Result != null && Result.Result == "true")
            {
                panelShouCangSYH.Children.Clear();
                panelBtnProgramOpera.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void Button_Click_19(object sender, RoutedEventArgs e)
        {
            // The plan to edit is read from the panel's Tag, the same PlanInfo that
            // Button_Click_18 and Button_Click_20 use.
            var tag = panelShouCangSYH.Tag as PlanInfo;
            var id = tag.Id.ToString();
            modify modif = new modify(tag);
            modif.ShowDialog();
        }

        /// <summary>
        /// Removes the checked items from the current plan by PlanProId, then reloads the plan.
        /// </summary>
        private void Button_Click_20(object sender, RoutedEventArgs e)
        {
            CXMessageBox box = new CXMessageBox(BoxType.Ask, "确认删除选中饰品吗？");
            box.ShowDialog();
            if (box.DialogResult != true)
            {
                return;
            }
            string ProIds;
            ResultInfo Result;
            ProIds = "";
            foreach (var k in panelShouCangSYH.Children)
            {
                if (k is Uc_HardDecorate)
                {
                    var hard = k as Uc_HardDecorate;
                    if (hard.checkStatus.IsChecked != null && (bool)hard.checkStatus.IsChecked == true)
                    {
                        ProIds += hard.ModelProduct.PlanProId + ",";
                    }
                }
            }
            if (ProIds == "")
            {
                CXMessageBox box1 = new CXMessageBox(BoxType.Info, "未获取到选中饰品");
                box1.ShowDialog();
                return;
            }
            // The trailing comma is trimmed. For example, ids 5 and 9 give "5,9," and then "5,9".
            ProIds = ProIds.Substring(0, ProIds.Length - 1);
            Result = DecorationServices.DeletePlanList(AppSettingUser.SerialCode, ProIds);
            if (Result != null)
            {
                CXMessageBox box1 = new CXMessageBox(BoxType.Info, Result.Msg);
                box1.ShowDialog();
            }
            if (Result != null && Result.Result == "true")
            {
                var tag = panelShouCangSYH.Tag as PlanInfo;
                panelShouCangSYH.Children.Clear();
                panelShouCangSYH.Tag = tag;

                // The plan is reloaded from the service, not patched locally.
                ModelProductList list = DecorationServices.GetPlanList(AppSettingUser.SerialCode, tag.Id);

                // InitModelProductList rebuilds the sections and ends by checking every tile, so
                // all remaining items come back checked.
                InitModelProductList(list, panelShouCangSYH);
            }
        }
    }
}
