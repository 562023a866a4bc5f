/*
 * Keeps a paged, filtered list of the current user's local translate and export records, stored in
 * the local table named by LocalTransTableName, and lets the user open, inspect and delete them.
 * The constructor registers message handlers, builds the commands, builds the localized option
 * lists and then runs the first query. That order matters because LoadData executes
 * QueryItemsCommand, which reads PageSize, SearchDates, FileTypeModels, FileTypeModels0, Status
 * and LocalType. QueryItemsCommand does all the reading: it maps the page-button argument to
 * ItemsPage.Index, filters and pages the records, rebuilds MainLists and recomputes the totals.
 * The delete commands and the "UpdateFromMenuDelete" message all finish by re-running that query.
 */
using Client.Base.Base;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Core.Model;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.Components.ViewModels;
using Client.Service.LocalService;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Microsoft.Practices.ObjectBuilder2;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MemoryDateType = Client.MapModels.MemoryDateType;

namespace Client.Modules.LoginV2.ViewModels {
    /// <summary>
    /// 业务操作记录ViewModel
    /// </summary>
    public class LocalEventsViewModel : ViewModelBase {
        /// <summary>
        /// Every read, count and delete in this view model uses this table key.
        /// </summary>
        private const string LocalTransTableName = "Table_OpenTranslatedFiles";

        /// <summary>
        /// One service instance per view model. It serves record reads, counts and deletes, opening
        /// files and image-extension checks.
        /// </summary>
        public LocalClientService LocalClientService = new LocalClientService();

        /// <summary>
        /// type is stored in LocalTypeString before InitUILang, because InitItemsSearch selects the
        /// initial LocalType by that key. It must be null, "Translate" or "Export", or First
        /// throws. InitCommand must run before LoadData, because LoadData executes
        /// QueryItemsCommand.
        /// </summary>
        public LocalEventsViewModel(string type) {
            LocalTypeString = type;
            InitAggs();
            InitCommand();
            InitUILang(false);
            LoadData();
        }
        /// <summary>
        /// The handlers below are registered before InitCommand runs, but they only touch
        /// QueryItemsCommand when a message arrives, after construction has finished.
        /// </summary>
        public override void InitAggs() {
            base.InitAggs();
            // Another view deleted records, so re-query at the current page number. Index arrives
            // as an int, so the query's default branch parses it back. After the query,
            // CommandManager is told to re-evaluate CanExecute, because the delete commands depend
            // on MainLists contents.
            MessageReceiver.MessageReceive(this, "UpdateFromMenuDelete", (Arg) => {
                QueryItemsCommand.Execute(ItemsPage.Index);
                CommandManager.InvalidateRequerySuggested();
            });

            //注册更新语言包的消息事件
            MessageReceiver.MessageReceive(this, "UpdateLangMenusMF", (Arg) => {
                //列表记录条数下拉
                if (PageSizeList != null && PageSizeList.Any()) {
                    // Language changed. Nothing is rebuilt here; each option item raises change
                    // notifications so that bindings re-read their localized text.
                    PageSizeList.ForEach(X => X.RaisePropertyChanged("Key"));
                }
                //查询条件里的
                if (SearchDates != null && SearchDates.Any()) {
                    SearchDates.ForEach(X => X.RaisePropertyChanged(nameof(SearchDateVModel.DateType)));
                    SearchDates.ForEach(X => X.RaisePropertyChanged(nameof(SearchDateVModel.DisplayName)));
                }
                if (LocalTypes != null && LocalTypes.Any()) {
                    LocalTypes.ForEach(X => X.RaisePropertyChanged(nameof(KeyValueModel<string, string>.Key)));
                }
                if (FileTypeModels != null && FileTypeModels.Any()) {
                    FileTypeModels.ForEach(X => X.RaisePropertyChanged(nameof(FileTypeVModel.FileType)));
                }
                if (FileTypeModels0 != null && FileTypeModels0.Any()) {
                    FileTypeModels0.ForEach(X => X.RaisePropertyChanged(nameof(FileTypeVModel.FileType)));
                }
                if (Status != null && Status.Any()) {
                    Status.ForEach(X => X.RaisePropertyChanged(nameof(FileTypeVModel.Tag)));
                }
            });
        }

        /// <summary>
        /// Rebuilds paging, search and type lists in this order. isChangLang only affects how
        /// InitItemsSearch restores the LocalType selection.
        /// </summary>
        public void InitUILang(bool isChangLang = false) {

            InitPages();
            InitItemsSearch(isChangLang);
            InitListTypes();
        }

        #region Prop
        /// <summary>
        /// 分页
        /// </summary>
        private PageInfoVModel _ItemsPage = new PageInfoVModel();
        /// <summary>
        /// Index is 1-based for display and 0 when there are no results. Size, TotalCount and
        /// TotalPages are written by QueryItemsCommand.
        /// </summary>
        public PageInfoVModel ItemsPage {
            get { return _ItemsPage; }
            set {
                _ItemsPage = value;
                RaisePropertyChanged(nameof(ItemsPage));
            }
        }
        /// <summary>
        /// 分页大小
        /// </summary>
        private ObservableCollection<KeyValueModel<int, string>> _PageSizeList;
        public ObservableCollection<KeyValueModel<int, string>> PageSizeList {
            get { return _PageSizeList; }
            set {
                _PageSizeList = value;
                RaisePropertyChanged(nameof(PageSizeList));
            }
        }

        /// <summary>
        /// 分页大小绑定
        /// </summary>
        private KeyValueModel<int, string> _PageSize;
        /// <summary>
        /// The selected page size. QueryItemsCommand returns early while this is null, and copies
        /// its Key into ItemsPage.Size.
        /// </summary>
        public KeyValueModel<int, string> PageSize {
            get { return _PageSize; }
            set {
                _PageSize = value;
                RaisePropertyChanged(nameof(PageSize));
            }
        }

