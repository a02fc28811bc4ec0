// Stand-in for DesignClient\CYNENOR_ConnectCRM.exe, the CRM sign-in helper Pano3D starts for its 生成PPT and 上传 buttons
// ("command!payload!pid"). There is no CRM here: ConnecCRM_LogIn signs in one demo user and sends the main window of the
// process <pid> the text "ZenroroCRMMessage_<user data>" by WM_COPYDATA (user32 SendMessage, Windows only), the user data
// a JSON object, which Pano3D's WndProc takes from after the first '_';
// ConnecCRM_XuanRan takes the '&'-joined image paths and says what it received.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.Script.Serialization;

namespace ConnectCRM
{
    internal static class Program
    {
        private const int WM_COPYDATA = 0x004A;

        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        private static int Main(string[] args)
        {
            // 路径里可以有空格和 '!'：命令在第一个 '!' 前，进程号在最后一个 '!' 后
            string line = string.Join(" ", args);
            int first = line.IndexOf('!'), last = line.LastIndexOf('!');
            if (first < 0 || last == first)
            {
                Console.WriteLine("参数应为 命令!内容!进程号：" + line);
                return 1;
            }
            string command = line.Substring(0, first);
            string payload = line.Substring(first + 1, last - first - 1);
            string pid = line.Substring(last + 1);

            if (command == "ConnecCRM_LogIn")
            {
                return LogIn(pid);
            }
            if (command == "ConnecCRM_XuanRan")
            {
                string[] paths = payload.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
                Console.WriteLine("收到进程 " + pid + " 的 " + paths.Length + " 张效果图：");
                foreach (string path in paths)
                {
                    Console.WriteLine(File.Exists(path) ? path + "  " + new FileInfo(path).Length + " 字节" : path + "  文件不存在");
                }
                return 0;
            }
            Console.WriteLine("未知命令：" + command);
            return 1;
        }

        /// <summary>
        /// 登录演示用户，把用户数据发给进程 pid 的主窗口
        /// </summary>
        private static int LogIn(string pid)
        {
            int id;
            IntPtr hwnd = IntPtr.Zero;
            if (int.TryParse(pid, out id))
            {
                try { hwnd = Process.GetProcessById(id).MainWindowHandle; }
                catch (ArgumentException) { }
            }
            if (hwnd == IntPtr.Zero)
            {
                Console.WriteLine("没有找到进程 " + pid + " 的主窗口，未登录");
                return 1;
            }

            var user = new Dictionary<string, object>
            {
                { "UserID", "1001" },
                { "UserName", "演示用户" },
                { "Phone", "13800000000" },
                { "Company", "演示门店" },
                { "LoginTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            };
            // 非 ASCII 字符写成 \uXXXX：接收方按 ANSI 代码页读 lpData，任何代码页下都不走样
            StringBuilder json = new StringBuilder();
            foreach (char c in new JavaScriptSerializer().Serialize(user))
            {
                json.Append(c < 128 ? c.ToString() : "\\u" + ((int)c).ToString("x4"));
            }
            string text = "ZenroroCRMMessage_" + json;

            COPYDATASTRUCT cds = new COPYDATASTRUCT();
            cds.dwData = (IntPtr)1;
            cds.lpData = text;
            cds.cbData = Encoding.Default.GetBytes(text).Length + 1;
            // SendMessage 等对方窗口处理完才返回
            SendMessage(hwnd, WM_COPYDATA, IntPtr.Zero, ref cds);
            Console.WriteLine("已登录，发给窗口 " + hwnd + "：" + text);
            return 0;
        }
    }
}
