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
            public int dwData;

            public int cbData;

            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
    }
}
