/*
 * Holds the translation settings a dialog edits for one job: source and target language, bilingual
 * layout, page splitting, output format, translation mode and output folder. After storing a
 * user-chosen setting, most setters call NotifyAction so the owner can react to every edit, then
 * raise PropertyChanged for binding. The constructor wires the commands. When the view model is
 * not opened for a single item, it then fills each option list from CacheService and the local
 * string table and picks defaults. For a single item, the caller instead assigns TranslateModel
 * and calls UpdateTranslateOptionsStatus, which rebuilds the same lists and selects the saved
 * values.
 */
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.Components.Enums;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.Model;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;

namespace Client.Modules.Components.ViewModels
{
    using Extessions = Client.Modules.Components.LocalHelper.Extessions;

    /// <summary>
    /// Each Get method rebuilds its option list as a new collection. Selected items must therefore
    /// be picked again from the fresh collection, which both initialisation paths do right after
    /// each rebuild.
    /// </summary>
    public class SetTranslateOptionsViewModel : Client.Common.ViewModel.ViewModelBase
    {
        /// <summary>
        /// Backing field; it is false until set from TranslateModel or by the user, and it is
        /// forced back to false when IsDetectSource is switched off.
        /// </summary>
        private bool _IsCountinueTransWhenDetectSourceWrong;

        /// <summary>
        /// StartTranslateCommand invokes this with the current instance without a null check, so it
        /// must be assigned before the command can run.
        /// </summary>
        public Action<SetTranslateOptionsViewModel> ToTranslateAction { get; set; }
        public ICommand StartTranslateCommand { get; set; }


        public bool IsCountinueTransWhenDetectSourceWrong
        {
            get { return _IsCountinueTransWhenDetectSourceWrong; }
            set
            {
                // Notifies only on a real change, so assigning the value it already has causes no
                // NotifyAction call.
                if (value != _IsCountinueTransWhenDetectSourceWrong)
                {
                    _IsCountinueTransWhenDetectSourceWrong = value;
                    if (NotifyAction != null)
                        NotifyAction(this);
                    RaisePropertyChanged("IsCountinueTransWhenDetectSourceWrong");
                }
            }
        }

        private bool _IsDetectSource = true;
        public bool IsDetectSource
        {
            get { return _IsDetectSource; }
            set
            {
                if (value != _IsDetectSource)
                {
                    _IsDetectSource = value;
                    if (NotifyAction != null)
                        NotifyAction(this);
                    // Continuing past a wrong source detection depends on detection being on, so
                    // switching detection off also clears that flag; the nested set calls
                    // NotifyAction a second time only if the flag was true.
                    if (!value)
                    {
                        IsCountinueTransWhenDetectSourceWrong = false;
                    }
                    RaisePropertyChanged("IsDetectSource");
                }
            }
        }
        private string _TranslatePath;

        public string TranslatePath
        {
            get { return _TranslatePath; }
            set { _TranslatePath = value; RaisePropertyChanged("TranslatePath"); }
        }

        private DoubleLangVModel _DoubleLangItem;

        public DoubleLangVModel DoubleLangItem
        {
            get { return _DoubleLangItem; }
            set
            {
                if (_DoubleLangItem != value)
                {
                    _DoubleLangItem = value;
                    if (NotifyAction != null)
                        NotifyAction(this);
                    RaisePropertyChanged("DoubleLangItem");
                }
            }
        }
        private ObservableCollection<DoubleLangVModel> _DoubleLangItems;

        public ObservableCollection<DoubleLangVModel> DoubleLangItems
        {
            get { return _DoubleLangItems; }
            set { _DoubleLangItems = value; RaisePropertyChanged("DoubleLangItems"); }
        }
        private bool _IsShowSplit = true;

        /// <summary>
        /// Display flags set by UpdateSelectedModelsStatusForTranslateOptions from the file type.
        /// Unlike the option setters, these do not call NotifyAction.
        /// </summary>
        public bool IsShowSplit
        {
            get { return _IsShowSplit; }
            set
            {
                _IsShowSplit = value;
                RaisePropertyChanged("IsShowSplit");
            }
        }
        private bool _IsCheckedSplit;

