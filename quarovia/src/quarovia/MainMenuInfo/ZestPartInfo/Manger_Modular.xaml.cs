/*
 * A window for managing a catalog kept in one of two Access-style .mdb databases, picked by the
 * MangerType given to the constructor. The catalog has a tree of types, a tree of styles, and
 * entry rows (TableCompose) filed under one type and one style. Selecting a node in either tree
 * stores its ID in SelectTypeID or SelectStyleID and redraws the entry tiles through Bind_Compose.
 * Right-click menus on both trees and on each tile build SQL text, run it on optDB through
 * ZenroroStandardServices, then rebind the affected tree or the tile panel. Each entry's XML and
 * JPG files live in xml, jpg and xjpg folders under the application base, named by the entry's
 * Number column, which is what pairs a row with its files.
 */
using BririVik;
using quarovia.Popup;
using JallaNex.Helper;
using LorriVo.standard;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WPF3D.Helper;

namespace quarovia.MainMenuInfo.ZestPartInfo
{
    public partial class Manger_Modular : Window
    {
        /// <summary>
        /// Set once in the constructor. It picks both the database path here and the file root,
        /// which GetOptImgPath and Bind_Compose each work out again from the same two cases.
        /// </summary>
        public MangerType optTP { get; set; }
        public string optDB = "";
        /// <summary>
        /// Application base directory. It is the root for every file path, joined with
        /// "\\standard\\" or "\\Promotion\\" depending on optTP.
        /// </summary>
        private static readonly string AppPtah = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        /// <summary>
        /// -1 means no type has been chosen yet. AddProduct refuses to add while either ID is still
        /// -1, and Bind_Compose receives the value as given.
        /// </summary>
        public int SelectTypeID = -1;
        /// <summary>
        /// -1 means no style has been chosen yet. It is updated only by
        /// TreeLocalStyle_SelectedItemChanged.
        /// </summary>
        public int SelectStyleID = -1;
        public Manger_Modular(MangerType tp)
        {
            InitializeComponent();
            optTP = tp;
            if (optTP == MangerType.BiaoZhunMoKuai)
            {
                // Relative database path handed to every ZenroroStandardServices call. If the
                // type is neither of the two handled values, it stays "".
                optDB = "\\standard\\db\\standard.mdb";
                textTitle.Text = "标准模块管理";
            }
            else if (optTP == MangerType.TaoCan)
            {
                optDB = "\\Promotion\\db\\standard.mdb";
                textTitle.Text = "1988套餐管理";
            }
            // Both trees are bound before the selection handlers are attached.
            BindFenGe();
            BindMain();
            this.TreeLocalStyle.SelectedItemChanged += TreeLocalStyle_SelectedItemChanged;
            this.TreeLocalProductStandard.SelectedItemChanged += TreeLocalProductStandard_SelectedItemChanged;
        }

        /// <summary>
        /// Doubles each single quote so a name can sit inside a '...' literal in the SQL built
        /// below. For example, O'Neil becomes O''Neil. A null value is returned as null, and
        /// string.Format then renders it as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Converts the chosen type's ID with Convert.ToInt32 and redraws the tiles. It passes
        /// whatever style ID is stored at that moment, which may still be -1.
        /// </summary>
        private void TreeLocalProductStandard_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (TreeLocalProductStandard.SelectedValue != null)
            {
                var nd = TreeLocalProductStandard.SelectedValue as TableType;
                SelectTypeID = Convert.ToInt32(nd.ID);
                Bind_Compose(SelectTypeID, SelectStyleID);
            }
        }

