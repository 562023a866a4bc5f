/*
 * Abstract base for every converter view model. It holds the progress counters, the loading state,
 * the output folder and its saved settings, and the shared commands for picking inputs and opening
 * results. Picking files or folders goes through the LocalHelper dialogs; HandleFiles then expands
 * the picks into convertible files for the current ViewEnum. A non-empty list goes to the
 * subclass's HandleFileAction on a pool thread, and when none are found HandleNoFilesAction is
 * called instead. The output folder and the IsCurrentPath flag are stored per view under keys
 * built from ViewEnum.Value, so ViewEnum must be set before GetOutputPath or either setter runs.
 */
using Client.Base.ModelBase;
using Client.Base.RelayCommand;
using Client.Common;
using Client.Modules.Components.Enums;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Views.ConverterViews;
using Client.Service.WcfService;
using Core.ClientService.DataContract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Client.Modules.Components.ViewModels
{
    public abstract class CModelBase : ModelBase
    {
        private string _IndexText;
        /// <summary>
        /// 页头文字
        /// </summary>
        public string IndexText
        {
            get { return _IndexText; }
            set { _IndexText = value; RaisePropertyChanged("IndexText"); }
        }

        private string _LoadingText;
        /// <summary>
        /// 加载中文字
        /// </summary>
        public string LoadingText
        {
            get { return _LoadingText; }
            set { _LoadingText = value; RaisePropertyChanged("LoadingText"); }
        }

        /// <summary>
        /// Percent of items processed, rounded down to a whole number. Example: Index 2 of
        /// TotalCount 3 gives floor(66.67) = 66. With TotalCount 0 the double division does not
        /// throw; it gives NaN for Index 0 and infinity otherwise.
        /// </summary>
        public void UpdateConvertPercent()
        {
            TotalPercent = Math.Floor(((double)Index) / (double)TotalCount * 100);
        }

        /// <summary>
        /// Resets the processed count and the percent but leaves TotalCount unchanged.
        /// </summary>
        public void ClearConvertPercent()
        {
            TotalPercent = 0;
            Index = 0;
        }

        private bool _IsConverting;
        /// <summary>
        /// 正在转换
        /// </summary>
        public bool IsConverting
        {
            get { return _IsConverting; }


            set { _IsConverting = value; RaisePropertyChanged("IsConverting"); }
        }

        private double _TotalPercent;
        /// <summary>
        /// 总百分比
        /// </summary>
        public double TotalPercent
        {
            get { return _TotalPercent; }
            set { _TotalPercent = value; RaisePropertyChanged("TotalPercent"); }
        }

        private int _Index;
        /// <summary>
        /// 已处理数量
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { _Index = value; RaisePropertyChanged("Index"); }
        }
        private int _TotalCount;

        public int TotalCount
        {
            get { return _TotalCount; }
            set { _TotalCount = value; RaisePropertyChanged("TotalCount"); }
        }


        /// <summary>
        /// Suffix appended to ViewEnum.Value to form the storage key for a view's output folder;
        /// "IsCurrentPath" is the matching suffix for the flag.
        /// </summary>
        public const string OutputpathRoot = "Outputpath";

        /// <summary>
        /// Loads the per-view settings. IsCurrentPath is forced false for FileAnalysisView,
        /// defaults to true when nothing is stored, and is otherwise parsed from the stored text.
        /// The folder falls back to the desktop when nothing is stored or the stored folder no
        /// longer exists. Both setters write back to storage, so loading also saves the values it
        /// settled on, defaults included.
        /// </summary>
        public void GetOutputPath()
        {
            string isCurrentPath = LocalClientService.GetDicStrsTableData(string.Format("{0}{1}", ViewEnum.Value, "IsCurrentPath"), default(string));
            if (ViewEnum == Client.Modules.Components.Enums.ViewEnum.FileAnalysisView)
            {
                this.IsCurrentPath = false;
            }
            else if (string.IsNullOrEmpty(isCurrentPath))
            {
                this.IsCurrentPath = true;
            }
            else
            {
                // bool.Parse accepts "True" or "False" in any case and throws on other text; the
                // IsCurrentPath setter always stores value.ToString(), which gives those forms.
                this.IsCurrentPath = bool.Parse(isCurrentPath);
            }
            string ouputpath = LocalClientService.GetDicStrsTableData(string.Format("{0}{1}", ViewEnum.Value, OutputpathRoot), default(string));
            if (string.IsNullOrEmpty(ouputpath) || !System.IO.Directory.Exists(ouputpath))
            {
                string desktop = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                OutputPath = desktop;
            }
            else
            {
                OutputPath = ouputpath;
            }
        }
        private LoadingType _LoadingType = LoadingType.Init;

        public LoadingType LoadingType
        {
            get
            {
                return _LoadingType;
            }
            // Setting Completed or Init clears LoadingText and IndexText even when the value is
            // unchanged, so the status texts do not outlast a finished load.
            set
            {
                  
                if (_LoadingType != value)
                {
                    _LoadingType = value;
                    RaisePropertyChanged("LoadingType");
                }
                if (value == LoadingType.Completed || value == LoadingType.Init)
                {
                    LoadingText = IndexText = null;
                }
            }
        }
        private bool _IsShowItems;

        public bool IsShowItems
        {
            get { return _IsShowItems; }
            set { _IsShowItems = value; RaisePropertyChanged("IsShowItems"); }
        }
        public abstract ICommand HandleCommand { get; set; }
        public LocalHelper.LocalHelper LocalHelper = new LocalHelper.LocalHelper();
        public abstract Action HandleFilesExceptionAction { get; set; }
        public abstract ICommand ClearListCommand { get; set; }
        /// <summary>
        /// InitVars is virtual and is called from this constructor, so a subclass override runs
        /// before the derived constructor's own body.
        /// </summary>
        public CModelBase()
        {
            InitCommand();
            InitVars();
        }

        private void GetSelectFilesOrPath(Action<string[]> GetFilesAction, ViewEnum _ViewEnum)
        {


        }
        private void InitCommand()
        {
            // Picking is blocked while a load is running, a conversion is pending, or a conversion
            // is in progress. The local selectFiles only receives this pick's result, and
            // LoadingType switches to Loading inside the dialog callback.
            SelectFilesCommand = new RelayCommand(() =>
            {
                List<string> selectFiles = null;
                Client.Modules.Components.LocalHelper.LocalHelper.GetSelectFiles(ViewEnum.Value, async (files) =>
                {
                    this.LoadingType = LoadingType.Loading;
                    selectFiles = await HandleFiles(SelectType.Files, files, selectFiles);
                });
            }, () => { return LoadingType != LoadingType.Loading && LoadingType != LoadingType.WaitForConvert && !IsConverting; });
            // Works like file picking but for folders; unlike GetSelectFiles, the folder picker is
            // not given ViewEnum.
            SelectFoldersCommand = new RelayCommand(() =>
            {
                List<string> selectFiles = null;
                Client.Modules.Components.LocalHelper.LocalHelper.GetSelectFolders(async (files) =>
                {
                    this.LoadingType = LoadingType.Loading;
                    selectFiles = await HandleFiles(SelectType.Directory, files, selectFiles);

                });
            }, () => { return LoadingType != LoadingType.Loading && LoadingType != LoadingType.WaitForConvert && !IsConverting; });
            OpenFileCommand = new RelayCommand<string>((string path) =>
            {
                LocalHelper.OpenFilePath(path);
            });
            OpenDirCommand = new RelayCommand<string>((string path) =>
            {
                LocalHelper.OpenFilePath(path, true);
            });

            // Only a confirmed choice (flag true) replaces OutputPath, and that assignment also
            // saves it.
            SelectOutputPathCommand = new RelayCommand(() =>
            {
                var result = Client.Modules.Components.LocalHelper.LocalHelper.ShowSelectDirectory();
                if (result.flag == true)
                {
                    OutputPath = result.path;
                }
            });
            // Recreates the output folder if it has been removed since it was chosen, so opening
            // it always has a target.
            OpenCustomDirCommand = new RelayCommand(() =>
            {
                if (!System.IO.Directory.Exists(OutputPath))
                {
                    System.IO.Directory.CreateDirectory(OutputPath);
                }
                LocalHelper.OpenFilePath(OutputPath);
            });
        }
        /// <summary>
        /// Expands the picked paths into the files the current view can convert, run through
        /// ExecuteRequestIMTask with a label naming the picker and the expansion step. A non-empty
        /// result goes to HandleFileAction through HandleFileTask, off the UI thread. The error
        /// callback runs HandleFilesExceptionAction and then rethrows. A null or empty result calls
        /// HandleNoFilesAction. The selectFiles argument is overwritten, never read.
        /// </summary>
        private async Task<List<string>> HandleFiles(SelectType selectType, string[] files, List<string> selectFiles)
        {
            string funName = selectType == SelectType.Files ? "GetSelectFiles" : "GetSelectFolders";
            selectFiles = await this.ExecuteRequestIMTask(Client.Modules.Components.LocalHelper.LocalHelper.GetAllConverterFilesFromPaths(ViewEnum.Value, files),
                 $"{funName},GetAllConverterFilesFromPaths", async obj =>
                 {
                     if (obj != null && obj.Any())
                     {
                         await HandleFileTask(() =>
                         {
                             HandleFileAction?.Invoke(obj);
                         });
                     }

                 }, ex =>
                 {
                     HandleFilesExceptionAction?.Invoke();
                     throw ex;
                 });
            if (selectFiles == null || !selectFiles.Any())
            {
                HandleNoFilesAction?.Invoke();
            }

            return selectFiles;
        }
        public virtual void InitVars()
        {
        }
        public virtual ICommand OpenFileCommand { get; set; }
        public virtual ICommand OpenCustomDirCommand { get; set; }
        public virtual ICommand OpenDirCommand { get; set; }
        public virtual string[] Filters { get; set; }
        public virtual ICommand SelectFilesCommand { get; set; }

        public virtual ICommand SelectFoldersCommand { get; set; }

        public virtual ICommand SelectOutputPathCommand { get; set; }

        public virtual ICommand CancelAllCommand { get; set; }

        public virtual ICommand ResetCommand { get; set; }

        /// <summary>
        /// Nullable. The settings keys and the file picker read ViewEnum.Value, which throws while
        /// it is null, so each subclass must assign it before those run.
        /// </summary>
        public virtual ViewEnum? ViewEnum { get; set; }

        public virtual Action<List<string>> HandleFileAction { get; set; }
        public virtual Action HandleNoFilesAction { get; set; }
        /// <summary>
        /// Starts at the desktop. The field initializer bypasses the setter, so nothing is stored
        /// until OutputPath is assigned.
        /// </summary>
        private string _outputPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

        /// <summary>
        /// Every assignment, even an unchanged one, stores the value under ViewEnum.Value plus
        /// "Outputpath" before notifying.
        /// </summary>
        public virtual string OutputPath
        {
            get
            {
                return _outputPath;
            }
            set
            {
                _outputPath = value;
                LocalClientService.SetDicStrsTableData(string.Format("{0}{1}", ViewEnum.Value, OutputpathRoot), value);
                RaisePropertyChanged("OutputPath");
            }
        }

        private bool _isCurrentPath;
        /// <summary>
        /// Stored as text under ViewEnum.Value plus "IsCurrentPath", which GetOutputPath parses
        /// back on the next load.
        /// </summary>
        public virtual bool IsCurrentPath
        {
            get
            {
                return _isCurrentPath;
            }
            set
            {
                _isCurrentPath = value;
                LocalClientService.SetDicStrsTableData(string.Format("{0}{1}", ViewEnum.Value, "IsCurrentPath"), value.ToString());
                RaisePropertyChanged("IsCurrentPath");
            }
        }
        private bool _IsLoading = false;

        public bool IsLoading
        {
            get { return _IsLoading; }
            set { _IsLoading = value; RaisePropertyChanged("IsLoading"); }
        }

        private bool _IsLoadComplete = false;

        public bool IsLoadComplete
        {
            get { return _IsLoadComplete; }
            set { _IsLoadComplete = value; RaisePropertyChanged("IsLoadComplete"); }
        }
        public enum SelectType
        {
            Files,
            Directory
        }
        private bool _IsShowStartAni = true;

        public bool IsShowStartAni
        {
            get
            {
                return _IsShowStartAni;
            }
            set { _IsShowStartAni = value; RaisePropertyChanged("IsShowStartAni"); }
        }
        /// <summary>
        /// Runs the action on a thread-pool thread through Task.Run, so code inside it that touches
        /// UI-bound objects has to marshal back to the dispatcher itself.
        /// </summary>
        public async Task HandleFileTask(Action action)
        {
            await Task.Run(() => { action?.Invoke(); });

        }

        /// <summary>
        /// Passes the action to the ModelBase Execute helper under the name "ConvertEnd", with an
        /// error callback that ignores the exception.
        /// </summary>
        public void ConvertEnd(Action action)
        {
            this.Execute(new Action(() =>
            {
                action.Invoke();
            }), "ConvertEnd", null, (exception) => { }, true);
        }

        public void ConvertStart(Action action)
        {

        }
    }
}
