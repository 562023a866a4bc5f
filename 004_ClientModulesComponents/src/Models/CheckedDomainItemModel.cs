namespace Client.Modules.Components.Models
{
    /// <summary>A tick given to an entry of a tick list: the entry and whether it is now ticked.</summary>
    public class CheckedDomainItemModel
    {
        public LevelModel Model { get; set; }

        public bool IsChecked { get; set; }
    }
}
