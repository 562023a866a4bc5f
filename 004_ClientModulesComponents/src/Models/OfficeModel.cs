/*
 * Extends the conversion entry with a display name, progress percent, size text and page count,
 * each stored and announced by name like the base setters.
 */
namespace Client.Modules.Components.Models
{
    public class OfficeModel : ConvertModel
    {
        private string _displayName;
        private int _percent;
        private string _name;
        private string _size;
        private int _pages;

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                RaisePropertyChanged("DisplayName");
            }
        }

        /// <summary>
        /// No range is enforced; any int, such as 150 or -1, is stored and reported as given.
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

        /// <summary>
        /// Hides the inherited FileName with its own field: code holding a ConvertModel reference
        /// reads and writes the base value, code holding an OfficeModel reference reads and writes
        /// this one, and both raise FileName.
        /// </summary>
        public new string FileName
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged("FileName");
            }
        }

        public new string Size
        {
            get { return _size; }
            set
            {
                _size = value;
                RaisePropertyChanged("Size");
            }
        }

        public new int Pages
        {
            get { return _pages; }
            set
            {
                _pages = value;
                RaisePropertyChanged("Pages");
            }
        }
    }
}
