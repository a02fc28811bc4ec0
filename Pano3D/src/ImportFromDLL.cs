using System;
using System.Runtime.InteropServices;

namespace Pano3D
{
    /// <summary>
    /// 进程间通信(WM_COPYDATA)用到的结构
    /// </summary>
    public class ImportFromDLL
    {
        public struct COPYDATASTRUCT
        {
            // ULONG_PTR：与指针同宽，64 位进程里 lpData 才读在对的位置
            public IntPtr dwData;

            /// <summary>
            /// This is the byte length of the data at lpData, which LPStr marshals as an ANSI
            /// string.
            /// </summary>
            public int cbData;

            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
    }
}
