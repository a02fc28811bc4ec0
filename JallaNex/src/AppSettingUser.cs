/*
 * Holds process-wide client settings as static members: fields with initial values, and
 * auto-properties that stay null or zero until other code assigns them. Several getters derive a
 * client name from the RegistrySoftPath entry in the application's appSettings.
 * ClientName_Original, ClientName and Get_EnCodeData_Key reread that entry on every call and pass
 * it through an ordered chain of substring tests, where the first hit wins. ProductLibrary gates
 * those three, so any value other than 0 skips the config entirely. GetProductShar_ClientName
 * builds on ClientName, while GetSoftwareID applies its own chain to a name the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JallaNex
{
    public static class AppSettingUser
    {
        public static bool Connection_Internet = true; //是否连外网

        /// <summary>
        /// 产品库选择 0云柜  1 CMCP  2 CMC1  3CMCA
        /// </summary>
        public static int ProductLibrary = 0; //产品库选择 0云柜  1 CMCP  2 CMC1  3CMCA

        /// <summary>
        /// IntPtr.Size is the pointer width of the running process, so this reports 64 for a 64-bit
        /// process and 32 otherwise, whatever the bitness of the operating system.
        /// </summary>
        public static int ComputerRunModel { get { if (IntPtr.Size == 8) return 64; else return 32; } }

        /// <summary>
        /// 客户端名称
        /// </summary>
        public static string ClientName_Original { get {
                // Nothing is cached: each get reads the RegistrySoftPath entry again and runs the
                // whole chain below.
                if (ProductLibrary == 0)
                {
                    // If the appSettings key is absent the indexer yields null, and the ToUpper
                    // call below throws NullReferenceException instead of reaching the fallback.
                    string regName = System.Configuration.ConfigurationSettings.AppSettings["RegistrySoftPath"];
                    // Upper-casing makes the tests below ignore the case of the configured path;
                    // every token is written in capitals so it can match.
                    regName = regName.ToUpper();
                    // Where a token carries a year suffix, the path must contain the name together
                    // with that year, so a path holding only the bare name falls through to the
                    // default; tokens without a year match on the name alone.
                    if (regName.Contains("ZENLENOR2020"))
                    {
                        return "ZENLENOR";
                    }
                    else if (regName.Contains("PELNERIX2020"))
                    {
                        return "PELNERIX";
                    }
                    else if (regName.Contains("ZZTHZQ"))
                    {
                        return "ZZTHZQ";
                    }
                    else if (regName.Contains("ZZTHFQ"))
                    {
                        return "ZZTHFQ";
                    }
                    else if (regName.Contains("ZENRORO") || regName.Contains("RALVAVIO"))
                    {
                        // Two different tokens map to this one name, so either one in the path
                        // gives the same result.
                        return "ZENRORO";
                    }
                    else if (regName.Contains("LANDALIA2020"))
                    {
                        return "LANDALIA";
                    }
                    else if (regName.Contains("VELRALIA2020"))
                    {
                        return "VELRALIA";
                    }
                    else if (regName.Contains("ALRATO2020"))
                    {
                        return "ALRATO";
                    }
                    else if (regName.Contains("BLY2020"))
                    {
                        return "BLY";
                    }
                    else if (regName.Contains("GALDEVEL2020"))
                    {
                        return "GALDEVEL";
                    }
                    else if (regName.Contains("CALRIMEX2021"))
                    {
                        return "CALRIMEX";
                    }
                    else if (regName.Contains("SYSANOR2021"))
                    {
                        return "SYSANOR";
                    }
                    else if (regName.Contains("PELMEREL2021"))
                    {
                        return "PELMEREL";
                    }
                    else if (regName.Contains("DLS2021"))
                    {
                        return "DLS";
                    }
                    else if (regName.Contains("LTY"))
                    {
                        return "LTY";
                    }
                    else
                    {
                        // Any unmatched name, and any library other than 0, falls back to
                        // ZENLENOR.
                        return "ZENLENOR";
                    }
                }
                else
                {
                    return "ZENLENOR";
                }
            } }

        /// <summary>
        /// 获取编码解密实参数
        /// </summary>
        /// <returns></returns>
        public static string Get_EnCodeData_Key()
        {
            // The fallback "Normal" is what comes back for any library other than 0 and for any
            // path that matches none of the three tokens.
            string rtn = "Normal";
            if (ProductLibrary == 0)
            {
                string regName = System.Configuration.ConfigurationSettings.AppSettings["RegistrySoftPath"];
                // regName is not upper-cased here, so these tests are case-sensitive: a lower-case
                // path that ClientName_Original would map still yields "Normal", and a missing key
                // throws on Contains.
                if (regName.Contains("PELNERIX2020"))
                {
                    rtn = "PELNERIX";
                }
                else if (regName.Contains("ZZTHZQ"))
                {
                    rtn = "ZZTHZQ";
                }
                else if (regName.Contains("ZZTHFQ"))
                {
                    rtn = "ZZTHFQ";
                }
            }
            return rtn;
        }

        /// <summary>
        /// 获取注册表软件路径
        /// </summary>
        /// <returns></returns>
        public static string Get_RegistrySoftPath()
        {
            // Returned raw, with no trimming or case change, and without the ProductLibrary check
            // the name getters apply; the result is null when the key is absent.
            string regName = System.Configuration.ConfigurationSettings.AppSettings["RegistrySoftPath"];
            return regName;
        }

        /// <summary>
        /// 获取注册表软件名称
        /// </summary>
        /// <returns></returns>
        public static string GetRegistry_ClientName()
        {
            string rtn = "";
            string regName = System.Configuration.ConfigurationSettings.AppSettings["RegistrySoftPath"];
            // Only the last backslash-separated segment is kept: an entry A\B\C gives C, an entry
            // ending in a backslash gives an empty string, and an entry with no backslash comes
            // back whole.
            string[] arr = regName.Split('\\');
            rtn = arr[arr.Length - 1];
            return rtn;
        }

        /// <summary>
        /// 获取产品共享客户端名称
        /// </summary>
        /// <returns></returns>
        public static string GetProductShar_ClientName()
        {
            // SYSANOR clients use the zenlenor product share.
            string rtn = ClientName;
            // The comparison is exact and case-sensitive against ClientName's upper-case output;
            // every other name is returned upper-case, just as ClientName produced it.
            if(rtn== "SYSANOR")
            {
                rtn = "zenlenor";
            }
            return rtn;
        }

        /// <summary>
        /// 客户名称
        /// </summary>
        public static string ClientName
        {
            get
            {
                if (ProductLibrary == 0)
                {
                    // Same structure as ClientName_Original, but most tokens are tested without a
                    // year, so more paths match. A short token matches anywhere in the upper-cased
                    // path, even inside a longer word. Because the tests run in order, a path that
                    // contains two tokens gets the earlier one.
                    string regName = System.Configuration.ConfigurationSettings.AppSettings["RegistrySoftPath"];
                    regName = regName.ToUpper();
                    // Unlike ClientName_Original, this test has no year, and it maps ZZTHZQ and
                    // ZZTHFQ to PELNERIX.
                    if (regName.Contains("ZENLENOR"))
                    {
                        return "ZENLENOR";
                    }
                    else if (regName.Contains("PELNERIX2020") || regName.Contains("ZZTHZQ") || regName.Contains("ZZTHFQ"))
                    {
                        return "PELNERIX";
                    }
                    else if (regName.Contains("ZENRORO") || regName.Contains("RALVAVIO"))
                    {
                        return "ZENRORO";
                    }
                    else if (regName.Contains("LANDALIA"))
                    {
                        return "LANDALIA";
                    }
                    else if (regName.Contains("VELRALIA"))
                    {
                        return "VELRALIA";
                    }
                    else if (regName.Contains("ALRATO"))
                    {
                        return "ALRATO";
                    }
                    else if (regName.Contains("BLY"))
                    {
                        return "BLY";
                    }
                    else if (regName.Contains("GALDEVEL"))
                    {
                        return "GALDEVEL";
                    }
                    else if (regName.Contains("CALRIMEX"))
                    {
                        return "CALRIMEX";
                    }
                    else if (regName.Contains("SYSANOR"))
                    {
                        return "SYSANOR";
                    }
                    else if (regName.Contains("PELMEREL"))
                    {
                        return "PELMEREL";
                    }
                    else if (regName.Contains("DLS"))
                    {
                        return "DLS";
                    }
                    else if (regName.Contains("LTY"))
                    {
                        return "LTY";
                    }
                    else
                    {
                        return "ZENLENOR";
                    }
                }
                else
                {
                    return "ZENLENOR";
                }
            }
        }

        /// <summary>
        /// 软件唯一ID
        /// </summary>
        public static string SerialCode
        {
            get;
            set;
        }

        /// <summary>
        /// 认证ID
        /// </summary>
        public static string RetCode
        {
            get;
            set;
        }

        /// <summary>
        /// 窗户橱柜一体化类型 
        /// </summary>
        public static string CupBoard
        {
            get;
            set;
        }

        /// <summary>
        /// 浴室柜类型
        /// </summary>
        public static string BathType
        {
            get;
            set;
        }

        /// <summary>
        /// 平开门类型
        /// </summary>
        public static string WdoorType
        {
            get;
            set;
        }



        /// <summary>
        /// 板材选型库
        /// </summary>
        public static string EnginType
        {
            get;
            set;
        }

        /// <summary>
        /// 版本标识，定制版0；标准版1；简洁版2(广告版)
        /// </summary>
        public static int PowerType
        {
            // Like every static int here, this is 0 until assigned, which the summary lists as the
            // customized edition.
            get;
            set;
        }

        /// <summary>
        /// 授权码
        /// </summary>
        public static string GroupID
        {
            get;
            set;
        }

        /// <summary>
        /// 认证日期
        /// </summary>
        public static string CheckDays
        {
            get;
            set;
        }

        /// <summary>
        /// 公司名
        /// </summary>
        public static string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// 最低版本
        /// </summary>
        public static int MinVersion
        {
            get;
            set;
        }

        /// <summary>
        /// BOM获取版本
        /// </summary>
        public static double BomVer
        {
            get;
            set;
        }

        /// <summary>
        /// 首次默认DLL
        /// </summary>
        public static string DllVer
        {
            get;
            set;
        }

        /// <summary>
        /// 首次默认主程序
        /// </summary>
        public static string MainVer
        {
            get;
            set;
        }

        /// <summary>
        /// 获取什么程序
        /// </summary>
        public static string GetData
        {
            get;
            set;
        }

        /// <summary>
        /// 初始程序
        /// </summary>
        public static string StartVer
        {
            get;
            set;
        }

        /// <summary>
        /// 家居类型
        /// </summary>
        public static string TypeCode
        {
            get;
            set;
        }

        /// <summary>
        /// 展开过滤
        /// </summary>
        public static List<FilterList> filterList
        {
            // Null until something assigns a list; readers must not assume an empty list.
            get;
            set;
        }

        /// <summary>
        /// Readable from anywhere but assignable only from inside this assembly.
        /// </summary>
        public static string AuthorCode { get; internal set; }

        /// <summary>
        /// 获取软件验签的客户端ID  
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetSoftwareID(string name)
        {
            // Case-sensitive substring test, first match wins; unmatched names default to zenlenor
            // and a null name throws.
            string rtn = "zenlenor";
            // The input is not upper-cased, unlike in ClientName, so lower-case text matches
            // nothing and yields the default. Every result is lower-case. Note that one token maps
            // to an id whose spelling differs from the token.
            if (name.Contains("ZENLENOR"))
                rtn = "zenlenor";
            else if (name.Contains("MELLEZO"))
                rtn = "mellezo";
            else if (name.Contains("IXVARA"))
                rtn = "drarator";
            else if (name.Contains("ZENREZA"))
                rtn = "zenreza";
            else if (name.Contains("BRARAREL"))
                rtn = "brararel";
            else if (name.Contains("SELTETEC"))
                rtn = "seltetec";
            else if (name.Contains("BLY"))
                rtn = "bly";
            else if (name.Contains("EVLADEX"))
                rtn = "evladex";
            else if (name.Contains("ALRATO"))
                rtn = "alrato";
            else if (name.Contains("DLS"))
                rtn = "dls";
            else if (name.Contains("AMD"))
                rtn = "amd";
            else if (name.Contains("PELMEREL"))
                rtn = "pelmerel";
            else if (name.Contains("QUAVEVAN"))
                rtn = "quavevan";
            else if (name.Contains("RALRETRO"))
                rtn = "ralretro";
            else if (name.Contains("90D"))
                rtn = "90d";
            else if (name.Contains("MELBEBEX"))
                rtn = "melbebex";
            else if (name.Contains("OBNELIO"))
                rtn = "obnelio";
            else if (name.Contains("PELNERIX"))
                rtn = "pelnerix";
            else if (name.Contains("QUAVETO"))
                rtn = "quaveto";
            else if (name.Contains("QUANOREN"))
                rtn = "quanoren";
            else if (name.Contains("ELMENIX"))
                rtn = "elmenix";
            else if (name.Contains("CALRIMEX"))
                rtn = "calrimex";
            else if (name.Contains("LANDALIA"))
                rtn = "landalia";
            else if (name.Contains("WELNODOR"))
                rtn = "welnodor";
            else if (name.Contains("SYRETOR"))
                rtn = "syretor";
            else if (name.Contains("WELRELIO"))
                rtn = "welrelio";
            else if (name.Contains("VELRALIA"))
                rtn = "velralia";
            else if (name.Contains("TALBERIO"))
                rtn = "talberio";
            else if (name.Contains("SYSANOR"))
                rtn = "sysanor";
            else if (name.Contains("RENTANIX"))
                rtn = "rentanix";
            else if (name.Contains("ZENRORO"))
                rtn = "zenroro";
            return rtn;
        }

        /// <summary>
        /// 获取电脑MAC
        /// </summary>
        public static string ComputerMac = "";

        /// <summary>
        /// BOM计算配置，获得设置
        /// </summary>
        public static string BomSetString = "";

        /// <summary>
        /// AI验算规则
        /// </summary>
        public static string AiCheckRule = "";

        #region 在线库本地配置
        /// <summary>
        /// 在线门类型
        /// </summary>
        public static string Online_DoorSet = "";

        /// <summary>
        /// 在线颜色类型
        /// </summary>
        public static string Online_ExcColorSet = "";

        /// <summary>
        /// 配件选型
        /// </summary>
        public static string Online_PeiJian = "";

        public static string CloudServer_ClientId = "";
        #endregion

    }

    /// <summary>
    /// Plain data holder whose string properties start null; it is the element type of
    /// AppSettingUser.filterList.
    /// </summary>
    public class FilterList
    {
        public string ID { get; set; }
        public string DealerTypeId { get; set; }
        public string MainTypeName { get; set; }
        public string BigClass { get; set; }
        public string GuiTypePath { get; set; }
    }
}
