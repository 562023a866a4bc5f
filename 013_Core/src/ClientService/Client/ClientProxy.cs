/*
 * The server's calls that need no login state of their own, as ClientManager.Proxy offers them.
 */
using Core.ClientService.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.ClientService.Client
{
    public partial class ClientProxy
    {
        /// <summary>The tree of subject domains.</summary>
        public Task<List<Domain>> GetDomainsAsync()
        {
            return ClientManager.Connection.CallAsync<List<Domain>>(nameof(GetDomainsAsync));
        }
    }
}
