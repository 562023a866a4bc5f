namespace Client.Modules.LoginV2.Views
{
    /// <summary>The side of the floating ball where the batch list shows.</summary>
    public enum BatchLocation
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
