namespace Client.Common.Base
{
    /// <summary>The screen edge the Windows task bar is on.</summary>
    public enum TaskBarLocation
    {
        Bottom,
        Top,
        Left,
        Right,
    }
}
