/*
 * Backs the translation memory and file library screen: it exports single files through the
 * translation client, searches and renumbers file segments, pushes sentence pairs into a memory,
 * cycles column sort state, swaps simple and detail menu layouts, and loads startup data. Export
 * sets per-file status flags and a per-file CancellationTokenSource, which the item's CancelAction
 * cancels, while the shared IsCancelExport flag is held for the duration of the call. Search
 * filters MainListsFileClone into MainListsFile, and both lists hold the same item objects.
 * LoadedAction fixes the startup order: view switch, word quota, menu layouts, user flags, memory
 * menus, file menus, then domains.
 */
using Aspose.Pdf;
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.EntityModels.Menu;
using Client.MapModels;
using Client.Modules.Components.ItemsProvider;
using Client.Modules.Components.Models;
using Client.Modules.Components.Views;
using Client.Service.LocalService;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.Model;
using Core.ClientService.Client;
using Core.ClientService.Model;
using Core.ClientService.DataContract;

using Lib.Log;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Win32;
using Prism.Interactivity.InteractionRequest;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using Client.Modules.Components.ViewModels.MemoryDetailsUIModels;
using Client.Modules.Components.ViewModels.FileMenuDetailsUIModels;
using Client.Modules.Components.ViewModels.MemoryMenuUIModels;
using Client.Modules.Components.ViewModels.MemoryMenuHeadUIModels;
using Client.Modules.Components.ViewModels.FileMenuUIModels;
using Client.Modules.Components.ViewModels.FileMenuHeadUIModels;
using Path = System.IO.Path;

namespace Client.Modules.Components.ViewModels
{
    public partial class MemoriesAndFilesViewModel : ViewModelBase, IInteractionRequestAware
    {
        /// <summary>
        /// Recomputes the two "any checked" flags only when their source collection has items, so
        /// an empty or null collection leaves the previous value in place. Both change
        /// notifications are raised either way.
        /// </summary>
        private void UpdateFilterStatus()
        {
            if (FileTypeModels != null && FileTypeModels.Any())
                IsAnyFileTypeChecked = FileTypeModels.Any(X => X.IsChecked);
            if (SecretsFilters != null && SecretsFilters.Any())
                IsAnyFilterChecked = SecretsFilters.Any(X => X.IsChecked);
            RaisePropertyChanged("IsAnyFileTypeChecked");
            RaisePropertyChanged("IsAnyFilterChecked");
        }

        /// <summary>
        /// Clears the canceled mark on every file item that has one, so a previous cancellation no
        /// longer shows.
        /// </summary>
        private void ResetCancalExport()
        {
            if (FileMenuLists != null && FileMenuLists.Any())
            {
                if (FileMenuLists.Any(X => X.IsCanceledExport))
                {
                    FileMenuLists.Where(X => X.IsCanceledExport)
                        .ToList().ForEach(X => X.IsCanceledExport = false);
                }
            }
        }

        /// <summary>
        /// Maps the cached culture string to a language. Only "zh-CN", "ko-KR" and "th-TH" are
        /// recognised; any other value, including null, falls back to English, so the result is
        /// never null even though the type allows it.
        /// </summary>
        private static LanguageType? GetLang()
        {
            LanguageType? langType = null;
            if (CacheService.Current.SepicalLang == "zh-CN")
            {
                langType = LanguageType.SimpleChinese;
            }
            else if (CacheService.Current.SepicalLang == "ko-KR")
            {
                langType = LanguageType.Korean;
            }
            else if (CacheService.Current.SepicalLang == "th-TH")
            {
                langType = LanguageType.Thai;
            }
            else
            {
                langType = LanguageType.English;
            }
            return langType;
        }

        #region 局部操作

        #region 导出

