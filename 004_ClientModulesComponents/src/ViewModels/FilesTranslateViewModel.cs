/*
 * Keeps the list of files queued for document translation and drives the screen that shows them.
 * Files arrive from the open dialog (OpenFilesToTranslateCommand, then GetAllFiles, then
 * AllFilesLayout) or from a drop (BeforeHandleDropFileAction, then DropEndCommand). AllModels
 * holds every queued row, and TranslateModels is the visible subset that search, filter and sort
 * rebuild from it. The start commands fill CurrentModels and broadcast "StartFromFilesTranslate";
 * the handlers registered in InitAggs then write progress, status and busy text into
 * TranslateModel and the busy properties. Options picked in SetTranslateOptionsViewModel are
 * copied onto checked rows, and CacheService.Current.IsTranslating disables editing commands while
 * a run is active.
 */
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Controls.Controls;
using Client.EntityModels.Enums;
using Client.MapModels;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Extessions;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.Model;
using Lib.Log;
using Prism.Mvvm;
using SecretLevel = Client.Controls.Base.SecretLevel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Client.Modules.Components.ViewModels
{
    /// <summary>
    /// Bindable state for the file translation list. Every property setter raises PropertyChanged
    /// under its own name, and the constructor wires messages, commands and option lists in a fixed
    /// order.
    /// </summary>
    public class FilesTranslateViewModel : ViewModelBase
    {
        /// <summary>
        /// Secret-level entries used to filter the list. Built only by InitSecrets, so this stays
        /// null unless the client is the off version with OffType WelsaRaLight.
        /// </summary>
        private ObservableCollection<LangModel> _SecretsFilters;
        public ObservableCollection<LangModel> SecretsFilters
        {
            get { return _SecretsFilters; }
            set { _SecretsFilters = value; RaisePropertyChanged("SecretsFilters"); }
        }

        /// <summary>
        /// Secret-level entries whose Action stamps the clicked level's name onto every checked
        /// row. Built together with SecretsFilters in InitSecrets.
        /// </summary>
        private ObservableCollection<LangModel> _Secrets;
        public ObservableCollection<LangModel> Secrets
        {
            get { return _Secrets; }
            set { _Secrets = value; RaisePropertyChanged("Secrets"); }
        }

        #region 输出下拉框部分
        //输出格式列表
        private KeyValueModel<int, FileTypeV2Model> _fileType;
        /// <summary>
        /// Selected output format. GetDefaultSplitInfo sets it to the first entry, the Auto format.
        /// </summary>
        public KeyValueModel<int, FileTypeV2Model> FileType
        {
            get { return _fileType; }
            set { _fileType = value; RaisePropertyChanged("FileType"); }
        }

        /// <summary>
        /// Output format choices keyed 0 to 3 (Auto, Docx, Xlsx, Pptx), rebuilt each time
        /// GetDefaultSplitInfo runs.
        /// </summary>
        private ObservableCollection<KeyValueModel<int, FileTypeV2Model>> _fileTypes;
        public ObservableCollection<KeyValueModel<int, FileTypeV2Model>> FileTypes
        {
            get { return _fileTypes; }
            set { _fileTypes = value; RaisePropertyChanged("FileTypes"); }
        }
        #endregion

        #region 语言列表数据
        /// <summary>
        /// Language choices. SourceLang and TargetLang look up entries here by LangCode with
        /// Single, so each code must appear exactly once.
        /// </summary>
        private ObservableCollection<FlagModel> _Langs;
        public ObservableCollection<FlagModel> Langs
        {
            get { return _Langs; }
            set { _Langs = value; RaisePropertyChanged("Langs"); }
        }

        private FlagModel _SourceLang;
        /// <summary>
        /// Source language. Picking the language that is already the target swaps the pair, so
        /// source and target never end up equal.
        /// </summary>
        public FlagModel SourceLang
        {
            get { return _SourceLang; }
            set
            {
                // Swap case, compared with ==. Example: source en, target zh, user picks zh as
                // source; code keeps "en", _SourceLang becomes zh, and TargetLang is set to the en
                // entry. That nested set does not recurse, because en no longer equals SourceLang.
                if (value == TargetLang)
                {
                    string code = _SourceLang.LangCode;
                    _SourceLang = value;
                    TargetLang = Langs.Single(x => x.LangCode == code);
                }
                else
                {
                    _SourceLang = value;
                }
                RaisePropertyChanged("SourceLang");
            }
        }

        //使用的目标语言
        private FlagModel _TargetLang;
        /// <summary>
        /// Target language, mirroring SourceLang: choosing the current source moves the old target
        /// code into the source.
        /// </summary>
        public FlagModel TargetLang
        {
            get { return _TargetLang; }
            set
            {
                // Same swap as in SourceLang. The previous target's code is read before the field
                // is overwritten, so the old value can be handed to SourceLang.
                if (value == SourceLang)
                {
                    string code = _TargetLang.LangCode;
                    _TargetLang = value;
                    SourceLang = Langs.Single(x => x.LangCode == code);
                }
                else
                {
                    _TargetLang = value;
                }
                RaisePropertyChanged("TargetLang");
            }
        }
        #endregion

        #region 双文对照列表
        private DoubleLangVModel _DoubleLangItem;
        /// <summary>
        /// Selected bilingual layout. Change notification is raised only when a different instance
        /// is assigned.
        /// </summary>
        public DoubleLangVModel DoubleLangItem
        {
            get { return _DoubleLangItem; }
            set
            {
                if (_DoubleLangItem != value)
                {
                    _DoubleLangItem = value;
                    RaisePropertyChanged("DoubleLangItem");
                }
            }
        }

        private ObservableCollection<DoubleLangVModel> _DoubleLangItems;
        /// <summary>
        /// Bilingual layout choices, rebuilt by GetDefaultDoubleLang.
        /// </summary>
        public ObservableCollection<DoubleLangVModel> DoubleLangItems
        {
            get { return _DoubleLangItems; }
            set { _DoubleLangItems = value; RaisePropertyChanged("DoubleLangItems"); }
        }
        #endregion

        #region 翻译模式列表
        private ObservableCollection<MenuInfoVModel> _TranslateModes;
        /// <summary>
        /// Translation mode choices (Exact, Normal, OCR), rebuilt by GetDefaultTranslateMode.
        /// </summary>
        public ObservableCollection<MenuInfoVModel> TranslateModes
        {
            get { return _TranslateModes; }
            set { _TranslateModes = value; RaisePropertyChanged("TranslateModes"); }
        }

        private MenuInfoVModel _TranslateMode;
        /// <summary>
        /// Selected translation mode. GetDefaultTranslateMode picks the entry whose Tag matches the
        /// cached mode and checks it.
        /// </summary>
        public MenuInfoVModel TranslateMode
        {
            get { return _TranslateMode; }
            set { _TranslateMode = value; RaisePropertyChanged("TranslateMode"); }
        }
        #endregion

        private bool _IsQuickShow;
        /// <summary>
        /// True while at least one visible row is checked. Recomputed each time WPF queries
        /// CancelTranslatesCommand's CanExecute.
        /// </summary>
        public bool IsQuickShow
        {
            get { return _IsQuickShow; }
            set { _IsQuickShow = value; RaisePropertyChanged("IsQuickShow"); }
        }


        private string[] _SelectedFileExtessions;
        /// <summary>
        /// Extension filter for FilterFilesCommand. Entries are compared with the lowercased
        /// Path.GetExtension, so they need the leading dot, for example ".pdf". A null or empty
        /// array applies no extension filter.
        /// </summary>
        public string[] SelectedFileExtessions
        {
            get { return _SelectedFileExtessions; }
            set { _SelectedFileExtessions = value; RaisePropertyChanged("SelectedFileExtessions"); }
        }

        private bool _IsDetectSourceLang;
        public bool IsDetectSourceLang
        {
            get { return _IsDetectSourceLang; }
            set { _IsDetectSourceLang = value;RaisePropertyChanged("IsDetectSourceLang"); }
        }

        private int _SelectedCount;
        /// <summary>
        /// Number of checked visible rows, refreshed inside CancelTranslatesCommand's CanExecute.
        /// </summary>
        public int SelectedCount
        {
            get { return _SelectedCount; }
            set { _SelectedCount = value; RaisePropertyChanged("SelectedCount"); }
        }

        private bool _IsAllCheckedForCurrentPage;
        /// <summary>
        /// Whether every visible row is checked. ChangedCheckedAllCommand's CanExecute keeps it in
        /// sync, and FilterFilesCommand reads it to re-check rows after refiltering.
        /// </summary>
        public bool IsAllCheckedForCurrentPage
        {
            get { return _IsAllCheckedForCurrentPage; }
            set { _IsAllCheckedForCurrentPage = value; RaisePropertyChanged("IsAllCheckedForCurrentPage"); }
        }

        private int _CurrentTranslateIndex;
        /// <summary>
        /// One-based position of the file being processed within the current batch; reset to 0 when
        /// the batch completes.
        /// </summary>
        public int CurrentTranslateIndex
        {
            get { return _CurrentTranslateIndex; }
            set { _CurrentTranslateIndex = value; RaisePropertyChanged("CurrentTranslateIndex"); }
        }

        private int _TotalTranslateCount;
        /// <summary>
        /// Size of the current batch, set from CurrentModels.Count when a start message arrives and
        /// reset to 0 at completion.
        /// </summary>
        public int TotalTranslateCount
        {
            get { return _TotalTranslateCount; }
            set { _TotalTranslateCount = value; RaisePropertyChanged("TotalTranslateCount"); }
        }

        private string _BusyMessage;
        /// <summary>
        /// Busy text, either a source path alone or the path followed by "-&gt;" and a localized
        /// status label.
        /// </summary>
        public string BusyMessage
        {
            get { return _BusyMessage; }
            set { _BusyMessage = value; RaisePropertyChanged("BusyMessage"); }
        }

        private bool _IsGetFilesException;
        /// <summary>
        /// Set to true by DropErrorAction when gathering dropped files fails.
        /// </summary>
        public bool IsGetFilesException
        {
            get { return _IsGetFilesException; }
            set { _IsGetFilesException = value; RaisePropertyChanged("IsGetFilesException"); }
        }

        private double _BusyPercent;
        /// <summary>
        /// Batch progress from 0 to 100. Example: the 3rd of 4 files completes, so 3 / 4 * 100 =
        /// 75.
        /// </summary>
        public double BusyPercent
        {
            get { return _BusyPercent; }
            set { _BusyPercent = value; RaisePropertyChanged("BusyPercent"); }
        }

        #region 过程标志
        private bool _IsCanGetFile = true;
        /// <summary>
        /// Whether the user may add files. Starts true.
        /// </summary>
        public bool IsCanGetFile
        {
            get { return _IsCanGetFile; }
            set
            {
                // Once rows exist, any assignment stores false, including true. Example: after a
                // drop fills the list, DropEndCommand's IsCanGetFile = true still leaves it false.
                // The check reads TranslateModels at the moment of assignment.
                if (TranslateModels != null && TranslateModels.Any())
                {
                    _IsCanGetFile = false;
                }
                else
                {
                    _IsCanGetFile = value;
                }
                RaisePropertyChanged("IsCanGetFile");
            }
        }

        private bool _IsGetFilesBusy;
        /// <summary>
        /// True while files are being gathered. CancelTranslatesCommand is enabled only when this
        /// is false.
        /// </summary>
        public bool IsGetFilesBusy
        {
            get { return _IsGetFilesBusy; }
            set { _IsGetFilesBusy = value; RaisePropertyChanged("IsGetFilesBusy"); }
        }

        private bool _IsBusy;
        /// <summary>
        /// True from the start of a batch until it completes, and part of CancelTranslatesCommand's
        /// CanExecute.
        /// </summary>
        public bool IsBusy
        {
            get { return _IsBusy; }
            set { _IsBusy = value; RaisePropertyChanged("IsBusy"); }
        }
        #endregion

        #region 历史缓存(两个缓存存储)
        //所有历史
        private int allcount;

        /// <summary>
        /// Number of visible rows, recomputed in CancelTranslatesCommand's CanExecute and 0 when
        /// the list is empty or null.
        /// </summary>
        public int AllCount
        {
            get { return allcount; }
            set { allcount = value; RaisePropertyChanged("AllCount"); }
        }

        private TranslateModel translateModel;

        /// <summary>
        /// Row currently being translated. The message handlers in InitAggs write progress and
        /// status into it and skip it while it is null.
        /// </summary>
        public TranslateModel TranslateModel
        {
            get { return translateModel; }
            set { translateModel = value; RaisePropertyChanged("TranslateModel"); }
        }
        
        private ObservableCollection<TranslateModel> _SelectedModels;
        /// <summary>
        /// One summary entry per file category. Each entry's Message holds the count of checked
        /// rows of that category, and its CancelCommand unchecks those rows.
        /// </summary>
        public ObservableCollection<TranslateModel> SelectedModels
        {
            get { return _SelectedModels; }
            set { _SelectedModels = value; RaisePropertyChanged("SelectedModels"); }
        }
        #endregion
        /// <summary>
        /// Visible rows. Search, filter, sort and layout commands replace the whole collection
        /// instead of editing it, so bindings receive a new instance through this setter.
        /// </summary>
        public ObservableCollection<TranslateModel> TranslateModels
        {
            get { return translateModels; }
            set { translateModels = value; RaisePropertyChanged("TranslateModels"); }
        }

        private bool _IsAnyFilterChecked;
        /// <summary>
        /// True when any secret filter is checked. Updated in FilterSelectedCommand's CanExecute
        /// and cleared by ClearSearch.
        /// </summary>
        public bool IsAnyFilterChecked
        {
            get { return _IsAnyFilterChecked; }
            set { _IsAnyFilterChecked = value;RaisePropertyChanged("IsAnyFilterChecked"); }
        }

        /// <summary>
        /// Rows of the batch most recently started by StartCurrentTranslateCommand or
        /// StartTranslatesCommand. Start and completion messages are ignored while it is null or
        /// empty, and a row's position here gives the progress percent.
        /// </summary>
        private List<TranslateModel> CurrentModels;

        #region 命令
        /// <summary>
        /// Commands bound by the view. InitCommands assigns all of them, and a command left
        /// unassigned stays null.
        /// </summary>
        public ICommand OpenFilesToTranslateCommand { get; set; }

        public ICommand ShowTranslateOptionsCommand { get; set; }

        public ICommand ShowTranslateOptions4MutilCommand { get; set; }

        public ICommand ChangedLayoutCommand { get; set; }

        public ICommand ChangedCheckedAllCommand { get; set; }

        public ICommand DeleteSelectItemsCommand { get; set; }

        public ICommand StartTranslatesCommand { get; set; }

        public ICommand CancelTranslatesCommand { get; set; }

        public ICommand StartCurrentTranslateCommand { get; set; }

        public ICommand DeleteCurrentTranslateCommand { get; set; }


        public ICommand FilterFilesCommand { get; set; }


        public ICommand ShowInfoCommand { get; set; }

        public ICommand ClearTranslateListCommand { get; set; }

        public ICommand RemoveSelectedCommand { get; set; }

        public ICommand DropEndCommand { get; set; }

        public ICommand OpenFileCommand { get; set; }

        public ICommand OpenDirCommand { get; set; }

        public ICommand ShowSingleTranslateOptionsCommand { get; set; }

        public ICommand SecretSortCommand { get; set; }

        public ICommand SetSecretCommand { get; set; }

        public ICommand FilterUncheckedCommand { get; set; }

        public ICommand FilterCheckedCommand { get; set; }

        public ICommand FilterSelectedCommand { get; set; }
        #endregion
        #region 处理文件删除和投放的切换效果问题
        /// <summary>
        /// Invoked before a drop is processed. InitCommands sets it to block further adds and show
        /// the gathering-busy state.
        /// </summary>
        public Action BeforeHandleDropFileAction { get; set; }

        /// <summary>
        /// Invoked when processing a drop fails. InitCommands sets it to flag the error and leave
        /// the busy state.
        /// </summary>
        public Action DropErrorAction { get; set; }
        #endregion
        /// <summary>
        /// Registers a handler for each message this screen reacts to. Each handler touches only
        /// the bound state: TranslateModel, the row list and the busy properties.
        /// CommandManager.InvalidateRequerySuggested is called where a status change should enable
        /// or disable buttons at once.
        /// </summary>
        public override void InitAggs()
        {
            base.InitAggs();
            // Raises change notifications for each row's displayed fields and for Name on the
            // secret entries, with no value changed, so every binding reads them again.
            MessageReceiver.MessageReceive(this, "UpdateLangMenusMF", arg =>
            {
                TranslateModels.ForEach(x =>
                {
                    x.RaisePropertyChanged("SourceLang");
                    x.RaisePropertyChanged("TargetLang");
                    x.RaisePropertyChanged("TranslateMode");
                    x.RaisePropertyChanged("OutputDirType");
                    x.RaisePropertyChanged("Status");
                    x.RaisePropertyChanged("DoubleLangType");
                    x.RaisePropertyChanged("OutputType");
                    x.RaisePropertyChanged("SplitPages");
                    x.RaisePropertyChanged("SecretLevel");
                    x.RaisePropertyChanged("Message");
                });
                RaisePropertyChanged("IsGetFilesBusy");
                // The secret lists exist only after InitSecrets, hence the null checks. ToList
                // copies them before iterating.
                if (SecretsFilters != null && SecretsFilters.Any())
                {
                    SecretsFilters.ToList().ForEach(X =>
                    {
                        X.RaisePropertyChanged("Name");
                    });
                }
                if (Secrets != null && Secrets.Any())
                {
                    Secrets.ToList().ForEach(X =>
                    {
                        X.RaisePropertyChanged("Name");
                    });
                }
            });

            // Marks the row being started as Translating. The row arrives as the message argument;
            // if the argument is not a TranslateModel, the previous TranslateModel is kept.
            MessageReceiver.MessageReceive(this, "FilesTranslate_StartFilesModelInMulti", arg =>
            {
                if (CurrentModels == null || !CurrentModels.Any())
                {
                    return;
                }
                if (arg is TranslateModel model)
                {
                    this.TranslateModel = model;
                }
                if (TranslateModel != null)
                {
                    BusyMessage = TranslateModel.SourcePath;
                    TranslateModel.Status = TranslateStatus.Translating;
                }
                // Makes WPF re-run every CanExecute now, so start, delete and clear buttons see
                // the Translating status without waiting for user input.
                CommandManager.InvalidateRequerySuggested();
            });

            // Enters the busy state for the batch: resets the percent and takes the total from
            // CurrentModels, which the start command filled before broadcasting.
            MessageReceiver.MessageReceive(this, "FilesTranslate_StartFiles", arg =>
            {
                if(CurrentModels == null || !CurrentModels.Any())
                {
                    return;
                }
                if (TranslateModel != null)
                {
                    BusyMessage = TranslateModel.SourcePath;
                }
                IsBusy = true;
                BusyPercent = 0;
                TotalTranslateCount = CurrentModels.Count;
                CommandManager.InvalidateRequerySuggested();
            });

            // Copies the merge step's percent into the active row. A NaN percent becomes 0, so the
            // progress bar never receives NaN.
            MessageReceiver.MessageReceive(this, "FilesTranslate_CS_MergeTranslateStep", arg =>
            {
                if (TranslateModel != null && arg is StepInfo<CS_MergeTranslateStep> step)
                {
                    TranslateModel.Percent = double.IsNaN(step.Percent) ? 0 : step.Percent;
                }
            });

            // The argument is unboxed with an (int) cast, so the sender must pass an int. A file
            // counts as split only when it has more than one part.
            MessageReceiver.MessageReceive(this, "FilesTranslate_SplitCount", arg =>
            {
                if (TranslateModel != null)
                {
                    TranslateModel.TotalSplitCount = (int)arg;
                    TranslateModel.IsSplit = TranslateModel.TotalSplitCount > 1;
                }
            });

            // Advances the part counter for split files and stops at the total. Example: with 3
            // parts, CurrentSplitIndex goes 0, 1, 2, 3 and stays at 3.
            MessageReceiver.MessageReceive(this, "FilesTranslate_SplitFileTranslated", arg =>
            {
                if (TranslateModel != null && TranslateModel.TotalSplitCount > 1 && TranslateModel.TotalSplitCount != TranslateModel.CurrentSplitIndex)
                {
                    TranslateModel.CurrentSplitIndex += 1;
                }
            });

            MessageReceiver.MessageReceive(this, "FilesTranslate_CancelCommand", arg =>
            {
            });


            // Marks success and derives CompleteFileType from the output file's extension. The
            // argument is shown in the busy text through its ToString.
            MessageReceiver.MessageReceive(this, "FilesTranslate_Successed", arg =>
            {
                if (TranslateModel != null)
                {
                    TranslateModel.Status = TranslateStatus.Successed;
                    TranslateModel.CompleteFileType = GetFileType(Path.GetExtension(TranslateModel.TargetPath));
                }
                BusyMessage = arg.ToString() + "->" + LangHelper.Language.StringLabel_Done;
            });

            // Marks the active row Failed and shows the argument followed by the localized failure
            // label.
            MessageReceiver.MessageReceive(this, "FilesTranslate_Failed", arg =>
            {
                if (TranslateModel != null)
                {
                    TranslateModel.Status = TranslateStatus.Failed;
                }
                BusyMessage = arg.ToString() + "->" + LangHelper.Language.StringView_TranslateStatusFailed;
            });


            // Marks the active row Canceled and re-queries commands, so editing is enabled again.
            MessageReceiver.MessageReceive(this, "FilesTranslate_Canceled", arg =>
            {
                if (TranslateModel != null)
                {
                    TranslateModel.Status = TranslateStatus.Canceled;
                }
                BusyMessage = arg.ToString() + "->" + LangHelper.Language.StringMsg_Cancel;
                CommandManager.InvalidateRequerySuggested();
            });

            // Handles one finished file. Its split state is reset, and progress is computed from
            // its position in CurrentModels. Example: the second of 4 rows gives IndexOf 1,
            // CurrentTranslateIndex 2 and BusyPercent (1 + 1) / 4 * 100 = 50.
            MessageReceiver.MessageReceive(this, "FilesTranslate_SingleComplete", arg =>
            {
                if (CurrentModels == null || !CurrentModels.Any())
                {
                    return;
                }
                var model = arg as TranslateModel;
                if (model != null)
                {
                    model.IsSplit = false;
                    model.CurrentSplitIndex = 0;
                    model.TotalSplitCount = 0;
                    CurrentTranslateIndex = CurrentModels.IndexOf(model) + 1;
                }
                BusyMessage = model.SourcePath + "->" + LangHelper.Language.StringLabel_Done;
                BusyPercent = (double)(CurrentModels.IndexOf(model) + 1) / (double)CurrentModels.Count * 100d;
                CommandManager.InvalidateRequerySuggested();
            });

            // Leaves the busy state, clears the cancel flag and the counters, and asks for the
            // remaining word count to be refreshed through the "UpdateLeftWordsCount"
            // notification.
            MessageReceiver.MessageReceive(this, "FilesTranslate_AllComplete", arg =>
            {
                if (CurrentModels == null || !CurrentModels.Any())
                {
                    return;
                }
                IsBusy = false;
                IsCancelAll = false;
                BusyPercent = 0;
                MessageBase.Notify("UpdateLeftWordsCount","");
                CommandManager.InvalidateRequerySuggested();
                CurrentTranslateIndex = TotalTranslateCount = 0;
                BusyMessage = null;
                CommandManager.InvalidateRequerySuggested();
            });
        }


        /// <summary>
        /// Starts as an empty collection, so TranslateModels is non-null before the first file is
        /// added.
        /// </summary>
        ObservableCollection<TranslateModel> translateModels = new ObservableCollection<TranslateModel>();
        /// <summary>
        /// Paths grouped by key. ChangedLayoutCommand flattens all values and de-duplicates them
        /// when returning to the flat layout.
        /// </summary>
        private Dictionary<string, List<string>> OpenFileDics = new Dictionary<string, List<string>>();
        /// <summary>
        /// Construction order matters. InitSecrets runs before InitCommands because InitCommands
        /// attaches FilterSelectedCommand only to the SecretsFilters entries that already exist.
        /// The options view model is created before the CollectionChanged hook, whose handler calls
        /// it.
        /// </summary>
        public FilesTranslateViewModel()
        {
            AllCount = 0;
            InitAggs();

            #region 校检是否有密级权限
            // Secret levels exist only in the off version with OffType WelsaRaLight; in every
            // other mode Secrets and SecretsFilters stay null.
            if (CacheService.Current.IsOffVersion)
            {
                if (CacheService.Current.OffType == OffType.WelsaRaLight)
                {
                    InitSecrets();
                }
            }
            #endregion
            InitCommands();
            InitSelectModels();
            SetTranslateOptionsViewModel = new SetTranslateOptionsViewModel(false);
            // Runs when the shared options dialog reports a change. Each checked row gets
            // IsRecentEdit from a comparison with the dialog values, and the dialog values are
            // then copied onto it. The dialog's SourceLang, TargetLang, DoubleLangItem,
            // TranslateMode, SplitOutput and OutputDirType must be non-null, since they are
            // dereferenced.
            SetTranslateOptionsViewModel.NotifyAction = VM =>
            {
                if (TranslateModels != null)
                {
                    if (TranslateModels.Any(X => X.IsChecked))
                    {
                        var selectmodels = TranslateModels.Where(X => X.IsChecked).ToList();
                        selectmodels.ForEach(model =>
                        {
                            // IsRecentEdit is true when any compared option differs. Example: a
                            // row matching the dialog in everything except its target language
                            // gets true, and a row matching in every field gets false.
                            model.IsRecentEdit = !(model.SourceLang == VM.SourceLang.LangCode &&
                                    model.TargetLang == VM.TargetLang.LangCode &&
                                    model.DoubleLangType == DoubleLangStringConverter(VM.DoubleLangItem.DoubleLangEnum.ToString()) &&
                                    model.TranslateMode == VM.TranslateMode.Tag &&
                                    model.IsPreSplit == VM.IsCheckedSplit &&
                                    model.PreSplitCount == VM.SplitCountWithShift &&
                                    model.OutputType == VM.SplitOutput.Key &&
                                    model.OutputDirType == VM.OutputDirType.OutputDirType && 
                                    model.IsDetectSource == VM.IsDetectSource && 
                                    model.OutputDirType == VM.OutputDirType.OutputDirType &&
                                    model.IsCountinueTransWhenDetectSourceWrong == VM.IsCountinueTransWhenDetectSourceWrong
                                    );
                            if (model.IsRecentEdit || VM.IsCheckedSplit || (!VM.IsCheckedSplit))
                            {
                                // SetTranslateOptions copies the dialog's languages, layout, mode,
                                // split and output settings onto the row.
                                SetTranslateOptions(model, VM);
                            }
                        });
                    }
                }
            };

            // Hooks the collection held at this point so that emptying it resets the shared
            // options dialog.
            TranslateModels.CollectionChanged += TranslateModels_CollectionChanged;
        }

        /// <summary>
        /// Builds the secret-level choices: every SecretLevel value whose underlying number is at
        /// or below the user's cached level. Example: a user whose level casts to the third enum
        /// value gets the first three values, in enum order. Name and Tag both hold the enum
        /// member's name.
        /// </summary>
        private void InitSecrets()
        {
            var items = Enum.GetValues(typeof(SecretLevel)).OfType<SecretLevel>()
                .Where(X => X <= (SecretLevel)CacheService.Current.SecretLevel);
             Secrets = new ObservableCollection<LangModel>(items.Select(Y =>
                                new LangModel()
                                {
                                   Name = Y.ToString(),
                                   Tag = Y.ToString(),
                                   Action = new RelayCommand<LangModel>(model =>
                                   {
                                       // Writes the entry's Name, which is the enum member name,
                                       // so the row's SecretLevel is a string that SortCondtion
                                       // can find in GetEnumNames.
                                       TranslateModels.Where(X => X.IsChecked).ToList().ForEach(X => X.SecretLevel = model.Name);
                                   }, obj => {
                                       // Enabled only when some level entry is checked and at
                                       // least one row is checked.
                                       if (Secrets != null)
                                       {
                                           if (Secrets.Any(X=>X.IsChecked))
                                           {
                                               if (TranslateModels != null)
                                               {
                                                   if (TranslateModels.Any(X => X.IsChecked))
                                                   {
                                                       return true;
                                                   }
                                               }
                                           }
                                       }
                                       return false;
                                   })
                                }));



            // Same levels as Secrets, all unchecked. The Action set here is replaced by
            // FilterSelectedCommand in InitCommands, which runs later in the constructor.
            SecretsFilters = new ObservableCollection<LangModel>(items.Select(Y =>
                new LangModel()
                {
                    Name = Y.ToString(),
                    Tag = Y.ToString(),
                    IsChecked = false,
                    Action = new RelayCommand<LangModel>(model =>
                    {


                    })
                }));
        }

        /// <summary>
        /// When the last row leaves the collection, the shared options dialog is reset with
        /// Init(false), so a new batch starts from its defaults.
        /// </summary>
        private void TranslateModels_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (!TranslateModels.Any())
            {
                SetTranslateOptionsViewModel.Init(false);
            }
        }

        /// <summary>
        /// Builds one summary row per file category. Skip(1) drops the first declared TransFileType
        /// name, and Files is filtered out. Message starts at "0" and is later overwritten with the
        /// count of checked rows of that category.
        /// </summary>
        private void InitSelectModels()
        {
            var items = typeof(TransFileType).GetEnumNames().Skip(1).ToList().Where(x=>x != TransFileType.Files.ToString());
            SelectedModels = new ObservableCollection<TranslateModel>(items.Select(X =>
                new TranslateModel()
                {
                      StartFileType=X.ToEnum<TransFileType>(),
                     Message = "0",
                    CancelCommand = new RelayCommand<TranslateModel>(model =>
                    {
                        // Unchecks the visible rows whose StartFileType matches the summary entry.
                        // Rows hidden by a filter keep their check state.
                        TranslateModels.Where(Y => Y.StartFileType == model.StartFileType && Y.IsChecked).ToList().ForEach(Z =>
                        {
                            Z.IsChecked = false;
                        });
                    })
                }));
        }
        /// <summary>
        /// Shared options dialog for the checked rows.
        /// UpdateSelectedModelsStatusForTranslateOptions decides which of its sections are visible.
        /// </summary>
        public SetTranslateOptionsViewModel SetTranslateOptionsViewModel { get => _SetTranslateOptionsViewModel; set { _SetTranslateOptionsViewModel = value; RaisePropertyChanged("SetTranslateOptionsViewModel"); } }
        private SetTranslateOptionsViewModel _SetTranslateOptionsViewModel;


        /// <summary>
        /// Search text. GetSearchAndFilterModels matches it case-sensitively against path and
        /// secret level, while FilterFilesCommand lowercases both sides and matches it only against
        /// the path.
        /// </summary>
        public string SearchText { get => _SearchText; set { _SearchText = value; RaisePropertyChanged("SearchText"); } }
        /// <summary>
        /// Secret sort state: null means unsorted, false means the last sort was descending, and
        /// true means it was ascending. Refiltering and setting a level reset it to null.
        /// </summary>
        public bool? IsSecretSort { get => _IsSecretSort; set { _IsSecretSort = value; RaisePropertyChanged("IsSecretSort"); } }
        private string _SearchText;
        private bool? _IsSecretSort;


        private bool _IsCancelAll;
        /// <summary>
        /// Renumbers visible rows 1..n by position. RemoveSelectedCommand locates rows by Index, so
        /// it relies on this numbering. IndexOf is called per row, so the cost grows with the
        /// square of the row count.
        /// </summary>
        private void UpdateIndexs()
        {
            if (TranslateModels != null && TranslateModels.Any())
            {
                TranslateModels.ForEach(Y => Y.Index = TranslateModels.IndexOf(Y) + 1);
            }
        }
        private void SplitTranslated(string fileName, TranslateModel TranslateModel)
        {

        }


        /// <summary>
        /// Request to stop a multi-file run. CancelTranslatesCommand sets it, TranslateMutils
        /// checks it before each file, and completion clears it.
        /// </summary>
        private bool IsCancelAll { get => _IsCancelAll; set => _IsCancelAll = value; }
        /// <summary>
        /// Every queued row, unfiltered. It is null until AllFilesLayout first runs, and
        /// AllFilesLayout rebuilds it from TranslateModels at its end.
        /// </summary>
        public List<TranslateModel> AllModels { get; set; }
        LocalClientService LocalClientService = new LocalClientService();

       
        /// <summary>
        /// Sort key for secret levels: the level name's position in SecretLevel's declared names. A
        /// null or empty level gives -1, and so does a name not in the enum, through IndexOf.
        /// Example: with names A, B, C, a row at "C" gets 2 and sorts first in descending order,
        /// and unset rows sort last.
        /// </summary>
        private int SortCondtion(TranslateModel X)
        {
            var items = typeof(SecretLevel).GetEnumNames().ToList();
            if (string.IsNullOrEmpty(X.SecretLevel))
            {
                return -1;
            }
            return items.IndexOf(X.SecretLevel);
        }

        /// <summary>
        /// Filters AllModels lazily. A row passes the level test (a) when no filter is checked,
        /// when Not_Specified is checked and the row has no level, or when its level name is among
        /// the checked filters. It passes the text test (c) when the search is empty or its path or
        /// level contains the text. Example: filter "B" checked and search "rep" keep "C:\rep.pdf"
        /// at level B and drop the same file at level A.
        /// </summary>
        IEnumerable<TranslateModel> GetSearchAndFilterModels()
        {
           return AllModels.Where(X =>
            {
                bool b = false;
                // b is set only when the Not_Specified filter is checked, so rows without a level
                // pass the level test only in that case or when no filter is checked.
                if (SecretsFilters.Any(x => x.IsChecked && x.Name == SecretFileter.Not_Specified.ToString()))
                {
                    b = string.IsNullOrEmpty(X.SecretLevel);
                }
                 var a = SecretsFilters.All(Y =>!Y.IsChecked) || (b || SecretsFilters.Where(Y => Y.IsChecked).Select(Z => Z.Name).ToList().Contains(X.SecretLevel));
                bool c = string.IsNullOrEmpty(SearchText) || (X.SourcePath.ToString().Contains(SearchText) ||
                (X.SecretLevel != null && X.SecretLevel.ToString().Contains(SearchText)));

                return a && c;
            });
        }

        /// <summary>
        /// Rebuilds the visible list from AllModels, renumbers it, and clears the sort state
        /// because the new order is AllModels' order.
        /// </summary>
        void HandleSearchAndFilter()
        {
            TranslateModels = new ObservableCollection<TranslateModel>(GetSearchAndFilterModels());

            UpdateIndexs();

            IsSecretSort = null;
        }
        /// <summary>
        /// Creates every command. Several CanExecute delegates also refresh bound counters and
        /// flags, because WPF calls them whenever it re-queries commands.
        /// </summary>
        public void InitCommands()
        {
            // Makes the secret filters single-choice: every other checked filter is unchecked and
            // the clicked one is checked.
            FilterSelectedCommand = new RelayCommand<LangModel>(model =>
            {
                SecretsFilters.Where(x => x != model && x.IsChecked).ToList().ForEach(x=> {
                    x.IsChecked = false;
                 });
                if(!model.IsChecked)
                {
                    model.IsChecked = true;
                }
            }, model => {
                if(SecretsFilters!=null && SecretsFilters.Any())
                {
                    IsAnyFilterChecked = SecretsFilters.Any(X=>X.IsChecked);
                }
                return true; });
            // Attaches the single-choice behaviour to each filter entry, which works only because
            // InitSecrets ran earlier in the constructor.
            if (SecretsFilters != null && SecretsFilters.Any())
            {
                SecretsFilters.ToList().ForEach(X =>
                {
                    X.Action = FilterSelectedCommand;
                });
            }
            // Checks the given filter and rebuilds the visible list. FilterUncheckedCommand below
            // does the reverse.
            FilterCheckedCommand = new RelayCommand<LangModel>(model =>
            {
                if(!model.IsChecked)
                {
                    model.IsChecked = true;
                }
                HandleSearchAndFilter();
            });
            FilterUncheckedCommand = new RelayCommand<LangModel>(model =>
            {
                if (model.IsChecked)
                {
                    model.IsChecked = false;
                }

                HandleSearchAndFilter();
            });

            // Takes a (model, level) tuple, sets that row's level and clears the sort state, since
            // the order may no longer match.
            SetSecretCommand = new RelayCommand<(TranslateModel model, string level)>(par =>
            {
                if (par.model != null)
                {
                    par.model.SecretLevel = par.level;
                }
                IsSecretSort = null;
            });
            // Cycles the secret sort: the first click sorts descending and stores false; later
            // clicks sort ascending when the flag is false and descending when it is true, then
            // flip it. Each sort replaces TranslateModels and renumbers it.
            SecretSortCommand = new RelayCommand(() =>
            {
                if (IsSecretSort == null)
                {
                    IsSecretSort = false;
                    TranslateModels = new ObservableCollection<TranslateModel>(TranslateModels.ToList().OrderByDescending(X => SortCondtion(X)));
                }
                else
                {
                    if (IsSecretSort.Value)
                    {
                        TranslateModels = new ObservableCollection<TranslateModel>(TranslateModels.ToList().OrderByDescending(X => SortCondtion(X)));
                    }
                    else
                    {
                        TranslateModels = new ObservableCollection<TranslateModel>(TranslateModels.ToList().OrderBy(X => SortCondtion(X)));
                    }
                    // Flips the flag so that the next click sorts the other way.
                    IsSecretSort = IsSecretSort == null ? null : !IsSecretSort;
                }
                UpdateIndexs();
            }, () =>
            {
                // Enabled only when some visible row has a secret level.
                return TranslateModels != null && TranslateModels.Any(X => !string.IsNullOrEmpty(X.SecretLevel));
            });
            // Opens the options dialog for one row. The first callback copies the chosen options
            // onto the row. The third copies them and starts translating that row at once through
            // StartCurrentTranslateCommand.
            ShowSingleTranslateOptionsCommand = new RelayCommand<TranslateModel>(model =>
            {
                LocalHelper.LocalHelper.ShowSingleTranslateOptionsView(model, VM =>
                {
                    SetTranslateOptions(model, VM);
                }, () =>
                {
                }, VM =>
                {
                    SetTranslateOptions(model, VM);
                    StartCurrentTranslateCommand.Execute(model);
                });
            });

            // Drop failure: flags the error and releases the gathering state. The IsCanGetFile
            // setter still yields false if rows already exist.
            DropErrorAction = () =>
            {
                IsGetFilesException = true;
                IsCanGetFile = true;
                IsGetFilesBusy = false;
            };
            BeforeHandleDropFileAction = () =>
            {
                IsCanGetFile = false;
                IsGetFilesBusy = true;
            };
            // Opens the translated output. The second argument of OpenTransletedFile is false here
            // and true in OpenDirCommand, which opens the folder instead.
            OpenFileCommand = new RelayCommand<TranslateModel>(model =>
            {
                LocalClientService.OpenTransletedFile(model.TargetPath, false);
            });
            OpenDirCommand = new RelayCommand<TranslateModel>(model =>
            {
                LocalClientService.OpenTransletedFile(model.TargetPath, true);
            });
            // Finishes a drop. Duplicate paths are removed by exact string comparison before
            // AllFilesLayout adds the rows, and an empty drop only shows an info message.
            DropEndCommand = new RelayCommand<List<string>>(files =>
            {
                IsCanGetFile = true;
                IsGetFilesBusy = false;
                var ret = files.Distinct();
                if (ret != null && ret.Any())
                {
                    AllFilesLayout(ret.ToArray());
                }
                else
                {
                    RequestViewHelper.Info("No files!");
                }
            });

            // Removes checked visible rows. When the checked count equals AllModels.Count, both
            // lists are cleared at once. Otherwise only checked rows that are visible leave
            // AllModels, so hidden checked rows stay queued. Example: 5 queued rows, all visible
            // and checked: both lists are emptied.
            RemoveSelectedCommand = new RelayCommand(() =>
            {
                var selected = TranslateModels.Where(X => X.IsChecked).Select(X => X.Index);

                if (selected.Count() == AllModels.Count)
                {
                    AllModels.Clear();
                    TranslateModels.Clear();
                    IsAllCheckedForCurrentPage = false;
                }
                else
                {
                    AllModels.Where(X => X.IsChecked && TranslateModels.Contains(X)).ToList().ForEach(X =>
                    {
                        AllModels.Remove(X);
                    });
                    selected.ToList().ForEach(X =>
                    {
                        // Finds each row by Index with Single, so visible indexes must be unique.
                        // The selected indexes were copied by ToList before any removal.
                        TranslateModels.Remove(TranslateModels.Single(y => y.Index == X));
                    });
                    if (!AllModels.Any())
                    {
                        IsAllCheckedForCurrentPage = false;
                    }
                }
                UpdateIndexs();
            });
            // Empties both lists and resets search and secret filters. Enabled only when rows
            // exist and none is Translating or Canceling.
            ClearTranslateListCommand = new RelayCommand(() =>
            {
                AllModels.Clear();
                TranslateModels.Clear();
                ClearSearch();
            }, () =>
            {
                if (TranslateModels != null && TranslateModels.Any())
                {
                    if (!TranslateModels.Any(X => X.Status == TranslateStatus.Translating))
                    {
                        if (!TranslateModels.Any(X => X.Status == TranslateStatus.Canceling))
                        {
                            return true;
                        }
                    }
                }
                return false;
            });

            // Shows the row's message text in an info dialog.
            ShowInfoCommand = new RelayCommand<TranslateModel>(model =>
            {
                RequestViewHelper.Info(model.Message);
            });

            // Refilters AllModels by case-insensitive path substring and, when set, by extension.
            // Example: "Rep" matches "C:\docs\report.pdf". If every row was checked before, the
            // new visible rows are checked as well.
            FilterFilesCommand = new RelayCommand(() =>
            {
                if (AllModels != null && AllModels.Any())
                {
                    var checkall = IsAllCheckedForCurrentPage;
                    if (string.IsNullOrEmpty(SearchText))
                    {
                        // Replaces a null search with an empty string so that ToLower can be
                        // called; the empty string matches every path.
                        SearchText = string.Empty;
                    }
                    TranslateModels = new ObservableCollection<TranslateModel>(AllModels.Where(X => X.SourcePath.ToLower().Contains(SearchText.ToLower())
                        && (SelectedFileExtessions == null || !SelectedFileExtessions.Any() || SelectedFileExtessions.Contains(Path.GetExtension(X.SourcePath).ToLower()))).ToList());
                    if (checkall)
                    {
                        TranslateModels.ForEach(X =>
                        {
                            X.IsChecked = true;
                        });
                    }
                    UpdateIndexs();
                }
            });
            // Requests cancellation of the whole run and broadcasts "CancelTranslate".
            CancelTranslatesCommand = new RelayCommand(() =>
            {
                IsCancelAll = true;
                MessageBase.Notify("CancelTranslate", "");
            }, () =>
            {
                // WPF re-queries this often, so it also refreshes the quick-show flag, the
                // selected and total counts, and the per-category checked counts. The command
                // itself is enabled only while a run is busy and no files are being gathered.
                IsQuickShow = TranslateModels != null && TranslateModels.Any(X => X.IsChecked);
                if (TranslateModels != null&& TranslateModels.Any())
                {
                    SelectedCount = TranslateModels.Count(X => X.IsChecked);
                    AllCount = TranslateModels.Count;
                }
                else
                {
                    SelectedCount = 0;
                    AllCount = 0;
                }
                if (SelectedModels != null && SelectedModels.Any())
                {
                    if (TranslateModels != null)
                    {
                        if (TranslateModels.Any(X => X.IsChecked))
                        {
                            SelectedModels.ForEach(X =>
                            {
                                X.Message = TranslateModels.Count(Y => Y.StartFileType == X.StartFileType && Y.IsChecked).ToString();

                            });
                        }
                    }
                }
                return IsBusy && !IsGetFilesBusy;
            });

            // Removes one row from both lists and renumbers. Disabled while any translation runs.
            DeleteCurrentTranslateCommand = new RelayCommand<TranslateModel>(model =>
            {
                AllModels.Remove(model);
                TranslateModels.Remove(model);
                UpdateIndexs();
            }, model =>
            {
                return !CacheService.Current.IsTranslating;
            });

            // Starts a single row. CurrentModels becomes that row alone, which the message
            // handlers need before they act. It is marked Ready, made the active TranslateModel,
            // and sent with "StartFromFilesTranslate". A run already in progress only shows a
            // message.
            StartCurrentTranslateCommand = new RelayCommand<TranslateModel>(async model =>
            {
                if (CacheService.Current.IsTranslating)
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_Translating);
                    return;
                }
                CurrentModels = TranslateModels.Where(x => x == model).ToList();
                CurrentModels.ForEach(X => X.Status = TranslateStatus.Ready);
                TranslateModel = model;
                MessageBase.NotifyObject("StartFromFilesTranslate", model);
            }, model =>
            {
                if (CacheService.Current.IsOffVersion) {

                    if (CacheService.Current.OffType == OffType.WelsaRaLight) {
                        return !CacheService.Current.IsTranslating && model.SecretLevel != null;
                    }
                }
                return !CacheService.Current.IsTranslating;
            });
            // Starts all checked visible rows. Their completion fields, percent and split flag are
            // reset, they are marked Ready, and the list is broadcast with
            // "StartFromFilesTranslate".
            StartTranslatesCommand = new RelayCommand(async () =>
            {
                if (CacheService.Current.IsTranslating)
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_Translating);
                    return;
                }
                var currentmodels = TranslateModels.Where(x => x.IsChecked).ToList();
                CurrentModels = currentmodels;
                CurrentModels.ForEach(X => {
                    X.CompleteStatus = TranslateCompleteStatus.None;
                    X.IsComplete = false;
                    X.Percent = 0;
                    X.IsSplit = false;
                });
                CurrentModels.ForEach(X => { X.Status = TranslateStatus.Ready; });
                MessageBase.NotifyObject("StartFromFilesTranslate", currentmodels);
            }, () =>
            {
                // Refreshes which sections the shared options dialog shows each time WPF
                // re-queries this command.
                UpdateSelectedModelsStatusForTranslateOptions();
                // In WelsaRaLight mode, every visible row, not only the checked ones, must have a
                // secret level. The other conditions match the general branch below.
                if (CacheService.Current.IsOffVersion) {
                    if (CacheService.Current.OffType == OffType.WelsaRaLight) {
                        if (!CacheService.Current.IsTranslating && TranslateModels != null)
                        {
                            if (TranslateModels.Any(X => X.IsChecked))
                            {
                                if (!TranslateModels.Any(X => X.Status == TranslateStatus.Translating))
                                {
                                    if (!TranslateModels.Any(X => X.Status == TranslateStatus.Canceling))
                                    {
                                        return TranslateModels.All(X=>!string.IsNullOrEmpty(X.SecretLevel));
                                    }
                                }
                            }
                        }
                        return false;
                    }
                }
                // Enabled only when nothing is translating, at least one visible row is checked,
                // and no visible row is Translating or Canceling.
                if (!CacheService.Current.IsTranslating && TranslateModels != null)
                {
                    if (TranslateModels.Any(X => X.IsChecked))
                    {
                        if (!TranslateModels.Any(X => X.Status == TranslateStatus.Translating))
                        {
                            if (!TranslateModels.Any(X => X.Status == TranslateStatus.Canceling))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            });
            // Deletes checked visible rows from both lists and renumbers them. Enabled only when
            // some visible row is checked.
            DeleteSelectItemsCommand = new RelayCommand(() =>
            {
                TranslateModels.Where(X => X.IsChecked).ToList().ForEach(X =>
                {
                    AllModels.Remove(X);
                    TranslateModels.Remove(X);
                });
                UpdateIndexs();
            }, () => TranslateModels != null && TranslateModels.Any(X => X.IsChecked));
            // Sets the check state of every visible row.
            ChangedCheckedAllCommand = new RelayCommand<bool>(ischecked =>
            {
                TranslateModels.ForEach(x => x.IsChecked = ischecked);
            }, ischceked =>
            {

                if (TranslateModels != null && TranslateModels.Any())
                {
                    IsAllCheckedForCurrentPage = TranslateModels.All(X => X.IsChecked);
                }
                return TranslateModels != null && TranslateModels.Any() && !CacheService.Current.IsTranslating;
            });

            // true rebuilds the default option lists through UseDirectoryLayout. false rebuilds
            // the flat list from the de-duplicated OpenFileDics paths, but only when that
            // dictionary has entries.
            ChangedLayoutCommand = new RelayCommand<bool>(val =>
            {

                if (val)
                {
                    UseDirectoryLayout();
                }
                else
                {
                    if (OpenFileDics.Any())
                    {
                        AllFilesLayout(OpenFileDics.SelectMany(x => x.Value).Distinct().ToArray());
                    }
                }
            });



            // Creates the shared options view model if it is missing and at least one visible row
            // is checked.
            ShowTranslateOptions4MutilCommand = new RelayCommand(() =>
            {
                var selectmodels = TranslateModels.Where(x => x.IsChecked).ToList();
                if (selectmodels.Any())
                {
                    SetTranslateOptionsViewModel = SetTranslateOptionsViewModel ?? new SetTranslateOptionsViewModel(false);
                }
            });

            ShowTranslateOptionsCommand = new RelayCommand<TranslateModel>(model =>
            {

            });
            // Shows the file or folder picker, then gathers matching files on a background task.
            // The callback flag toggles IsCanGetFile and IsGetFilesBusy in opposite directions,
            // and the result is added through AllFilesLayout after de-duplication.
            OpenFilesToTranslateCommand = new RelayCommand(async () =>
            {
                var o = LocalHelper.LocalHelper.GetDirSelectFiles();
                if (o != null)
                {
                    var ret = await this.ExecuteRequestHandleAsync(GetAllFiles(o), "GetDirSelectFiles", null,false,true, val  =>
                    {
                        IsCanGetFile = !val;
                        IsGetFilesBusy = val;
                    });
                    if (ret != null && ret.Any())
                    {
                        AllFilesLayout(ret.Distinct().ToArray());
                    }
                }
            });
        }
        /// <summary>
        /// Resets the check-all flag and the search text. In WelsaRaLight mode it also unchecks all
        /// level and filter entries. The visible list itself is not rebuilt here.
        /// </summary>
        private void ClearSearch()
        {
            IsAllCheckedForCurrentPage = false;
            SearchText = null;
            if (CacheService.Current.IsOffVersion)
            {
                if (CacheService.Current.OffType == OffType.WelsaRaLight)
                {
                    Secrets.ToList().ForEach(x => x.IsChecked = false);
                    SecretsFilters.ToList().ForEach(x => x.IsChecked = false);
                    IsAnyFilterChecked = false;
                    RaisePropertyChanged("IsAnyFilterChecked");
                }
            }
        }
        /// <summary>
        /// Copies the dialog's settings onto one row. With OutputDirType.SourceDir the output
        /// folder becomes the source file's own folder. Example: C:\a\b.pdf writes to C:\a.
        /// </summary>
        private void SetTranslateOptions(TranslateModel model, SetTranslateOptionsViewModel VM)
        {
            model.OutputDirType = VM.OutputDirType.OutputDirType;
            model.TranslateDir = VM.OutputPath;
            if (model.OutputDirType == OutputDirType.SourceDir)
            {
                model.TranslateDir = Path.GetDirectoryName(model.SourcePath);
            }
            model.SourceLang = VM.SourceLang.LangCode;
            model.TargetLang = VM.TargetLang.LangCode;
            model.DoubleLangType = DoubleLangStringConverter(VM.DoubleLangItem.DoubleLangEnum.ToString());
            // With splitting on, PreSplitCount and SplitPages both take the dialog's count; with
            // splitting off, SplitPages is null and PreSplitCount keeps its old value.
            if (VM.IsCheckedSplit)
            {
                model.PreSplitCount = VM.SplitCountWithShift;
                model.SplitPages = model.PreSplitCount;
            }
            else
            {
                model.SplitPages = null;
            }
            model.IsOutput = VM.IsShowTypes;
            // The output format is copied only when the dialog shows the type choice; otherwise
            // the row keeps its previous OutputType.
            if (model.IsOutput)
            {
                model.OutputType = VM.SplitOutput.Key;
            }
            model.TranslateMode = VM.TranslateMode.Tag;
            model.IsDetectSource = VM.IsDetectSource;
            model.IsCountinueTransWhenDetectSourceWrong = VM.IsCountinueTransWhenDetectSourceWrong;
        }
        /// <summary>
        /// Decides which sections the shared dialog shows for the checked rows. Any row that
        /// IsSplitSet rejects hides both; all PDF shows both; all images shows types only; all Word
        /// shows split only; PDF plus Word without images shows split; PDF plus images shows types;
        /// any other mix hides both. With no checked row, All over the empty set is true, so both
        /// sections are shown.
        /// </summary>
        private void UpdateSelectedModelsStatusForTranslateOptions()
        {
            if (this.SetTranslateOptionsViewModel != null &&
            TranslateModels != null && TranslateModels.Any())
            {
                // Deferred query: each Any and All below enumerates the checked rows again.
                var selected = TranslateModels.Where(X => X.IsChecked);
                if (selected.Any(x => !LocalHelper.LocalHelper.IsSplitSet(x.SourcePath)))
                {
                    SetTranslateOptionsViewModel.IsShowSplit = false;
                    SetTranslateOptionsViewModel.IsShowTypes = false;

                }
                else if (selected.All(x => LocalHelper.LocalHelper.isPdf(x.SourcePath)))
                {
                    SetTranslateOptionsViewModel.IsShowSplit = true;
                    SetTranslateOptionsViewModel.IsShowTypes = true;
                }
                else if (selected.All(x => LocalHelper.LocalHelper.isImage(x.SourcePath)))//图片
                {
                    SetTranslateOptionsViewModel.IsShowSplit = false;
                    SetTranslateOptionsViewModel.IsShowTypes = true;
                }
                else if (selected.All(x => LocalHelper.LocalHelper.isWord(x.SourcePath)))//Word
                {
                    SetTranslateOptionsViewModel.IsShowTypes = false;
                    SetTranslateOptionsViewModel.IsShowSplit = true;
                }
                else
                {
                    if (selected.Any(x => LocalHelper.LocalHelper.isWord(x.SourcePath)))//PDF+Word
                    {
                        if (selected.Any(x => LocalHelper.LocalHelper.isPdf(x.SourcePath)))//PDF
                        {
                            if (!selected.Any(x => LocalHelper.LocalHelper.isImage(x.SourcePath)))
                            {
                                SetTranslateOptionsViewModel.IsShowTypes = false;
                                SetTranslateOptionsViewModel.IsShowSplit = true;
                                return;
                            }
                        }

                    }
                    // At this point PDF plus image is matched. If a PDF and an image are both
                    // checked, some row is non-Word, so the outer test always holds for that mix.
                    if (selected.Any(x => !LocalHelper.LocalHelper.isWord(x.SourcePath)))//PDF+Image
                    {
                        if (selected.Any(x => LocalHelper.LocalHelper.isPdf(x.SourcePath)))//PDF
                        {
                            if (selected.Any(x => LocalHelper.LocalHelper.isImage(x.SourcePath)))
                            {
                                SetTranslateOptionsViewModel.IsShowSplit = false;
                                SetTranslateOptionsViewModel.IsShowTypes = true;
                                return;
                            }
                        }
                    }
                    SetTranslateOptionsViewModel.IsShowSplit = false;
                    SetTranslateOptionsViewModel.IsShowTypes = false;
                }
            }
        }

        /// <summary>
        /// Gathers translatable files on a thread pool task. Each selected name is combined with
        /// the dialog's folder. Files are kept when their extension equals a filter from the
        /// comma-separated TranslateFileFormats, ignoring case, and folders are searched
        /// recursively for each filter. The result is de-duplicated. Example: filters ".pdf,.docx"
        /// and a selection of "a.PDF" plus folder "x" return a.PDF and every .pdf and .docx under
        /// x.
        /// </summary>
        Task<List<string>> GetAllFiles(OpenFileDialogEx o)
        {
            List<string> ret = null;

            return Task.Run(() =>
            {
                var Filters = LocalHelper.LocalHelper.TranslateFileFormats.Split(',');


                var lst = o.FileNames.Select(X => Path.Combine(o.SelectPath, X)).ToList();
                var Files = lst.Where(X => File.Exists(X)).ToArray();
                var DirWithFilters = lst.Where(X => Directory.Exists(X)).ToArray().Select(X => new { item = X, item2 = Filters.SelectMany(filte => Directory.GetFiles(X, "*" + filte, SearchOption.AllDirectories)).ToList() }).ToList();
                var source = lst.Select(str => new FileInfo(str)).ToList();

                // Directory.GetFiles with a three-letter extension pattern such as "*.doc" also
                // matches longer extensions such as ".docx", so overlapping filters can yield the
                // same path twice; the final Distinct removes those repeats.
                ret = source.Where(file => Filters.ToList().Any(f => f.ToLower() == file.Extension.ToLower())).Select(t => t.FullName)
            .Concat(source.Where(file => Directory.Exists(file.FullName)).ToList().SelectMany(file => Filters.SelectMany(filte => Directory.GetFiles(file.FullName, "*" + filte, SearchOption.AllDirectories))))

                .ToList().Distinct().ToList();
                return ret;
            });
        }

        /// <summary>
        /// Translates one row directly. It builds the request from the row, makes the row's
        /// CancelCommand cancel this run, records the event, and awaits TranslateSingleFromView,
        /// whose callbacks set the final status and busy text. It then pauses for 200 ms and
        /// invokes Complete, clears the split state, and sets TranslateModel to null.
        /// </summary>
        async Task TranslateSingle(TranslateModel model, Action Complete,
            Action Successed, Action Failed, Action Canceled)
        {
            TranslateModel = model;
            IsBusy = true;
            // Progress callback. The percent is rounded to whole units by formatting with "F0" and
            // parsing back, both with the current culture. Example: 42.6 becomes "43", then 43.
            // NaN becomes 0.
            Func<StepInfo<CS_MergeTranslateStep>, Task> cb = step =>
            {
                if (step.Child != null)
                {
                    if (step.Child.Name == CS_MergeTranslateStep.CS_TranslateStep)
                    {
                        StepInfo<CS_TranslateStep> child = ((StepInfo)step.Child).Child.To<CS_TranslateStep>();
                        var childname = child.Child.Name;
                        if (model.TotalSplitCount > 1)
                        {
                            model.Percent = ((StepInfo)step.Child).Child.Percent;
                        }
                    }
                    else
                    {
                        var mergename = step.Child.Name;
                    }
                }

                string P = double.IsNaN(step.Percent) ? "0" : step.Percent.ToString("F0");
                model.Percent = double.Parse(P);
                return Task.CompletedTask;
            };
            // Receives the number of parts a file is cut into; a row counts as split only when
            // there is more than one part.
            Func<int, Task> splitCount = count =>
            {
                model.TotalSplitCount = count;
                model.IsSplit = count > 1;
                return Task.CompletedTask;
            };

            // Counts finished parts and stops at the total, as the
            // FilesTranslate_SplitFileTranslated handler does.
            Func<string, Task> splitFileTranslated = str =>
            {
                if (model.TotalSplitCount > 1 && model.TotalSplitCount != model.CurrentSplitIndex)
                {
                    model.CurrentSplitIndex += 1;
                }
                return Task.CompletedTask;
            };


             
            // Each run gets its own token source; the CancelCommand set below is the only holder
            // that cancels it.
            var cancelTokenSource = new System.Threading.CancellationTokenSource();
            var sourcepath = model.SourcePath;
            // Pages per part are sent only when splitting was chosen; otherwise null is sent.
            model.SplitPages =   model.IsPreSplit ? model.PreSplitCount as int? : null;
            // A row without an output folder falls back to the stored "TranslatePath" setting.
            model.TranslateDir = model.TranslateDir ?? LocalClientService.GetDicStrsTableData("TranslatePath");
            // Mode chain example: a row holding "ExactMode" goes through
            // TranslateModeStringConverter2 to "OptimizeQuality" and is then parsed into
            // Core.Model.TranslateMode. Languages, output type and bilingual type are parsed from
            // their stored strings the same way.
            var TranslateArgs = new
            {
                messageId = Guid.NewGuid(),
                isDetectSrcLanguage = model.IsDetectSource,
                srcFullPath = model.SourcePath,
                tgtDir = model.TranslateDir,
                tgtFileTypeForPdfOrImage = model.OutputType.ToString().ToEnum<TgtFileTypeForPdfOrImage>(),
                srcLanguageType = model.SourceLang.ToEnum<LanguageType>(),
                tgtLanguageType = model.TargetLang.ToEnum<LanguageType>(),
                isDebug = CacheService.Current.IsDebug,
                translateMode = TranslateModeStringConverter2(model.TranslateMode).ToEnum<Core.Model.TranslateMode>(),
                splitPages = model.SplitPages,
                token = cancelTokenSource.Token,
                RunMode = RunMode.Normal,
                BilingualType = model.DoubleLangType.ToEnum<EBilingualType>()
            };
            var TranslateParam = new Core.ClientService.Client.TranslateParam()
            {
                MessageId = TranslateArgs.messageId,
                IsDetectSrcLanguage = TranslateArgs.isDetectSrcLanguage,
                SrcFullPath = TranslateArgs.srcFullPath,
                TgtDir = TranslateArgs.tgtDir,
                TgtFileTypeForPdfOrImage = TranslateArgs.tgtFileTypeForPdfOrImage,
                SrcLanguageType = TranslateArgs.srcLanguageType,
                TgtLanguageType = TranslateArgs.tgtLanguageType,
                BilingualType = TranslateArgs.BilingualType,
                EngineType = null,
                RunMode = TranslateArgs.RunMode,
                TranslateMode = TranslateArgs.translateMode,
                SplitPages = TranslateArgs.splitPages,
                PreviousPages = null,
                IsEnabledTerm = CacheService.Current.IsEnabledTerm
            }; 
            model.Status = TranslateStatus.Translating;

            Log.Info("TranslateSingle ->"+ TranslateArgs.ToString());
            // Replaces the row's cancel action for this run. The IsCancellationRequested check
            // keeps a second click from re-cancelling, and the row shows Canceling until the
            // cancel callback marks it Canceled.
            model.CancelCommand = new RelayCommand<TranslateModel>(_model =>
            {
                if (!cancelTokenSource.IsCancellationRequested)
                {
                    cancelTokenSource.Cancel();
                    _model.Status = TranslateStatus.Canceling;
                }
            });
            var rec = LocalClientService.RecordLocalEvent("Translate", model.SourcePath);
            BusyMessage = model.SourcePath;
            await TranslateSingleFromView(TranslateParam, @file => 
            {
                model.Status = TranslateStatus.Successed;
                model.CompleteFileType = GetFileType(Path.GetExtension(@file));
                model.TargetPath = @file;
                LocalClientService.SuccessedLocalEvent(@file, model.SourcePath, "Translate");
                Successed?.Invoke();
                BusyMessage = model.SourcePath + "->" + LangHelper.Language.StringLabel_Done;
            },

            exception =>
            {
                model.Status = TranslateStatus.Failed;
                LocalClientService.CancelOrFailedLocalEvent("Failed", "Translate", exception);
                model.Message = exception.ExceptionMessage();
                Failed?.Invoke();
                BusyMessage = model.SourcePath + "->" + LangHelper.Language.StringView_TranslateStatusFailed;
            }, () => 
            { 
                model.Status = TranslateStatus.Canceled;
                LocalClientService.CancelOrFailedLocalEvent("Canceled", "Translate", null);

                Canceled?.Invoke(); 
                BusyMessage = model.SourcePath + "->" + LangHelper.Language.StringMsg_Cancel;
            }, cb, splitCount, splitFileTranslated, TranslateArgs.token);
            // Short 200 ms pause after the request returns and before Complete runs and the split
            // counters are cleared.
            await Task.Delay(200);
            Complete?.Invoke();
            model.IsSplit = false;
            model.CurrentSplitIndex = 0;
            model.TotalSplitCount = 0;
            TranslateModel = null;
        }
        /// <summary>
        /// Ensures the output folder exists. If creating it throws, the error is logged, the folder
        /// is switched to the source file's own folder, and creation is tried again there.
        /// </summary>
        private static void HandleTargetDir(Core.ClientService.Client.TranslateParam TranslateParam)
        {
            try
            {
                if (!Directory.Exists(TranslateParam.TgtDir))
                {
                    Directory.CreateDirectory(TranslateParam.TgtDir);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
                TranslateParam.TgtDir = Path.GetDirectoryName(TranslateParam.SrcFullPath);
                HandleTargetDir(TranslateParam);
            }
        }

        /// <summary>
        /// Translates rows one after another and holds CacheService.Current.IsTranslating for the
        /// whole loop. Each pass updates the position, awaits the file, then reports 100 * done /
        /// total. Example: after the 2nd of 5 files, BusyPercent is 40. After the loop the busy
        /// state, counters and flags are reset, and word-count and lock refreshes are requested.
        /// </summary>
        async Task TranslateMutils(List<TranslateModel> models)
        {
            CacheService.Current.IsTranslating = true;
            models.ForEach(X => { X.Status = TranslateStatus.Ready; });
            IsBusy = true;
            TotalTranslateCount = models.Count;
            for (int i = 0; i < models.Count; i++)
            {
                CurrentTranslateIndex = i + 1;
                // Cancel is checked before each file. Rows with Index above the loop counter are
                // marked Canceled. Example: with Index equal to position + 1, a cancel seen before
                // the third of five files marks rows 3, 4 and 5.
                if (IsCancelAll)
                {
                    var others = models.Where(x=> x.Index > i);
                    if (others != null && others.Any())
                    {
                        others.ForEach(x => x.Status = TranslateStatus.Canceled);
                    }
                    break;
                }
                var model = models[i];
                BusyMessage = model.SourcePath;
                await TranslateSingle(model, () => 
                {
                }, null, null, null);
                BusyMessage = model.SourcePath + "->" + LangHelper.Language.StringLabel_Done;
                BusyPercent = (double)(i + 1) / (double)models.Count * 100d;
                await Task.Delay(200);
            }
            IsBusy = false;
            IsCancelAll = false;
            BusyPercent = 0;
            MessageBase.Notify("UpdateLeftWordsCount","");
            CommandManager.InvalidateRequerySuggested();
            CurrentTranslateIndex = TotalTranslateCount = 0;
            TranslateModel = null;
            CacheService.Current.IsTranslating = false;
            MessageBase.Notify("UpdateLockStatus","");
        }
        /// <summary>
        /// Rebuilds the bilingual, mode and output-format option lists from the cached defaults.
        /// Nothing inside is awaited, so all three run synchronously.
        /// </summary>
        private async void UseDirectoryLayout()
        {
            GetDefaultDoubleLang();

            GetDefaultTranslateMode();

            GetDefaultSplitInfo();
        }
        
        /// <summary>
        /// Loads all languages and selects the source and target saved in the current user's
        /// configuration. First throws if the saved code is not in the list.
        /// </summary>
        private async Task GetDefaultLang()
        {
            var everyLangs = await GetUserFlagsWithAll();
            this.Langs = new ObservableCollection<FlagModel>(everyLangs);
            var currentCfg = LocalClientService.GetUserConfiguration((Y, K) => Y == CacheService.Current.User.UserName.ToLower());
            this.SourceLang = Langs.First(X => X.LangCode == currentCfg.SoureLangCode);
            this.TargetLang = Langs.First(X => X.LangCode == currentCfg.TargetLangCode);
        }
        /// <summary>
        /// 获得用户的全部语言
        /// </summary>
        /// <returns></returns>
        public async Task<List<FlagModel>> GetUserFlagsWithAll()
        {
            if (CacheService.Current.IsOffVersion)
            {
                return CacheService.Current.OffVersionLangCodes.Select(x => new FlagModel
                {
                    LangCode = x,
                    Name = x.ToDisplayFlag()
                }).ToList();
            }
            return CacheService.Current.Flags.Select(X => new FlagModel
            {
                LangCode = X.LangCode
            }).ToList();
        }


        /// <summary>
        /// Display name for a language code, from ToLangString.
        /// </summary>
        public string GetFlagNameWithLangCode(string code)
        {
            return code.ToLangString();
        }

        /// <summary>
        /// Offers five bilingual layouts; the sentence-level ones are not listed. The cached layout
        /// is selected and checked only if it is among them, so a cached sentence layout leaves
        /// DoubleLangItem unchanged.
        /// </summary>
        private void GetDefaultDoubleLang()
        {
            DoubleLangItems = new ObservableCollection<DoubleLangVModel>
            {
                new DoubleLangVModel{ DoubleLangEnum= Client.EntityModels.Login.DoubleLangEnum.CloseDoubleLang , Name=LangHelper.Language.StringMenu_EBilingualTypeNone },
                new DoubleLangVModel{ DoubleLangEnum= Client.EntityModels.Login.DoubleLangEnum.BeforeParagraph , Name=LangHelper.Language.StringMenu_EBilingualTypeCrossParagraphAndSourceFirst },
                new DoubleLangVModel{ DoubleLangEnum=Client.EntityModels.Login.DoubleLangEnum.AfterParagraph , Name=LangHelper.Language.StringMenu_EBilingualTypeCrossParagraphAndDestinationFirst },
                new DoubleLangVModel{ DoubleLangEnum=Client.EntityModels.Login.DoubleLangEnum.BeforePage , Name=LangHelper.Language.StringMenu_EBilingualTypeCrossPageAndSourceFirst },
                new DoubleLangVModel{ DoubleLangEnum=Client.EntityModels.Login.DoubleLangEnum.AfterPage , Name=LangHelper.Language.StringMenu_EBilingualTypeCrossPageAndDestinationFirst },
            };
            if (DoubleLangItems.Any(x=>x.DoubleLangEnum == CacheService.Current.DoubleLangEnum))
            {
                this.DoubleLangItem = DoubleLangItems.Single(x => x.DoubleLangEnum == CacheService.Current.DoubleLangEnum);
                this.DoubleLangItem.IsChecked = true;
            }
        }
        /// <summary>
        /// Offers three modes whose Tags match the cached mode's enum name exactly, including case;
        /// a cached mode with another name leaves TranslateMode unchanged.
        /// </summary>
        private void GetDefaultTranslateMode()
        {
            TranslateModes = new ObservableCollection<MenuInfoVModel>
            {
                new MenuInfoVModel{ Header = LangHelper.Language.StringMenu_ExactMode , Tag="Exact" },
                new MenuInfoVModel{ Header = LangHelper.Language.StringMenu_NormalMode , Tag="Normal" },
                new MenuInfoVModel{ Header = LangHelper.Language.StringMenu_OCRMode , Tag="OCR" }
            };
            if (TranslateModes.Any(x => x.Tag.ToString() == CacheService.Current.TranslateMode.ToString()))
            {
                this.TranslateMode = TranslateModes.Single(x => x.Tag.ToString() == CacheService.Current.TranslateMode.ToString());
                this.TranslateMode.IsChecked = true;
            }
        }
        /// <summary>
        /// Output formats with Auto checked and selected by default; the image paths are pack URIs
        /// into the Client.Common assembly.
        /// </summary>
        private void GetDefaultSplitInfo()
        {
            FileTypes = new ObservableCollection<KeyValueModel<int, FileTypeV2Model>>
            {
                new KeyValueModel<int,  FileTypeV2Model>(0, new  FileTypeV2Model{  FileType = TgtFileTypeForPdfOrImage.Auto, IsChecked=true, Name = LangHelper.Language.StringLabel_ConverterAuto}),
                new KeyValueModel<int,  FileTypeV2Model>(1,new  FileTypeV2Model{  FileType = TgtFileTypeForPdfOrImage.Docx, IsChecked=false, ImagePath = "/Client.Common;component/Images/Common/WordE.png", Name =LangHelper.Language.StringLabel_ConverterDocx}),
                new KeyValueModel<int,  FileTypeV2Model>(2,new  FileTypeV2Model{  FileType = TgtFileTypeForPdfOrImage.Xlsx, ImagePath = "/Client.Common;component/Images/Common/ExcelE.png", Name = LangHelper.Language.StringLabel_ConverterXlsx}),
                new KeyValueModel<int,  FileTypeV2Model>(3,new  FileTypeV2Model{  FileType = TgtFileTypeForPdfOrImage.Pptx, ImagePath = "/Client.Common;component/Images/Common/PPTE.png", Name =LangHelper.Language.StringLabel_ConverterPptx}),
            };
            this.FileType = FileTypes.First();
        }

        /// <summary>
        /// Adds rows for the given paths with defaults from the cache: the first source-flag
        /// language; a target taken from LanguageType.SourceLanguage in the off version or from the
        /// first target flag online; the cached bilingual layout and mode; and the stored output
        /// folder. Word and PDF files default to pre-split, and image and PDF files to a selectable
        /// output type.
        /// </summary>
        private void AllFilesLayout(string[] files)
        {
            var sourcecode = Client.Service.StaticService.CacheService.Current.Flags.FirstOrDefault(T => T.IsSourceLang).LangCode;
            var targetcode = Client.Service.StaticService.CacheService.Current.IsOffVersion ? LanguageType.SourceLanguage.ToString() : Client.Service.StaticService.CacheService.Current.Flags.FirstOrDefault(T => T.IsTargetLang).LangCode;
            var doublelang = DoubleLangStringConverter(Client.Service.StaticService.CacheService.Current.DoubleLangEnum.ToString());
            var translatemode = TranslateModeStringConverter(Client.Service.StaticService.CacheService.Current.TranslateMode.ToString());
            var userDirTranslated = LocalClientService.GetDicStrsTableData("TranslatePath");
            // First load: one row per path, indexed by its position in the input, starting at 1.
            if (TranslateModels == null || !TranslateModels.Any())
            {
                TranslateModels = new ObservableCollection<TranslateModel>(files.Select(x => new TranslateModel
                {
                    SourcePath = x,
                    StartFileType = GetFileType(Path.GetExtension(x)),
                    Index = (files.ToList()).IndexOf(x) + 1,
                    SourceLang = sourcecode,
                    TargetLang = targetcode,
                    DoubleLangType = doublelang,
                    HasChilds = false,
                    TranslateMode = translatemode,
                    IsPreSplit = LocalHelper.LocalHelper.isWord(x) || LocalHelper.LocalHelper.isPdf(x),
                    OutputType = Enums.SplitOutputType.Auto,
                    TranslateDir = userDirTranslated,
                    IsOutput = LocalHelper.LocalHelper.isImage(x) || LocalHelper.LocalHelper.isPdf(x),
                     


                }).ToList());
            }
            else
            {
                // Adding to an existing list: the search and filters are cleared and the full list
                // is restored first, so new rows are never added to a filtered view.
                ClearSearch();
                TranslateModels = new ObservableCollection<TranslateModel>(AllModels);
                var currentIndex = TranslateModels.Count + 1;
                // Paths already queued are skipped by exact string comparison. New indexes
                // continue after the current count. Example: 3 rows queued and new files [x, y]
                // give x index 4 and y index 5.
                TranslateModels.AddRange(files.Except(TranslateModels.Select(x => x.SourcePath)).Select(X => new TranslateModel
                {
                    SourcePath = X,
                    StartFileType = GetFileType(Path.GetExtension(X)),
                    Index = (files.ToList()).IndexOf(X) + currentIndex,
                    SourceLang = sourcecode,
                    TargetLang = targetcode,
                    DoubleLangType = doublelang,
                    HasChilds = false,
                    TranslateMode = translatemode,
                    IsPreSplit = LocalHelper.LocalHelper.isWord(X) || LocalHelper.LocalHelper.isPdf(X),
                    OutputType = Enums.SplitOutputType.Auto,
                    TranslateDir = userDirTranslated,
                    IsOutput = LocalHelper.LocalHelper.isImage(X) || LocalHelper.LocalHelper.isPdf(X),
                     
                }).ToList());
                // The last row becomes the active TranslateModel.
                TranslateModel = TranslateModels.Last();
            }

            // AllModels is rebuilt from the visible list, which at this point holds every row.
            AllModels = new List<TranslateModel>(TranslateModels.ToList());



        }

        /// <summary>
        /// Maps a cached mode name, ignoring case, to the name stored on rows: "Exact" becomes
        /// "ExactMode". Unknown names become "None".
        /// </summary>
        public string TranslateModeStringConverter(string localdl)
        {
            switch (localdl.ToLower())
            {
                case "normal":
                    return "NormalMode";
                case "exact":
                    return "ExactMode";
                case "ocr":
                    return "OCRMode";

                default:
                    return "None";
            }
        }
        /// <summary>
        /// Maps a row's stored mode name to the request's mode name, ignoring case: "NormalMode"
        /// becomes "OptimizeSpeed". Unknown names become "None".
        /// </summary>
        public static string TranslateModeStringConverter2(string localdl)
        {
            switch (localdl.ToLower())
            {
                case "normalmode":
                    return "OptimizeSpeed";
                case "exactmode":
                    return "OptimizeQuality";
                case "ocrmode":
                    return "Ocr";

                default:
                    return "None";
            }
        }
        /// <summary>
        /// Maps DoubleLangEnum member names to bilingual type names, with exact, case-sensitive
        /// matching. Example: "AfterPage" becomes "CrossPageAndDestinationFirst". Any other name
        /// becomes "None".
        /// </summary>
        public string DoubleLangStringConverter(string localdl)
        {
            switch (localdl)
            {
                case nameof(Client.EntityModels.Login.DoubleLangEnum.CloseDoubleLang):
                    return "None";
                case nameof(Client.EntityModels.Login.DoubleLangEnum.BeforeParagraph):
                    return "CrossParagraphAndSourceFirst";
                case nameof(Client.EntityModels.Login.DoubleLangEnum.AfterParagraph):
                    return "CrossParagraphAndDestinationFirst";
                case nameof(Client.EntityModels.Login.DoubleLangEnum.BeforeSentence):
                    return "CrossSentenceAndSourceFirst";
                case nameof(Client.EntityModels.Login.DoubleLangEnum.AfterSentence):
                    return "CrossSentenceAndDestinationFirst";
                case nameof(Client.EntityModels.Login.DoubleLangEnum.BeforePage):
                    return "CrossPageAndSourceFirst";
                case nameof(Client.EntityModels.Login.DoubleLangEnum.AfterPage):
                    return "CrossPageAndDestinationFirst";

                default:
                    return "None";
            }
        }

        /// <summary>
        /// Classifies a file by its extension, including the leading dot as Path.GetExtension
        /// returns it, ignoring case. Example: ".JPG" gives Image. An extension containing "htm",
        /// such as ".html" or ".mhtml", gives HTML, and anything else, including an empty string,
        /// gives Files.
        /// </summary>
        public static TransFileType GetFileType(string fileType)
        {
            var t = TransFileType.Files;
            switch (fileType.ToLower())
            {
                case ".bmp":
                case ".jpeg":
                case ".jpg":
                case ".gif":
                case ".jfif":
                case ".jp2":
                case ".png":
                case ".tif":
                case ".tiff":
                    t = TransFileType.Image;
                    break;
                case ".doc":
                case ".docx":
                    t = TransFileType.Word;
                    break;
                case ".ppt":
                case ".pptx":
                    t = TransFileType.PPT;
                    break;
                case ".xls":
                case ".xlsx":
                    t = TransFileType.Excel;
                    break;
                case ".txt":
                    t = TransFileType.TXT;
                    break;
                case ".pdf":
                    t = TransFileType.PDF;
                    break;
                case ".odt":
                    t = TransFileType.ODT;
                    break;
                default:
                    if (fileType.ToLower().Contains("htm"))
                    {
                        t = TransFileType.HTML;
                    }
                    break;
            }
            return t;
        }

        /// <summary>
        /// Runs the merge-translate request through ExecuteRequestHandleAsync. The error callback
        /// sends OperationCanceledException, including its subclass TaskCanceledException, to
        /// canceled and every other exception to Failed. Successes runs only when the returned path
        /// is non-empty, and the path is returned either way.
        /// </summary>
        public async Task<string> TranslateSingleFromView(Core.ClientService.Client.TranslateParam TranslateParam,
             Action<string> Successes, Action<Exception> Failed, Action canceled,
            Func<StepInfo<CS_MergeTranslateStep>, Task> cb = null,
            Func<int, Task> splitCount = null,
            Func<string, Task> splitFileTranslated = null, System.Threading.CancellationToken token = default(System.Threading.CancellationToken))
        {
            
            var str = await this.ExecuteRequestHandleAsync(Core.ClientService.Client.ClientManager.MergeTranslateFileAsync(TranslateParam, cb, splitCount, splitFileTranslated, token), "MergeTranslateFileAsync", exception =>
                 {
                     switch (exception)
                     {
                         case OperationCanceledException ex1:
                             canceled.Invoke();
                             break;
                         default:
                             Failed.Invoke(exception);
                             break;
                     }
                 }, false, false, null);
            if (!string.IsNullOrEmpty(str))
            {
                Successes.Invoke(str);
            }
            return str;
        }
    }
}
