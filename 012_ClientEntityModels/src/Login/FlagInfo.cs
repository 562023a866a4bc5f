namespace Client.EntityModels.Login
{
    /// <summary>A language with its flag pictures and its role as source or target.</summary>
    public class FlagInfo
    {
        public bool IsSelected { get; set; }
        public string ImageUrl { get; set; }
        public int Index { get; set; }
        public string LangCode { get; set; }
        public bool IsTargetLang { get; set; }
        public bool IsSourceLang { get; set; }
        public string Name { get; set; }
        public string ImageUrlSmall { get; set; }
        public string ImageUrlChecked { get; set; }
    }
}