        public bool IsCheckedSplit
        {
            get { return _IsCheckedSplit; }
            // There is no change check, so every assignment, even of the same value, calls
            // NotifyAction.
            set
            {
                _IsCheckedSplit = value;
                if (NotifyAction != null)
                    NotifyAction(this);
                RaisePropertyChanged("IsCheckedSplit");
            }
        }

        private bool _IsShowLangs = true;

        public bool IsShowLangs
        {
            get { return _IsShowLangs; }
            set
            {
                _IsShowLangs = value;
                RaisePropertyChanged("IsShowLangs");
            }
        }

        private bool _IsShowTypes = true;

        public bool IsShowTypes
        {
            get { return _IsShowTypes; }
            set
            {
                _IsShowTypes = value;
                RaisePropertyChanged("IsShowTypes");
            }
        }

        private bool _IsShowDoubleLangs = true;

        public bool IsShowDoubleLangs
        {
            get { return _IsShowDoubleLangs; }
            set
            {
                _IsShowDoubleLangs = value;
                RaisePropertyChanged("IsShowDoubleLangs");
            }
        }

        /// <summary>
        /// Starts at 2 and is replaced by TranslateModel.PreSplitCount only when the split panel is
        /// shown.
        /// </summary>
        private int _SplitCountWithShift = 2;

        public int SplitCountWithShift
        {
            get { return _SplitCountWithShift; }
            set
            {
                _SplitCountWithShift = value;
                if (NotifyAction != null)
                    NotifyAction(this);
                RaisePropertyChanged("SplitCountWithShift");
            }
        }
        private LangModel _translatemode;
        public LangModel TranslateMode
        {
            get { return _translatemode; }
            set
            {
                _translatemode = value;
                if (NotifyAction != null)
                    NotifyAction(this);
                RaisePropertyChanged("TranslateMode");
            }
        }

        private ObservableCollection<LangModel> _TranslateModes;

        public ObservableCollection<LangModel> TranslateModes
        {
            get { return _TranslateModes; }
            set { _TranslateModes = value; RaisePropertyChanged("TranslateModes"); }
        }
        private LangModel _DoubleLang;

        public LangModel DoubleLang
        {
            get { return _DoubleLang; }
            set
            {
                _DoubleLang = value;
                if (NotifyAction != null)
                    NotifyAction(this);
                RaisePropertyChanged("DoubleLang");
            }
        }

        private ObservableCollection<LangModel> _DoubleLangs;

        public ObservableCollection<LangModel> DoubleLangs
        {
            get { return _DoubleLangs; }
            set { _DoubleLangs = value; RaisePropertyChanged("DoubleLangs"); }
        }
        private ObservableCollection<FlagModel> _Langs;

        public ObservableCollection<FlagModel> Langs
        {
            get { return _Langs; }
            set { _Langs = value; RaisePropertyChanged("Langs"); }
        }
        private ObservableCollection<FlagModel> _Langs1;

        public ObservableCollection<FlagModel> Langs1
        {
            get { return _Langs1; }
            set { _Langs1 = value; RaisePropertyChanged("Langs1"); }
        }
        private FlagModel _SourceLang;

        public FlagModel SourceLang
        {
            get { return _SourceLang; }
            set
            {
                // Picking the current target as the new source swaps the pair. The old source code
                // is read before the field is overwritten, and the target then becomes the Langs1
                // entry with that code. Example: source de, target en, the user picks en as
                // source, giving source en and target de. This needs a previous source, and Single
                // throws unless Langs1 holds exactly one entry with the code. The nested
                // TargetLang set sends its own notifications before this setter's.
                if (value == TargetLang)
                {
                    var code = _SourceLang.LangCode;
                    _SourceLang = value;
                    TargetLang = Langs1.Single(x => x.LangCode == code);
                }
                else
                {
                    _SourceLang = value;
                }
                if (NotifyAction != null)
                    NotifyAction(this);
                RaisePropertyChanged("SourceLang");
            }
        }
        private FlagModel _TargetLang;

