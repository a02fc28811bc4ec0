using System;
using System.Windows.Forms;

namespace Plan2D
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Plan2DForm());
        }
    }
}
