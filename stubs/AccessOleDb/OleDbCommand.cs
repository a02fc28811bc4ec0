// Stand-in for the Access OLE DB provider: an OleDbCommand run by SQLite; its OleDbParameters are bound in order.
using System.Data;
using System.Data.SQLite;

namespace AccessOleDb
{
    public class OleDbCommand
    {
        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; } = CommandType.Text;

        public OleDbParameters Parameters { get; } = new OleDbParameters();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public int ExecuteNonQuery()
        {
            using (SQLiteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SQLiteCommand cmd = ToSqlite())
            {
                object val = cmd.ExecuteScalar();
                // A NULL first value gives null in this stub, unlike System.Data.OleDb, which
                // returns DBNull.Value.
                return val is System.DBNull ? null : val;
            }
        }

        internal SQLiteCommand ToSqlite()
        {
            SQLiteCommand cmd = new SQLiteCommand(CommandText, Connection.Sqlite);
            foreach (OleDbParameter p in Parameters)
            {
                // OLE DB 按位置绑定 ?；SQL 里写了参数名（@name）时按名字绑定
                string name = !string.IsNullOrEmpty(p.ParameterName) && CommandText.Contains(p.ParameterName) ? p.ParameterName : null;
                cmd.Parameters.Add(new SQLiteParameter(name, p.Value));
            }
            return cmd;
        }
    }
}
