namespace Core.Model
{
    /// <summary>
    /// The kinds of document. Spellings of one kind share its value where only the lower-cased
    /// name is compared; the others stay distinct because their names are matched against file
    /// extensions (ppt, txt, odt).
    /// </summary>
    public enum FileType
    {
        Word,
        PDF,
        Pdf = PDF,
        Excel,
        PPT,
        POWERPOINT,
        Text,
        TXT,
        ODT,
        Open_Office,
        Image,
        图片 = Image,
        Html,
        HTML = Html,
    }
}
