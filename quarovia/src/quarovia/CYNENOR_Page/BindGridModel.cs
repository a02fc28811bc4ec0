/*
 * Turns database order records into objects the UI can bind to, and gets a hash for an order's
 * file. ConverTo_BindDBOrder copies each DBOrder's settable properties into a Bind_DBOrder with
 * ClsHelper.CopyFromParent. It then sets ShowRoomImgSource from the record's RoomImg through
 * StyleHelper. GetCxfMd5 builds the path exePath/OrderFile/<orderCode>/<orderCode>.cxf and passes
 * it to Md5Helper.Get_File_Md5.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using sysDB = LorroTor;
using uiForms = System.Windows;
using System.Net;
using BRIRIVIK.Helper;
using Newtonsoft.Json.Linq;
using static System.Net.WebRequestMethods;
using File = System.IO.File;
using System.IO;
using System.Windows.Markup;

namespace quarovia.CYNENOR_Page
{
    /// <summary>
    /// 转换为客户端数据模型
    /// </summary>
    public static class BindGridModel
    {
        #region Order
        /// <summary>
        /// 临时订单转换为绑定模型
        /// </summary>
        public static ObservableCollection<Bind_DBOrder> ConverTo_BindDBOrder(List<sysDB.DBOrder> resDT)
        {
            ObservableCollection<Bind_DBOrder> ListDtOrder = new ObservableCollection<Bind_DBOrder>();
            foreach (sysDB.DBOrder _dbOrder in resDT)
            {
                //DB数据转客户端数据模型
                Bind_DBOrder _client_Order = ClsHelper.CopyFromParent<sysDB.DBOrder, Bind_DBOrder>(_dbOrder);
                // CopyFromParent copies only properties declared on DBOrder, so the added image
                // property has to be filled here.
                _client_Order.ShowRoomImgSource = quarovia.MainMenuInfo.StyleHelper.Get_ImageSource_ByLocPath(_dbOrder.RoomImg);
                ListDtOrder.Add(_client_Order);
            }
            // An empty list gives an empty collection, and a null list throws in the foreach.
            return ListDtOrder;
        }

        /// <summary>
        /// 获取订单文件MD5
        /// </summary>
        public static string GetCxfMd5(string orderCode)
        {
            //MD5
            return JallaNex.Helper.Md5Helper.Get_File_Md5(System.IO.Path.Combine(BRIRIVIK.Helper.WebSetting.exePath, "OrderFile", orderCode, orderCode + ".cxf"));
        }
        #endregion 
    }

    /// <summary>
    /// 绑定模型
    /// </summary>
    public class Bind_DBOrder : sysDB.DBOrder
    {
        /// <summary>
        /// 房间效果图
        /// </summary>
        public System.Windows.Media.ImageSource ShowRoomImgSource { get; set; }
    }
}
