/*
 * Extends the conversion entry with child entries that form a tree, a first-page thumbnail,
 * progress, size text, page count, open and edit passwords, a language code, a file type, a check
 * flag and an extra command. Each setter stores the value and raises a notification named after
 * the property, with no checks and no derived values.
 */
namespace Client.Modules.Components.Models
{
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;

    public class PdfModel : ConvertModel
    {
        /// <summary>
        /// Null until assigned; replacing the collection raises ChildFiles, while adding or
        /// removing children raises only the collection's own change events.
        /// </summary>
        private ObservableCollection<PdfModel> _ChildFiles;
        /// <summary>
        /// A BitmapImage created on a worker thread must be frozen before a view on the UI thread
        /// can use it.
        /// </summary>
        private BitmapImage _pdfFirstPageThumbnail;
        private int _percent;

        private string _Size;
        private int _Pages;
        /// <summary>
        /// Both passwords default to null, and setting one leaves the other untouched.
        /// </summary>
        private string _openPwd;
        private string _editPwd;
        private string _languageCode;
        private string _fileType;
        /// <summary>
        /// Separate from the inherited IsSelected; setting one never changes the other.
        /// </summary>
        private bool _isChecked;
        /// <summary>
        /// Independent of the inherited CancelCommand and null until a caller assigns it.
        /// </summary>
        private ICommand _Action;

        public ObservableCollection<PdfModel> ChildFiles
        {
            get { return _ChildFiles; }

            set
            {
                _ChildFiles = value;
                RaisePropertyChanged("ChildFiles");
            }
        }

        public BitmapImage PdfFirstPageThumbnail
        { 
            get { return _pdfFirstPageThumbnail; }
            set
            {
                _pdfFirstPageThumbnail = value;
                RaisePropertyChanged("PdfFirstPageThumbnail");
            }
        }

        /// <summary>
        /// No range is checked, so a value of 120 is stored and reported as 120.
        /// </summary>
        public new int Percent
        {
            get { return _percent; }
            set
            {
                _percent = value;
                RaisePropertyChanged("Percent");
            }
        }

        public new string Size
        {
            get { return this._Size; }
            set
            {
                this._Size = value;
                this.RaisePropertyChanged("Size");
            }
        }

        public new int Pages
        {
            get { return this._Pages; }
            set
            {
                _Pages = value;
                RaisePropertyChanged("Pages");
            }
        }
        public string OpenPwd
        {
            get { return _openPwd; }
            set
            {
                _openPwd = value;
                RaisePropertyChanged("OpenPwd");
            }
        }
        public string EditPwd
        {
            get { return _editPwd; }
            set
            {
                _editPwd = value;
                RaisePropertyChanged("EditPwd");
            }
        }
        public string LanguageCode
        {
            get { return _languageCode; }
            set
            {
                _languageCode = value;
                RaisePropertyChanged("LanguageCode");
            }
        }
        public string FileType
        {
            get { return _fileType; }
            set
            {
                _fileType = value;
                RaisePropertyChanged("FileType");
            }
        }
        public bool IsChecked
        {
            get { return this._isChecked; }
            set
            {
                this._isChecked = value;
                this.RaisePropertyChanged("IsChecked");
            }
        }

        public ICommand Action
        {
            get { return _Action; }
            set
            {
                _Action = value;
                RaisePropertyChanged("Action");
            }
        }
    }
}
