/*
 * Sums up a batch of analyzed files with a size string, a page total and the per-file results, and
 * Size and Pages are stored separately rather than derived from Files.
 */
using System.Collections.ObjectModel;

namespace Client.Modules.Components.Models
{
    public class FileAnalysisHeaderModel : ConvertModel
    {
        private string _Size;
        public string Size
        {
            get { return _Size; }
            set { _Size = value; RaisePropertyChanged("Size"); }
        }

        private int _Pages;
        public int Pages
        {
            get { return _Pages; }
            set { _Pages = value; RaisePropertyChanged("Pages"); }
        }

        private ObservableCollection<FileAnalysisModel> _Files;

        public ObservableCollection<FileAnalysisModel> Files
        {
            get { return _Files; }
            // Assigning a new collection raises one notification, while added or removed items are
            // reported by the ObservableCollection itself.
            set { _Files = value; RaisePropertyChanged("Files"); }
        }
        
    }
}
