/*
 * Bindable file-type filter entry: its label, picture, checked state and the FileType name it
 * stands for (null for all types). Setters notify only on change.
 */
using Client.Base.ModelBase;
using System.Windows.Input;

namespace Client.MapModels
{
    public class FileTypeVModel : ModelBase
    {
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { SetProperty(ref this._Name, value); }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref this._IsChecked, value); }
        }

        private string _FileType;
        public string FileType
        {
            get { return _FileType; }
            set { SetProperty(ref this._FileType, value); }
        }

        private string _ImgPath;
        public string ImgPath
        {
            get { return _ImgPath; }
            set { SetProperty(ref this._ImgPath, value); }
        }

        /// <summary>What choosing the entry does.</summary>
        public ICommand Action { get; set; }

        /// <summary>"Left" on the first entry and "Right" on the last.</summary>
        private string _Tag;
        public string Tag
        {
            get { return _Tag; }
            set { SetProperty(ref this._Tag, value); }
        }
    }
}
