/*
 * The version check of the base library's update client (ClientManager.Proxy), made through the
 * update server's client.
 */
using Lib.Update.DataContract;
using System;
using System.Threading.Tasks;

namespace Lib.Update.Client
{
    public class UpdateProxy
    {
        readonly global::Update.Client.ClientManager client;

        public UpdateProxy(global::Update.Client.ClientManager client)
        {
            this.client = client;
        }

        /// <summary>Any update type other than None needs an update.</summary>
        public async Task<CheckVersionResult> CheckVersionAsync(Version version, string tag)
        {
            var result = await client.CheckVersionAsync(version, tag);
            return new CheckVersionResult
            {
                NeedUpdate = result.UpdateType != global::Update.DataContract.UpdateType.None,
                NewVersion = new Version(result.NewVersion),
            };
        }
    }
}
