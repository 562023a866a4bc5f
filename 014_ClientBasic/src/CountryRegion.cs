namespace Client.Basic
{
    /// <summary>The region an edition is made for.</summary>
    public enum CountryRegion
    {
        China,
        Foreign,
    }
}
