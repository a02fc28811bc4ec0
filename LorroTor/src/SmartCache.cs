/*
 * Static front end to one lazily created OptionCatch whose cache file lives under the
 * application's base directory. The JSON methods identify an entry by PrimaryKeyID, WebUrl,
 * Parameter_MD5 and Type. Writing deletes the matching rows and inserts a fresh one, and reading
 * takes the newest match. The MD5 helpers produce the hex digests used for Parameter_MD5,
 * Content_MD5 and file checks, and the Get, Set, Delete and hashing methods catch exceptions,
 * returning null, an empty string or nothing instead.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace LorroTor
{
    public static class SmartCache
    {
        private static OptionCatch _cache = null;
        private static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        /// <summary>
        /// Created and initialised on the first call and reused afterwards.
        /// </summary>
        public static OptionCatch GetCacheOption()
        {
            if (_cache == null)
            {
                _cache = new OptionCatch();
                _cache.InitinalCatch(exePath);
            }
            return _cache;
        }

        /// <summary>
        /// 获取Json列表数据
        /// </summary>
        /// <param name="primaryKey">参数1值</param>
        /// <param name="Parameter_MD5">参数2值</param>
        /// <param name="url">请求地址</param>
        /// <param name="type">FileCacheType类型</param>
        public static Cache_Json Get_CacheJsonObj(string primaryKey, string Parameter_MD5, string url, string type)
        {
            Cache_Json returnvalu = null;
            try
            {
                Dictionary<string, string> ke = new Dictionary<string, string>();
                ke.Add("PrimaryKeyID", primaryKey);
                ke.Add("WebUrl", url);
                ke.Add("Parameter_MD5", Parameter_MD5);

                ke.Add("Type", type);
                // CreateTime is a fixed-width digit string, so descending string order puts the
                // newest row first; an empty result or any exception gives null.
                returnvalu = GetCacheOption().Select_Catch_Json(ke).OrderByDescending(x => x.CreateTime).FirstOrDefault();
            }
            catch (Exception)
            {
            }
            return returnvalu;
        }

        /// <summary>
        /// 写入本地json缓存文件
        /// </summary>
        /// <param name="dt">json缓存对象</param>
        public static void Set_CacheJsonObj(Cache_Json dt)
        {
            try
            {
                Dictionary<string, string> ke = new Dictionary<string, string>();
                ke.Add("PrimaryKeyID", dt.PrimaryKeyID);
                ke.Add("WebUrl", dt.WebUrl);
                ke.Add("Parameter_MD5", dt.Parameter_MD5);

                ke.Add("Type", dt.Type);
                // Deleting first keeps one row per key combination for entries written through
                // this method.
                GetCacheOption().Delete_Catch_Json(ke);
                // Content_MD5 is always recomputed here, replacing any value the caller set.
                dt.Content_MD5 = GetDataMd5(dt.JsonData);
                GetCacheOption().Insert_Catch_Json(dt);
            }
            catch (Exception)
            {
            }
        }

        public static void Delete_CacheJsonObj(string type)
        {
            try
            {
                Dictionary<string, string> ke = new Dictionary<string, string>();
                ke.Add("Type", type);
                GetCacheOption().Delete_Catch_Json(ke);
            }
            catch (Exception)
            {
            }
        }

        public static string GetDataMd5(string ConvertString)
        {
            string md5 = "";
            try
            {
                MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
                // Hashes the bytes in the system default encoding, so non-ASCII text can hash
                // differently on machines with other code pages. BitConverter gives upper-case
                // pairs joined by dashes, which are removed to leave 32 hex characters. A null
                // input throws inside GetBytes and yields an empty string.
                md5 = BitConverter.ToString(md5CSP.ComputeHash(Encoding.Default.GetBytes(ConvertString)));
                md5 = md5.Replace("-", "");
            }
            catch (Exception)
            {
            }
            return md5;
        }

        /// <summary>
        /// 获取字典到MD5参数
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static string GetDataMd5(Dictionary<string, string> keys)
        {
            string str = "";
            if (keys != null)
            {
                // Keys and values are joined with no separator in enumeration order, so {a: bc}
                // and {ab: c} both hash the text abc. A null dictionary hashes the empty string.
                foreach (var item in keys)
                {
                    str += item.Key + item.Value;
                }
            }
            return GetDataMd5(str);
        }

        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                // FileShare.ReadWrite lets the file be hashed while another process has it open
                // for writing. Unlike GetDataMd5, the result is lower-case hex, and a missing or
                // unreadable file returns an empty string.
                using (FileStream file = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] retVal = md5.ComputeHash(file);

                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        sb.Append(retVal[i].ToString("x2"));
                    }
                    return sb.ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