        /// <summary>
        /// Exports one file library entry. All status flags are reset first, then the translate
        /// request runs under a token owned by the item. When it finishes, exactly one of
        /// IsSuccessedExport, IsCanceledExport or IsFailedExport is set. isshowexception decides
        /// both whether the finished file is opened and whether a failure message is shown.
        /// </summary>
        private async Task ExportSingle(FileInfoVModel obj, bool isshowexception = true)
        {
            var fileId = 0UL;
            var fileName = string.Empty;
            obj.IsFailedExport = false;
            obj.IsCanceledExport = false;
            obj.IsSuccessedExport = false;
            obj.IsExporting = true;
            if (obj != null)
            {
                fileId = obj.ID;
                obj.ExportPercent = 0;
                obj.IsExporting = true;
                fileName = obj.Name;
            }
            else
            {
                throw new NullReferenceException();
            }

            // Held true while this export runs and set back to false after the try/catch
            // completes.
            IsCancelExport = true;
            try
            {
                var userconfigEntity = UserConfigurationMapper
                    .MapVmodelToEntity(LocalClientService.GetUserConfiguration(
                        (t, k) => t == CacheService.Current.User.UserName.ToLower().ToLower()));
                // The target directory comes from the local dictionary entry "ExportPath", not
                // from the user configuration read just above.
                var value = LocalClientService.GetDicStrsTableData("ExportPath");
                var tgtDir = value;

                // A fresh source is created for each export, so cancelling one file cannot cancel
                // another file's export.
                obj.CancellationTokenSource = new CancellationTokenSource();

                // The anonymous object collects the request values so they can be passed on and
                // also logged as one string via ToString.
                var req = new
                {
                    reqId = Guid.NewGuid(),
                    fileLibId = fileId,
                    tgtDir,
                    isDouble = userconfigEntity.DoubleLang != DoubleLangEnum.CloseDoubleLang,
                    isSimple = userconfigEntity.DoubleLang == DoubleLangEnum.Yes,
                    isDebug = CacheService.Current.IsDebug,
                    isPreView = CacheService.Current.IsPreView,
                    translateMode = GetTranslateMode(),
                    Token = obj.CancellationTokenSource.Token,

                    RunMode = CacheService.Current.IsAdminDebug
                        ? RunMode.AdminDebug
                        : CacheService.Current.IsDebug
                            ? RunMode.Debug
                            : RunMode.ClientService,
                    EBilingualType = GetEBilingualType()
                };

                // The view cancels an export through this action, which trips the token passed to
                // TranslateFileByFileLibId.
                obj.CancelAction = () =>
                {
                    obj.CancellationTokenSource.Cancel();
                };

                Log.Info("导出文件 RecordLocalEvent Begin");
                var localdata = LocalClientService.RecordLocalEvent("Export", fileName);
                Log.Info("导出文件 RecordLocalEvent End");

                // The callback logs each pipeline step's message tagged with the request id, and
                // steps not listed here are ignored. Only MatchValue does more: its Percent is the
                // item's export percent.
                var onStepChange = new Func<Core.Model.StepInfo<CS_TranslateStep>, Task>(async evt =>
                {
                    switch (evt.Name)
                    {
                        case CS_TranslateStep.DecodeStart:
                        {
                            Logger.LocalLogger.Info($"{evt.Message ?? string.Empty} {req.reqId}");
                            break;
                        }
                        case CS_TranslateStep.DecodeCompletion:
                        {
                            Logger.LocalLogger.Info($"{evt.Message ?? string.Empty} {req.reqId}");
                            break;
                        }
                        case CS_TranslateStep.TranslateStart:
                        {
                            Logger.LocalLogger.Info($"{evt.Message ?? string.Empty} {req.reqId}");
                            break;
                        }
                        case CS_TranslateStep.MatchValue:
                        {
                            obj.ExportPercent = evt.Percent;
                            Logger.LocalLogger.Info($"{evt.Message ?? string.Empty} {req.reqId}");
                            break;
                        }
                        case CS_TranslateStep.MatchCompletion:
                        {
                            Logger.LocalLogger.Info($"{evt.Message ?? string.Empty} {req.reqId}");
                            break;
                        }
                        case CS_TranslateStep.TranslateCompletion:
                        {
                            Logger.LocalLogger.Info($"{evt.Message ?? string.Empty} {req.reqId}");
                            break;
                        }
                        case CS_TranslateStep.EncodeStart:
                        {
                            Logger.LocalLogger.Info($"{evt.Message ?? string.Empty} {req.reqId}");
                            break;
                        }
                        case CS_TranslateStep.EncodeCompletion:
                        {
                            Logger.LocalLogger.Info($"{evt.Message ?? string.Empty} {req.reqId}");
                            break;
                        }
                        case CS_TranslateStep.Completion:
                        {
                            Logger.LocalLogger.Info($"{evt.Message ?? string.Empty} {req.reqId}");
                            break;
                        }
                    }
                });

                LogRequest("文件导出 TranslateFileByFileLibId", req.ToString());
                // Returns the full path of the produced file, which is then used for opening it,
                // setting FileNameComplete and working out the file type.
                var fileNameComplete = await this.ExecuteRequestAsync(ClientManager.TranslateFileByFileLibId(
                    req.fileLibId, req.tgtDir, req.EBilingualType, req.RunMode, req.translateMode, onStepChange, req.Token
                ), "TranslateFileByFileLibId");

                if (isshowexception)
                {
                    LocalClientService.OpenTransletedFile(fileNameComplete);
                }

                obj.FileNameComplete = fileNameComplete;
                obj.IsSuccessedExport = true;
                obj.FileTypeComplete = GetFileType(fileNameComplete).ToString();
                LogRequest("文件导出 成功 TranslateFileByFileLibId", fileNameComplete);
                Log.Info("导出文件 SuccessedLocalEvent Begin");
                LocalClientService.SuccessedLocalEvent(fileNameComplete, null, "Export");
                Log.Info("导出文件 SuccessedLocalEvent End");

            }
            catch (Exception ex)
            {
                // Cancellation through the token surfaces as OperationCanceledException, and
                // TaskCanceledException derives from it, so it is kept apart from real failures
                // and logged as "Canceled".
                if (ex is OperationCanceledException || ex is TaskCanceledException)
                {
                    obj.IsCanceledExport = true;
                    Log.Info(" 文件导出 TranslateFileByFileLibId -> Canceled!");
                    LocalClientService.CancelOrFailedLocalEvent("Canceled", "Export", ex);
                }
                else
                {
                    obj.IsFailedExport = true;
                    LogRequest("文件导出 失败 TranslateFileByFileLibId", "Failed");
                    Log.Error(ex.Message, ex);
                    LocalClientService.CancelOrFailedLocalEvent("Failed", "Export", ex);
                    if (isshowexception)
                    {
                        // A failure message is shown only on the interactive path; otherwise the
                        // item's IsFailedExport flag is the only visible sign.
                        RequestViewHelper.Info($"{LangHelper.Language.StringError_ExportFileFailed ?? string.Empty}",
                            null);
                    }
                }
            }
            // Runs after both the success path and the handled exceptions, so the progress
            // indicator and percent are always cleared once the request ends.
            if (obj != null)
            {
                obj.IsExporting = false;
                obj.ExportPercent = 0;
            }

            IsCancelExport = false;
        }
        #endregion

