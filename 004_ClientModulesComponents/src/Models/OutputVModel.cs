/*
 * One selectable output-folder option: OutputDirType names the choice, and IsChecked notifies
 * bound views through SetProperty when it changes.
 */
using Client.Base.ModelBase;
using Client.Modules.Components.Enums;

namespace Client.Modules.Components.Models
{
    /// <summary>A choice of where translated files go.</summary>
    public class OutputVModel : ModelBase
    {
        public OutputDirType OutputDirType { get; set; }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }
    }
}
