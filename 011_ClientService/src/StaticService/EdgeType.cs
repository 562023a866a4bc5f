namespace Client.Service.StaticService
{
    /// <summary>The screen edge that the floating ball snapped to.</summary>
    public enum EdgeType
    {
        None,
        Top,
        UP = Top,
        Bottom,
        DOWN = Bottom,
        Left,
        LEFT = Left,
        Right,
        RIGHT = Right,
        RIGHTDOWN,
    }
}
