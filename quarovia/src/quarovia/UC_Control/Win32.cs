/*
 * user32 interop for reading the cursor position, converting client coordinates to screen
 * coordinates and moving a window, with a sequential POINT that matches the native layout.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace quarovia.UC_Control
{
    internal static class Win32
    {

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X, Y;
            public POINT(int x, int y)
            { this.X = x; this.Y = y; }
            public POINT(Point pt)
            {
                // Convert.ToInt32 rounds to nearest with halves going to even, so 2.5 becomes 2
                // and 3.5 becomes 4.
                this.X = System.Convert.ToInt32(pt.X);
                this.Y = System.Convert.ToInt32(pt.Y);
            }
        }



        [DllImport("user32.dll")]
        internal static extern bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint);

        [DllImport("user32.dll")]
        internal static extern bool GetCursorPos(ref POINT lpPoint);

        [DllImport("user32.dll")]
        internal static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
    }
}