        public FlagModel TargetLang
        {
            get { return _TargetLang; }
            set
            {
                // Mirror of SourceLang: choosing the current source as target moves the old target
                // code into Langs. The nested SourceLang set compares against the already-updated
                // _TargetLang, so the swap does not bounce back.
                if (value == SourceLang)
                {
                    var code = _TargetLang.LangCode;
                    _TargetLang = value;
                    SourceLang = Langs.Single(x => x.LangCode == code);
                }
                else
                {
                    _TargetLang = value;
                }

                if (NotifyAction != null)
                    NotifyAction(this);

                RaisePropertyChanged("TargetLang");
            }
        }

        private SplitOutputModel _SplitOutput;

        public SplitOutputModel SplitOutput
        {
            get { return _SplitOutput; }
            set
            {
                // Notifies only when a different output model is assigned.
                if (_SplitOutput != value)
                {
                    _SplitOutput = value;
                    if (NotifyAction != null)
                        NotifyAction(this);
                    RaisePropertyChanged("SplitOutput");
                }
            }
        }

        private ObservableCollection<SplitOutputModel> _SplitOutputs;

        public ObservableCollection<SplitOutputModel> SplitOutputs
        {
            get { return _SplitOutputs; }
            set { _SplitOutputs = value; RaisePropertyChanged("SplitOutputs"); }
        }

        private string _ExportPath;

        public string ExportPath
        {
            get { return _ExportPath; }
            set { _ExportPath = value; RaisePropertyChanged("ExportPath"); }
        }

        private string _OutputPath;

        public string OutputPath
        {
            get { return _OutputPath; }
            set
            {
                _OutputPath = value;
                // Assigning the same text as CustomPath skips NotifyAction. Otherwise the owner is
                // notified, and while UserSelect is the chosen type the path is stored in
                // CustomPath, which the UserSelect case of OutputDirType later restores.
                if (value != CustomPath)
                {
                    if (NotifyAction != null)
                        NotifyAction(this);
                    if (OutputDirType != null && OutputDirType.OutputDirType == Client.Modules.Components.Enums.OutputDirType.UserSelect)
                        this.CustomPath = value;
                }
                RaisePropertyChanged("OutputPath");
            }
        }

        private string _CustomPath;

        /// <summary>
        /// Last folder chosen for UserSelect; this plain setter does not call NotifyAction.
        /// </summary>
        public string CustomPath
        {
            get { return _CustomPath; }
            set { _CustomPath = value; RaisePropertyChanged("CustomPath"); }
        }
        private ObservableCollection<OutputVModel> _OutputDirTypes;

        public ObservableCollection<OutputVModel> OutputDirTypes
        {
            get { return _OutputDirTypes; }
            set { _OutputDirTypes = value; RaisePropertyChanged("OutputDirTypes"); }
        }

        private OutputVModel _OutputDirType;

