using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace quarovia
{
    /// <summary>
    /// 本机网卡地址、释放内存
    /// </summary>
    public class MacAddressHelper
    {
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// 第一块已连接的非回环网卡的物理地址，格式同 ipconfig：00-1A-2B-3C-4D-5E；没有时返回空
        /// </summary>
        public static string GetMacByIpConfig()
        {
            // The first adapter in enumeration order that is up, is not loopback and has a 6-byte
            // address wins.
            var nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up
                && n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length == 6);
            if (nic == null)
            {
                return "";
            }
            return string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// 回收托管内存并把进程工作集交还系统
        /// </summary>
        public static void FlushMemory(IntPtr process)
        {
            GC.Collect();
            // Finalizers run before the working set is trimmed.
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both sizes asks Windows to trim the working set as far as it can.
                SetProcessWorkingSetSize(process, -1, -1);
            }
        }
    }
}