        /// <summary>
        /// Classifies a path by its lower-cased extension. For example "Report.DOCX" gives ".docx"
        /// and therefore Word. Any extension containing "htm", such as ".html" or ".mhtml", gives
        /// Html. Every other extension, including a missing one, stays Pdf. A null argument throws
        /// at ToLower.
        /// </summary>
        public FileType GetFileType(string fileType)
        {
            var ft = FileType.Pdf;
            var type = Path.GetExtension(fileType.ToLower());
            switch (type)
            {
                case ".pdf":
                    ft = FileType.Pdf;
                    break;
                case ".odt":
                    ft = FileType.Open_Office;
                    break;
                case ".txt":
                    ft = FileType.Text;
                    break;
                case ".bmp":
                case ".jpeg":
                case ".jpg":
                case ".gif":
                case ".jfif":
                case ".jp2":
                case ".png":
                case ".tif":
                case ".tiff":
                    ft = FileType.Image;
                    break;
                case ".doc":
                case ".docx":
                    ft = FileType.Word;
                    break;
                case ".ppt":
                case ".pptx":
                    ft = FileType.PPT;
                    break;
                case ".xls":
                case ".xlsx":
                    ft = FileType.Excel;
                    break;
                default:
                    {
                        if (type.ToLower().Contains("htm"))
                        {
                            ft = FileType.Html;
                        }
                        break;
                    }
            }

            return ft;
        }
        #endregion