        public OutputVModel OutputDirType
        {
            get { return _OutputDirType; }
            set
            {
                // The field is stored before the switch because the OutputPath setter reads
                // OutputDirType to decide whether to copy the path into CustomPath.
                _OutputDirType = value;
                if (value != null)
                {
                    switch (value.OutputDirType)
                    {
                        case Client.Modules.Components.Enums.OutputDirType.ApplicationDir:
                            // Uses the folder saved under "TranslatePath" in the local string
                            // table.
                            this.OutputPath = LocalClientService.GetDicStrsTableData("TranslatePath");
                            break;
                        case Client.Modules.Components.Enums.OutputDirType.SourceDir:
                            // SourceDir carries no folder of its own, so OutputPath is cleared to
                            // null.
                            this.OutputPath = null;
                            break;
                        case Client.Modules.Components.Enums.OutputDirType.UserDesktop:
                            this.OutputPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                            break;
                        case Client.Modules.Components.Enums.OutputDirType.UserSelect:
                            // With no remembered folder, this falls back to the desktop. Trace:
                            // CustomPath is empty and OutputPath is set to the desktop. Because
                            // that value differs from CustomPath and the type is already
                            // UserSelect, the setter copies the desktop into CustomPath, and the
                            // next statement writes the same value again.
                            if (string.IsNullOrEmpty(CustomPath))
                            {
                                OutputPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                                CustomPath = OutputPath;
                            }
                            else
                            {
                                OutputPath = CustomPath;
                            }

                            break;
                    }
                    // Notifies again after the path change, even when the OutputPath setter has
                    // already done so.
                    if (NotifyAction != null)
                        NotifyAction(this);
                }
                RaisePropertyChanged("OutputDirType");
            }
        }
        public ICommand EnsureCommand { get; set; }
        public ICommand ExChangeLangCommand { get; set; }
        /// <summary>
        /// Instance named like its type; it reads and writes the local string table entries
        /// "TranslatePath" and "ExportPath" and the user configuration.
        /// </summary>
        private LocalClientService LocalClientService = new LocalClientService();
        /// <summary>
        /// Commands are created before Init assigns any properties. Init is async void and is not
        /// awaited. Its awaited language loading awaits nothing itself, so it finishes without
        /// yielding and the defaults are in place when the constructor returns.
        /// </summary>
        public SetTranslateOptionsViewModel(bool isFromSingle)
        {
            this.IsFromSingle = isFromSingle;
            InitCommands();
            Init(IsFromSingle);
            InitAggs();
        }
        public override void InitAggs()
        {
            // Changes no selection. For every non-empty option list, it re-raises PropertyChanged
            // for each item's key property so anything bound to it reads it again. Each list is
            // copied with ToList before iterating.
            MessageReceiver.MessageReceive(this, "UpdateLangMenusMF", async Arg =>
            {
                if (OutputDirTypes != null && OutputDirTypes.Any())
                {
                    OutputDirTypes.ToList().ForEach(X =>
                    {
                        X.RaisePropertyChanged("OutputDirType");
                    });
                }
                if (Langs != null && Langs.Any())
                {
                    Langs.ToList().ForEach(X =>
                    {
                        X.RaisePropertyChanged("LangCode");
                    });
                }

                if (DoubleLangItems != null && DoubleLangItems.Any())
                {
                    DoubleLangItems.ToList().ForEach(X =>
                    {
                        X.RaisePropertyChanged("DoubleLangEnum");
                    });
                }

                if (TranslateModes != null && TranslateModes.Any())
                {
                    TranslateModes.ToList().ForEach(X =>
                    {
                        X.RaisePropertyChanged("Tag");
                    });
                }
                if (SplitOutputs != null && SplitOutputs.Any())
                {
                    SplitOutputs.ToList().ForEach(X =>
                    {
                        X.RaisePropertyChanged("Key");
                    });
                }
            });
        }

        private TranslateModel _TranslateModel;

