/*
 * Page that lists production batches in a grid, with search, paging on scroll, and add, edit and
 * delete. BindData fetches 30 rows per call, filtered by the search box. It appends them to the
 * nested BindGridModel's collection, which is the page's DataContext, and advances PageIndex each
 * time. Scrolling to the bottom loads the next page. Search, add, edit and delete reload from page
 * zero. After a batch changes, OnReload is raised so subscribers can refresh. Deleting a batch
 * that has orders asks for confirmation and first clears those orders' batch id.
 */
using System;
using System.Collections.Generic;
using LorroTor;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using BRIRIVIK.Helper;
using Newtonsoft.Json.Linq;
using JallaNex;

namespace quarovia.CYNENOR_Page
{
    /// <summary>
    /// 批次配置
    /// </summary>
    public partial class Page_ShenChanPiCi : Page
    {
        /// <summary>
        /// [delegate]重载数据
        /// </summary>
        public delegate void ReloadData();
        /// <summary>
        /// 重载数据事件
        /// </summary>
        public event ReloadData OnReload;

        /// <summary>
        /// This resolves to the nested Page_ShenChanPiCi.BindGridModel, not the static
        /// BindGridModel class in the same namespace.
        /// </summary>
        public BindGridModel _bindModel { get; set; }

        /// <summary>
        /// 当前加载页索引
        /// </summary>
        public int PageIndex = 0;

        public MainWindow _mainwindos { get; set; }
        /// <summary>
        /// BindData runs at the end because it reads txt_select and needs _bindModel, both set up
        /// earlier in the constructor.
        /// </summary>
        public Page_ShenChanPiCi(MainWindow window)
        {
            InitializeComponent();

            //UI元素
            _mainwindos = window;
            //绑定模型
            _bindModel = new BindGridModel();
            //datacontext
            this.DataContext = _bindModel;

            //绑定数据
            BindData(true);
        }


        #region 数据绑定
        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData(bool isClear)
        {
            // True resets to the first page and empties the grid; false appends the next page
            // below the rows already shown.
            if (isClear)
            {
                PageIndex = 0;
                _bindModel.DataGridList.Clear();
            }

            // Passes the trimmed search text, the current PageIndex and 30 on each call.
            List<DBBatch> _dataArr = new DBBatch_Sql().Select_Where(txt_select.Text.Trim(), PageIndex, 30);
            if (_dataArr.Count > 0)
            {
                foreach (var _data in _dataArr)
                {
                    _bindModel.DataGridList.Add(_data);
                }
            }

            // Incremented whether or not rows came back, so the next call asks for the following
            // index.
            PageIndex++;
        }
        #endregion 

        #region 界面按钮
        private void Select_Data(object sender, RoutedEventArgs e)
        {
            BindData(true);
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void UpData_Click(object sender, RoutedEventArgs e)
        {
            //获取当前行
            DBBatch _data = quarovia.MainMenuInfo.StyleHelper.GetControl_DataContext<DBBatch>(sender, "DataContext");
            if (_data != null)
            {
                //修改
                UpOrAddData(_data);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void DelData_Click(object sender, RoutedEventArgs e)
        {
            //获取当前行
            DBBatch _data = quarovia.MainMenuInfo.StyleHelper.GetControl_DataContext<DBBatch>(sender, "DataContext");
            if (_data != null)
            {
                //先查询当前批次下是否有订单
                List<DBOrder> _dataArr = new DBOrder_Sql().Select_ByDBBatch_Id(_data.DBBatch_Id);
                // An empty result skips the prompt and deletes the batch straight away.
                if (_dataArr.Count > 0)
                {
                    // If the user declines, neither the orders nor the batch are changed.
                    if (!quarovia.MainMenuInfo.StyleHelper.ShowMessageBox_Ask("检测到当前批次包含订单，确定删除该批次？"))
                        return;
                    //清空三方订单批次ID
                    new DBOrder_Sql().UpData_BatchId_Clear(_data.DBBatch_Id);
                }

                //删除
                new DBBatch_Sql().DelData(_data.DBBatch_Id);
                //刷新
                BindData(true);
                //下拉刷新
                OnReload?.Invoke();
            }
        }
        #endregion 

        #region 新增批次
        private void AddData_Click(object sender, RoutedEventArgs e)
        {
            //新增
            UpOrAddData(null);
        }

        /// <summary>
        /// 修改/新增 批次
        /// </summary>
        public void UpOrAddData(DBBatch data)
        {
            Win_CreateBatch _win = new Win_CreateBatch(_mainwindos);
            // Passing null opens the window to add a new batch. Only a DialogResult of true
            // triggers a refresh; false or null is treated as cancel.
            if (_win.Init(data).DialogResult == true)
            {
                //下拉刷新
                OnReload?.Invoke();
                //窗口刷新
                BindData(true);
            }
        }
        #endregion 

        private void obj_ListDT_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer scrollViewer = e.OriginalSource as ScrollViewer;

            //检测纵向滚动条是否滚动到底部
            if (e.VerticalOffset != 0 && e.VerticalOffset == scrollViewer.ScrollableHeight)
            {
                //加载更多数据
                BindData(false);
            }
        }

        /// <summary>
        /// gird绑定模型
        /// </summary>
        public class BindGridModel
        {
            public BindGridModel()
            {
                // BindData changes this collection in place. The grid sees the adds and clears
                // through ObservableCollection, while the property itself raises no change notice.
                DataGridList = new ObservableCollection<DBBatch>();
            }

            private ObservableCollection<DBBatch> _griddata;

            public ObservableCollection<DBBatch> DataGridList
            {
                get { return _griddata; }
                set { _griddata = value; }
            }
        }
    }
}
