/*
 * Appends entries to one text log per day, placed in a log folder under the base directory, and
 * creates the folders and the file on demand. Each call opens the file, appends to it and closes
 * it, so nothing is held between calls.
 */
using System;
using System.IO;
using System.Text;

namespace JallaNex.Helper
{
    /// <summary>
    /// 异常类 写到本地文件
    /// </summary>
    public class loge
    {
        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="type">异常类型</param>
        /// <param name="content">异常后所产生的相关说明</param>
        public static void WriteLogs(string type, string content)
        {
            String filepath = AppDomain.CurrentDomain.BaseDirectory;
            if (!string.IsNullOrEmpty(filepath))
            {
                filepath = AppDomain.CurrentDomain.BaseDirectory + "log";
                if (!Directory.Exists(filepath))
                {
                    Directory.CreateDirectory(filepath);
                }
                // The layout is base\log\<yyyyMMdd>\<yyyyMMdd>.txt, with one folder and one file
                // per calendar day.
                filepath = filepath + "\\" + DateTime.Now.ToString("yyyyMMdd");
                if (!Directory.Exists(filepath))
                {
                    Directory.CreateDirectory(filepath);
                }
                filepath = filepath + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                if (!File.Exists(filepath))
                {
                    File.Create(filepath).Close();
                }

                if (File.Exists(filepath))
                {
                    // The writer opens in append mode with UTF-8 encoding, so earlier entries from
                    // the same day are kept.
                    StreamWriter sw = new StreamWriter(filepath, true, Encoding.UTF8);
                    sw.WriteLine("----------------------------------------");
                    // Each entry records the message twice. The first line starts with a
                    // millisecond timestamp followed directly by type, and the second is
                    // type---->content. Dashed lines and two blank lines frame the entry.
                    sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + type + "-->" + content);
                    sw.WriteLine(type + "---->" + content);
                    sw.WriteLine("----------------------------------------" + "\r\n" + "\r\n");
                    sw.Close();
                }
            }
        }

    }
}
