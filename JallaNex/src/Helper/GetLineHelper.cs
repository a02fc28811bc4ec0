/*
 * Extracts values from query-string-like text such as "a=1&b=2", with an overload that converts
 * the value to a requested type. It also parses semicolon-separated records of comma-separated
 * fields into InfoParms objects. The typed overload reuses the '&' parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorriVo;

namespace JallaNex.Helper;

public class GetLineHelper
{
    /// <summary>
    ///     从命令字符串 得到参数内容 中间用&连接
    /// </summary>
    /// <param name="str"></param>
    /// <param name="varname"></param>
    /// <returns></returns>
    public static string GetLineVar(string str, string varname)
    {
        if (str == null) return "";

        // This is a plain substring search, so the first occurrence of varname= wins, even inside
        // a longer name. Looking up "id" in "pid=5&id=7" matches at index 1 and returns "5".
        var begin = str.IndexOf(varname + "=");
        if (begin < 0)
            return "";
        // The terminator search starts at begin, so the value runs to the next '&' or to the end.
        // For "a=1&b=2" and "b", begin is 4, no later '&' exists, and the result starts at index
        // 6: "2".
        var end = str.IndexOf("&", begin);
        if (end < 0)
            return str.Substring(begin + varname.Length + 1, str.Length - begin - varname.Length - 1);
        return str.Substring(begin + varname.Length + 1, end - (begin + varname.Length + 1));
    }


    /// <summary>
    /// 从指定参数字符串中 得到参数内容
    ///  指定分割符
    /// </summary>
    /// <param name="str"></param>
    /// <param name="varname"></param>
    /// <param name="splic"> 指定分割符</param>
    /// <returns></returns>
    public static string GetLineVar(string str, string varname, char splic)
    {
        if (str == null) return "";

        var begin = str.IndexOf(varname + "=");
        if (begin < 0)
            return "";
        // Same extraction as the '&' overload, but stopping at a separator character chosen by the
        // caller.
        var end = str.IndexOf(splic, begin);
        if (end < 0)
            return str.Substring(begin + varname.Length + 1, str.Length - begin - varname.Length - 1);
        return str.Substring(begin + varname.Length + 1, end - (begin + varname.Length + 1));
    }

    public static bool GetLineVar<T>(string str, string varname, out T retT)
    {
        var res = false;
        retT = default;
        var reStr = GetLineVar(str, varname);
        // Empty or whitespace-only values count as not found; a value that Convert.ChangeType
        // cannot turn into T also gives false, with retT left at its default.
        if (!string.IsNullOrWhiteSpace(reStr))
            try
            {
                retT = (T)Convert.ChangeType(reStr, typeof(T));
                res = true;
            }
            catch (Exception)
            {
            }

        return res;
    }


    /// <summary>
    /// 加载工艺程序 从配置信息列表中
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static List<InfoParms> LoadInfoParms(string str)
    {
        var parms = new List<InfoParms>();
        // Only an empty string returns early; a null str reaches Split and throws
        // NullReferenceException.
        if (str == "")return parms;
        var diclist = str.Split(';');
        foreach (var item in diclist)
        {
            var strlist = item.Split(',');
            // Records with fewer than three fields are skipped, including the empty record after a
            // trailing ';'. Later fields fill optional properties in a fixed order, and anything
            // past the eleventh is ignored. "speed,Speed,10" sets only Name, Caption and Value.
            if (strlist.Count() >= 3)
            {
                var info = new InfoParms();
                info.Name = strlist[0];
                info.Caption = strlist[1];
                info.Value = strlist[2];
                if (strlist.Count() > 3) info.Selects = strlist[3];
                if (strlist.Count() > 4) info.Type = strlist[4];
                if (strlist.Count() > 5) info.ExpStr = strlist[5];
                if (strlist.Count() > 6) info.Visible = strlist[6];
                if (strlist.Count() > 7) info.Min = strlist[7];
                if (strlist.Count() > 8) info.Max = strlist[8];
                if (strlist.Count() > 9) info.Titles = strlist[9];
                if (strlist.Count() > 10) info.prttype = strlist[10];

                parms.Add(info);
            }
        }

        return parms;
    }
}
