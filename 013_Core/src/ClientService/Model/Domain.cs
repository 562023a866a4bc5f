/*
 * Holds one node of the subject-domain tree that GetDomainsAsync returns, with its sub-domains
 * nested in Domains.
 */
using System.Collections.Generic;

namespace Core.ClientService.Model
{
    /// <summary>A subject domain and its sub-domains.</summary>
    public class Domain
    {
        public ulong Id { get; set; }
        public int Depth { get; set; }
        public string Content { get; set; }
        public List<Domain> Domains { get; set; }
    }
}
