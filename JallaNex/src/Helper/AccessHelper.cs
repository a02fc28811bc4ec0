/*
 * Builds OLE DB connection strings for a password-protected database file under the application
 * base directory and runs SQL through them. Queries fill a DataTable, non-query and scalar
 * commands run with optional parameters, and a schema call lists user tables. Each method builds
 * its own connection from the provider prefix chosen by process bitness plus the file name and
 * password, so callers pass only a database name and password per call. GetConnection returns an
 * unopened connection that the caller must open and dispose.
 */
using System;
using System.Data;
// Access 库由 SQLite 承接（stubs/AccessOleDb）
using AccessOleDb;

namespace JallaNex.Helper;

public class AccessHelper
{
    /// <summary>
    /// Prepended verbatim to every db argument with no separator added, so db is expected to be a
    /// path relative to the application base directory.
    /// </summary>
    private static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

    //添加数据库连接字符串
    public static string GetConnectionStr()
    {
        string cs;
        // IntPtr.Size is 8 in a 64-bit process, which selects the ACE 12.0 provider; a 32-bit
        // process (size 4) gets Jet 4.0. Both prefixes end in ';' so callers can append further
        // key=value pairs.
        if (8 == IntPtr.Size)
        {
            cs = "Provider=Microsoft.ACE.OLEDB.12.0;";
        }
        else
        {
            cs = "provider=Microsoft.Jet.OLEDB.4.0;";
        }

        return cs;
    }

    //查询
    public static DataTable SelectDataTable(string sql, string db, string password)
    {
        // The connection is disposed when the using block exits, after Fill has copied all rows
        // into the DataTable, so the returned table stays usable.
        using (OleDbConnection conn =
               new OleDbConnection(GetConnectionStr() + "data source=" + exePath + db + ";jet oledb:database password=" +
                                   password))
        {
            conn.Open();
            OleDbDataAdapter da = new OleDbDataAdapter(sql, conn);
            DataTable ds = new DataTable();
            da.Fill(ds);
            return ds;
        }
    }

    public static OleDbConnection GetConnection(string db, string password)
    {
        // Returned unopened; the caller owns the connection and must open and dispose it.
        return new OleDbConnection(GetConnectionStr() + "data source=" + exePath + db + ";jet oledb:database password=" +
                                   password);
    }

    //insert update delete
    public static int ExecuteNonQuery(string cmdText, string db, string password, params OleDbParameter[] commandParameters)
    {
        OleDbConnection conn =
            new OleDbConnection(GetConnectionStr() + "data source=" + exePath + db + ";jet oledb:database password=" +
                                password);
        // A newly constructed connection is closed, so this check always leads to Open.
        if (conn.State != ConnectionState.Open)
        {
            conn.Open();
        }

        OleDbCommand cmd = new OleDbCommand();
        cmd.Connection = conn;
        cmd.CommandText = cmdText;
        cmd.CommandType = CommandType.Text;
        if (commandParameters != null)
        {
            // AddRange is skipped only when a caller passes null explicitly; with no extra
            // arguments C# supplies an empty array.
            cmd.Parameters.AddRange(commandParameters);
        }

        int val = cmd.ExecuteNonQuery();
        // Clearing detaches the parameters from this command so the same OleDbParameter objects
        // can be added to another command, since a parameter may belong to only one collection at
        // a time.
        cmd.Parameters.Clear();
        conn.Close();
        return val;
    }

    public static object ExecuteScalar(string cmdText, string db, string password, params OleDbParameter[] commandParameters)
    {
        OleDbConnection conn =
            new OleDbConnection(GetConnectionStr() + "data source=" + exePath + db + ";jet oledb:database password=" +
                                password);
        if (conn.State != ConnectionState.Open)
        {
            conn.Open();
        }

        OleDbCommand cmd = new OleDbCommand();
        cmd.Connection = conn;
        cmd.CommandText = cmdText;
        cmd.CommandType = CommandType.Text;
        if (commandParameters != null)
        {
            cmd.Parameters.AddRange(commandParameters);
        }

        // Yields the first column of the first row, or null when the result set has no rows.
        object val = cmd.ExecuteScalar();
        cmd.Parameters.Clear();
        conn.Close();
        return val;
    }

    public static DataTable GetDataTableS(string sql, string db, string password)
    {
        DataTable Tables;
        using (OleDbConnection conn =
               new OleDbConnection(GetConnectionStr() + "data source=" + exePath + db + ";jet oledb:database password=" +
                                   password))
        {
            conn.Open();
            // The restriction array filters by catalog, schema, table name and table type; only
            // the type is set, so every object of type TABLE is returned and views and system
            // tables are left out.
            DataTable dt = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            Tables = dt;
        }

        return Tables;
    }
}
