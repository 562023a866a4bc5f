namespace Client.MapModels
{
    /// <summary>
    /// A file event of the user on this machine (a translation or an export), kept in
    /// Table_OpenTranslatedFiles under its Index. Info is the JSON {Source, Target}; Tag is its
    /// status (Translating, Exporting, Successed, Canceled, Failed); Time is yyyy-MM-dd HH:mm:ss.
    /// </summary>
    public class LocalEventModel
    {
        public long Index { get; set; }
        public string EventType { get; set; }
        public string Info { get; set; }
        public string Time { get; set; }
        public string Tag { get; set; }
        public string UserName { get; set; }
        public string ErrorInfo { get; set; }
    }
}