        #region "文件库操作"

        /// <summary>
        /// Deletes the given file libraries on the server in one call and logs the ids as a
        /// comma-separated list around it.
        /// </summary>
        private async Task DeleteFileLibsAction(List<ulong> ids)
        {
            LogRequest("删除文件目录 DeleteFileLibsAsync", string.Join(",", ids));
            await this.ExecuteRequestAsync(ClientManager.Proxy.DeleteFileLibsAsync(ids), "DeleteFileLibsAsync");
            LogResult("删除文件目录 DeleteFileLibsAsync");
        }

        /// <summary>
        /// An async void wrapper so the search can be started from a command or event handler
        /// without awaiting it.
        /// </summary>
        private async void LocalQueryFileItems()
        {
            // 搜索
            await HandleSearchFileItems();
        }

        /// <summary>
        /// Runs on the thread pool and does nothing while the clone is empty. A null or empty
        /// search text restores the full list. Otherwise it keeps segments whose Target or Source
        /// contains the text, using the ordinal, case-sensitive String.Contains.
        /// </summary>
        private Task HandleSearchFileItems()
        {
            return Task.Run(() =>
            {
                if (MainListsFileClone.Count > 0)
                {
                    if (!string.IsNullOrEmpty(FileItemsSearchText))
                    {
                        // The new collection copies references, so filtered items are the same
                        // objects as in MainListsFileClone, and renumbering them here also changes
                        // those clone items.
                        MainListsFile = new ObservableCollection<MFModel>(MainListsFileClone.Where(T =>
                     T.Target.Contains(FileItemsSearchText) || T.Source.Contains(FileItemsSearchText))
                        .ToList());

                        // Each iteration writes only its own element, so the parallel loop needs
                        // no locking. Index is 1-based and IsOdd marks odd zero-based positions.
                        // For three matches this gives Index 1, 2, 3 with IsOdd false, true,
                        // false, which means IsOdd is true for even Index values.
                        Parallel.For(0, MainListsFile.Count, T =>
                        {
                            MainListsFile[T].Index = (T + 1);
                            if (T % 2 != 0)
                                MainListsFile[T].IsOdd = true;
                            else
                                MainListsFile[T].IsOdd = false;
                            // Target2 is reset to the current Target for every listed segment.
                            MainListsFile[T].Target2 = MainListsFile[T].Target;
                        });
                        // "Clear2Replace" is sent only when a filter is applied, not when the full
                        // list is restored.
                        MessageBase.Notify("Clear2Replace");
                        FileItems = new AsyncVirtualizingCollection<MFModel>(
                            new FileItemsProvider(MainListsFile), 200);
                    }
                    else
                    {
                        MainListsFile = new ObservableCollection<MFModel>(MainListsFileClone);
                        // The full list is renumbered as well, because an earlier filtered search
                        // may have overwritten Index and IsOdd on these shared items.
                        Parallel.For(0, MainListsFileClone.Count, T =>
                        {
                            MainListsFileClone[T].Index = (T + 1);
                            if (T % 2 != 0)
                                MainListsFileClone[T].IsOdd = true;
                            else
                                MainListsFileClone[T].IsOdd = false;
                            MainListsFileClone[T].Target2 = MainListsFileClone[T].Target;
                        });
                        FileItems = new AsyncVirtualizingCollection<MFModel>(
                            new FileItemsProvider(MainListsFileClone), 200);

                    }
                }
            });
        }
        #endregion

        #region "添加到记忆库"

