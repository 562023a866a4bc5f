/*
 * The base library's update client, set up once by Init with the update server, the folder for
 * downloads and the tag of the program: Proxy checks the tag's version, DownloadAsync fetches and
 * unpacks its package.
 */
using System;
using System.Threading.Tasks;

namespace Lib.Update.Client
{
    public static class ClientManager
    {
        static global::Update.Client.ClientManager client;
        static string tag;

        public static UpdateProxy Proxy { get; private set; }

        public static void Init(string server, int port, string tmpDir, string tag)
        {
            client = new global::Update.Client.ClientManager(server, port, tmpDir, (info, ex) => Lib.Log.Log.Info(info, ex));
            ClientManager.tag = tag;
            Proxy = new UpdateProxy(client);
        }

        /// <summary>Returns the folder that the package was unpacked into.</summary>
        public static Task<string> DownloadAsync(Action<double> percentAction) => client.DownloadAsync(tag, percentAction);
    }
}
