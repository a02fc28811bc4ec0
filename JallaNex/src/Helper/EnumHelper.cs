/*
 * Turns an integer into the member name of enum type T, either by parsing the number or by looking
 * up the value.
 */
using System;

namespace JallaNex.Helper;

public class EnumHelper
{
    /// <typeparam name="T">enum枚举类型</typeparam>
    /// <param name="itemValue">枚举项值</param>
    /// <returns>枚举项描述</returns>
    public static string ConvertEnumToString<T>(int itemValue)
    {
        // Enum.Parse accepts an undefined number and returns it as is, so 99 gives "99";
        // GetEnumNameByKey returns null in that case instead.
        return Enum.Parse(typeof(T), itemValue.ToString()).ToString();
    }

    public static string GetEnumNameByKey<T>(int key)
    {
        return Enum.GetName(typeof(T), key);
    }
}