        public TranslateModel TranslateModel
        {
            get { return _TranslateModel; }
            set
            {
                _TranslateModel = value;
                RaisePropertyChanged("TranslateModel");
            }
        }
        /// <summary>
        /// Entry point for the single-item path; TranslateModel must be assigned first, since every
        /// step reads it.
        /// </summary>
        public void UpdateTranslateOptionsStatus()
        {
            UpdateSelectedModelsStatusForTranslateOptions();
        }
        public ICommand OKCommand { get; set; }
        /// <summary>
        /// First decides which panels to show from the type of TranslateModel.SourcePath. It then
        /// rebuilds each option list and selects the entry matching TranslateModel. Any lookup with
        /// First or Single throws if the saved value is missing from its list.
        /// </summary>
        private async void UpdateSelectedModelsStatusForTranslateOptions()
        {
            var vm = this;
            var selecteds = new List<TranslateModel>() { TranslateModel };

            if (vm != null)
            {
                if (selecteds != null && selecteds.Any())
                {
                    // A path rejected by IsSplitSet hides both the split and type panels.
                    // Otherwise PDF shows both, images show only types, and Word shows only split.
                    // Example: a path for which isPdf is true gives IsShowSplit true and
                    // IsShowTypes true.
                    if (selecteds.Any(x => !x.SourcePath.IsSplitSet()))
                    {
                        vm.IsShowSplit = false;
                        vm.IsShowTypes = false;
                    }
                    else if (selecteds.All(x => x.SourcePath.isPdf()))
                    {
                        vm.IsShowSplit = true;
                        vm.IsShowTypes = true;
                    }
                    else if (selecteds.All(x => x.SourcePath.isImage()))
                    {
                        vm.IsShowSplit = false;
                        vm.IsShowTypes = true;
                    }
                    else if (selecteds.All(x => x.SourcePath.isWord()))
                    {
                        vm.IsShowTypes = false;
                        vm.IsShowSplit = true;
                    }
                    else
                    {
                        // Reached only when the single path matches none of the three type checks.
                        // Both mixed conditions require isPdf to hold, which would already have
                        // matched above, so a one-element list always ends in the final else and
                        // hides both panels.
                        if (selecteds.Any(x => x.SourcePath.isWord())
                            && selecteds.Any(x => x.SourcePath.isPdf())
                            && !selecteds.Any(x => x.SourcePath.isImage()))
                        {
                            vm.IsShowTypes = false;
                            vm.IsShowSplit = true;
                        }
                        else if (selecteds.Any(x => !x.SourcePath.isWord())
                            && selecteds.Any(x => x.SourcePath.isPdf())
                            && selecteds.Any(x => x.SourcePath.isImage()))
                        {
                            vm.IsShowSplit = false;
                            vm.IsShowTypes = true;
                        }
                        else
                        {
                            vm.IsShowSplit = false;
                            vm.IsShowTypes = false;
                        }
                    }
                }
            }

            // Each option list is rebuilt immediately before its selection is taken from
            // TranslateModel.
            IsDetectSource = TranslateModel.IsDetectSource;
            GetDoubleLangs();
            // The saved bilingual type is converted and then compared by enum name. Example:
            // "CrossSentenceAndSourceFirst" becomes "BeforeSentence" and selects that item. An
            // unknown value becomes "None", which none of the seven items prints, so the current
            // selection stays.
            var doubleLangItem = DoubleLangItems.FirstOrDefault(x => x.DoubleLangEnum.ToString() == DoubleLangStringConverter(TranslateModel.DoubleLangType));
            if (doubleLangItem != null)
            {
                DoubleLangItem = doubleLangItem;
                DoubleLangItem.IsChecked = true;
            }

            GetOutputs();
            // GetOutputs creates one entry per enum value, so every defined value is found.
            // Selecting it also fills OutputPath through the OutputDirType setter.
            OutputDirType = OutputDirTypes.First(x => x.OutputDirType == TranslateModel.OutputDirType);
            OutputDirType.IsChecked = true;

            // Languages must be loaded before the lookups below, and the saved codes must exist in
            // Langs and Langs1 respectively.
            await GetLangs();

            SourceLang = this.Langs.First(X => X.LangCode == TranslateModel.SourceLang);
            TargetLang = this.Langs1.First(X => X.LangCode == TranslateModel.TargetLang);

            // The output types are built with nothing checked. The saved OutputType is then
            // checked and read back as SplitOutput.
            GetSplits(false);
            // Splitting counts as enabled when SplitPages is non-null. The saved count is applied
            // only if the split panel is visible; otherwise the current count stays.
            IsCheckedSplit = TranslateModel.SplitPages != null;
            if (IsShowSplit)
            {
                SplitCountWithShift = TranslateModel.PreSplitCount;
            }
            SplitOutputs.First(X => X.Key == TranslateModel.OutputType).IsChecked = true;
            SplitOutput = SplitOutputs.First(X => X.IsChecked);
            GetTranslateModes();
            // Tags are compared as text, so the saved mode must match a tag such as "ExactMode"
            // exactly, including case.
            if (TranslateModes.Any(x => x.Tag.ToString() == TranslateModel.TranslateMode))
            {
                this.TranslateMode = TranslateModes.Single(x => x.Tag == TranslateModel.TranslateMode);
                TranslateMode.IsChecked = true;
            }
            // This is set after IsDetectSource, so the saved value stands even when the model has
            // detection off, which would otherwise have cleared it.
            IsCountinueTransWhenDetectSourceWrong = TranslateModel.IsCountinueTransWhenDetectSourceWrong;
        }
        /// <summary>
        /// Maps a mode tag to another name, ignoring case. Example: "OCRMode" lowercases to
        /// "ocrmode" and gives "Ocr". Any other text gives "None", and a null argument throws at
        /// ToLower.
        /// </summary>
        public string TranslateModeStringConverter2(string localdl)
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
        /// The match is case-sensitive; null or unknown input falls to the default and gives
        /// "None".
        /// </summary>
        public string DoubleLangStringConverter(string localdl)
        {
            //BilingualType转换后的DoubleLangType

            switch (localdl)
            {
                case "None":
                    return "CloseDoubleLang";
                case "CrossParagraphAndSourceFirst":
                    return "BeforeParagraph";
                case "CrossParagraphAndDestinationFirst":
                    return "AfterParagraph";
                case "CrossSentenceAndSourceFirst":
                    return "BeforeSentence";
                case "CrossSentenceAndDestinationFirst":
                    return "AfterSentence";
                case "CrossPageAndSourceFirst":
                    return "BeforePage";
                case "CrossPageAndDestinationFirst":
                    return "AfterPage";
                default:
                    return "None";
            }
        }
        /// <summary>
        /// Called with this instance after option changes; it may be null, and every call site
        /// checks it.
        /// </summary>
        public Action<SetTranslateOptionsViewModel> NotifyAction { get; set; }
        public ICommand ChangePathCommand { get; set; }
        public ICommand OpenDirCommand { get; set; }
        private ICommand _ChangedOutputCommand;

