namespace Client.Base.ModelBase
{
    /// <summary>The idle lock of the offline edition.</summary>
    public static class LockHelper
    {
        public static LockInfo LockInfo { get; } = new LockInfo();
    }
}
