/*
 * Reports whether the caller is the first to claim a named mutex. IsFirst tries to open the mutex
 * named appId and creates it only when none exists. Only that case returns true, so later callers
 * get false for as long as the creating process holds its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace MilaviaTest
{
    /// <summary>
    /// 确保软件只有一个可执行运行
    /// </summary>
    public abstract class OneInstance
    {
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr OpenMutex(uint dwDesiredAccess, int bInheritHandle, string lpName);
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, int bInitialOwner, string lpName);

        public static bool IsFirst(string appId)
        {
            bool bflag = false;
            if (OpenMutex(2031617U, 0, appId) == IntPtr.Zero)
            {
                CreateMutex(IntPtr.Zero, 0, appId);
                bflag = true;
            }
            return bflag;
        }
    }
}
