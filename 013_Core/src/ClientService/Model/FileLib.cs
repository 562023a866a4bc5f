using Core.Model;
using System;
using System.Collections.Generic;

namespace Core.ClientService.Model
{
    /// <summary>A translated file kept in the user's file library, with its segments on the server.</summary>
    public class FileLib
    {
        public ulong Id { get; set; }

        public string Name { get; set; }

        public FileType FileType { get; set; }

        public LanguageType SrcLanguageType { get; set; }

        public LanguageType TgtLanguageType { get; set; }

        public SecretLevel SecretLevel { get; set; }

        public DateTimeOffset CreateTime { get; set; }

        /// <summary>The words of its source.</summary>
        public int WordCount { get; set; }

        /// <summary>The memory libraries its segments were saved into.</summary>
        public List<MemoryLib> MemoryLibs { get; set; }
    }
}
