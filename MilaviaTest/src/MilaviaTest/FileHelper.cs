/*
 * Reads and writes whole text files and reads or writes single INI keys through the Windows
 * profile-string API. ReadFile returns an empty string for a missing file. The two INI methods
 * throw FileNotFoundException when the file is missing, so they never create a new INI file. Every
 * method rethrows whatever exception it catches.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace MilaviaTest
{
    public static class FileHelper
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ReadFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                    return "";
                using (StreamReader sr = new StreamReader(path))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="content"></param>
        /// <param name="path"></param>
        public static void WriteFile(string content, string path)
        {
            try
            {
                // OpenOrCreate keeps the old contents, so SetLength(0) below clears the file
                // first; without it, shorter content would leave the tail of the previous text.
                FileStream fs1 = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);//创建写入文件
                StreamWriter sw = new StreamWriter(fs1);
                fs1.SetLength(0);
                sw.Write(content);//开始写入值
                // Closing the writer flushes the text and also closes the underlying FileStream.
                sw.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 向Ini文件中追加值
        /// </summary>
        public static void InitWriteValue(string Section, string Key, string Value, string path)
        {
            try
            {
                if (!File.Exists(path))
                    throw new FileNotFoundException("您要访问的配置文件不存在,地址：" + path);
                // The API's return value is ignored, so a failed write goes unreported.
                WritePrivateProfileString(Section, Key, Value, path);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 读Ini文件中属性值
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string IniReadValue(string Section, string Key, string path)
        {
            try
            {
                if (!File.Exists(path))
                    throw new FileNotFoundException("您要访问的配置文件不存在,地址：" + path);
                // The buffer holds 255 characters, so longer values come back cut short. A missing
                // key yields the "" default and an empty result.
                StringBuilder temp = new StringBuilder(255);
                int i = GetPrivateProfileString(Section, Key, "", temp, 255, path);
                return temp.ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
