using Server;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Client.Tests
{
    /// <summary>The stand-in server, started in this process on a free port with an empty data folder.</summary>
    public sealed class ServerFixture : IDisposable
    {
        public ServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            DataDir = Path.Combine(Path.GetTempPath(), "ClientTests" + Guid.NewGuid().ToString("N"));
            Server = new StubServer(Port, DataDir);
            Server.Start();
        }

        public int Port { get; }
        public string DataDir { get; }
        public StubServer Server { get; }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(DataDir, true);
        }
    }
}
