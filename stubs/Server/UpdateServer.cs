/*
 * Stand-in for the update server, on its own port: GET /CheckVersion?tag=&version= answers
 * {"NewVersion", "UpdateType"} from Updates/<tag>/version.json of the data folder ({"Version",
 * "UpdateType"}: None, Normal or HighRisk); the type is None unless the stored version is newer
 * than the asked one. GET /Download?tag= sends Updates/<tag>/package.zip.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Server
{
    public class UpdateServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        public UpdateServer(int port, string dataDir)
        {
            Folder = Path.Combine(dataDir, "Updates");
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        /// <summary>Holds a folder for each tag.</summary>
        public string Folder { get; }

        public void Start()
        {
            listener.Start();
            Task.Run(Listen);
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }

        async Task Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    return;
                }
                _ = Task.Run(() => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var folder = Path.Combine(Folder, context.Request.QueryString["tag"] ?? "");
                switch (context.Request.Url.AbsolutePath.Trim('/'))
                {
                    case "CheckVersion":
                        var asked = new Version(context.Request.QueryString["version"]);
                        Reply(response, 200, JsonConvert.SerializeObject(Check(folder, asked)));
                        return;
                    case "Download":
                        var package = Path.Combine(folder, "package.zip");
                        if (!File.Exists(package))
                        {
                            Reply(response, 404, "no package: " + package);
                            return;
                        }
                        using (var file = File.OpenRead(package))
                        {
                            response.ContentType = "application/zip";
                            response.ContentLength64 = file.Length;
                            file.CopyTo(response.OutputStream);
                        }
                        response.Close();
                        return;
                    default:
                        Reply(response, 404, "unknown: " + context.Request.Url.AbsolutePath);
                        return;
                }
            }
            catch (Exception ex)
            {
                Reply(response, 500, ex.Message);
            }
        }

        static object Check(string folder, Version asked)
        {
            var path = Path.Combine(folder, "version.json");
            if (!File.Exists(path))
                return new { NewVersion = asked.ToString(), UpdateType = "None" };
            var stored = JObject.Parse(File.ReadAllText(path));
            var version = new Version((string)stored["Version"]);
            return new { NewVersion = version.ToString(), UpdateType = version > asked ? (string)stored["UpdateType"] ?? "Normal" : "None" };
        }

        static void Reply(HttpListenerResponse response, int status, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = status == 200 ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
