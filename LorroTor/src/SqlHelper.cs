/*
 * Maps batch and order rows to DBBatch and DBOrder and reads and writes the DBBatch and DBOrder
 * tables through SqlHelper's static query and execute methods. Each statement is built as a
 * string, with text values passed through SqlHelper.EscapeSql and numbers written directly. An
 * order belongs to a batch through DBBatch_Id, where -1 marks an order in no batch:
 * DBOrder_Sql.UpData_BatchId_Clear returns a batch's orders to -1, and Select_NotBatch lists them.
 * Order lists come back newest first and are then given the path of a room image found on disk.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace LorroTor
{
    /// <summary>
    /// 批次订单表
    /// 批次单
    /// </summary>
    public class DBBatch
    {
        /// <summary>
        /// Key matched by DBOrder.DBBatch_Id; AddData reads it back with GetMaxId after inserting.
        /// </summary>
        public int DBBatch_Id { get; set; }

        /// <summary>
        /// 批次号
        /// </summary>
        public string BatchNumber { get; set; }
        /// <summary>
        /// Set by DBBatch_Sql.AddData from DateTime.Now.ToString(), so its text follows the
        /// machine's current culture.
        /// </summary>
        public string BathCreateTime { get; set; }
        /// <summary>
        /// 批次数据集合
        /// </summary>
        public string BatchData { get; set; }
        /// <summary>
        /// 批次状态
        /// </summary>
        public string BatchState { get; set; }
    }

    /// <summary>
    /// 吊顶订单，
    /// 11位单号
    /// 客户名称，客户地址，客户电话，时间，订单状态
    /// 设计方案
    /// 生产数据
    /// </summary>
    public class DBOrder
    {
        public int DBOrder_Id { get; set; }
        /// <summary>
        /// 11位单号
        /// </summary>
        public string Order_Number { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 房间名称
        /// </summary>
        public string RoomName { get; set; }

        /// <summary>
        /// 客户地址
        /// </summary>
        public string CustomerLocal { get; set; }
        /// <summary>
        /// 客户电话
        /// </summary>
        public string CustomerPhone { get; set; }

        /// <summary>
        /// 订单创建时间
        /// </summary>
        public string CreateTime { get; set; }
        
        /// <summary>
        /// 订单状态
        /// 
        /// 源单，导入、生产下单、生产中，完成，作废|送检
        /// </summary>
        public string OrderState { get; set; }

        /// <summary>
        /// 设计方案
        /// </summary>
        public string Design_FangAn { get; set; }
        
        /// <summary>
        /// 生产数据
        /// </summary>
        public string Production_Data { get; set; }

        /// <summary>
        /// 发送日期
        /// </summary>
        public string SendTime { get; set; }

        /// <summary>
        /// 客户返回的标识
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// 订单类型
        /// anomis 临时订单
        /// test 
        /// product
        /// </summary>
        public string OrderType { get; set; }

        /// <summary>
        /// 房间图片 不上传到数据库
        /// </summary>
        public string RoomImg { get; set; }

        /// <summary>
        /// The product fields are written by UpData but left out of AddData's insert, so a newly
        /// added order gets them only through a later update.
        /// </summary>
        public string Product_Type { get; set; }
        public string Product_MainBaseName { get; set; }
        public string Product_MainColorName { get; set; }

        /// <summary>
        /// -1 marks an order not assigned to any batch. BatchNumber and BatchState below are filled
        /// from the joined DBBatch row in DBOrder_Sql.Select_Where, and AddData and UpData do not
        /// write them.
        /// </summary>
        public int DBBatch_Id { get; set; }
        /// <summary>
        /// 批次号
        /// </summary>
        public string BatchNumber { get; set; }
        /// <summary>
        /// 批次状态
        /// </summary>
        public string BatchState { get; set; }
    }

    public class DBBatch_Sql
    {
        /// <summary>
        /// 条件模糊查询分页返回
        /// </summary>
        /// <param name="selectwhere"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<DBBatch> Select_Where(string selectwhere = "", int page = 0, int count = 30)
        {
            string sql = "select *  from DBBatch a ";
            if (!string.IsNullOrEmpty(selectwhere))
            {
                // Matches any BatchNumber that contains the text.
                sql += "  where BatchNumber like '%" + SqlHelper.EscapeSql(selectwhere) + "%'";
            }
            // page is zero-based and count is the page size: page 2 with count 30 gives "limit
            // 60,30", rows 61 to 90 in descending id order, so the newest batches come first.
            sql += string.Format(" ORDER BY DBBatch_Id desc limit {0},{1}", page * count, count);
            return SqlHelper.Sql_GetDataList<DBBatch>(sql);
        }

        public DBBatch Select_One(int id)
        {
            // Returns null when no row has this id.
            return SqlHelper.Sql_GetDataList<DBBatch>("select * from  DBBatch   where  DBBatch_Id=" + id.ToString()).FirstOrDefault();
        }

        /// <summary>
        /// 新增成功返回
        /// </summary>
        /// <param name="_data"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool AddData(DBBatch _data, out int Id)
        {
            Id = -1;
            // The creation time is always replaced here, so any value the caller put in
            // BathCreateTime is discarded.
            _data.BathCreateTime = DateTime.Now.ToString();
            var reuslt= SqlHelper.ExecuteSql("insert into DBBatch( [BatchNumber], [BathCreateTime], [BatchData],[BatchState]) values('" + SqlHelper.EscapeSql(_data.BatchNumber) + "','" + SqlHelper.EscapeSql(_data.BathCreateTime) + "','" + SqlHelper.EscapeSql(_data.BatchData) + "','" + SqlHelper.EscapeSql(_data.BatchState) + "')");
            if (reuslt)
            {
                // Id becomes the largest DBBatch_Id after the insert, which is the new row when no
                // other insert has run in between.
                Id = GetMaxId();
            }
            return reuslt;
        }

        public int GetMaxId()
        {
            int id;
            // A result that does not parse as an integer leaves id at 0.
            int.TryParse(SqlHelper.Sql_ExecuteScalar("select max(DBBatch_id) from DBBatch").ToString(), out id);
            return id;
        }

        public bool UpData(DBBatch _data)
        {
            // Writes all four columns from _data, including BathCreateTime, to the row whose id is
            // _data.DBBatch_Id.
            return SqlHelper.ExecuteSql("update DBBatch set [BatchNumber]='" + SqlHelper.EscapeSql(_data.BatchNumber) + "',[BathCreateTime]='" + SqlHelper.EscapeSql(_data.BathCreateTime) + "',[BatchData]='" + SqlHelper.EscapeSql(_data.BatchData) + "' ,[BatchState]='" + SqlHelper.EscapeSql(_data.BatchState) + "'  where DBBatch_Id=" + _data.DBBatch_Id.ToString());
        }

        public bool UpData_State(int batchId, string State)
        {
            // Besides setting the state, this empties BatchData.
            return SqlHelper.ExecuteSql("update DBBatch set [BatchData]='' ,[BatchState]='" + SqlHelper.EscapeSql(State) + "'  where DBBatch_Id=" + batchId.ToString());
        }

        public bool DelData(int id)
        {
            // Orders that point at this batch are not changed here;
            // DBOrder_Sql.UpData_BatchId_Clear resets them to -1.
            return SqlHelper.ExecuteSql(string.Format("delete from  DBBatch where  DBBatch_Id={0}", id));
        }

        public DBBatch Select_ByBatchNumber(string Number,int Id)
        {
            // Finds another batch with the same number, excluding row Id, or returns null. Passing
            // the row's own id while editing keeps it from matching itself.
            return SqlHelper.Sql_GetDataList<DBBatch>(string.Format("select * from  DBBatch   where  BatchNumber='{0}' and DBBatch_Id<>{1}", SqlHelper.EscapeSql(Number), Id)).FirstOrDefault();
        }
    }

    public class DBOrder_Sql
    {
        /// <summary>
        /// Application base directory, under which GetImgPath looks for order images.
        /// </summary>
        public static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        public List<DBOrder> Select_Where(string selectwhere = "", int page = 0, int count = 20)
        {
            // The left join keeps orders with no batch and fills BatchNumber and BatchState when a
            // batch matches. The text filter matches any RoomName that contains it.
            string sql = "select * from DBOrder a " +
            " left join DBBatch a0 on a.DBBatch_Id=a0.DBBatch_Id  ";
            if (!string.IsNullOrEmpty(selectwhere))
            {
                sql += "  where RoomName like '%" + SqlHelper.EscapeSql(selectwhere) + "%'";
            }
            // Same zero-based paging as DBBatch_Sql.Select_Where, with a default page size of 20.
            sql += string.Format(" ORDER BY DBOrder_Id desc limit {0},{1}", page * count, count);
            var resultdata = SqlHelper.Sql_GetDataList<DBOrder>(sql);
            resultdata = GetImgPath(resultdata);
            return resultdata;
        }

        /// <summary>
        /// Each dictionary key is used as a column name and each non-empty value as a
        /// contains-match, all joined with "and". Empty values are skipped, so a dictionary holding
        /// only empty values returns the unfiltered page. selectWhere must not be null.
        /// </summary>
        public List<DBOrder> Select_Where(Dictionary<string, string> selectWhere, int page = 0, int count = 50)
        {
            string sql = "select * from DBOrder a " +
            " left join DBBatch a0 on a.DBBatch_Id=a0.DBBatch_Id  ";
            if (selectWhere.Count > 0)
            {
                // "1=1" lets every condition start with "and", whether or not one came before it.
                sql += "  where 1=1 ";
                foreach (var item in selectWhere)
                {
                    if (!string.IsNullOrEmpty(item.Value))
                    {
                        sql += " and  " + item.Key + " like '%" + SqlHelper.EscapeSql(item.Value) + "%'";
                    }
                }
            }
            sql += string.Format(" ORDER BY DBOrder_Id desc limit {0},{1}", page * count, count);
            var resultdata = SqlHelper.Sql_GetDataList<DBOrder>(sql);
            resultdata = GetImgPath(resultdata);
            return resultdata;
        }

        /// <summary>
        /// 获取批次单的数据列表
        /// </summary>
        /// <param name="batch_Id"></param>
        /// <returns></returns>
        public List<DBOrder> Select_ByDBBatch_Id(int batch_Id)
        {
            // No batch join and no paging here: every order of the batch is returned, newest
            // first.
            var resultdata = SqlHelper.Sql_GetDataList<DBOrder>("select * from DBOrder  where  DBBatch_Id=" + batch_Id.ToString() + " order by DBOrder_Id desc");
            resultdata = GetImgPath(resultdata);
            return resultdata;
        }

        /// <summary>
        /// 获取没有批次号的数据
        /// </summary>
        /// <returns></returns>
        public List<DBOrder> Select_NotBatch()
        {
            // -1 is the batch id given to orders detached from a batch by UpData_BatchId_Clear.
            var resultdata = SqlHelper.Sql_GetDataList<DBOrder>("select * from DBOrder  where  DBBatch_Id=-1 "+ " order by DBOrder_Id desc");
            resultdata = GetImgPath(resultdata);
            return resultdata;

        }

        public List<DBOrder> GetImgPath(List<DBOrder> orders)
        {
            foreach (var item in orders)
            {
                // Looks in folder OrderFile, in a subfolder named by Order_Number, for a file
                // named Order_Number plus .jpg. For order 12345678901 that is OrderFile,
                // 12345678901, 12345678901.jpg. RoomImg is set only when the file exists and is
                // otherwise left as read.
                var imgpath = Path.Combine(DBOrder_Sql.exePath, "OrderFile", item.Order_Number, item.Order_Number + ".jpg");
                if (File.Exists(imgpath))
                {
                    item.RoomImg = imgpath;
                }
            }
            return orders;
        }
        /// <summary>
        /// Returns null when no row has this id; the image path is not resolved here.
        /// </summary>
        public DBOrder Select_One(int id)
        {
            return SqlHelper.Sql_GetDataList<DBOrder>("select * from  DBOrder   where  DBOrder_Id=" + id.ToString()).FirstOrDefault();
        }

        public object Select_ByBatchNumber(string orderNumber,int orderId)
        {
               // Matches on Order_Number and returns another order with that number other than
               // orderId, or null, typed as object.
               return SqlHelper.Sql_GetDataList<DBOrder>(string.Format("select * from  DBOrder   where  Order_Number='{0}' and  DBOrder_Id<>{1}", SqlHelper.EscapeSql(orderNumber),orderId)).FirstOrDefault();
        }

        public DBOrder Select_OneByOrderId(string Order_Number)
        {
            return SqlHelper.Sql_GetDataList<DBOrder>("select * from  DBOrder   where  Order_Number='" + SqlHelper.EscapeSql(Order_Number) + "'").FirstOrDefault();
        }

        public bool AddData(DBOrder _data)
        {
            // Inserts thirteen columns. DBOrder_Id, RoomImg and the product fields are not
            // written, and no new id is returned.
            return SqlHelper.ExecuteSql("insert into DBOrder( [Order_Number], [CustomerName], [RoomName], [CustomerLocal], [CustomerPhone], [CreateTime], [OrderState], [Design_FangAn], [Production_Data], [DBBatch_Id], [SendTime],[Guid],[OrderType]) values('" 
            + SqlHelper.EscapeSql(_data.Order_Number) + "','" + SqlHelper.EscapeSql(_data.CustomerName) + "','" + SqlHelper.EscapeSql(_data.RoomName) + "','" + SqlHelper.EscapeSql(_data.CustomerLocal) + "','" + SqlHelper.EscapeSql(_data.CustomerPhone) + "','" + SqlHelper.EscapeSql(_data.CreateTime) + "','" + SqlHelper.EscapeSql(_data.OrderState) + "','" + SqlHelper.EscapeSql(_data.Design_FangAn) + "','" + SqlHelper.EscapeSql(_data.Production_Data) + "'," + _data.DBBatch_Id.ToString() + ",'"+SqlHelper.EscapeSql(_data.SendTime) +"','" +SqlHelper.EscapeSql(_data.Guid)+"','"+ SqlHelper.EscapeSql(_data.OrderType)  + "')");
        }

        public int GetMaxId()
        {
            int id;
            int.TryParse(SqlHelper.Sql_ExecuteScalar("select max(dbOrder_id) from DBOrder").ToString(), out id);
            return id;
        }

        public bool UpData(DBOrder _data)
        {
            // Overwrites every stored column, including DBBatch_Id and the three product fields,
            // for the row with _data.DBOrder_Id. Load the full row first to keep fields that are
            // not meant to change.
            return SqlHelper.ExecuteSql("update DBOrder set [Order_Number]='" + SqlHelper.EscapeSql(_data.Order_Number) + "',[CustomerName]='" + SqlHelper.EscapeSql(_data.CustomerName) + "',[RoomName]='" + SqlHelper.EscapeSql(_data.RoomName) + "',[CustomerLocal]='" + SqlHelper.EscapeSql(_data.CustomerLocal) + "',[CustomerPhone]='" + SqlHelper.EscapeSql(_data.CustomerPhone) + "',[CreateTime]='" + SqlHelper.EscapeSql(_data.CreateTime) + "',[OrderState]='" + SqlHelper.EscapeSql(_data.OrderState) + "',[Design_FangAn]='" + SqlHelper.EscapeSql(_data.Design_FangAn) + "',[Production_Data]='" + SqlHelper.EscapeSql(_data.Production_Data) + "',[DBBatch_Id]=" + _data.DBBatch_Id.ToString()+ ",[SendTime]='" + SqlHelper.EscapeSql(_data.SendTime) + "',[Guid]='" + SqlHelper.EscapeSql(_data.Guid) + "',[OrderType]='" + SqlHelper.EscapeSql(_data.OrderType) + "' ,[Product_Type]='" + SqlHelper.EscapeSql(_data.Product_Type) + "',[Product_MainColorName]='" + SqlHelper.EscapeSql(_data.Product_MainColorName) + "',[Product_MainBaseName]='" + SqlHelper.EscapeSql(_data.Product_MainBaseName) + "'  where DBOrder_Id=" + _data.DBOrder_Id.ToString());
        }

        /// <summary>
        /// 清空批次表数据
        /// </summary>
        /// <param name="batchId"></param>
        /// <returns></returns>
        public bool UpData_BatchId_Clear(int batchId)
        {
            // Sets every order of the batch back to -1, the no-batch marker.
            return SqlHelper.ExecuteSql("update DBOrder set  [DBBatch_Id]=-1   where DBBatch_Id=" + batchId.ToString());
        }

        public bool DelData(int id)
        {
            // Deletes only the order row; its image folder on disk is not touched.
            return SqlHelper.ExecuteSql(string.Format("delete from  DBOrder where  DBOrder_Id={0}", id));
        }
    }
}
