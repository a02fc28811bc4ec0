// Stand-in for the Access OLE DB provider: an OleDbConnection whose "data source" is a SQLite file.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace AccessOleDb
{
    /// <summary>
    /// OLE DB 连接串（Provider=...;data source=...;jet oledb:database password=...）打开的 SQLite 库
    /// </summary>
    public class OleDbConnection : IDisposable
    {
        internal SQLiteConnection Sqlite { get; }

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder cs = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string path = cs.ContainsKey("data source") ? cs["data source"].ToString() : "";
            // 库密码在 SQLite 文件上不用；路径中的 \ 换成本系统的分隔符
            path = Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
            Sqlite = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = path, FailIfMissing = true }.ToString());
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }

        /// <summary>
        /// 只有表清单（OleDbSchemaGuid.Tables）：TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // Schema and restrictions are ignored here, so it always lists every table;
            // System.Data.OleDb filters by the restrictions.
            DataTable dt = new DataTable("Tables");
            dt.Columns.Add("TABLE_CATALOG");
            dt.Columns.Add("TABLE_SCHEMA");
            dt.Columns.Add("TABLE_NAME");
            dt.Columns.Add("TABLE_TYPE");
            using (SQLiteCommand cmd = new SQLiteCommand("select name from sqlite_master where type='table' and name not like 'sqlite_%' order by name", Sqlite))
            using (SQLiteDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    dt.Rows.Add(null, null, dr.GetString(0), "TABLE");
                }
            }
            return dt;
        }
    }
}
