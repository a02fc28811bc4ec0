/*
 * Lists orders in a scrolling list that loads 50 rows per request and appends more when the user
 * scrolls to the bottom. The list is filtered by a send-time text and by a search term on a chosen
 * field. Every change to the data, whether an add, edit or delete, reloads the list from the start
 * through BindData(true), which clears the collection and resets the page counter. Opening an
 * order's design raises OnClose and then drives the host main window, so _mainWindos must be
 * assigned before that button is used.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using BRIRIVIK.Helper;
using LorroTor;
using NorvaLin;
using System.IO;
using quarovia.MainMenuInfo;

namespace quarovia.CYNENOR_Page
{
    /// <summary>
    /// Page_Order_DinDanGuanLi.xaml 的交互逻辑
    /// </summary>
    public partial class Page_Order_DinDanGuanLi : Page
    {
        #region 属性关系与函数

        /// <summary>
        /// The collection is created and bound before the first BindData call, because BindData
        /// clears it and appends to it.
        /// </summary>
        public Page_Order_DinDanGuanLi()
        {
            InitializeComponent();
            _bindModel = new ObservableCollection<Bind_DBOrder>();
            obj_ListDT.ItemsSource = _bindModel;
            BindData(true);
        }
        public MainWindow _mainWindos { get; set; }
        /// <summary>
        /// Counts BindData calls since the last clear and is passed to the query as the page
        /// position; it advances after every call, even when that call returned no rows.
        /// </summary>
        public int PageCount = 0;
        public int PageSize = 5;
        public ObservableCollection<Bind_DBOrder> _bindModel { get; set; }

        #endregion

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData(bool isClear)
        {
            // A cleared load starts again at position 0 with an empty list; without clearing, new
            // rows are appended after the rows already shown.
            if (isClear)
            {
                PageCount = 0;
                _bindModel.Clear();
            }

            //获得数据
            DBOrder_Sql pms_webSql = new DBOrder_Sql();
            // The search field is the DataContext value of the selected combo item; it becomes the
            // dictionary key for the typed search text, next to the fixed SendTime key.
            var val_SelectedValue = StyleHelper.GetControl_DataContext_Val(comPartsSubType.SelectedValue, "DataContext");
            System.Collections.Generic.Dictionary<string, string> dic_where = new System.Collections.Generic.Dictionary<string, string>();
            dic_where.Add("SendTime", obj_picker.Text.Trim());
            dic_where.Add(val_SelectedValue, txt_select.Text.Trim());
            // Requests 50 rows at the current position; for example, after two loads PageCount is
            // 2, so the third request uses 2.
            System.Collections.Generic.List<DBOrder> dt = pms_webSql.Select_Where(dic_where, PageCount, 50);
            if (dt.Count > 0)
            {
                var _tempdt_Bind = BindGridModel.ConverTo_BindDBOrder(dt);

                foreach (Bind_DBOrder lm in _tempdt_Bind)
                {
                    _bindModel.Add(lm);
                }
            }
            PageCount++;
        }


        #region 命令

        //更新当前订单
        private void UpData_Click(object sender, RoutedEventArgs e)
        {
            DBOrder mParams_Models = StyleHelper.GetControl_DataContext<DBOrder>(sender, "DataContext");
            if (mParams_Models != null)
            {
                UpOrAddData(mParams_Models);
            }
        }

        //删除当前订单
        private void DelData_Click(object sender, RoutedEventArgs e)
        {
            DBOrder _selectedModel = StyleHelper.GetControl_DataContext<DBOrder>(sender, "DataContext");
            if (_selectedModel != null)
            {
                // A batch id of 0 or more ties the order to a batch, so deletion is refused; only
                // ids of -1 or lower go on to the confirmation.
                if (_selectedModel.DBBatch_Id > -1)
                {
                    StyleHelper.ShowMessageBox_Info("该订单存在批次信息，不允许删除");
                    return;
                }
                if (StyleHelper.ShowMessageBox_Ask("确认删除？"))
                {
                    if (new DBOrder_Sql().DelData(_selectedModel.DBOrder_Id))
                    {
                        BindData(true);
                    }
                }
            }
        }

        //恢复到设计状态
        private void OpenDesign_Click(object sender, RoutedEventArgs e)
        {
            DBOrder _selectedModel = StyleHelper.GetControl_DataContext<DBOrder>(sender, "DataContext");
            if (_selectedModel != null)
            {
                string orderPath = _selectedModel.Order_Number;
                string floder = Path.Combine(WebSetting.exePath, "OrderFile", orderPath);
                var cxf = Path.Combine(floder, orderPath + ".cxf");
                var cx3d = Path.Combine(floder, orderPath + ".cx3d");
                // The .cxf design file is tried first and wins when both files exist; the .cx3d
                // file is the fallback, and the error appears only when neither file is in the
                // order folder.
                if (File.Exists(cxf))
                {
                    // OnClose lets the hosting parent close before the main window loads the file.
                    OnClose?.Invoke();
                    _mainWindos.N_DaKaiWenJian(cxf, false);
                    _mainWindos.Scence_Set.SetShowFileTitle("新建文件");
                    _mainWindos.SetOrderNumber(orderPath);
                    _mainWindos.Set_XianShiWangGe_Click();
                    return;
                }

                if (File.Exists(cx3d))
                {
                    OnClose?.Invoke();
                    _mainWindos.OpenCX3DFile(cx3d);
                    _mainWindos._open_FileType = OpenFileType.OpenFiileType_Frm_DinDanGuanLi_Edit_OBJ;
                    return;
                }
                StyleHelper.ShowMessageBox_Error("未找到该订单文件");
            }
        }

        #endregion

        public delegate void CloseParent();
        public event CloseParent OnClose;

        /// <summary>
        /// 添加
        /// </summary>
        private void AddData_Click(object sender, RoutedEventArgs e)
        {
            UpOrAddData(null);
        }

        /// <summary>
        /// 更新 或 添加
        /// </summary>
        /// <param name="data"></param>
        public void UpOrAddData(LorroTor.DBOrder data)
        {
            // A null order opens the dialog for a new order; a non-null order is edited.
            Win_CreateOrder win = new Win_CreateOrder();
            win.Init(data, "");
            win.ShowDialog();
            // Cancelling leaves the list as it is; only a true dialog result reloads it.
            if (win.DialogResult == true)
            {
                //增删改 刷新当前页
                BindData(true);
            }
        }

        /// <summary>
        /// 滚动加载
        /// </summary>
        private void obj_ListDT_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollView = e.OriginalSource as ScrollViewer;
            // The nonzero offset check stops content that does not scroll, where the offset and
            // ScrollableHeight are both 0, from loading extra pages.
            if (e.VerticalOffset != 0 && e.VerticalOffset == scrollView.ScrollableHeight)
            {
                BindData(false);
            }
        }

        /// <summary>
        /// 查找
        /// </summary>
        private void select_click(object sender, RoutedEventArgs e)
        {
            BindData(true);
        }

        private void DatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only copies the chosen date into the filter text box; the list changes on the next
            // search.
            obj_picker.Text = picker.Text;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            obj_picker.Text = "";
        }

        /// <summary>
        /// 物料清单
        /// </summary>
        private void WuLiaoQinDan_CliCk(object sender, RoutedEventArgs e)
        {
            DBOrder _selectedModel = StyleHelper.GetControl_DataContext<DBOrder>(sender, "DataContext");
            if (_selectedModel != null)
            {
                string folderPath = Path.Combine(WebSetting.exePath, "OrderFile", _selectedModel.Order_Number);
                string bomFile = Path.Combine(folderPath, "bom.xml");
                if (!File.Exists(bomFile))
                {
                    StyleHelper.ShowMessageBox_Error("bom.xml文件未找到，请重新保存订单");
                    return;
                }
                //材料规格
                string excelPath = Path.Combine(folderPath, "物料清单.xls");
                // The spreadsheet is written next to bom.xml and opened with its associated
                // program only if the export produced the file.
                BririVik.BomExcelDLLHelper.BomToExcel(bomFile, excelPath);
                if (File.Exists(excelPath))
                {
                    System.Diagnostics.Process.Start(excelPath);
                }
            }
        }
    }
}
