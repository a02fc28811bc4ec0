using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Pano3D.Tests
{
    /// <summary>
    /// The CRM helper's WM_COPYDATA reply as Windows hands it to MainWindow.WndProc (ULONG_PTR dwData, DWORD cbData,
    /// PVOID lpData), read back through ImportFromDLL.COPYDATASTRUCT in this process's bitness.
    /// </summary>
    public class CopyDataTests
    {
        [Fact]
        public void CopyDataStruct_ReadsTheHelpersReplyAtTheNativeOffsets()
        {
            const string reply = "ZenroroCRMMessage_{\"UserID\":\"1001\",\"UserName\":\"\\u6f14\\u793a\"}";
            Assert.Equal(IntPtr.Size * 2, Marshal.OffsetOf(typeof(ImportFromDLL.COPYDATASTRUCT), "lpData").ToInt32());

            IntPtr text = Marshal.StringToHGlobalAnsi(reply);
            IntPtr lParam = Marshal.AllocHGlobal(IntPtr.Size * 3);
            try
            {
                Marshal.WriteIntPtr(lParam, 0, (IntPtr)1);
                Marshal.WriteInt32(lParam, IntPtr.Size, reply.Length + 1);
                Marshal.WriteIntPtr(lParam, IntPtr.Size * 2, text);

                var cds = (ImportFromDLL.COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(ImportFromDLL.COPYDATASTRUCT));

                Assert.Equal(reply.Length + 1, cds.cbData);
                Assert.Equal(reply, cds.lpData);
            }
            finally
            {
                Marshal.FreeHGlobal(lParam);
                Marshal.FreeHGlobal(text);
            }
        }
    }
}