        /// <summary>
        /// Sends a single source/target pair to memory id, scoped to the file library currently
        /// held in CacheService. The log records the target text.
        /// </summary>
        private async Task AddNewToMemoryLib(int id, string sText, string tText)
        {
            var list = new List<MemoryItemForAdd>
            {
                new MemoryItemForAdd{ SrcContent = sText,TgtContent=tText}
            };
            LogRequest("更新记忆库句对(单个) AddOrUpdateMemoryItemsAsync",
                new
                {
                    MemoryId = id,
                    CurFileLibId = CacheService.Current.FileLib.ID,
                    MemorysCounts = string.Join(",", list.Select(T => T.TgtContent))
                }.ToString());

            // 更新上下文
            await this.ExecuteRequestAsync(ClientManager.Proxy.AddOrUpdateMemoryItemsAsync((ulong)id,
                CacheService.Current.FileLib.ID, list), "AddOrUpdateMemoryItemsAsync");
            LogResult("更新记忆库句对(单个) AddOrUpdateMemoryItemsAsync");

        }

        private void SetAddFileCount()
        {
        }

        /// <summary>
        /// Gathers every checked segment of the current list as a source/target pair. With nothing
        /// checked it shows a message, hides the waiting indicator and returns false without
        /// calling the server. Otherwise it sends all pairs in one call and returns true.
        /// </summary>
        private async Task<bool> AddNewToMemoryLib(int id)
        {
            var mf = MainListsFile.Where(t => t.IsChecked)
              .Select(T => new MemoryItemForAdd
              {
                  SrcContent = T.Source,
                  TgtContent = T.Target
              }).ToList();

            if (mf.Count == 0)
            {
                RequestViewHelper.Info(LangHelper.Language.StringMsg_SelectNoItems, null);
                IsShowWaiting = false;
                return false;
            }
            LogRequest("更新记忆库句对(多个) AddOrUpdateMemoryItemsAsync",
                new
                {
                    MemoryId = id,
                    CurFileLibId = CacheService.Current.FileLib.ID,
                    MemorysCounts = mf.Count.ToString()
                }.ToString());

            // 更新上下文
            await this.ExecuteRequestAsync(ClientManager.Proxy.AddOrUpdateMemoryItemsAsync((ulong)id,
                CacheService.Current.FileLib.ID, mf), "AddOrUpdateMemoryItemsAsync");
            LogResult("更新记忆库句对(多个) AddOrUpdateMemoryItemsAsync");
            return true;
        }
        #endregion

        #region "排序操作"

        /// <summary>
        /// Clears a nullable flag through its reference so the caller's backing field is changed
        /// directly.
        /// </summary>
        private void SetRefBoolValueNull(ref bool? val)
        {
            if (val != null)
            {
                val = null;
            }
        }

        /// <summary>
        /// Cycles one sort column through null→true→false→true and clears the other four, so only
        /// one column is sorted at a time.
        /// </summary>
        private void HandleBoolValue(ref bool? sortValue)
        {
            // The old value is captured first because sortValue is normally passed by ref to one
            // of the fields cleared below. Reading it afterwards would always give null. For
            // example, if isFileNameAsc is true, the old value is true, every field is cleared,
            // and isFileNameAsc ends as false.
            var oldsortValue = sortValue;
            SetRefBoolValueNull(ref isSecretLevelAsc);
            SetRefBoolValueNull(ref isFileMenuCreateTimeAsc);
            SetRefBoolValueNull(ref isFileNameAsc);
            SetRefBoolValueNull(ref isMemoryCountAsc);
            SetRefBoolValueNull(ref isSrcLanguageAsc);
            if (oldsortValue == null)
            {
                sortValue = true;
            }
            else if (oldsortValue == true)
            {
                sortValue = false;
            }
            else
            {
                sortValue = true;
            }

            // The backing fields were changed directly, bypassing their setters, so all five
            // properties are raised by hand.
            RaisePropertyChanged("IsSrcLanguageAsc");
            RaisePropertyChanged("IsSecretLevelAsc");
            RaisePropertyChanged("IsMemoryCountAsc");
            RaisePropertyChanged("IsFileNameAsc");
            RaisePropertyChanged("IsFileMenuCreateTimeAsc");
        }
        #endregion

