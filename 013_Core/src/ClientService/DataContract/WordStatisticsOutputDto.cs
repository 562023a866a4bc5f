using Core.Model;

namespace Core.ClientService.DataContract
{
    /// <summary>The counts of a file: pages, characters without spaces, Chinese and other words, and its language.</summary>
    public class WordStatisticsOutputDto
    {
        public int Pages { get; set; }
        public long CharsCountWithoutSpace { get; set; }
        public long WordsCountCN { get; set; }
        public long WordsCountEN { get; set; }
        public long WordsCountInAll { get; set; }
        public LanguageType Language { get; set; }
    }
}
