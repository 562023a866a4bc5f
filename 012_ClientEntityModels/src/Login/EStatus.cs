namespace Client.EntityModels.Login
{
    /// <summary>The states of a local file event (LocalEventModel.Tag).</summary>
    public enum EStatus
    {
        Translating,
        Exporting,
        Successed,
        Canceled,
        Failed,
    }
}
