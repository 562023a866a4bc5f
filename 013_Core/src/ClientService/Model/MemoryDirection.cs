using Core.Model;

namespace Core.ClientService.Model
{
    /// <summary>A language pair of a memory library and the count of its items.</summary>
    public class MemoryDirection
    {
        public LanguageType SrcLanguageType { get; set; }

        public LanguageType TgtLanguageType { get; set; }

        public int Count { get; set; }
    }
}
