namespace Client.Modules.Components.Enums
{
    /// <summary>
    /// What a translated PDF or image comes out as: one of the target file types (the names of
    /// Core.Model.TgtFileTypeForPdfOrImage, read by name), Auto (the server's choice), or All (a
    /// split file's parts are kept, not merged).
    /// </summary>
    public enum SplitOutputType
    {
        PDF,
        WORD,
        EXCEL,
        PPT,
        Auto,
        All,
    }
}
