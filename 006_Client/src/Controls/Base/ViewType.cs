namespace Client.Controls.Base
{
    /// <summary>The views shown in a request window.</summary>
    public enum ViewType
    {
        About,
        Contact,
        FirstStored,
        LangSetting,
        LoginPasswordTip,
        MailHelper,
        PdfCombined,
        PdfDecrpt,
        PdfEncrpt,
        PdfSplit,
        ResetPasswordGP,
        WordCombined,
        WordSplit,
        newpass,
        setlang,
    }
}
