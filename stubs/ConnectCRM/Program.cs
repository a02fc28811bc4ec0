// Stand-in for DesignClient\CYNENOR_ConnectCRM.exe, the CRM sign-in helper Pano3D starts for its 生成PPT and 上传 buttons
// ("command!payload!pid"): there is no CRM here, so it signs nobody in, sends Pano3D no reply and ends.
using System;

namespace ConnectCRM
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine("未登录");
            return 0;
        }
    }
}
