/*
 * Stand-in for the business server: the users' translation memory libraries, kept in
 * memorylibs.json; a new library is named after its domain (domains.json).
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Server
{
    public partial class StubServer
    {
        [Call]
        JArray GetMemoryLibsAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            return new JArray(Load("memorylibs.json", new JArray()).Where(l => string.Equals((string)l["UserName"], userName, StringComparison.OrdinalIgnoreCase))
                .Select(l => new JObject { ["Id"] = l["Id"], ["Name"] = l["Name"] }));
        }

        [Call]
        JObject AddMemoryLibAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var domainId = request.Arg<ulong>("domainId");
            var domain = Load("domains.json", new JArray()).SelectTokens("$..[?(@.Id)]").FirstOrDefault(d => (ulong)d["Id"] == domainId);
            if (domain == null)
                throw new ServerFault("DomainDoNotExistException", "No such domain.");
            lock (sessions)
            {
                var libs = Load("memorylibs.json", new JArray());
                var lib = new JObject
                {
                    ["Id"] = libs.Select(l => (ulong)l["Id"]).DefaultIfEmpty(0UL).Max() + 1,
                    ["Name"] = domain["Content"],
                    ["UserName"] = userName,
                    ["DomainId"] = domainId,
                };
                libs.Add(lib);
                Save("memorylibs.json", libs);
                return new JObject { ["Id"] = lib["Id"], ["Name"] = lib["Name"] };
            }
        }
    }
}
