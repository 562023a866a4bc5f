using Core.ClientService.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Client.Tests
{
    public class ConnectionTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture server;

        public ConnectionTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public async Task ConnectsToTheFirstAddressThatAnswers()
        {
            // nothing listens on 127.0.0.2, so the next address is taken
            ClientManager.Init("127.0.0.2", new List<string> { "127.0.0.1" }, server.Port, System.IO.Path.GetTempPath());
            // The returned address is the one later calls go through.
            Assert.Equal("127.0.0.1", await ClientManager.ConnectAsync());

            // Once connected, the proxy works: the domain tree has a top entry "General" and at
            // least one nested domain of depth 1.
            var domains = await ClientManager.Proxy.GetDomainsAsync();
            Assert.Contains(domains, d => d.Content == "General");
            Assert.Contains(domains.SelectMany(d => d.Domains), d => d.Depth == 1);
        }

        [Fact]
        public async Task FailsWhenNoAddressAnswers()
        {
            ClientManager.Init("127.0.0.2", new List<string> { "127.0.0.3" }, server.Port, System.IO.Path.GetTempPath());
            // With neither address answering, connecting fails with InvalidOperationException
            // rather than returning null.
            await Assert.ThrowsAsync<InvalidOperationException>(() => ClientManager.ConnectAsync());
        }
    }
}
