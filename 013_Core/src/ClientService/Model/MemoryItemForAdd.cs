namespace Core.ClientService.Model
{
    /// <summary>A sentence pair to put in a memory library.</summary>
    public class MemoryItemForAdd
    {
        public string SrcContent { get; set; }

        public string TgtContent { get; set; }
    }
}
