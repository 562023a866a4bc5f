using Client.Base.ModelBase;
using Core.Model;

namespace Client.Controls.Base
{
    /// <summary>An output type for a PDF or image being translated, as the user picks it.</summary>
    public class FileTypeV2Model : ModelBase
    {
        public TgtFileTypeForPdfOrImage FileType { get; set; }

        public string Name { get; set; }

        public string ImagePath { get; set; }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }
    }
}
