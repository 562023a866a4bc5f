namespace Client.EntityModels.Menu
{
    /// <summary>The tags of the tray menu's items.</summary>
    public enum TrayMenu
    {
        exit,
        logout,
        showlogin,
        showfloat,
        set,
        translateset,
        langsetting,
        basicset,
        uiset,
        changepw,
    }
}
