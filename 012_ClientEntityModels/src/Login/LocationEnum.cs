namespace Client.EntityModels.Login
{
    /// <summary>Where the login window starts on the screen.</summary>
    public enum LocationEnum
    {
        Center,
        TopLeft,
        TopRight,
        DownLeft,
        DownRight,
        Bottom,
        Korea,
    }
}
