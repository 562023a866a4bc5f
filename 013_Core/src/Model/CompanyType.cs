namespace Core.Model
{
    /// <summary>The kind of company the signed-in user belongs to.</summary>
    public enum CompanyType
    {
        Normal,
        TorriFen,
    }
}
