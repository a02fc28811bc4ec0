/*
 * Window that lists two product-database tables, TableGuiBoard and TableGuiTrack, each read into a
 * DataTable and drawn by one shared CreateTableHelper into header and body panels. Clicking a
 * board row highlights it, and a right click attaches a context menu with add, edit and delete
 * entries. AddOrUpOrDeleteData runs one SQL statement against the PRODUCT database file, reports
 * the outcome in a message box and calls a refresh callback after success; CreateFittingsManageAdd
 * makes the edit dialog owned by this window.
 */
using VelsaLix;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace quarovia.MainMenuInfo.ZestPartInfo
{
    /// <summary>
    /// Manage_GuiBoard.xaml 的交互逻辑
    /// </summary>
    public partial class Manage_GuiBoard : Window
    {
        /// <summary>
        /// The helper holds no fields, so one instance draws both tables.
        /// </summary>
        public CreateTableHelper tableHelper = new CreateTableHelper();
        public Manage_GuiBoard()
        {
            InitializeComponent();
            // Both tables load during construction, after InitializeComponent, because the target
            // panels come from the XAML.
            Bind_TableGuiBoard();
            Bind_TableGuiTrack();
        }

        #region 柜板花色库显示表管理

        public void Bind_TableGuiBoard()
        {
          var dt=  WPF3D.DAL.NewPartsBaseHelper.Select_PRODUCTDB("TableGuiBoard");
            List<CreateColumnModel> createList = new List<CreateColumnModel>();
            // CreateTable takes each row ID from the DataTable's first column, not from this list;
            // this entry only displays the ID.
            createList.Add(new CreateColumnModel() { TitleKey="ID",TitleName="序号",Width=30 });
            createList.Add(new CreateColumnModel() { TitleKey="ColorName",TitleName="花色",Width=150 });
            createList.Add(new CreateColumnModel() { TitleKey="BaseName",TitleName="基材",Width=150 });
            createList.Add(new CreateColumnModel() { TitleKey="ThickNess",TitleName="板厚(0为所有)",Width=50 });
            createList.Add(new CreateColumnModel() { TitleKey="Exclude",TitleName="排除",Width=50});
            CreateRowModel rowModel = new CreateRowModel();
            rowModel.RowMousedownEven = new MouseButtonEventHandler(TableGuiBoard_RowMousedown);

            tableHelper.CreateTable(this.toolTitle, this.tool, dt, createList.ToArray(), rowModel);
        }

        private void TableGuiBoard_RowMousedown(object sender, MouseButtonEventArgs e)
        {
            string TableDoorLink_Id = "";
            // Every row is reset to the body's border brush first, so only the clicked row stays
            // grey.
            tableHelper.ClearSelectItem(this.tool, this.obj_body.BorderBrush);
            TableDoorLink_Id = "";
            StackPanel stack = sender as StackPanel;
            stack.Background = new SolidColorBrush(Color.FromRgb(125, 125, 125));
            TableDoorLink_Id = stack.DataContext.ToString();
            // A new menu is built on each right-button press and set on the clicked row, replacing
            // any earlier one.
            if (e.RightButton == MouseButtonState.Pressed)
            {
                ContextMenu menu = new ContextMenu();
                stack.ContextMenu = menu;
                var item_add = tableHelper.CreateContextMenu(menu, "添加");
                item_add.Click += ((s, a) =>
                {
                    // Defaults for a new board entry: thickness 0, meaning all thicknesses per the
                    // column title, and exclude 1.
                    TableGuiBoard model = new TableGuiBoard();
                    model.ColorName = "";
                    model.BaseName = "";
                    model.ThickNess = "0";
                    model.Exclude = "1";

                });
                var item_re = tableHelper.CreateContextMenu(menu, "修改");
                item_re.Click += ((a, b) =>
                {
                });
                var item_delete = tableHelper.CreateContextMenu(menu, "删除");
                item_delete.Click += ((a, b) =>
                {
                });
            }
        }

        public FittingsManagAdd CreateFittingsManageAdd()
        {
            FittingsManagAdd add = new FittingsManagAdd();
            // Setting Owner ties the dialog to this window.
            add.Owner = this;
            return add;
        }

        /// <summary>
        /// 追加修改删除
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="title"></param>
        /// <param name="resetData"></param>
        public bool AddOrUpOrDeleteData(string sql, string title, FittingsManag.OnResetData resetData)
        {
            try
            {
                // Success means exactly one affected row; zero or several rows take the failure
                // branch even though the statement ran.
                if (JallaNex.Helper.AccessHelper.ExecuteNonQuery(sql, @"\db\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd) == 1)
                {

                    new Popup.CXMessageBox(Popup.BoxType.Info, title + "成功") { Owner = this }.ShowDialog();
                    if (resetData != null)
                    {
                        // ShowDialog blocks, so the refresh runs only after the success message is
                        // closed.
                        resetData();
                    }

                    return true;

                }
                else
                {

                    new Popup.CXMessageBox(Popup.BoxType.Info, title + "失败") { Owner = this }.ShowDialog();

                    return false;
                }
            }
            catch (Exception)
            {
                new Popup.CXMessageBox(Popup.BoxType.Info, "请检查输入数据是否为空，或数据类型是否正确") { Owner = this }.ShowDialog();
                return false;
            }


        }

        #endregion

        #region 不带花纸封边条

        public void Bind_TableGuiTrack()
        {
            var dt = WPF3D.DAL.NewPartsBaseHelper.Select_PRODUCTDB("TableGuiTrack");
            List<CreateColumnModel> createList = new List<CreateColumnModel>();
            createList.Add(new CreateColumnModel() { TitleKey = "ID", TitleName = "序号", Width = 30 });
            createList.Add(new CreateColumnModel() { TitleKey = "TrackType", TitleName = "边框类型", Width = 150 });
            createList.Add(new CreateColumnModel() { TitleKey = "ColorName", TitleName = "花色名称", Width = 150 });
            createList.Add(new CreateColumnModel() { TitleKey = "Exclude", TitleName = "排除", Width = 50 });

            CreateRowModel rowModel = new CreateRowModel();

            rowModel.RowMousedownEven = new MouseButtonEventHandler(TableGuiTrack_RowMousedown);

            // The track table is drawn into the TableDoorSets_Title and TableDoorSets_Body panels
            // of the XAML.
            tableHelper.CreateTable(this.TableDoorSets_Title, this.TableDoorSets_Body, dt, createList.ToArray(), rowModel);
        }

        private void TableGuiTrack_RowMousedown(object sender, MouseButtonEventArgs e)
        {
       
        }
        #endregion



        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // Lets the borderless window be moved by dragging it.
            DragMove();
        }
    }
}
