namespace Core.Model
{
    /// <summary>The edition (its subject area or kind) that the program runs as; CacheService keeps its name.</summary>
    public enum DomainType
    {
        None,
        LE,
        Fi,
        In,
        Pa,
        Bi,
        Bo,
        CB,
        CF,
        FT,
        Pro,
        ProMulitlingual,
        PrivateCloud,
        Europarl,
        User,
    }
}
