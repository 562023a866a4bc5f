namespace Client.EntityModels.Login
{
    /// <summary>Whether the windows animate.</summary>
    public enum EffectType
    {
        None,
        Aimate,
    }
}
