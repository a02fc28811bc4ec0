using JallaNex.Helper;

namespace BririVik
{
    /// <summary>
    /// 获取服务器数据？
    /// </summary>
    public class GetServerData
    {
        /// <summary>
        /// 尝试上传model CXB to Server
        /// </summary>
        public static object Set_UpModelData(System.Collections.Generic.List<object> objsDT)
        {
            // Both methods use the same URL and differ only in the method name passed. That name
            // must match what the server expects.
            return WebHelper.AssemblyGetUrl(GetServerData_Config.CYNENOR_UpModel_Url, "New_CUpload_CXB", objsDT.ToArray());
        }
        /// <summary>
        /// 尝试上传model CXB to Server
        /// </summary>
        public static object Set_UpModel_Product(System.Collections.Generic.List<object> objsDT)
        {
            return WebHelper.AssemblyGetUrl(GetServerData_Config.CYNENOR_UpModel_Url, "Update", objsDT.ToArray());
        }
    }
}
