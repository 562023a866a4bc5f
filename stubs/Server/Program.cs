/*
 * Stand-in for the business server: `mono Server.exe [port] [data folder] [update port]` listens on
 * this machine until Enter is pressed or the process ends; the update server listens on the update port.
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
            var updatePort = args.Length > 2 ? int.Parse(args[2]) : 8701;
            using (var server = new StubServer(port, data))
            using (var updates = new UpdateServer(updatePort, data))
            {
                server.Start();
                updates.Start();
                Console.WriteLine($"Listening on http://localhost:{port}/ with data in {data}");
                Console.WriteLine($"Updates on http://localhost:{updatePort}/ from {updates.Folder}");
                if (Console.In.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
