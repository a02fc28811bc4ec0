/*
 * Window for editing three related tables in one Access database file, which is picked by fitting
 * type: door types (TableDoorType), hinges (TableDoorLink) and door-set rows (TableDoorSets). Each
 * door-set row pairs a type ID and a hinge ID with thickness and offset values. Each grid is drawn
 * through CreateTableHelper. A right click on a row builds an add/edit/delete context menu whose
 * handlers open a FittingsManagAdd dialog and, when its OnAddClick fires, write through
 * AddOrUpOrDeleteData. After a type or hinge changes, the matching filter combo box and the
 * door-set grid are rebound so names and filters stay current. The door-set grid is filtered by
 * the two combo boxes and paged 50 rows at a time, and the selected set ID and the current page's
 * IDs are kept in fields so the move buttons can swap a row's contents with its neighbour.
 */
using quarovia.Popup;
using JallaNex.Helper;
using VelsaLix;
using Newtonsoft.Json;
using ReportDataModel;
using System;
using System.Collections.Generic;
using System.Data;
// Access 库由 SQLite 承接（stubs/AccessOleDb）
using AccessOleDb;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using WPF3D.DAL;

namespace quarovia.MainMenuInfo.ZestPartInfo
{
    /// <summary>
    /// FittingsManag.xaml 的交互逻辑
    /// </summary>
    public partial class FittingsManag : Window
    {
        /// <summary>
        /// Zero-based index of the door-set page on screen; set by Bind_TableDoorSets and stepped
        /// by the previous and next page buttons.
        /// </summary>
        public int Page;//当前页
        /// <summary>
        /// Database file name under the db folder; every query in the window uses it, so the
        /// constructor sets it before the first bind.
        /// </summary>
        public string DBName = "";//数据库名称
        public CreateTableHelper tableHelper = new CreateTableHelper();//创建表格工具
        /// <summary>
        /// ID of the selected door-set row, shared by the row handler, the move buttons and
        /// ChangeData; an empty string means no selection.
        /// </summary>
        public string TableDoorSets_Id = "";//当前选中的掩门铰链
        /// <summary>
        /// Page count from the last Bind_TableDoorSets; the next-page button stops at AllPage - 1.
        /// </summary>
        public int AllPage = 1;//总页数
        /// <summary>
        /// IDs of the rows on the current door-set page in ID order, rebuilt on every bind;
        /// GetTableDoorSetIds looks up neighbours in it.
        /// </summary>
        public List<string> TableDoorSetIds = new List<string>();//当前页的掩门铰链ID

        /// <summary>
        /// Picks the database file and heading from the fitting type; for any other value DBName
        /// stays empty and the heading is left as it is.
        /// </summary>
        public FittingsManag(FittingType tp)
        {
            InitializeComponent();
            if (tp == FittingType.YiGuiPeiJian)
            {
                DBName = "peijian.mdb";
                title.Text = "衣柜配件管理";
            }
            else if (tp == FittingType.ChuGuiPeiJian)
            {
                DBName = "cupboard.mdb";
                title.Text = "橱柜配件管理";
            }
            else if (tp == FittingType.GongChengChuGui)
            {
                DBName = "chuguie.mdb";
                title.Text = "工程橱柜管理";
            }
            else if (tp == FittingType.GongChengWeiYu)
            {
                DBName = "bath.mdb";
                title.Text = "工程卫浴管理";
            }

            // The door-set grid is bound before the combo boxes are filled, so GetCombSelectValue
            // returns -1 for both and the first page lists sets of every type and hinge.
            Bind_TableDoorLink();
            Bind_TableDoorSets();
            Bind_TableDoorType();
            // Fills both filter combo boxes; each ends with its -1 placeholder selected.
            BindTableDoorTypeandTableDoorLink();
        }



        //掩门铰链
        public void BindCombBox_DoorLink(List<TableDoorLink_Model> doorlink)
        {
            // Rebuilds the hinge filter list from scratch; the list passed in gains the
            // placeholder at index 0, so the caller's list is changed too.
            obj_TableDoorSets_Model_GoodsID.Items.Clear();
            //加入-1时，显示所有数据
            doorlink.Insert(0, new TableDoorLink_Model() { ID = "-1", Name = "" });
            foreach (TableDoorLink_Model item in doorlink)
            {
                TextBlock label = new TextBlock();
                // The row ID is kept in the TextBlock's DataContext; GetCombSelectValue reads it
                // back from there.
                label.DataContext = item.ID;
                string content = item.Name;
                // Optional parts are appended in brackets, e.g. Name H1, CoverType X, PartsColor Y
                // gives "H1 (X) (Y)", and an empty CoverType gives "H1 (Y)".
                if (!string.IsNullOrEmpty(item.CoverType))
                {
                    content = content + " (" + item.CoverType + ")";
                }

                if (!string.IsNullOrEmpty(item.PartsColor))
                {
                    content = content + " (" + item.PartsColor + ")";
                }
                label.Text = content;
                ComboBoxItem comboBoxItem = new ComboBoxItem();
                comboBoxItem.Content = label;
                obj_TableDoorSets_Model_GoodsID.Items.Add(comboBoxItem);
            }
            // Selects the placeholder, so after every rebind the filter is back to showing all
            // hinges.
            obj_TableDoorSets_Model_GoodsID.SelectedIndex = 0;
        }

