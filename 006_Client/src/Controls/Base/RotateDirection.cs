namespace Client.Controls.Base
{
    /// <summary>Where the floating ball turns to: the screen edge or corner it goes to.</summary>
    public enum RotateDirection
    {
        Left,
        Right,
        Top,
        Bottom,
        Center,
        BottomLeft,
        BottomRight,
    }
}
