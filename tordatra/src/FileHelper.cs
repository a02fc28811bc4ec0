using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace tordatra
{
    public static class FileHelper
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 向Ini文件中追加值
        /// </summary>
        public static void InitWriteValue(string Section, string Key, string Value, string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("您要访问的配置文件不存在,地址：" + path);
            WritePrivateProfileString(Section, Key, Value, path);
        }

        /// <summary>
        /// 读Ini文件中属性值
        /// </summary>
        public static string IniReadValue(string Section, string Key, string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("您要访问的配置文件不存在,地址：" + path);
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }
    }
}
