/*
 * Holds the state of one queued conversion as bindable properties: source name and path, target
 * type, path and folder, status, selection, list position and a cancel command. Every setter
 * stores the value and then raises a notification carrying the property name as a string, with no
 * equality check, so assigning the same value notifies again. Nothing is validated or derived
 * here, so callers keep the fields consistent. TgtDir alone is an auto-property that starts as an
 * empty string and raises no notification, so later changes to it are not announced to bound
 * views.
 */
namespace Client.Modules.Components.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.Windows.Input;

    using Client.Base.ModelBase;
    using Client.EntityModels.Enums;
    using Client.Modules.Components.Enums;

    public class ConvertModel : ModelBase
    {
        private string _name;
        /// <summary>
        /// Kept apart from the string TgtType; setting one never updates the other.
        /// </summary>
        private TransFileType _CompleteFileType;

        /// <summary>
        /// Null until a caller assigns a command, so a bound cancel button has nothing to run
        /// before then.
        /// </summary>
        private ICommand _CancelAction;

        private bool isSelected;

        private ConvertStatus _status;

        private string _filePath;

        private string _TgtType;

        private string _TgtPath;

        private int _Index;

        public string FileName
        {
            get { return this._name; }
            set
            {
                this._name = value;

                // The string must match the property name exactly, or bindings listening for
                // FileName will not see the change; the same holds for every setter here.
                this.RaisePropertyChanged("FileName");
            }
        }

        public TransFileType CompleteFileType
        {
            get { return this._CompleteFileType; }
            set
            {
                this._CompleteFileType = value;
                this.RaisePropertyChanged("CompleteFileType");
            }
        }

        public ICommand CancelCommand
        {
            get { return this._CancelAction; }
            set
            {
                this._CancelAction = value;
                this.RaisePropertyChanged("CancelCommand");
            }
        }

        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                this.isSelected = value;
                this.RaisePropertyChanged("IsSelected");
            }
        }

        public ConvertStatus Status
        {
            get
            {
                return this._status;
            }

            set
            {
                this._status = value;
                this.RaisePropertyChanged("Status");
            }
        }

        /// <summary>
        /// 原始档名
        /// </summary>
        public string FilePath
        {
            get
            {
                return this._filePath;
            }

            set
            {
                this._filePath = value;
                this.RaisePropertyChanged("FilePath");
            }
        }

        /// <summary>
        /// 最后的转换类型
        /// </summary>
        public string TgtType
        {
            get
            {
                return this._TgtType;
            }

            set
            {
                this._TgtType = value;
                this.RaisePropertyChanged("TgtType");
            }
        }

        /// <summary>
        /// 转换后的Path
        /// </summary>
        public string TgtPath
        {
            get
            {
                return this._TgtPath;
            }

            set
            {
                this._TgtPath = value;
                this.RaisePropertyChanged("TgtPath");
            }
        }

        /// <summary>
        /// 转换后文件存储的目录
        /// </summary>
        public string TgtDir { get; set; } = string.Empty;

        /// <summary>
        /// Any number is stored as given, duplicates and negatives included.
        /// </summary>
        public int Index
        {
            get
            {
                return this._Index;
            }

            set
            {
                this._Index = value;
                this.RaisePropertyChanged("Index");
            }
        }
    }
}
