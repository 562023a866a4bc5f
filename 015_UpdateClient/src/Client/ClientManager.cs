/*
 * The program's client of the update server (HTTP on server:port): CheckVersionAsync asks for the
 * newest version of a tag, DownloadAsync fetches a tag's package (a zip) and unpacks it into the
 * folder given at construction, under the tag's name.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading.Tasks;
using Update.DataContract;

namespace Update.Client
{
    public class ClientManager
    {
        readonly HttpClient http = new HttpClient();
        readonly string server;
        readonly int port;
        readonly string dir;
        readonly Action<string, Exception> deleteLog;

        /// <param name="deleteLog">Told of each folder that a download replaces, and of a failure to delete it.</param>
        public ClientManager(string server, int port, string dir, Action<string, Exception> deleteLog)
        {
            this.server = server;
            this.port = port;
            this.dir = dir;
            this.deleteLog = deleteLog;
        }

        Uri Url(string call, string tag, string query = "") => new Uri($"http://{server}:{port}/{call}?tag={Uri.EscapeDataString(tag)}{query}");

        public async Task<CheckVersionResult> CheckVersionAsync(Version version, string tag)
        {
            var answer = await http.GetStringAsync(Url("CheckVersion", tag, "&version=" + version));
            return JsonConvert.DeserializeObject<CheckVersionResult>(answer);
        }

        /// <summary>
        /// Downloads the package of pkgTag, telling the percent done, and unpacks it into
        /// dir\pkgTag in place of what was there; returns that folder.
        /// </summary>
        public async Task<string> DownloadAsync(string pkgTag, Action<double> percentAction)
        {
            var target = Path.Combine(dir, pkgTag);
            var package = target + ".zip";
            Directory.CreateDirectory(dir);
            using (var response = await http.GetAsync(Url("Download", pkgTag), HttpCompletionOption.ResponseHeadersRead))
            {
                response.EnsureSuccessStatusCode();
                var length = response.Content.Headers.ContentLength ?? 0;
                using (var source = await response.Content.ReadAsStreamAsync())
                using (var file = File.Create(package))
                {
                    var buffer = new byte[81920];
                    long done = 0;
                    int read;
                    while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await file.WriteAsync(buffer, 0, read);
                        done += read;
                        if (length > 0)
                            percentAction?.Invoke(done * 100.0 / length);
                    }
                }
            }
            await Lib.Base.FileHelper.DeleteDirectoryAsync(target, true, deleteLog, true);
            ZipFile.ExtractToDirectory(package, target);
            File.Delete(package);
            return target;
        }
    }
}
