namespace Client.Basic
{
    /// <summary>What the start decided about the edition, for code that has no CacheService.</summary>
    public static class ClientBase
    {
        public static bool IsForeignVersion { get; set; }
    }
}
