// Stand-in for update.exe, the online updater quarovia starts ("/nocheck") when it finds no serial code and then ends
// itself: there is no update server here, so it finds no update and ends.
using System;

namespace update
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine("未发现新版本");
            return 0;
        }
    }
}
