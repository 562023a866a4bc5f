/*
 * Holds the bindable state of a screen that browses memory libraries and file libraries. That
 * state covers language, domain and secret-level selections, search texts, paging, sort
 * directions, export and import progress, and a creation-date filter. Almost every property stores
 * its value in a backing field and then raises PropertyChanged under its own name, so bound views
 * refresh; a few setters raise extra names or run side effects. The date filter works as a chain:
 * MemoryDateType selects All, recent seven days or custom, MemorySearchDateStr and
 * UpdateMemorySearchDateStr turn that choice into MemoryItemDateFrom/To plus a label, and
 * IsDateOpen reconciles the radio-button flags when the picker opens or closes. Through
 * IInteractionRequestAware, Notification and FinishInteraction let the class act as the content of
 * a Prism interaction popup.
 */
using Client.Base;
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls;
using Client.Controls.Base;
using Client.Controls.Controls;
using Client.EntityModels;
using Client.MapModels;
using Client.Modules.Components.Models;
using Client.Modules.Components.ItemsProvider;
using Client.Modules.Components.Views;
using Client.Service;
using Client.Service.LocalService;
using Core.ClientService.Client;
using Core.ClientService.DataContract;
using Core.ClientService.Model;
using Core.Model;
using LiveCharts;
using LiveCharts.Wpf;
using Prism.Events;
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Windows;

namespace Client.Modules.Components.ViewModels
{
    using Controls = Client.Controls;

    public partial class MemoriesAndFilesViewModel : ViewModelBase, IInteractionRequestAware
    {
        /// <summary>
        /// Public field rather than a notifying property, so assigning a new handle raises no
        /// PropertyChanged.
        /// </summary>
        public System.IDisposable FilterDisposable;
        private ObservableCollection<LangModel> _Secrets;

        /// <summary>
        /// Replacing the whole collection raises Secrets; adding or removing items is reported by
        /// the ObservableCollection itself, not by this setter.
        /// </summary>
        public ObservableCollection<LangModel> Secrets
        {
            get { return _Secrets; }
            set
            {
                _Secrets = value;
                RaisePropertyChanged("Secrets");
            }
        }

        /// <summary>
        /// Stored with the narrower ICallBackNotification type while the public property exposes
        /// INotification, as IInteractionRequestAware requires.
        /// </summary>
        private ICallBackNotification _notification;

        public INotification Notification
        {
            get
            {
                return _notification;
            }
            set
            {
                // Because of the cast, any INotification assigned here must also implement
                // ICallBackNotification or an InvalidCastException is thrown; null passes through
                // the cast unchanged.
                SetProperty(ref _notification, (ICallBackNotification)value);
            }
        }

        /// <summary>
        /// Second domain list with its own selection, DomainCBModel2; like most setters here it
        /// notifies on every assignment, even when the same instance is assigned again.
        /// </summary>
        private ObservableCollection<MenuInfoVModel> _domainModels2;

        public ObservableCollection<MenuInfoVModel> DomainModels2
        {
            get { return _domainModels2; }
            set
            {
                _domainModels2 = value;
                RaisePropertyChanged("DomainModels2");
            }
        }

        private MenuInfoVModel _domainCBModel2;

        public MenuInfoVModel DomainCBModel2
        {
            get { return _domainCBModel2; }
            set
            {
                _domainCBModel2 = value;
                RaisePropertyChanged("DomainCBModel2");
            }
        }

        private string _LoginLogo;

        public string LoginLogo
        {
            get { return _LoginLogo; }
            set
            {
                _LoginLogo = value;
                RaisePropertyChanged("LoginLogo");
            }
        }

        public string CountryRegion
        {
            get { return _CountryRegion; }
            set { _CountryRegion = value; RaisePropertyChanged("CountryRegion"); }
        }

        private string _dueDate;
        public string DueDate
        {
            get { return _dueDate; }
            set { _dueDate = value; RaisePropertyChanged("DueDate"); }
        }

        private string _memoryTitle;
        public string MemoryTitle
        {
            get { return _memoryTitle; }
            set { _memoryTitle = value; RaisePropertyChanged("MemoryTitle"); }
        }

        private string _fileTitle;
        public string FileTitle
        {
            get { return _fileTitle; }
            set { _fileTitle = value; RaisePropertyChanged("FileTitle"); }
        }

        /// <summary>
        /// Replacing the page object notifies; changes made to members of the existing
        /// PageInfoVModel are not reported by this setter.
        /// </summary>
        public PageInfoVModel MemoryItemsPage
        {
            get { return _memoryItemsPage; }
            set { _memoryItemsPage = value; RaisePropertyChanged("MemoryItemsPage"); }
        }

