/*
 * Holds one static service URL taken from application settings, or a built-in fallback when the
 * key is absent.
 */
using System.Net.Http;

namespace BririVik
{
    public class GetServerData_Config
    {
        /// <summary>
        /// 更新解算器 web20200425
        /// </summary>
        public static string CYNENOR_UpModel_Url = System.Configuration.ConfigurationManager.AppSettings["CYNENOR_UpModel_Url"] ?? "http://203.0.113.41:94/Remote/PartsProduct.asmx";
    }
}
