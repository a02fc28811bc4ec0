/*
 * Runs raw SQL text against an SQLite database at autocut\Order.db under the application's base
 * directory, and maps query results onto objects. Each method opens and disposes its own
 * connection, so calls share no state. Queries go through Sql_GetDataTable. ModelConvertHelper
 * then turns that table into a list by matching writable property names to column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace LorroTor
{
    public class SqlHelper
    {
        public static string GetConnecStr()
        {
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            return "Data Source=" + path + "\\" + @"autocut\Order.db";
        }

        internal static string EscapeSql(string value)
        {
            // Doubles every single quote for use inside a quoted SQL literal, so it's becomes
            // it''s; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        public static bool ExecuteSql(string sql)
        {
            bool result = false;
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetConnecStr()))
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                    // True only when at least one row was affected; a statement touching zero
                    // rows, or any exception, yields false.
                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static object Sql_ExecuteScalar(string sql)
        {
            object result = "";
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetConnecStr()))
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                    // Gives the first column of the first row; errors are rethrown to the caller.
                    result = cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        public static DataTable Sql_GetDataTable(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(GetConnecStr()))
            {
                conn.Open();
                SQLiteDataAdapter da = new SQLiteDataAdapter(new SQLiteCommand(sql, conn));
                DataTable dt = new DataTable();
                // Fill reads the whole result into memory, so the returned table stays usable
                // after the connection is disposed.
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 查询列表 支持分组
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static List<T> Sql_GetDataList<T>(string sql) where T : new()
        {
            // Runs the query, then maps each row through ModelConvertHelper.
            return ModelConvertHelper<T>.ConvertToModel(SqlHelper.Sql_GetDataTable(sql));
        }

        public static List<T> Sql_GetDataList<T>(DataTable table) where T : new()
        {
            return ModelConvertHelper<T>.ConvertToModel(table);
        }
    }

    public class ModelConvertHelper<T> where T : new()
    {
        // 将DataTable中的数据转换为指定类型List
        public static List<T> ConvertToModel(DataTable dt)
        {
            List<T> returnList = new List<T>();
            if (dt != null)
            {
                // 获得此模型的类型
                System.Reflection.PropertyInfo[] propertyInfos = typeof(T).GetProperties();

                foreach (DataRow dr in dt.Rows)
                {
                    T cModel = new T();
                    foreach (System.Reflection.PropertyInfo myPropInfo in propertyInfos)
                    {
                        string printStr = myPropInfo.Name;

                        // Only public properties that are writable and whose names match a column
                        // are filled; the rest keep the values new T() gave them.
                        if (myPropInfo.CanWrite && dt.Columns.Contains(printStr))
                        {
                            object val = dr[printStr];

                            // Null or DBNull leaves the property at its default.
                            if (val != null && val != DBNull.Value)
                            {
                                // Converts the stored value to the property type, e.g. an Int64
                                // value 5 becomes int 5 for an int property.
                                object content = Convert.ChangeType(val, myPropInfo.PropertyType);
                                myPropInfo.SetValue(cModel, content, null);
                            }
                        }
                    }
                    // Each row yields one object, so the list length equals dt.Rows.Count; a null
                    // table yields an empty list.
                    returnList.Add(cModel);
                }
            }

            return returnList;
        }
    }
}
