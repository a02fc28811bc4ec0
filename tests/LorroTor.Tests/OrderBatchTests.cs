using System.Linq;
using LorroTor;
using Xunit;

namespace LorroTor.Tests
{
    public class OrderBatchTests
    {
        private static DBOrder NewOrder(string number, string room)
        {
            return new DBOrder { Order_Number = number, CustomerName = "王先生", RoomName = room, CreateTime = "2026-12-13", OrderState = "新建", DBBatch_Id = -1, OrderType = "product" };
        }

        [Fact]
        public void OrdersGatheredIntoABatch_AreListedByBatch_AndReleasedWhenTheBatchIsCleared()
        {
            var orders = new DBOrder_Sql();
            var batches = new DBBatch_Sql();
            string tag = System.Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.True(orders.AddData(NewOrder("A" + tag, "主卧" + tag)));
            Assert.True(orders.AddData(NewOrder("B" + tag, "次卧" + tag)));
            Assert.True(batches.AddData(new DBBatch { BatchNumber = "P" + tag, BatchState = "未下单" }, out int batchId));
            Assert.Equal(batchId, batches.GetMaxId());

            DBOrder first = orders.Select_OneByOrderId("A" + tag);
            first.DBBatch_Id = batchId;
            Assert.True(orders.UpData(first));

            Assert.Equal("A" + tag, orders.Select_ByDBBatch_Id(batchId).Single().Order_Number);
            Assert.Contains(orders.Select_NotBatch(), o => o.Order_Number == "B" + tag);
            DBOrder joined = orders.Select_Where("主卧" + tag).Single();
            Assert.Equal("P" + tag, joined.BatchNumber);
            Assert.Equal(batchId, joined.DBBatch_Id);
            Assert.Null(batches.Select_ByBatchNumber("P" + tag, batchId));

            Assert.True(orders.UpData_BatchId_Clear(batchId));
            Assert.True(batches.DelData(batchId));
            Assert.Empty(orders.Select_ByDBBatch_Id(batchId));
            Assert.Equal(-1, orders.Select_OneByOrderId("A" + tag).DBBatch_Id);
        }

        [Fact]
        public void ScalarQueryOnAMissingTable_Throws_LikeTheTableQueries()
        {
            Assert.ThrowsAny<System.Exception>(() => SqlHelper.Sql_GetDataTable("select max(Id) from NoSuchTable"));
            Assert.ThrowsAny<System.Exception>(() => SqlHelper.Sql_ExecuteScalar("select max(Id) from NoSuchTable"));
        }
    }
}
