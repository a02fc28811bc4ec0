/*
 * Reads licensing codes from a current-user registry key whose path comes from app settings, sends
 * them to a configured login URL, and copies fields of the server's reply into the static
 * AppSettingUser settings. VerifyTheUser is the main path. It adds a machine serial, appends a
 * group ID chosen from the client name, and on success caches the reply AES-encrypted in
 * logininformation.info so a later start without network access can reuse it. GetFilterType
 * fetches filter entries using the same codes. The remaining methods are small getters and setters
 * over HKCU and HKLM values.
 */
using LorriVo;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace JallaNex.Helper
{
    public class RegistryHelper
    {
        /// <summary>
        /// The application base directory, read once when the type initialises; it is the folder of
        /// the cached login file.
        /// </summary>
        public static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        /// <summary>
        /// 验证用户
        /// </summary>
        /// <returns>返回失败或成功</returns>
        public static bool VerifyTheUser(bool getcommandSuccess)
        {
            // getcommandSuccess only gates the offline fallback: the cached file is read only when
            // it is true and the HTTP request failed. The method returns true only after a reply
            // containing RetCode has been parsed, and any exception makes it return false.
            try
            {
                var SerialCode = RegistryGetByName("SerialCode");
                var AuthorCode = RegistryGetByName("AuthorCode");
                var LocalSn = LocalSnGetByName("LocalSn");
                // The default login URL comes from the LogIn-Custom3d entry; one specific
                // ClientName value switches to a second configured URL.
                var loginUrl = Common_ConfigHelper.Read_ConfigXML_Data("LogIn-Custom3d", ConfigType.ConfigWebUrl);

                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    loginUrl = Common_ConfigHelper.Read_ConfigXML_Data("LogIn-Zenroro3d", ConfigType.ConfigWebUrl);
                }

                //验证连接
                string strURL = "SerialCode=" + SerialCode + "&AuthorCode=" + AuthorCode + "&LocalSn=" + LocalSn;

                // The GroupID appended depends on ClientName. For one client it also depends on
                // substrings of the client name stored in the registry, tested in order: the first
                // matching Contains wins, and 74 is the fallback. Client names not listed add no
                // GroupID. The last branch additionally needs the registry client name to match
                // exactly.
                if (AppSettingUser.ClientName == "ZENRORO")
                {
                    string registryClientName = AppSettingUser.GetRegistry_ClientName();
                    if (registryClientName.Contains("HOLIKEZZ"))
                    {
                        strURL += "&GroupID=76";
                    }
                    else if (registryClientName.Contains("HOLIKEJZ"))
                    {
                        strURL += "&GroupID=77";
                    }
                    else if (registryClientName.Contains("RALVAVIO"))
                    {
                        strURL += "&GroupID=78";
                    }
                    else if (registryClientName.Contains("HOLIKEZHU"))
                    {
                        strURL += "&GroupID=79";
                    }
                    else
                    {
                        strURL += "&GroupID=74";
                    }
                }
                else if (AppSettingUser.ClientName == "LANDALIA")
                {
                    strURL += "&GroupID=86";
                }
                else if (AppSettingUser.ClientName == "ZENLENOR")
                {
                    strURL += "&GroupID=87";
                }
                else if (AppSettingUser.ClientName == "VELRALIA")
                {
                    strURL += "&GroupID=88";
                }
                else if (AppSettingUser.ClientName == "ALRATO")
                {
                    strURL += "&GroupID=91";
                }
                else if (AppSettingUser.ClientName == "BLY")
                {
                    strURL += "&GroupID=56";
                }
                else if (AppSettingUser.ClientName == "SYSANOR")
                {
                    strURL += "&GroupID=94";
                }
                else if (AppSettingUser.ClientName == "CALRIMEX")
                {
                    strURL += "&GroupID=95";
                }
                else if (AppSettingUser.ClientName == "PELNERIX" && AppSettingUser.GetRegistry_ClientName() == "ZZTHFQ")
                {
                    strURL += "&GroupID=96";
                }

                // The codes are stored before the request, so they stay set even if verification
                // later fails.
                AppSettingUser.SerialCode = SerialCode;
                AppSettingUser.AuthorCode = AuthorCode;


                string outRecvData = "";
                // After a successful GET, the raw reply is encrypted with NormalKey and overwrites
                // any earlier cache file. outRecvData still holds the plaintext, which is parsed
                // below.
                if (WebHelper.HttpGet(loginUrl + "?" + strURL, out outRecvData))
                {
                    string dealdata = EncodeDecode.AesEncrypt(outRecvData, EncodeDecode.NormalKey);
                    File.WriteAllText(exePath + "\\logininformation.info", dealdata);
                }
                else
                {//没网络
                    // Offline fallback: AesDecrypt decrypts the file text in place through ref.
                    // Only when it succeeds is Connection_Internet set to false and the decrypted
                    // text used as the reply.
                    string locallogin = exePath + "\\logininformation.info";
                    if (getcommandSuccess && File.Exists(locallogin))
                    {
                        string filedata = File.ReadAllText(locallogin);
                        if (filedata != "" && EncodeDecode.AesDecrypt(ref filedata, EncodeDecode.NormalKey))
                        {
                            AppSettingUser.Connection_Internet = false;
                            outRecvData = filedata;
                        }
                    }
                }
                // A reply without RetCode skips parsing and leads to the false result at the end.
                if (outRecvData != "" && outRecvData.Contains("RetCode"))
                {
                    int iBegin = outRecvData.IndexOf("RetCode");
                    int iEnd = outRecvData.IndexOf("</body>");
                    // Keeps the text from RetCode up to </body>. If </body> is absent, iEnd is -1,
                    // Substring throws, and the catch produces false. Replacing ! with & turns
                    // RetCode=1!GroupID=74 into RetCode=1&GroupID=74 before GetLineVar reads the
                    // fields by name.
                    outRecvData = outRecvData.Substring(iBegin, iEnd - iBegin);
                    outRecvData = outRecvData.Replace(@"!", "&");
                    AppSettingUser.RetCode = GetLineHelper.GetLineVar(outRecvData, "RetCode");
                    AppSettingUser.GroupID = GetLineHelper.GetLineVar(outRecvData, "GroupID");
                    AppSettingUser.CheckDays = GetLineHelper.GetLineVar(outRecvData, "CheckDays");
                    AppSettingUser.GroupName = GetLineHelper.GetLineVar(outRecvData, "GroupName");
                    int minVersion;
                    // MinVersion and BomVer are overwritten only when their text parses, so
                    // otherwise they keep their earlier values.
                    if (int.TryParse(GetLineHelper.GetLineVar(outRecvData, "MinVersion"), out minVersion))
                    {
                        AppSettingUser.MinVersion = minVersion;
                    }
                    double bomVer;
                    if (double.TryParse(GetLineHelper.GetLineVar(outRecvData, "BomVer"), out bomVer))
                    {
                        AppSettingUser.BomVer = bomVer;
                    }

                    AppSettingUser.DllVer = GetLineHelper.GetLineVar(outRecvData, "DllVer");
                    AppSettingUser.MainVer = GetLineHelper.GetLineVar(outRecvData, "MainVer");

                    AppSettingUser.GetData = GetLineHelper.GetLineVar(outRecvData, "GetData");
                    AppSettingUser.StartVer = GetLineHelper.GetLineVar(outRecvData, "StartVer");

                    AppSettingUser.TypeCode = GetLineHelper.GetLineVar(outRecvData, "TypeCode");
                    AppSettingUser.BathType = GetLineHelper.GetLineVar(outRecvData, "BathType");
                    AppSettingUser.CupBoard = GetLineHelper.GetLineVar(outRecvData, "CupBoard");
                    AppSettingUser.WdoorType = GetLineHelper.GetLineVar(outRecvData, "WdoorType");
                    AppSettingUser.EnginType = GetLineHelper.GetLineVar(outRecvData, "EnginType");

                    // PowerType, unlike the fields above, is reset to 0 first, so a missing or
                    // unparsable value leaves it at 0.
                    AppSettingUser.PowerType = 0;
                    int powerType;
                    if (int.TryParse(GetLineHelper.GetLineVar(outRecvData, "PowerType"), out powerType))
                    {
                        AppSettingUser.PowerType = powerType;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// 获取筛选条件
        /// </summary>
        public static void GetFilterType()
        {
            // Uses the same registry codes without LocalSn. On a network failure or an empty
            // reply, filterList is left unchanged.
            var SerialCode = RegistryGetByName("SerialCode");
            var AuthorCode = RegistryGetByName("AuthorCode");
            var GetFilter = Common_ConfigHelper.Read_ConfigXML_Data("LogIn-GetFilterType", ConfigType.ConfigWebUrl);

            //验证连接
            string strURL = "SerialCode=" + SerialCode + "&AuthorCode=" + AuthorCode;

            string outRecvData = "";

            if (WebHelper.HttpGet(GetFilter + "?" + strURL, out outRecvData))
            {
                if (outRecvData != "")
                {
                    // A reply that contains no "ID" at all resets filterList to an empty list.
                    int iBegin = outRecvData.IndexOf("ID");
                    if (iBegin == -1)
                    {
                        AppSettingUser.filterList = new List<FilterList>();
                        return;
                    }
                    int iEnd = outRecvData.IndexOf("</body>");
                    outRecvData = outRecvData.Substring(iBegin, iEnd - iBegin);
                    // The slice up to </body> is split on '!', giving one piece per filter entry.
                    // For example, "ID=1…!ID=2…" yields two pieces.
                    string[] aryValue = outRecvData.Split('!');

                    List<FilterList> filterList = new List<FilterList>();
                    for (int i = 0; i < aryValue.Length; i++)
                    {
                        FilterList filterKind = new FilterList();
                        filterKind.ID = GetLineHelper.GetLineVar(aryValue[i], "ID").Trim();
                        // Pieces whose ID is empty after trimming are skipped, so they never
                        // produce an entry.
                        if (filterKind.ID == "")
                        {
                            continue;
                        }
                        filterKind.DealerTypeId = GetLineHelper.GetLineVar(aryValue[i], "DealerTypeId").Trim();
                        filterKind.MainTypeName = GetLineHelper.GetLineVar(aryValue[i], "MainTypeName").Trim();
                        filterKind.BigClass = GetLineHelper.GetLineVar(aryValue[i], "BigClass").Trim();
                        filterKind.GuiTypePath = GetLineHelper.GetLineVar(aryValue[i], "GuiTypePath").Trim();
                        filterList.Add(filterKind);
                    }
                    // The new list replaces the previous one as a whole.
                    AppSettingUser.filterList = filterList;
                }
            }
        }
        /// <summary>
        /// 获取注册 Serial
        /// </summary>
        public static string RegistryGetSerialCode()
        {
            // Reads the fixed SerialCode value under the configured key, following the same lookup
            // rules as RegistryGetByName.
            string name = "SerialCode";

            // An empty string is returned when RegistrySoftPath is not configured, when the key
            // does not exist, or when the value is absent.
            string aa = System.Configuration.ConfigurationSettings.AppSettings["RegistrySoftPath"];
            if (aa == null)
            {
                return "";
            }
            string value = "";
            RegistryKey keyout = Registry.CurrentUser.OpenSubKey(aa, true);
            if (keyout != null)
            {
                if (keyout.GetValue(name) != null)
                {
                    value = keyout.GetValue(name).ToString();
                    keyout.Close();
                }
            }
            return value;
        }

        /// <summary>
        /// 获取注册的用户名字
        /// </summary>
        public static string RegistryGetByName(string name)
        {
            // Reads any named value under the configured HKCU key and returns an empty string in
            // each missing case. VerifyTheUser and GetFilterType read their codes through this
            // method.
            string aa = System.Configuration.ConfigurationSettings.AppSettings["RegistrySoftPath"];
            if (aa == null)
            {
                return "";
            }
            string value = "";
            RegistryKey keyout = Registry.CurrentUser.OpenSubKey(aa, true);
            if (keyout != null)
            {
                if (keyout.GetValue(name) != null)
                {
                    value = keyout.GetValue(name).ToString();
                    keyout.Close();
                }
            }
            return value;
        }
        /// <summary>
        /// 获取授权存放路径
        /// </summary>
        public static string GetRegistrySoftPath()
        {
            // Returns null when the RegistrySoftPath setting is missing.
            string aa = ConfigurationSettings.AppSettings["RegistrySoftPath"];
            return aa;
        }

        /// <summary>
        /// 获取机器码的序号
        /// </summary>
        public static string LocalSnGetByName(string name)
        {
            // The machine serial is read from the fixed HKCU\System key, not from the configured
            // path; the result is empty when the value is absent.
            string aa =  "System";
            string value = "";
            RegistryKey keyout = Registry.CurrentUser.OpenSubKey(aa, true);
            if (keyout != null)
            {
                if (keyout.GetValue(name) != null)
                {
                    value = keyout.GetValue(name).ToString();
                    keyout.Close();
                }
            }
            return value;
        }

        /// <summary>
        /// 添加/修改注册里的东西
        /// </summary>
        public static void RegeditSetValue(string name)
        {

            // Does nothing when RegistrySoftPath is unset. Otherwise the named value is created or
            // overwritten with an empty string.
            string RegistrySoftPath = ConfigurationSettings.AppSettings["RegistrySoftPath"];
            if (RegistrySoftPath == null)
            {
                return;
            }
            RegistryKey keyout = Registry.CurrentUser.OpenSubKey(RegistrySoftPath, true);
            keyout.SetValue(name, "");
        }

        /// <summary>
        /// 根据名字获取注册表的属性
        /// </summary>
        /// <param name="path">注册表路径</param>
        /// <param name="name">属性名称</param>
        public static string GetRegistryValueLocalMachine(string path, string name)
        {
            // Opens the key read-only under HKLM. The result is empty for a null path, a missing
            // key or a missing value.
            if (path == null)
            {
                return "";
            }
            string value = "";
            RegistryKey keyout = Registry.LocalMachine.OpenSubKey(path, false);
            if (keyout != null)
            {
                if (keyout.GetValue(name) != null)
                {
                    value = keyout.GetValue(name).ToString();
                    keyout.Close();
                }
            }
            return value;
        }
        /// <summary>
        /// 根据名字获取注册表的属性
        /// </summary>
        /// <param name="path">注册表路径</param>
        /// <param name="name">属性名称</param>
        public static string GetRegistryValueCurrentUser(string path, string name)
        {
            if (path == null)
            {
                return "";
            }
            string value = "";
            // Same lookup rules as the HKLM reader, but under HKCU with the key opened for
            // writing.
            RegistryKey keyout = Registry.CurrentUser.OpenSubKey(path, true);
            if (keyout != null)
            {
                if (keyout.GetValue(name) != null)
                {
                    value = keyout.GetValue(name).ToString();
                    keyout.Close();
                }
            }
            return value;
        }

        /// <summary>
        /// 设置注册表User
        /// </summary>
        public static void SetRegistryValueCurrentUser(string path, string name, string value)
        {
            // The key must already exist, because OpenSubKey only opens keys and does not create
            // them.
            RegistryKey keyout = Registry.CurrentUser.OpenSubKey(path, true);
            keyout.SetValue(name, value);
        }

        /// <summary>
        /// 设置注册表LocalMachine
        /// </summary>
        public static void SetRegistryValueLocalMachine(string path, string name, string value)
        {
            // Same precondition under HKLM, where writing usually needs administrative rights.
            RegistryKey keyout = Registry.LocalMachine.OpenSubKey(path, true);
            keyout.SetValue(name, value);

        }

    }
}
