-- autocut\Order.db: local orders and the batches they are gathered into (LorroTor DBOrder_Sql, DBBatch_Sql).
-- Built into a SQLite file by LorroTor.csproj. DBBatch_Id = -1 marks an order in no batch.
CREATE TABLE DBBatch (DBBatch_Id INTEGER PRIMARY KEY AUTOINCREMENT, BatchNumber TEXT, BathCreateTime TEXT, BatchData TEXT,
  BatchState TEXT);
CREATE TABLE DBOrder (DBOrder_Id INTEGER PRIMARY KEY AUTOINCREMENT, Order_Number TEXT, CustomerName TEXT, RoomName TEXT,
  CustomerLocal TEXT, CustomerPhone TEXT, CreateTime TEXT, OrderState TEXT, Design_FangAn TEXT, Production_Data TEXT,
  DBBatch_Id INTEGER DEFAULT -1, SendTime TEXT, Guid TEXT, OrderType TEXT, Product_Type TEXT, Product_MainBaseName TEXT,
  Product_MainColorName TEXT);
