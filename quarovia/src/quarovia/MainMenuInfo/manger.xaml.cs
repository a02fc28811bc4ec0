/*
 * Runs a product-library management window with three linked parts: a category tree built from
 * NewPartsBaseHelper, a product list for the selected tree node, and an editor bound to one
 * product picked from that list. Selecting a tree node reloads TablePartsList. Selecting a list
 * entry calls Bind_XiangQin, which stores SelectOneParts, and the edit, delete and picture-replace
 * buttons act on that stored part. Tree nodes whose tagMemo contains "m" are top classes and those
 * containing "ps" are subclasses; products can be added, copied or moved only into "ps" nodes.
 * Product pictures and models live under product\xjpg, jpg, maps and models beside the executable,
 * named by PartsNumber, and the update commands copy them, with the database, into an updatefiles
 * folder.
 */
using BririVik;
using BririVik.WebEnum;
using BRIRIVIK.Helper;
using LorriVo;
using LorriVo.MotorFurnitureModel;
using quarovia.MainMenuInfo.ZestPartInfo;
using ICSharpCode.SharpZipLib.Zip;
using quarovia.Popup;
using WPF3D.DAL;
using WPF3D.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// manger.xaml 的交互逻辑
    /// </summary>
    public partial class manger : Window
    {
        #region 变量
        //应用程序执行位置
        public static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        /// <summary>
        /// Set by the tree's right-click handler to the node under the pointer. The menus
        /// themselves read chapterTree.SelectedItem instead.
        /// </summary>
        TreeViewItem selectTreeViewItem;
        /// <summary>
        /// 1：添加 2：修改
        /// </summary>
        public int optType;
        /// <summary>
        /// 零部件数据源
        /// </summary>
        public List<TableParts> TablePartsList;
        public List<DZ_Color> TablePartColor;

        /// <summary>
        /// The product shown in the editor. Only Bind_XiangQin sets it, and every list reload
        /// clears it. Until a list entry is bound, the edit and delete buttons do nothing and
        /// picture replacement asks for a product.
        /// </summary>
        public TableParts SelectOneParts;
        #endregion
        /// <summary>
        /// type chooses the catalogue. 0 offers seven classes, 1 offers only 衣柜, and 2 hides the
        /// class selector and loads its tree through GetTablePartsTypeTree_Zenroro.
        /// </summary>
        public manger(int type)
        {
            InitializeComponent();
            // Kept collapsed while the title and class choices are filled, then shown again below.
            panelBigType.Visibility = Visibility.Collapsed;
            // Holds the catalogue type from the constructor; LoadMotorFurniture reads it to choose
            // which tree query runs.
            optType = type;
            if (type == 0)
            {
                textTitle.Text = "大家居产品库";
                //大家居产品
                comBigClass.Items.Add(new ComboBoxItem() { Content = "成品家具", Tag = "成品家具", IsSelected = true });
                // Each Tag must name a member of the BigClass enum, because GetNowBigClass parses
                // it with Enum.Parse, which throws on an unknown name.
                comBigClass.Items.Add(new ComboBoxItem() { Content = "地板", Tag = "地板" });
                comBigClass.Items.Add(new ComboBoxItem() { Content = "壁纸", Tag = "壁纸" });
                comBigClass.Items.Add(new ComboBoxItem() { Content = "大家居窗帘", Tag = "大家居窗帘" });
                comBigClass.Items.Add(new ComboBoxItem() { Content = "饰品", Tag = "饰品" });
                comBigClass.Items.Add(new ComboBoxItem() { Content = "灯饰", Tag = "灯饰" });
                comBigClass.Items.Add(new ComboBoxItem() { Content = "电器", Tag = "电器" });
            }
            else if (type == 1)
            {
                //店铺产品
                textTitle.Text = "家居产品";
                // With this single entry, GetNowBigClass resolves to the 衣柜 member for the whole
                // life of the window.
                comBigClass.Items.Add(new ComboBoxItem() { Content = "衣柜", Tag = "衣柜", IsSelected = true });
            }
            else if (type == 2)
            {
                // No class items are added for this type, so GetNowBigClass always falls back to
                // 所有产品 here.
                titcomBigClass.Visibility = Visibility.Collapsed;
                comBigClass.Visibility = Visibility.Collapsed;
                //店铺产品
                textTitle.Text = "好莱客家居产品";
            }
            panelBigType.Visibility = Visibility.Visible;
            // Maps BigClass codes to labels for the BigType selector. Single classes use one
            // digit, and combined keys concatenate those digits. For example, "21" is 木门 (2) with
            // 橱柜 (1), and "8410" is 工程卫浴 (8), 工程橱柜 (4), 橱柜 (1) and 衣柜 (0). The key is what gets
            // stored in TableParts.BigClass.
            Dictionary<string, string> gd = new Dictionary<string, string>();
            //二进制计算
            gd.Add("210", "通用");
            gd.Add("0", "衣柜");
            gd.Add("1", "橱柜");
            gd.Add("2", "木门");
            gd.Add("3", "门窗");
            gd.Add("4", "工程橱柜");

            gd.Add("10", "橱柜衣柜");
            gd.Add("20", "木门衣柜");
            gd.Add("21", "木门橱柜");
            gd.Add("120", "橱柜木门衣柜");
            gd.Add("40", "工程橱柜衣柜");
            gd.Add("41", "橱柜工程橱柜");
            gd.Add("140", "橱柜工程橱柜衣柜");

            gd.Add("8", "工程卫浴");
            gd.Add("80", "衣柜工程卫浴");
            gd.Add("81", "橱柜工程卫浴");
            gd.Add("84", "工程橱柜工程卫浴");
            gd.Add("810", "衣柜橱柜工程卫浴");
            gd.Add("841", "橱柜工程橱柜工程卫浴");
            gd.Add("840", "衣柜工程橱柜工程卫浴");
            gd.Add("8410", "衣柜橱柜工程橱柜工程卫浴");
            gd.Add("84210", "衣柜橱柜木门工程橱柜工程卫浴");
            // Adds a blank entry with an empty key. Bind_XiangQin turns an empty BigClass into
            // "0", so a part without a class shows 衣柜 rather than this blank item.
            gd.Add("", "");

            BigType.Items.Clear();
            foreach (var item in gd)
            {
                // The code goes in the TextBlock's Tag and the label in its Text.
                // ChangeComeBoxItem and both save paths read them back from the TextBlock, not
                // from the ComboBoxItem.
                var tb = new TextBlock();
                tb.Text = item.Value;
                tb.ToolTip = item.Value;
                tb.Tag = item.Key;
                ComboBoxItem li = new ComboBoxItem();
                li.Content = tb;
                BigType.Items.Add(li);
            }

            // Starts on the first entry, so a product added without touching BigType still gets a
            // class code.
            BigType.SelectedIndex = 0;
        }

        #region 窗口事件
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The lookup lists are bound before the tree loads, so when the first product is
            // bound, Bind_XiangQin can select company, style and material by SelectedValue.
            LoadComList();
            LoadMotorFurniture();
        }
        //***加载厂商，款式，版类
        private void LoadComList()
        {
            //加载厂商
            List<TableSales> tableSales = NewPartsBaseHelper.SelectTableSales();
            //加载款式
            List<TableStyle> tableStyle = NewPartsBaseHelper.SelectTableStyle();
            //加载版类
            List<TableMatType> tableMatType = NewPartsBaseHelper.SelectTableMatType();

            //绑定数据，选中的数值替代指定数据
            comCompany.ItemsSource = tableSales;
            // SelectedValuePath makes SelectedValue the numeric id. Bind_XiangQin assigns that id,
            // and the save code parses it back with int.TryParse.
            comCompany.DisplayMemberPath = "SalesName";
            comCompany.SelectedValuePath = "SalesID";

            comMater.ItemsSource = tableMatType;
            comMater.DisplayMemberPath = "MatTypeName";
            comMater.SelectedValuePath = "MatTypeID";

            //移除其他
            TableStyle t_style = tableStyle.Find(x => x.StyleID == 1);
            // Drops the style whose StyleID is 1 from the choices. A part saved with that id then
            // matches no entry, and Bind_XiangQin falls back to the first style.
            if (t_style != null)
            {
                tableStyle.Remove(t_style);
            }

            comStyle.ItemsSource = tableStyle;
            comStyle.DisplayMemberPath = "StyleName";
            comStyle.SelectedValuePath = "StyleID";
        }
        private void LoadMotorFurniture()
        {
            // Calls made before the window has loaded return at once; Window_Loaded then performs
            // the first load.
            if (!this.IsLoaded)
            {
                return;
            }
            // The tree queries need the product database. When the file is missing, a warning is
            // shown and the tree keeps whatever it already had.
            if (!File.Exists(WebSetting.exePath + @"\db\PRODUCT.cdb"))
            {
                CXMessageBox win = new CXMessageBox(BoxType.Warrning, WebSetting.exePath + @"\db\PRODUCT.cdb 文件不存在，无法加载材料");
                win.ShowDialog();
                return;
            }
            // MenuType is used only for catalogues 0 and 1; the type 2 query takes no class.
            int MenuType = GetNowBigClass();
            // Cleared first, so that assigning the new list below rebuilds the tree.
            chapterTree.DataContext = null;
            List<TablePartsType> list = new List<TablePartsType>();
            // For any other optType the list stays empty and the tree shows nothing.
            if (optType == 2)
            {
                list = NewPartsBaseHelper.GetTablePartsTypeTree_Zenroro();
            }
            else if (optType == 0 || optType == 1)
            {
                list = NewPartsBaseHelper.GetTablePartsTypeTreeZest(MenuType.ToString(), "", true);
            }

            // Expands the first class and marks its first subclass selected, so each reload starts
            // on a subclass. With no classes, or a first class without children, nothing is
            // marked.
            if (list.Count > 0)
            {
                list[0].IsExpanded = true;
                if (list[0].ChildList.Count > 0)
                {
                    list[0].ChildList[0].IsSelected = true;
                }
            }

            chapterTree.DataContext = list;
        }
        private void chapterTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Reads the tree's current selection rather than the event arguments. This lets other
            // methods call it with (null, null) to reload the product list after a change.
            TablePartsType item = (TablePartsType)chapterTree.SelectedItem;
            // Top nodes (pid "0") and an empty selection clear the product list. Any other node
            // loads its products by its id and tagMemo.
            if (item != null && item.pid != "0")
            {
                string strMemo = item.tagMemo.ToString();
                LoadViewMotorFurniturePic(strMemo, item.id);
            }
            else
            {
                listData.ItemsSource = null;
            }
        }

        /// <summary>
        /// 加载商品列表
        /// </summary>
        /// <param name="strPSMemo"></param>
        /// <param name="id"></param>
        public void LoadViewMotorFurniturePic(string strPSMemo, string id)
        {
            // Nothing loads when the product\xjpg folder is missing under WebSetting.exePath.
            if (!System.IO.Directory.Exists(WebSetting.exePath + @"\product\xjpg"))
            {
                StyleHelper.ShowMessageBox_Error("PRODUCT.cdb文件不存在，无法加载材料");
                return;
            }

            // A memo containing neither marker leaves this empty list in place.
            TablePartsList = new List<TableParts>();
            // An "m" memo queries parts by the node id as a class. A "ps" memo queries by subclass
            // id and also sets comSubType from the subclass's stored type; for example, "2"
            // selects index 2, the picture-only mode used by the add and replace dialogs.
            if (strPSMemo.Contains("m"))
            {
                strPSMemo = strPSMemo.Replace("m", "");
                TablePartsList = NewPartsBaseHelper.SelectTablePartsByPMTypeID(id, "");
            }
            else if (strPSMemo.Contains("ps"))
            {
                strPSMemo = strPSMemo.Replace("ps", "");
                TablePartsList = NewPartsBaseHelper.SelectTablePartsByPSTypeID(id);
                string t_SubType = NewPartsBaseHelper.GetTablePartsSubTypeById(id);
                if (t_SubType != "")
                {
                    comSubType.SelectedIndex = int.Parse(t_SubType);
                }
            }
            // Each part's Imagesource is loaded from the path Get_Image chooses. When no product
            // picture exists, that path is the 选择文件.jpg placeholder under Image2.
            foreach (var item in TablePartsList)
            {
                string imgPath = exePath + "Image2\\选择文件.jpg";
                imgPath = Get_Image(imgPath, item.PartsNumber);
                item.Imagesource = (ImageSource)FileHelper.LoadImageFreeze(imgPath, false);
            }
            // Cleared before rebinding. The SelectedIndex = 0 below raises
            // listData_SelectionChanged, which binds the first product and sets this field again.
            SelectOneParts = null;

            listData.ItemsSource = null;
            listData.ItemsSource = TablePartsList;
            // When the node has no products, nothing is selected and SelectOneParts stays null.
            if (TablePartsList.Count > 0)
            {
                listData.SelectedIndex = 0;
            }
        }

        /// <summary>
        ///添加更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rb_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Builds the menu on right-button release and checks the button first, so the part
            // under the pointer is also the one shown as chosen. The single entry copies that
            // part's three pictures into updatefiles through MoveFile.
            if (sender is RadioButton rb)
            {
                if (rb.Tag is TableParts dt)
                {
                    rb.IsChecked = true;
                    ContextMenu contextMenu = new ContextMenu();
                    MenuItem menuItem = new MenuItem();
                    menuItem = new MenuItem();
                    menuItem.Header = "添加更新";
                    menuItem.Click += (a, b) =>
                    {
                        MoveFile(dt);
                    };
                    contextMenu.Items.Add(menuItem);

                    rb.ContextMenu = contextMenu;
                }
            }
        }
        /// <summary>
        /// Selects the first item whose TextBlock Text equals selectString or, failing that, whose
        /// Tag does. For BigType and "0", no label matches but the Tag of the 衣柜 entry does. With
        /// no match, the selection is left unchanged. Every item must be a ComboBoxItem holding a
        /// TextBlock.
        /// </summary>
        public void ChangeComeBoxItem(ComboBox box, string selectString)
        {
            ItemCollection pros = box.Items;
            for (int i = 0; i < pros.Count; i++)
            {
                TextBlock st = (pros[i] as ComboBoxItem).Content as TextBlock;
                if (st.Text == selectString)
                {
                    box.SelectedIndex = i;
                    return;
                }
                else
                {
                    if (st.Tag != null)
                    {
                        if (st.Tag.ToString() == selectString)
                        {
                            box.SelectedIndex = i;
                            return;
                        }
                    }
                }

            }
        }
        #endregion

        #region 分类右击菜单
        private void TreeViewItem_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Focusing a TreeViewItem selects it, so the right-clicked node becomes
            // chapterTree.SelectedItem before CreateContextMenu reads it. Marking the event
            // handled stops it going further.
            selectTreeViewItem = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            if (selectTreeViewItem != null)
            {
                selectTreeViewItem.Focus();
                e.Handled = true;
            }
            // A second walk up from the click source decides which menu to build. A node gets the
            // per-node menu; empty tree space gets only refresh and add-class.
            DependencyObject source = e.OriginalSource as DependencyObject;
            while (source != null && source.GetType() != typeof(TreeViewItem))
                source = VisualTreeHelper.GetParent(source);

            if (source != null)
            {
                TreeViewItem curItem = source as TreeViewItem;
                selectTreeViewItem = curItem;
                CreateContextMenu(curItem);

            }
            else
            {
                //创建菜单
                ContextMenu contextMenu = new ContextMenu();
                MenuItem menuItem = new MenuItem();
                menuItem = new MenuItem();
                menuItem.Header = "刷新";
                menuItem.Click += MenuItem_Click;
                contextMenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Header = "添加大类";
                menuItem.Click += MenuItemAddBig_Click;
                contextMenu.Items.Add(menuItem);

                // The menu is set on the whole tree and replaces any menu built by an earlier
                // right-click.
                chapterTree.ContextMenu = contextMenu;
            }
        }
        private void CreateContextMenu(TreeViewItem item)
        {
            // Uses the selection set by the focus call above, so the menu acts on the
            // right-clicked node even if another node was selected before.
            TablePartsType TablePart = (TablePartsType)chapterTree.SelectedItem;
            string strMemo = TablePart.tagMemo.ToString();
            // Class nodes ("m") get class add, edit and delete, plus adding a subclass. Subclass
            // nodes ("ps") get subclass add, edit and delete, plus packaging all of the node's
            // products for update. Both delete handlers read chapterTree.SelectedItem, not the
            // menu Tag.
            ContextMenu contextMenu = new ContextMenu();
            MenuItem menuItem = new MenuItem();
            menuItem = new MenuItem();
            menuItem.Header = "刷新";
            menuItem.Click += MenuItem_Click;
            contextMenu.Items.Add(menuItem);

            if (strMemo.Contains("m"))
            {
                menuItem = new MenuItem();
                menuItem.Tag = strMemo;
                menuItem.Header = "添加大类";
                menuItem.Click += MenuItemAddBig_Click;
                contextMenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Tag = TablePart;
                menuItem.Header = "修改大类";
                menuItem.Click += MenuItemEditBig_Click;
                contextMenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Tag = item;
                menuItem.Header = "删除大类";
                menuItem.Click += MenuItemDeleteBig_Click;
                contextMenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Tag = TablePart;
                menuItem.Header = "添加次类";
                menuItem.Click += MenuItemAddSm_Click;
                contextMenu.Items.Add(menuItem);
            }
            else if (strMemo.Contains("ps"))
            {
                menuItem = new MenuItem();
                menuItem.Tag = TablePart;
                menuItem.Header = "添加次类";
                menuItem.Click += MenuItemAddSm_Click;
                contextMenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Tag = TablePart;
                menuItem.Header = "修改次类";
                menuItem.Click += MenuItemEditSm_Click;
                contextMenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Tag = item;
                menuItem.Header = "删除次类";
                menuItem.Click += MenuItemDeleteSm_Click;
                contextMenu.Items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Tag = item;
                menuItem.Header = "添加更新";
                menuItem.Click += MenuItemUpSm_Click;
                contextMenu.Items.Add(menuItem);
            }

            chapterTree.ContextMenu = contextMenu;
        }

        private void MenuItemUpSm_Click(object sender, RoutedEventArgs e)
        {
            // TablePartsList holds the full product list of the selected subclass, not the
            // name-filtered view, so every product in it is packaged.
            if (TablePartsList.Count > 0)
            {
                MoveFileS(TablePartsList, true);
            }
        }
        public void MoveFileS(List<TableParts> parts, bool clearold)
        {
            // The output root is updatefiles under the application folder. With clearold true, the
            // user is first asked whether to delete that folder and everything in it.
            string updatepath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "updatefiles";
            if (clearold && Directory.Exists(updatepath))
            {
                CXMessageBox win = new CXMessageBox(BoxType.Ask_YesNo, "是否清空当前目录？");
                if (win.ShowDialog() == true)
                {
                    Directory.Delete(updatepath, true);
                }
            }

            // Relative sub-paths shared by source and target. Each starts with a backslash so it
            // can be appended to updatepath, which has none at its end.
            string SubStrDB = $"\\db";
            string product_db = SubStrDB + $"\\product.cdb";
            string updatefiles = $"\\product" + "\\jpg\\";
            string maps = $"\\product" + "\\maps\\";
            string models = $"\\product" + "\\models\\";
            string xjpg = $"\\product" + "\\xjpg\\";

            // CreateDirectory does nothing for folders that already exist, so repeated runs add to
            // the same tree.
            Directory.CreateDirectory(updatepath);
            Directory.CreateDirectory(updatepath + SubStrDB);
            Directory.CreateDirectory(updatepath + updatefiles);
            Directory.CreateDirectory(updatepath + maps);
            Directory.CreateDirectory(updatepath + models);
            Directory.CreateDirectory(updatepath + xjpg);
            // The database file is copied on every run, before any product files.
            MoveImage(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + product_db, updatepath + product_db);
            int t_ii = 0;
            foreach (var rowdata in parts)
            {
                string oldPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + updatefiles + rowdata.PartsNumber + ".jpg";
                string newPath = updatepath + updatefiles + rowdata.PartsNumber + ".jpg";

                string oldPathMaps = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + maps + rowdata.PartsNumber + ".jpg";
                string newPathMaps = updatepath + maps + rowdata.PartsNumber + ".jpg";

                string oldPathXjpg = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + xjpg + rowdata.PartsNumber + ".jpg";
                string newPathXjpg = updatepath + xjpg + rowdata.PartsNumber + ".jpg";
                // A part is copied and counted only when all three pictures exist. If any is
                // missing, none of its files are copied. For example, 5 parts with one lacking a
                // maps picture reports 添加4个产品到更新.
                if (HaveFile(oldPath) && HaveFile(oldPathMaps) && HaveFile(oldPathXjpg))
                {
                    t_ii++;
                    MoveImage(oldPath, newPath);
                    MoveImage(oldPathMaps, newPathMaps);
                    MoveImage(oldPathXjpg, newPathXjpg);
                }
            }
            StyleHelper.ShowMessageBox_Info("添加" + t_ii + "个产品到更新");
        }
        /// <summary>
        /// Single-part version of MoveFileS. It never clears the folder and does not copy the
        /// database. When a picture is missing, it reports failure rather than silently skipping
        /// the part.
        /// </summary>
        public void MoveFile(TableParts rowdata)
        {
            string updatepath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "updatefiles";

            string updatefiles = $"\\product" + "\\jpg\\";
            string maps = $"\\product" + "\\maps\\";
            string models = $"\\product" + "\\models\\";
            string xjpg = $"\\product" + "\\xjpg\\";

            Directory.CreateDirectory(updatepath);
            Directory.CreateDirectory(updatepath + updatefiles);
            Directory.CreateDirectory(updatepath + maps);
            Directory.CreateDirectory(updatepath + models);
            Directory.CreateDirectory(updatepath + xjpg);

            string oldPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + updatefiles + rowdata.PartsNumber + ".jpg";
            string newPath = updatepath + updatefiles + rowdata.PartsNumber + ".jpg";

            string oldPathMaps = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + maps + rowdata.PartsNumber + ".jpg";
            string newPathMaps = updatepath + maps + rowdata.PartsNumber + ".jpg";

            string oldPathXjpg = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + xjpg + rowdata.PartsNumber + ".jpg";
            string newPathXjpg = updatepath + xjpg + rowdata.PartsNumber + ".jpg";



            if (HaveFile(oldPath) && HaveFile(oldPathMaps) && HaveFile(oldPathXjpg))
            {
                //文件复制
                MoveImage(oldPath, newPath);
                MoveImage(oldPathMaps, newPathMaps);
                MoveImage(oldPathXjpg, newPathXjpg);
                StyleHelper.ShowMessageBox_Info("添加成功");
            }
            else
            {
                StyleHelper.ShowMessageBox_Info("添加失败,缺少图片");
            }
        }
        //文件复制
        public bool MoveImage(string oldPath, string newPath)
        {
            // Copies rather than moves, so the source stays in place. An existing target is
            // deleted first so the copy replaces it. The result is false only when the source is
            // missing.
            if (File.Exists(oldPath))
            {
                if (File.Exists(newPath))
                {
                    File.Delete(newPath);
                }
                if (!File.Exists(newPath))
                {
                    File.Copy(oldPath, newPath);
                }

                return true;
            }
            return false;
        }
        /// <summary>
        /// Reports only whether the path exists as a file; a directory path gives false.
        /// </summary>
        public bool HaveFile(string oldPath)
        {
            if (File.Exists(oldPath))
            {
                return true;
            }
            return false;
        }

        private int GetNowBigClass()
        {
            // Converts the selected class's Tag to its BigClass enum value, or 所有产品 when there is
            // no selection or Tag. The value goes as a string to the tree query and as a number to
            // AddTablePartsMasterType.
            ComboBoxItem item = comBigClass.SelectedItem as ComboBoxItem;
            if (item == null || item.Tag == null)
            {
                return (int)BigClass.所有产品;
            }
            else
            {
                string className = item.Tag.ToString();
                return Convert.ToInt32(Enum.Parse(typeof(BigClass), className));
            }
        }
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            //刷新   
            LoadMotorFurniture();
        }
        private void MenuItemAddBig_Click(object sender, RoutedEventArgs e)
        {
            string ret;
            // Adds a class named 新大类 under the current big class. An empty string returned by the
            // helper is treated as failure.
            int MenuType = GetNowBigClass();
            ret = NewPartsBaseHelper.AddTablePartsMasterType("新大类", MenuType);
            if (ret != "")
            {
                //刷新
                LoadMotorFurniture();
            }
            else
            {
                CXMessageBox win = new CXMessageBox(BoxType.Error, "新大类添加失败");
                win.ShowDialog();
            }
        }
        private void MenuItemEditBig_Click(object sender, RoutedEventArgs e)
        {
            // The menu Tag holds the right-clicked node. AddSubType gets its id and name, and the
            // tree reloads only when the dialog returns true.
            TablePartsType TablePart = (TablePartsType)((MenuItem)sender).Tag;

            AddSubType childWindow = new AddSubType(int.Parse(TablePart.id), TablePart.tname);
            childWindow.ShowDialog();
            if (childWindow.DialogResult == true)
            {
                //重新加载
                LoadMotorFurniture();
            }
        }
        private void MenuItemDeleteBig_Click(object sender, RoutedEventArgs e)
        {
            // Uses the tree selection set by the right-click. A class that still has subclasses is
            // refused before any database call, and a result of 0 or less counts as failure.
            TablePartsType TablePart = chapterTree.SelectedItem as TablePartsType;
            if (TablePart.ChildList.Count > 0)
            {
                CXMessageBox win = new CXMessageBox(BoxType.Error, "不能删除有次类的大类");
                win.ShowDialog();
                return;
            }
            int ret = NewPartsBaseHelper.DeleteTablePartsMasterType(int.Parse(TablePart.id));
            if (ret > 0)
            {
                //刷新
                LoadMotorFurniture();
            }
            else
            {
                CXMessageBox win = new CXMessageBox(BoxType.Error, "大类删除失败");
                win.ShowDialog();
            }
        }
        private childItem FindVisualChild<childItem>(DependencyObject obj)
        where childItem : DependencyObject
        {
            // Depth-first search that returns the first descendant of type childItem, checking
            // each child before its subtree. Returns null when none is found.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }
        private void MenuItemAddSm_Click(object sender, RoutedEventArgs e)
        {
            // Works out the two ids passed to AddSubType. On a class node such as "m12", the first
            // character is cut to give 12, and -1 marks no parent subclass. On a subclass node,
            // the memo without "ps" gives the first id and the node id the second; for example,
            // "ps12" with id "30" gives (12, 30).
            TablePartsType TablePart = (TablePartsType)((MenuItem)sender).Tag;
            string typetag = TablePart.tagMemo;
            // These are the values used when the memo has neither marker: AddSubType then gets (0,
            // -1).
            int miR = 0; int psR = -1;
            if (typetag.Contains("m"))
            {
                miR = int.Parse(typetag.Remove(0, 1));
                psR = -1;
            }
            else if (typetag.Contains("ps"))
            {
                miR = int.Parse(TablePart.tagMemo.Replace("ps", ""));
                psR = int.Parse(TablePart.id);
            }


            AddSubType childWindow = new AddSubType(miR, psR);
            childWindow.ShowDialog();
            if (childWindow.DialogResult == true)
            {
                //重新加载
                LoadMotorFurniture();
            }
        }
        private void MenuItemEditSm_Click(object sender, RoutedEventArgs e)
        {
            TablePartsType TablePart = (TablePartsType)((MenuItem)sender).Tag;
            string typetag = TablePart.tagMemo;
            if (typetag.Contains("m"))
            {
                int miR = int.Parse(TablePart.tagMemo);
            }
            else if (typetag.Contains("ps"))
            {
                int miR = int.Parse(TablePart.pid);
                int psR = int.Parse(TablePart.id);
            }
            // Whatever the memo, the dialog opens with the node id, 0 and the node name, and the
            // tree reloads only when it returns true.
            AddSubType childWindow = new AddSubType(int.Parse(TablePart.id), 0, TablePart.tname);
            childWindow.ShowDialog();
            if (childWindow.DialogResult == true)
            {
                //重新加载
                LoadMotorFurniture();
            }
        }
        private void MenuItemDeleteSm_Click(object sender, RoutedEventArgs e)
        {
            // The selection here is the right-clicked subclass; one that has child nodes is
            // refused first.
            TablePartsType TablePart = chapterTree.SelectedItem as TablePartsType;
            if (TablePart.ChildList.Count > 0)
            {
                CXMessageBox win = new CXMessageBox(BoxType.Error, "不能删除有子级的次类");
                win.ShowDialog();
                return;
            }
            // The subclass is selected because of the right click, so TablePartsList holds all of
            // its products here, whatever the name search shows in listData.
            if (TablePartsList != null && TablePartsList.Count > 0)
            {
                CXMessageBox win = new CXMessageBox(BoxType.Error, "不能删除有产品的次类");
                win.ShowDialog();
                return;
            }
            // Runs only when the subclass has no children and no products. A result of 0 or less
            // is reported as failure.
            int ret = NewPartsBaseHelper.DeleteTablePartsSubType(int.Parse(TablePart.id));
            if (ret > 0)
            {
                //刷新
                LoadMotorFurniture();
            }
            else
            {
                CXMessageBox win = new CXMessageBox(BoxType.Error, "次类删除失败");
                win.ShowDialog();
            }
        }

        /// <summary>
        /// Walks up the visual tree until a node of exactly type T is found, or returns null at the
        /// root. Subclasses of T do not match, because GetType is compared for equality.
        /// </summary>
        private static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            while (source != null && source.GetType() != typeof(T))
                source = VisualTreeHelper.GetParent(source);
            return source;
        }
        #endregion

        #region 窗口右键、按钮事件
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove runs only while the left button is down, since WPF throws when it is called
            // without it.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        private void comCompany_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var temp = comCompany.SelectedItem;
        }
        //***编辑零部件信息***
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Edits the product last bound by Bind_XiangQin. Nothing happens without one, or when
            // its PartsID is 0.
            TableParts tableParts = GetSelectPro();
            if (tableParts == null)
            {
                return;
            }
            if (tableParts.PartsID == 0)
            {
                return;
            }
            // The old number is kept because the database row is found by it and the picture files
            // are renamed from it.
            string SelectNumber = tableParts.PartsNumber;
            bool isUpdateFiles = false;
            // A changed number must be confirmed, and then the picture files are renamed as well.
            if (tableParts.PartsNumber != this.textNumber.Text.Trim())
            {
                CXMessageBox win = new CXMessageBox(BoxType.Ask, "确认要修改编码" + this.textNumber.Text.Trim() + "吗？");
                win.ShowDialog();
                if (win.DialogResult == false)
                {
                    return;
                }
                isUpdateFiles = true;
            }

            string s_PartsColor = ""; ;
            // Colour is saved as the label of the chosen comColor entry, or as empty when none is
            // chosen.
            var comColorItem = comColor.SelectedItem;
            if (comColorItem != null)
            {
                s_PartsColor = ((comColorItem as ComboBoxItem).Content as TextBlock).Text;
            }

            int StyleID, MatTypeID, SalesID;
            // TryParse leaves an id at 0 when the selected value does not parse.
            int.TryParse(comStyle.SelectedValue.ToString(), out StyleID);
            int.TryParse(comMater.SelectedValue.ToString(), out MatTypeID);
            int.TryParse(comCompany.SelectedValue.ToString(), out SalesID);

            int PartsPrice;
            // An empty price box is read as "0"; anything else must parse as a whole number. For
            // example, "12.5" is refused with 价格格式不正确 and nothing is saved.
            if (!int.TryParse(textPrice.Text.Trim() == "" ? "0" : textPrice.Text.Trim(), out PartsPrice))
            {
                StyleHelper.ShowMessageBox_Error("价格格式不正确");
                return;
            }
            tableParts.PartsName = textName.Text.Trim();
            tableParts.SalesID = SalesID;
            tableParts.PartsNumber = this.textNumber.Text.Trim();
            tableParts.PartsSpecs = textSpecs.Text.Trim();
            // An empty box counts as 0. The value was parsed and checked above.
            tableParts.PartsPrice = PartsPrice;
            tableParts.MatTypeID = MatTypeID;
            tableParts.StyleID = StyleID;
            tableParts.PartsColor = s_PartsColor;

            
            var BigTypeItem = BigType.SelectedItem;
            // BigClass is stored as the Tag code of the chosen BigType entry, for example "10" for
            // 橱柜衣柜.
            if (BigTypeItem != null)
            {
                tableParts.BigClass = ((BigTypeItem as ComboBoxItem).Content as TextBlock).Tag.ToString();
            }

            // Files are renamed before the database update. If a target name already exists, the
            // save stops and the object's number goes back to the old one. The other fields set
            // above stay changed on the object until the list reloads.
            if (isUpdateFiles && !UpdateFilesName(SelectNumber, this.textNumber.Text.Trim(), tableParts.SubType))
            {
                CXMessageBox win = new CXMessageBox(BoxType.Info, "已经有" + SelectNumber + "名称的文件，禁止修改");
                win.ShowDialog();
                tableParts.PartsNumber = SelectNumber;
                return;
            }
            // Success is a positive row count, after which the list reloads from the tree
            // selection. A count of 0 shows no message.
            if (NewPartsBaseHelper.UpdateTablePartsByPartsNumber(tableParts, SelectNumber) > 0)
            {
                CXMessageBox win = new CXMessageBox(BoxType.Info, "修改成功");
                win.ShowDialog();
                chapterTree_SelectedItemChanged(null, null);
            }
        }

        //***删除零部件信息***
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // The same guards as editing: a bound product with a non-zero PartsID is required.
            TableParts tableParts = GetSelectPro();
            if (tableParts == null)
            {
                return;
            }
            if (tableParts.PartsID == 0)
            {
                return;
            }
            CXMessageBox win = new CXMessageBox(BoxType.Ask, "产品删除后不能恢复，确认删除吗？");
            win.ShowDialog();
            if (win.DialogResult == true)
            {
                // Deletes by PartsNumber, so every row sharing the number goes too, including
                // copies made by CopyProduct_Image.
                DeleteProduct(tableParts.PartsID, tableParts.PartsNumber);
                chapterTree_SelectedItemChanged(null, null);
            }
        }
        /// <summary>
        /// With byPartsNumber true, every row with the number is removed; otherwise only the row
        /// with PartsID. The three pictures are deleted only when no row with the number remains
        /// afterwards, because copies share PartsNumber and so share the same files. For example,
        /// deleting one of two copies by id keeps the pictures.
        /// </summary>
        public int DeleteProduct(int PartsID, string PartsNumber, bool byPartsNumber = true)
        {
            int ret;
            if (byPartsNumber)
            {
                ret = NewPartsBaseHelper.DeleteTablePartsByPartsNumber(PartsNumber);
            }
            else
            {
                ret = NewPartsBaseHelper.DeleteTablePartsByPartsId(PartsID);
            }
            int count = NewPartsBaseHelper.SelectTablePartsByPartsNumber_Count(PartsNumber);
            if (count <= 0)
            {
                string xjpgPath = exePath + @"product\xjpg\" + PartsNumber + ".jpg";
                string jpgPath = exePath + @"product\jpg\" + PartsNumber + ".jpg";
                string mapsPath = exePath + @"product\maps\" + PartsNumber + ".jpg";
                StyleHelper.Delete_Image(xjpgPath);
                StyleHelper.Delete_Image(jpgPath);
                StyleHelper.Delete_Image(mapsPath);
            }
            return ret;
        }

        //***添加零部件信息***
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Adding needs a subclass node. If no node is selected, or a class node ("m") is
            // selected, a message is shown and nothing is added.
            TablePartsType selectTree = chapterTree.SelectedItem as TablePartsType;
            if (selectTree == null)
            {
                StyleHelper.ShowMessageBox_Error("请先选择分类");
                return;
            }
            string strMemo = selectTree.tagMemo.ToString();
            if (strMemo.Contains("m"))
            {
                StyleHelper.ShowMessageBox_Error("请选择次类");
                return;
            }
            else if (strMemo.Contains("ps"))
            {
                var open = new System.Windows.Forms.OpenFileDialog();
                open.Multiselect = true;
                // comSubType chooses the import kind: index 2 imports .jpg pictures and index 0
                // imports .c3d models. Any other index sets no filter.
                if (comSubType.SelectedIndex == 2)
                {
                    open.Filter = "图片 | *.jpg;";

                    open.Title = "选择导入的图片文件";
                }
                else if (comSubType.SelectedIndex == 0)
                {
                    open.Filter = "模型 | *.c3d;";

                    open.Title = "选择导入的模型文件";
                }
                //打开的是保存的方法
                if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    int ret_all = 0;
                    for (int ai = 0; ai < open.FileNames.Count(); ai++)
                    {
                        string filename = System.IO.Path.GetFileNameWithoutExtension(open.FileNames[ai]);
                        string pngfilename = "";
                        string imgfilename = "";
                        string cxmfilename = "";
                        // A model needs a .jpg and a .png with the same name in the same folder;
                        // if either is missing, that file is skipped with a warning. A .cxm is
                        // optional. For example, chair.c3d needs chair.jpg and chair.png beside
                        // it.
                        if (comSubType.SelectedIndex == 0)
                        {
                            if (System.IO.Path.GetExtension(open.FileNames[ai]) == ".c3d")
                            {
                                string fileDir = System.IO.Path.GetDirectoryName(open.FileNames[ai]);
                                string _select_jpgfileName = fileDir + "\\" + filename + ".jpg";
                                // Files are matched by comparing full path strings exactly, so the
                                // name's case must match what was built from the chosen file.
                                var file = Directory.GetFiles(fileDir, "*.*", SearchOption.TopDirectoryOnly).Where(s => s == _select_jpgfileName).ToArray();
                                if (file.Count() > 0)
                                {
                                    imgfilename = file[0];
                                }
                                else
                                {
                                    CXMessageBox win = new CXMessageBox(BoxType.Warrning, "缺少" + filename + "jpg文件");
                                    win.ShowDialog();
                                    continue;
                                }

                                string _select_pngfileName = fileDir + "\\" + filename + ".png";
                                file = Directory.GetFiles(fileDir, "*.*", SearchOption.TopDirectoryOnly).Where(s => s == _select_pngfileName).ToArray();
                                if (file.Count() > 0)
                                {
                                    pngfilename = file[0];
                                }
                                else
                                {
                                    CXMessageBox win = new CXMessageBox(BoxType.Warrning, "缺少" + filename + "png文件");
                                    win.ShowDialog();
                                    continue;
                                }

                                string _select_cxmfileName = fileDir + "\\" + filename + ".cxm";
                                file = Directory.GetFiles(fileDir, "*.*", SearchOption.TopDirectoryOnly).Where(s => s == _select_cxmfileName).ToArray();
                                if (file.Count() > 0)
                                {
                                    cxmfilename = file[0];
                                }
                            }
                        }

                        // Each file gets the next id from the helper and a number built from that
                        // id, a random value from 1000 to 9998 and the loop index. String
                        // concatenation appends ai and then 1 as text, so id 57, random 4821 and
                        // the first file (ai = 0) give "57-4821-01".
                        string newID = NewPartsBaseHelper.GetTablePartsForId();
                        Random rd = new Random();
                        int rdi = rd.Next(1000, 9999);
                        string newNumber = newID + "-" + rdi + "-" + ai + 1;
                        //匹配style id
                        int StyleID, MatTypeID, SalesID;
                        // With no selection, the ?. yields null, which TryParse turns into 0.
                        int.TryParse(comStyle.SelectedValue?.ToString(), out StyleID);
                        int.TryParse(comMater.SelectedValue?.ToString(), out MatTypeID);
                        int.TryParse(comCompany.SelectedValue?.ToString(), out SalesID);
                        string PartsColor = "";
                        // Colour comes from comColor's index: 0 is 深色, 1 is 浅色, and anything else
                        // is empty.
                        if (comColor.SelectedIndex == 0)
                        {
                            PartsColor = "深色";

                        }
                        else if (comColor.SelectedIndex == 1)
                        {
                            PartsColor = "浅色";
                        }
                        // The name is the file name without its extension. Price, labour and brand
                        // start at 0 or empty, and the unit is 片.
                        TableParts parts = new TableParts();
                        parts.PartsID = int.Parse(newID);
                        parts.StyleID = StyleID;
                        parts.PSTypeID = int.Parse(selectTree.id);
                        parts.PartsNumber = newNumber;
                        parts.PartsName = filename;
                        parts.PartsBrand = "";
                        parts.PartsSpecs = textSpecs.Text.Trim();
                        parts.PartsPrice = 0;
                        parts.PartsPricePer = 0;
                        parts.PartsColor = PartsColor;
                        parts.CUintID = (int)dz_PartsCUnit.片;
                        parts.SalesID = SalesID;
                        parts.LabourCost = 0;
                        parts.LabourID = 0;
                        parts.MatTypeID = MatTypeID;
                        var BigTypeItem = BigType.SelectedItem;
                        // BigClass is set only while BigType is visible.
                        if (BigType.Visibility == Visibility.Visible)
                        {
                            if (BigTypeItem != null)
                            {
                                parts.BigClass = ((BigTypeItem as ComboBoxItem).Content as TextBlock).Tag.ToString();
                            }
                        }

                        // ret_all sums the helper's return value for each insert, and the final
                        // message reports that sum.
                        int t_R = NewPartsBaseHelper.InsertTableParts(parts);
                        ret_all += t_R;

                        // Pictures are copied, overwriting, into xjpg, jpg and maps under the new
                        // number. Models copy the png into models, the jpg into jpg and xjpg, then
                        // the optional cxm and the c3d itself. Other subtypes insert rows but copy
                        // no files.
                        if (comSubType.SelectedIndex == 2)
                        {
                            string _imgPath_folder_A = exePath + @"product\xjpg\" + newNumber + ".jpg";
                            string _imgPath_folder_B = exePath + @"product\jpg\" + newNumber + ".jpg";
                            string _imgPath_folder_C = exePath + @"product\maps\" + newNumber + ".jpg";
                            File.Copy(open.FileNames[ai], _imgPath_folder_A, true);
                            File.Copy(open.FileNames[ai], _imgPath_folder_B, true);
                            File.Copy(open.FileNames[ai], _imgPath_folder_C, true);
                        }
                        else if (comSubType.SelectedIndex == 0)
                        {
                            string _imgPath_folder_A = exePath + @"product\models\" + newNumber + ".png";
                            string _imgPath_folder_A2 = exePath + @"product\xjpg\" + newNumber + ".jpg";
                            string _imgPath_folder_B = exePath + @"product\jpg\" + newNumber + ".jpg";

                            string _modelPath_folder_A = exePath + @"product\models\" + newNumber + ".cxm";
                            string _modelPath_folder_B = exePath + @"product\models\" + newNumber + ".c3d";
                            File.Copy(pngfilename, _imgPath_folder_A, true);
                            File.Copy(imgfilename, _imgPath_folder_B, true);
                            File.Copy(imgfilename, _imgPath_folder_A2, true);
                            if (cxmfilename != "")
                            {
                                File.Copy(cxmfilename, _modelPath_folder_A, true);
                            }
                            File.Copy(open.FileNames[ai], _modelPath_folder_B, true);
                        }
                    }
                    CXMessageBox win2 = new CXMessageBox(BoxType.Info, "成功加入了" + ret_all.ToString() + "条数据");
                    win2.ShowDialog();
                    // Reloads the product list from the current tree selection.
                    chapterTree_SelectedItemChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Renames a product's files from number to newNumber folder by folder. Type "2" covers the
        /// .jpg in jpg, xjpg and maps. Type "0" covers the .jpg in jpg and xjpg and every extension
        /// under models. Any other type renames nothing and returns true. It returns false when a
        /// target already exists, or after showing the stack trace when any exception occurs, such
        /// as a missing folder.
        /// </summary>
        public static bool UpdateFilesName(string number, string newNumber, string type)
        {
            try
            {
                string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                if (type == "2")
                {
                    DirectoryInfo folder = new DirectoryInfo(exePath + "\\product\\jpg\\");
                    foreach (FileInfo fi in folder.GetFiles(number + ".jpg"))
                    {
                        if (System.IO.File.Exists(exePath + "\\product\\jpg\\" + newNumber + ".jpg"))
                        {
                            return false;
                        }
                        fi.MoveTo(exePath + "\\product\\jpg\\" + newNumber + ".jpg");
                    }
                    folder = new DirectoryInfo(exePath + "\\product\\xjpg\\");
                    foreach (FileInfo fi in folder.GetFiles(number + ".jpg"))
                    {
                        if (System.IO.File.Exists(exePath + "\\product\\xjpg\\" + newNumber + ".jpg"))
                        {
                            return false;
                        }
                        fi.MoveTo(exePath + "\\product\\xjpg\\" + newNumber + ".jpg");
                    }
                    folder = new DirectoryInfo(exePath + "\\product\\maps\\");
                    foreach (FileInfo fi in folder.GetFiles(number + ".jpg"))
                    {
                        if (System.IO.File.Exists(exePath + "\\product\\maps\\" + newNumber + ".jpg"))
                        {
                            return false;
                        }
                        fi.MoveTo(exePath + "\\product\\maps\\" + newNumber + ".jpg");
                    }
                }
                else if (type == "0")
                {
                    DirectoryInfo folder = new DirectoryInfo(exePath + "\\product\\jpg\\");
                    foreach (FileInfo fi in folder.GetFiles(number + ".jpg"))
                    {
                        if (System.IO.File.Exists(exePath + "\\product\\jpg\\" + newNumber + ".jpg"))
                        {
                            return false;
                        }
                        fi.MoveTo(exePath + "\\product\\jpg\\" + newNumber + ".jpg");
                    }
                    folder = new DirectoryInfo(exePath + "\\product\\xjpg\\");
                    foreach (FileInfo fi in folder.GetFiles(number + ".jpg"))
                    {
                        if (System.IO.File.Exists(exePath + "\\product\\xjpg\\" + newNumber + ".jpg"))
                        {
                            return false;
                        }
                        fi.MoveTo(exePath + "\\product\\xjpg\\" + newNumber + ".jpg");
                    }
                    folder = new DirectoryInfo(exePath + "\\product\\models\\");
                    // The pattern number + ".*" picks up every extension stored for the number;
                    // for example, 57.c3d, 57.cxm and 57.png become 58.c3d, 58.cxm and 58.png.
                    foreach (FileInfo fi in folder.GetFiles(number + ".*"))
                    {
                        string exts = Path.GetExtension(fi.Name);
                        if (System.IO.File.Exists(exePath + "\\product\\models\\" + newNumber + exts))
                        {
                            return false;
                        }
                        fi.MoveTo(exePath + "\\product\\models\\" + newNumber + exts);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace.ToString());
                return false;
            }
        }

        //***类型选择改变***
        private void comBigClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //***加载信息***
            LoadMotorFurniture();
        }
        #endregion

        #region 零部件选择
        private List<TableParts> GetSelectsPro()
        {
            List<TableParts> selectedParts = new List<TableParts>();
            // Collects every TableParts among the list's selected items for the batch actions. The
            // list is empty when nothing is selected.
            if (listData.SelectedItems.Count > 0)
            {
                foreach (var item in listData.SelectedItems)
                {
                    TableParts tableParts = item as TableParts;
                    if (tableParts != null)
                    {
                        selectedParts.Add(tableParts);
                    }
                }
            }
            return selectedParts;
        }
        /// <summary>
        /// Single-product actions use the part last bound by Bind_XiangQin, not the list's current
        /// selection.
        /// </summary>
        private TableParts GetSelectPro()
        {
            return SelectOneParts;
        }
        private void textPrice_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        //输入正则限制
        private void textPicWidth_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Blocks typed text containing any non-digit: "5" passes, while "5." or "-" is
            // refused. Pasted text does not raise this event.
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex("[^0-9]+");
            e.Handled = re.IsMatch(e.Text);
        }
        /// <summary>
        /// windosx图片优先加载
        /// </summary>
        /// <param name="imgPath">原图片地址</param>
        /// <returns>产品库图片</returns>
        public string Get_Image(string imgPath, string PartsNumber)
        {
            // Returns the first existing picture in the order xjpg, jpg, maps, or imgPath
            // unchanged when none exists. The list passes the placeholder here and the editor
            // passes "".
            string xjpgPath = exePath + @"\product\xjpg\" + PartsNumber + ".jpg";
            string jpgPath = exePath + @"\product\jpg\" + PartsNumber + ".jpg";
            string mapsPath = exePath + @"\product\maps\" + PartsNumber + ".jpg";
            if (File.Exists(xjpgPath))
            {
                imgPath = xjpgPath;
            }
            else if (File.Exists(jpgPath))
            {
                imgPath = jpgPath;
            }
            else if (File.Exists(mapsPath))
            {
                imgPath = mapsPath;
            }
            return imgPath;
        }

        public void Bind_XiangQin(TableParts tableParts)
        {
            // Fills the editor and stores the part as SelectOneParts; a null part is ignored.
            if (tableParts == null)
            {
                return;
            }

            SelectOneParts = tableParts;
            textName.Text = tableParts.PartsName;
            textNumber.Text = tableParts.PartsNumber;
            textSpecs.Text = tableParts.PartsSpecs;
            ChangeComeBoxItem(comColor, tableParts.PartsColor);
            string bigtype = tableParts.BigClass;
            // An empty class becomes "0", which ChangeComeBoxItem matches against the Tag of the
            // 衣柜 entry.
            if (bigtype == "")
            {
                bigtype = "0";
            }
            ChangeComeBoxItem(BigType, bigtype);
            // An id that matches no entry leaves SelectedItem null, so the first entry is taken
            // instead. Saving then writes that entry's id.
            comCompany.SelectedValue = tableParts.SalesID;
            if (comCompany.SelectedItem == null)
            {
                if (comCompany.Items.Count > 0)
                {
                    comCompany.SelectedIndex = 0;
                }
            }

            comStyle.SelectedValue = tableParts.StyleID;
            if (comStyle.SelectedItem == null)
            {
                if (comStyle.Items.Count > 0)
                {
                    comStyle.SelectedIndex = 0;
                }
            }

            comMater.SelectedValue = tableParts.MatTypeID;
            if (comMater.SelectedItem == null)
            {
                if (comMater.Items.Count > 0)
                {
                    comMater.SelectedIndex = 0;
                }
            }
            // With an empty default, there is no path when none of the three pictures exists.
            string imgPath = Get_Image("", tableParts.PartsNumber);

            StyleHelper.Bind_Image(imgMain, imgPath, false);
        }

        private void listData_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null)
            {
                if (e.AddedItems.Count > 0)
                {
                    // The last added item is bound, so with several selected the editor shows the
                    // one most recently added. Removing items alone leaves the editor unchanged.
                    if (e.AddedItems[e.AddedItems.Count - 1] is TableParts tableParts)
                    {
                        Bind_XiangQin(tableParts);
                    }
                }
            }

        }
        #endregion

        #region 增改查模型及产品数据文件转移
        private void Opt_AddUpFile_Click(object sender, RoutedEventArgs e)
        {
            //更新模型
            List<TableParts> tableParts = GetSelectsPro();
            if (tableParts.Count > 0)
            {
                MoveFileS(tableParts, false);
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("请选择要更新的产品");
            }
            return;
        }
        private void Opt_DelProduct_Click(object sender, RoutedEventArgs e)
        {
            //删除产品
            List<TableParts> tableParts = GetSelectsPro();
            if (tableParts.Count > 0)
            {
                if (StyleHelper.ShowMessageBox_Ask("产品删除后不能恢复，确认删除吗？"))
                {
                    // Yes deletes by PartsNumber, removing every copy that shares the number. No
                    // deletes only each selected row by PartsID.
                    bool isDeleteImage = StyleHelper.ShowMessageBox_Ask_YesNo("是否删除复制到其他目录的产品？");
                    foreach (var item in tableParts)
                    {
                        DeleteProduct(item.PartsID, item.PartsNumber, isDeleteImage);
                    }
                    chapterTree_SelectedItemChanged(null, null);
                }
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("请选择你要批量删除的数据");
            }
            return;
        }
        private void Opt_AddProduct_Click(object sender, RoutedEventArgs e)
        {
            //添加产品
            Button_Click_2(sender, e);
        }
        private void Opt_AddOther_Click(object sender, RoutedEventArgs e)
        {
            //复制产品
            List<TableParts> tableParts = GetSelectsPro();
            if (tableParts.Count > 0)
            {
                // The target subclass comes from the manger_Tree dialog; if the dialog is
                // cancelled, nothing happens.
                TablePartsType TablePart = ShowSelectPartsType();
                if (TablePart != null)
                {
                    CopyProduct_Image(TablePart, tableParts);
                }
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("请选择你要复制的产品");
            }
            return;
        }
        public TablePartsType ShowSelectPartsType()
        {
            TablePartsType ret_TablePartsType = null;

            manger_Tree win = new manger_Tree();
            win.Owner = this;
            // The dialog's nullable result is read with .Value, and ret_TablePartsType is taken
            // only when it is true.
            if (win.ShowDialog().Value)
            {
                ret_TablePartsType = win.ret_TablePartsType;
            }

            return ret_TablePartsType;
        }
        /// <summary>
        /// 复制产品
        /// </summary>
        /// <param name="selectTree"></param>
        /// <param name="parts"></param>
        public void CopyProduct_Image(TablePartsType selectTree, List<TableParts> parts)
        {
            if (selectTree == null)
            {
                StyleHelper.ShowMessageBox_Error("请先选择分类");
                return;
            }
            string strMemo = selectTree.tagMemo.ToString();
            if (strMemo.Contains("m"))
            {
                StyleHelper.ShowMessageBox_Error("请选择次类");
                return;
            }
            else if (strMemo.Contains("ps"))
            {
                int ret_no = 0;
                foreach (var item in parts)
                {
                    // Each selected object gets a new PartsID and the target subclass, then is
                    // inserted as a new row. PartsNumber is kept, so the copy shares the
                    // original's picture files. The objects in the current list are changed in
                    // place until the reload below.
                    string newID = NewPartsBaseHelper.GetTablePartsForId();
                    item.PartsID = int.Parse(newID);
                    item.PSTypeID = int.Parse(selectTree.id);
                    int ret = NewPartsBaseHelper.InsertTableParts(item);
                    if (ret > 0)
                    {
                        ret_no++;
                    }
                }
                CXMessageBox win = new CXMessageBox(BoxType.Info, "成功加入了" + ret_no.ToString() + "条数据");
                win.ShowDialog();

                chapterTree_SelectedItemChanged(null, null);
            }
        }
        /// <summary>
        /// 按名称筛选产品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Opt_SelectDT(object sender, RoutedEventArgs e)
        {
            SelectDT();
        }
        void SelectDT()
        {
            // Filters the loaded list by a case-sensitive substring of PartsName without changing
            // TablePartsList. Empty text shows every product.
            if (TablePartsList != null)
            {
                if (TablePartsList.Count > 0)
                {
                    string txt = obj_select.Text.Trim();
                    List<TableParts> TablePartsList_Select = TablePartsList.FindAll(x => x.PartsName.Contains(txt));

                    listData.ItemsSource = null;
                    listData.ItemsSource = TablePartsList_Select;

                }
            }

        }
        private void opt_ChangeImage(object sender, RoutedEventArgs e)
        {
            // Replaces the bound product's pictures by copying the chosen file over its xjpg, jpg
            // and maps files. A .jpg filter is set only in picture mode (index 2).
            TableParts currentTableParts = GetSelectPro();
            if (currentTableParts != null)
            {
                var open = new System.Windows.Forms.OpenFileDialog();
                if (comSubType.SelectedIndex == 2)
                {
                    open.Filter = "图片 | *.jpg;";
                    open.Title = "选择替换的图片文件";
                }
                //打开的是保存的方法
                if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //图片路径
                    string imgPath = open.FileName;

                    string _imgPath_folder_A = exePath + @"product\xjpg\" + currentTableParts.PartsNumber + ".jpg";
                    string _imgPath_folder_B = exePath + @"product\jpg\" + currentTableParts.PartsNumber + ".jpg";
                    string _imgPath_folder_C = exePath + @"product\maps\" + currentTableParts.PartsNumber + ".jpg";
                    File.Copy(imgPath, _imgPath_folder_A, true);
                    File.Copy(imgPath, _imgPath_folder_B, true);
                    File.Copy(imgPath, _imgPath_folder_C, true);
                    chapterTree_SelectedItemChanged(null, null);
                }
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("请先选择产品");
                return;
            }
        }
        /// <summary>
        /// 移动产品到其他分类
        /// </summary>
        /// <param name="selectTree"></param>
        /// <param name="parts"></param>
        public void UpProduct(TablePartsType selectTree, List<TableParts> parts)
        {
            if (selectTree == null)
            {
                StyleHelper.ShowMessageBox_Error("请先选择分类");
                return;
            }
            string strMemo = selectTree.tagMemo.ToString();
            if (strMemo.Contains("m"))
            {
                StyleHelper.ShowMessageBox_Error("请选择次类");
                return;
            }
            else if (strMemo.Contains("ps"))
            {
                int ret_no = 0;
                foreach (var item in parts)
                {
                    // Moves rather than copies: each part keeps its id and number, only PSTypeID
                    // changes, and the row is saved by id. The message counts rows the helper
                    // reported as updated.
                    item.PSTypeID = Convert.ToInt32(selectTree.id);
                    if (NewPartsBaseHelper.UpdateTablePartsByPartsID(item) > 0)
                    {
                        ret_no++;
                    }
                }
                CXMessageBox win = new CXMessageBox(BoxType.Info, "成功修改" + ret_no.ToString() + "条数据");
                win.ShowDialog();
                chapterTree_SelectedItemChanged(null, null);
            }
        }
        private void Opt_MoveOther_Click(object sender, RoutedEventArgs e)
        {
            // Acts on every selected product and asks for the target subclass through manger_Tree.
            List<TableParts> tableParts = GetSelectsPro();
            if (tableParts.Count > 0)
            {
                TablePartsType TablePart = ShowSelectPartsType();
                if (TablePart != null)
                {
                    UpProduct(TablePart, tableParts);
                }
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("请选择你要移动的产品");
            }
            return;
        }
        private void obj_select_KeyUp(object sender, KeyEventArgs e)
        {
            // Filtering reruns on each key release, so the list follows the search box as it is
            // typed.
            SelectDT();
        }
        #endregion
    }
}