        /// <summary>
        /// 数据列表
        /// </summary>
        private ObservableCollection<LocalTransModel> _MainLists;
        /// <summary>
        /// Replaced with a new collection on every query rather than updated in place. LoadData
        /// creates an empty one so that the setters below never see null.
        /// </summary>
        public ObservableCollection<LocalTransModel> MainLists {
            get { return _MainLists; }
            set {
                _MainLists = value;
                RaisePropertyChanged(nameof(MainLists));
            }
        }

        /// <summary>
        /// 当前列表是否全选
        /// </summary>
        private bool _IsCheckeditemsAll;
        /// <summary>
        /// Setting this pushes the same value onto every current row. QueryItemsCommand sets it to
        /// false after each load, so every freshly loaded row starts unchecked.
        /// </summary>
        public bool IsCheckedItemsAll {
            get { return _IsCheckeditemsAll; }
            set {
                _IsCheckeditemsAll = value;
                RaisePropertyChanged(nameof(IsCheckedItemsAll));
                // ToList takes a snapshot before the per-row assignments.
                MainLists.ToList().ForEach(m => { m.IsChecked = value; });
            }
        }
        /// <summary>
        /// 查询条件里名称
        /// </summary>
        private string _ItemsSearchText;
        /// <summary>
        /// Matched case-insensitively against both the source and target paths. Null or empty
        /// becomes "", which every path contains, so all rows match.
        /// </summary>
        public string ItemsSearchText {
            get { return _ItemsSearchText; }
            set {
                _ItemsSearchText = value;
                RaisePropertyChanged(nameof(ItemsSearchText));
            }
        }
        /// <summary>
        /// 是否倒序或顺序
        /// </summary>
        private bool _isTimeAsc = true;
        /// <summary>
        /// Defaults to true. It is toggled by the "Time" page argument. See QueryItemsCommand for
        /// which paged read each value selects.
        /// </summary>
        public bool IsTimeAsc {
            get { return _isTimeAsc; }
            set {
                _isTimeAsc = value;
                RaisePropertyChanged(nameof(IsTimeAsc));
            }
        }
        /// <summary>
        /// 查询条件里的日期
        /// </summary>
        private ObservableCollection<SearchDateVModel> _SearchDateVModels;
        /// <summary>
        /// The date-range choices. The query uses the first entry with IsChecked set; entries
        /// without BeginTime and EndTime turn the date filter off.
        /// </summary>
        public ObservableCollection<SearchDateVModel> SearchDates {
            get { return _SearchDateVModels; }
            set {
                _SearchDateVModels = value;
                RaisePropertyChanged(nameof(SearchDates));
            }
        }

        private ObservableCollection<FileTypeVModel> _FileTypeModels;
        /// <summary>
        /// Source file-type filter with eight entries, index 0 meaning all types. InitListTypes
        /// relabels these by fixed index, so their order must match the list built there.
        /// </summary>
        public ObservableCollection<FileTypeVModel> FileTypeModels {
            get { return _FileTypeModels; }
            set {
                _FileTypeModels = value;
                RaisePropertyChanged(nameof(FileTypeModels));
            }
        }
        private ObservableCollection<FileTypeVModel> _FileTypeModels0;
        /// <summary>
        /// Target file-type filter with seven entries and no image entry. Index 0 means all types.
        /// InitListTypes also relabels these by fixed position.
        /// </summary>
        public ObservableCollection<FileTypeVModel> FileTypeModels0 {
            get { return _FileTypeModels0; }
            set {
                _FileTypeModels0 = value;
                RaisePropertyChanged(nameof(FileTypeModels0));
            }
        }

        private ObservableCollection<FileTypeVModel> _Status;
        /// <summary>
        /// Status filter. Index 0 (Tag "All") disables the filter; the other entries are compared
        /// by Name against each record's Tag.
        /// </summary>
        public ObservableCollection<FileTypeVModel> Status {
            get { return _Status; }
            set {
                _Status = value;
                RaisePropertyChanged(nameof(Status));
            }
        }

        /// <summary>
        /// When true, QueryItemsCommand does nothing. InitPages resets it to false.
        /// </summary>
        private bool isChangedLang;

        /// <summary>
        /// ShowFailedInfoCommand, OpenFileCommand and OpenFileLocationCommand take a row or a path
        /// as parameter. The delete commands re-run QueryItemsCommand afterwards. All are assigned
        /// in InitCommand.
        /// </summary>
        public RelayCommand ShowFailedInfoCommand { get; set; }
        public RelayCommand QueryItemsCommand { get; set; }
        public RelayCommand DeleteItemCommand { get; set; }
        public RelayCommand DeleteItemsCommand { get; set; }
        public RelayCommand ClearLocalTransDataCommand { get; set; }
        public RelayCommand OpenFileCommand { get; set; }
        public RelayCommand OpenFileLocationCommand { get; set; }

        #endregion

