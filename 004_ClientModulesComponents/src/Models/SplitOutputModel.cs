/*
 * One option for the output form of a translated PDF or image, keyed by SplitOutputType, with two
 * ticks that each notify bound views when set.
 */
using Client.Base.ModelBase;
using Client.Modules.Components.Enums;

namespace Client.Modules.Components.Models
{
    /// <summary>A choice of what a translated PDF or image comes out as.</summary>
    public class SplitOutputModel : ModelBase
    {
        public SplitOutputType Key { get; set; }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }

        /// <summary>
        /// A separate tick from IsChecked; nothing here keeps the two in step.
        /// </summary>
        private bool _IsSplitChecked;
        public bool IsSplitChecked
        {
            get { return _IsSplitChecked; }
            set { SetProperty(ref _IsSplitChecked, value); }
        }
    }
}