        /// <summary>
        /// 记忆条目创建时间过滤 结束日期
        /// </summary>
        public DateTime? MemoryItemDateTo
        {
            get { return _MemoryItemDateTo; }
            set { _MemoryItemDateTo = value; RaisePropertyChanged("MemoryItemDateTo"); }
        }

        private ObservableCollection<MFModel> _MainListsFile;
        /// <summary>
        /// Replacing the file list also raises FileItemSourceName and FileItemTargetName, so
        /// bindings on those names read them again whenever a new list is assigned.
        /// </summary>
        public ObservableCollection<MFModel> MainListsFile
        {
            get { return _MainListsFile; }
            set
            {
                _MainListsFile = value;
                RaisePropertyChanged("MainListsFile");
                RaisePropertyChanged("FileItemSourceName");
                RaisePropertyChanged("FileItemTargetName");
            }
        }

        /// <summary>
        /// Auto-property with no change notification, so a view bound to it is not told when it is
        /// reassigned.
        /// </summary>
        public List<MFModel> MainListsFileClone { get; set; }

        /// <summary>
        /// Virtualizing collection of file entries; the setter swaps the whole collection and
        /// notifies on every assignment.
        /// </summary>
        private AsyncVirtualizingCollection<MFModel> _fileItems;
        /// <summary>
        /// 单个文件主列表
        /// </summary>		
        public AsyncVirtualizingCollection<MFModel> FileItems
        {
            get { return _fileItems; }
            set
            {
                _fileItems = value;
                RaisePropertyChanged("FileItems");
            }
        }

        /// <summary>
        /// 记忆条目创建时间过滤 开始日期
        /// </summary>
        public DateTime? MemoryItemDateFrom
        {
            get { return _MemoryItemDateFrom; }
            set { _MemoryItemDateFrom = value; RaisePropertyChanged("MemoryItemDateFrom"); }
        }