        #region "切换比较视图"
        /// <summary>
        /// Toggles the memory menu between simple and detail layouts and sends the matching minimum
        /// width with "AdjustMinWidth": 1060 for detail, 870 for simple. Going back to simple also
        /// resets the file menu to simple, so both layouts end in the same state.
        /// </summary>
        public void HandleChangeMemoryMenu()
        {
            if (MemoryMenuModel is MemoryMenuSimpleUIModel)
            {
                MemoryMenuModel = new MemoryMenuDetailUIModel();
                MessageBase.NotifyObject("AdjustMinWidth", 1060);
            }
            else
            {
                FileMenuModel = new FileMenuSimpleUIModel();
                MemoryMenuModel = new MemoryMenuSimpleUIModel();
                MessageBase.NotifyObject("AdjustMinWidth", 870);
            }
        }

        /// <summary>
        /// Mirrors HandleChangeMemoryMenu for the file menu. Opening detail changes only the file
        /// menu, while returning to simple resets both menus.
        /// </summary>
        public void HandleChangeFileMenu()
        {
            if (FileMenuModel is FileMenuSimpleUIModel)
            {
                FileMenuModel = new FileMenuDetailUIModel();
                MessageBase.NotifyObject("AdjustMinWidth", 1060);
            }
            else
            {
                FileMenuModel = new FileMenuSimpleUIModel();
                MemoryMenuModel = new MemoryMenuSimpleUIModel();
                MessageBase.NotifyObject("AdjustMinWidth", 870);
            }
        }
        #endregion




        /// <summary>
        /// Reads the remaining word quota from the server and logs RemainWords. The result is used
        /// by LoadedAction to fill RemainWordsCount and DueDate.
        /// </summary>
        private async Task<UserWord> GetLeftWordsCount()
        {
            string reqName = "GetRemainWordsAsync";
            LogRequest(reqName);
            var leftwords = await this.ExecuteRequestAsync(ClientManager.Proxy.GetRemainWordsAsync(), reqName);
            LogResult(reqName, $"RemainWords：{leftwords.RemainWords.ToString()}");
            return leftwords;
        }

        /// <summary>
        /// Reloads the items of the selected memory; SelectedMemoryMenu must be set before this is
        /// called.
        /// </summary>
        public async void QueryMemoryItems()
        {
            await GetMemoryItems(SelectedMemoryMenu.Id);
        }

        /// <summary>
        /// Expands the section that matches the requested view. Only MemoryMenus collapses the
        /// other two and reports true, and it loads memory menus only when isloaded is set.
        /// FileLibMenus and ContrastView expand their own section and leave the others unchanged.
        /// Any other value changes nothing and returns false.
        /// </summary>
        public async Task<bool> ChangeMainTypeToView(ShowMainType ShowMainType, bool isloaded)
        {
            bool IsJumpMemoryMain = false;
            switch (ShowMainType)
            {
                case ShowMainType.MemoryMenus:
                    IsExpand1 = true;
                    IsExpand2 = false;
                    IsExpand3 = false;
                    DetailUIModel = new MemoryDetailsUIModel();
                    if (isloaded)
                        await GetMemoryMenus(false);
                    // 跳转到记忆库界面
                    IsJumpMemoryMain = true;
                    break;
                case ShowMainType.FileLibMenus:
                    IsExpand2 = true;
                    DetailUIModel = new FileMenuDetailsUIModel();
                    break;
                case ShowMainType.ContrastView:
                    IsExpand3 = true;
                    break;
            }

            return IsJumpMemoryMain;
        }

