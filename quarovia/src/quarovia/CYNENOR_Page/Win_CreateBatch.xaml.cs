/*
 * Dialog for creating or editing a batch of orders, with orders in the batch on the left list and
 * unbatched orders on the right. Init loads or creates the batch record, SetData fills both lists,
 * and ShowDialog blocks until the window closes. The user moves orders between the lists and then
 * saves or runs optimization. Either way SaveOrUpData validates the batch number, writes the batch
 * and rewrites the batch id of its orders. Zuo_OrdersId holds the left order ids as of loading or
 * the last optimization; ReSetBatchData compares against it to decide whether optimization results
 * are stale.
 */
using LorroTor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia.CYNENOR_Page
{
    /// <summary>
    /// 新建批次
    /// </summary>
    public partial class Win_CreateBatch : Window
    {
        /// <summary>
        /// Tracks whether ChangeState last filled the work area, so the next call restores the
        /// 1100x600 size.
        /// </summary>
        public bool IsMaxStater = false;
        public AddPageModel _Models { get; set; }
        /// <summary>
        /// True only when Init received no model; this picks insert over update in SaveOrUpData and
        /// suppresses the re-optimize notice on confirm.
        /// </summary>
        bool _adddata { get; set; }
        public DBBatch _data { get; set; }

        public MainWindow _mainWindos { get; set; }

        public Win_CreateBatch(MainWindow main)
        {
            InitializeComponent();
            _Models = new AddPageModel();
            this.Owner = main;
            _mainWindos = main;
            this.DataContext = _Models;
        }
        public Win_CreateBatch Init(DBBatch model)
        {
            // A new batch gets the next database id as a seven-digit, zero-padded suffix after the
            // date. For example, a max id of 41 gives "0000042", and the format string produces
            // yyyyMMdd followed by 0000042. Digits are literal in a DateTime format string, and
            // ids above 9999999 simply produce more digits.
            if (model == null)
            {
                _adddata = true;
                _data = new DBBatch();

                int currentId = new DBBatch_Sql().GetMaxId() + 1;
                string strCurrentId = currentId.ToString("0000000");
                _data.BatchNumber = DateTime.Now.ToString($"yyyyMMdd{strCurrentId}");
                _data.BatchState = "未优化";
            }
            else
            {
                _data = model;
            }
            // ShowDialog blocks, so the caller receives this window only after it closes and can
            // then read DialogResult and _data.
            SetData();
            this.ShowDialog();
            return this;

        }
        public void SetData()
        {
            _Models.BatchNumber = _data.BatchNumber;
            // The left list gets the orders already in this batch and the right list gets the
            // orders without a batch. All_Orders is the union of both and is the pool that
            // BindAllOrders filters.
            List<DBOrder> oldDb = new DBOrder_Sql().Select_ByDBBatch_Id(_data.DBBatch_Id);
            List<DBOrder> allDb = new DBOrder_Sql().Select_NotBatch();

            // Records the starting membership so that ReSetBatchData can tell whether the user
            // changed the order set.
            _Models.Zuo_OrdersId.AddRange(oldDb.Select(x => x.DBOrder_Id));

            _Models.Zuo_Orders = BindGridModel.ConverTo_BindDBOrder(oldDb);
            _Models.You_Orders = BindGridModel.ConverTo_BindDBOrder(allDb);

            oldDb.AddRange(allDb);
            _Models.All_Orders = BindGridModel.ConverTo_BindDBOrder(oldDb).ToList();
            BindAllOrders();
            LastEnAble();
        }
        /// <summary>
        /// 筛选数据
        /// </summary>
        public void BindAllOrders()
        {
            // Filters All_Orders on the field chosen in the combo box, with substring matches on
            // both the search text and the date text. An empty box matches everything. If the
            // chosen field is none of the three handled here, findData stays null and the right
            // list is left as it is.
            var str = MainMenuInfo.StyleHelper.GetControl_DataContext_Val(comPartsSubType.SelectedValue, "DataContext");
            string select = txt_select.Text.Trim();
            var time = obj_picker.Text.Trim();
            List<Bind_DBOrder> findData = null;

            if (str == "Order_Number")
            {
                findData = _Models.All_Orders.FindAll(x => x.Order_Number.Contains(select)
                && x.SendTime.Contains(time));
            }
            else if (str == "RoomName")
            {
                findData = _Models.All_Orders.FindAll(x => x.RoomName.Contains(select)
                && x.SendTime.Contains(time)
                 );
            }
            else if (str == "CustomerName")
            {
                findData = _Models.All_Orders.FindAll(x => x.CustomerName.Contains(select)
                && x.SendTime.Contains(time)
                 );
            }

            if (findData != null)
            {
                //去掉左边的数据
                foreach (var item in _Models.Zuo_Orders)
                {
                    findData.RemoveAll(x => x.DBOrder_Id == item.DBOrder_Id);
                }
                _Models.You_Orders.Clear();
                foreach (var item in findData)
                {
                    _Models.You_Orders.Add(item);
                }
            }
        }
        public bool GetData(out string errStr)
        {
            bool rtn = false;
            errStr = "";
            try
            {
                // Any exception inside the try leaves rtn false with an empty message.
                if (string.IsNullOrEmpty(_Models.BatchNumber))
                {
                    errStr = "批次编号不为空";
                    return false;
                }

                // The current batch id is passed so that the batch's own record does not count as
                // a duplicate when an existing batch is saved unchanged.
                if (new DBBatch_Sql().Select_ByBatchNumber(_Models.BatchNumber, _data.DBBatch_Id) != null)
                {
                    errStr = "批次编号已存在,不允许重复";
                    return false;
                }
                _data.BatchNumber = _Models.BatchNumber;
                rtn = true;
            }
            catch (Exception)
            {
            }
            return rtn;
        }
        /// <summary>
        /// 重新设置优化数据
        /// </summary>
        /// <returns></returns>
        public bool ReSetBatchData()
        {
            // Returns true when the left list and the snapshot differ as sets, checked in both
            // directions; order and duplicates are ignored. For example, snapshot {1,2} against
            // left {1,2,3} fails the first test because 3 is missing from the snapshot, so it
            // returns true.
            var NewIds = _Models.Zuo_Orders.Select(x => x.DBOrder_Id).ToList();
            bool isOldAllIn = _Models.Zuo_OrdersId.All(b => NewIds.Any(a => a == b));
            if (!NewIds.All(b => _Models.Zuo_OrdersId.Any(a => a == b))
            || !isOldAllIn)
                return true;
            return false;
        }
        private void Enter_Button_Click(object sender, RoutedEventArgs e)
        {
            var isTrRest = ReSetBatchData();
            if (isTrRest)
            {
                // Stale optimization output is cleared before saving, so a changed batch is never
                // stored with results from a different order set.
                _data.BatchData = "";
                _data.BatchState = "";
            }

            if (SaveOrUpData(out var err))
            {
                if (!_adddata)//当修改
                {
                    // The notice is shown only when editing, and only if orders remain to be
                    // re-optimized.
                    if (isTrRest && _Models.Zuo_Orders.Count > 0)
                    {
                        MainMenuInfo.StyleHelper.ShowMessageBox_Info("订单列表发生变化，请重新优化");
                    }
                }

                DialogResult = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(err);
            }

        }
        /// <summary>
        /// Saving requires GetData to pass first. For a new batch, the id returned by AddData must
        /// be stored before the order rows are linked to it.
        /// </summary>
        public bool SaveOrUpData(out string errMess)
        {
            bool aa = false;
            if (!GetData(out errMess))
            {
                return false;
            }

            if (_adddata)
            {
                if (new DBBatch_Sql().AddData(_data, out int id))
                {
                    _data.DBBatch_Id = id;
                    aa = true;
                }
            }
            else if (new DBBatch_Sql().UpData(_data))
            {
                aa = true;
            }

            if (aa)
            {//保存对应的批次Id
             //先清空
                new DBOrder_Sql().UpData_BatchId_Clear(_data.DBBatch_Id);
                //保存对应批次
                foreach (var item in _Models.Zuo_Orders)
                {
                    item.DBBatch_Id = _data.DBBatch_Id;
                    new DBOrder_Sql().UpData(item);
                }
            }
            return aa;
        }
        private void MoveTo_Zuo_Click(object sender, RoutedEventArgs e)
        {
            var dbOrders = GetSelects(obj_you);
            if (dbOrders.Count > 0)
            {
                foreach (var item in dbOrders)
                {
                    _Models.You_Orders.Remove(item);
                    _Models.Zuo_Orders.Add(item);
                }
                LastEnAble();
            }
        }
        private void MoveTo_You_Click(object sender, RoutedEventArgs e)
        {
            var dbOrders = GetSelects(obj_zuo);
            if (dbOrders.Count > 0)
            {
                foreach (var item in dbOrders)
                {
                    _Models.Zuo_Orders.Remove(item);
                    _Models.You_Orders.Add(item);
                }
                LastEnAble();
            }

        }
        public List<Bind_DBOrder> GetSelects(ListView view)
        {
            List<Bind_DBOrder> selects = new List<Bind_DBOrder>();
            foreach (var item in view.SelectedItems)
            {
                // Items that are not Bind_DBOrder become null entries through the as cast.
                selects.Add(item as Bind_DBOrder);
            }
            return selects;
        }

        private void select_click(object sender, RoutedEventArgs e)
        {
            BindAllOrders();
        }

        private void YouHua_Button_Click(object sender, RoutedEventArgs e)
        {
            YouHua();
        }
        /// <summary>
        /// Re-optimization feeds the stored BatchData back to the optimizer and needs the feature
        /// permission; the second permission is passed through as a flag. An empty result aborts
        /// without saving; otherwise the result replaces BatchData, is saved, and is then passed to
        /// DisPostKaiLiaoYouHua before the dialog closes.
        /// </summary>
        private void YouHuaLast_Button_Click(object sender, RoutedEventArgs e)
        {
            if (!BRIRIVIK.Helper.WebSetting.Test_UserPermission("开料优化功能限制", "005006"))
            {
                MainMenuInfo.StyleHelper.ShowMessageBox_Error("如果需要此项功能，请向管理员申请开通");
                return;
            }
            //二次优化
            var b = BRIRIVIK.Helper.WebSetting.Test_UserPermission("开料优化权限", "005005");
            JallaNex.Import_Patch _Import_YH = new JallaNex.Import_Patch();
            if (_Import_YH.Get_PatchImportData(_data.BatchData, b, out var DeltraStr))
            {
                if (string.IsNullOrEmpty(DeltraStr))
                {
                    System.Windows.Forms.MessageBox.Show("返回数据为空，优化失败");
                    return;
                }
                _data.BatchData = DeltraStr;
                if (!SaveOrUpData(out var okStr))
                {
                    System.Windows.Forms.MessageBox.Show(okStr);
                    return;
                }
                _Import_YH.DisPostKaiLiaoYouHua(DeltraStr);
                DialogResult = true;
            }
        }
        /// <summary>
        /// Re-optimization is offered only when an earlier result exists and the order set still
        /// matches the one it was built from.
        /// </summary>
        public void LastEnAble()
        {
            if (!ReSetBatchData() && !string.IsNullOrEmpty(_data.BatchData))
                Last.IsEnabled = true;
            else
                Last.IsEnabled = false;
        }
        /// <summary>
        /// Collects a bom.xml path for each left-side order under
        /// exePath/OrderFile/&lt;Order_Number&gt;. A single missing file aborts the whole run. For
        /// orders A and B the joined argument is ".../A/bom.xml,.../B/bom.xml", and Trim removes
        /// the trailing comma.
        /// </summary>
        public void YouHua()
        {
            if (_Models.Zuo_Orders.Count <= 0)
            {
                MainMenuInfo.StyleHelper.ShowMessageBox_Error("请选择要优化的订单信息");
                return;
            }
            // Without the feature permission, the free-trial prompt on the main window is shown
            // instead of an error.
            if (!BRIRIVIK.Helper.WebSetting.Test_UserPermission("开料优化功能限制", "005006"))
            {
                _mainWindos.Show_FreeTrial();
                return;
            }

            string orderXmlPaths = "";

            foreach (var item in this._Models.Zuo_Orders)
            {
                //测试文件是否存在bom文件
                var _orderBompath = System.IO.Path.Combine(BRIRIVIK.Helper.WebSetting.exePath, "OrderFile", item.Order_Number, "bom.xml");
                if (System.IO.File.Exists(_orderBompath))
                {
                    orderXmlPaths += _orderBompath + ",";
                }
                else
                {
                    MainMenuInfo.StyleHelper.ShowMessageBox_Error($"未找到{item.Order_Number} 订单的bom文件,请重新保存订单");
                    return;
                }
            }

            //获取 3D板件是否为五张以上
            var b = BRIRIVIK.Helper.WebSetting.Test_UserPermission("开料优化五张板件限制", "005005");
            JallaNex.Import_Patch _Import_YH = new JallaNex.Import_Patch();

            if (_Import_YH.Get_PatchCxbsPro(_Models.BatchNumber, orderXmlPaths.Trim(','), b, out var aa))
            {
                // The snapshot is refreshed before saving, so that LastEnAble and ReSetBatchData
                // treat the just-optimized set as unchanged.
                _Models.Zuo_OrdersId = _Models.Zuo_Orders.Select(x => x.DBOrder_Id).ToList();
                _data.BatchState = "已优化";
                foreach (var item in _Models.Zuo_Orders)
                {
                    item.Guid = BindGridModel.GetCxfMd5(item.Order_Number);
                }
                _data.BatchData = aa;
                if (!SaveOrUpData(out var okStr))
                {
                    System.Windows.Forms.MessageBox.Show(okStr);
                    return;
                }
                _Import_YH.DisPostKaiLiaoYouHua(aa);
                DialogResult = true;
            }
        }
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Copies the picked date text into the filter box that BindAllOrders reads; Button_Click_1
        /// empties it so the date no longer filters.
        /// </summary>
        private void DatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            obj_picker.Text = picker.Text;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            obj_picker.Text = "";
        }

        private void ChangeState(object sender, RoutedEventArgs e)
        {
            if (IsMaxStater)
            {
                // Centers a 1100x600 window in the work area. For example, a 1920x1040 work area
                // gives Left 410 and Top 220.
                double h = System.Windows.SystemParameters.WorkArea.Size.Width - 1100;//获取屏幕的宽
                double shu = System.Windows.SystemParameters.WorkArea.Size.Height - 600;//获取屏幕的高
                this.Left = h / 2;
                this.Top = shu / 2;

                this.Width = 1100;
                this.Height = 600;
                IsMaxStater = false;
            }
            else
            {
                this.Left = 0;
                this.Top = 0;
                this.Width = System.Windows.SystemParameters.WorkArea.Size.Width;//获取屏幕的宽
                this.Height = System.Windows.SystemParameters.WorkArea.Size.Height;
                IsMaxStater = true;
            }
        }
    }

    /// <summary>
    /// Binding model for the batch dialog. Only BatchNumber raises change notifications; the
    /// collections are assigned directly in SetData.
    /// </summary>
    public class AddPageModel : INotifyPropertyChanged
    {
        private string batchnumber;
        public string BatchNumber
        {
            get { return batchnumber; }
            set
            {
                batchnumber = value;
                NotifyPropertyChanged("BatchNumber");
            }
        }

        /// <summary>
        /// Snapshot of the left-side order ids, taken in SetData and refreshed after a successful
        /// optimization.
        /// </summary>
        public List<int> Zuo_OrdersId = new List<int>();
        public ObservableCollection<Bind_DBOrder> Zuo_Orders { get; set; }
        public ObservableCollection<Bind_DBOrder> You_Orders { get; set; }
        public List<Bind_DBOrder> All_Orders { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
