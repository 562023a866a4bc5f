using System.Collections.Generic;

namespace Core.ClientService.Model
{
    /// <summary>A translation memory library of the user.</summary>
    public class MemoryLib
    {
        public ulong Id { get; set; }

        public string Name { get; set; }

        /// <summary>The language pairs of its items, with the count of each.</summary>
        public List<MemoryDirection> Directions { get; set; }
    }
}
