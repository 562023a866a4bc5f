namespace Client.Modules.Components.Models
{
    /// <summary>The levels of the memory tree: a memory library, and a language pair within it.</summary>
    public enum MemoryMenuLevel
    {
        Top,
        Second,
    }
}
