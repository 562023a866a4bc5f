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

namespace Server
{
    public class UpdateServer : HttpServer
    {
        public UpdateServer(int port, string dataDir) : base(port)
        {
            Folder = Path.Combine(dataDir, "Updates");
        }

        /// <summary>Holds a folder for each tag.</summary>
        public string Folder { get; }

        protected override void Answer(HttpListenerContext context)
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
                            Reply(response, 404, "no package: " + package, "text/plain; charset=utf-8");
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
                        Reply(response, 404, "unknown: " + context.Request.Url.AbsolutePath, "text/plain; charset=utf-8");
                        return;
                }
            }
            catch (Exception ex)
            {
                Reply(response, 500, ex.Message, "text/plain; charset=utf-8");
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
    }
}
