namespace Client.Common.Base
{
    /// <summary>The pictures of a flag: small, selected and normal.</summary>
    public enum ImagePathType
    {
        Small,
        Selected,
        Normal,
    }
}