        #region Member
        /// <summary>
        /// The count is taken with an accept-all predicate before the translating events are
        /// deleted, so it only decides whether a first query is worth running at all.
        /// </summary>
        private void LoadData() {
            MainLists = new ObservableCollection<LocalTransModel>();
            long totalCount = LocalClientService.DataCount<long, LocalEventModel>(LocalTransTableName, (y, k) => { return true; });
            // Both calls run again before every query in QueryItemsCommand, so rows for
            // translations still in progress under the "Translate" key and under a null key are
            // removed before anything is listed.
            LocalClientService.DeleteTranslatingLocalEvent("Translate");
            LocalClientService.DeleteTranslatingLocalEvent(null);
            // With an empty table, the query is skipped and ItemsPage keeps its initial values.
            if (totalCount != 0) {
                QueryItemsCommand.Execute(nameof(ItemsPage.First));
            }
        }
        /// <summary>
        /// 操作类型
        /// </summary>
        private ObservableCollection<KeyValueModel<string, string>> _LocalTypes;
        /// <summary>
        /// Event-type choices. A null Key means all types; otherwise it must equal a record's
        /// EventType exactly.
        /// </summary>
        public ObservableCollection<KeyValueModel<string, string>> LocalTypes {
            get { return _LocalTypes; }
            set {
                _LocalTypes = value;
                RaisePropertyChanged(nameof(LocalTypes));
            }
        }
        /// <summary>
        /// 操作类型选择绑定
        /// </summary>
        private KeyValueModel<string, string> _LocalType;
        /// <summary>
        /// The selected event type. The query filters on LocalType.Key, so this must not be null
        /// once a query runs.
        /// </summary>
        public KeyValueModel<string, string> LocalType {
            get { return _LocalType; }
            set {
                _LocalType = value;
                RaisePropertyChanged(nameof(LocalType));
            }
        }