        public ICommand ChangedOutputCommand
        {
            get { return _ChangedOutputCommand; }
            set { _ChangedOutputCommand = value; RaisePropertyChanged("ChangedOutputCommand"); }
        }
        public void InitCommands()
        {
            StartTranslateCommand = new RelayCommand(() =>
            {
                ToTranslateAction(this);
            },
                () =>
                {

                    // Translation can start only while nothing is translating. Offline builds of
                    // type QT also need a SecretLevel on TranslateModel, so TranslateModel must be
                    // non-null for this check.
                    if (CacheService.Current.IsOffVersion)
                    {
                        if (CacheService.Current.OffType == OffType.QT)
                        {
                            return !CacheService.Current.IsTranslating && TranslateModel.SecretLevel != null;
                        }
                    }
                    return !CacheService.Current.IsTranslating;
                }
            );
            // OKCommand and EnsureCommand both only set IsClose.
            OKCommand = new RelayCommand(() => { IsClose = true; });
            OpenDirCommand = new RelayCommand(() =>
            {
                // Cancelling the dialog leaves both paths unchanged.
                FolderBrowserDialog dialg = new FolderBrowserDialog();

                var result = dialg.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    string selectedPath = dialg.SelectedPath;
                    // The chained assignment sets OutputPath first. Its setter notifies and, under
                    // UserSelect, already copies the folder into CustomPath; CustomPath is then
                    // set to the same folder.
                    this.CustomPath = this.OutputPath = selectedPath;
                }
            });
            ChangePathCommand = new RelayCommand(obj =>
            {
                // obj is the new path. It is saved under "ExportPath" in the local string table
                // before the property changes, and ToString throws if obj is null.
                LocalClientService.SetDicStrsTableData("ExportPath", obj.ToString());
                ExportPath = obj.ToString();
                if (NotifyAction != null)
                    NotifyAction(this);
            });
            // Typed command that receives the clicked SplitOutputModel and makes it the selection
            // through the SplitOutput setter.
            ChangedOutputCommand = new RelayCommand<SplitOutputModel>((model) =>
            {
                this.SplitOutput = model;
            });
            EnsureCommand = new RelayCommand(() => { IsClose = true; });
            ExChangeLangCommand = new RelayCommand(() =>
            {
                // Both codes are captured before any assignment because the SourceLang setter can
                // itself change TargetLang. Example: source de, target en gives SourceLang as the
                // Langs entry for en and TargetLang as the Langs1 entry for de. First throws if
                // either list lacks the code.
                var sourcecode = SourceLang.LangCode;
                var targetcode = TargetLang.LangCode;

                SourceLang = Langs.First(X => X.LangCode == targetcode);
                TargetLang = Langs1.First(X => X.LangCode == sourcecode);
            });
        }
        /// <summary>
        /// Only the non-single path loads defaults here. The language step runs first; the rest
        /// read cached settings synchronously.
        /// </summary>
        public async void Init(bool isFromSingle)
        {
            if (!isFromSingle)
            {
                var translatepath = LocalClientService.GetDicStrsTableData("TranslatePath");
                TranslatePath = translatepath;

                await GetDefaultLang();
                GetDefaultDoubleLang();
                GetDefaultSplitInfo();
                GetDefaultTranslateMode();
                GetOutputDirTypes();
            }
        }
        /// <summary>
        /// Defaults to the first enum value and marks it checked; the assignment also fills
        /// OutputPath through the OutputDirType setter.
        /// </summary>
        private void GetOutputDirTypes()
        {
            GetOutputs();
            OutputDirType = OutputDirTypes.First();
            OutputDirType.IsChecked = true;
        }
        private void GetOutputs()
        {
            // Builds one entry per OutputDirType name in declaration order. The localized name is
            // computed into each pair, but only its Key is kept in the view models.
            var query = typeof(OutputDirType).GetEnumNames().Select(x => new KeyValueModel<OutputDirType, string>(x.ToEnum<OutputDirType>(), GetOutputDirTypeNameWithEnumString(x)));
            OutputDirTypes = new ObservableCollection<OutputVModel>(query.Select(x => new OutputVModel() { OutputDirType = x.Key }));
        }
        public string GetOutputDirTypeNameWithEnumString(string enumname)
        {
            // Example: "UserDesktop" becomes the key "StringView_UserDesktop", which is then
            // looked up for the current language.
            return ("StringView_" + enumname).ToAllMatchLangString();
        }
        private async Task GetDefaultLang()
        {
            await GetLangs();
            var sourcecode = CacheService.Current.Flags.FirstOrDefault(T => T.IsSourceLang).LangCode;
            // Offline builds fix the target to the SourceLanguage name, matching the one-entry
            // Langs1 that GetUserFlagsWithAll builds offline.
            var targetcode = CacheService.Current.IsOffVersion ? LanguageType.SourceLanguage.ToString() : CacheService.Current.Flags.FirstOrDefault(T => T.IsTargetLang).LangCode;
            // A cached code missing from the list falls back to the first entry. For the target,
            // the fallback is the first code differing from the source. Example: Langs1 holds zh
            // and en, the source is zh, and the cached target is absent, giving en.
            if (Langs.Any(X => X.LangCode == sourcecode))
            {
                this.SourceLang = this.Langs.First(X => X.LangCode == sourcecode);
            }
            else
            {
                SourceLang = Langs.First();
            }

            if (Langs1.Any(X => X.LangCode == targetcode))
            {
                this.TargetLang = this.Langs1.First(X => X.LangCode == targetcode);
            }
            else
            {
                TargetLang = Langs1.FirstOrDefault(X => X.LangCode != SourceLang.LangCode) ?? Langs1.First();
            }
        }
        private async Task GetLangs()
        {
            // The source list is built before the target list. Both replace their collections, so
            // earlier selections point to items no longer in them until they are picked again.
            var flags = await GetUserFlagsWithAll(true);
            Langs = new ObservableCollection<FlagModel>(flags);
            var flags1 = await GetUserFlagsWithAll(false);
            Langs1 = new ObservableCollection<FlagModel>(flags1);
        }

