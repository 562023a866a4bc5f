/*
 * Stand-in for the business server: the subject domains, kept in domains.json.
 */
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class StubServer
    {
        [Call]
        JArray GetDomainsAsync(Request request) => Load("domains.json", new JArray());
    }
}