        /// <summary>
        /// Returns every filter to its first entry, except the date, which goes to the second entry
        /// ("all time" in the order InitItemsSearch builds). The query is not re-run here.
        /// </summary>
        public void ResetItemsSearch() {
            ItemsSearchText = null;
            LocalType = (LocalTypes.First());
            FileTypeModels.First().IsChecked = true;
            FileTypeModels0.First().IsChecked = true;
            Status.First().IsChecked = true;
            SearchDates.Skip(1).First().IsChecked = true;
        }
        private void InitCommand() {
            // obj is a file path. The disk check result is also written back to every row that
            // shows the same path, so the existence indicators stay in step with the real file
            // whether the open succeeds or the file is gone.
            OpenFileCommand = new RelayCommand((obj) => {
                string key = obj.ToString();
                if (File.Exists(key)) {
                    LocalClientService.OpenTransletedFile(obj.ToString(), false);
                    // Only rows whose flag actually changes are touched, which keeps redundant
                    // change notifications down.
                    MainLists.Where(T => T.Source == key && !T.IsSourceExists).ToList().ForEach(T => T.IsSourceExists = true);
                    MainLists.Where(T => T.Target == key && !T.IsTargetExists).ToList().ForEach(T => T.IsTargetExists = true);
                } else {
                    Client.Controls.Base.RequestViewHelper.Info(LangHelper.Language.StringLabel_FileHasNotExists);
                    // Same matching as above, clearing the flags for rows whose file no longer
                    // exists.
                    MainLists.Where(T => T.Source == key && T.IsSourceExists).ToList().ForEach(T => T.IsSourceExists = false);
                    MainLists.Where(T => T.Target == key && T.IsTargetExists).ToList().ForEach(T => T.IsTargetExists = false);
                }
            });

            // Differs from OpenFileCommand only in passing true to OpenTransletedFile and in
            // leaving the row existence flags unchanged.
            OpenFileLocationCommand = new RelayCommand((obj) => {
                string key = obj.ToString();
                if (File.Exists(key)) {
                    LocalClientService.OpenTransletedFile(obj.ToString(), true);
                } else {
                    Client.Controls.Base.RequestViewHelper.Info(LangHelper.Language.StringLabel_FileHasNotExists);
                }
            });

            // Only acts for rows tagged Failed; other rows and non-LocalTransModel parameters do
            // nothing.
            ShowFailedInfoCommand = new RelayCommand((obj) => {

                var model = obj as LocalTransModel;
                if (model != null) {
                    if (model.Tag == nameof(EStatus.Failed)) {
                        // Looks the record up by key equal to the row Index, because the row keeps
                        // only summary fields and not the stored error text.
                        LocalEventModel localEventModel = LocalClientService.FindData<long, LocalEventModel>(LocalTransTableName, (x, y) => { return x == model.Index; });
                        if (localEventModel != null) {
                            // ErrorInfo may hold a JSON error-code object or plain text. A decoded
                            // code is shown through its localized string; if decoding yields null,
                            // the raw text is shown. If the record is missing, only the tag is
                            // shown.
                            ErrorCodeModel errorCode = JsonHelper.DeserializeJsonToObject<ErrorCodeModel>(localEventModel.ErrorInfo);
                            if (errorCode != null) {
                                Client.Controls.Base.RequestViewHelper.Info(errorCode.TranslateErrorCode.ToString().ToAllMatchLangString());
                            } else {
                                Client.Controls.Base.RequestViewHelper.Info(localEventModel.ErrorInfo);
                            }
                        } else {
                            Client.Controls.Base.RequestViewHelper.Info(model.Tag);
                        }
                    }
                }

            });
            // Drops the whole table and empties the list. ItemsPage counts are left untouched, and
            // "UpdateOpenPath" is sent with an empty argument.
            ClearLocalTransDataCommand = new RelayCommand(() => {
                STSHelper.DeleteTable(LocalTransTableName);
                MainLists.Clear();
                MessageBase.Notify("UpdateOpenPath", "");
            });

            // For a Successed row, the output file at Target is deleted first (the returned status
            // is not checked). The record is then removed from the table and from the list
            // whatever its tag.
            DeleteItemCommand = new RelayCommand( async (obj) => {
                var model = obj as LocalTransModel;
                if (model != null) {
                    if (model.Tag == nameof(EStatus.Successed)) {
                        var status = await LocalClientService.TryDeleteFile(model.Target);
                        LocalClientService.DeleteData<long, LocalEventModel>(LocalTransTableName, model.Index);
                        MainLists.Remove(model);
                    } else {
                        LocalClientService.DeleteData<long, LocalEventModel>(LocalTransTableName, model.Index);
                        MainLists.Remove(model);
                    }
                }
                // Runs even when the parameter was not a row, and always returns to the first
                // page, since one record fewer can shrink the page count.
                QueryItemsCommand.Execute(nameof(ItemsPage.First));//删除后刷新列表 因为总记录数减1了
                MessageBase.Notify("UpdateOpenPath", "");
            }, (obj) => {
                //正在处理时不能删除
                if (CacheService.Current.IsTranslating) {
                    // While a translation is running, deletion is refused for rows that are
                    // Exporting or Translating and for a null parameter. At any other time it is
                    // always allowed.
                    var model = obj as LocalTransModel;
                    return (model != null && (model.Tag.ToString() != nameof(EStatus.Exporting) && model.Tag.ToString() != nameof(EStatus.Translating)));//打开成功，翻译成功，翻译失败时能删除
                } else {
                    return true;
                }

            });
            // async lambda: each TryDeleteFile is awaited in turn, so rows are deleted one after
            // another on the calling context.
            DeleteItemsCommand = new RelayCommand(async () => {
                List<long> ids = new List<long>();
                // The checked rows are copied with ToList before the loop, because the loop
                // removes items from MainLists.
                foreach (var x in MainLists.Where(t => t.IsChecked).ToList()) {

                    // Output files are only deleted for Successed rows. ids collects the rows
                    // whose file deletion reported success.
                    if (x.Tag == nameof(EStatus.Successed)) {
                        var status = await LocalClientService.TryDeleteFile(x.Target);
                        if (status) {
                            ids.Add(x.Index);
                        }

                    }
                    // Every checked row is deleted from the table and list here, whether or not it
                    // was Successed or its file deletion succeeded.
                    LocalClientService.DeleteData<long, LocalEventModel>(LocalTransTableName, x.Index);
                    MainLists.Remove(x);
                }
                // Passes the collected ids to the bulk delete after the loop; those records were
                // each already passed to DeleteData inside the loop.
                LocalClientService.DeleteDatas<long, LocalEventModel>(LocalTransTableName, ids.ToArray());
                QueryItemsCommand.Execute(nameof(ItemsPage.First));//删除后刷新列表 因为总记录数减1了
                MessageBase.Notify("UpdateOpenPath", "");
            }, () => {
                // Enabled when at least one row is checked. While translating, at least one
                // checked row must also be neither Exporting nor Translating.
                if (!CacheService.Current.IsTranslating) {
                    return (MainLists != null && MainLists.Any(x => x.IsChecked));
                } else {
                    return (MainLists != null && MainLists.Any(x => x.IsChecked && (x.Tag != nameof(EStatus.Exporting) && x.Tag != nameof(EStatus.Translating)) ));//打开成功，翻译成功，翻译失败时能删除
                }
               
            });
            // obj is one of the ItemsPage member names or a page number as text. Every call
            // rebuilds MainLists and recomputes TotalCount, TotalPages and Index from the same
            // filter.
            QueryItemsCommand = new RelayCommand((obj) => {
                // Without a page size there is nothing to page by; this also guards against Size
                // being used as a divisor below.
                if (PageSize == null || isChangedLang) {
                    return;
                }

                // Previous and Next are not clamped here. The resulting page number is normalized
                // only after the query, through request.Index.
                switch (obj.ToString()) {
                    case nameof(ItemsPage.First):
                        ItemsPage.Index = 1;
                        break;
                    case nameof(ItemsPage.Previous):
                        ItemsPage.Index = ItemsPage.Index - 1;
                        break;
                    case nameof(ItemsPage.Next):
                        ItemsPage.Index = ItemsPage.Index + 1;
                        break;
                    case nameof(ItemsPage.Last):
                        ItemsPage.Index = ItemsPage.TotalPages;
                        break;
                    case nameof(ItemsPage.Time):
                        ItemsPage.Index = 1;
                        IsTimeAsc = !IsTimeAsc;
                        break;
                    case nameof(ItemsPage.Insert):
                        ItemsPage.Index = 1;
                        break;
                    default:
                        // Any other argument must be an integer page number; int.Parse throws
                        // FormatException otherwise.
                        ItemsPage.Index = int.Parse(obj.ToString());
                        break;
                }
                // Size is always one of 10, 20, 50 or 100, the keys built in InitPages.
                ItemsPage.Size = PageSize.Key;

                // Index becomes 0-based, with 0 left as 0. For example, page 3 becomes
                // request.Index 2, and Previous from page 1 gives Index 0, which also gives
                // request.Index 0. begin and end come from the first checked date entry and are
                // both null for "all time".
                var request = new {
                    Index = ItemsPage.Index == 0 ? 0 : ItemsPage.Index - 1,
                    Size = ItemsPage.Size,
                    SearchText = string.IsNullOrEmpty(ItemsSearchText) ? "" : ItemsSearchText.ToLower(),
                    begin = SearchDates.First(T => T.IsChecked).BeginTime,
                    end = SearchDates.First(T => T.IsChecked).EndTime
                };
                // Translating events are removed again so neither the page nor the count includes
                // them.
                LocalClientService.DeleteTranslatingLocalEvent("Translate");
                LocalClientService.DeleteTranslatingLocalEvent(null);
                IEnumerable<LocalEventModel> models = null;
                // IsTimeAsc true selects FindRecordsPageDesc and false selects FindRecordsPageAsc;
                // both order by Time. The default of true therefore gives the Desc read.
                if (!IsTimeAsc) {
                    models = LocalClientService.FindRecordsPageAsc<long, LocalEventModel, string>(LocalTransTableName, request.Index, request.Size, (Y, K) => {

                        // Info holds the source and target paths as JSON. Records whose decoded
                        // Source is null or empty are always excluded.
                        var translatedFileInfoVModel = JsonHelper.DeserializeAnonymousType(K.Info, new { Source = K.Info, Target = "" });
                        if (string.IsNullOrEmpty(translatedFileInfoVModel.Source)) {
                            return false;
                        }
                        // This predicate is repeated in the Desc branch and in the TotalCount call
                        // below. A change to one copy must be made in all three, or TotalCount and
                        // TotalPages stop matching the rows shown.
                        var T1 = FileTypeModels.First(T => T.IsChecked);
                        var T2 = FileTypeModels0.First(T => T.IsChecked);
                        var T3 = Status.First(T => T.IsChecked);

                        // F1, F2 and F3 are true when the "all" entry at index 0 is selected,
                        // which turns that filter off.
                        var F1 = FileTypeModels.IndexOf(T1) == 0;
                        var F2 = FileTypeModels0.IndexOf(T2) == 0;
                        var F3 = Status.IndexOf(T3) == 0;
                        bool F4 = false;
                        bool F5 = false;
                        if (T1.FileType != null) {
                            // A source of "On Server" never matches a type. Otherwise the type
                            // derived from the extension is compared to the selected FileType,
                            // ignoring case.
                            F4 = translatedFileInfoVModel.Source == "On Server" ? false : string.Equals(FilesTranslateViewModel.GetFileType(Path.GetExtension(translatedFileInfoVModel.Source)).ToString(), T1.FileType, StringComparison.OrdinalIgnoreCase);
                        }
                        if (T2.FileType != null) {
                            // A target without an extension, for example an empty or null path,
                            // never matches a target type.
                            F5 = string.IsNullOrEmpty(Path.GetExtension(translatedFileInfoVModel.Target ?? "").TrimStart('.')) ? false : string.Equals(FilesTranslateViewModel.GetFileType(Path.GetExtension(translatedFileInfoVModel.Target)).ToString(), T2.FileType, StringComparison.OrdinalIgnoreCase);
                        }
                        if (T1.FileType != null) {
                            // The image category replaces the name comparison with
                            // LocalClientService.IsImage on the extension, so any extension that
                            // service accepts as an image counts.
                            if (T1.FileType == FileType.图片.ToString()) {
                                F4 = LocalClientService.IsImage(Path.GetExtension(translatedFileInfoVModel.Source));
                            }
                        }
                        if (T2.FileType != null) {
                            if (T2.FileType == FileType.图片.ToString() && !string.IsNullOrEmpty(translatedFileInfoVModel.Target)) {
                                F5 = LocalClientService.IsImage(Path.GetExtension(translatedFileInfoVModel.Target));
                            }
                        }
                        // This branch runs only when both bounds are set, that is, for every date
                        // choice except "all time".
                        if (request.begin != null && request.end != null) {
                            // Negated OR of rejection reasons: the same tests as the else branch
                            // plus the date bounds. The bounds are inclusive, so with "Today" a
                            // record at 00:00:00 or 23:59:59 today is kept. Records of other users
                            // are hidden by the case-insensitive user-name test.
                            return !(!(translatedFileInfoVModel.Source.ToLower().Contains(request.SearchText.ToLower()) || (translatedFileInfoVModel.Target == null ? "" : translatedFileInfoVModel.Target).ToLower().Contains(request.SearchText.ToLower()))
                                   || DateTime.Parse(K.Time) > request.end.Value
                                   || DateTime.Parse(K.Time) < request.begin.Value
                                   || (!F1 && !F4)
                                   || (!F2 && !F5)
                                   || (!F3 && K.Tag.ToLower() != T3.Name.ToLower())
                                   || K.UserName.ToLower() != CacheService.Current.User.UserName.ToLower()
                                   || (LocalType.Key != null && K.EventType != LocalType.Key));

                        } else {
                            // Without dates, a record is kept when the text matches Source or
                            // Target, each type filter is off or matches, the status is off or
                            // equals Tag ignoring case, the user name matches, and the event type
                            // matches or is unrestricted.
                            return (translatedFileInfoVModel.Source.ToLower().Contains(request.SearchText.ToLower()) || (translatedFileInfoVModel.Target == null ? "" : translatedFileInfoVModel.Target).ToLower().Contains(request.SearchText.ToLower()))
                                   && (F1 || F4)
                                   && (F2 || F5)
                                   && (F3 || K.Tag.ToLower() == T3.Name.ToLower())
                                   && K.UserName.ToLower() == CacheService.Current.User.UserName.ToLower()
                                   && (LocalType.Key == null || K.EventType == LocalType.Key);
                        }
                    }, (A => A.Time));
                } else {
                    // Copy of the Asc predicate above; the only difference is the ordering of the
                    // paged read.
                    models = LocalClientService.FindRecordsPageDesc<long, LocalEventModel, string>(LocalTransTableName, request.Index, request.Size, (Y, K) => {
                        var translatedFileInfoVModel = JsonHelper.DeserializeAnonymousType(K.Info, new { Source = K.Info, Target = "" });
                        if (string.IsNullOrEmpty(translatedFileInfoVModel.Source)) {
                            return false;
                        }
                        var T1 = FileTypeModels.First(T => T.IsChecked);
                        var T2 = FileTypeModels0.First(T => T.IsChecked);
                        var T3 = Status.First(T => T.IsChecked);

                        var F1 = FileTypeModels.IndexOf(T1) == 0;
                        var F2 = FileTypeModels0.IndexOf(T2) == 0;
                        var F3 = Status.IndexOf(T3) == 0;
                        bool F4 = false;
                        bool F5 = false;
                        if (T1.FileType != null) {
                            F4 = translatedFileInfoVModel.Source == "On Server" ? false : string.Equals(FilesTranslateViewModel.GetFileType(Path.GetExtension(translatedFileInfoVModel.Source)).ToString(), T1.FileType, StringComparison.OrdinalIgnoreCase);
                        }
                        if (T2.FileType != null) {
                            F5 = string.IsNullOrEmpty(Path.GetExtension(translatedFileInfoVModel.Target ?? "").TrimStart('.')) ? false : string.Equals(FilesTranslateViewModel.GetFileType(Path.GetExtension(translatedFileInfoVModel.Target)).ToString(), T2.FileType, StringComparison.OrdinalIgnoreCase);
                        }
                        if (T1.FileType != null) {
                            if (T1.FileType == FileType.图片.ToString()) {
                                F4 = LocalClientService.IsImage(Path.GetExtension(translatedFileInfoVModel.Source));
                            }
                        }
                        if (T2.FileType != null) {
                            if (T2.FileType == FileType.图片.ToString() && !string.IsNullOrEmpty(translatedFileInfoVModel.Target)) {
                                F5 = LocalClientService.IsImage(Path.GetExtension(translatedFileInfoVModel.Target));
                            }
                        }
                        if (request.begin != null && request.end != null) {
                            return !(!(translatedFileInfoVModel.Source.ToLower().Contains(request.SearchText.ToLower()) || (translatedFileInfoVModel.Target == null ? "" : translatedFileInfoVModel.Target).ToLower().Contains(request.SearchText.ToLower()))
                                   || DateTime.Parse(K.Time) > request.end.Value
                                   || DateTime.Parse(K.Time) < request.begin.Value
                                   || (!F1 && !F4)
                                   || (!F2 && !F5)
                                   || (!F3 && K.Tag.ToLower() != T3.Name.ToLower())
                                   || K.UserName.ToLower() != CacheService.Current.User.UserName.ToLower()
                                   || (LocalType.Key != null && K.EventType != LocalType.Key));

                        } else {
                            return (translatedFileInfoVModel.Source.ToLower().Contains(request.SearchText.ToLower()) || (translatedFileInfoVModel.Target == null ? "" : translatedFileInfoVModel.Target).ToLower().Contains(request.SearchText.ToLower()))
                                   && (F1 || F4)
                                   && (F2 || F5)
                                   && (F3 || K.Tag.ToLower() == T3.Name.ToLower())
                                   && K.UserName.ToLower() == CacheService.Current.User.UserName.ToLower()
                                   && (LocalType.Key == null || K.EventType == LocalType.Key);
                        }
                    }, (A => A.Time));
                }

                // Info is decoded again for each field. Export records always count as having a
                // source; all other existence flags come from File.Exists at load time and change
                // later only through OpenFileCommand.
                MainLists = new ObservableCollection<LocalTransModel>(models.Select(T => {
                    return new LocalTransModel() {
                        Index = T.Index,
                        Source = JsonHelper.DeserializeAnonymousType(T.Info, new { Source = "", Target = "" }).Source,
                        Target = JsonHelper.DeserializeAnonymousType(T.Info, new { Source = "", Target = "" }).Target,
                        Time = T.Time,
                        Tag = T.Tag,
                        Name = T.UserName,
                        IsSourceExists = (T.EventType == nameof(EEventType.Export)) || File.Exists(JsonHelper.DeserializeAnonymousType(T.Info, new { Source = "", Target = "" }).Source) ? true : false,
                        IsTargetExists = File.Exists(JsonHelper.DeserializeAnonymousType(T.Info, new { Source = "", Target = "" }).Target) ? true : false,
                        EventType = T.EventType
                    };
                }));
                // Counts with a third copy of the page predicate over the whole table, so
                // TotalCount reflects every filtered record and not just the current page.
                ItemsPage.TotalCount = (int)LocalClientService.DataCount<long, LocalEventModel>(LocalTransTableName, (Y, K) => {
                    var translatedFileInfoVModel = JsonHelper.DeserializeAnonymousType(K.Info, new { Source = K.Info, Target = "" });
                    if (string.IsNullOrEmpty(translatedFileInfoVModel.Source)) {
                        return false;
                    }
                    var T1 = FileTypeModels.First(T => T.IsChecked);
                    var T2 = FileTypeModels0.First(T => T.IsChecked);
                    var T3 = Status.First(T => T.IsChecked);

                    var F1 = FileTypeModels.IndexOf(T1) == 0;
                    var F2 = FileTypeModels0.IndexOf(T2) == 0;
                    var F3 = Status.IndexOf(T3) == 0;
                    bool F4 = false;
                    bool F5 = false;
                    if (T1.FileType != null) {
                        F4 = translatedFileInfoVModel.Source == "On Server" ? false : string.Equals(FilesTranslateViewModel.GetFileType(Path.GetExtension(translatedFileInfoVModel.Source)).ToString(), T1.FileType, StringComparison.OrdinalIgnoreCase);
                    }
                    if (T2.FileType != null) {
                        F5 = string.IsNullOrEmpty(Path.GetExtension(translatedFileInfoVModel.Target ?? "").TrimStart('.')) ? false : string.Equals(FilesTranslateViewModel.GetFileType(Path.GetExtension(translatedFileInfoVModel.Target)).ToString(), T2.FileType, StringComparison.OrdinalIgnoreCase);
                    }
                    if (T1.FileType != null) {
                        if (T1.FileType == FileType.图片.ToString()) {
                            F4 = LocalClientService.IsImage(Path.GetExtension(translatedFileInfoVModel.Source));
                        }
                    }
                    if (T2.FileType != null) {
                        if (T2.FileType == FileType.图片.ToString() && !string.IsNullOrEmpty(translatedFileInfoVModel.Target)) {
                            F5 = LocalClientService.IsImage(Path.GetExtension(translatedFileInfoVModel.Target));
                        }
                    }
                    if (request.begin != null && request.end != null) {
                        return !(!(translatedFileInfoVModel.Source.ToLower().Contains(request.SearchText.ToLower()) || (translatedFileInfoVModel.Target == null ? "" : translatedFileInfoVModel.Target).ToLower().Contains(request.SearchText.ToLower()))
                               || DateTime.Parse(K.Time) > request.end.Value
                               || DateTime.Parse(K.Time) < request.begin.Value
                               || (!F1 && !F4)
                               || (!F2 && !F5)
                               || (!F3 && K.Tag.ToLower() != T3.Name.ToLower())
                               || K.UserName.ToLower() != CacheService.Current.User.UserName.ToLower()
                               || (LocalType.Key != null && K.EventType != LocalType.Key));

                    } else {
                        return (translatedFileInfoVModel.Source.ToLower().Contains(request.SearchText.ToLower()) || (translatedFileInfoVModel.Target == null ? "" : translatedFileInfoVModel.Target).ToLower().Contains(request.SearchText.ToLower()))
                               && (F1 || F4)
                               && (F2 || F5)
                               && (F3 || K.Tag.ToLower() == T3.Name.ToLower())
                               && K.UserName.ToLower() == CacheService.Current.User.UserName.ToLower()
                               && (LocalType.Key == null || K.EventType == LocalType.Key);
                    }
                });
                // Ceiling division. For example, TotalCount 45 with Size 20 gives 45 % 20 = 5, so
                // 2 + 1 = 3 pages; 40 gives exactly 2; 0 gives 0.
                ItemsPage.TotalPages = ItemsPage.TotalCount % ItemsPage.Size == 0 ? ItemsPage.TotalCount / ItemsPage.Size : (ItemsPage.TotalCount / ItemsPage.Size) + 1;
                // Stores the page actually requested, 1-based, or 0 when nothing matched. A
                // Previous from page 1 is therefore shown as page 1.
                ItemsPage.Index = ItemsPage.TotalCount == 0 ? 0 : request.Index + 1;
                // Unchecks the header box and, through its setter, every newly loaded row.
                IsCheckedItemsAll = false;
            });
        }

