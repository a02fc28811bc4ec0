/*
 * Dialog for creating or editing a single order. Init either generates a new order number from the
 * date and the next id or takes an existing record, and SetData copies the record into the text
 * boxes. On confirm, GetData validates the boxes and copies them back, and the record is then
 * inserted or updated. Init does not show the window, so the caller must show it.
 */
using LorroTor;
using System;
using System.Windows;
using System.Windows.Input;

namespace quarovia.CYNENOR_Page
{
    /// <summary>
    /// 新建订单
    /// </summary>
    public partial class Win_CreateOrder : Window
    {
        bool _adddata { get; set; }
        public DBOrder _data { get; set; }
        public Win_CreateOrder()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A new order number is the date followed by the next id padded to seven digits, for
        /// example yyyyMMdd then 0000042 when the max id is 41. DBBatch_Id is set to -1 for a new
        /// order.
        /// </summary>
        public Win_CreateOrder Init(DBOrder model, string orderTP = "")
        {
            if (model == null)
            {
                _adddata = true;
                _data = new DBOrder();
                _data.OrderType = orderTP;
                string YearMonthDate = DateTime.Now.ToString("yyyyMMdd");//订单号 年月日+7位 自动生成

                int currentId = new DBOrder_Sql().GetMaxId() + 1;
                string strCurrentId = currentId.ToString("0000000");

                _data.Order_Number = YearMonthDate + strCurrentId;
                _data.DBBatch_Id = -1;
            }
            else
            {
                _adddata = false;
                _data = model;
            }
            SetData();
            return this;
        }
        public DBOrder TestHave(string Order_Number)
        {
          return  new DBOrder_Sql().Select_OneByOrderId(Order_Number);
        }
        public void SetData()
        {
            obj_Order_Number.Text = _data.Order_Number;
            obj_RoomName.Text = _data.RoomName;
            obj_CustomerName.Text = _data.CustomerName;
            obj_CustomerLocall.Text = _data.CustomerLocal;
            obj_CustomerPhone.Text = _data.CustomerPhone;
            obj_SendTime.Text = _data.SendTime;


        }
        public bool GetData(out string errStr)
        {
            bool aa = false;
            errStr = "";
            try
            {
                if (string.IsNullOrEmpty(obj_Order_Number.Text))
                {
                    errStr = "订单号不能为空";
                    return false;
                }
                _data.Order_Number = obj_Order_Number.Text;
                // The order's own id is passed so that saving an existing order under its own
                // number is not reported as a duplicate.
                if (new DBOrder_Sql().Select_ByBatchNumber(_data.Order_Number, _data.DBOrder_Id) != null)
                {
                    errStr = "订单编号已存在,不允许重复";
                    return false;
                }

                // Only the order number and the room name are required; the customer fields and
                // send time are copied without checks.
                if (string.IsNullOrEmpty(obj_RoomName.Text))
                {
                    errStr = "方案名称不能为空";
                    return false;
                }
                _data.RoomName = obj_RoomName.Text;
                _data.CustomerName = obj_CustomerName.Text;
                _data.CustomerLocal = obj_CustomerLocall.Text;
                _data.CustomerPhone = obj_CustomerPhone.Text;
                _data.SendTime = obj_SendTime.Text;
                aa = true;
            }
            catch (Exception)
            {
            }
            return aa;
        }
        private void Enter_Button_Click(object sender, RoutedEventArgs e)
        {
            if (!GetData(out var str))
            {
                MessageBox.Show(str);
                return;
            }

            if (_adddata)
            {
                _data.CreateTime = DateTime.Now.ToString();
                // After a successful insert, the new order's id is taken as the table's current
                // maximum id.
                if (new DBOrder_Sql().AddData(_data))
                {
                    _data.DBOrder_Id = new DBOrder_Sql().GetMaxId();
                    DialogResult = true;
                }
            }
            else if (new DBOrder_Sql().UpData(_data))
            {
                DialogResult = true;
            }
        }
        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }
    }
}
