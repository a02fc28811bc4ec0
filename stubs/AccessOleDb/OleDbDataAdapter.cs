// Stand-in for the Access OLE DB provider: fills a DataTable from SQLite. A column name that the result holds
// twice is written "Table.Column", as Access names the columns of a join (SQLite names a repeat within a bracketed
// join "Column:1": the suffix is dropped first).
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text.RegularExpressions;

namespace AccessOleDb
{
    public class OleDbDataAdapter
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            command = new OleDbCommand(selectCommandText, connection);
        }

        public int Fill(DataTable dataTable)
        {
            using (SQLiteCommand cmd = command.ToSqlite())
            using (SQLiteDataReader dr = cmd.ExecuteReader())
            {
                string[] names = Enumerable.Range(0, dr.FieldCount).Select(i => Regex.Replace(dr.GetName(i), ":[0-9]+$", "")).ToArray();
                for (int i = 0; i < names.Length; i++)
                {
                    string name = names[i];
                    if (names.Count(n => string.Equals(n, names[i], StringComparison.OrdinalIgnoreCase)) > 1)
                    {
                        name = dr.GetTableName(i) + "." + names[i];
                    }
                    dataTable.Columns.Add(name, typeof(object));
                }
                int rows = 0;
                object[] values = new object[dr.FieldCount];
                while (dr.Read())
                {
                    dr.GetValues(values);
                    dataTable.Rows.Add(values);
                    rows++;
                }
                return rows;
            }
        }
    }
}
