namespace Client.Controls.Base
{
    /// <summary>The buttons a confirm dialog offers.</summary>
    public enum ConfirmType
    {
        Normal,
        Logout,
        Remaind,
        Lock,
        SaveOK,
        OkCancel,
        YesNO,
        model,
    }
}
