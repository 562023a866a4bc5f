namespace Client.EntityModels.Login
{
    /// <summary>The kinds of local file event (LocalEventModel.EventType).</summary>
    public enum EEventType
    {
        Translate,
        Export,
    }
}
