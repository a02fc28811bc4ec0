/*
 * Runs the right-hand menu's shared-plan list and the user's uploaded ornament and picture-sticker
 * lists, moving data from DecorationServices and UploadModelServices into WPF panels built in
 * code. InitSharePlan loads one page of shared plans, starts a background thread per plan to cache
 * its preview image under temp\scenepic, and adds a RadioButton per plan; checking one loads that
 * plan's products into panelShouCangSYHShare, and hovering shows the cached preview. loadMyUpload
 * and loadMyUploadPic fill the same panelShouCangSYH with Uc_HardDecorate controls, filtered by
 * the selected category tree node and the comUploadStatus combo. Delete, share, paging and scroll
 * handlers act on the checked controls in that panel and then reload it. Page state lives in
 * PageIndexSharePlan/PageCountSharePlan, UploadPageIndex and UploadPagePicIndex, which callers
 * adjust before reloading.
 */
using JallaNex;
using JallaNex.Helper;
using BririVik;
using BRIRIVIK.Helper;
using LorroTor;
using LorriVo;
using LorriVo.OnlineDecor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace quarovia
{
    /// <summary>
    /// Win_RightMenu.xaml 的交互逻辑
    /// </summary>
    public partial class Win_RightMenu : Window
    {
        /// <summary>
        /// 分享方案点击取消分享
        /// ShareStatus==6,提示取消分享
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_27(object sender, RoutedEventArgs e)
        {
            // The plan comes from the panel's Tag, set elsewhere. Only the exact string "false"
            // counts as not shared; any other value, including null or "False", takes the
            // cancel-sharing wording.
            PlanInfo RoomShoucang = panelShouCangSYH.Tag as PlanInfo;
            string msgInfo = "";
            if (RoomShoucang.ShareStatus == "false")
            {
                msgInfo = "确认分享方案 " + RoomShoucang.Name + " 吗？";
            }
            else
            {
                msgInfo = "确认取消分享方案 " + RoomShoucang.Name + " 吗？";
            }
            Popup.CXMessageBox msgb = new Popup.CXMessageBox(Popup.BoxType.Ask, msgInfo);
            msgb.ShowDialog();
            // Stops only when the confirm box returns false; otherwise the share toggle request is
            // sent.
            if (msgb.DialogResult == false)
            {
                return;
            }
            string planId = RoomShoucang.Id.ToString();
            // The current ShareStatus string is sent unchanged with the plan id and serial code,
            // and the local PlanInfo is not updated here. A null result shows nothing.
            ResultInfo result = DecorationServices.SharePlan(RoomShoucang.ShareStatus, planId, AppSettingUser.SerialCode);
            if (result != null)
            {
                Popup.CXMessageBox msg = new Popup.CXMessageBox(Popup.BoxType.Info, result.Msg);
                msg.ShowDialog();
            }
        }
        /// <summary>
        /// Empty handler; checking the button has no effect in this file.
        /// </summary>
        private void btnZhiNeng_Checked(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// 加载动态设置我的分享
        /// </summary>
        public void InitSharePlan()
        {
            // Clearing first makes each call replace the shown page rather than append to it.
            panelShareList.Children.Clear();
            // Requests page PageIndexSharePlan. On a null reply the panel stays empty and both
            // page counters keep their old values.
            PlanShareList list = DecorationServices.GetSharePlan(PageIndexSharePlan, 1);
            if (list == null)
            {
                return;
            }
            // The server's page index and count overwrite the local ones, so the previous/next
            // buttons clamp against what the server returned.
            PageCountSharePlan = list.PageCount;
            PageIndexSharePlan = list.PageIndex;
            // Both cache folders must exist before the download threads write into them.
            if (!Directory.Exists(WebSetting.exePath + "\\temp\\scenepic"))
            {
                Directory.CreateDirectory(WebSetting.exePath + "\\temp\\scenepic");
            }
            if (!Directory.Exists(WebSetting.exePath + "\\temp\\scenepic\\bigpic"))
            {
                Directory.CreateDirectory(WebSetting.exePath + "\\temp\\scenepic\\bigpic");
            }
            if (list != null && list.DataList != null)
            {
                // Counts the buttons added so far, so that only the first plan on the page is
                // checked automatically.
                int i = 0;
                foreach (var item in list.DataList)
                {
                    // Only plans with an ImgPath get a download thread. Plans without one still
                    // get a button, but its DataContext is null, so hovering shows nothing.
                    if (item.ImgPath != null)
                    {
                        // Each plan gets its own thread, so images arrive in any order while the
                        // UI keeps building the list.
                        System.Threading.Thread thr = new System.Threading.Thread(
                        new System.Threading.ThreadStart(() =>
                        {
                            // Any download or thumbnail failure is swallowed. The button still
                            // appears, and hovering falls back to the downloading placeholder.
                            try
                            {
                                // Both cache paths use only the file name of ImgPath, so two plans
                                // whose images share a file name share one cached file.
                                string saveimgpath = WebSetting.exePath + "\\temp\\scenepic\\" + Path.GetFileName(item.ImgPath);
                                string bigimg = WebSetting.exePath + "\\temp\\scenepic\\bigpic\\" + Path.GetFileName(item.ImgPath);
                                #region 存飒图片到工作台
                                string imgurl = WebSetting.UrlPartsBaseDownLoad + item.ImgPath;
                                // The full-size image is fetched only while the thumbnail is not
                                // yet cached, so a cached thumbnail avoids a network call.
                                if (!System.IO.File.Exists(saveimgpath))
                                {
                                    WebHelper.DownloadFile(bigimg, imgurl);
                                }
                                #endregion
                                #region 存缩小图片
                                // The thumbnail is built from the downloaded full-size file into
                                // the path MainImage_MouseEnter looks up.
                                if (!File.Exists(saveimgpath))
                                {
                                    MakeThumbnail(bigimg, saveimgpath, 333, 250, "Cut");
                                }
                                #endregion
                            }
                            catch { }

                        }));
                        // The apartment state has to be set before Start; .NET rejects changing it
                        // once the thread is running.
                        thr.SetApartmentState(System.Threading.ApartmentState.STA);
                        // Background threads don't keep the process alive, so pending downloads
                        // are abandoned when the app exits.
                        thr.IsBackground = true;
                        thr.Start();
                    }
                    // DataContext carries ImgPath for the hover preview lookup, and Tag carries
                    // the PlanInfo that RadioButton_Checked reads.
                    var btnLeft = new RadioButton() { Content = item.Name, DataContext = item.ImgPath };
                    btnLeft.MouseEnter += MainImage_MouseEnter;
                    btnLeft.MouseLeave += MainImage_MouseLeave;
                    btnLeft.Width = 160;
                    btnLeft.Tag = item;
                    btnLeft.Padding = new Thickness(5, 0, 0, 0);
                    btnLeft.Height = 30;
                    btnLeft.HorizontalAlignment = HorizontalAlignment.Left;
                    btnLeft.Style = FindResource("RanderLiButtonLebT") as System.Windows.Style;
                    // Subscribed before IsChecked is set below, so auto-checking the first plan
                    // runs RadioButton_Checked and loads its products.
                    btnLeft.Checked += RadioButton_Checked;
                    btnLeft.ToolTip = item.Name;
                    // Adds a one-pixel bottom line after each button as a visual separator.
                    var border = new Border()
                    {
                        BorderThickness = new Thickness(0, 0, 0, 1),
                        BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#444851"))
                    };
                    panelShareList.Children.Add(btnLeft);
                    panelShareList.Children.Add(border);
                    #region 直接显示方案
                    // Only the first plan is auto-checked; on a page with no plans nothing is
                    // selected and the product panel keeps its old content.
                    if (i == 0)
                    {
                        btnLeft.IsChecked = true;
                    }
                    i++;
                    #endregion
                }
            }
        }
        /// <summary>
        /// 将BitmapImage类转换成Bitmap类  (通过数据流Stream)
        /// </summary>
        /// <param name="bitmapImage"></param>
        /// <returns></returns>
        public static System.Drawing.Bitmap BitmapImageToBitmap(BitmapImage bitmapImage)
        {
            // Converts by encoding the WPF image to BMP in memory and decoding it with
            // System.Drawing.
            using (MemoryStream outStream = new MemoryStream())
            {

                BitmapEncoder enc = new System.Windows.Media.Imaging.BmpBitmapEncoder();

                enc.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapImage));

                enc.Save(outStream);

                // A GDI+ Bitmap created from a stream needs that stream to stay open for its
                // lifetime.
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(outStream);

                // Copying into a new Bitmap detaches the result from the MemoryStream, which the
                // using block disposes on return.
                return new System.Drawing.Bitmap(bitmap);

            }
        }
        #region 加载我的分享图片
        /// <summary>
        /// 加载我的分享图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainImage_MouseEnter(object sender, MouseEventArgs e)
        {
            var radioButton = sender as RadioButton;
            var window = Window.GetWindow(radioButton);
            var left = radioButton.TransformToAncestor(window).Transform(new Point(0, 0));
            // Buttons for plans without ImgPath have a null DataContext and show no preview.
            if (radioButton.DataContext == null)
            {
                return;
            }
            // Uses the same thumbnail path InitSharePlan writes, built from the file name of
            // ImgPath.
            string filePath = WebSetting.exePath + "\\temp\\scenepic\\" + Path.GetFileName(radioButton.DataContext.ToString());
            if (File.Exists(filePath))
            {
                Hard_OnShowBigImage(true, filePath);
            }
            else
            {
                // The placeholder is shown while the thumbnail hasn't been written yet, or if its
                // download failed.
                Hard_OnShowBigImage(true, WebSetting.exePath + "\\Image\\downloading.png");
            }

        }
        private void MainImage_MouseLeave(object sender, MouseEventArgs e)
        {
            // Hides the preview; the empty path accompanies the false flag.
            Hard_OnShowBigImage(false, "");
        }
        #endregion
        /// <summary>
        /// 分享方案点击RadioButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // The Tag was set to the PlanInfo when InitSharePlan built the button.
            PlanInfo ShouCang = (sender as RadioButton).Tag as PlanInfo;
            textFANameShare.Text = ShouCang.Name;
            panelShouCangSYHShare.Children.Clear();
            // Scrolls to the top so the new plan's product list starts at its first item.
            scrollViewerPanelSYHShare.ScrollToVerticalOffset(0);
            // Stores the selected plan on the panel for handlers that act on it later.
            panelShouCangSYHShare.Tag = ShouCang;
            ModelProductList list = DecorationServices.GetSharePlanList(ShouCang.Id);
            // Renders the plan's products into the share panel; Button_Click_13 later reads the
            // checked ones from there.
            InitModelProductList(list, panelShouCangSYHShare);
        }
        /// <summary>
        /// 下载分享方案材料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_13(object sender, RoutedEventArgs e)
        {
            // downClasses starts empty on each click, so only items checked now are collected by
            // GetDownListdown.
            downClasses = new List<DownClassShoucang>();
            // Builds one record per checked product as key=value pairs joined by "&" and ended by
            // "!". For example, two checked items give "Name=A&...&Info=x!Name=B&...&Info=y!".
            string parameter = "";
            foreach (var item in panelShouCangSYHShare.Children)
            {
                if (item is quarovia.UC_Control.Uc_HardDecorate)
                {
                    quarovia.UC_Control.Uc_HardDecorate uchard = item as quarovia.UC_Control.Uc_HardDecorate;
                    if (uchard.checkStatus.IsChecked == true)
                    {
                        GetDownListdown(uchard);
                        // The first key of each record has no leading "&", because the "!" of the
                        // previous record separates them.
                        parameter = parameter + "Name=" + uchard.ModelProduct.Product.pname;
                        parameter = parameter + "&PlaceType=" + uchard.ModelProduct.PlantTypeName;
                        parameter = parameter + "&PartsID=" + uchard.ModelProduct.Product.id.ToString();
                        parameter = parameter + "&SubType=" + uchard.ModelProduct.Flag.ToString();
                        parameter = parameter + "&PartsNumber=" + uchard.ModelProduct.Product.pno;
                        parameter = parameter + "&Zpos=" + uchard.ModelProduct.Zpos;
                        parameter = parameter + "&Ypos=" + uchard.ModelProduct.Ypos;
                        parameter = parameter + "&Xpos=" + uchard.ModelProduct.Xpos;
                        parameter = parameter + "&Zrot=" + uchard.ModelProduct.Zrot;
                        parameter = parameter + "&Yrot=" + uchard.ModelProduct.Yrot;
                        parameter = parameter + "&Xrot=" + uchard.ModelProduct.Xrot;
                        parameter = parameter + "&ComposeType=" + uchard.ModelProduct.ComposeType;
                        parameter = parameter + "&GoodsType=" + uchard.ModelProduct.GoodsType;
                        // The Info field comes from the control, chosen by the product's Flag.
                        parameter = parameter + "&Info=" + uchard.GetInfoString(uchard.ModelProduct.Flag) + "!";
                    }
                }
            }
            // Called even when nothing is checked, in which case the parameter string is empty.
            DownLoadFiles(parameter, 5337);
        }
        /// <summary>
        /// 我的分享确认选择立体化方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_21(object sender, RoutedEventArgs e)
        {
            ChangedSetPlanList(false, false, panelShouCangSYHShare);
        }
        /// <summary>
        /// "立体化我的分享方案"批量选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShoucangSelectShare_Click(object sender, RoutedEventArgs e)
        {
            // The button's text holds the selection state. Clicking switches between the two
            // labels and passes true or false as the second flag; any other text does nothing.
            Button but = sender as Button;
            if (but.Content.ToString() == "批量选择")
            {
                but.Content = "取消选择";
                ChangedSetPlanList(true, true, panelShouCangSYHShare);
            }
            else if (but.Content.ToString() == "取消选择")
            {
                but.Content = "批量选择";
                ChangedSetPlanList(true, false, panelShouCangSYHShare);
            }
        }
        /// <summary>
        /// 立体化方案上一页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_22(object sender, RoutedEventArgs e)
        {
            // Page 1 is the lower bound; below it the click is ignored.
            if (PageIndexSharePlan <= 1)
                return;
            PageIndexSharePlan--;
            InitSharePlan();
        }
        /// <summary>
        /// 立体化方案下一页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_23(object sender, RoutedEventArgs e)
        {
            // The upper bound is the page count the server returned. With count 3 and index 3 the
            // click is ignored; otherwise the index moves to the next page.
            if (PageIndexSharePlan == PageCountSharePlan)
                return;
            PageIndexSharePlan++;
            InitSharePlan();
        }
        #region 饰品 图贴
        /// <summary>
        /// 上传透明饰品按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Click_2(object sender, RoutedEventArgs e)
        {
            // The ZENRORO client uses its own upload dialog and refreshes the list however that
            // dialog closes. Other clients refresh only when their dialog returns true.
            mainWindow.N_SetTitle("上传饰品");
            if (AppSettingUser.ClientName == "ZENRORO")
            {
                quarovia.MainMenuInfo.UploadModelZenroro win = new quarovia.MainMenuInfo.UploadModelZenroro();
                win.Owner = mainWindow;
                win.ShowDialog();
                // Setting IsChecked doesn't raise Click in WPF, so the click handler is called
                // directly to switch to and reload the uploads view.
                radioMuUpload.IsChecked = true;
                radioShouSP_Click(radioMuUpload, null);
            }
            else
            {
                quarovia.ChildForm.UploadModel win = new quarovia.ChildForm.UploadModel();
                win.Owner = mainWindow;
                win.ShowDialog();
                if (win.DialogResult == true)
                {
                    radioMuUpload.IsChecked = true;
                    radioShouSP_Click(radioMuUpload, null);
                }
            }
        }
        /// <summary>
        /// 上传图帖按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Click_Pic(object sender, RoutedEventArgs e)
        {
            quarovia.MainMenuInfo.UploadModelPic.UpdatePicList win = new quarovia.MainMenuInfo.UploadModelPic.UpdatePicList();
            win.Owner = mainWindow;
            win.ShowDialog();
            // The picture-sticker list is selected and refreshed only when the upload dialog
            // reports success.
            if (win.DialogResult == true)
            {
                radioMuUploadPic.IsChecked = true;
                radioShouSP_Click(radioMuUploadPic, null);
            }
        }
        /// <summary>
        /// 移开预览框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popshipin_MouseLeave(object sender, MouseEventArgs e)
        {
            // Hides the preview box once the pointer leaves it.
            popshipin.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 加载已经上传饰品产品
        /// </summary>
        public void loadMyUpload(bool clear)
        {
            // An empty type string is sent when no category is selected in the ornament tree.
            string partstype = "";
            tbl_producttype selType = TreePartsBasePartsType1.SelectedItem as tbl_producttype;
            if (selType != null)
            {
                partstype = selType.Id.ToString();
            }
            // With clear set, the panel is emptied and paging restarts at 1. Without it, the page
            // UploadPageIndex (already advanced by the caller) is appended to what is shown.
            if (clear)
            {
                //重置堆
                panelShouCangSYH.Children.Clear();
                UploadPageIndex = 1;
            }
            // The final argument 0 selects the ornament list; loadMyUploadPic passes 1.
            ModelProductList modelList = UploadModelServices.GetDataList(UploadPageIndex, AppSettingUser.SerialCode, partstype, 0);
            if (modelList == null)
            {
                return;
            }
            // The page index the server returns replaces the local one.
            UploadPageIndex = modelList.PageIndex;
            // Shows the server's total count, not the number left after the status filter below.
            textUploadCount.Text = modelList.TotalCount.ToString();
            //过滤一下加载的方案
            List<ModelProducts> FilterList = new List<ModelProducts>();
            // Status combo index 0 keeps products with status true, 1 keeps those with status
            // false, and any other index keeps all of them. The filter applies only to the fetched
            // page, so a page can show fewer items than it held.
            if (comUploadStatus.SelectedIndex == 0)
            {
                FilterList = modelList.DataList.Where(m => m.Product.status).ToList();
            }
            else if (comUploadStatus.SelectedIndex == 1)
            {
                FilterList = modelList.DataList.Where(m => m.Product.status == false).ToList();
            }
            else
            {
                FilterList = modelList.DataList;
            }
            if (modelList == null)
            {
                return;
            }
            foreach (var model in FilterList)
            {
                // U_Flag is set from Flag before the control is built. loadMyUploadPic copies the
                // opposite way.
                model.U_Flag = model.Flag;
                quarovia.UC_Control.Uc_HardDecorate hdecorate = new quarovia.UC_Control.Uc_HardDecorate(model, mainWindow);
                hdecorate.OnSetTitle += Hard_OnSetTitle;
                // In this list the collect checkbox is hidden and the selection checkbox and share
                // button are shown. The selection checkbox is what delete, share and download
                // read.
                hdecorate.checkCollect.Visibility = System.Windows.Visibility.Collapsed;
                hdecorate.checkStatus.Visibility = System.Windows.Visibility.Visible;
                hdecorate.btnShare.Visibility = Visibility.Visible;
                model.PMTypeName = model.U_PMTypeName;
                // The replace button is shown only while IsReplacePartsBase is set.
                if (IsReplacePartsBase)
                {
                    hdecorate.btnReplaceOne.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    hdecorate.btnReplaceOne.Visibility = Visibility.Collapsed;
                }
                hdecorate.modelInfo.IsUpload = true;
                panelShouCangSYH.Children.Add(hdecorate);
                //添加到缓存下载队列
                Cache_FileModel cachefile = new Cache_FileModel();
                cachefile.Pno = model.Product.pno;
                cachefile.Md5 = model.Product.md5;
                cachefile.PackAge_Url = WebSetting.UrlPartsBaseDownLoad + model.Product.package;
                cachefile.ImgPath_Url = WebSetting.UrlPartsBaseDownLoad + model.Product.imgpath;
                // String.Replace swaps every "/jpg/" segment of the image URL for "/xjpg/".
                cachefile.ImgPath_Url = cachefile.ImgPath_Url.Replace("/jpg/", "/xjpg/");
                SmartDownFile.AddDTToDB(cachefile);
            }
        }
        /// <summary>
        /// 加载已经上传图帖产品
        /// </summary>
        public void loadMyUploadPic(bool clear)
        {
            string partstype = "";
            tbl_producttype selType = TreePartsBasePartsTypePic.SelectedItem as tbl_producttype;
            if (selType != null)
            {
                partstype = selType.Id.ToString();
            }
            if (clear)
            {
                //重置堆
                panelShouCangSYH.Children.Clear();
                UploadPagePicIndex = 1;
            }
            ModelProductList modelList = UploadModelServices.GetDataList(UploadPagePicIndex, AppSettingUser.SerialCode, partstype, 1);
            if (modelList == null)
            {
                return;
            }
            UploadPagePicIndex = modelList.PageIndex;
            textUploadCountPic.Text = modelList.TotalCount.ToString();
            //过滤一下加载的方案
            List<ModelProducts> FilterList = new List<ModelProducts>();
            if (comUploadStatus.SelectedIndex == 0)
            {
                FilterList = modelList.DataList.Where(m => m.Product.status).ToList();
            }
            else if (comUploadStatus.SelectedIndex == 1)
            {
                FilterList = modelList.DataList.Where(m => m.Product.status == false).ToList();
            }
            else
            {
                FilterList = modelList.DataList;
            }
            if (modelList == null)
            {
                return;
            }
            foreach (var item in FilterList)
            {
                // Working fields are restored from their U_ copies before the control is built, so
                // the control sees the uploaded values.
                item.Flag = item.U_Flag;
                item.fsxs = item.U_fsxs;
                item.atd = item.U_atd;
                item.phd = item.U_phd;
                quarovia.UC_Control.Uc_HardDecorate hdecorate = new quarovia.UC_Control.Uc_HardDecorate(item, mainWindow);
                hdecorate.OnSetTitle += Hard_OnSetTitle;
                hdecorate.checkCollect.Visibility = System.Windows.Visibility.Collapsed;
                hdecorate.checkStatus.Visibility = System.Windows.Visibility.Visible;
                hdecorate.btnShare.Visibility = Visibility.Visible;
                item.PMTypeName = item.U_PMTypeName;
                if (IsReplacePartsBase)
                {
                    hdecorate.btnReplaceOne.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    hdecorate.btnReplaceOne.Visibility = Visibility.Collapsed;
                }
                hdecorate.modelInfo.IsUpload = true;
                panelShouCangSYH.Children.Add(hdecorate);
            }
        }
        private void popType_LostFocus(object sender, RoutedEventArgs e)
        {
            // Both category popups close together, whichever one lost focus.
            popType.IsOpen = false;
            popTypePic.IsOpen = false;
        }
        private void textUploadTypeName_GotFocus(object sender, RoutedEventArgs e)
        {
            // Fetches the user's part types on each focus. The picture tree gets nodes with flag 2
            // and the ornament tree gets nodes with flag 0.
            ViewModelTblType tblType = new ViewModelTblType(UploadModelServices.GetUserPartsType());
            TextBox textBox = sender as TextBox;
            // One handler serves both text boxes, which are told apart by name. A box with any
            // other name only triggers the fetch.
            if (textBox.Name == "textUploadTypeNamePic")
            {
                popTypePic.IsOpen = true;
                TreePartsBasePartsTypePic.Visibility = Visibility.Visible;
                TreePartsBasePartsTypePic.DataContext = tblType.TreeNodes.Where(m => m.flag == 2);
            }
            else if (textBox.Name == "textUploadTypeName")
            {
                popType.IsOpen = true;
                TreePartsBasePartsType1.DataContext = tblType.TreeNodes.Where(m => m.flag == 0);
            }

        }

        private void Button_Click_24(object sender, RoutedEventArgs e)
        {
            // Closes both category popups.
            popType.IsOpen = false;
            popTypePic.IsOpen = false;
        }
        /// <summary>
        /// 单个删除我的上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void opt_DelModel(object sender, RoutedEventArgs e)
        {
            // Type 1 makes DeleteTieTuOrModel reload the ornament list afterwards.
            DeleteTieTuOrModel(1);
        }
        /// <summary>
        /// 单个删除我的图贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void opt_DelTieTu(object sender, RoutedEventArgs e)
        {
            // Type 2 makes DeleteTieTuOrModel reload the picture-sticker list afterwards.
            DeleteTieTuOrModel(2);
        }
        /// <summary>
        /// 分享贴图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void opt_SharTieTu(object sender, RoutedEventArgs e)
        {
            //选中的贴图集，以便分享后进行取消选中
            List<quarovia.UC_Control.Uc_HardDecorate> Uc_HardDecorate_s = new List<quarovia.UC_Control.Uc_HardDecorate>();
            // Collects the checked controls first, so they can be unchecked after sharing.
            foreach (var item in panelShouCangSYH.Children)
            {
                if (item is quarovia.UC_Control.Uc_HardDecorate)
                {
                    quarovia.UC_Control.Uc_HardDecorate uchard = item as quarovia.UC_Control.Uc_HardDecorate;
                    if (uchard.checkStatus.IsChecked == true)
                    {
                        Uc_HardDecorate_s.Add(uchard);
                    }
                }
            }
            if (Uc_HardDecorate_s.Count <= 0)
            {
                quarovia.MainMenuInfo.StyleHelper.ShowMessageBox_Error("请选择你要分享的贴图");
                return;
            }
            // The user picks the target type in this dialog, and its Id goes to every share call.
            // An explicit false result cancels without sharing.
            quarovia.UC_Control.Operation3D.ShareProSelectType win_2DRender = new quarovia.UC_Control.Operation3D.ShareProSelectType();
            win_2DRender.ShowDialog();
            if (win_2DRender.DialogResult == false)
            {
                return;
            }
            string productTypeId = win_2DRender.Id;
            int Count = 0;
            // Every selected item is unchecked whether or not its share succeeded. Only successes
            // are counted, so the final message reports successes out of the selection.
            foreach (var item in Uc_HardDecorate_s)
            {
                bool result = item.SharProduct(productTypeId);
                item.checkStatus.IsChecked = false;
                if (result == true)
                {
                    Count++;
                }
            }
            quarovia.MainMenuInfo.StyleHelper.ShowMessageBox_Info("成功分享" + Count.ToString() + "个");
        }
        /// <summary>
        /// 删除饰品或图贴
        /// </summary>
        public void DeleteTieTuOrModel(int deleteType)
        {
            // Builds a comma-separated id list with a trailing comma. For example, ids 12 and 15
            // give "12,15,".
            string ids = "";
            foreach (var item in panelShouCangSYH.Children)
            {
                if (item is quarovia.UC_Control.Uc_HardDecorate)
                {
                    quarovia.UC_Control.Uc_HardDecorate uchard = item as quarovia.UC_Control.Uc_HardDecorate;
                    if (uchard.checkStatus.IsChecked == true)
                    {
                        ids += uchard.ModelProduct.Product.id.ToString() + ",";
                    }
                }
            }
            // An empty string means no item was checked.
            if (ids == "")
            {
                Popup.CXMessageBox msgb = new Popup.CXMessageBox(Popup.BoxType.Info, "请先选中产品");
                msgb.ShowDialog();
                return;
            }
            Popup.CXMessageBox msgb_ = new Popup.CXMessageBox(Popup.BoxType.Ask, "即将删除，是否继续？");
            msgb_.ShowDialog();
            // Any result other than true, including closing the box, cancels the delete.
            if (msgb_.DialogResult != true)
            {
                return;
            }
            // Drops the trailing comma, so "12,15," becomes "12,15". This is safe only because an
            // empty list returned earlier.
            ids = ids.Substring(0, ids.Length - 1);
            var result = UploadModelServices.Delete(AppSettingUser.SerialCode, ids);
            if (result.Result)
            {
                Popup.CXMessageBox msg = new Popup.CXMessageBox(Popup.BoxType.Info, "删除成功");
                msg.ShowDialog();
                // Type 1 reloads ornaments and type 2 reloads picture stickers from page 1. Any
                // other value deletes without reloading.
                if (deleteType == 1)
                {
                    loadMyUpload(true);
                }
                else if (deleteType == 2)
                {
                    loadMyUploadPic(true);
                }
            }
            else
            {
                Popup.CXMessageBox msg = new Popup.CXMessageBox(Popup.BoxType.Info, "删除失败");
                msg.ShowDialog();
            }
        }
        /// <summary>
        /// 选择饰品分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreePartsBasePartsType1_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // One handler serves both category trees, which are told apart by name.
            TreeView treeView = sender as TreeView;
            tbl_producttype type = treeView.SelectedItem as tbl_producttype;
            if (treeView.Name == "TreePartsBasePartsTypePic")
            {
                // Clearing the selection empties the text box without reloading the list.
                if (type == null)
                {
                    textUploadTypeNamePic.Text = "";
                    return;
                }
                textUploadTypeNamePic.Text = type.Name;
                // Reloads from page 1; loadMyUploadPic reads the category from this same tree.
                loadMyUploadPic(true);
            }
            else if (treeView.Name == "TreePartsBasePartsType1")
            {
                if (type == null)
                {
                    textUploadTypeName.Text = "";
                    return;
                }
                textUploadTypeName.Text = type.Name;
                loadMyUpload(true);
            }
        }
        /// <summary>
        /// 选择饰品分类 zenroro
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreePartsBasePartsTypeZenroro_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeView treeView = sender as TreeView;
            // This tree's items are PartsType, and their tname fills the same text box as the
            // ornament tree.
            LorriVo.PartsType type = treeView.SelectedItem as LorriVo.PartsType;
            if (type == null)
            {
                textUploadTypeName.Text = "";
                return;
            }
            textUploadTypeName.Text = type.tname;
            // loadMyUpload takes its category from TreePartsBasePartsType1's selection, which this
            // handler doesn't change.
            loadMyUpload(true);
        }
        /// <summary>
        /// 选择状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comUploadStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reloads whichever list is active, from page 1, when the status filter changes.
            if (radioMuUploadPic.IsChecked == true)
            {
                loadMyUploadPic(true);
            }
            else
            {
                loadMyUpload(true);
            }
        }
        /// <summary>
        /// 刷新分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_26(object sender, RoutedEventArgs e)
        {
            // Setting DataContext to null and back forces the tree to rebind and redraw its nodes.
            // The list is then reloaded from page 1.
            var tempsource = TreePartsBasePartsType1.DataContext;
            TreePartsBasePartsType1.DataContext = null;
            TreePartsBasePartsType1.DataContext = tempsource;
            loadMyUpload(true);
        }
        /// <summary>
        /// 刷新分类 图帖
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_26pic(object sender, RoutedEventArgs e)
        {
            var tempsource = TreePartsBasePartsTypePic.DataContext;
            TreePartsBasePartsTypePic.DataContext = null;
            TreePartsBasePartsTypePic.DataContext = tempsource;
            loadMyUploadPic(true);
        }
        #endregion

        /// <summary>
        /// 上传饰品滚动条 自动加载分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void asdasdasdasd(object sender, ScrollChangedEventArgs e)
        {
            // Infinite scroll for the ornament list, active only while the ornament uploads view
            // is selected.
            if (radioMuUpload.IsChecked == true)
            {
                // OriginalSource is the ScrollViewer that actually scrolled; other sources are
                // ignored.
                var scrollviewer = e.OriginalSource as ScrollViewer;
                if (scrollviewer == null)
                {
                    return;
                }
                // dif is the distance left to the bottom. For example, extent 1000, offset 600 and
                // viewport 400 give 0, so the next page is appended.
                double dif = scrollviewer.ExtentHeight - scrollviewer.VerticalOffset - scrollviewer.ViewportHeight;
                // Requiring an offset above 0 stops a list that fits without scrolling from
                // loading pages on its own.
                if (scrollviewer.VerticalOffset > 0 && dif == 0)
                {
                    UploadPageIndex++;
                    Action action = new Action(() => { loadMyUpload(false); });
                    // The action runs synchronously on the UI thread, the same as calling
                    // loadMyUpload(false) directly.
                    action.Invoke();
                }
            }
        }

        private void ScrollViewer_ScrollChanged_1(object sender, ScrollChangedEventArgs e)
        {
        }
        private void btnUploadNext_Click(object sender, RoutedEventArgs e)
        {
            // Advances the page index of whichever upload list is active, then appends that page.
            Action action = new Action(() =>
            {
                if (radioMuUploadPic.IsChecked == true)
                {
                    UploadPagePicIndex++;
                    loadMyUploadPic(false);
                }
                else
                {
                    UploadPageIndex++;
                    loadMyUpload(false);
                }
            });
            action.Invoke();
        }

        private void btnReplace1_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// 产品库无限滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollViewer_ScrollChanged_2(object sender, ScrollChangedEventArgs e)
        {
            // Infinite scroll for the product library. Pages load once the view is within 30
            // pixels of the bottom.
            var scrollviewer = e.OriginalSource as ScrollViewer;
            if (scrollviewer == null)
            {
                return;
            }
            // For example, extent 1000, offset 580 and viewport 400 leave 20, which is under 30,
            // so the next page loads.
            double dif = scrollviewer.ExtentHeight - scrollviewer.VerticalOffset - scrollviewer.ViewportHeight;
            if (scrollviewer.VerticalOffset > 0)
            {
                if (dif == 0 || dif < 30)
                {
                    // ProductLibrary 1 pages through the online library with
                    // PageIndexProductInter. Any other value uses Load_Local_ProductPage, which
                    // keeps its own paging.
                    if (AppSettingUser.ProductLibrary == 1)
                    {
                        PageIndexProductInter++;
                        LoadInterProduct(PageIndexProductInter, false);
                    }
                    else
                    {
                        Load_Local_ProductPage();
                    }
                }
            }
        }
        private void panelShouCang_MouseLeave(object sender, MouseEventArgs e)
        {
            // A popup stays open while the pointer is over it, so leaving the panel onto a popup
            // doesn't close it.
            if (popType.IsMouseOver == false)
            {
                popType.IsOpen = false;
            }
            if (popTypePic.IsMouseOver == false)
            {
                popTypePic.IsOpen = false;
            }
            // Focus is then moved to the picture-stickers radio button.
            radioMuUploadPic.Focus();
        }
        /// <summary>
        /// 快捷栏该为资源管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelDingZhiD_MouseLeave_1(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 快捷栏鼠标离开处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelDingZhiD_MouseLeave(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// 快捷操作栏未使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelDingZhiD_MouseEnter_1(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 鼠标离开检测系统显示设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dingzhi_btn_MouseLeave(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// 鼠标离开智能控制系统显示设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zhineng_btn_MouseLeave(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// 鼠标进入堆栈显示设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StackPanel_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 鼠标离开堆栈显示设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StackPanel_MouseLeave(object sender, MouseEventArgs e)
        {
        }
        private void zhinengpanel_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void dingzhi_panel_MouseEnter(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 分享方案全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Reads IsChecked, so the same handler works for both checking and unchecking and
            // selects or clears every item in the shared-plan panel.
            if ((sender as CheckBox).IsChecked == true)
                ChangedSetPlanList(true, true, panelShouCangSYHShare);
            else
                ChangedSetPlanList(true, false, panelShouCangSYHShare);
        }
        /// <summary>
        /// 我的分享全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked_1(object sender, RoutedEventArgs e)
        {
            // Same as above for panelShouCangSYH.
            if ((sender as CheckBox).IsChecked == true)
                ChangedSetPlanList(true, true, panelShouCangSYH);
            else
                ChangedSetPlanList(true, false, panelShouCangSYH);
        }
        /// <summary>
        /// 鼠标进入1V进入2V出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_MouseEnter(object sender, MouseEventArgs e)
        {
            // The panel appears when the pointer enters the button.
            panelDingZhiD1.Visibility = Visibility.Visible;
        }

        private void Button_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the button hides the panel only when the pointer isn't over the panel, so
            // the pointer can move from the button onto it.
            if (panelDingZhiD1.IsMouseOver == false)
            {
                panelDingZhiD1.Visibility = Visibility.Collapsed;
            }
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the border hides the panel unconditionally.
            panelDingZhiD1.Visibility = Visibility.Collapsed;
        }

        private void comboBoxType3_MouseEnter(object sender, MouseEventArgs e)
        {
            // Shows the filter panel on hover; this file has no handler that hides it again.
            panelShaiXuan.Visibility = Visibility.Visible;
        }
    }
}
