using System.Runtime.InteropServices;
using System.Text;

namespace order.Helper
{
    /// <summary>
    /// 配置文件读取
    /// </summary>
    public class FileHelper
    {
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 读Ini文件中属性值，没有时返回空
        /// </summary>
        public static string IniReadValue(string Section, string Key, string path)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }
    }
}
