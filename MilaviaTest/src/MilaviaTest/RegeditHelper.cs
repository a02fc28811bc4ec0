using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace MilaviaTest
{
    public class RegeditHelper
    {
        /// <summary>
        /// Native check exposed from quarovia.dll, which must be found at call time.
        /// </summary>
        [DllImport("quarovia.dll")]
        public static extern bool CheckCx3dKey(int ntype);
    }
}
