// Stands in for the CXMTDBSQL catalogue database (an Access/OLE DB parts catalogue that FormSystemSet
// reads and edits; not part of this repository). Keeps the same tables in a SQLite file
// catalog.db beside the program: TablePartsMasterType, TablePartsSubType, TableParts and the view
// TableParts_View.
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace CXMTDBSQL
{
    public class ConnAccess
    {
        public static string DBPath = Path.Combine(Application.StartupPath, "catalog.db");

        public static SQLiteConnection Open()
        {
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + DBPath);
            conn.Open();
            Execute(conn, "create table if not exists TablePartsMasterType(PMTypeID integer primary key autoincrement, PMTypeName text, PMTypeMemo text);"
                + "create table if not exists TablePartsSubType(PSTypeID integer primary key autoincrement, PMTypeID integer, ParentID integer, PSTypeName text);"
                + "create table if not exists TableParts(PartsID integer primary key autoincrement, PSTypeID integer, PartsNumber text, PartsName text, PartsSpecs text, PartsPrice real default 0);"
                + "drop view if exists TableParts_View;"
                + "create view TableParts_View as select p.*, s.PSTypeName, s.ParentID, m.PMTypeID, m.PMTypeName from TableParts p"
                + " join TablePartsSubType s on s.PSTypeID = p.PSTypeID join TablePartsMasterType m on m.PMTypeID = s.PMTypeID;");
            return conn;
        }

        public static long Execute(SQLiteConnection conn, string sql, params object[] values)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
            return conn.LastInsertRowId;
        }

        public DataSet Query(string sql)
        {
            DataSet ds = new DataSet();
            using (SQLiteConnection conn = Open())
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, conn))
            {
                da.Fill(ds);
            }
            return ds;
        }
    }

    public class ImageCom
    {
        private static long run(string sql, params object[] values)
        {
            using (SQLiteConnection conn = ConnAccess.Open())
            {
                return ConnAccess.Execute(conn, sql, values);
            }
        }
        public static int AddRootNode(string name)
        {
            return (int)run("insert into TablePartsMasterType(PMTypeName, PMTypeMemo) values(@p0, @p0)", name);
        }
        public static int AddSecondNode(string name, int rootid)
        {
            return (int)run("insert into TablePartsSubType(PMTypeID, ParentID, PSTypeName) values(@p0, -1, @p1)", rootid, name);
        }
        public static int AddModel(int subid, string file, string name, string spec)
        {
            return (int)run("insert into TableParts(PSTypeID, PartsNumber, PartsName, PartsSpecs) values(@p0, @p1, @p2, @p3)",
                subid, Path.GetFileNameWithoutExtension(file), name, spec);
        }
        public static void modifyRootNode(int id, string name)
        {
            run("update TablePartsMasterType set PMTypeName=@p1 where PMTypeID=@p0", id, name);
        }
        public static void modifySecondNode(int id, string name)
        {
            run("update TablePartsSubType set PSTypeName=@p1 where PSTypeID=@p0", id, name);
        }
        public static void delRootNode(int id)
        {
            run("delete from TablePartsSubType where PMTypeID=@p0; delete from TablePartsMasterType where PMTypeID=@p0", id);
        }
        public static void delSecondNode(int id)
        {
            run("delete from TableParts where PSTypeID=@p0; delete from TablePartsSubType where PSTypeID=@p0", id);
        }
        public static void delmodel(int id)
        {
            run("delete from TableParts where PartsID=@p0", id);
        }
        public static void modifyModel(int id, string file, string name, string spec)
        {
            run("update TableParts set PartsNumber=@p1, PartsName=@p2, PartsSpecs=@p3 where PartsID=@p0",
                id, Path.GetFileNameWithoutExtension(file), name, spec);
        }
    }
}
