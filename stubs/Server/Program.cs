/*
 * Stand-in for the business server: `mono Server.exe [port] [data folder]` listens on this machine
 * until Enter is pressed or the process ends.
 */
using System;
using System.IO;
using System.Threading;

namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8700;
            var data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            using (var server = new StubServer(port, data))
            {
                server.Start();
                Console.WriteLine($"Listening on http://localhost:{port}/ with data in {data}");
                if (Console.In.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