        public void BindCombBox_DoorType(List<TableDoorType_Model> doortype)
        {
            // Same layout as the hinge combo box: placeholder with ID -1 first, ID kept in
            // DataContext, placeholder selected at the end.
            obj_TableDoorSets_Model_DoorTypeID.Items.Clear();
            //加入-1时，显示所有数据
            doortype.Insert(0, new TableDoorType_Model() { ID = "-1", DoorType = "" });
            foreach (TableDoorType_Model item in doortype)
            {
                TextBlock label = new TextBlock();
                label.DataContext = item.ID;
                label.Text = item.DoorType;
                ComboBoxItem comboBoxItem = new ComboBoxItem();
                comboBoxItem.Content = label;
                obj_TableDoorSets_Model_DoorTypeID.Items.Add(comboBoxItem);
            }
            obj_TableDoorSets_Model_DoorTypeID.SelectedIndex = 0;
        }

        public FittingsManagAdd CreateFittingsManageAdd()
        {
            // Owner is set to this window; callers wire OnAddClick before calling ShowDialog,
            // since ShowDialog blocks until the dialog goes away.
            FittingsManagAdd fittings = new FittingsManagAdd();
            fittings.Owner = this;
            return fittings;
        }

        /// <summary>
        /// 增删改查
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="title"></param>
        /// <param name="resetData"></param>
        /// <returns></returns>
        public bool AddOrUpOrDeleteData(string sql, string title, OnResetData resetData)
        {
            // Overload with no parameters, used for deletes whose SQL carries the ID inline.
            return AddOrUpOrDeleteData(sql, title, resetData, new OleDbParameter[0]);
        }

