namespace Client.Controls.Base
{
    /// <summary>
    /// Where a translation on the ball came from: a file dropped or chosen (FromTransCommand), the
    /// files translation window (FromFileTransCommand), or prepared outside the ball with its options
    /// (OutSide).
    /// </summary>
    public enum FromTranslateType
    {
        FromTransCommand,
        FromFileTransCommand,
        OutSide,
    }
}
