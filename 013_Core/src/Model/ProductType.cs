namespace Core.Model
{
    /// <summary>The outside products whose editor a translated file can be opened in.</summary>
    public enum ProductType
    {
        Memsource,
    }
}