        public async Task<List<FlagModel>> GetUserFlagsWithAll(bool isSource)
        {
            // Offline, the source choices are OffVersionLangCodes and the only target is the
            // SourceLanguage name.
            if (CacheService.Current.IsOffVersion)
            {
                if (isSource)
                    return CacheService.Current.OffVersionLangCodes.Select(x => new FlagModel() { LangCode = x }).ToList();
                else
                    return new List<String>() { LanguageType.SourceLanguage.ToString() }.Select(x => new FlagModel() { LangCode = x }).ToList();
            }
            // Online, both sides offer every cached flag code. New FlagModel objects are created
            // on each call, so Langs and Langs1 never share instances.
            return CacheService.Current.AllFlags.Select(X => new FlagModel() { LangCode = X.LangCode }).ToList();
        }
        public string GetFlagNameWithLangCode(string code)
        {
            return code.ToLangString();
        }

        private void GetDefaultDoubleLang()
        {
            GetDoubleLangs();
            // Selects the cached bilingual mode only if it is among the seven items; otherwise
            // DoubleLangItem keeps its previous value.
            if (DoubleLangItems.Any(x => x.DoubleLangEnum == CacheService.Current.DoubleLangEnum))
            {
                this.DoubleLangItem = DoubleLangItems.Single(x => x.DoubleLangEnum == CacheService.Current.DoubleLangEnum);
                this.DoubleLangItem.IsChecked = true;
            }
        }
        private void GetDoubleLangs()
        {
            DoubleLangItems = new ObservableCollection<DoubleLangVModel>()
            {
                new DoubleLangVModel(){ DoubleLangEnum=DoubleLangEnum.CloseDoubleLang},
                new DoubleLangVModel(){ DoubleLangEnum=DoubleLangEnum.BeforeParagraph},
                new DoubleLangVModel(){ DoubleLangEnum=DoubleLangEnum.AfterParagraph},
                new DoubleLangVModel(){ DoubleLangEnum=DoubleLangEnum.BeforeSentence},
                new DoubleLangVModel(){ DoubleLangEnum=DoubleLangEnum.AfterSentence},
                new DoubleLangVModel(){ DoubleLangEnum=DoubleLangEnum.BeforePage},
                new DoubleLangVModel(){ DoubleLangEnum=DoubleLangEnum.AfterPage}
            };
        }
        private void GetDefaultTranslateMode()
        {
            this.GetTranslateModes();
            // The cached mode name gets "Mode" appended before matching. Example: a cached mode
            // printing "Exact" looks for the tag "ExactMode".
            if (TranslateModes.Any(x => x.Tag.ToString() == CacheService.Current.TranslateMode.ToString() + "Mode"))
            {
                this.TranslateMode = TranslateModes.Single(x => x.Tag == CacheService.Current.TranslateMode.ToString() + "Mode");
                TranslateMode.IsChecked = true;
            }
        }
        private void GetTranslateModes()
        {
            // Three modes whose tags end in "Mode", as GetDefaultTranslateMode builds its lookup
            // and TranslateModeStringConverter2 expects.
            TranslateModes = new ObservableCollection<LangModel>
            {
                new LangModel(){ Tag="ExactMode" },
                new LangModel(){ Tag="NormalMode" },
                new LangModel(){ Tag="OCRMode" }
            };
        }
        private void GetDefaultSplitInfo()
        {
            // Auto mode checks the first output type, which then becomes SplitOutput; without that
            // check, First would find nothing and throw.
            GetSplits(true);
            SplitOutput = SplitOutputs.First(X => X.IsChecked);
        }
        /// <summary>
        /// Set once by the constructor; true means the options come from TranslateModel rather than
        /// defaults.
        /// </summary>
        private bool IsFromSingle;
        private void GetSplits(bool isauto)
        {
            SplitOutputs = new ObservableCollection<SplitOutputModel>(this.GetOutputTypes(isauto));
        }
        public List<SplitOutputModel> GetOutputTypes(bool isAuto = false)
        {
            var uc = this.LocalClientService.GetUserConfiguration((Y, K) => Y == CacheService.Current.User.UserName.ToLower());
            // Creates one model per SplitOutputType value, all unchecked; with isAuto the first
            // one is checked so callers have a default to read.
            var list = Enum.GetValues(typeof(SplitOutputType)).Cast<SplitOutputType>().Select(x => new SplitOutputModel() { Key = x, IsChecked = false, IsSplitChecked = false }).ToList();
            if (isAuto)
            {
                list.First().IsChecked = true;
            }
            return list;
        }
        public string GetLabelValueWithTag(string code, bool runWithUIThread = false)
        {
            // Normally looks up "StringLabel_" plus the code directly. With runWithUIThread, the
            // lookup runs in a delegate passed to RunWithUIDispatcher, and the result is whatever
            // the delegate has assigned to ret by the time that call returns, otherwise an empty
            // string.
            if (!runWithUIThread)
            {
                return ("StringLabel_" + code).ToAllMatchLangString();
            }
            var ret = string.Empty;
            Extessions.RunWithUIDispatcher(ret, () => { ret = ("StringLabel_" + code).ToAllMatchLangString(); });
            return ret;
        }
    }
}