        /// <summary>
        /// The mirror of the type handler. It stores the style ID and redraws with the current
        /// SelectTypeID.
        /// </summary>
        private void TreeLocalStyle_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (TreeLocalStyle.SelectedValue != null)
            {
                var nd = TreeLocalStyle.SelectedValue as TableStyle;
                SelectStyleID = Convert.ToInt32(nd.ID);
                Bind_Compose(SelectTypeID, SelectStyleID);
            }
        }

        #region 绑定数据
        /// <summary>
        /// Loads every TableType row. If the list is empty it returns without touching DataContext,
        /// so the tree keeps whatever it was last bound to.
        /// </summary>
        public void BindMain()
        {
            List<TableType> optStandDt = new List<TableType>();
            optStandDt = ZenroroStandardServices.SelectTableType(optDB, -1);
            if (optStandDt.Count == 0)
            {
                return;
            }

            ViewModelTableType vm = new ViewModelTableType(optStandDt);
            // Expands the first root. If that root has children, the first child is expanded and
            // selected, and so is that child's first child if it has one. For a chain A > B > C, C
            // ends up selected.
            vm.TreeNodes[0].IsExpanded = true;
            if (vm.TreeNodes[0].ChildList != null && vm.TreeNodes[0].ChildList.Count > 0)
            {
                vm.TreeNodes[0].ChildList[0].IsExpanded = true;
                vm.TreeNodes[0].ChildList[0].IsSelected = true;
                if (vm.TreeNodes[0].ChildList[0].ChildList.Count != 0)
                {
                    vm.TreeNodes[0].ChildList[0].ChildList[0].IsExpanded = true;
                    vm.TreeNodes[0].ChildList[0].ChildList[0].IsSelected = true;
                }
            }
            this.TreeLocalProductStandard.DataContext = vm.TreeNodes;
        }
        /// <summary>
        /// Same pattern for styles, but only the first root is expanded and selected.
        /// </summary>
        public void BindFenGe()
        {
            List<TableStyle> optStandDt = new List<TableStyle>();
            optStandDt = ZenroroStandardServices.SelectTableStyle(optDB, -1);
            if (optStandDt.Count == 0)
            {
                return;
            }

            ViewModelTableStyle vm = new ViewModelTableStyle(optStandDt);
            if (vm.TreeNodes.Count > 0)
            {
                vm.TreeNodes[0].IsExpanded = true;
                vm.TreeNodes[0].IsSelected = true;
            }
            this.TreeLocalStyle.DataContext = vm.TreeNodes;
        }
        /// <summary>
        /// The panel is cleared before the check, so having no type node selected leaves it empty.
        /// The check looks at the tree's current selection, not at the typeID argument.
        /// </summary>
        public void Bind_Compose(int typeID, int styleID)
        {
            var nd = TreeLocalProductStandard.SelectedValue as TableType;
            this.PanelTwo.Children.Clear();
            if (nd == null)
            {
                return;
            }
            string pathFile = "";
            List<TableCompose> optStandDt = new List<TableCompose>();
            optStandDt = ZenroroStandardServices.SelectTableCompose(typeID.ToString(), optDB, styleID);
            if (optTP == MangerType.BiaoZhunMoKuai)
            {
                pathFile = AppPtah + "\\standard\\";
            }
            else if (optTP == MangerType.TaoCan)
            {
                pathFile = AppPtah + "\\Promotion\\";
            }
            // One tile is added per entry row, in the order the service returns them.
            foreach (TableCompose dt in optStandDt)
            {
                RadioButton rb = this.CreatePanelModel(pathFile, dt);
                this.PanelTwo.Children.Add(rb);
            }
        }
        /// <summary>
        /// Builds one clickable tile: a 90×118 panel with the entry's JPG above its name. The entry
        /// object is kept in Tag, and the right-click menu reads it from there.
        /// </summary>
        public RadioButton CreatePanelModel(string pathFile, TableCompose dt)
        {
            BitmapImage image = FileHelper.LoadImageFreeze(pathFile + "jpg\\" + dt.Number + ".jpg", false);
            var sp = new StackPanel()
            {
                Width = 90,
                Height = 118,
                Margin = new Thickness(10, 5, 0, 2)
            };
            var img = new Image();
            img.Height = 100;
            // The image is assigned only when loading produced a stream. Otherwise the tile keeps
            // an empty Image of height 100, so a missing JPG gives a blank tile rather than an
            // error here.
            if (image != null && image.StreamSource != null)
            {
                img.Source = image;
            }

            img.ToolTip = dt.Name;
            var tb = new TextBlock()
            {
                FontSize = 12,
                Text = dt.Name,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                Foreground = textTitle.Foreground,
                Margin = new Thickness(0, 2, 0, 0)
            };
            sp.Children.Add(img);
            sp.Children.Add(tb);
            RadioButton rb = new RadioButton()
            {
                Style = this.FindResource("RDOButtonCl") as Style,
                Content = sp,
                Tag = dt
            };
            rb.PreviewMouseRightButtonDown += Rb_PreviewMouseRightButtonDown;
            rb.Checked += Rb_Checked;
            return rb;
        }

        /// <summary>
        /// Checks the tile first so it is shown as the one being acted on, then builds its menu:
        /// rename, replace image, replace XML and delete. Each lambda captures comp, the entry the
        /// menu was built for.
        /// </summary>
        private void Rb_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var rb = sender as RadioButton;
            if (rb != null)
            {
                TableCompose comp = rb.Tag as TableCompose;
                if (comp != null)
                {
                    rb.IsChecked = true;
                    ContextMenu cm = new ContextMenu();
                    MenuItem mItem = new MenuItem();

                    mItem = new MenuItem();
                    mItem.Header = "修改名称";

                    mItem.Click += (s, a) =>
                    {
                        Add_MangerModular add = AddUpShowPop();
                        add.Title_Name.Text = "修改名称";
                        add.obj_Name.Text = comp.Name;
                        add.ShowDialog();
                        if (add.IsEnter)
                        {
                            string _newName = add.obj_Name.Text;
                            if (!string.IsNullOrWhiteSpace(_newName))
                            {
                                // Renames the row by ID, then rebuilds the panel with the current
                                // selections so the tile shows the new name.
                                string sql = string.Format(@"update  TableCompose set Name='{0}' where ID={1}", SqlText(_newName), comp.ID);
                                ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                                this.Bind_Compose(SelectTypeID, SelectStyleID);
                            }
                        }
                    };
                    cm.Items.Add(mItem);
                    mItem = new MenuItem();
                    mItem.Header = "替换图片";

                    mItem.Click += (s, a) =>
                    {
                        string selectFilePath = ShowSelectFile("|*.jpg");
                        if (File.Exists(selectFilePath))
                        {
                            // Overwrites the full image and the thumbnail under the entry's
                            // existing Number. The row itself does not change, and the panel is
                            // rebuilt only so the tile reloads the picture.
                            CopyImgFile(selectFilePath, comp.Number);
                            this.Bind_Compose(SelectTypeID, SelectStyleID);
                            new CXMessageBox(BoxType.Info, "替换成功").ShowDialog();
                        }
                    };
                    cm.Items.Add(mItem);
                    mItem = new MenuItem();
                    mItem.Header = "替换XML";

                    mItem.Click += (s, a) =>
                    {
                        string selectFilePath = ShowSelectFile("|*.xml");
                        if (File.Exists(selectFilePath))
                        {
                            // Only the file on disk changes. There is no rebind, because tiles
                            // show nothing taken from the XML.
                            CopyXMLFile(selectFilePath, comp.Number);
                            new CXMessageBox(BoxType.Info, "替换成功").ShowDialog();
                        }
                    };
                    cm.Items.Add(mItem);

                    // cm is the same object that the delete item is added to below, so that item
                    // still appears in this menu.
                    rb.ContextMenu = cm;

                    mItem = new MenuItem();
                    mItem.Header = "删除";

                    mItem.Click += (s, a) =>
                    {
                        CXMessageBox cxmBox = new CXMessageBox(BoxType.Ask, "确认删除吗?");
                        var dialogResult = cxmBox.ShowDialog();

                        if (dialogResult == true)
                        {
                            // Runs only when the confirm dialog returns true, and it removes only
                            // the row. The XML and JPG files named by comp.Number stay on disk.
                            string sql = string.Format(@"delete from [TableCompose]  where ID={0}", comp.ID);
                            ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                            this.Bind_Compose(SelectTypeID, SelectStyleID);
                        }
                    };
                    cm.Items.Add(mItem);
                }
            }
        }

        #endregion

        #region 添加组件
        /// <summary>
        /// Returns "" if the user cancels. Callers test File.Exists, which is false for "".
        /// Multiselect is on, but only FileName, the first selected file, is returned. The filter
        /// strings passed in have an empty description before the bar.
        /// </summary>
        public string ShowSelectFile(string filter)
        {
            string filePath = "";
            System.Windows.Forms.OpenFileDialog dg = new System.Windows.Forms.OpenFileDialog();
            dg.Multiselect = true;
            dg.Title = "请选择文件";
            dg.Filter = filter;
            if (dg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                filePath = dg.FileName;
            }
            return filePath;
        }
        //添加部件
        private void AddProduct(object sender, RoutedEventArgs e)
        {
            // The style check comes before the type check, so with neither chosen only the style
            // message is shown.
            if (this.SelectStyleID == -1)
            {
                new CXMessageBox(BoxType.Error, "请在左侧选择风格").ShowDialog();
                return;
            }
            if (this.SelectTypeID == -1)
            {
                new CXMessageBox(BoxType.Error, "请在左侧选择类型").ShowDialog();
                return;
            }
            string selectFilePath = ShowSelectFile("|*.XML");
            if (File.Exists(selectFilePath))
            {
                var xmlPath = selectFilePath;
                //选择xml后+.jpg代表要选择的图片路径
                var imgPath = Path.GetDirectoryName(xmlPath) + "\\" + Path.GetFileNameWithoutExtension(xmlPath) + ".jpg";
                if (File.Exists(imgPath))
                {
                    // The new entry's Number is built from the local time: twelve digits from year
                    // to minute, a hyphen, then seven digits of fractional seconds. It names both
                    // copied files and is stored in the row.
                    string number = DateTime.Now.ToString("yyyyMMddHHmm-fffffff");
                    int styleID = SelectStyleID;
                    int typeid = SelectTypeID;
                    // The entry's display name is the XML file name without its extension.
                    string name = Path.GetFileNameWithoutExtension(xmlPath);
                    string new_Number = number;
                    // Files are copied before the insert. If the insert does not report exactly
                    // one affected row, the copies stay on disk and no message is shown.
                    CopyXMLFile(xmlPath, new_Number);
                    CopyImgFile(imgPath, new_Number);
                    string sql = string.Format(@"insert into TableCompose([StyleID],[TypeID],[Name],[Number]) values('{0}','{1}','{2}','{3}')", styleID, typeid, SqlText(name), new_Number);
                    if (ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql) == 1)
                    {
                        new CXMessageBox(BoxType.Info, "添加成功").ShowDialog();
                        // Rebinds with the IDs captured before the dialogs, which match the ones
                        // stored in the new row.
                        this.Bind_Compose(typeid, styleID);
                    }
                }
                else
                {
                    new CXMessageBox(BoxType.Error, "请确保选择XML下有同名.jpg文件").ShowDialog();
                }
            }


        }
        /// <summary>
        /// 获取部件文件根路径
        /// </summary>
        public string GetOptImgPath()
        {
            // Returns "" for any other type, so the file paths built from it become relative, such
            // as "xml\\name.xml".
            string optPath = "";
            if (optTP == MangerType.BiaoZhunMoKuai)
            {
                optPath = AppPtah + "\\standard\\";
            }
            else if (optTP == MangerType.TaoCan)
            {
                optPath = AppPtah + "\\Promotion\\";
            }
            return optPath;
        }
        public void CopyXMLFile(string selectPath, string number)
        {
            // For example, Number N maps to <root>xml\N.xml, replacing any file already there.
            string _newPath = this.GetOptImgPath() + "xml\\" + number + ".xml";
            CopyFile(selectPath, _newPath);
        }
        public void CopyImgFile(string selectPath, string number)
        {
            // Writes two files for one image. A thumbnail goes to xjpg and an unchanged copy goes
            // to jpg, both named <Number>.jpg. Bind_Compose reads only the jpg copy.
            var  optPath = this.GetOptImgPath();
            string _newPath = optPath + "jpg\\" + number + ".jpg";
            string xjpgPath = optPath + "xjpg\\" + number + ".jpg";
            ImageWork.GetPicThumbnail(selectPath, xjpgPath, 30);
            CopyFile(selectPath, _newPath);
        }
        public void CopyFile(string oldPath, string newPath)
        {
            // File.Copy(string, string) throws if the target exists, so an old file is deleted
            // first. This is what lets the replace menu items overwrite.
            if (File.Exists(newPath))
            {
                File.Delete(newPath);
            }
            File.Copy(oldPath, newPath);
        }

        private void Rb_Checked(object sender, RoutedEventArgs e)
        {
            (sender as RadioButton).IsChecked = true;
        }
        #endregion
        #region 控件
        /// <summary>
        /// Lets the borderless window be dragged by pressing on the grid this handler is attached
        /// to.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        /// <summary>
        /// Walks up the visual parents until a node's exact runtime type is T, so subclasses of T
        /// do not match. It returns null if the root is passed without a match.
        /// </summary>
        static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            while (source != null && source.GetType() != typeof(T))
                source = VisualTreeHelper.GetParent(source);
            return source;
        }

        //父菜单
        private void TreeLocalProductStandard_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Focusing a TreeViewItem selects it. This makes the right-clicked node the
            // SelectedItem that CreateContextMenu_TableType reads.
            TreeViewItem item = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;

            if (item != null)
            {
                item.Focus();
                e.Handled = true;
            }
            DependencyObject source = e.OriginalSource as DependencyObject;

            while (source != null && source.GetType() != typeof(TreeViewItem))
                source = VisualTreeHelper.GetParent(source);

            // A click on a node gets the full node menu. A click on empty tree space gets only the
            // menu for adding a top-level type.
            if (source != null)
            {
                item = source as TreeViewItem;
                ContextMenu cm = CreateContextMenu_TableType(item);
                TreeLocalProductStandard.ContextMenu = cm;
            }
            else
            {
                ContextMenu cm = new ContextMenu();
                MenuItem mItem = new MenuItem();
                mItem = new MenuItem();
                mItem.Header = "添加大类";

                mItem.Click += (s, a) =>
                {
                    Add_MangerModular add = AddUpShowPop();
                    add.Title_Name.Text = "添加大类";
                    add.ShowDialog();
                    if (add.IsEnter)
                    {
                        string name = add.obj_Name.Text;
                        if (!string.IsNullOrWhiteSpace(name))
                        {
                            // A new top-level type is inserted with ParentID 0. The tree is then
                            // rebuilt from the database, which also resets its expansion and
                            // selection.
                            string sql = string.Format(@"insert into TableType(TypeName,ParentID) values('" + SqlText(name) + "','" + 0 + "')");
                            ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                            BindMain();
                        }
                    }
                };
                cm.Items.Add(mItem);
                TreeLocalProductStandard.ContextMenu = cm;
            }
        }
        /// <summary>
        /// treeValue is read once, when the menu is built, and every item's handler acts on that
        /// captured node even if the selection changes before the click. The item parameter is used
        /// only as the Tag of the edit entry.
        /// </summary>
        private ContextMenu CreateContextMenu_TableType(TreeViewItem item)
        {
            TableType treeValue = (TableType)TreeLocalProductStandard.SelectedItem;
            ContextMenu cm = new ContextMenu();
            MenuItem mItem = new MenuItem();

            mItem = new MenuItem();
            mItem.Tag = treeValue;
            mItem.Header = "添加同级";

            mItem.Click += (s, e) =>
            {
                Add_MangerModular add = AddUpShowPop();
                add.Title_Name.Text = "添加同级";
                add.ShowDialog();
                if (add.IsEnter)
                {
                    string name = add.obj_Name.Text;
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        // A sibling copies the clicked node's ParentID. The child item below uses
                        // the node's own ID instead.
                        string sql = string.Format(@"insert into TableType(TypeName,ParentID) values('" + SqlText(name) + "','" + treeValue.ParentID + "')");
                        ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                        BindMain();
                    }
                }
            };
            cm.Items.Add(mItem);
            mItem = new MenuItem();
            mItem.Tag = treeValue;
            mItem.Header = "添加下级";

            mItem.Click += (s, e) =>
            {
                Add_MangerModular add = AddUpShowPop();
                add.Title_Name.Text = "添加下级";
                add.ShowDialog();
                if (add.IsEnter)
                {
                    string name = add.obj_Name.Text;
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        // For example, right-clicking a node with ID 7 and adding a child inserts
                        // a row with ParentID 7.
                        string sql = string.Format(@"insert into TableType(TypeName,ParentID) values('" + SqlText(name) + "','" + treeValue.ID + "')");
                        ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                        BindMain();
                    }
                }
            };
            cm.Items.Add(mItem);
            mItem = new MenuItem();
            mItem.Tag = item;
            mItem.Header = "修改";

            mItem.Click += (s, e) =>
            {
                Add_MangerModular add = AddUpShowPop();
                add.Title_Name.Text = "修改";
                add.obj_Name.Text = treeValue.TypeName;
                add.ShowDialog();
                if (add.IsEnter)
                {
                    string _newName = add.obj_Name.Text;
                    if (!string.IsNullOrWhiteSpace(_newName))
                    {
                        // Updates only TypeName. ParentID is left alone, so the node keeps its
                        // place in the tree.
                        string sql = string.Format(@"update  TableType set TypeName='{0}' where ID={1}", SqlText(_newName), treeValue.ID);
                        ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                        BindMain();
                    }
                }
            };
            cm.Items.Add(mItem);
            mItem = new MenuItem();
            mItem.Tag = treeValue;
            mItem.Header = "删除";

            mItem.Click += (s, e) =>
            {
                // The entries counted are those for this type under every style. The node is
                // refused if it has children or any entries.
                var componList = ZenroroStandardServices.SelectTableCompose(treeValue.ID.ToString(), optDB);
                // Children are judged from the node's loaded ChildList, not from a fresh query.
                if (treeValue.ChildList.Count > 0 || componList.Count > 0)
                {
                    new CXMessageBox(BoxType.Error, "存在子节点不允许删除?").ShowDialog();
                    return;
                }
                CXMessageBox cxmBox = new CXMessageBox(BoxType.Ask, "确认删除吗?");
                var dialogResult = cxmBox.ShowDialog();

                if (dialogResult == true)
                {
                    // ShowDialog returns a nullable bool, so both false and null cancel the
                    // delete.
                    string sql = string.Format(@"delete from [TableType]  where ID={0}", treeValue.ID);
                    ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                    BindMain();
                }
            };
            cm.Items.Add(mItem);
            return cm;
        }
        /// <summary>
        /// Owner ties the dialog to this window. Callers read IsEnter and obj_Name after ShowDialog
        /// returns to decide whether to write anything.
        /// </summary>
        public Add_MangerModular AddUpShowPop()
        {
            return new Add_MangerModular()
            {
                Owner = this
            };
        }
        /// <summary>
        /// The same flow as the type tree's right-click handler, but for styles, ending in
        /// BindFenGe instead of BindMain.
        /// </summary>
        private void TreeLocalStyle_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            TreeViewItem item = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;

            if (item != null)
            {
                item.Focus();
                e.Handled = true;
            }
            DependencyObject source = e.OriginalSource as DependencyObject;

            while (source != null && source.GetType() != typeof(TreeViewItem))
                source = VisualTreeHelper.GetParent(source);

            if (source != null)
            {
                item = source as TreeViewItem;
                ContextMenu cm = CreateContextMenu_TableStyle(item);
                TreeLocalStyle.ContextMenu = cm;
            }
            else
            {
                ContextMenu cm = new ContextMenu();
                MenuItem mItem = new MenuItem();
                mItem = new MenuItem();
                mItem.Header = "添加大类";

                mItem.Click += (s, a) =>
                {
                    Add_MangerModular add = AddUpShowPop();
                    add.Title_Name.Text = "添加大类";
                    add.ShowDialog();
                    if (add.IsEnter)
                    {
                        string name = add.obj_Name.Text;
                        if (!string.IsNullOrWhiteSpace(name))
                        {
                            // A new top-level style also uses ParentID 0.
                            string sql = string.Format(@"insert into TableStyle(StyleName,ParentID) values('" + SqlText(name) + "','" + 0 + "')");
                            ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                            BindFenGe();
                        }
                    }
                };
                cm.Items.Add(mItem);
                TreeLocalStyle.ContextMenu = cm;
            }
        }
        /// <summary>
        /// Mirrors CreateContextMenu_TableType for TableStyle rows, with StyleName in place of
        /// TypeName. It captures the selected style when the menu is built.
        /// </summary>
        private ContextMenu CreateContextMenu_TableStyle(TreeViewItem item)
        {
            TableStyle treeValue = (TableStyle)TreeLocalStyle.SelectedItem;
            ContextMenu cm = new ContextMenu();
            MenuItem mItem = new MenuItem();

            mItem = new MenuItem();
            mItem.Tag = treeValue;
            mItem.Header = "添加同级";

            mItem.Click += (s, e) =>
            {
                Add_MangerModular add = AddUpShowPop();
                add.Title_Name.Text = "添加同级";
                add.ShowDialog();
                if (add.IsEnter)
                {
                    string name = add.obj_Name.Text;
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        string sql = string.Format(@"insert into TableStyle(StyleName,ParentID) values('" + SqlText(name) + "','" + treeValue.ParentID + "')");
                        ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                        BindFenGe();
                    }
                }
            };
            cm.Items.Add(mItem);
            mItem = new MenuItem();
            mItem.Tag = treeValue;
            mItem.Header = "添加下级";

            mItem.Click += (s, e) =>
            {
                Add_MangerModular add = AddUpShowPop();
                add.Title_Name.Text = "添加下级";
                add.ShowDialog();
                if (add.IsEnter)
                {
                    string name = add.obj_Name.Text;
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        // The child style takes the clicked style's ID as its ParentID.
                        string sql = string.Format(@"insert into TableStyle(StyleName,ParentID) values('" + SqlText(name) + "','" + treeValue.ID + "')");
                        ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                        BindFenGe();
                    }
                }
            };
            cm.Items.Add(mItem);
            mItem = new MenuItem();
            mItem.Tag = item;
            mItem.Header = "修改";

            mItem.Click += (s, e) =>
            {
                Add_MangerModular add = AddUpShowPop();
                add.Title_Name.Text = "修改";
                add.obj_Name.Text = treeValue.StyleName;
                add.ShowDialog();
                if (add.IsEnter)
                {
                    string _newName = add.obj_Name.Text;
                    if (!string.IsNullOrWhiteSpace(_newName))
                    {
                        // Renames the style by ID and rebuilds the style tree, which resets its
                        // expansion and selection.
                        string sql = string.Format(@"update  TableStyle set StyleName='{0}' where ID={1}", SqlText(_newName), treeValue.ID);
                        ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                        BindFenGe();
                    }
                }
            };
            cm.Items.Add(mItem);
            mItem = new MenuItem();
            mItem.Tag = treeValue;
            mItem.Header = "删除";

            mItem.Click += (s, e) =>
            {
                // The guard counts entries for this style under every type.
                var componList = new List<TableCompose>();
                foreach (TableType tp in ZenroroStandardServices.SelectTableType(optDB, -1))
                {
                    componList.AddRange(ZenroroStandardServices.SelectTableCompose(tp.ID.ToString(), optDB, Convert.ToInt32(treeValue.ID)));
                }
                if (treeValue.ChildList.Count > 0 || componList.Count > 0)
                {
                    new CXMessageBox(BoxType.Error, "存在子节点不允许删除?").ShowDialog();
                    return;
                }
                CXMessageBox cxmBox = new CXMessageBox(BoxType.Ask, "确认删除吗?");
                var dialogResult = cxmBox.ShowDialog();

                if (dialogResult == true)
                {
                    // As with types, the row is removed only after the confirm dialog returns
                    // true.
                    string sql = string.Format(@"delete from [TableStyle]  where ID={0}", treeValue.ID);
                    ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(optDB, sql);
                    BindFenGe();
                }
            };
            cm.Items.Add(mItem);
            return cm;
        }

        /// <summary>
        /// Closes the window. Nothing is saved here, because each menu action has already written
        /// to the database.
        /// </summary>
        private void close(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion
    }
}