        /// <summary>
        /// Sets up the view in a fixed order. Paging starts at index 1 with size 10. The initial
        /// view switch passes isloaded false because memory menus are loaded further down. The
        /// quota, menu layouts and user flags follow, then memory menus, file menus and both domain
        /// lists.
        /// </summary>
        public override async void LoadedAction()
        {
            base.LoadedAction();

            // 自定义登录LOGO
            if (CacheService.Current.IsCustom)
            {
                // With custom branding, the first custom file whose path contains "LoginLogo"
                // becomes the logo.
                if (CacheService.Current.CustomFiles.Any(X => X.Contains("LoginLogo")))
                {
                    LoginLogo = CacheService.Current.CustomFiles.FirstOrDefault(X => X.Contains("LoginLogo"));
                }
            }

            FileLibsPage = new PageInfoVModel
            {
                Index = 1,
                Size = 10
            };

            MemoryItemsPage = new PageInfoVModel
            {
                Index = 1,
                Size = 10
            };

            // 默认跳转视图
            await ChangeMainTypeToView(CacheService.Current.ShowMainType, false);

            // 获取剩余单词数
            var result1 = await GetLeftWordsCount();

            RemainWordsCount = result1.RemainWords.ToString();
            // A missing due date shows as empty. Otherwise the date is formatted as yyyy-MM-dd and
            // followed by the localized StringLabel_Due text.
            DueDate = result1.DateDue == null ? "" : result1.DateDue.Value.ToString("yyyy-MM-dd") + LangHelper.Language.StringLabel_Due;

            MemoryMenuHeadModel = new MemoryMenuHeadSimpleUIModel();
            MemoryMenuModel = new MemoryMenuSimpleUIModel();

            FileMenuHeadModel = new FileMenuHeadSimpleUIModel();
            FileMenuModel = new FileMenuSimpleUIModel();



            // The user configuration is looked up by the lower-cased user name, and any
            // double-language mode other than CloseDoubleLang turns IsDoubleLang on.
            var entity = UserConfigurationMapper
                    .MapVmodelToEntity(LocalClientService.GetUserConfiguration(
                        (t, k) => t == CacheService.Current.User.UserName.ToLower()));
            IsDoubleLang = (entity.DoubleLang != DoubleLangEnum.CloseDoubleLang);

            await GetFlags(null, null);

            await GetMemoryMenus(false);

            await GetFileMenus();

            await InitDomainModel();

            await InitVersionDomains();
        }
        public bool IsWHOffVersion { get; set; }
        /// <summary>
        /// Unlike IsWHOffVersion, this property raises a change notification when it is set.
        /// </summary>
        public bool IsOffVersion
        {
            get
            {
                return _IsOffVersion;
            }
            set
            {
                _IsOffVersion = value;
                RaisePropertyChanged("IsOffVersion");
            }
        }
        public async Task InitVersionDomains()
        {
            // 初始化领域型号
            await InitDomainModels();
        }