        private bool AddOrUpOrDeleteData(string sql, string title, OnResetData resetData, params OleDbParameter[] parameters)
        {
            try
            {
                // Success means exactly one affected row; zero or several rows count as failure
                // and skip resetData. The path is relative: the db folder plus the per-type file
                // name.
                if (AccessHelper.ExecuteNonQuery(sql, "\\db\\" + DBName, "", parameters) == 1)
                {
                    CXMessageBox box = new CXMessageBox(BoxType.Info, title + "成功");
                    box.Owner = this;
                    box.ShowDialog();

                    // resetData runs only after the success box is dismissed, because ShowDialog
                    // blocks until then; callers pass null when they redraw the grid themselves.
                    if (resetData != null)
                    {
                        resetData();
                    }
                    return true;
                }
                else
                {
                    CXMessageBox box = new CXMessageBox(BoxType.Info, title + "失败");
                    box.Owner = this;
                    box.ShowDialog();

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the query is reported with one generic message about empty or
                // mistyped input, and false is returned so the calling dialog stays open.
                CXMessageBox box = new CXMessageBox(BoxType.Info, "请检查输入数据是否为空，或数据类型是否正确");
                box.Owner = this;
                box.ShowDialog();

                return false;
            }

        }

        //生成按位置替换的参数，空值按空字符串处理
        private static OleDbParameter SqlParam(object value)
        {
            // Parameters are matched by position to the ? marks, so the order of SqlParam calls
            // must follow the column order in each SQL string; null becomes an empty string.
            return new OleDbParameter("?", value ?? "");
        }

        /// <summary>
        /// Signature of the redraw callback that AddOrUpOrDeleteData runs after a success.
        /// </summary>
        public delegate void OnResetData();

        //掩门类型表格添加项
        private void TableDoorType_RowMousedown(object sender, MouseButtonEventArgs e)
        {
            // Local ID captured by the menu handlers below, so each menu acts on the row it was
            // opened on.
            string TableDoorType_Id = "";
            tableHelper.ClearSelectItem(TableDoorType_Body, obj_body.Background);
            // The ref argument receives the clicked row's ID for the handlers below, and the
            // returned panel is the one that gets the context menu.
            StackPanel stack = tableHelper.SelectItem(sender, ref TableDoorType_Id);

            // The menu is built only on a right click; any other click just changes the selection.
            if (e.RightButton == MouseButtonState.Pressed)
            {
                ContextMenu menu = new ContextMenu();
                stack.ContextMenu = menu;

                MenuItem AddItem = tableHelper.CreateContextMenu(menu, "添加");
                AddItem.Click += delegate (object s, RoutedEventArgs a)
                {
                    // The dialog starts from a blank type; the edited copy is read back from
                    // _TableDoorType_Model when OnAddClick fires.
                    TableDoorType_Model model = new TableDoorType_Model();
                    model.DoorType = "";
                    FittingsManagAdd fittings = CreateFittingsManageAdd();
                    fittings.Bind_TableDoorType_Model(model);

                    //添加
                    fittings.OnAddClick += delegate ()
                    {
                        TableDoorType_Model _model = fittings._TableDoorType_Model;
                        string sql = "insert into TableDoorType(DoorType) values(?)";

                        // On success Bind_TableDoorType redraws this grid; the filter combo and
                        // the door-set grid are refreshed next because they show type names.
                        if (AddOrUpOrDeleteData(sql, AddItem.Header.ToString(), Bind_TableDoorType, SqlParam(_model.DoorType)))
                        {
                            //添加掩门类型以后要重新绑定掩门类型
                            BindTableDoorTypeandTableDoorLink("TableDoorType");
                            //添加掩门类型以后要重新绑定掩门铰链
                            Bind_TableDoorSets();
                            // The dialog is closed only on success, so after a failure the input
                            // can be corrected.
                            fittings.Close();
                        }
                    };
                    fittings.ShowDialog();

                };


                //修改
                MenuItem UpItem = tableHelper.CreateContextMenu(menu, "修改");
                UpItem.Click += delegate (object a, RoutedEventArgs b)
                {
                    if (TableDoorType_Id != "")
                    {
                        // Loads the selected type; data[0] relies on a row with that ID still
                        // existing.
                        string sql = "select * from  TableDoorType  where ID=" + TableDoorType_Id;
                        // A DataTable is turned into typed models by serializing it and
                        // deserializing the JSON: Json.NET writes each row as an object keyed by
                        // column name and fills the model properties with the same names.
                        List<TableDoorType_Model> data = JsonConvert.DeserializeObject<List<TableDoorType_Model>>(JsonConvert.SerializeObject(NewPartsBaseHelper.GetCupboardData_sql(DBName, sql)));

                        FittingsManagAdd fittings = CreateFittingsManageAdd();
                        fittings.Bind_TableDoorType_Model(data[0]);
                        fittings.OnAddClick += delegate ()
                        {
                            TableDoorType_Model _model = fittings._TableDoorType_Model;

                            // The new name goes in as a parameter while the ID is concatenated, so
                            // the single ? maps to DoorType.
                            string sqlP = "update TableDoorType set DoorType=? where ID=" + TableDoorType_Id + ";";

                            if (AddOrUpOrDeleteData(sqlP, UpItem.Header.ToString(), Bind_TableDoorType, SqlParam(_model.DoorType)))
                            {
                                //修改掩门类型以后要重新绑定掩门类型
                                BindTableDoorTypeandTableDoorLink("TableDoorType");
                                //修改掩门类型以后要重新绑定掩门铰链
                                Bind_TableDoorSets();
                                fittings.Close();
                            }
                        };
                        fittings.ShowDialog();
                    }
                };

                //删除
                MenuItem DelItem = tableHelper.CreateContextMenu(menu, "删除");
                DelItem.Click += delegate (object a, RoutedEventArgs b)
                {
                    // A type still referenced by any door-set row is kept, since the door-set grid
                    // inner-joins on it.
                    string sql = "select * from TableDoorSets as a inner join TableDoorType as b on a.DoorTypeID=b.ID where b.ID=" + TableDoorType_Id;
                    DataTable d = NewPartsBaseHelper.GetCupboardData_sql(DBName, sql);
                    if (d.Rows.Count > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("关联其他数据,不能删除");
                        return;
                    }

                    string sqlP = "Delete from TableDoorType where ID=" + TableDoorType_Id;
                    // The combo box and door-set grid are rebound after this call whether or not
                    // the delete succeeded.
                    AddOrUpOrDeleteData(sqlP, DelItem.Header.ToString(), Bind_TableDoorType);
                    //删除掩门类型以后要重新绑定掩门类型
                    BindTableDoorTypeandTableDoorLink("TableDoorType");
                    //删除掩门类型以后要重新绑定掩门铰链
                    Bind_TableDoorSets();
                };
            }
        }

        //掩门铰链表格添加项
        private void TableDoorSets_RowMousedown(object sender, MouseButtonEventArgs e)
        {
            // The selection lives in a field here, not a local, because the move buttons and
            // Bind_TableDoorSets also read it.
            TableDoorSets_Id = "";
            tableHelper.ClearSelectItem(TableDoorSets_Body, TableDoorSets_Body.Background);
            StackPanel stack = tableHelper.SelectItem(sender, ref TableDoorSets_Id);

            if (e.RightButton == MouseButtonState.Pressed)
            {
                ContextMenu menu = new ContextMenu();
                stack.ContextMenu = menu;
                MenuItem AddItem = tableHelper.CreateContextMenu(menu, "添加");
                AddItem.Click += delegate (object s, RoutedEventArgs a)
                {

                    // Both lookup lists are loaded so the dialog can offer every type and hinge;
                    // the new set defaults to the first of each, which needs at least one row in
                    // each table.
                    List<TableDoorType_Model> modelType = JsonConvert.DeserializeObject<List<TableDoorType_Model>>(JsonConvert.SerializeObject(NewPartsBaseHelper.GetCupboardData(DBName, "TableDoorType")));

                    List<TableDoorLink_Model> modelLink = JsonConvert.DeserializeObject<List<TableDoorLink_Model>>(JsonConvert.SerializeObject(NewPartsBaseHelper.GetCupboardData(DBName, "TableDoorLink")));

                    TableDoorSets_Model model = new TableDoorSets_Model();
                    model.DoorThick = "";
                    model.DoorTypeID = modelType[0].ID;
                    model.Offset = "";
                    model.PanelThick = "";
                    model.GoodsID = modelLink[0].ID;
                    FittingsManagAdd fittings = CreateFittingsManageAdd();
                    fittings.Bind_TableDoorSets_Model(modelType, modelLink, model);

                    //添加
                    fittings.OnAddClick += delegate ()
                    {
                        TableDoorSets_Model _model = fittings._TableDoorSets_Model;

                        string sql = "insert into TableDoorSets(DoorThick,[DoorTypeID],GoodsID,Offset,PanelThick) values(?,?,?,?,?)";

                        // No resetData callback: Bind_TableDoorSets is called directly, and its
                        // default page 0 sends the grid back to the first page.
                        if (AddOrUpOrDeleteData(sql, AddItem.Header.ToString(), null,
                            SqlParam(_model.DoorThick), SqlParam(_model.DoorTypeID), SqlParam(_model.GoodsID),
                            SqlParam(_model.Offset), SqlParam(_model.PanelThick)))
                        {
                            Bind_TableDoorSets();
                            fittings.Close();
                        }
                    };
                    fittings.ShowDialog();

                };


                //修改
                MenuItem UpItem = tableHelper.CreateContextMenu(menu, "修改");
                UpItem.Click += delegate (object a, RoutedEventArgs b)
                {
                    if (TableDoorSets_Id != "")
                    {
                        // Reads the set with its joined type and hinge columns; because of the
                        // inner joins, a set whose type or hinge row is gone returns no row.
                        string sql = "select a.ID, b.DoorType,DoorThick,PanelThick,Name,CoverType,Offset,a.DoorTypeID,a.GoodsID,Name  from  (TableDoorSets as a inner join TableDoorType as b on a.DoorTypeID=b.ID) inner join TableDoorLink as c on a.GoodsID=c.ID where a.ID=" + TableDoorSets_Id;
                        List<TableDoorSets_Model> data = JsonConvert.DeserializeObject<List<TableDoorSets_Model>>(JsonConvert.SerializeObject(NewPartsBaseHelper.GetCupboardData_sql(DBName, sql)));

                        List<TableDoorType_Model> modelType = JsonConvert.DeserializeObject<List<TableDoorType_Model>>(JsonConvert.SerializeObject(NewPartsBaseHelper.GetCupboardData(DBName, "TableDoorType")));

                        List<TableDoorLink_Model> modelLink = JsonConvert.DeserializeObject<List<TableDoorLink_Model>>(JsonConvert.SerializeObject(NewPartsBaseHelper.GetCupboardData(DBName, "TableDoorLink")));


                        FittingsManagAdd fittings = CreateFittingsManageAdd();
                        fittings.Bind_TableDoorSets_Model(modelType, modelLink, data[0]);
                        fittings.OnAddClick += delegate ()
                        {
                            TableDoorSets_Model _model = fittings._TableDoorSets_Model;

                            // The five ? marks are DoorTypeID, PanelThick, GoodsID, Offset and
                            // DoorThick in that order, and the SqlParam list below follows the
                            // same order.
                            string sqlP = "update TableDoorSets set DoorTypeID=?,[PanelThick]=?,GoodsID=?,Offset=?,DoorThick=? where ID=" + TableDoorSets_Id + ";";

                            if (AddOrUpOrDeleteData(sqlP, UpItem.Header.ToString(), null,
                                SqlParam(_model.DoorTypeID), SqlParam(_model.PanelThick), SqlParam(_model.GoodsID),
                                SqlParam(_model.Offset), SqlParam(_model.DoorThick)))
                            {
                                Bind_TableDoorSets();
                                fittings.Close();
                            }
                        };
                        fittings.ShowDialog();
                    }
                };

                //删除
                MenuItem DelItem = tableHelper.CreateContextMenu(menu, "删除");
                DelItem.Click += delegate (object a, RoutedEventArgs b)
                {
                    // No dependants are checked for a set, so the selected row is deleted
                    // directly.
                    if (TableDoorSets_Id != "")
                    {
                        string sqlP = "Delete from TableDoorSets where ID=" + TableDoorSets_Id;
                        if (AddOrUpOrDeleteData(sqlP, DelItem.Header.ToString(), null))
                        {
                            // Redraws from page 0 after a delete.
                            Bind_TableDoorSets();
                        }
                    }
                };

                stack.ContextMenu = menu;
            }
        }

        //掩门类型绑定表格
        public void Bind_TableDoorType()
        {
            // Loads the whole TableDoorType table, with no paging.
            DataTable data = NewPartsBaseHelper.GetCupboardData(DBName, "TableDoorType");

            List<CreateColumnModel> column = new List<CreateColumnModel>();
            column.Add(new CreateColumnModel() { TitleKey = "ID", TitleName = "序号", Width = 50, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "DoorType", TitleName = "掩门类型", Width = 150, _fontColor = title.Foreground });

            CreateRowModel row = new CreateRowModel();
            // Each drawn row sends mouse-down back to TableDoorType_RowMousedown, which is how the
            // context menu gets attached.
            row.RowMousedownEven = TableDoorType_RowMousedown;
            tableHelper.CreateTable(TableDoorType_Title, TableDoorType_Body, data, column.ToArray(), row, "");

        }

        public void Bind_TableDoorSets(int page = 0)
        {
            // The page is stored first so the skip query and the header text below use it.
            Page = page;
            TableDoorSetIds.Clear();
            // Each filter is a row ID or -1, and -1 adds no condition; the 1=1 base lets every
            // condition be appended with and.
            string doorTypeId = GetCombSelectValue(obj_TableDoorSets_Model_DoorTypeID);
            string goodsId = GetCombSelectValue(obj_TableDoorSets_Model_GoodsID);

            //-1时，显示所有数据
            string where = " where 1=1 ";
            if (doorTypeId != "-1")
            {
                where = where + " and [DoorTypeID]=" + doorTypeId;
            }
            if (goodsId != "-1")
            {
                where = where + " and [GoodsID]=" + goodsId;
            }

            //每页条数
            int pageSize = 50;
            // The count reads TableDoorSets alone with the same filters, while the page query
            // below also inner-joins the type and hinge tables.
            DataTable countData = NewPartsBaseHelper.GetCupboardData_sql(DBName, "select id  from  TableDoorSets as a " + where);
            // The page count is the row count divided by 50, rounded up: 120 rows gives 2 with
            // remainder 20, so AllPage is 3; 100 rows gives exactly 2; no rows gives 0.
            int pageCount = countData.Rows.Count / pageSize;
            AllPage = countData.Rows.Count % pageSize == 0 ? pageCount : pageCount + 1;

            //排除前面几页的数据
            List<string> skipIds = new List<string>();
            // Earlier pages are skipped by ID: for Page 2 the first 100 IDs in ID order are
            // fetched and excluded, and TOP 50 of the rest gives rows 101 to 150.
            if (Page > 0)
            {
                string skipSql = "select Top " + (pageSize * Page).ToString() + " ID  from  TableDoorSets as a " + where + "  ORDER BY  a.ID";
                foreach (DataRow item in NewPartsBaseHelper.GetCupboardData_sql(DBName, skipSql).Rows)
                {
                    skipIds.Add(item["ID"].ToString());
                }
            }

            string searchIds = string.Join(",", skipIds);
            // On the first page, or when earlier pages hold no rows, there is nothing to exclude
            // and no not in clause is added.
            if (searchIds != "")
            {
                where = where + " and a.id not in(" + searchIds + ")";
            }

            string sql = "select Top " + pageSize.ToString() + " a.ID, b.DoorType,DoorThick,PanelThick,Name,CoverType,Offset,PartsColor  from  (TableDoorSets as a inner join TableDoorType as b on a.DoorTypeID=b.ID) inner join TableDoorLink as c on a.GoodsID=c.ID " + where + "  ORDER BY  a.ID";
            DataTable data = NewPartsBaseHelper.GetCupboardData_sql(DBName, sql);
            // Records this page's IDs in display order for the move-up and move-down neighbour
            // lookup.
            foreach (DataRow item in data.Rows)
            {
                object id = item["ID"];
                if (id != null)
                {
                    TableDoorSetIds.Add(id.ToString());
                }
            }


            List<CreateColumnModel> column = new List<CreateColumnModel>();
            column.Add(new CreateColumnModel() { TitleKey = "ID", TitleName = "序号", Width = 100, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "DoorType", TitleName = "掩门类型", Width = 150, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "DoorThick", TitleName = "门厚", Width = 100, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "PanelThick", TitleName = "侧板厚度", Width = 100, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "Name", TitleName = "门铰名称", Width = 200, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "PartsColor", TitleName = "颜色", Width = 50, _fontColor = title.Foreground });

            column.Add(new CreateColumnModel() { TitleKey = "CoverType", TitleName = "盖板方式", Width = 100, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "Offset", TitleName = "孔边距", Width = 100, _fontColor = title.Foreground });
            CreateRowModel row = new CreateRowModel();
            row.RowMousedownEven = TableDoorSets_RowMousedown;
            // The current selection ID goes to the table builder along with the data.
            tableHelper.CreateTable(TableDoorSets_Title, TableDoorSets_Body, data, column.ToArray(), row, TableDoorSets_Id);

            // The page is shown one-based; with no rows this reads 0 pages and page 1.
            YeShu.Text = "一共" + AllPage.ToString() + "页";
            DangQianYeShu.Text = "当前第" + (Page + 1).ToString() + "页";
        }


        /// <summary>
        /// 重新绑定掩门类型和掩门铰链
        /// </summary>
        /// <param name="resetTP">掩门类型，掩门铰链</param>
        public void BindTableDoorTypeandTableDoorLink(string resetTP = "")
        {
            //掩门类型
            if (resetTP == "" || resetTP == "TableDoorType")
            {
                // An empty resetTP refreshes both combo boxes; "TableDoorType" or "TableDoorLink"
                // refreshes only that one, and any other text refreshes neither.
                List<TableDoorType_Model> doortype = JsonConvert.DeserializeObject<List<TableDoorType_Model>>(JsonConvert.SerializeObject(NewPartsBaseHelper.GetCupboardData(DBName, "TableDoorType")));
                BindCombBox_DoorType(doortype);
            }

            //掩门铰链
            if (resetTP == "" || resetTP == "TableDoorLink")
            {
                List<TableDoorLink_Model> doorlink = JsonConvert.DeserializeObject<List<TableDoorLink_Model>>(JsonConvert.SerializeObject(NewPartsBaseHelper.GetCupboardData(DBName, "TableDoorLink")));
                BindCombBox_DoorLink(doorlink);
            }
        }
        /// <summary>
        /// 掩门铰链表格添加项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableDoorLink_RowMousedown(object sender, MouseButtonEventArgs e)
        {
            string TableDoorLink_Id = "";
            // Clears earlier highlights in the hinge grid before the new row is marked.
            tableHelper.ClearSelectItem(tool, tool.Background);
            TableDoorLink_Id = "";
            // Unlike the other grids, selection is done inline: the clicked panel is shaded grey
            // (125,125,125) and its DataContext gives the row ID.
            StackPanel stack = sender as StackPanel;
            stack.Background = new SolidColorBrush(Color.FromRgb(125, 125, 125));
            TableDoorLink_Id = stack.DataContext.ToString();



            if (e.RightButton == MouseButtonState.Pressed)
            {
                ContextMenu menu = new ContextMenu();

                stack.ContextMenu = menu;
                MenuItem AddItem = tableHelper.CreateContextMenu(menu, "添加");
                AddItem.Click += delegate (object s, RoutedEventArgs a)
                {
                    TableDoorLink_Model model = new TableDoorLink_Model();
                    // New hinges start with cover type 全盖 and ThickType 35; the other text fields
                    // start empty.
                    model.CoverType = "全盖";
                    model.ThickType = "35";
                    model.Name = "";
                    model.Number = "";
                    model.PartsColor = "";
                    FittingsManagAdd fittings = CreateFittingsManageAdd();
                    fittings.Bind_TableDoorLink_Model(model);

                    //添加
                    fittings.OnAddClick += delegate ()
                    {
                        TableDoorLink_Model _model = fittings._TableDoorLink_Model;
                        // Column and parameter order is Name, Number, ThickType, CoverType,
                        // PartsColor; Number is bracketed in the SQL text.
                        string sql = "insert into TableDoorLink(Name,[Number],ThickType,CoverType,PartsColor) values(?,?,?,?,?)";

                        if (AddOrUpOrDeleteData(sql, AddItem.Header.ToString(), Bind_TableDoorLink,
                            SqlParam(_model.Name), SqlParam(_model.Number), SqlParam(_model.ThickType),
                            SqlParam(_model.CoverType), SqlParam(_model.PartsColor)))
                        {
                            //添加掩门铰链以后重新绑定掩门类型和掩门铰链
                            BindTableDoorTypeandTableDoorLink("TableDoorLink");
                            // Hinge names reach the door-set grid through its join, so that grid
                            // is redrawn too.
                            Bind_TableDoorSets();
                            fittings.Hide();
                        }
                    };
                    fittings.ShowDialog();

                };


                //修改
                MenuItem UpItem = tableHelper.CreateContextMenu(menu, "修改");
                UpItem.Click += delegate (object a, RoutedEventArgs b)
                {
                    if (TableDoorLink_Id != "")
                    {
                        string sql = "select * from  TableDoorLink  where ID=" + TableDoorLink_Id;
                        List<TableDoorLink_Model> data = JsonConvert.DeserializeObject<List<TableDoorLink_Model>>(JsonConvert.SerializeObject(NewPartsBaseHelper.GetCupboardData_sql(DBName, sql)));

                        FittingsManagAdd fittings = CreateFittingsManageAdd();
                        // Loads the selected hinge; data[0] relies on a row with that ID still
                        // existing.
                        fittings.Bind_TableDoorLink_Model(data[0]);
                        fittings.OnAddClick += delegate ()
                        {
                            TableDoorLink_Model _model = fittings._TableDoorLink_Model;
                            string sqlP = "update TableDoorLink set Name=?,[Number]=?,ThickType=?,CoverType=?,PartsColor=? where ID=" + TableDoorLink_Id + ";";

                            if (AddOrUpOrDeleteData(sqlP, UpItem.Header.ToString(), Bind_TableDoorLink,
                                SqlParam(_model.Name), SqlParam(_model.Number), SqlParam(_model.ThickType),
                                SqlParam(_model.CoverType), SqlParam(_model.PartsColor)))
                            {
                                //修改掩门铰链以后重新绑定掩门类型和掩门铰链
                                BindTableDoorTypeandTableDoorLink("TableDoorLink");
                                Bind_TableDoorSets();
                                fittings.Close();
                            }
                        };
                        fittings.ShowDialog();
                    }
                };

                //删除
                MenuItem DelItem = tableHelper.CreateContextMenu(menu, "删除");
                DelItem.Click += delegate (object a, RoutedEventArgs b)
                {
                    if (TableDoorLink_Id != "")
                    {

                        // A hinge referenced by any door-set row is kept, the same rule as for
                        // door types.
                        string sql = "select * from TableDoorSets as a inner join TableDoorLink as b on a.GoodsID=b.ID where b.ID=" + TableDoorLink_Id;
                        DataTable d = NewPartsBaseHelper.GetCupboardData_sql(DBName, sql);
                        if (d.Rows.Count > 0)
                        {
                            System.Windows.Forms.MessageBox.Show("关联其他数据,不能删除");
                            return;
                        }

                        string sqlP = "Delete from TableDoorLink where ID=" + TableDoorLink_Id;
                        // The combo box and the door-set grid below are rebound regardless of the
                        // delete's outcome.
                        AddOrUpOrDeleteData(sqlP, DelItem.Header.ToString(), Bind_TableDoorLink);


                        //删除掩门铰链以后重新绑定掩门类型和掩门铰链
                        BindTableDoorTypeandTableDoorLink("TableDoorLink");
                        Bind_TableDoorSets();
                    }
                };
            }
        }

        /// <summary>
        /// Rebuilds the hinge grid; called from the constructor and passed as resetData after hinge
        /// edits.
        /// </summary>
        public void Bind_TableDoorLink()
        {
            //更新表
            NewPartsBaseHelper.UpTable_Field(DBName, "TableDoorLink", "PartsColor");

            //加载数据
            DataTable data = NewPartsBaseHelper.GetCupboardData(DBName, "TableDoorLink");


            List<CreateColumnModel> column = new List<CreateColumnModel>();
            column.Add(new CreateColumnModel() { TitleKey = "ID", TitleName = "序号", Width = 30, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "Name", TitleName = "名称", Width = 180, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "PartsColor", TitleName = "颜色", Width = 50, _fontColor = title.Foreground });

            column.Add(new CreateColumnModel() { TitleKey = "Number", TitleName = "编号", Width = 130, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "CoverType", TitleName = "盖板类型", Width = 50, _fontColor = title.Foreground });
            column.Add(new CreateColumnModel() { TitleKey = "ThickType", TitleName = "孔径", Width = 50, _fontColor = title.Foreground });

            CreateRowModel row = new CreateRowModel();
            row.RowMousedownEven = TableDoorLink_RowMousedown;
            // The hinge grid lives in the tool and toolTitle panels, and
            // TableDoorLink_RowMousedown clears highlights in tool when a row is picked.
            tableHelper.CreateTable(toolTitle, tool, data, column.ToArray(), row, "");

        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // When the window outgrows the screen work area, it is set back to normal state, moved
            // to the top-left corner and sized to the work area exactly.
            if (ActualHeight > SystemParameters.WorkArea.Height || ActualWidth > SystemParameters.WorkArea.Width)
            {
                this.WindowState = WindowState.Normal;
                this.Left = 0;
                this.Top = 0;

                Rect rect = SystemParameters.WorkArea;
                this.Width = rect.Width;
                this.Height = rect.Height;
            }
        }
        private void opt_close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        //鼠标移入标题，窗体可以拖动位置
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held down, which this handler's event ensures.
            DragMove();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        //查询掩门铰链
        private void opt_selectdoorset(object sender, RoutedEventArgs e)
        {
            // A new query starts at page 0 with the current combo filters.
            Bind_TableDoorSets(0);
        }

        /// <summary>
        /// 获取下拉框选中项的ID，没有选中时为-1
        /// </summary>
        public string GetCombSelectValue(ComboBox box)
        {
            // -1 tells Bind_TableDoorSets not to filter; it is returned when nothing is selected,
            // when the item is not a ComboBoxItem, and for the placeholder, whose ID is -1.
            string value = "-1";
            if (box.SelectedItem != null)
            {
                ComboBoxItem item = box.SelectedItem as ComboBoxItem;
                if (item != null)
                {
                    value = (item.Content as TextBlock).DataContext.ToString();
                }
            }
            return value;
        }

        //上一页
        private void shangyiye(object sender, RoutedEventArgs e)
        {
            // Stops at page 0.
            if (Page > 0)
            {
                Page--;
                Bind_TableDoorSets(Page);
            }
        }

        //下一页
        private void xiayiye(object sender, RoutedEventArgs e)
        {
            // Stops at the last page; with AllPage 0 the test fails and nothing happens.
            if (Page < AllPage - 1)
            {
                Page++;
                Bind_TableDoorSets(Page);
            }
        }

        /// <summary>
        /// 获取当前页中相邻一条的ID
        /// </summary>
        /// <param name="downorup">true为下一条，false为上一条</param>
        /// <param name="id"></param>
        public string GetTableDoorSetIds(bool downorup, string id)
        {
            string result = "";
            // Without a selection nothing is returned. Example: page IDs 7, 9, 12 with id 9 give
            // 12 downward and 7 upward; id 12 gives nothing downward and id 7 nothing upward.
            if (TableDoorSets_Id != "")
            {
                // FindIndex returns -1 when id is not on the current page. In that case neither
                // direction yields an ID.
                int index = TableDoorSetIds.FindIndex(x => x == id);
                if (downorup)
                {
                    if (index >= 0 && index < TableDoorSetIds.Count - 1)
                    {
                        result = TableDoorSetIds[index + 1];
                    }
                }
                else if (index > 0)
                {
                    result = TableDoorSetIds[index - 1];
                }
            }
            return result;
        }

        //上移
        private void opt_moveup(object sender, RoutedEventArgs e)
        {
            // Swaps contents with the row above on this page; the first row of a page has no
            // neighbour, so moves never cross pages.
            string otherId = GetTableDoorSetIds(false, TableDoorSets_Id);
            if (otherId != "")
            {
                ChangeData(TableDoorSets_Id, otherId);
                TableDoorSets_Id = otherId;
            }
        }

        //下移
        private void opt_movedown(object sender, RoutedEventArgs e)
        {
            string otherId = GetTableDoorSetIds(true, TableDoorSets_Id);
            if (otherId != "")
            {
                // ChangeData moves the selection to otherId, so the highlight follows the moved
                // content.
                ChangeData(TableDoorSets_Id, otherId);
            }
        }

        /// <summary>
        /// 交换两条掩门铰链的数据
        /// </summary>
        public void ChangeData(string id1, string id2)
        {
            // Both rows are read before either is written; reading the second after the first
            // update would return the copied values and leave both rows equal.
            TableDoorSets_Model first = FindDoorSets(id1);
            TableDoorSets_Model second = FindDoorSets(id2);
            // IDs stay where they are and the five data columns are exchanged, so with the grid
            // ordered by ID the content changes position.
            UpTableDoorSets(first, id2);
            UpTableDoorSets(second, id1);
            // The selection follows the content to id2, and the same page is redrawn.
            TableDoorSets_Id = id2;
            Bind_TableDoorSets(Page);
        }

        public void UpTableDoorSets(TableDoorSets_Model doorset, string id)
        {
            // Writes directly, without the message box or the row-count check of
            // AddOrUpOrDeleteData.
            string sql = "update TableDoorSets set DoorTypeID=?,[PanelThick]=?,GoodsID=?,Offset=?,DoorThick=? where ID=" + id + ";";
            AccessHelper.ExecuteNonQuery(sql, "\\db\\" + DBName, "", new OleDbParameter[]
            {
                SqlParam(doorset.DoorTypeID), SqlParam(doorset.PanelThick), SqlParam(doorset.GoodsID),
                SqlParam(doorset.Offset), SqlParam(doorset.DoorThick)
            });
        }

        public TableDoorSets_Model FindDoorSets(string id)
        {
            string sql = "select *  from  TableDoorSets where ID=" + id;
            // FirstOrDefault gives null when no row has the ID.
            return JsonConvert.DeserializeObject<List<TableDoorSets_Model>>(JsonConvert.SerializeObject(NewPartsBaseHelper.GetCupboardData_sql(DBName, sql))).FirstOrDefault();
        }

    }

}
