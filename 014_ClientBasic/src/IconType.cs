namespace Client.Basic
{
    /// <summary>Whether the program shows its own icons or the customer's logo.</summary>
    public enum IconType
    {
        Normal,
        custum,
    }
}