        /// <summary>
        /// Runs only when the cached DomainType is "Pro". It turns each server domain type into a
        /// menu item: Content becomes Name, EnumValue becomes ID and Code becomes Tag. An empty or
        /// null result throws "No DomainType Items!".
        /// </summary>
        private async Task InitDomainModels()
        {
            if (CacheService.Current.DomainType != "Pro")
            {
                return;
            }
            // 可以选择的领域
            IList<DomainTypeItem> items = await this.ExecuteRequestAsync(ClientManager.GetUserDomainTypesAsync(), "GetUserDomainTypesAsync");
            if (items != null && items.Any())
            {
                // Each item's command ignores a click on the already-selected item (a reference
                // comparison), unless IsChangedProVersionFromAddMemory forces a refresh. Otherwise
                // it moves the check mark, stores the new version locally and on the server,
                // reloads domains, clears the memory selection and reloads memory menus.
                DomainModels2 = new ObservableCollection<MenuInfoVModel>(items.Select(x => new MenuInfoVModel()
                {
                    Name = x.Content,
                    ID = x.EnumValue,
                    Tag = x.Code,
                    ActionCommand = new RelayCommand(async obj =>
                    {
                        // 禁止频繁点击
                        if (DomainCBModel2 == obj as MenuInfoVModel&&!IsChangedProVersionFromAddMemory)
                        {
                            return;
                        }
                        MessageBase.Notify("InitNotifyName");
                        IsChangedProVersionFromAddMemory = false;
                        DomainCBModel2 = obj as MenuInfoVModel;
                        // Every checked item in DomainModels2 is unchecked here, and there may be
                        // none.
                        DomainModels2.Where(X => X.IsChecked).ToList().ForEach(X => X.IsChecked = false);
                        DomainCBModel2.IsChecked = true;
                        await UpdateDomainTypeLocal(DomainCBModel2.Tag.ToString(), DomainCBModel2.ID);
                        await InitDomainModel();
                        SelectedMemoryMenu = null;
                        await GetMemoryMenus(true);
                        // The round trip through the entity mapper stores a separate copy of the
                        // selection rather than the live menu item.
                        PreviousProSelect = MenuInfoMapper.MapEntityToVModel(MenuInfoMapper.MapVmodelToEntity(obj as MenuInfoVModel));
                    })
                }));
                // The initial selection is the item whose Tag matches the stored
                // "CurrentProVersion". If nothing matches, no item is checked and
                // PreviousProSelect is left unchanged.
                DomainCBModel2 = DomainModels2.FirstOrDefault(X => X.Tag.ToString() == LocalClientService.GetDicStrsTableData("CurrentProVersion"));
                // 这里可能是空
                if (DomainCBModel2 != null)
                {
                    DomainCBModel2.IsChecked = true;
                    PreviousProSelect = MenuInfoMapper.MapEntityToVModel(MenuInfoMapper.MapVmodelToEntity(DomainCBModel2));
                }


            }
            else
            {
                throw new Exception("No DomainType Items!");
            }
        }

        // 持久化领域类型
        private async Task UpdateDomainTypeLocal(string domaintypeversion, int id)
        {
            // The choice is written locally first, then sent to the server by enum id, then copied
            // into CacheService.LoginVersionType. Finally the theme is recoloured through
            // "SetThemeColor", whose callback sends "UpdateColorFromProChanged".
            LocalClientService.SetDicStrsTableData("CurrentProVersion", domaintypeversion);
            // 刷新设置,
            await this.ExecuteRequestAsync(ClientManager.SetUserCurrentDomainTypeAsync(id), "SetUserCurrentDomainTypeAsync");
            // 更新应用域名
            CacheService.Current.LoginVersionType = domaintypeversion;
            MessageBase.NotifyCallBack("SetThemeColor", async () =>
            {
                // 更新颜色
                MessageBase.Notify("UpdateColorFromProChanged");
            }, new ValueTuple<string, string, bool>("Normal", domaintypeversion, false));
        }

        /// <summary>
        /// Reads the DomainType of the current user's stored configuration, matched by lower-cased
        /// user name.
        /// </summary>
        private string GetCurrentProDomainVersion()
        {
            var userconfigEntity = UserConfigurationMapper
                    .MapVmodelToEntity(LocalClientService.GetUserConfiguration(
                        (y, k) => y == CacheService.Current.User.UserName.ToLower()));
            return userconfigEntity.DomainType;
        }

        /// <summary>
        /// GetAllDomains is awaited before GetDomains, so the refreshed domain data is the one read
        /// and mapped to entities.
        /// </summary>
        private async Task<List<MenuInfo>> GetDomains()
        {
            // 更新领域数据
            await LocalClientService.GetAllDomains();
            var data = await LocalClientService.GetDomains();
            return data.Select(t => MenuInfoMapper.MapVmodelToEntity(t)).ToList();
        }

        /// <summary>
        /// Resets the selected domain to a new empty item and rebuilds DomainModels from the
        /// refreshed domain list: the domains memories are kept under, a domain's children in its place.
        /// </summary>
        private async Task InitDomainModel()
        {
            DomainCBModel = new MenuInfoVModel();
            var entitys = await GetDomains();

            DomainModels = new ObservableCollection<MenuInfoVModel>(entitys.Select(X => MenuInfoMapper.MapEntityToVModel(X)).SelectMany(X => X.HasChildren ? X.Items.ToList() : new List<MenuInfoVModel> { X }));
        }

    }
}
