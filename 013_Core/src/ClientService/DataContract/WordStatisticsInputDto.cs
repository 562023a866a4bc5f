namespace Core.ClientService.DataContract
{
    /// <summary>What the word count needs to know of a file: its extension (".docx", ".pdf"...).</summary>
    public class WordStatisticsInputDto
    {
        public string SourceExt { get; set; }
    }
}
