namespace Client.Service.StaticService
{
    /// <summary>What a file dropped with Shift held is turned into.</summary>
    public enum ShiftType
    {
        None,
        Pdf,
        ShiftPDF = Pdf,
        Image,
        ShiftImage = Image,
        Word,
        OcrOutput = Word,
    }
}