        /// <summary>
        /// ItemsPage is created only on the first call, while PageSizeList is still null, so a
        /// language refresh keeps the current paging state.
        /// </summary>
        private void InitPages() {
            // The size list is rebuilt on every call, only so that its labels pick up the current
            // language.
            if (PageSizeList == null) {
                ItemsPage = new PageInfoVModel() { Size = CacheService.Current.DefaultPageSize };
            }
            PageSizeList = new ObservableCollection<KeyValueModel<int, string>>() {
                new KeyValueModel<int,string>(10,LangHelper.Language.StringLabel_Per10Page),
                new KeyValueModel<int,string>(20,LangHelper.Language.StringLabel_Per20Page),
                new KeyValueModel<int,string>(50,LangHelper.Language.StringLabel_Per50Page),
                new KeyValueModel<int,string>(100,LangHelper.Language.StringLabel_Per100Page)
            };
            // The selection always returns to the configured default, even after a language
            // refresh. First throws if that default is not 10, 20, 50 or 100.
            PageSize = PageSizeList.First(T => T.Key == CacheService.Current.DefaultPageSize);
            // Lets QueryItemsCommand run again once the page settings exist.
            isChangedLang = false;
        }

        /// <summary>
        /// Event-type key chosen at construction, used only to pick the initial LocalType.
        /// </summary>
        public string LocalTypeString { get; set; }

