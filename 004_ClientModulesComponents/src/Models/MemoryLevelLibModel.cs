using Client.Base.ModelBase;
using System.Collections.ObjectModel;

namespace Client.Modules.Components.Models
{
    /// <summary>
    /// An entry of the memory tree: a memory library (Top), whose Items are its language pairs
    /// (Second, with the pair's codes in ItemSource and ItemTarget), with the count of its items.
    /// </summary>
    public class MemoryLevelLibModel : ModelBase
    {
        public MemoryMenuLevel Level { get; set; }

        public ulong Id { get; set; }

        public string Name { get; set; }

        public string Header { get; set; }

        public int ItemCount { get; set; }

        public string ItemSource { get; set; }

        public string ItemTarget { get; set; }

        public ObservableCollection<MemoryLevelLibModel> Items { get; set; }

        private bool _IsExpanded;
        public bool IsExpanded
        {
            get { return _IsExpanded; }
            set { SetProperty(ref _IsExpanded, value); }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }
    }
}
