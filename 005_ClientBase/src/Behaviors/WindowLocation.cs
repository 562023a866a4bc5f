namespace Client.Base.Behaviors
{
    public enum WindowLocation
    {
        /// <summary>
        /// Top left
        /// </summary>
        TopLeft = 0,
        /// <summary>
        /// Top right
        /// </summary>
        TopRight = 1,
        /// <summary>
        /// Bottom left
        /// </summary>
        BottomLeft = 2,
        /// <summary>
        /// Bottom right
        /// </summary>
        BottomRight = 3,
        /// <summary>
        /// Center
        /// </summary>
        Center = 4,
    }
}
