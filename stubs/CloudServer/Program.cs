// CloudServer.exe [port] [dataFolder]: runs the local server stand-in until killed or Enter on a console.
using System;
using System.Threading;

namespace CloudServer
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8733;
            string folder = args.Length > 1 ? args[1] : "CloudData";
            using (var server = Server.Start(port, folder))
            {
                Console.WriteLine("CloudServer " + server.BaseUrl + " data: " + server.Store.DataFolder);
                if (Console.IsInputRedirected) Thread.Sleep(Timeout.Infinite);
                Console.ReadLine();
            }
        }
    }
}
