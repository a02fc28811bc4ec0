/*
 * Static helpers that read and write whole text files and read and write Windows ini entries
 * through the kernel32 profile functions. The text methods open the file themselves on each call.
 * The ini methods first require the file to exist and then pass section, key and path to the
 * native API. Every method catches and rethrows, so failures reach the caller as the same
 * exception object.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;

namespace DataModel
{
    ///文件帮助类
    public static class FileHelper
    {
        #region 以文本的方式读取文件内容

        /// <summary>
        /// 以文本的方式读取文件内容
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns></returns>
        public static string ReadFile(string path)
        {
            try
            {
                // A missing file yields an empty string, so callers cannot tell it apart from an
                // existing empty file.
                if (!System.IO.File.Exists(path))
                {
                    return "";
                }
                using (StreamReader tr = new System.IO.StreamReader(path))
                {
                    return tr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static void WriteFile(string content, string path)
        {
            try
            {
                // OpenOrCreate on its own would keep old bytes past the new end, so SetLength(0)
                // below truncates the file first and it holds only the new content.
                FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
                StreamWriter sw = new StreamWriter(fs);
                //开始写入
                fs.SetLength(0);
                sw.Write(content);
                //清空缓冲区
                sw.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region 读写Ini文件通用方法
        //声明写ini文件API函数
        [DllImport( "kernel32")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        //声明读ini文件Api函数
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        #region 写入内容到ini文件中

        /// <summary>
        /// 写入内容到ini文件中
        /// </summary>
        /// <param name="Section">写入节点名</param>
        /// <param name="Key">写入节点的子节点</param>
        /// <param name="Value">在Key中设置的值</param>
        /// <param name="path">文件路径&文件名</param>
        public static void InitWriteValue(string Section, string Key, string Value, string path)
        {
            try
            {
                // Because of this existence check, a missing ini file throws instead of letting
                // the native call create it.
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException("您要访问的配置文件不存在,地址：" + path);
                }
                WritePrivateProfileString(Section, Key, Value, path);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 读取ini文件中写入的内容

        /// <summary>
        /// 读取ini文件中写入的内容
        /// </summary>
        /// <param name="Section">Section节点名</param>
        /// <param name="Key">Key节点的子节点</param>
        /// <param name="path">ini文件路径&文件名</param>
        /// <returns></returns>
        public static string IniReadValue(string Section, string Key, string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException("您要访问的配置文件不存在,地址：" + path);
                }
                // Values longer than the 255-character buffer come back truncated, and a missing
                // key returns the empty default.
                StringBuilder temp = new StringBuilder(255);
                int i = GetPrivateProfileString(Section, Key, "", temp, 255, path);
                return temp.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion
    }
}
