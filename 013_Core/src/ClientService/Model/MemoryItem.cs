/*
 * Plain data: one sentence pair of a memory library, with its id, its languages and the time it
 * was created.
 */
using Core.Model;
using System;

namespace Core.ClientService.Model
{
    /// <summary>A sentence pair of a memory library.</summary>
    public class MemoryItem
    {
        public ulong Id { get; set; }

        public string SrcContent { get; set; }

        public string TgtContent { get; set; }

        public LanguageType SrcLanguageType { get; set; }

        public LanguageType TgtLanguageType { get; set; }

        /// <summary>
        /// A DateTimeOffset keeps the offset from UTC along with the time.
        /// </summary>
        public DateTimeOffset CreateTime { get; set; }
    }
}
