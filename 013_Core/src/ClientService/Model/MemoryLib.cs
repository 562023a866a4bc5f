namespace Core.ClientService.Model
{
    /// <summary>A translation memory library of the user.</summary>
    public class MemoryLib
    {
        public ulong Id { get; set; }

        public string Name { get; set; }
    }
}
