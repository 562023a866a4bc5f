namespace Client.EntityModels.Enums
{
    /// <summary>The effects that can be attached to the background.</summary>
    public enum AttchedType
    {
        Snow,
    }
}
