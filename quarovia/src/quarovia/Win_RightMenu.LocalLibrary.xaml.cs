/*
 * Browses and manages the right-hand menu's local parts library and a few related panels. A
 * category combo feeds GetNowBigClass. LoadMotorFurniture checks that the PRODUCT.cdb database
 * exists, fetches the type list for that category, and getTrees builds the TreeView recursively
 * from the root rows. Choosing a tree node passes its PSTypeMemo to LoadViewMotorFurniturePic,
 * which fills the wrap panel with one Uc_HardDecorate per part. Other handlers reset the color and
 * style filters, upload a plan image, refresh the user parts-type tree from a right-click menu,
 * clear cached product data, and show pages in a shared frame through Load_Common_Frame and
 * LoadPage.
 */
using JallaNex;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Documents;
using System.Collections.Generic;
using System.Data;
using BRIRIVIK.Helper;
using System.Windows.Input;
using System.Windows.Media.TextFormatting;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Http;
using LorriVo;
using LorriVo.MotorFurnitureModel;
using System.IO;
using System.Linq;
using quarovia.Popup;
using BririVik;
using quarovia.UC_Control;
using WPF3D.DAL;
using LorriVo.OnlineDecor;
using quarovia.CXMT_Page;
using quarovia.CYNENOR_Page;
using quarovia.MainMenuInfo;
using LorroTor;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace quarovia
{
    /// <summary>

    /// Win_RightMenu.xaml 的交互逻辑

    /// </summary>

    public partial class Win_RightMenu : Window
    {
        private void comboBoxType3_MouseLeave(object sender, MouseEventArgs e)
        {
            // The filter panel stays open when the pointer moves from the combo into the panel
            // itself; it closes only if the pointer leaves the combo for somewhere else.
            if (!panelShaiXuan.IsMouseOver)
            {
                panelShaiXuan.Visibility = Visibility.Collapsed;
            }
        }
        private void panelShaiXuan_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the panel always closes it, so it never stays open once the pointer is
            // outside both controls.
            panelShaiXuan.Visibility = Visibility.Collapsed;
        }
        private void Button_Click_28(object sender, RoutedEventArgs e)
        {
            // Unchecks every color radio and every style radio, so that no filter stays selected
            // after the reset.
            foreach (var child in panelPartsBaseColor.Children)
            {
                if (child is RadioButton)
                {
                    (child as RadioButton).IsChecked = false;
                }
            }
            foreach (var child in panelPartsBaseStyle.Children)
            {
                if (child is RadioButton)
                {
                    (child as RadioButton).IsChecked = false;
                }
            }
            // The ids are emptied before the reload, so LoadHardDecorate2 runs for the current
            // tree node with no color or style filter.
            StyleId = "";
            ColorId = "";
            LoadHardDecorate2(treeValue, true);
            textColorStyle.Text = "";
            borderColorStyle.Visibility = Visibility.Collapsed;
        }
        private void radioMy_Click(object sender, RoutedEventArgs e)
        {
            (Owner as MainWindow).ShowWebUrl(0, false, false);
        }
        private void radioPartsBaseMenuAI_Click(object sender, RoutedEventArgs e)
        {

            // All four library panels are hidden first, and New_Set_RightShowFunction then shows
            // the one named after the clicked radio; any other radio name leaves all four hidden.
            this.panelPartsBaseMenu.Visibility = Visibility.Collapsed;
            panelRuanZhuangm.Visibility = Visibility.Collapsed;
            panelRuanZhuangLocal.Visibility = Visibility.Collapsed;
            panelRuanZhuangPrivate.Visibility = Visibility.Collapsed;
            RadioButton radio = sender as RadioButton;
            if (radio.Name == "radioPartsBaseMenuWeb")
            {
                New_Set_RightShowFunction("radioPartsBaseMenuWeb");
            }
            else if (radio.Name == "radioPartsBaseMenuLocal")
            {
                New_Set_RightShowFunction("radioPartsBaseMenuLocal");
            }
            else if (radio.Name == "radioPartsBaseMenuPrivate")
            {
                New_Set_RightShowFunction("radioPartsBaseMenuPrivate");
            }
        }
        #region 本地创库
        public void LoadLocalWeb()
        {
            // Builds the tree only while TreeLocalWeb has no DataContext, using an empty memo.
            if (TreeLocalWeb.DataContext == null)
            {
                LoadMotorFurniture("");
            }
        }
        private void TreeLocalWeb_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewItem tvi = (TreeViewItem)this.TreeLocalWeb.SelectedItem;
            if (tvi != null)
            {
                // Each node's Tag holds the TablePartsSubType set in getTrees, and its PSTypeMemo
                // chooses which parts are listed.
                string strPSMemo = (tvi.Tag as TablePartsSubType).PSTypeMemo.ToString();
                this.LoadViewMotorFurniturePic(strPSMemo);
            }
        }
        private void comLocalBigClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while the XAML is still being built, before the window has
            // loaded, so the tree is rebuilt only after loading.
            if (!this.IsLoaded) return;
            LoadMotorFurniture("");
        }
        /// <summary>
        /// 获取配件类型
        /// </summary>
        /// <returns></returns>
        private int GetNowBigClass()
        {
            // Tag holds the name of a BigClass member; Enum.Parse turns it into the enum value and
            // Convert.ToInt32 gives the number the helper expects.
            ComboBoxItem box = comLocalBigClass.SelectedItem as ComboBoxItem;
            // With no selection or no Tag the category falls back to 成品家具.
            if (box == null || box.Tag == null)
                return (int)BririVik.WebEnum.BigClass.成品家具;
            string enumName = box.Tag.ToString();
            return Convert.ToInt32(Enum.Parse(typeof(BririVik.WebEnum.BigClass), enumName));
        }


        private void LoadMotorFurniture(string PSTypeMemo)
        {
            // Stops with a warning when the database file is missing, and leaves the tree as it
            // was.
            if (!File.Exists(WebSetting.exePath + @"\db\PRODUCT.cdb"))
            {
                CXMessageBox m1 = new CXMessageBox(BoxType.Warrning, WebSetting.exePath + @"\db\PRODUCT.cdb 文件不存在，无法加载材料");
                m1.ShowDialog();
                return;
            }

            List<TablePartsSubType> ListTableType = NewPartsBaseHelper.GetTableTree(GetNowBigClass());
            // Clears the tree before building, so changing category replaces the nodes instead of
            // adding to them.
            TreeLocalWeb.Items.Clear();
            getTrees(0, ListTableType, TreeLocalWeb.Items, PSTypeMemo);
        }
        /// <summary>
        /// parentId 0 means top level, where the roots are the rows whose ParentID is -999. Each
        /// node recurses with its own PSTypeID, so a row whose ParentID is 5 is placed under the
        /// node whose PSTypeID is 5.
        /// </summary>
        public void getTrees(int parentId, List<TablePartsSubType> dt, ItemCollection treeNodes, string PSTypeMemo)
        {
            List<TablePartsSubType> drs;
            if (parentId == 0)
            {
                drs = dt.Where(m => m.ParentID == -999).ToList();
                // With an empty list there is nothing to build, so the method returns at once.
                if (dt.Count() == 0) return;
            }
            else
            {
                drs = dt.Where(m => m.ParentID == parentId).ToList();
            }
            foreach (TablePartsSubType dr in drs)
            {
                TreeViewItem newNode = new TreeViewItem();
                newNode.Header = dr.PSTypeName;
                newNode.Tag = dr;
                // Every node takes the DefaultTreeViewItem style from the resources by reference.
                newNode.SetResourceReference(TreeViewItem.StyleProperty, "DefaultTreeViewItem");
                treeNodes.Add(newNode);
                getTrees(dr.PSTypeID, dt, newNode.Items, PSTypeMemo);
            }
        }
        /// <summary>
        /// 查看当前基材下的子材料
        /// </summary>
        public void LoadViewMotorFurniturePic(string strPSMemo)
        {
            // The list starts empty, so a memo with neither letter shows no parts.
            TablePartsList = new List<TableParts>();
            // "m" is checked before "p", so a memo holding both letters is read as a PMTypeID.
            // Replace removes every "m", so "m12" becomes the id "12".
            if (strPSMemo.Contains("m"))
            {
                string PMTypeID = strPSMemo.Replace("m", "");
                TablePartsList = NewPartsBaseHelper.SelectTablePartsByPMTypeID(PMTypeID, "");
            }
            else if (strPSMemo.Contains("p"))
            {
                string PSTypeID = strPSMemo.Replace("p", "");
                TablePartsList = NewPartsBaseHelper.SelectTablePartsByPSTypeID(PSTypeID);
            }
            // The panel is cleared before the folder check, so when the xjpg folder is missing it
            // stays empty after the warning.
            wrapLocalWebPanel.Children.Clear();
            if (!Directory.Exists(BRIRIVIK.Helper.WebSetting.exePath + @"\product\xjpg"))
            {
                CXMessageBox m1 = new CXMessageBox(BoxType.Warrning, BRIRIVIK.Helper.WebSetting.exePath + "PRODUCT.cdb文件不存在，无法加载材料");
                m1.ShowDialog();
                return;
            }

            foreach (TableParts cloth in TablePartsList)
            {
                Uc_HardDecorate hardDecorate = new quarovia.UC_Control.Uc_HardDecorate(cloth);
                wrapLocalWebPanel.Children.Add(hardDecorate);
            }
        }

        #endregion
        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            // The radio decides between the uploaded-picture list and the uploaded-model list;
            // both are loaded with true.
            if (radioMuUploadPic.IsChecked == true)
            {
                loadMyUploadPic(true);
            }
            else
            {
                loadMyUpload(true);
            }
        }
        private void Button_Click_29(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = "JPG Files (*.jpg)|*.jpg|" + "PNG Files (*.png)|*.png|" + "JPEG Files (*.jpeg)|*.jpeg";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The whole chosen image is read into one byte array, and that array is sent to
                // the upload service.
                FileStream fileStream = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);



                byte[] bp = new byte[fileStream.Length];



                fileStream.Read(bp, 0, bp.Length);



                fileStream.Dispose();



                fileStream.Close();

                string re = "";
                // One specific client name selects a different SOAP client; both clients are
                // called the same way and return a string.
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    var ss = new BririVik.ZenroroPartsProduct.PartsProductSoapClient();
                    re = ss.UpPlanImg("", bp);
                }
                else
                {
                    var ss = new BririVik.PartsProduct.PartsProductSoapClient();
                    re = ss.UpPlanImg("", bp);
                }

                // The plan comes from panelShouCangSYH.Tag, and the string returned by the upload
                // is stored with it through CreateOrEditPlan.
                PlanInfo plan = panelShouCangSYH.Tag as PlanInfo;

                DecorationServices.CreateOrEditPlan(AppSettingUser.SerialCode, plan.Id.ToString(), plan.Name.ToString(), re.ToString(), 1, "");
            }
        }

        private void TreePartsBasePartsType1_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Finds the TreeViewItem under the pointer and focuses it, which in WPF also selects
            // it, so the refresh acts on the clicked row. Handled stops the default right-click
            // handling.
            var source = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            if (source != null)
            {
                source.Focus();
                e.Handled = true;
            }
            DependencyObject original = e.OriginalSource as DependencyObject;
            while ((original != null) && original.GetType() != typeof(TreeViewItem))
            {
                original = VisualTreeHelper.GetParent(original);
            }
            // A new context menu with a single refresh item is built on every right click and set
            // on the tree.
            ContextMenu selectMenu = new ContextMenu();
            MenuItem selectMenuItem;
            selectMenuItem = new MenuItem();
            selectMenuItem.Header = "刷新";
            selectMenuItem.Click += MenuItem_Click;
            selectMenu.Items.Add(selectMenuItem);
            TreePartsBasePartsType1.ContextMenu = selectMenu;
        }
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Fetches the user's parts types again and binds the tree to fresh nodes, replacing
            // the old DataContext.
            ViewModelTblType BType = new ViewModelTblType(UploadModelServices.GetUserPartsType());
            TreePartsBasePartsType1.DataContext = BType.TreeNodes;
        }
        private static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            // Matches the exact type only, not subclasses, and returns null when the walk passes
            // the visual root without a match.
            while (source != null && source.GetType() != typeof(T))
                source = VisualTreeHelper.GetParent(source);

            return source;
        }


        private void comboBoxType1_SelectionChanged(object sender, RoutedEventArgs e)
        {
        }
        /// 清除缓存
        private void clearcache(object sender, RoutedEventArgs e)
        {
            // Removes the three cached online-product entries, so the next load fetches them
            // again, and then reloads from page 1.
            SmartCache.Delete_CacheJsonObj("在线定制产品XML");
            SmartCache.Delete_CacheJsonObj("在线版定制产品");
            SmartCache.Delete_CacheJsonObj("在线版定制产品结构");
            PageIndexProductInter = 1;
            LoadInterProduct(PageIndexProductInter, true);
        }

        private void Uc_Image_MouseUp(object sender, MouseButtonEventArgs e)
        {
        }
        private void Uc_Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // An empty tree value reloads the hard-decoration list without a tree node.
            LoadHardDecorate2("", true);
        }

        private void Opt_SmallButtonMouseLeve(object sender, MouseEventArgs e)
        {
            HiddenSmallPanel();
        }
        public void HiddenSmallPanel()
        {
            // Stays open while the pointer is over either the button or the panel, so moving
            // between them does not close it.
            if (!obj_zhuangjiuchanpin.IsMouseOver && !Model_SmallPanel.IsMouseOver)
            {
                Model_SmallPanel.Visibility = Visibility.Collapsed;
            }
        }
        private void Opt_SmallButtonMouseEnter(object sender, MouseEventArgs e)
        {

        }
        public PartsType FindTreePartsType(List<PartsType> parts, string id)
        {
            // Searches depth-first: the current level is checked first, then each child list in
            // order, and the first match wins. If nothing matches, it returns null.
            PartsType Bt = parts.Find(x => x.id == id);
            if (Bt == null)
            {
                foreach (PartsType item in parts)
                {
                    var b = FindTreePartsType(item.ChildList, id);
                    if (b != null)
                    {
                        Bt = b;
                        break;
                    }
                }
            }
            return Bt;
        }

        private void opt_ZhengTiFenGe_Click(object sender, RoutedEventArgs e)
        {
            // When the usage limit check fails, an expiry message is shown and the page is not
            // opened.
            if (BRIRIVIK.Helper.WebSetting.Test_FuncLimit("整体风格限制") == false)
            {
                MainMenuInfo.StyleHelper.ShowMessageBox_Error("您的使用期限已到，请联系管理员");
                return;
            }
            Load_Common_Frame(CXMT_Page.Enum_Page.整体风格页面);
        }
        private void opt_TongYongZhengTiFenGe_Click(object sender, RoutedEventArgs e)
        {
            // Opens the same style page with no limit check and passes "通用" as the third extra
            // argument.
            Load_Common_Frame(CXMT_Page.Enum_Page.整体风格页面, null, null, "通用");
        }
        public void Load_Common_Frame(CXMT_Page.Enum_Page funName, string otherDT = null, string otherDT2 = null, string otherDT3 = null)
        {
            // Does nothing before the window has loaded. Otherwise it switches the right panel to
            // the common page and only then navigates the frame.
            if (this.IsLoaded)
            {
                New_Set_RightShowFunction("panel_CommonPage");
                LoadPage(funName, otherDT, otherDT2, otherDT3);
            }
        }

        public void LoadPage(CXMT_Page.Enum_Page pageName, string otherDT = null, string otherDT2 = null, string otherDT3 = null)
        {
            // A page value of 0 is treated like the overall-style page. The title becomes "选中风格切换"
            // only when otherDT is "选择切换".
            if (pageName == CXMT_Page.Enum_Page.整体风格页面 || pageName == 0)
            {
                if (otherDT == "选择切换")
                {
                    obj_common_title.Text = "选中风格切换";
                }
                else
                {
                    obj_common_title.Text = "整体风格切换";
                }
                // Each call creates a new page instance and navigates the frame to it.
                var pg = new Page_ZhengTiFenGe(otherDT, otherDT2, otherDT3);
                obj_common_frame.Navigate(pg);
                return;
            }
            else if (pageName == CXMT_Page.Enum_Page.饰品方案页面)
            {
                obj_common_title.Text = "饰品方案管理";
                var pg = new Page_ShiPinFangAn(CXMT_Page.ShiPinTP.我的配饰);
                obj_common_frame.Navigate(pg);
                return;
            }
            else if (pageName == CXMT_Page.Enum_Page.智能配饰页面)
            {
                obj_common_title.Text = "智能配饰";
                // The smart-accessory page also receives IsGuiTi. Page values not matched here
                // leave the frame and title unchanged.
                var pg = new Page_ShiPinFangAn(CXMT_Page.ShiPinTP.智能配饰, IsGuiTi);
                obj_common_frame.Navigate(pg);
                return;
            }
        }


    }
}
