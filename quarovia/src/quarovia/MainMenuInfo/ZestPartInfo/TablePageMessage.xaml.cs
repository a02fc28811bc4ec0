/*
 * Shows one of three database-backed management lists in a window: board materials, brands or
 * material types, chosen by the FittingType given to the constructor. Each Bind_ method builds a
 * filtered select against the PRODUCT.cdb Access file and defines the visible columns. It hands
 * both to CreateTableHelper, which draws the rows into the tool panel and wires each row to a
 * mouse-down handler. A right click on a row attaches a context menu whose add, edit and delete
 * items open a FittingsManagAdd dialog or run SQL through AddOrUpOrDeleteData, then rebind the
 * list. The search box and page buttons route through optTP to the same Bind_ methods.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using quarovia.Popup;
using JallaNex.Helper;
using VelsaLix;
using Newtonsoft.Json;

namespace quarovia.MainMenuInfo.ZestPartInfo
{
    public partial class TablePageMessage : Window
    {
        public int Page;

        /// <summary>
        /// Sets optTP before binding, because the search and paging handlers later read it to
        /// choose which table to reload. A FittingType other than the three handled here leaves the
        /// title unchanged and no list bound.
        /// </summary>
        public TablePageMessage(FittingType tp)
        {
            InitializeComponent();
            this.optTP = tp;
            if (tp == FittingType.BanCaiGuanLi)
            {
                title.Text = "材料管理";
                Bind_TableGuiBoard("", 1);
            }
            else if (tp == FittingType.PinPaiGuanLi)
            {
                title.Text = "品牌管理";
                Bind_TableSales("");
            }
            else if (tp == FittingType.CaiZhiGuanLi)
            {
                title.Text = "材质类型";
                Bind_TableMatType();
            }

        }

        public FittingType optTP { get; set; }

        /// <summary>
        /// One renderer is shared by all three lists; besides drawing tables it clears the row
        /// highlight and builds context menu items.
        /// </summary>
        public CreateTableHelper tableHelper = new CreateTableHelper();

        public string DBName = "";

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s. Null passes through unchanged, and both string concatenation and
        /// string.Format then render it as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region 材质类型

        public void Bind_TableMatType(string select = "")
        {
            // Starting from where 1=1 lets the optional filter be appended with a leading and,
            // without checking whether a condition already exists.
            string where = " where 1=1 ";
            if (!string.IsNullOrWhiteSpace(select))
            {
                where += "and [MatTypeName] like '%" + SqlText(select) + "%'";
            }
            // Loads the whole filtered material type table with no paging.
            var SelectSql = AccessHelper.SelectDataTable("select * from TableMatType " + where, "\\db\\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd);
            List<CreateColumnModel> _columns = new List<CreateColumnModel>();
            // TitleKey names the result column to show and TitleName is the header text; every
            // column takes its text color from the title so the table matches the window.
            _columns.Add(new CreateColumnModel() { TitleKey = "MatTypeID", TitleName = "序号", Width = 30, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "MatTypeName", TitleName = "名称", Width = 200, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "FanSheXiShu", TitleName = "反射系数", Width = 100, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "PingHuaDu", TitleName = "平滑度", Width = 100, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "AoTuDu", TitleName = "凹凸度", Width = 100, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "TouMingDu", TitleName = "透明度", Width = 100, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "MeMo", TitleName = "备注", Width = 100, _fontColor = title.Foreground });
            CreateRowModel _row = new CreateRowModel();
            // Row clicks route to the handler below, which builds the context menu for that row.
            _row.RowMousedownEven = TableMatType_RowMousedown;
            tableHelper.CreateTable(toolTitle, tool, SelectSql, _columns.ToArray(), _row, "");
        }

        /// <summary>
        /// Runs on any mouse button: it clears the previous highlight, marks this row gray and
        /// takes the row's DataContext string as the record key. Only a right button then builds a
        /// fresh context menu. The add, edit and delete lambdas capture this call's key, so each
        /// menu acts on the row it was opened on.
        /// </summary>
        private void TableMatType_RowMousedown(object sender, MouseButtonEventArgs e)
        {
            string TableDoorLink_Id = "";
            tableHelper.ClearSelectItem(tool, tool.Background);
            TableDoorLink_Id = "";
            var tempSp = sender as StackPanel;
            tempSp.Background = new SolidColorBrush(Color.FromRgb(125, 125, 125));
            TableDoorLink_Id = tempSp.DataContext.ToString();         //添加右键
            if (e.RightButton == MouseButtonState.Pressed)
            {
                ContextMenu cMenu = new ContextMenu();
                tempSp.ContextMenu = cMenu;
                var AddItem = tableHelper.CreateContextMenu(cMenu, "添加");
                AddItem.Click += (s, a) =>
                {
                    // Defaults the numeric fields to 0 and the text fields to empty so the dialog
                    // opens on a blank record.
                    TableMatType_Model tempModel = new TableMatType_Model();
                    tempModel.AoTuDu = "0";
                    tempModel.FanSheXiShu = "0";
                    tempModel.MatTypeID = "0";
                    tempModel.MatTypeName = "";
                    tempModel.PingHuaDu = "0";
                    tempModel.TouMingDu = "0";
                    tempModel.Memo = "";

                    // CreateFittingsManageAdd makes this window the owner, so the dialog is tied
                    // to it.
                    FittingsManagAdd dialog = CreateFittingsManageAdd();
                    dialog.Bind_TableMatType_Model(tempModel);
                    // Runs on the dialog's confirm action. The dialog closes and the list reloads
                    // only when exactly one row was inserted; otherwise the dialog stays open with
                    // the entered values.
                    dialog.OnAddClick += delegate ()
                    {
                        var Model = dialog._TableMatType_Model;
                        int IndexOfKey = Convert.ToInt32(AccessHelper.ExecuteScalar("select  max(SalesID) from TableSales", "\\db\\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd)) + 1;
                        Model.MatTypeID = IndexOfKey.ToString();
                        // The insert lists no MatTypeID column, so the key set on Model above is
                        // not part of the statement.
                        string SqlStr = string.Format("insert into TableMatType([AoTuDu],[FanSheXiShu],[MatTypeName],[Memo],[PingHuaDu],[TouMingDu]) values('{0}','{1}','{2}','{3}','{4}','{5}')", SqlText(Model.AoTuDu), SqlText(Model.FanSheXiShu), SqlText(Model.MatTypeName), SqlText(Model.Memo), SqlText(Model.PingHuaDu), SqlText(Model.TouMingDu));
                        if (AddOrUpOrDeleteData(SqlStr, AddItem.Header.ToString()))
                        {
                            dialog.Close();
                            Bind_TableMatType();
                        }
                    };
                    dialog.ShowDialog();
                };
                var UpItem = tableHelper.CreateContextMenu(cMenu, "修改");
                UpItem.Click += (a, b) =>
                {
                    if (TableDoorLink_Id != "")
                    {
                        // Round-trips the DataTable through JSON. Json.NET writes a DataTable as
                        // an array of row objects keyed by column name, and these deserialize into
                        // models by property name. The first row is the record for the selected
                        // key.
                        List<TableMatType_Model> TempList = JsonConvert.DeserializeObject<List<TableMatType_Model>>(JsonConvert.SerializeObject(AccessHelper.SelectDataTable("select * from TableMatType where MatTypeID=" + TableDoorLink_Id, "\\db\\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd)));
                        FittingsManagAdd dialog = CreateFittingsManageAdd();
                        dialog.Bind_TableMatType_Model(TempList[0]);
                        dialog.OnAddClick += delegate ()
                        {
                            var Model = dialog._TableMatType_Model;
                            // The key is written unquoted, as in the select above, so it is
                            // compared as a number.
                            string SqlStr = string.Format("update TableMatType set [AoTuDu]='{0}',[FanSheXiShu]='{1}',[MatTypeName]='{2}',[Memo]='{3}',[PingHuaDu]='{4}',[TouMingDu]='{5}' where [MatTypeID]={6};", SqlText(Model.AoTuDu), SqlText(Model.FanSheXiShu), SqlText(Model.MatTypeName), SqlText(Model.Memo), SqlText(Model.PingHuaDu), SqlText(Model.TouMingDu), TableDoorLink_Id);
                            if (AddOrUpOrDeleteData(SqlStr, UpItem.Header.ToString()))
                            {
                                dialog.Close();
                                Bind_TableMatType();
                            }
                        };
                        dialog.ShowDialog();
                    }
                };
                var DelItem = tableHelper.CreateContextMenu(cMenu, "删除");
                DelItem.Click += (a, b) =>
                {
                    if (TableDoorLink_Id != "")
                    {
                        // Deletes with no confirmation step; the message box from
                        // AddOrUpOrDeleteData is the only feedback before the list reloads.
                        string SqlStr = "Delete from TableMatType where MatTypeID=" + TableDoorLink_Id;
                        if (AddOrUpOrDeleteData(SqlStr, DelItem.Header.ToString()))
                        {
                            Bind_TableMatType();
                        }
                    }
                };
            }
        }

        #endregion
        #region 板材加载

        /// <summary>
        /// Records page in AllPage first so the next and previous handlers step from it. A search,
        /// or a rebind after an edit, calls with the default page 1 and so returns to the first
        /// page.
        /// </summary>
        public void Bind_TableGuiBoard(string select = "", int page = 1)
        {
            AllPage = page;
            string where = " where 1=1 ";
            if (!string.IsNullOrWhiteSpace(select))
            {
                where += "and [ColorName] like '%" + SqlText(select) + "%'";
            }

            // Page size; the same value decides below whether a next page is offered.
            int pagecount = 50;
            string SelectSql = "select top " + pagecount + " * from TableGuiBoard " + where;
            // Paging without an offset clause. For page 3 the inner query takes the first 100 ids,
            // and the outer query takes the top 50 rows whose id is not among them, i.e. rows 101
            // to 150. Both queries use the same filter, so they count over the same rows.
            if (page > 1)
            {
                string temp_sql = "select top " + pagecount * (page - 1) + " id  from TableGuiBoard " + where;
                SelectSql += " and id not in(" + temp_sql + ")";
            }
            var Sql = AccessHelper.SelectDataTable(SelectSql, "\\db\\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd);

            // Takes the row count actually returned, before the table is drawn.
            SetShowUpDown(page, Sql.Rows.Count, pagecount);

            List<CreateColumnModel> _columns = new List<CreateColumnModel>();
            _columns.Add(new CreateColumnModel() { TitleKey = "ID", TitleName = "序号", Width = 30, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "ColorName", TitleName = "花色名称", Width = 200, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "BaseName", TitleName = "基材", Width = 150, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "ThickNess", TitleName = "板厚", Width = 100, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "Exclude", TitleName = "是否排除", Width = 100, _fontColor = title.Foreground });
            CreateRowModel _row = new CreateRowModel();
            _row.RowMousedownEven = TableGuiBoard_RowMousedown;
            tableHelper.CreateTable(toolTitle, tool, Sql, _columns.ToArray(), _row, "");
        }

        /// <summary>
        /// Shows the next button only when the page came back full. With 50 per page, 37 rows hides
        /// it, while exactly 50 shows it even if no rows follow. The previous button is hidden on
        /// page 1 or lower.
        /// </summary>
        public void SetShowUpDown(int page, int rowcount, int pagecount)
        {
            if (rowcount < pagecount)
            {
                down_opt.Visibility = Visibility.Collapsed;
            }
            else
            {
                down_opt.Visibility = Visibility.Visible;
            }

            if (page <= 1)
            {
                up_opt.Visibility = Visibility.Collapsed;
            }
            else
            {
                up_opt.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same flow as the material type handler, against TableGuiBoard keyed by ID.
        /// </summary>
        private void TableGuiBoard_RowMousedown(object sender, MouseButtonEventArgs e)
        {
            string TableDoorLink_Id = "";
            tableHelper.ClearSelectItem(tool, tool.Background);
            TableDoorLink_Id = "";
            var tempSp = sender as StackPanel;
            tempSp.Background = new SolidColorBrush(Color.FromRgb(125, 125, 125));
            TableDoorLink_Id = tempSp.DataContext.ToString();         //添加右键
            if (e.RightButton == MouseButtonState.Pressed)
            {
                ContextMenu cMenu = new ContextMenu();
                tempSp.ContextMenu = cMenu;
                var AddItem = tableHelper.CreateContextMenu(cMenu, "添加");
                AddItem.Click += (s, a) =>
                {
                    // Defaults for a new board: empty names, with Exclude and ThickNess set to 0.
                    TableGuiBoard_Model tempModel = new TableGuiBoard_Model();
                    tempModel.BaseName = "";
                    tempModel.ColorName = "";
                    tempModel.Exclude = "0";
                    tempModel.ThickNess = "0";
                    tempModel.BigClass = "0";
                    FittingsManagAdd dialog = CreateFittingsManageAdd();
                    dialog.Bind_TableGuiBoard_Model(tempModel);
                    dialog.OnAddClick += delegate ()
                    {
                        var Model = dialog._TableGuiBoard_Model;
                        string SqlStr = string.Format("insert into TableGuiBoard(ColorName,[BaseName],Exclude,ThickNess) values('{0}','{1}','{2}','{3}')", SqlText(Model.ColorName), SqlText(Model.BaseName), SqlText(Model.Exclude), SqlText(Model.ThickNess), Model.BigClass);
                        if (AddOrUpOrDeleteData(SqlStr, AddItem.Header.ToString()))
                        {
                            // Rebinding with no arguments clears the search filter and returns to
                            // page 1; then the dialog closes.
                            Bind_TableGuiBoard();
                            dialog.Close();
                        }
                    };
                    dialog.ShowDialog();
                };
                var UpItem = tableHelper.CreateContextMenu(cMenu, "修改");
                UpItem.Click += (a, b) =>
                {
                    if (TableDoorLink_Id != "")
                    {
                        List<TableGuiBoard_Model> TempList = JsonConvert.DeserializeObject<List<TableGuiBoard_Model>>(JsonConvert.SerializeObject(AccessHelper.SelectDataTable("select * from TableGuiBoard where ID=" + TableDoorLink_Id, "\\db\\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd)));
                        FittingsManagAdd dialog = CreateFittingsManageAdd();
                        dialog.Bind_TableGuiBoard_Model(TempList[0]);
                        dialog.OnAddClick += delegate ()
                        {
                            var Model = dialog._TableGuiBoard_Model;
                            // Exclude and ThickNess are written as quoted text, like the name
                            // fields.
                            string SqlStr = string.Format("update TableGuiBoard set ColorName='{0}',[BaseName]='{1}',Exclude='{2}',ThickNess='{3}' where ID={4};", SqlText(Model.ColorName), SqlText(Model.BaseName), SqlText(Model.Exclude), SqlText(Model.ThickNess), TableDoorLink_Id);
                            if (AddOrUpOrDeleteData(SqlStr, UpItem.Header.ToString()))
                            {
                                Bind_TableGuiBoard();
                                dialog.Close();
                            }
                        };
                        dialog.ShowDialog();
                    }
                };
                var DelItem = tableHelper.CreateContextMenu(cMenu, "删除");
                DelItem.Click += (a, b) =>
                {
                    if (TableDoorLink_Id != "")
                    {
                        string SqlStr = "Delete from TableGuiBoard where ID=" + TableDoorLink_Id;
                        if (AddOrUpOrDeleteData(SqlStr, DelItem.Header.ToString()))
                        {
                            Bind_TableGuiBoard();
                        }
                    }
                };
            }
        }

        #endregion
        #region 品牌配置

        /// <summary>
        /// Not paged: the whole filtered brand table is loaded, so the page buttons only reload it.
        /// </summary>
        public void Bind_TableSales(string select = "")
        {
            string where = " where 1=1 ";
            if (!string.IsNullOrWhiteSpace(select))
            {
                where += "and [SalesName] like '%" + SqlText(select) + "%'";
            }
            var SelectSql = AccessHelper.SelectDataTable("select * from TableSales " + where, "\\db\\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd);
            List<CreateColumnModel> _columns = new List<CreateColumnModel>();
            _columns.Add(new CreateColumnModel() { TitleKey = "SalesID", TitleName = "序号", Width = 30, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "SalesName", TitleName = "品牌名称", Width = 200, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "SalesTel", TitleName = "电话", Width = 200, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "SalesAdd", TitleName = "地址", Width = 200, _fontColor = title.Foreground });
            _columns.Add(new CreateColumnModel() { TitleKey = "SalesPerson", TitleName = "联系人", Width = 100, _fontColor = title.Foreground });
            CreateRowModel _row = new CreateRowModel();
            _row.RowMousedownEven = TableSales_RowMousedown;
            tableHelper.CreateTable(toolTitle, tool, SelectSql, _columns.ToArray(), _row, "");
        }

        /// <summary>
        /// Same flow again, for TableSales keyed by SalesID. Unlike the other two tables, the add
        /// here computes and writes the key itself.
        /// </summary>
        private void TableSales_RowMousedown(object sender, MouseButtonEventArgs e)
        {
            string TableDoorLink_Id = "";
            tableHelper.ClearSelectItem(tool, tool.Background);
            TableDoorLink_Id = "";
            var tempSp = sender as StackPanel;
            tempSp.Background = new SolidColorBrush(Color.FromRgb(125, 125, 125));
            TableDoorLink_Id = tempSp.DataContext.ToString();         //添加右键
            if (e.RightButton == MouseButtonState.Pressed)
            {
                ContextMenu cMenu = new ContextMenu();
                tempSp.ContextMenu = cMenu;
                var AddItem = tableHelper.CreateContextMenu(cMenu, "添加");
                AddItem.Click += (s, a) =>
                {
                    TableSales_Model tempModel = new TableSales_Model();
                    tempModel.SalesAdd = "";
                    tempModel.SalesName = "";
                    tempModel.SalesPerson = "";
                    tempModel.SalesTel = "";
                    FittingsManagAdd dialog = CreateFittingsManageAdd();
                    dialog.Bind_TableSales_Model(tempModel);
                    dialog.OnAddClick += delegate ()
                    {
                        var Model = dialog._TableSales_Model;
                        // The next key is the current maximum plus one, e.g. a maximum of 17 gives
                        // 18.
                        int IndexOfKey = Convert.ToInt32(AccessHelper.ExecuteScalar("select  max(SalesID) from TableSales", "\\db\\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd)) + 1;
                        Model.SalesID = IndexOfKey.ToString();
                        // A field left blank is replaced with a single space, so no column
                        // receives an empty string. That single space is what gets stored.
                        Model.SalesAdd = Model.SalesAdd == "" ? " " : Model.SalesAdd;
                        Model.SalesName = Model.SalesName == "" ? " " : Model.SalesName;
                        Model.SalesPerson = Model.SalesPerson == "" ? " " : Model.SalesPerson;
                        Model.SalesTel = Model.SalesTel == "" ? " " : Model.SalesTel;
                        // SalesID is written as a quoted literal, taken from the integer computed
                        // above.
                        string SqlStr = string.Format("insert into TableSales(SalesID,SalesAdd,[SalesName],SalesPerson,SalesTel) values('{0}','{1}','{2}','{3}','{4}')", Model.SalesID, SqlText(Model.SalesAdd), SqlText(Model.SalesName), SqlText(Model.SalesPerson), SqlText(Model.SalesTel));
                        if (AddOrUpOrDeleteData(SqlStr, AddItem.Header.ToString()))
                        {
                            Bind_TableSales();
                            dialog.Close();
                        }
                    };
                    dialog.ShowDialog();
                };
                var UpItem = tableHelper.CreateContextMenu(cMenu, "修改");
                UpItem.Click += (a, b) =>
                {
                    if (TableDoorLink_Id != "")
                    {
                        List<TableSales_Model> TempList = JsonConvert.DeserializeObject<List<TableSales_Model>>(JsonConvert.SerializeObject(AccessHelper.SelectDataTable("select * from TableSales where SalesID=" + TableDoorLink_Id, "\\db\\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd)));
                        FittingsManagAdd dialog = CreateFittingsManageAdd();
                        dialog.Bind_TableSales_Model(TempList[0]);
                        dialog.OnAddClick += delegate ()
                        {
                            var Model = dialog._TableSales_Model;
                            // Same blank-to-space rule as the add, so an edit that clears a field
                            // stores one space.
                            Model.SalesAdd = Model.SalesAdd == "" ? " " : Model.SalesAdd;
                            Model.SalesName = Model.SalesName == "" ? " " : Model.SalesName;
                            Model.SalesPerson = Model.SalesPerson == "" ? " " : Model.SalesPerson;
                            Model.SalesTel = Model.SalesTel == "" ? " " : Model.SalesTel;
                            string SqlStr = string.Format("update TableSales set SalesAdd='{0}',[SalesName]='{1}',SalesPerson='{2}',SalesTel='{3}' where SalesID={4};", SqlText(Model.SalesAdd), SqlText(Model.SalesName), SqlText(Model.SalesPerson), SqlText(Model.SalesTel), TableDoorLink_Id);
                            if (AddOrUpOrDeleteData(SqlStr, UpItem.Header.ToString()))
                            {
                                Bind_TableSales();
                                dialog.Close();
                            }
                        };
                        dialog.ShowDialog();
                    }
                };
                var DelItem = tableHelper.CreateContextMenu(cMenu, "删除");
                DelItem.Click += (a, b) =>
                {
                    if (TableDoorLink_Id != "")
                    {
                        string SqlStr = "Delete from TableSales where SalesID=" + TableDoorLink_Id;
                        if (AddOrUpOrDeleteData(SqlStr, DelItem.Header.ToString()))
                        {
                            Bind_TableSales();
                        }
                    }
                };
            }
        }
        #endregion

        /// <summary>
        /// Every dialog is created here so that this window is its owner. WPF keeps an owned window
        /// above its owner and closes it when the owner closes.
        /// </summary>
        public FittingsManagAdd CreateFittingsManageAdd()
        {
            FittingsManagAdd dialog = new FittingsManagAdd();
            dialog.Owner = this;
            return dialog;
        }

        /// <summary>
        /// Callback type for an optional refresh after a successful statement.
        /// </summary>
        public delegate void OnResetData();
        /// <summary>
        /// Runs one insert, update or delete and reports the result in a message box, using the
        /// menu item's header plus a success or failure word. It returns true only when exactly one
        /// row was affected, so zero or several rows count as failure and callers keep their dialog
        /// open. Any exception is caught, shown as a generic prompt about empty or mistyped input,
        /// and returns false. resetData runs only after success.
        /// </summary>
        public bool AddOrUpOrDeleteData(string sql, string title, OnResetData resetData = null)
        {
            try
            {
                if (AccessHelper.ExecuteNonQuery(sql, "\\db\\PRODUCT.cdb", WPF3D.DAL.ConstHelper.OldPwd) == 1)
                {
                    new CXMessageBox(BoxType.Info, title + "成功") { Owner = this }.ShowDialog();
                    
                    if (resetData != null)
                    {
                        resetData();
                    }
                    return true;
                }
                new CXMessageBox(BoxType.Info, title + "失败") { Owner = this }.ShowDialog();
                return false;
            }
            catch (Exception)
            {
                new CXMessageBox(BoxType.Info, "请检查输入数据是否为空，或数据类型是否正确") { Owner = this }.ShowDialog();
                return false;
            }

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets the window be dragged from any area where this event arrives; DragMove needs the
        /// left button down, which this event ensures.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        // 搜索
        private void opt_select(object sender, RoutedEventArgs e)
        {
            // Filters the active list by the search text as a substring match. For boards this
            // also returns to page 1 through the default argument.
            if (optTP == FittingType.BanCaiGuanLi)
            {
                Bind_TableGuiBoard(obj_name.Text);
            }
            else if (optTP == FittingType.PinPaiGuanLi)
            {
                Bind_TableSales(obj_name.Text);
            }
            else if (optTP == FittingType.CaiZhiGuanLi)
            {
                Bind_TableMatType(obj_name.Text);
            }
        }

        /// <summary>
        /// Current board page; Bind_TableGuiBoard sets it and the page handlers step it.
        /// </summary>
        public int AllPage = 1;

        private void DownPage(object sender, RoutedEventArgs e)
        {
            if (optTP == FittingType.BanCaiGuanLi)
            {
                // Pre-increment keeps the stored page and the bound page equal, e.g. from page 2
                // this binds page 3.
                Bind_TableGuiBoard(obj_name.Text, ++AllPage);
            }
            else if (optTP == FittingType.PinPaiGuanLi)
            {
                // The brand and material type lists are not paged, so this reloads them with the
                // current filter.
                Bind_TableSales(obj_name.Text);
            }
            else if (optTP == FittingType.CaiZhiGuanLi)
            {
                Bind_TableMatType(obj_name.Text);
            }
        }

        private void UpPage(object sender, RoutedEventArgs e)
        {
            if (optTP == FittingType.BanCaiGuanLi)
            {
                // The previous button is hidden at page 1, so from the page 3 view this binds page
                // 2 and the stored page follows.
                Bind_TableGuiBoard(obj_name.Text, --AllPage);
            }
            else if (optTP == FittingType.PinPaiGuanLi)
            {
                Bind_TableSales(obj_name.Text);
            }
            else if (optTP == FittingType.CaiZhiGuanLi)
            {
                Bind_TableMatType(obj_name.Text);
            }
        }
    }
}
