using Client.Base.ModelBase;
using System.Collections.ObjectModel;

namespace Client.Modules.Components.Models
{
    /// <summary>
    /// An entry of a two-level tick list (a file type group and its extensions): its text, its key,
    /// the text shown for it when it stands for the choice made, and its ticks (a group is ticked
    /// in part when only some of its items are).
    /// </summary>
    public class LevelModel : ModelBase
    {
        public string Name { get; set; }

        public string Tag { get; set; }

        private string _DisplayName;
        public string DisplayName
        {
            get { return _DisplayName; }
            set { SetProperty(ref _DisplayName, value); }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }

        private bool _IsCheckedPartical;
        public bool IsCheckedPartical
        {
            get { return _IsCheckedPartical; }
            set { SetProperty(ref _IsCheckedPartical, value); }
        }

        /// <summary>The group this item is in; null for a group.</summary>
        public LevelModel Parent { get; set; }

        /// <summary>The items of a group; null for an item.</summary>
        public ObservableCollection<LevelModel> Items { get; set; }
    }
}
