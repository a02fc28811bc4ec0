/*
 * Holds process-wide static state for the web features: the login result and token, the company's
 * timed actions, the user's permission list, and the base URLs that the service classes extend
 * with endpoint paths. The login and permission properties start null and are filled elsewhere
 * after login. Until then, permission checks deny and function-limit checks allow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorriVo;
using LorriVo._3DModel;

namespace BRIRIVIK.Helper
{
    /// <summary>
    /// 网络接口地址与登录信息
    /// </summary>
    public static class WebSetting
    {
        public static ResultClass<LoginData> resultClass { get; set; }

        public static LoginData LoginResultData { get; set; }

        public static List<Base_CompanyAction> _CompanyAction { get; set; }

        public static List<Online_UserPermission> _UserPermission { get; set; }

        /// <summary>
        /// 判断当前用户是否拥有权限
        /// </summary>
        public static bool Test_UserPermission(string FuncName, string code)
        {
            bool hasPermission = false;
            // Only the code is compared, and FuncName plays no part. A null or empty permission
            // list always denies.
            if (_UserPermission != null && _UserPermission.Count > 0 && _UserPermission.FirstOrDefault(x => x.Code == code) != null)
            {
                hasPermission = true;
            }
            return hasPermission;
        }

        /// <summary>
        /// 权限拼接字符串
        /// </summary>
        public static string Get_UserPermissionStr()
        {
            // Each permission adds Name=Code followed by a bar, in list order. For example,
            // entries A/1 and B/2 give "A=1|B=2|" with a trailing bar, and a null list gives an
            // empty string.
            string str = "";
            if (_UserPermission != null)
            {
                foreach (Online_UserPermission m in _UserPermission)
                {
                    str = str + m.Name + "=" + m.Code + "|";
                }
            }
            return str;
        }

        /// <summary>
        /// 判断功能是否已过期
        /// </summary>
        public static bool Test_FuncLimit(string sign)
        {
            // Defaults to allowed. A null action list, no action with this sign, or an action with
            // no due time all return true. Only a due time earlier than the current local time
            // returns false.
            bool allowed = true;
            if (_CompanyAction != null)
            {
                Base_CompanyAction m = _CompanyAction.FirstOrDefault(x => x.ActionNameTypeSign == sign);
                if (m != null)
                {
                    DateTime? dueTime = m.DueTime;
                    DateTime now = DateTime.Now;
                    if (dueTime.HasValue && dueTime.Value < now)
                    {
                        allowed = false;
                    }
                }
            }
            return allowed;
        }

        /// <summary>
        /// app.exe的路径目录
        /// </summary>
        public static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        public static string UrlPartsBase = "http://203.0.113.41:94/api/PartsBase/PostProducts";

        public static string UrlPartsBaseDownLoad = "http://203.0.113.41:91/";

        public static string UrlPartsBaseType = "http://203.0.113.41:94/api/PartsBase/PartsType";

        public static string UrlModelProducts = "http://online.example:90/api/ModelProducts/Post";

        public static string UrlModelHouse = "http://online.example:90/api/ModelHouse/Post";

        public static string UrlVUnitProducts = "http://online.example:90/api/VUnitProducts/Post";

        public static string WebInterUrl = "https://api.service.example/";

        /// <summary>
        /// DecorationServices appends every decoration API path to this value, and EditPlanList
        /// checks which host it contains to choose its endpoint.
        /// </summary>
        public static string DecorationWeb = "http://online.example:93/";

        public static Dictionary<string, string> ZenroroPartsIP = new Dictionary<string, string>()
        {
            { "1", "" },
            { "2", "" }
        };
    }
}
