/*
 * Starts a StubServer inside the test process on a loopback port that was free a moment before,
 * with its own temporary data folder, and removes both on Dispose. xUnit hands one ServerFixture
 * to every test of a class that asks for it, so those tests share the same server and data folder.
 * CallRecorder can sit in front of such a server: it forwards each HTTP request to the server's
 * port and keeps the last path segment and parsed JSON body of every call.
 */
using Newtonsoft.Json.Linq;
using Server;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Client.Tests
{
    /// <summary>The stand-in server, started in this process on a free port with an empty data folder.</summary>
    public sealed class ServerFixture : IDisposable
    {
        public ServerFixture()
        {
            Port = FreePort();
            // The GUID's "N" format is 32 hex digits with no dashes, so each fixture gets its own
            // folder under the temp path.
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
            // The server is disposed first; then the folder and everything in it is deleted.
            Directory.Delete(DataDir, true);
        }

        public static int FreePort()
        {
            // Port 0 lets the operating system pick an unused loopback port. The listener is
            // stopped again at once, so the caller can bind the port it read.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }

    /// <summary>Stands between the client and the stand-in server on this machine: passes each call on, keeping its name and arguments.</summary>
    public sealed class CallRecorder : HttpServer
    {
        /// <summary>
        /// Port of the server that every call is forwarded to.
        /// </summary>
        readonly int server;

        public CallRecorder(int port, int server) : base(port)
        {
            Port = port;
            this.server = server;
        }

        public int Port { get; }
        public List<(string Name, JObject Args)> Calls { get; } = new List<(string, JObject)>();

        protected override void Answer(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var path = context.Request.Url.AbsolutePath;
            lock (Calls)
                Calls.Add((path.Substring(path.LastIndexOf('/') + 1), string.IsNullOrEmpty(body) ? null : JObject.Parse(body)));
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // The session header is copied only when the client sent one.
                if (context.Request.Headers["X-Session"] != null)
                    client.Headers["X-Session"] = context.Request.Headers["X-Session"];
                // UploadString posts the same path and body to the forwarded server. Its answer
                // text goes back to the client with status 200.
                Reply(context.Response, 200, client.UploadString($"http://127.0.0.1:{server}{path}", body));
            }
        }
    }
}