        private string _memorySearchDateStr;
        public string MemorySearchDateStr
        {
            // The getter does more than read. For All and recent seven days it overwrites the
            // label with a localized string and rewrites MemoryItemDateFrom/To. For Custom it
            // normalises the two dates. So each read by a binding can change the filter range and
            // raise those properties' notifications. With a null MemoryDateType no branch runs and
            // the last stored label is returned.
            get
            {
                if (MemoryDateType == ViewModels.MemoryDateType.All)
                {
                    _memorySearchDateStr = Controls.Base.LangHelper.Language.StringCode_All;
                    // All is stored as a one-day window starting now: From is the current moment
                    // and To is that moment plus one day.
                    MemoryItemDateFrom = DateTime.Now;
                    MemoryItemDateTo = DateTime.Now.AddDays(1);
                }
                else if (MemoryDateType == ViewModels.MemoryDateType.Rencent7)
                {
                    _memorySearchDateStr = Controls.Base.LangHelper.Language.StringCode_Recent7;
                    // Formatting to "yyyy-MM-dd 00:00:00" and parsing back truncates to midnight.
                    // If it is 15:30 now, From becomes 00:00 seven days before today, while To
                    // stays at the current moment.
                    MemoryItemDateFrom = DateTime.Parse(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                    MemoryItemDateTo = DateTime.Now;
                }
                else if (MemoryDateType == ViewModels.MemoryDateType.Custom)
                {
                    // Custom requires both dates to be set, because Value on a null DateTime?
                    // throws InvalidOperationException. From is moved back to the start of its day
                    // and To forward to 23:59:59 of its day, so the range covers whole days.
                    MemoryItemDateFrom = DateTime.Parse(MemoryItemDateFrom.Value.ToString("yyyy-MM-dd 00:00:00"));
                    MemoryItemDateTo = DateTime.Parse(MemoryItemDateTo.Value.ToString("yyyy-MM-dd 23:59:59"));
                    // The label joins the start date, the localized "to" word and the end date,
                    // each date formatted as yyyy-MM-dd, with single spaces between them.
                    _memorySearchDateStr = MemoryItemDateFrom.Value.ToString("yyyy-MM-dd") + " " + Controls.Base.LangHelper.Language.StringCode_DateTo + " " + MemoryItemDateTo.Value.ToString("yyyy-MM-dd");
                }
                return _memorySearchDateStr;
            }
            // The setter stores the label and notifies. The next get recomputes the label from
            // MemoryDateType, so a value set here survives only while the type is null.
            set { _memorySearchDateStr = value; RaisePropertyChanged("MemorySearchDateStr"); }
        }

        /// <summary>
        /// 记忆库页面中搜索框下方显示的时间
        /// </summary>
        private void UpdateMemorySearchDateStr()
        {
            // Uses the same branches as the MemorySearchDateStr getter, but assigns the label
            // through the property, which raises MemorySearchDateStr; the getter then produces the
            // same result when the view reads it.
            if (MemoryDateType == ViewModels.MemoryDateType.All)
            {
                MemorySearchDateStr = Controls.Base.LangHelper.Language.StringCode_All;
                MemoryItemDateFrom = DateTime.Now;
                MemoryItemDateTo = DateTime.Now.AddDays(1);
            }
            else if (MemoryDateType == ViewModels.MemoryDateType.Rencent7)
            {
                MemorySearchDateStr = Controls.Base.LangHelper.Language.StringCode_Recent7;
                MemoryItemDateFrom = DateTime.Parse(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd 00:00:00"));
                MemoryItemDateTo = DateTime.Now;
            }
            else if (MemoryDateType == ViewModels.MemoryDateType.Custom)
            {
                // Running the Custom branch again changes nothing: the dates already sit at
                // 00:00:00 and 23:59:59, so the format-and-parse round trip leaves them as they
                // are.
                MemoryItemDateFrom = DateTime.Parse(MemoryItemDateFrom.Value.ToString("yyyy-MM-dd 00:00:00"));
                MemoryItemDateTo = DateTime.Parse(MemoryItemDateTo.Value.ToString("yyyy-MM-dd 23:59:59"));
                MemorySearchDateStr = MemoryItemDateFrom.Value.ToString("yyyy-MM-dd") + " " + Controls.Base.LangHelper.Language.StringCode_DateTo + " " + MemoryItemDateTo.Value.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// 记忆条目创建时间过滤 日期类型
        /// </summary>
        public MemoryDateType? MemoryDateType
        {
            get { return _MemoryDateType; }
            set
            {
                _MemoryDateType = value;
                RaisePropertyChanged("MemoryDateType");
                // Raising MemorySearchDateStr makes bound views call that getter again, and that
                // call is what recalculates MemoryItemDateFrom/To for the new type.
                RaisePropertyChanged("MemorySearchDateStr");
            }
        }

        private DoubleLangVModel _DoubleLangItem;
        public DoubleLangVModel DoubleLangItem
        {
            get { return _DoubleLangItem; }
            set
            {
                // Notifies only when the new value differs by the != operator, unlike most setters
                // in this class, which notify on every assignment.
                if (_DoubleLangItem != value)
                {
                    _DoubleLangItem = value;
                    RaisePropertyChanged("DoubleLangItem");
                }
            }
        }

        private ObservableCollection<DoubleLangVModel> _DoubleLangItems;
        public ObservableCollection<DoubleLangVModel> DoubleLangItems
        {
            get { return _DoubleLangItems; }
            set
            {
                _DoubleLangItems = value;
                RaisePropertyChanged("DoubleLangItems");
            }
        }

        private ObservableCollection<MenuInfoVModel> _LangLists;

        public ObservableCollection<MenuInfoVModel> LangLists
        {
            get { return _LangLists; }
            set
            {
                _LangLists = value;
                RaisePropertyChanged("LangLists");
            }
        }

        private ObservableCollection<MenuInfoVModel> _LangLists2;

        public ObservableCollection<MenuInfoVModel> LangLists2
        {
            get { return _LangLists2; }
            set { _LangLists2 = value; RaisePropertyChanged("LangLists2"); }
        }

        private MenuInfoVModel _SourceLangCBModel;

        public MenuInfoVModel SourceLangCBModel
        {
            get { return _SourceLangCBModel; }
            set
            {
                _SourceLangCBModel = value;
                RaisePropertyChanged("SourceLangCBModel");
            }
        }

        private bool _IsFailedExport;
        public bool IsFailedExport
        {
            get { return _IsFailedExport; }
            set
            {
                _IsFailedExport = value;
                RaisePropertyChanged("IsFailedExport");
            }
        }

        /// <summary>
        /// The backing field is spelled differently from the property; bindings refresh only
        /// because the notification string matches the property name IsCancelExport.
        /// </summary>
        private bool _IsCanceExport;
        public bool IsCancelExport
        {
            get { return _IsCanceExport; }
            set
            {
                _IsCanceExport = value;
                RaisePropertyChanged("IsCancelExport");
            }
        }

        private bool _IsMutilExporting;
        public bool IsMutilExporting
        {
            get { return _IsMutilExporting; }
            set
            {
                _IsMutilExporting = value;
                RaisePropertyChanged("IsMutilExporting");
            }
        }

        private bool _CheckAllFileItems;
        public bool CheckAllFileItems
        {
            get { return _CheckAllFileItems; }
            set
            {
                _CheckAllFileItems = value;
                RaisePropertyChanged("CheckAllFileItems");
            }
        }

        private bool _ShowErrorDate;
        public bool ShowErrorDate
        {
            get { return _ShowErrorDate; }
            set
            {
                _ShowErrorDate = value;
                RaisePropertyChanged("ShowErrorDate");
            }
        }

        private string _DoubleLangToolTip;
        public string DoubleLangToolTip
        {
            get { return _DoubleLangToolTip; }
            set
            {
                _DoubleLangToolTip = value;
                RaisePropertyChanged("DoubleLangToolTip");
            }
        }

        /// <summary>
        /// Starts false explicitly, so double-language display is off until something sets it.
        /// </summary>
        private bool _isdoubleLang = false;
        public bool IsDoubleLang
        {
            get { return _isdoubleLang; }
            set
            {
                _isdoubleLang = value;
                RaisePropertyChanged("IsDoubleLang");
            }
        }

        private bool _IsDateOpen;
        public bool IsDateOpen
        {
            get { return _IsDateOpen; }
            set
            {
                // All work runs only on an actual change, including the notification at the end,
                // so assigning the current open state again has no effect.
                if (_IsDateOpen != value)
                {
                    _IsDateOpen = value;
                    // If the custom radio is checked while the applied type is still All or recent
                    // seven days, the check moves back to the button for the applied type. This
                    // runs on both opening and closing.
                    if (MemoryDateType != ViewModels.MemoryDateType.Custom && CustomDateChecked)
                    {
                        if (MemoryDateType == ViewModels.MemoryDateType.Rencent7)
                        {
                            // Setting HideCustom true and then false leaves it false but raises
                            // two HideCustom notifications in a row, which a bound view receives
                            // as a pulse.
                            this.HideCustom = true;
                            this.HideCustom = false;
                            this.Rencent7Checked = true;
                        }
                        else if (MemoryDateType == ViewModels.MemoryDateType.All)
                        {
                            this.HideCustom = true;
                            this.HideCustom = false;
                            this.AllDateChecked = true;
                        }
                    }

                    // On close, a non-custom type resets the range to a fixed window ending now.
                    // The window reaches seven days back for recent seven, and one day back for
                    // every other value, including All and a null type.
                    if (value == false)
                    {
                        if (MemoryDateType != ViewModels.MemoryDateType.Custom)
                        {
                            if (MemoryDateType == ViewModels.MemoryDateType.Rencent7)
                            {
                                // Unlike the getter, this does not truncate to midnight: at 15:30
                                // now, From is 15:30 exactly seven days earlier.
                                MemoryItemDateFrom = DateTime.Now.AddDays(-7);
                                MemoryItemDateTo = DateTime.Now;
                            }
                            else
                            {
                                MemoryItemDateFrom = DateTime.Now.AddDays(-1);
                                MemoryItemDateTo = DateTime.Now;
                            }
                            // Clears the date error flag, unchecks custom and pulses HideCustom in
                            // the same way as the reconciliation step above.
                            ShowErrorDate = false;
                            this.CustomDateChecked = false;
                            this.HideCustom = true;
                            this.HideCustom = false;
                        }
                    }
                    // Raised last, after the reconciling assignments above have sent their own
                    // notifications.
                    RaisePropertyChanged("IsDateOpen");
                }
            }
        }

        private string _AddedMemoryName;

        public string AddedMemoryName
        {
            get { return _AddedMemoryName; }
            set
            {
                _AddedMemoryName = value;
                RaisePropertyChanged("AddedMemoryName");
            }
        }

        private MenuInfoVModel _memoryCBModel;

        public MenuInfoVModel MemoryCBModel
        {
            get { return _memoryCBModel; }
            set
            {
                // The remaining-words request runs only when the selection actually changes; the
                // MemoryCBModel notification below is raised in both cases.
                if (_memoryCBModel != value)
                {
                    _memoryCBModel = value;
                    // Wrapping the async lambda in an Action makes it async void. The setter
                    // returns at the first await, and DueDate and RemainWordsCount are filled in
                    // later, when the request completes.
                    Action action = async () =>
                    {
                        UserWord remainWords = await this.ExecuteRequestAsync(Core.ClientService.Client.ClientManager.Proxy.GetRemainWordsAsync(), "GetRemainWordsAsync");
                        var count = remainWords.RemainWords;
                        // DueDate is an empty string when DateDue is null. Otherwise it is the
                        // date as yyyy-MM-dd followed directly by the localized due label, with no
                        // space between them.
                        DueDate = remainWords.DateDue == null ? "" : string.Format("{0:yyyy-MM-dd}{1}", remainWords.DateDue.Value, Controls.Base.LangHelper.Language.StringLabel_Due);
                        RemainWordsCount = count.ToString();
                    };
                    action();
                }
                RaisePropertyChanged("MemoryCBModel");
            }
        }

        /// <summary>
        /// IsDateOpen always writes true and then false in succession, so after those writes it
        /// holds false; the paired notifications are what bound views receive.
        /// </summary>
        private bool _HideCustom;

        public bool HideCustom
        {
            get { return _HideCustom; }
            set
            {
                _HideCustom = value;
                RaisePropertyChanged("HideCustom");
            }
        }

        /// <summary>
        /// AllDateChecked, Rencent7Checked and CustomDateChecked mirror three radio buttons. None
        /// of these setters clears the other two, so keeping one checked at a time falls to the
        /// view and to IsDateOpen.
        /// </summary>
        public bool AllDateChecked
        {
            get { return _AllDateChecked; }
            set
            {
                _AllDateChecked = value;
                RaisePropertyChanged("AllDateChecked");
            }
        }

        private bool _Rencent7Checked;

        public bool Rencent7Checked
        {
            get { return _Rencent7Checked; }
            set
            {
                _Rencent7Checked = value;
                RaisePropertyChanged("Rencent7Checked");
            }
        }

        private bool _CustomDateChecked;

        public bool CustomDateChecked
        {
            get { return _CustomDateChecked; }
            set
            {
                _CustomDateChecked = value;
                RaisePropertyChanged("CustomDateChecked");
            }
        }

        /// <summary>
        /// Combo-box view model for source languages, kept apart from the single selected entry in
        /// SourceLangCBModel.
        /// </summary>
        private CBViewModel _SourceLangCBModels;

        public CBViewModel SourceLangCBModels
        {
            get { return _SourceLangCBModels; }
            set
            {
                _SourceLangCBModels = value;
                RaisePropertyChanged("SourceLangCBModels");
            }
        }

        private MenuInfoVModel _TargetLangCBModel;

        public MenuInfoVModel TargetLangCBModel
        {
            get { return _TargetLangCBModel; }
            set
            {
                _TargetLangCBModel = value;
                RaisePropertyChanged("TargetLangCBModel");
            }
        }

        private CBViewModel _TargetLangCBModels;

        public CBViewModel TargetLangCBModels
        {
            get { return _TargetLangCBModels; }
            set
            {
                _TargetLangCBModels = value;
                RaisePropertyChanged("TargetLangCBModels");
            }
        }

        /// <summary>
        /// Storing the search text only notifies; this setter does not start a search.
        /// </summary>
        private string _MemoryItemsSearchText;
        public string MemoryItemsSearchText
        {
            get { return _MemoryItemsSearchText; }
            set { _MemoryItemsSearchText = value; RaisePropertyChanged("MemoryItemsSearchText"); }
        }

        /// <summary>
        /// Loading flags for memory items and file menus; each notifies on every assignment, so a
        /// view can show a busy indicator by binding to it.
        /// </summary>
        private bool _IsMemoryItemsLoading;
        public bool IsMemoryItemsLoading
        {
            get { return _IsMemoryItemsLoading; }
            set { _IsMemoryItemsLoading = value; RaisePropertyChanged("IsMemoryItemsLoading"); }
        }

        private bool _IsFileMenusLoading;
        public bool IsFileMenusLoading
        {
            get { return _IsFileMenusLoading; }
            set { _IsFileMenusLoading = value; RaisePropertyChanged("IsFileMenusLoading"); }
        }

        /// <summary>
        /// The property name MainListsMemory differs from its backing field _MainLists; the
        /// notification uses the property name, which is what bindings match.
        /// </summary>
        private ObservableCollection<MFModel> _MainLists;
        public ObservableCollection<MFModel> MainListsMemory
        {
            get { return _MainLists; }
            set
            {
                _MainLists = value;
                RaisePropertyChanged("MainListsMemory");
            }
        }

        private bool _IsAnyFileTypeChecked;
        public bool IsAnyFileTypeChecked
        {
            get { return _IsAnyFileTypeChecked; }
            set
            {
                _IsAnyFileTypeChecked = value;
                RaisePropertyChanged("IsAnyFileTypeChecked");
            }
        }

        /// <summary>
        /// Summary flags telling the view whether any file-type filter or any filter at all is
        /// checked; the setters do not compute them.
        /// </summary>
        private bool _IsAnyFilterChecked;
        public bool IsAnyFilterChecked
        {
            get { return _IsAnyFilterChecked; }
            set
            {
                _IsAnyFilterChecked = value;
                RaisePropertyChanged("IsAnyFilterChecked");
            }
        }

        /// <summary>
        /// 用于排序
        /// </summary>
        bool? isFileNameAsc = null;

        /// <summary>
        /// Sort-direction flags such as this one start as null and, being bool?, can hold true,
        /// false or no value; each setter notifies on every assignment.
        /// </summary>
        public bool? IsFileNameAsc
        {
            get { return isFileNameAsc; }
            set
            {
                isFileNameAsc = value;
                RaisePropertyChanged("IsFileNameAsc");
            }
        }

        /// <summary>
        /// 用于排序
        /// </summary>
        bool? isSecretLevelAsc = null;

        public bool? IsSecretLevelAsc
        {
            get { return isSecretLevelAsc; }
            set
            {
                isSecretLevelAsc = value;
                RaisePropertyChanged("IsSecretLevelAsc");
            }
        }

        /// <summary>
        /// 用于排序
        /// </summary>
        bool? isSrcLanguageAsc = null;

        public bool? IsSrcLanguageAsc
        {
            get { return isSrcLanguageAsc; }
            set
            {
                isSrcLanguageAsc = value;
                RaisePropertyChanged("IsSrcLanguageAsc");
            }
        }

        /// <summary>
        /// 用于排序
        /// </summary>
        bool? isFileMenuCreateTimeAsc = null;

        public bool? IsFileMenuCreateTimeAsc
        {
            get { return isFileMenuCreateTimeAsc; }
            set
            {
                isFileMenuCreateTimeAsc = value;
                RaisePropertyChanged("IsFileMenuCreateTimeAsc");
            }
        }

        /// <summary>
        /// 用于排序
        /// </summary>
        bool? isCreateTimeAsc = null;

        /// <summary>
        /// Exposed as IsMemoryItemCreateTimeAsc over the field isCreateTimeAsc; the notification
        /// string uses the property name.
        /// </summary>
        public bool? IsMemoryItemCreateTimeAsc
        {
            get { return isCreateTimeAsc; }
            set
            {
                isCreateTimeAsc = value;
                RaisePropertyChanged("IsMemoryItemCreateTimeAsc");
            }
        }


        /// <summary>
        /// Progress values are plain doubles with no clamping, so whatever scale the caller writes
        /// reaches the view unchanged.
        /// </summary>
        private double _ExportFileItmesPercent;
        public double ExportFileItmesPercent
        {
            get { return _ExportFileItmesPercent; }
            set
            {
                _ExportFileItmesPercent = value;
                RaisePropertyChanged("ExportFileItmesPercent");
            }
        }

        private double _ImportFilePercent;
        public double ImportFilePercent
        {
            get { return _ImportFilePercent; }
            set
            {
                _ImportFilePercent = value;
                RaisePropertyChanged("ImportFilePercent");
            }
        }

        /// <summary>
        /// Enable flags for the export and import actions; the setters only store and notify and do
        /// not run any check themselves.
        /// </summary>
        public bool CanExportFileItmes
        {
            get { return _canExportFileItmes; }
            set { _canExportFileItmes = value; RaisePropertyChanged("CanExportFileItmes"); }
        }

        public bool CanImportToMemory
        {
            get { return _canImportToMemory; }
            set { _canImportToMemory = value; RaisePropertyChanged("CanImportToMemory"); }
        }

        /// <summary>
        /// 用于排序
        /// </summary>
        bool? isMemoryCountAsc = null;

        public bool? IsMemoryCountAsc
        {
            get { return isMemoryCountAsc; }
            set
            {
                isMemoryCountAsc = value;
                RaisePropertyChanged("IsMemoryCountAsc");
            }
        }

        private bool _IsSplit;
        public bool IsSplit
        {
            get { return _IsSplit; }
            set
            {
                _IsSplit = value;
                RaisePropertyChanged("IsSplit");
            }
        }

        /// <summary>
        /// Setting the check-all flag only notifies; this setter does not itself mark or unmark
        /// individual items, and the same holds for the other check-all flags.
        /// </summary>
        private bool _CheckAllMemoryItems;

        public bool CheckAllMemoryItems
        {
            get { return _CheckAllMemoryItems; }
            set { _CheckAllMemoryItems = value; RaisePropertyChanged("CheckAllMemoryItems"); }
        }

        public bool IsExpandLeft
        {
            get { return _IsExpandLeft; }
            set { _IsExpandLeft = value; RaisePropertyChanged("IsExpandLeft"); }
        }

        private bool _isFileMenuDetail;

        public bool IsFileMenuDetail
        {
            get { return _isFileMenuDetail; }
            set { _isFileMenuDetail = value; RaisePropertyChanged("IsFileMenuDetail"); }
        }
        /// <summary>
        /// Nested view model exposed so the view can bind into its members; replacing it notifies
        /// under the property name.
        /// </summary>
        private FilesTranslateViewModel _FilesTranslateViewModel;
        public FilesTranslateViewModel FilesTranslateViewModel
        {
            get { return _FilesTranslateViewModel; }
            set
            {
                _FilesTranslateViewModel = value;
                RaisePropertyChanged("FilesTranslateViewModel");
            }
        }

        /// <summary>
        /// Second collection of LangModel entries, separate from Secrets, used for the secret-level
        /// filter; replacing it notifies.
        /// </summary>
        private ObservableCollection<LangModel> _SecretsFilters;

        public ObservableCollection<LangModel> SecretsFilters
        {
            get { return _SecretsFilters; }
            set
            {
                _SecretsFilters = value;
                RaisePropertyChanged("SecretsFilters");
            }
        }

        private string _mfTitle;

        public string MFTitle
        {
            get { return _mfTitle; }
            set { _mfTitle = value; RaisePropertyChanged("MFTitle"); }
        }

        public int OtherItemsCount
        {
            get { return _OtherItemsCount; }
            set { _OtherItemsCount = value; RaisePropertyChanged("OtherItemsCount"); }
        }

        /// <summary>
        /// Four independent expand flags; setting one does not collapse the others.
        /// </summary>
        private bool _isExpand0;

        public bool IsExpand0
        {
            get { return _isExpand0; }
            set { _isExpand0 = value; RaisePropertyChanged("IsExpand0"); }
        }

        private bool _isExpand1;

        public bool IsExpand1
        {
            get { return _isExpand1; }
            set { _isExpand1 = value; RaisePropertyChanged("IsExpand1"); }
        }

        private bool _isExpand2;

        public bool IsExpand2
        {
            get { return _isExpand2; }
            set { _isExpand2 = value; RaisePropertyChanged("IsExpand2"); }
        }

        private bool _isExpand3;

        public bool IsExpand3
        {
            get { return _isExpand3; }
            set { _isExpand3 = value; RaisePropertyChanged("IsExpand3"); }
        }

        private bool _CheckAllFileLibs;
        public bool CheckAllFileLibs
        {
            get { return _CheckAllFileLibs; }
            set { _CheckAllFileLibs = value; RaisePropertyChanged("CheckAllFileLibs"); }
        }

        /// <summary>
        /// The UIModel properties hold separate instances for the detail area, the memory menu
        /// header, the memory menu, the file menu header and the file menu; each setter only swaps
        /// its instance and notifies.
        /// </summary>
        private UIModel _DetailUIModel;
        public UIModel DetailUIModel
        {
            get { return _DetailUIModel; }
            set { _DetailUIModel = value; RaisePropertyChanged("DetailUIModel"); }
        }

        private UIModel _MemoryMenuHeadModel;
        public UIModel MemoryMenuHeadModel
        {
            get { return _MemoryMenuHeadModel; }
            set { _MemoryMenuHeadModel = value; RaisePropertyChanged("MemoryMenuHeadModel"); }
        }

        /// <summary>
        /// Text form of the remaining word count, written by the MemoryCBModel selection handler
        /// once its request completes.
        /// </summary>
        private string _remainWordsCount;
        public string RemainWordsCount
        {
            get { return _remainWordsCount; }
            set { _remainWordsCount = value; RaisePropertyChanged("RemainWordsCount"); }
        }

        private UIModel _MemoryMenuModel;
        public UIModel MemoryMenuModel
        {
            get { return _MemoryMenuModel; }
            set { _MemoryMenuModel = value; RaisePropertyChanged("MemoryMenuModel"); }
        }

        private UIModel _FileMenuHeadModel;
        public UIModel FileMenuHeadModel
        {
            get { return _FileMenuHeadModel; }
            set { _FileMenuHeadModel = value; RaisePropertyChanged("FileMenuHeadModel"); }
        }

        private UIModel _FileMenuModel;
        public UIModel FileMenuModel
        {
            get { return _FileMenuModel; }
            set { _FileMenuModel = value; RaisePropertyChanged("FileMenuModel"); }
        }

        private CBViewModel _DomainCBModels;
        public CBViewModel DomainCBModels
        {
            get { return _DomainCBModels; }
            set { _DomainCBModels = value; RaisePropertyChanged("DomainCBModels"); }
        }

        /// <summary>
        /// Memory library menu entries; replacing the collection notifies, and item changes are
        /// reported by the ObservableCollection.
        /// </summary>
        private ObservableCollection<MemoryLevelLibModel> _MemoryMenus;
        public ObservableCollection<MemoryLevelLibModel> MemoryMenus
        {
            get { return _MemoryMenus; }
            set
            {
                _MemoryMenus = value;
                RaisePropertyChanged("MemoryMenus");
            }
        }

        private ObservableCollection<FileInfoVModel> _FileMenuLits;
        public ObservableCollection<FileInfoVModel> FileMenuLists
        {
            get { return _FileMenuLits; }
            set { _FileMenuLits = value; RaisePropertyChanged("FileMenuLists"); }
        }

        private FileTypeVModel _FileTypeModel;
        public FileTypeVModel FileTypeModel
        {
            get { return _FileTypeModel; }
            set { _FileTypeModel = value; RaisePropertyChanged("FileTypeModel"); }
        }

        private ObservableCollection<FileTypeVModel> _FileTypeModels;
        public ObservableCollection<FileTypeVModel> FileTypeModels
        {
            get { return _FileTypeModels; }
            set { _FileTypeModels = value; RaisePropertyChanged("FileTypeModels"); }
        }

        private string _fileLibSearchText;
        public string FileLibSearchText
        {
            get { return _fileLibSearchText; }
            set { _fileLibSearchText = value; RaisePropertyChanged("FileLibSearchText"); }
        }

        private string _FileItemsSearchText;
        public string FileItemsSearchText
        {
            get { return _FileItemsSearchText; }
            set { _FileItemsSearchText = value; RaisePropertyChanged("FileItemsSearchText"); }
        }
        /// <summary>
        /// The commands have private setters, so they can be assigned only from inside this class.
        /// </summary>
        public RelayCommand OKCommand { get; private set; }
        public RelayCommand CancelCommand { get; private set; }
        /// <summary>
        /// Part of IInteractionRequestAware: the Prism popup host supplies this action, and
        /// invoking it ends the interaction.
        /// </summary>
        public Action FinishInteraction { get; set; }

        /// <summary>
        /// Text summaries of the checked secret-level and file-type filters; they are stored and
        /// notified, and nothing here derives them from the filter collections.
        /// </summary>
        private string _SecretFilterCheckedInfo;

        public string SecretFilterCheckedInfo
        {
            get { return _SecretFilterCheckedInfo; }
            set { _SecretFilterCheckedInfo = value; RaisePropertyChanged("SecretFilterCheckedInfo"); }
        }

        private string _FileTypeFilterCheckedInfo;

        public string FileTypeFilterCheckedInfo
        {
            get { return _FileTypeFilterCheckedInfo; }
            set { _FileTypeFilterCheckedInfo = value; RaisePropertyChanged("FileTypeFilterCheckedInfo"); }
        }

        /// <summary>
        /// Nullable, so the file library can have no file type selected.
        /// </summary>
        private FileType? _fileLibFileType;

        public FileType? FileLibFileType
        {
            get { return _fileLibFileType; }
            set { _fileLibFileType = value; RaisePropertyChanged("FileLibFileType"); }
        }

        public PageInfoVModel FileLibsPage
        {
            get { return _fileLibPage; }
            set { _fileLibPage = value; RaisePropertyChanged("FileLibsPage"); }
        }

        /// <summary>
        /// Backing fields for the source and target names of file items; MainListsFile raises
        /// notifications under the matching property names.
        /// </summary>
        private string _FileItemSourceName;

        private string _FileItemTargetName;

        /// <summary>
        /// Backing fields for the first domain selection and list, counterparts of DomainCBModel2
        /// and DomainModels2.
        /// </summary>
        private MenuInfoVModel _domainCBModel;

        private ObservableCollection<MenuInfoVModel> _domainModels;

        /// <summary>
        /// Count and index fields kept as plain values, so changing them raises no notification.
        /// </summary>
        private int _AddedFileCount;
        private int _fileItemIndex;
        private ObservableCollection<SearchDateVModel> _SearchDateVModels;
        /// <summary>
        /// Held as a plain private field with no property or notification, so views cannot bind to
        /// it.
        /// </summary>
        private MenuInfoVModel PreviousProSelect;
        private bool _IsOffVersion;
    }
}
