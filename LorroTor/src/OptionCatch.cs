/*
 * Opens the SQLite cache file in a _Cache folder under a given directory, makes sure the five
 * cache tables exist, and then passes inserts, updates, selects and deletes through to that
 * SqlLiteDB. InitinalCatch must succeed before the data methods are used, since they all go
 * through sqlLite.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace LorroTor
{
    /// <summary>
    /// SqlLite缓存
    /// </summary>
    public class OptionCatch
    {
        /// <summary>
        /// Stays empty until InitinalCatch finishes, so TestHaveFile reports false after a failed
        /// initialisation.
        /// </summary>
        private string CacheFilePath = "";
        public SqlLiteDB sqlLite;

        internal bool InitinalCatch(string path)
        {
            try
            {
                var newpath = path + "\\_Cache\\";
                if (!Directory.Exists(newpath))
                {
                    Directory.CreateDirectory(newpath);
                }
                string name = "_Cache20210918.db";
                sqlLite = new SqlLiteDB(newpath, name);

                // Tables are created with IF NOT EXISTS, so rerunning this on an existing file
                // leaves its rows and columns as they are.
                sqlLite.CreateDB<Cache_Image>();
                sqlLite.CreateDB<Cache_XML>();
                sqlLite.CreateDB<Cache_Json>();
                sqlLite.CreateDB<Cache_UserData>();
                sqlLite.CreateDB<Cache_FileModel>();
                CacheFilePath = newpath + name;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool TestHaveFile()
        {
            if (File.Exists(CacheFilePath))
                return true;
            return false;
        }

        public void Base_Insert_To_Catch<T>(T data)
        {
            sqlLite.InsertDB<T>(data);
        }

        public void Base_UpData_To_Catch<T>(T data)
        {
            sqlLite.UpDataDB<T>(data);
        }

        /// <summary>
        /// The where text is appended after "where 1=1", so a non-empty filter has to begin with
        /// "and"; the default empty string returns every row.
        /// </summary>
        public List<T> Base_Select_Catch<T>(string where="")
        {
            return sqlLite.SelectDB<T>(where);
        }

        public void Base_Delete_To_Catch<T>(string where)
        {
             sqlLite.DeleteDB<T>(where);
        }

        #region 写入查询到本地读取Json数据

        public void Insert_Catch_Json(Cache_Json img)
        {
            sqlLite.InsertDB(img);
        }

        public List<Cache_Json> Select_Catch_Json(Dictionary<string, string> ke = null)
        {
            return sqlLite.SelectDB<Cache_Json>(ke);
        }

        public void Delete_Catch_Json(Dictionary<string, string> ke)
        {
            sqlLite.DeleteDB<Cache_Json>(ke);
        }

        #endregion 写入查询到本地读取Json数据
    }
}
