namespace Core.ClientService.Model
{
    /// <summary>A new translation of a segment of a file library.</summary>
    public class UpdateFileItem
    {
        public ulong Id { get; set; }

        public string TgtContent { get; set; }
    }
}
