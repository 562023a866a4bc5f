/*
 * Sets up the memories-and-files view model: the constructor runs InitVars, InitCommand and
 * InitRequest in that order. InitVars reads the user name, the off-version flags and the stored
 * FileTranslateMode, which decides OtherItemsCount. For the financial off version it also fills
 * the secret-level and file-type filter lists. InitAggs subscribes to named messages that reload
 * the memory and file menus, the language lists, the remaining word count, the left-menu state and
 * the double-language choice, and it registers the find-and-replace handlers last. Small helpers
 * map CacheService settings onto Core.Model enums and build "count->names" summaries of the
 * checked filters.
 */
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using Client.Controls;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Service;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Prism.Interactivity.InteractionRequest;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Client.Modules.Components.ViewModels
{
    public enum MemoryDateType
    {
        All,
        Rencent7,
        Custom
    }

    public partial class MemoriesAndFilesViewModel : ViewModelBase, IInteractionRequestAware
    {
        public string FileItemSourceName
        {
            // Each read fetches ItemSource from CacheService.Current.FileLib into the field, or ""
            // when no file library is cached. The shown value therefore follows the cached
            // library, and FileCommonAction raises this property after it sets that library.
            get => _FileItemSourceName = CacheService.Current.FileLib == null ? "" : CacheService.Current.FileLib.ItemSource;
            set
            {
                _FileItemSourceName = value;
                RaisePropertyChanged("FileItemSourceName");
            }
        }
        public string FileItemTargetName
        {
            // Reads the same way as FileItemSourceName, but from ItemTarget.
            get => _FileItemTargetName = CacheService.Current.FileLib == null ? "" : CacheService.Current.FileLib.ItemTarget;
            set
            {
                _FileItemTargetName = value;
                RaisePropertyChanged("FileItemTargetName");
            }
        }
        /// <summary>
        /// 当前域下拉选中选项
        /// </summary>
        public MenuInfoVModel DomainCBModel
        {
            get
            {
                return _domainCBModel;
            }
            set
            {
                _domainCBModel = value;
                RaisePropertyChanged("DomainCBModel");
            }
        }

        /// <summary>
        /// 域选项
        /// </summary>
        public ObservableCollection<MenuInfoVModel> DomainModels
        {
            get
            {
                return _domainModels;
            }
            set
            {
                _domainModels = value;
                RaisePropertyChanged("DomainModels");
            }
        }

        /// <summary>
        /// Reads local dictionary-table entries such as FileTranslateMode, both when the view model
        /// is constructed and when the FileTranslateModeChanged message arrives.
        /// </summary>
        public LocalClientService LocalClientService = new LocalClientService();
        private string _CountryRegion = "China";
        public int AddedFileCount
        {
            get
            {
                return _AddedFileCount;
            }
            set
            {
                _AddedFileCount = value;
                RaisePropertyChanged("AddedFileCount");
            }
        }

        /// <summary>
        /// The position in MainListsFile of the selected file segment. FindNextFileItem sets it to
        /// each segment it finds, together with its own findIndex.
        /// </summary>
        public int FileItemIndex
        {
            get { return _fileItemIndex; }
            set
            {
                _fileItemIndex = value;
                RaisePropertyChanged("FileItemIndex");
            }
        }
        PageInfoVModel _memoryItemsPage = new PageInfoVModel();

        /// <summary>
        /// The default custom range runs from the moment the view model is built to one day later;
        /// both values come from DateTime.Now at construction.
        /// </summary>
        private DateTime? _MemoryItemDateTo = DateTime.Now.AddDays(1);
        private DateTime? _MemoryItemDateFrom = DateTime.Now;
        public ObservableCollection<SearchDateVModel> SearchDates { get { return _SearchDateVModels; } set { _SearchDateVModels = value; RaisePropertyChanged("SearchDates"); } }
        /// <summary>
        /// Starts as All, which agrees with _AllDateChecked starting as true.
        /// </summary>
        private MemoryDateType? _MemoryDateType = Client.Modules.Components.ViewModels.MemoryDateType.All;
        private bool _AllDateChecked = true;
        bool _canExportFileItmes = true;
        private bool _canImportToMemory = true;
        private bool _IsExpandLeft = true;
        PageInfoVModel _fileLibPage = new PageInfoVModel();
        public RelayCommand ToNewFileMenusCommand { get; set; }
        public RelayCommand ToFilesTranslateCommand { get; set; }
        public RelayCommand CancelExportCommand { get; set; }
        public RelayCommand DeleteFileLibsCommand { get; set; }
        public RelayCommand SearchLocalFileItemsCommand { get; set; }
        public RelayCommand ExportMutilFilesCommand { get; set; }
        public RelayCommand ExportFileItemsCommand { get; set; }
        public RelayCommand SaveFileItemCommand { get; set; }
        /// <summary>
        /// Every read of this property builds a new command that only shows the localized
        /// please-wait message, and the setter discards what it is given.
        /// </summary>
        public RelayCommand HelpCommand
        {
            get
            {
                return new RelayCommand(() => RequestViewHelper.Info(LangHelper.Language.StringMsg_PleaseWait));
            }
            set { }
        }
        public RelayCommand HandleChatAddressCommand { get; set; }
        public RelayCommand RefrenshMemoryLibCommand { get; set; }
        public RelayCommand RefrenshFileLibCommand { get; set; }
        public RelayCommand CreateTranslatedEditUrlCommand { get; set; }
        public RelayCommand MemoryMenuChnagedCommand { get; set; }
        //MemoryItem
        public RelayCommand ToLineCommand { get; set; }
        public RelayCommand SaveToMemoryCommand { get; set; }
        public RelayCommand SelectedValueChangedCommand { get; set; }
        public RelayCommand ChangeMemoryMenuCommand { get; set; }
        public RelayCommand ChangeFileMenuCommand { get; set; }
        public RelayCommand FileLibCheckedCommand { get; set; }
        public RelayCommand SaveMemoryItemCommand { get; set; }
        public RelayCommand SaveLeftMemoryItemCommand { get; set; }
        public RelayCommand SaveRightMemoryItemCommand { get; set; }
        public RelayCommand LostLeftMemoryItemCommand { get; set; }
        public RelayCommand LostRightMemoryItemCommand { get; set; }
        public RelayCommand ShowNewMemoryCommand { get; set; }
        public RelayCommand ShowSampleFileCommand { get; set; }
        public RelayCommand ImportSigleFileToMemoryCommand { get; set; }
        public RelayCommand QueryMemoryItemsCommand { get; set; }
        public RelayCommand QueryFileItemsCommand { get; set; }
        public RelayCommand QueryFileLibsCommand { get; set; }
        public RelayCommand HandleMemoryToDisplayCommand { get; set; }
        public RelayCommand HandleFileToDisplayCommand { get; set; }
        public RelayCommand Rencent7DateCommand { get; set; }
        public RelayCommand AllDateCommand { get; set; }
        public RelayCommand CustomDateCommand { get; set; }
        public RelayCommand EnsureCustomDateCommand { get; set; }
        public RelayCommand ShowNewSentencePairCommand { get; set; }
        public RelayCommand ShowFindAndReplaceCommand { get; set; }
        public RelayCommand UpdateDoubleLangCommand { get; set; }
        public RelayCommand UpdateCheckedAllMemoryItemsCommand { get; set; }
        public RelayCommand UpdateCheckedAllFileItemsCommand { get; set; }
        public RelayCommand UpdateCheckedAllFileLibsCommand { get; set; }
        public RelayCommand DeleteMemoryItemsCommand { get; set; }
        public RelayCommand ResetSearchMemoryItemsConditionCommand { get; set; }
        public RelayCommand ResetSearchFileItemsConditionCommand { get; set; }

        private MemoryLevelLibModel SelectedMemoryMenu { get; set; }
        private bool IsDelMemoryItems { get; set; }

        #region NewAdd 增加的过滤功能
        public System.Windows.Input.ICommand FilterUncheckedCommand { get; set; }
        public System.Windows.Input.ICommand FilterCheckedCommand { get; set; }
        public System.Windows.Input.ICommand FilterSelectedCommand { get; set; }
        public System.Windows.Input.ICommand SetSecretCommand { get; set; }
        public System.Windows.Input.ICommand SecretSortCommand { get; set; }
        public System.Windows.Input.ICommand FileTypeUncheckedCommand { get; set; }
        public System.Windows.Input.ICommand FileTypeCheckedCommand { get; set; }
        public System.Windows.Input.ICommand FileTypeSelectedCommand { get; set; }
        #endregion
        public InteractionRequest<ICallBackNotification> CallNewSentencePairRequest { get; set; }
        public InteractionRequest<ICallBackNotification> CallFindReplaceRequest { get; set; }

        /// <summary>
        /// Starts at 1, and InitVars then sets it to 1 or 2 from the stored FileTranslateMode.
        /// </summary>
        private int _OtherItemsCount = 1;

        /// <summary>
        /// The order matters: InitVars fills the flags and lists first, and InitRequest then
        /// creates the dialog interaction requests.
        /// </summary>
        public MemoriesAndFilesViewModel()
        {
            InitVars();
            InitCommand();
            InitRequest();
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        private void InitVars()
        {
            // The title is the user name, a colon, then the localized label. The UpdateLangMenusMF
            // handler rebuilds it after a language change.
            MFTitle = CacheService.Current.User.UserName + ":" + LangHelper.Language.StringLabel_CloudAndHistoryFile;

            IsOffVersion = CacheService.Current.IsOffVersion;
            var string1 = LocalClientService.GetDicStrsTableData("FileTranslateMode");

            // The stored text is converted to FileTranslateMode. A mode whose numeric value is 0
            // gives 1 other item, and any other mode gives 2; for example, a mode with value 1
            // gives OtherItemsCount = 2.
            OtherItemsCount = ((int)Client.Service.WcfService.UserConfigurationExtession.ToEnum<LocalHelper.LocalHelper.FileTranslateMode>(string1) == 0 ? 1 : 2);
            // True only for an off version whose OffType is Financial. Only in that case are the
            // secret and file-type lists filled, and later code that reads SecretsFilters or
            // FileTypeModels relies on it.
            IsWHOffVersion = CacheService.Current.IsOffVersion  && CacheService.Current.OffType == OffType.Financial;
            if (IsWHOffVersion)
            {
                InitSecrets();
            }
        }
        private void InitSecrets()
        {
            // Takes every SecretLevel value except k非密. Secrets and SecretsFilters each get their
            // own LangModel objects, so checking an entry in the filter list does not check it in
            // the other list. Name comes from ToChinese, and LangEnum holds the numeric value as
            // text.
            var secrets = Enum.GetValues(typeof(SecretLevel)).OfType<SecretLevel>().Where(x => x != SecretLevel.k非密);

            Secrets = new ObservableCollection<LangModel>(secrets.Select(x => new LangModel { Name = x.ToChinese(), LangEnum = ((int)x).ToString() }));
            SecretsFilters = new ObservableCollection<LangModel>(secrets.Select(x => new LangModel { Name = x.ToChinese(), LangEnum = ((int)x).ToString() }));
            FileTypeModels = new ObservableCollection<FileTypeVModel>(GetFileTypeModels());
        }

        /// <summary>
        /// Creates the Prism interaction requests for the new-sentence-pair dialog and the
        /// find-and-replace dialog.
        /// </summary>
        private void InitRequest()
        {
            CallNewSentencePairRequest = new InteractionRequest<ICallBackNotification>();
            CallFindReplaceRequest = new InteractionRequest<ICallBackNotification>();
        }

        /// <summary>
        /// Each subscription ties a message name to a refresh of this view model; the lambdas run
        /// whenever that message is sent.
        /// </summary>
        public override void InitAggs()
        {
            // Re-reads the mode with the same 0 → 1, otherwise → 2 rule. If the third panel is
            // expanded and only one other item remains, it sends ShowMemoriesAndFiles so the main
            // view switches back to this view.
            MessageReceiver.MessageReceive(this, "FileTranslateModeChanged", (arg) =>
            {
                var string1 = LocalClientService.GetDicStrsTableData("FileTranslateMode");
                OtherItemsCount = ((int)Client.Service.WcfService.UserConfigurationExtession.ToEnum<LocalHelper.LocalHelper.FileTranslateMode>(string1) == 0 ? 1 : 2);

                if (IsExpand3 && OtherItemsCount == 1)
                {
                    MessageBase.NotifyObject("ShowMemoriesAndFiles", Client.Service.StaticService.ShowMainType.MemoriesAndFiles);
                }
            });

            // This handler returns at once. The refresh for the same message name is done by the
            // handler registered further down.
            MessageReceiver.MessageReceive(this, "UpdateLangMenusMF", (Arg) =>
            {
                return;
            });

            MessageReceiver.MessageReceive(this, "HideLeftMenus", (Arg) =>
            {
                // Hiding and showing the left menus always set IsSplit and IsExpandLeft to
                // opposite values.
                IsSplit = true;
                IsExpandLeft = false;
            });

            MessageReceiver.MessageReceive(this, "ShowLeftMenus", (Arg) =>
            {
                IsSplit = false;
                IsExpandLeft = true;
            }
            );
            MessageReceiver.MessageReceive(this, "UpdateMemoryLibs", async (Arg) =>
            {
                // Reloads the memory library menus, passing false.
                await GetMemoryMenus(false);
            });
            MessageReceiver.MessageReceive(this, "UpdateFileLibs", async (Arg) =>
            {
                await GetFileMenus();
            });
            MessageReceiver.MessageReceive(this, "UpdateLeftWordsCount", async (Arg) =>
            {
                // Only the remaining word count is refreshed here; the due date is updated in the
                // language-change handler.
                var userWord = await GetLeftWordsCount();
                RemainWordsCount = userWord.RemainWords.ToString();
            });

            MessageReceiver.MessageReceive(this, "UpdateLangMenusMF", async (Arg) =>
            {
                // The source and target language codes are saved before GetFlags rebuilds
                // LangLists and LangLists2, and the matching entries are then selected again by
                // code. FirstOrDefault leaves a combo null when its code is no longer in the
                // rebuilt list.
                if (SourceLangCBModel != null && TargetLangCBModel != null)
                {
                    var sourceCode = SourceLangCBModel.Tag.ToString();
                    var targetCode = TargetLangCBModel.Tag.ToString();
                    await GetFlags();
                    SourceLangCBModel = LangLists.FirstOrDefault(x => x.Tag.ToString() == sourceCode);
                    TargetLangCBModel = LangLists2.FirstOrDefault(mo => mo.Tag.ToString() == targetCode);
                }
                await GetMemoryMenus(false);
                UpdateMemorySearchDateStr();

                var userWord = await GetLeftWordsCount();
                RemainWordsCount = userWord.RemainWords.ToString();
                // Shows the due date as yyyy-MM-dd followed by the localized due label, or an
                // empty string when the account has no due date.
                DueDate = userWord.DateDue == null ? "" : userWord.DateDue.Value.ToString("yyyy-MM-dd") + LangHelper.Language.StringLabel_Due;

                await InitDomainModel();
                await InitVersionDomains();

                // Raising SecretLevel and ItemSource on each file menu item makes their bound text
                // refresh in the new language; FileTypeModels get the same treatment below.
                if (FileMenuLists != null && FileMenuLists.Any()) FileMenuLists.ToList().ForEach(X =>
                {
                    X.RaisePropertyChanged("SecretLevel");
                    X.RaisePropertyChanged("ItemSource");
                });
                if (FileTypeModels != null && FileTypeModels.Any()) FileTypeModels.ToList().ForEach(X =>
                {
                    X.RaisePropertyChanged("FileType");
                });
                MFTitle = CacheService.Current.User.UserName + ":" + LangHelper.Language.StringLabel_CloudAndHistoryFile;
                // SecretsFilters is refreshed only in the financial off version, because only
                // there did InitSecrets fill it.
                if(IsWHOffVersion)
                {
                    SecretsFilters.ToList().ForEach(X => {
                        X.RaisePropertyChanged("Name");
                    });
                }

            });

            MessageReceiver.MessageReceive(this, "UpdateIsDoubleLang", (Arg) =>
          {
              // The argument is parsed with bool.Parse, so anything other than "True" or "False"
              // (in any case) throws a FormatException.
              IsDoubleLang = bool.Parse(Arg.ToString());
              // The Any check comes first because Single throws when nothing matches. Single also
              // throws if two items share the cached DoubleLangEnum.
              if (DoubleLangItems.Any(x => x.DoubleLangEnum == CacheService.Current.DoubleLangEnum))
              {
                  DoubleLangItem = DoubleLangItems.Single(x => x.DoubleLangEnum == CacheService.Current.DoubleLangEnum);
                  DoubleLangItem.IsChecked = true;
              }
          });

            MessageReceiver.MessageReceive(this, "SetMemoriesAndFilesLoaded",
               (Arg) =>
               {
                   // Runs the loaded handling when another part of the client reports that the
                   // view has loaded.
                   LoadedAction();
               }
           );

            // Adds the find, replace, replace-all and clear handlers, which work on MainListsFile.
            InitFindAndReplaceAggs();
        }

        /// <summary>
        /// Maps each DoubleLangEnum case to the Core.Model value of the same name. Any other value
        /// falls back to KRCIE.
        /// </summary>
        Core.Model.EBilingualType GetEBilingualType()
        {
            switch (CacheService.Current.DoubleLangEnum)
            {
                case DoubleLangEnum.KRCIE:
                    return Core.Model.EBilingualType.KRCIE;
                case DoubleLangEnum.OWN:
                    return Core.Model.EBilingualType.OWN;
                case DoubleLangEnum.ICIBA:
                    return Core.Model.EBilingualType.ICIBA;
                case DoubleLangEnum.ICIBAOWN:
                    return Core.Model.EBilingualType.ICIBAOWN;
                case DoubleLangEnum.KRCIEOWN:
                    return Core.Model.EBilingualType.KRCIEOWN;
                case DoubleLangEnum.ICIBAKRCIE:
                    return Core.Model.EBilingualType.ICIBAKRCIE;
                case DoubleLangEnum.ICIBAKRCIEOWN:
                    return Core.Model.EBilingualType.ICIBAKRCIEOWN;
                default:
                    return Core.Model.EBilingualType.KRCIE;
            }
        }

        /// <summary>
        /// Maps the cached TranslateMode onto Core.Model: 仅文本 → OnlyText, 仅标签 → OnlyTag, 标签和文本 →
        /// Both, and any other value → OnlyText.
        /// </summary>
        Core.Model.TranslateMode GetTranslateMode()
        {
            switch (CacheService.Current.TranslateMode)
            {
                case Client.Service.StaticService.TranslateMode.仅文本:
                    return Core.Model.TranslateMode.OnlyText;
                case Client.Service.StaticService.TranslateMode.仅标签:
                    return Core.Model.TranslateMode.OnlyTag;
                case Client.Service.StaticService.TranslateMode.标签和文本:
                    return Core.Model.TranslateMode.Both;
                default:
                    return Core.Model.TranslateMode.OnlyText;
            }
        }

        /// <summary>
        /// Builds "count-&gt;names" from the checked secret filters and also stores it in
        /// SecretFilterCheckedInfo. For example, two checked entries named A and B give
        /// "2-&gt;A,B", and none checked gives "0-&gt;".
        /// </summary>
        string GetSecretCheckedInfo()
        {
            var count = SecretsFilters.Count(x => x.IsChecked);
            var names = string.Empty;
            if(SecretsFilters.Any(Z => Z.IsChecked))
            {
                names = string.Join(",", SecretsFilters.Where(Y => Y.IsChecked).Select(P => P.Name));
            }
            SecretFilterCheckedInfo = string.Format("{0}->{1}", count, names);
            return SecretFilterCheckedInfo;
        }
        /// <summary>
        /// Builds the same "count-&gt;names" summary for the checked file types and stores it in
        /// FileTypeFilterCheckedInfo.
        /// </summary>
        string GetFileTypeCheckedInfo()
        {
            var count = FileTypeModels.Count(x => x.IsChecked);
            var names = string.Empty;
            if (FileTypeModels.Any(Z => Z.IsChecked))
            {
                names = string.Join(",", FileTypeModels.Where(Y => Y.IsChecked).Select(P => P.Name));
            }
            FileTypeFilterCheckedInfo = string.Format("{0}->{1}", count, names);

            return FileTypeFilterCheckedInfo;
        }
        /// <summary>
        /// Refreshes both summaries, file types first. The return values are discarded because the
        /// properties already hold them.
        /// </summary>
        void GetFilterInfo()
        {
            GetFileTypeCheckedInfo();
            GetSecretCheckedInfo();

        }
    }
}
