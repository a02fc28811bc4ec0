/*
 * Reads values and key lists from INI files through the Win32 private-profile functions, and can
 * read a key from the last section declared in a file. ReadKeys runs under a shared lock object;
 * ReadIniData and the public WritePrivateProfileString do not take that lock.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace JallaNex.Helper;

public class IniHelper
{
    public static object loc = new();

    [DllImport("kernel32")]
    public static extern long WritePrivateProfileString(string section, string key, string val, string filepath);

    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retval,
        int size, string filePath);

    /// <summary>
    /// Byte-array binding of the same Win32 function; with a null key it fills the buffer with
    /// every key name in the section, each ending in a zero byte.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
    private static extern uint GetPrivateProfileStringA(string section, string key, string def, byte[] retVal,
        int size, string filePath);


    public static string Readcxmt3dIni(string path, string key)
    {
        var pareCont = File.ReadAllText(path, Encoding.Default);
        // The section comes from the last '[' and last ']' in the text, so "[a]\nx=1\n[b]" gives
        // "b"; the file must contain both brackets, with ']' after '['.
        var begin = pareCont.LastIndexOf("[");
        var end = pareCont.LastIndexOf("]");
        var section = pareCont.Substring(begin + 1, end - begin - 1);
        return ReadIniData(path, section, key, "");
    }

    /// <summary>
    ///     返回INI文件中指定的一节的所有项目的键
    /// </summary>
    /// <param name="SectionName">节的名称</param>
    /// <param name="iniFilename">INI文件名</param>
    /// <returns>项目的键</returns>
    public static List<string> ReadKeys(string SectionName, string iniFilename)
    {
        lock (loc)
        {
            var result = new List<string>();

            var buffer = new byte[65536];
            var bufLen = GetPrivateProfileStringA(SectionName, null, null, buffer, buffer.Length, iniFilename);

            var j = 0;
            // Each zero byte ends one name: bytes j..i-1 are decoded with the system ANSI code
            // page, and j then moves past the terminator. For bytes "a\0bc\0" this yields "a" and
            // "bc".
            for (var i = 0; i < bufLen; i++)
                if (buffer[i] == 0)
                {
                    result.Add(Encoding.Default.GetString(buffer, j, i - j));
                    j = i + 1;
                }

            return result;
        }
    }

    /// <summary>
    ///     读取INI文件中指定的值
    /// </summary>
    /// <param name="iniPath">Ini文件的全路径</param>
    /// <param name="Section"></param>
    /// <param name="Key"></param>
    /// <param name="NoText">没有相应键时，返回默认获取的默认值</param>
    /// <returns></returns>
    public static string ReadIniData(string iniPath, string Section, string Key, string NoText)
    {
        if (File.Exists(iniPath))
        {
            // Values longer than 1023 characters are cut to fit the 1024-character buffer; a
            // missing file returns an empty string rather than NoText.
            var temp = new StringBuilder(1024);
            GetPrivateProfileString(Section, Key, NoText, temp, 1024, iniPath);
            return temp.ToString();
        }

        return string.Empty;
    }
}
