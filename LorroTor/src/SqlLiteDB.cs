/*
 * Small reflection-based mapper over one SQLite file: a type's name is its table name, its public
 * property names are its columns, and Id is the auto-increment key. Each operation opens its own
 * connection, runs a statement built from strings and disposes the connection. Insert, update and
 * delete report true only when at least one row changed and return false on any exception. The two
 * SelectDB overloads let exceptions propagate and turn rows into objects by round-tripping the
 * DataTable through JSON. Filters are text appended after "where 1=1", either passed raw or built
 * from column/value pairs by GetSelectStr.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;

namespace LorroTor
{
    public class SqlLiteDB
    {
        private string ExePath { get; set; }
        private string DBName { get; set; }

        public SqlLiteDB(string path, string dbName)
        {
            ExePath = path;
            DBName = dbName;
            // path is joined to dbName without a separator, so it has to end with one, as
            // OptionCatch's folder path does. A missing file is created empty, and CreateDB adds
            // the tables.
            string dbpath = path + dbName;
            if (!File.Exists(dbpath))
            {
                SQLiteConnection.CreateFile(dbpath);
            }
        }

        /// <summary>
        /// Returns an already opened connection that the caller disposes; every method here wraps
        /// it in using.
        /// </summary>
        public SQLiteConnection ConnectionSqlDB()
        {
            string constr = string.Format("Data Source={0};", ExePath + DBName);
            SQLiteConnection cnn = new SQLiteConnection(constr);
            cnn.Open();
            return cnn;
        }

        public bool InsertDB<T>(T dt)
        {
            try
            {
                using (var conn = ConnectionSqlDB())
                {
                    string sql = GetInsertSql(dt);
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                    int intrv = cmd.ExecuteNonQuery();
                    if (intrv > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 修改一行数据时，Id必须赋值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpDataDB<T>(T dt)
        {
            try
            {
                using (var conn = ConnectionSqlDB())
                {
                    string sql = GetUpDateSql(dt);
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                    int intrv = cmd.ExecuteNonQuery();

                    if (intrv > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// where is appended verbatim after "where 1=1", so it must begin with "and"; an empty
        /// string deletes every row of the table.
        /// </summary>
        public bool DeleteDB<T>(string where)
        {
            try
            {
                using (var conn = ConnectionSqlDB())
                {
                    Type t = typeof(T);
                    string sql = string.Format("delete from {0} where 1=1 {1}", t.Name, where);
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                    int intrv = cmd.ExecuteNonQuery();

                    if (intrv > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 删除条件KeyValue
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyvalus">传入KeyValue条件</param>
        /// <returns>是否删除</returns>
        public bool DeleteDB<T>(Dictionary<string, string> keyvalus)
        {
            try
            {
                // A null or empty dictionary gives an empty filter and so deletes every row. An
                // invalid key throws in GetSelectStr and is caught as false.
                var where = GetSelectStr(keyvalus);
                using (var conn = ConnectionSqlDB())
                {
                    Type t = typeof(T);
                    string sql = string.Format("delete from {0} where 1=1 {1}", t.Name, where);
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                    int intrv = cmd.ExecuteNonQuery();

                    if (intrv > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 查询条件KeyValue
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyvalus">传入KeyValue条件</param>
        /// <returns>查询到的结果</returns>
        public List<T> SelectDB<T>(Dictionary<string, string> keyvalus = null)
        {
            // Starts null but is replaced by the deserialized list; an empty table serializes to
            // [] and yields an empty list.
            List<T> li = null;
            // Unlike in the delete overloads, an invalid key here throws to the caller.
            var where = GetSelectStr(keyvalus);
            using (var conn = ConnectionSqlDB())
            {
                Type t = typeof(T);
                string sql = string.Format("select * from {0} where 1=1 {1}", t.Name, where);

                SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, conn))
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    // The DataTable is serialized as an array of objects keyed by column name and
                    // read back as T. Columns therefore bind to properties of the same name, and
                    // the values are converted to the property types, such as Id to int.
                    li = JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(ds.Tables[0]));
                }
            }
            return li;
        }

        /// <summary>
        /// Same as the dictionary overload, but the raw where text must begin with "and" or be
        /// empty.
        /// </summary>
        public List<T> SelectDB<T>(string where)
        {
            List<T> li = new List<T>();
            using (var conn = ConnectionSqlDB())
            {
                Type t = typeof(T);
                string sql = string.Format("select * from {0} where 1=1 {1}", t.Name, where);
                SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, conn))
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    li = JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(ds.Tables[0]));
                }
            }
            return li;
        }

        public void CreateDB<T>()
        {
            Type t = typeof(T);
            using (var conn = ConnectionSqlDB())
            {
                string sql = GetCreateSql(t);
                SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                // The count is not checked. CREATE TABLE IF NOT EXISTS changes nothing when the
                // table exists, so a property added to a type later gets no column in an existing
                // file.
                int intrv = cmd.ExecuteNonQuery();
            }
        }

        public string GetSelectStr(Dictionary<string, string> keyvalus = null)
        {
            string selecwhere = "";
            if (keyvalus != null)
            {
                foreach (var item in keyvalus)
                {
                    // A key must be present and contain no "]", since it is placed inside square
                    // brackets as a column name; values go through SqlHelper.EscapeSql.
                    if (item.Key == null || item.Key.IndexOf(']') >= 0)
                    {
                        throw new ArgumentException("Invalid column name: " + item.Key, "keyvalus");
                    }
                    // For keys Type=x and WebUrl=u the result is: and [Type]='x' and [WebUrl]='u'.
                    selecwhere += "  and [" + item.Key + "]='" + SqlHelper.EscapeSql(item.Value) + "'";
                }
            }
            return selecwhere;
        }

        public string GetCreateSql(Type tp)
        {
            PropertyInfo[] propertys = tp.GetProperties();
            string strNames = "";
            foreach (PropertyInfo item in propertys)
            {
                string name = item.Name;
                string type = " text ";
                // Only a property named exactly Id becomes the integer key. For Cache_UserData
                // this yields [Id] INTEGER PRIMARY KEY autoincrement, then [UserKey], [OtherData]
                // and [CreateTime] as text.
                if (name == "Id")
                {
                    type = " INTEGER " + " PRIMARY KEY autoincrement ";
                }
                else
                {
                    type = " text ";
                }
                strNames += "[" + name.ToString() + "]" + type + ",";
            }
            strNames = strNames.TrimEnd(',');
            return string.Format(" CREATE TABLE IF NOT EXISTS {0}({1} );", tp.Name, strNames);
        }

        public string GetInsertSql<T>(T dt)
        {
            // Uses the static type T, not dt's runtime type, for both the table name and the
            // property list.
            Type tp = typeof(T);
            PropertyInfo[] propertys = tp.GetProperties();
            string strNames = "";
            string insterValues = "";
            foreach (PropertyInfo item in propertys)
            {
                string name = item.Name;

                var val = item.GetValue(dt);

                // Id is never inserted, so SQLite assigns it.
                if (name == "Id")
                {
                }
                else
                {
                    // Null properties are left out, so their columns get NULL. Reading CreateTime
                    // above is what fixes the lazy timestamp on Cache_Image and Cache_Json.
                    if (val == null)
                    {
                        continue;
                    }
                    else
                    {
                        strNames += " [" + name + "],";

                        insterValues += " '" + (val != null ? SqlHelper.EscapeSql(val.ToString()) : null) + "',";
                    }
                }
            }
            strNames = strNames.TrimEnd(',');
            insterValues = insterValues.TrimEnd(',');
            return string.Format(" insert into {0} ({1}) values({2});", tp.Name, strNames, insterValues);
        }

        public string GetUpDateSql<T>(T dt)
        {
            Type tp = typeof(T);
            PropertyInfo[] propertys = tp.GetProperties();

            // Stays -1 when T has no Id property, and Id=-1 matches no auto-increment row.
            string Id = "-1";
            string insterValues = "";
            foreach (PropertyInfo item in propertys)
            {
                string name = item.Name;
                var val = item.GetValue(dt);
                if (name == "Id")
                {
                    Id = val.ToString();
                }
                else
                {
                    // Null properties are skipped, so an update never sets a column to NULL, only
                    // to text.
                    if (val == null)
                    {
                        continue;
                    }
                    else
                    {
                        insterValues += name + "='";
                        insterValues += (val != null ? SqlHelper.EscapeSql(val.ToString()) : null) + "' ,";
                    }
                }
            }

            insterValues = insterValues.TrimEnd(',');
            // For a Cache_UserData with Id 5, UserKey k and OtherData null, this gives: update
            // Cache_UserData set UserKey='k' ,CreateTime='current stamp' where Id=5.
            return string.Format(" update  {0} set  {1}  where Id={2};", tp.Name, insterValues, Id);
        }
    }
}