        /// <summary>
        /// On later calls only labels are updated, so the current date selection and its BeginTime
        /// and EndTime survive a language change. Those times are computed once, when the list is
        /// first built.
        /// </summary>
        private void InitItemsSearch(bool isChangLang = false) {
            // The custom entry keeps its empty display name and is not relabeled.
            if (SearchDates != null) {
                SearchDates.First(t => t.DateType == MemoryDateType.今日).DisplayName = LangHelper.Language.StringLabel_Today;
                SearchDates.First(t => t.DateType == MemoryDateType.不限时间).DisplayName = LangHelper.Language.StringLabel_AllTime;
                SearchDates.First(t => t.DateType == MemoryDateType.最近七天).DisplayName = LangHelper.Language.StringCode_Recent7;
            } else {
                // Formatting Today with fixed time text and parsing it back gives midnight or
                // 23:59:59 of that day. "Recent 7" starts seven days before today at 00:00:00, so
                // it spans eight calendar days including today. Only the "all time" entry is
                // checked, and it sets no times.
                SearchDates = (new ObservableCollection<SearchDateVModel> {
                        new SearchDateVModel {
                            DisplayName = LangHelper.Language.StringLabel_Today,
                            IsChecked = false,
                            BeginTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd 00:00:00")),
                            EndTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd 23:59:59")),
                            DateType=MemoryDateType.今日,
                        },
                        new SearchDateVModel{
                            DisplayName =LangHelper.Language.StringLabel_AllTime ,
                            IsChecked = true,
                            DateType=MemoryDateType.不限时间,
                        },
                        new SearchDateVModel{
                            DisplayName =LangHelper.Language.StringCode_Recent7,
                            IsChecked = false,
                            DateType=MemoryDateType.最近七天,
                            BeginTime = DateTime.Parse(DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd 00:00:00")),
                            EndTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd 23:59:59")),
                        },
                        new SearchDateVModel{
                            DisplayName ="",
                            IsChecked = false,
                            DateType=MemoryDateType.自定义时间,
                            BeginTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd 00:00:00")),
                            EndTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd 23:59:59")),
                        }
                    });
            }


            // The current key is saved before the list is replaced, so a language refresh can
            // select the same event type in the new list.
            var LocalTypeKey = string.Empty;
            if (LocalTypes != null) {
                LocalTypeKey = LocalType.Key;
            }
            LocalTypes = new ObservableCollection<KeyValueModel<string, string>> {
                new KeyValueModel<string, string>(null, LangHelper.Language.StringLabel_AllLocalTypes),
                new KeyValueModel<string, string>("Translate", LangHelper.Language.StringLabel_TranslateLocalType),
                new KeyValueModel<string, string>("Export", LangHelper.Language.StringLabel_ExportLocalType),

            };
            // Selection is by key rather than by item, because the list items were just recreated.
            // Both lookups throw if no entry has the key.
            if (isChangLang) {
                LocalType = LocalTypes.First(t => t.Key == LocalTypeKey);
            } else {
                // First build: the type passed to the constructor decides the initial filter.
                LocalType = LocalTypes.First(t=>t.Key == LocalTypeString);
            }

        }
        /// <summary>
        /// Builds the source-type, target-type and status lists once; later calls only relabel
        /// them. Every index-0 entry is checked, and the query's First(T =&gt; T.IsChecked) depends
        /// on some entry being checked.
        /// </summary>
        private void InitListTypes() {
            // Relabels by position: index 1 is the image entry, followed by Word, PDF, Excel, PPT,
            // TXT and ODT, matching the list built below.
            if (FileTypeModels != null) {
                FileTypeModels[0].Name = LangHelper.Language.StringLabel_AllFileTypes;
                FileTypeModels[1].Name = LangHelper.Language.StringLabel_ConverterImage;
                FileTypeModels[2].Name = LangHelper.Language.StringLabel_ConverterDocx;
                FileTypeModels[3].Name = LangHelper.Language.StringLabel_ConverterPdf;
                FileTypeModels[4].Name = LangHelper.Language.StringLabel_ConverterXlsx;
                FileTypeModels[5].Name = LangHelper.Language.StringLabel_ConverterPptx;
                FileTypeModels[6].Name = LangHelper.Language.StringLabel_ConverterTxt;
                FileTypeModels[7].Name = LangHelper.Language.StringLabel_ConverterOdt;
            } else {
                // FileType holds the enum name as text so it can be compared with GetFileType
                // results by name. Null on the first entry means no type restriction.
                List<FileTypeVModel> fileTypeModels = new List<FileTypeVModel>() {
                           new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_AllFileTypes,
                               IsChecked = true,
                               FileType = null
                            },
                            new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterImage,
                               FileType = FileType.图片.ToString()
                            },
                           new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterDocx,
                               FileType = FileType.Word.ToString()
                            },
                            new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterPdf,
                               FileType = FileType.PDF.ToString()
                            },
                            new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterXlsx,
                               FileType = FileType.Excel.ToString()
                            },
                           new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterPptx,
                               FileType = FileType.PPT.ToString()
                            },
                           new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterTxt,
                               FileType = FileType.TXT.ToString()
                            },
                            new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterOdt,
                               FileType = FileType.ODT.ToString()
                            }
                        };
                FileTypeModels = new ObservableCollection<FileTypeVModel>(fileTypeModels);
            }

            // Same positional relabeling, but this list has no image entry, so every index after 0
            // is one lower than in FileTypeModels.
            if (FileTypeModels0 != null) {
                FileTypeModels0[0].Name = LangHelper.Language.StringLabel_AllFileTypes;
                FileTypeModels0[1].Name = LangHelper.Language.StringLabel_ConverterDocx;
                FileTypeModels0[2].Name = LangHelper.Language.StringLabel_ConverterPdf;
                FileTypeModels0[3].Name = LangHelper.Language.StringLabel_ConverterXlsx;
                FileTypeModels0[4].Name = LangHelper.Language.StringLabel_ConverterPptx;
                FileTypeModels0[5].Name = LangHelper.Language.StringLabel_ConverterTxt;
                FileTypeModels0[6].Name = LangHelper.Language.StringLabel_ConverterOdt;
            } else {
                List<FileTypeVModel> fileTypeModels0 = new List<FileTypeVModel>() {
                           new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_AllFileTypes,
                               IsChecked = true,
                               FileType = null
                            },
                            new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterDocx,
                               FileType = FileType.Word.ToString()
                            },
                            new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterPdf,
                               FileType = FileType.PDF.ToString()
                            },
                            new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterXlsx,
                               FileType = FileType.Excel.ToString()
                            },
                           new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterPptx,
                               FileType = FileType.PPT.ToString()
                            },
                           new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterTxt,
                               FileType = FileType.TXT.ToString()
                            },
                            new FileTypeVModel {
                               Name = LangHelper.Language.StringLabel_ConverterOdt,
                               FileType = FileType.ODT.ToString()
                            }
                        };
                FileTypeModels0 = new ObservableCollection<FileTypeVModel>(fileTypeModels0);
            }
            // Only the "All" entry gets a localized label. The other names stay as the EStatus
            // member names, because the query compares Name with each record's Tag.
            if (Status != null) {
                Status[0].Name = LangHelper.Language.StringCode_All;
            } else {
                // Name and Tag are both set from the same EStatus member name, so a status choice
                // equals the stored Tag text, ignoring case.
                List<FileTypeVModel> status = new List<FileTypeVModel>() {
                    new FileTypeVModel {
                        Name = LangHelper.Language.StringCode_All,
                        IsChecked = true,
                        Tag="All"
                        },
                    new FileTypeVModel {
                        Name = nameof(EStatus.Successed),
                        Tag=nameof(EStatus.Successed)
                        },
                    new FileTypeVModel {
                        Name = nameof(EStatus.Canceled),
                        Tag=nameof(EStatus.Canceled)
                        },
                       new FileTypeVModel {
                        Name = nameof(EStatus.Failed),
                        Tag=nameof(EStatus.Failed)
                        },
                           new FileTypeVModel {
                        Name = nameof(EStatus.Translating),
                        Tag=nameof(EStatus.Translating)
                        },
                               new FileTypeVModel {
                        Name = nameof(EStatus.Exporting),
                        Tag=nameof(EStatus.Exporting)
                        },
                    };
                Status = new ObservableCollection<FileTypeVModel>(status);
            }
        }
        #endregion
    }
}
