using NorvaLin.Service_Business.DownFile;
using GarraVia;
using JallaNex.Helper;
using JallaNex.EnumClass;

namespace NorvaLin.Service_3D
{
    /// <summary>
    /// Sends commands to the 3D view, downloading needed products first.
    /// </summary>
    public class Send_Command
    {
        /// <summary>
        /// Skips calls that arrive while one is still running; the flag is not thread-safe and
        /// is reset even if the download throws.
        /// </summary>
        private static bool UnLockThis = true;
        /// <summary>
        /// 通过xml传递参数（委托重载使用）
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="command"></param>
        public static void Func_SetSceneStyle(CommandSetting command, string xml)
        {
            if (UnLockThis)
            {
                UnLockThis = false;
                try
                {
                #region 操作交给下载类
                Down_Cloud_DZProduct downdz = new Down_Cloud_DZProduct();
                // Products are downloaded before the command so the 3D view can find them.
                downdz.Down_Product(xml);
                #endregion
                Panel_3D.SendCommand_Str(command, xml);
                }
                finally
                {
                    UnLockThis = true;
                }
            }
        }

        /// <summary>
        /// 平面显示
        /// </summary>
        public static void Func_SetViewCab()
        {
            Panel_3D.SendCommand_Str(CommandSetting.Command_ViewCab_Home, "");
        }
    }
}
