/*
 * Builds the view model's commands and one Rx subscription in a single InitCommand pass.
 * File-library actions (paging, sorting, filter changes, delete, export) change FileLibsPage or
 * the filter flags and then reload the list through GetFileMenus. Memory-library actions reset
 * MemoryItemsPage and then reload through GetMemoryItems, QueryMemoryItems or GetMemoryMenus. Edit
 * and save actions send a ClientManager request, update the bound model in place and broadcast a
 * MessageBase notification such as "UpdateMemoryLibs". Some commands depend on each other through
 * shared flags: IsMutilExporting links export and cancel, and IsDelMemoryItems links item deletion
 * to the next memory-menu change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using Client.Common;
using Client.Common.Base;
using Client.Common.Extessions;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.MapModels;
using Client.Modules.Components.Models;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.ClientService.Model;
using Core.Model;
using Prism.Interactivity.InteractionRequest;
using Client.Modules.Components.ViewModels.MemoryDetailsUIModels;
using Client.Modules.Components.ViewModels.FileMenuDetailsUIModels;
using Client.Modules.Components.ViewModels.MemoryMenuUIModels;
using Logger = Lib.Log.Log;
using LocalService = Client.Service.LocalService;
using StaticService = Client.Service.StaticService;

namespace Client.Modules.Components.ViewModels
{
    public partial class MemoriesAndFilesViewModel : ViewModelBase, IInteractionRequestAware
    {
        /// <summary>
        /// Must run on the UI thread, after FileTypeModels and SecretsFilters are filled. The
        /// subscription captures the current synchronization context, and each filter item gets its
        /// Action only if the item is already in its collection.
        /// </summary>
        private void InitCommand()
        {
            // Each change to either filter property is turned into a snapshot of both values.
            // Changes within half a second of each other are merged, so only the last snapshot
            // goes on. A snapshot equal to the previous one is dropped, because anonymous types
            // compare member by member. The reload is then posted back to the captured context.
            FilterDisposable = Observable.FromEventPattern<PropertyChangedEventArgs>(this, "PropertyChanged")
                .Where(x =>
                   x.EventArgs.PropertyName == nameof(SecretFilterCheckedInfo)
                || x.EventArgs.PropertyName == nameof(FileTypeFilterCheckedInfo)
                )
                .Select(_ => new { SecretFilterCheckedInfo, FileTypeFilterCheckedInfo })
                .Throttle(TimeSpan.FromSeconds(0.5))
                .DistinctUntilChanged()
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(async t =>
                 {
                     // Console trace of each accepted filter change. It is written before the file
                     // list reloads.
                     Console.WriteLine("CheckedInfo Changed!");
                     // The subscription's returned handle is kept in FilterDisposable. Disposing
                     // it stops these automatic reloads.
                     await GetFileMenus();
                 });

            // Makes the file types act like radio buttons: the clicked model ends up checked and
            // every other model ends up unchecked.
            FileTypeSelectedCommand = new RelayCommand<FileTypeVModel>(model =>
            {
                // ToList takes a snapshot first, so unchecking items doesn't change the sequence
                // being enumerated.
                FileTypeModels.Where(x => x != model && x.IsChecked).ToList().ForEach(x => x.IsChecked = false);
                // Clicking a model that is already checked leaves it checked, so at least one file
                // type stays selected after a click.
                if (!model.IsChecked)
                {
                    model.IsChecked = true;
                }
                // Called only after the checked states have settled, so the filter status sees the
                // final selection.
                UpdateFilterStatus();
            },
                           model =>
                           {
                               // The CanExecute delegate always returns true. It is used only as a
                               // hook to refresh IsAnyFileTypeChecked whenever the command's
                               // executability is queried.
                               if (FileTypeModels != null && FileTypeModels.Any())
                               {
                                   IsAnyFileTypeChecked = FileTypeModels.Any(X => X.IsChecked);
                               }
                               return true;
                           });

            // Items added to FileTypeModels after this point don't get the command automatically.
            if (FileTypeModels != null && FileTypeModels.Any())
            {
                FileTypeModels.ToList().ForEach(X => X.Action = FileTypeSelectedCommand);
            }

            // Same radio-button behaviour as FileTypeSelectedCommand, applied to the secret-level
            // filters.
            FilterSelectedCommand = new RelayCommand<LangModel>(model =>
            {
                // Unchecks every other checked filter, working on a ToList snapshot.
                SecretsFilters.Where(x => x != model && x.IsChecked).ToList().ForEach(x => x.IsChecked = false);
                // Re-clicking the checked filter keeps it checked instead of toggling it off.
                if (!model.IsChecked)
                {
                    model.IsChecked = true;
                }
                // Runs after the selection change has been applied.
                UpdateFilterStatus();
            },
                             model =>
                             {
                                 // The CanExecute delegate always returns true. Its side effect
                                 // keeps IsAnyFilterChecked in step with the filter list.
                                 if (SecretsFilters != null && SecretsFilters.Any())
                                 {
                                     IsAnyFilterChecked = SecretsFilters.Any(X => X.IsChecked);
                                 }
                                 return true;
                             });

            // Attaches the click command to each secret filter that exists at this point.
            if (SecretsFilters != null && SecretsFilters.Any())
            {
                SecretsFilters.ToList().ForEach(X => X.Action = FilterSelectedCommand);
            }


            // Checkbox-style counterpart to FileTypeSelectedCommand. Only the given model is
            // checked, and the others are left as they are before the filter info is gathered.
            FileTypeCheckedCommand = new RelayCommand<FileTypeVModel>(async model =>
            {
                // The guard leaves the model alone if it is already checked.
                if (!model.IsChecked)
                {
                    model.IsChecked = true;
                }
                // GetFilterInfo is called without await, so the command returns as soon as the
                // call starts.
                GetFilterInfo();
            });


            // Clears only the given file type, then gathers the filter info again.
            FileTypeUncheckedCommand = new RelayCommand<FileTypeVModel>(async model =>
            {
                if (model.IsChecked)
                {
                    model.IsChecked = false;
                }
                GetFilterInfo();
            });


            // Checkbox-style checking of one secret-level filter. Other filters stay as they are.
            FilterCheckedCommand = new RelayCommand<LangModel>(async model =>
            {
                if (!model.IsChecked)
                {
                    model.IsChecked = true;
                }
                GetFilterInfo();
            });

            // Unchecks one secret-level filter and gathers the filter info again.
            FilterUncheckedCommand = new RelayCommand<LangModel>(async model =>
            {
                if (model.IsChecked)
                {
                    model.IsChecked = false;
                }
                GetFilterInfo();
            });

            // Delegates to QueryFileLibsCommand using the key that matches its
            // nameof(isSecretLevelAsc) case. The field is read when the command runs, so it is
            // already assigned further down in this method.
            SecretSortCommand = new RelayCommand(() =>
            {
                QueryFileLibsCommand.Execute("isSecretLevelAsc");
            });


            ToFilesTranslateCommand = new RelayCommand(() =>
            {
            });

            // The argument is either a single FileInfoVModel, which cancels only that file, or
            // anything else, which cancels the whole multi-file export.
            CancelExportCommand = new RelayCommand(obj =>
            {
                // Export-cancel state is reset before either branch runs.
                ResetCancalExport();
                // Cancelling one file returns early and skips the reset of IsMutilExporting, so a
                // running batch continues with the following files.
                if (obj is FileInfoVModel)
                {
                    ((obj as FileInfoVModel).CancelAction)();
                    return;
                }
                else
                {
                    //当前正在处理的任务要取消
                    var currentexportModel = FileMenuLists.FirstOrDefault(X => X.IsExporting);
                    // When no file is currently exporting, nothing is cancelled here, but the
                    // later-files step below still runs.
                    if (currentexportModel != null)
                    {
                        currentexportModel.CancelAction();
                    }
                    //当前处理任务之后的任务都取消
                    var selectedFiles = FileMenuLists.Where(x => x.IsSelected);
                    // Marks every selected file that comes after the one being exported. With
                    // selected files [A, B, C] and B exporting, only C is marked. If nothing is
                    // exporting, IndexOf(null) returns -1, so A, B and C are all marked.
                    if (selectedFiles != null && selectedFiles.Any())
                    {
                        var targetexports = selectedFiles.ToList().Where(X => selectedFiles.ToList().IndexOf(X) > selectedFiles.ToList().IndexOf(currentexportModel));
                        // The Any check skips the marking when the current file is the last
                        // selected one.
                        if (targetexports != null && targetexports.Any())
                        {
                            targetexports.ToList().ForEach(X => X.IsCanceledExport = true);
                        }
                    }
                }
                // ExportMutilFilesCommand checks this flag before each file, so its loop stops
                // after the file that is currently being exported.
                IsMutilExporting = false;
            });

            // Switches the detail pane to the memory library that was picked.
            MemoryMenuChnagedCommand = new RelayCommand(async obj =>
            {
                // After a deletion, DeleteMemoryItemsCommand sets IsDelMemoryItems. The next
                // menu-change event then only clears the flag and returns, so the current page and
                // detail view stay as they are. In the normal path the item list goes back to page
                // 1.
                if (!IsDelMemoryItems)
                {
                    MemoryItemsPage.Index = 1;
                    IsDelMemoryItems = false;
                }
                else
                {
                    IsDelMemoryItems = false;
                    return;
                }
                // A new memory detail model is created each time. Expander 0 opens, and expanders
                // 2 and 3 close.
                DetailUIModel = new MemoryDetailsUIModel();
                IsExpand0 = true;

                IsExpand2 = IsExpand3 = false;

                // Arguments that are not a MemoryLevelLibModel leave the selection untouched, even
                // though the detail pane has already been reset.
                if (obj is MemoryLevelLibModel model)
                {
                    // The selected library id is saved in the shared cache, where other parts of
                    // the client can read it.
                    StaticService.CacheService.Current.MemoryLibId = model.Id;
                    SelectedMemoryMenu = model;
                    MemoryTitle = ConvertWHOffMemoryLibDisplay(model.Header);

                    // A library without a stored source language falls back to the first list
                    // entry. If the stored tag is not in the list, FirstOrDefault leaves
                    // SourceLangCBModel null.
                    if (string.IsNullOrEmpty(model.ItemSource))
                    {
                        SourceLangCBModel = LangLists.First();
                    }
                    else
                    {
                        SourceLangCBModel = LangLists.FirstOrDefault(x => x.Tag.ToString() == model.ItemSource);
                    }

                    // Target language follows the same rule, using LangLists2.
                    if (string.IsNullOrEmpty(model.ItemTarget))
                    {
                        TargetLangCBModel = LangLists2.First();
                    }
                    else
                    {
                        TargetLangCBModel = LangLists2.FirstOrDefault(mo => mo.Tag.ToString() == model.ItemTarget);
                    }

                    // The items load only after the language pickers are set.
                    await GetMemoryItems(model.Id);
                }
            });

            // Switches to the file-library view. It collapses the other expanders, replaces both
            // the menu and detail models, and reloads the file list.
            ToNewFileMenusCommand = new RelayCommand(async () =>
            {
                IsExpand0 = IsExpand1 = IsExpand3 = false;
                MemoryMenuModel = new MemoryMenuSimpleUIModel();
                DetailUIModel = new FileMenuDetailsUIModel();
                await GetFileMenus();
            });

            // Opens an online editor for a translated file. The server builds the URL, which is
            // then launched with the system's default handler.
            CreateTranslatedEditUrlCommand = new RelayCommand(async obj =>
            {
                if (obj is FileInfoVModel)
                {
                    var fileInfoVmodel = obj as FileInfoVModel;
                    // Both endpoints receive the language type from GetLang, and it is also
                    // written to the log.
                    var stattype = GetLang();
                    Logger.Info("CreateTranslatedEditUrlAsync->" + fileInfoVmodel.ID.ToString() + "," + fileInfoVmodel.Name + "," + stattype.Value.ToString(), null);
                    string createurl = string.Empty;
                    // Custom deployments whose short name is "LSPs" get a third-party editor URL.
                    // All other deployments use the standard translated-edit URL.
                    if (StaticService.CacheService.Current.IsCustom && StaticService.CacheService.Current.CustomNameShort == "LSPs")
                    {
                        var lspurl = await this.ExecuteRequestAsync<string>(ClientManager.CreateThirdPartyTranslatedEditUrlAsync(ProductType.Memsource, fileInfoVmodel.ID, stattype), nameof(ClientManager.CreateThirdPartyTranslatedEditUrlAsync));
                        createurl = lspurl;
                    }
                    else
                    {
                        var memourl = await this.ExecuteRequestAsync<string>(ClientManager.CreateTranslatedEditUrlAsync(fileInfoVmodel.ID, fileInfoVmodel.Name, stattype), nameof(ClientManager.CreateTranslatedEditUrlAsync));
                        createurl = memourl;
                    }
                    // An empty or null URL opens nothing.
                    if (!string.IsNullOrEmpty(createurl))
                    {
                        Logger.Info("CreateTranslatedEditUrlAsync->" + createurl, null);
                        // Process.Start with a URL can throw, for example when no handler is
                        // registered. The error is logged and the user sees a message about the
                        // missing browser.
                        try
                        {
                            Process.Start(createurl);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex.Message, ex);
                            RequestViewHelper.Info(LangHelper.Language.StringError_NoWebExpoloer);
                        }
                    }
                }
            });

            // Reloads the memory-library menus; false is the GetMemoryMenus argument.
            RefrenshMemoryLibCommand = new RelayCommand(async () =>
            {
                await GetMemoryMenus(false);
            });

            // Reloads the current page of the file-library list.
            RefrenshFileLibCommand = new RelayCommand(async () =>
            {
                await GetFileMenus();
            });

            // Deletes either the one file passed in or every selected file in FileMenuLists.
            DeleteFileLibsCommand = new RelayCommand(async obj =>
            {
                List<ulong> targetmodelids = new List<ulong>();
                if (obj is FileInfoVModel)
                {
                    targetmodelids.Add((obj as FileInfoVModel).ID);
                }
                else
                {
                    targetmodelids = FileMenuLists.Where(t => t.IsSelected).Select(T => T.ID).ToList();
                }

                // An empty selection only shows a notice and sends nothing to delete.
                if (targetmodelids.Count == 0)
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_SelectNoItems);
                    return;
                }

                var fileids = string.Join(",", targetmodelids);
                await DeleteFileLibsAction(targetmodelids);
                // Goes back to page 1 after deleting, because the old page number may now be
                // beyond the shorter list.
                FileLibsPage.Index = 1;
                await GetFileMenus();
                // Setting the flag to true and then to false always produces a true-to-false
                // change, even if it was already false.
                CheckAllFileLibs = true;
                CheckAllFileLibs = false;
                // Once no file libraries are left, the source and target language names shown in
                // the header are cleared.
                if (FileLibsPage.TotalCount == 0)
                {
                    FileItemSourceName = FileItemTargetName = null;
                }
            });


            // The command parameter is ignored, and the search always uses the current search
            // state.
            SearchLocalFileItemsCommand = new RelayCommand(async obj =>
            {
                await HandleSearchFileItems();
            });

            // The callback passed to HandleChatAddress shows the chat-address error message.
            HandleChatAddressCommand = new RelayCommand(() =>
            {
                LocalClientService.HandleChatAddress(() =>
                {
                    RequestViewHelper.Info(LangHelper.Language.StringError_ChatAddressError);
                });
            });

            // The parameter is a two-item list: [0] is the edited target text and [1] is the
            // MFModel being edited.
            SaveFileItemCommand = new RelayCommand(async obj =>
            {
                List<object> TxtandMFModel = obj as List<object>;
                // Whitespace-only text is rejected before any request is sent.
                if (string.IsNullOrWhiteSpace(TxtandMFModel[0].ToString().TrimEnd(' ').TrimStart(' ')))
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_EnterNullText);
                    return;
                }

                var model = TxtandMFModel[1] as LocalService.MFModel;
                // Trimmed text that matches the current target is rejected as unchanged. For
                // example, " hello " against "hello" counts as the same.
                if (model.Target.Trim().Equals(TxtandMFModel[0].ToString().Trim()))
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_EnterSameText);
                    return;
                }

                List<UpdateFileItem> updateItems = new List<UpdateFileItem>()
                {
                    new UpdateFileItem(){Id=(TxtandMFModel[1] as LocalService.MFModel).Id,TgtContent=TxtandMFModel[0].ToString() }
                };
                // The local model is updated only after the save call has returned.
                await SaveFileItemAction(updateItems);
                model.Target = TxtandMFModel[0].ToString();
                // Marks the segment as coming from the user memory library, so the
                // "CommitSaveFileItem" listeners receive the updated origin.
                if (!model.Info.Equals("UserMemoryLib"))
                {
                    model.Info = "UserMemoryLib";
                }
                MessageBase.NotifyObject("CommitSaveFileItem", model);
                // The source and target pair is also added to the memory library selected in
                // DomainCBModel, and the memory views are then refreshed.
                await AddNewToMemoryLib(DomainCBModel.ID, model.Source, model.Target);
                MessageBase.Notify("UpdateMemoryLibs");
            });

            // Exports the selected files one after another, then opens the export folder.
            ExportMutilFilesCommand = new RelayCommand(async () =>
            {
                // CancelExportCommand may clear this flag while the loop is waiting on an export.
                IsMutilExporting = true;
                // The selection is copied at the start, so changing checkboxes during the export
                // doesn't change which files are exported.
                List<FileInfoVModel> currentmodels = FileMenuLists.Where(x => x.IsSelected).ToList();
                for (int i = 0; i < currentmodels.Count; i++)
                {
                    // Checked before each file. After a cancel, the loop ends without starting the
                    // next file.
                    if (!IsMutilExporting)
                    {
                        break;
                    }
                    // The false argument is passed to ExportSingle for each file in the batch. The
                    // single-file command calls it without that argument.
                    await ExportSingle(currentmodels[i], false);
                }
                // The folder is read from the local "ExportPath" setting and opened even when the
                // batch was cancelled.
                string exportVmodelPath = LocalClientService.GetDicStrsTableData("ExportPath");
                LocalClientService.OpenDirectoy(exportVmodelPath);
                IsMutilExporting = false;
            },
           () =>
           {
               // The command is enabled only while at least one file in the list is selected.
               return FileMenuLists != null && FileMenuLists.Any(X => X.IsSelected);
           }
            );


            // Exports one file, using ExportSingle's default for the second argument.
            ExportFileItemsCommand = new RelayCommand(async obj =>
            {
                await ExportSingle(obj as FileInfoVModel);
            });

            // The parameter is a one-based line number given as text. "5" becomes 4 and is sent to
            // "ToFileLine" as the string "4". Text that is not a number makes int.Parse throw.
            ToLineCommand = new RelayCommand(obj =>
            {
                var displayitem = int.Parse(obj.ToString()) - 1;
                MessageBase.Notify("ToFileLine", displayitem.ToString());
            });


            // Adds the checked file items to the memory library selected in DomainCBModel.
            SaveToMemoryCommand = new RelayCommand(async () =>
            {
                // The empty failure callback means a failed request shows nothing extra here, and
                // m stays false.
                var m = await this.ExecuteRequestAsync<bool>(AddNewToMemoryLib(DomainCBModel.ID), "AddOrUpdateMemoryItemsAsync", () => { });

                // Only on success are the memory views refreshed, the check-all state cleared
                // through a true-to-false change, and a confirmation showing the library name
                // displayed.
                if (m)
                {
                    MessageBase.Notify("UpdateMemoryLibs");
                    CheckAllFileItems = true;
                    CheckAllFileItems = false;
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_AddToMemoryLibSuccessed + " " + DomainCBModel.Name + " ！");
                }
            });

            // Handles the user picking a domain version.
            SelectedValueChangedCommand = new RelayCommand(async obj =>
            {
                var selecteddomain = obj as MenuInfoVModel;

                // Picking the version already in the cache does nothing, and so does picking an
                // entry with ID 0.
                if (selecteddomain.ID != StaticService.CacheService.Current.DVersionID)
                {
                    if (selecteddomain.ID == 0)
                    {
                        return;
                    }
                    else
                    {
                        DomainCBModel = selecteddomain;
                        // The per-user extended info is keyed by the lower-cased user name. A
                        // missing record is replaced with a new ExtendInfo before it is updated.
                        var extendInfo = await LocalClientService.GetAppointUserExtendInfos(StaticService.CacheService.Current.User.UserName.ToLower()) ?? new Client.EntityModels.Login.ExtendInfo();
                        // The version is stored under the current domain type's name, replacing
                        // any earlier value for that domain type.
                        extendInfo.DVersionToGuids[StaticService.CacheService.Current.DomainType.ToString()] = selecteddomain.ID;
                        await LocalClientService.UpdateAppointUserDomainVersions(StaticService.CacheService.Current.User.UserName.ToLower(), extendInfo);
                        // The cache is updated after the local store, so the equality check above
                        // compares against the saved version.
                        StaticService.CacheService.Current.DVersionID = selecteddomain.ID;
                    }
                }

            });

            // Applies a bilingual display mode chosen from the menu.
            UpdateDoubleLangCommand = new RelayCommand(obj =>
            {
                if (obj is DoubleLangVModel)
                {

                    // Loads the current user's configuration and maps it to an entity, so the
                    // change can be broadcast as a full configuration object.
                    var currentuserconfigration = UserConfigurationMapper.MapVmodelToEntity(LocalClientService.GetUserConfiguration((Y, K) => Y == StaticService.CacheService.Current.User.UserName.ToLower()));
                    var selecteditem = obj as DoubleLangVModel;
                    // The same value is written to the configuration and to the shared cache in
                    // one chained assignment.
                    currentuserconfigration.DoubleLang = StaticService.CacheService.Current.DoubleLangEnum = selecteditem.DoubleLangEnum;
                    MessageBase.NotifyObject("UpdateUserConfigrations", currentuserconfigration);
                    MessageBase.Notify("UpdateMenuDoubleLang");
                }
            });

            // Resets every memory-item search condition: text, both languages, page, sort order
            // and date range.
            ResetSearchMemoryItemsConditionCommand = new RelayCommand(() =>
            {
                MemoryItemsSearchText = null;
                SourceLangCBModel = LangLists.First();
                TargetLangCBModel = LangLists2.First();
                MemoryItemsPage.Index = 1;
                // Null clears the create-time sort order, which is neither ascending nor
                // descending.
                IsMemoryItemCreateTimeAsc = null;
                // Checks the second SearchDates entry. SearchDates must hold at least two entries,
                // or First throws.
                SearchDates.Skip(1).First().IsChecked = true;
            });

            // Clears the text and runs the search again straight away.
            ResetSearchFileItemsConditionCommand = new RelayCommand(() =>
            {
                FileItemsSearchText = null;
                SearchLocalFileItemsCommand.Execute("SearchFileItems");
            });

            // Deletes either the one memory item passed in or every checked item in
            // MainListsMemory.
            DeleteMemoryItemsCommand = new RelayCommand(async obj =>
            {
                List<ulong> targetmodelids = new List<ulong>();
                if (obj is LocalService.MFModel)
                {
                    targetmodelids.Add((obj as LocalService.MFModel).Id);
                }
                else
                {
                    targetmodelids = MainListsMemory.Where(t => t.IsChecked).Select(T => T.Id).ToList();
                }

                // An empty selection only shows a notice.
                if (targetmodelids.Count == 0)
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_SelectNoItems);
                    return;
                }

                await DeleteMemoryItemsAction(targetmodelids);
                CheckAllMemoryItems = true;
                CheckAllMemoryItems = false;
                // Makes the next MemoryMenuChnagedCommand run return early, so the current page
                // survives the refresh that follows.
                IsDelMemoryItems = true;
                MessageBase.Notify("UpdateMemoryLibs");
                // The item list is reloaded on its current page rather than on page 1.
                QueryMemoryItems();
            });

            // The parameter must be "CheckedAll" or "UncheckedAll". Any other value changes
            // nothing.
            UpdateCheckedAllFileLibsCommand = new RelayCommand(obj =>
            {
                var typeValue = obj.ToString();

                if (typeValue == "CheckedAll")
                {
                    FileMenuLists.ToList().ForEach(t =>
                    {
                        t.IsSelected = true;
                    });

                }
                else if (typeValue == "UncheckedAll")
                {
                    FileMenuLists.ToList().ForEach(t =>
                    {
                        t.IsSelected = false;
                    });
                }
            });

            // Same check-all handling, applied to the IsChecked flag of the file items.
            UpdateCheckedAllFileItemsCommand = new RelayCommand(obj =>
            {
                var typeValue = obj.ToString();

                if (typeValue == "CheckedAll")
                {
                    MainListsFile.ToList().ForEach(t =>
                    {
                        t.IsChecked = true;
                    });

                }
                else if (typeValue == "UncheckedAll")
                {
                    MainListsFile.ToList().ForEach(t =>
                    {
                        t.IsChecked = false;
                    });
                }
            });

            // Same check-all handling, applied to the memory items.
            UpdateCheckedAllMemoryItemsCommand = new RelayCommand(obj =>
            {
                var typeValue = obj.ToString();

                if (typeValue == "CheckedAll")
                {
                    MainListsMemory.ToList().ForEach(t =>
                    {
                        t.IsChecked = true;
                    });

                }
                else if (typeValue == "UncheckedAll")
                {
                    MainListsMemory.ToList().ForEach(t =>
                    {
                        t.IsChecked = false;
                    });
                }
            });

            // The parameter is a three-item list: [0] is the source text, [1] is the target text
            // and [2] is the MFModel. Both texts must be non-blank.
            SaveLeftMemoryItemCommand = new RelayCommand(async obj =>
            {
                List<object> TxtandMFModel = obj as List<object>;
                if (string.IsNullOrWhiteSpace(TxtandMFModel[0].ToString().TrimEnd(' ').TrimStart(' '))
                    || string.IsNullOrWhiteSpace(TxtandMFModel[1].ToString().TrimEnd(' ').TrimStart(' ')))
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_EnterNullText);
                    return;
                }
                // The raw strings are saved as they are. Surrounding spaces are trimmed only for
                // the blank check.
                string sourcterm = TxtandMFModel[0].ToString();
                string targetterm = TxtandMFModel[1].ToString();
                ulong memoryItemId = (TxtandMFModel[2] as LocalService.MFModel).Id;
                // The arguments are grouped into one anonymous object, so the logged values and
                // the values sent to the proxy are the same.
                var updateArgs = new { memoryItemId, srcContent = sourcterm, tgtContent = targetterm };
                LogRequest(nameof(ClientManager.Proxy.UpdateMemoryItemAsync), updateArgs.ToString());
                await this.ExecuteRequestAsync(ClientManager.Proxy.UpdateMemoryItemAsync(updateArgs.memoryItemId, updateArgs.srcContent, updateArgs.tgtContent), nameof(ClientManager.Proxy.UpdateMemoryItemAsync));
                LogResult(nameof(ClientManager.Proxy.UpdateMemoryItemAsync));

                (TxtandMFModel[2] as LocalService.MFModel).Source = TxtandMFModel[0].ToString();
                (TxtandMFModel[2] as LocalService.MFModel).Target = TxtandMFModel[1].ToString();
                (TxtandMFModel[2] as LocalService.MFModel).IsLeftShowEdit = false;
                (TxtandMFModel[2] as LocalService.MFModel).IsLeftShowDisplay = true;
                (TxtandMFModel[2] as LocalService.MFModel).IsLeftModify = true;
            });

            // Mirrors SaveLeftMemoryItemCommand, but closes the right-hand editor and marks the
            // right side as modified.
            SaveRightMemoryItemCommand = new RelayCommand(async obj =>
            {
                List<object> TxtandMFModel = obj as List<object>;
                // Both source and target text must be non-blank.
                if (string.IsNullOrWhiteSpace(TxtandMFModel[0].ToString().TrimEnd(' ').TrimStart(' '))
                    || string.IsNullOrWhiteSpace(TxtandMFModel[1].ToString().TrimEnd(' ').TrimStart(' ')))
                {
                    RequestViewHelper.Info(LangHelper.Language.StringMsg_EnterNullText);
                    return;
                }
                string sourcterm = TxtandMFModel[0].ToString();
                string targetterm = TxtandMFModel[1].ToString();
                ulong memoryItemId = (TxtandMFModel[2] as LocalService.MFModel).Id;
                // One anonymous object supplies both the log entry and the proxy call.
                var updateArgs = new { memoryItemId, srcContent = sourcterm, tgtContent = targetterm };
                LogRequest(nameof(ClientManager.Proxy.UpdateMemoryItemAsync), updateArgs.ToString());
                await this.ExecuteRequestAsync(ClientManager.Proxy.UpdateMemoryItemAsync(updateArgs.memoryItemId, updateArgs.srcContent, updateArgs.tgtContent), nameof(ClientManager.Proxy.UpdateMemoryItemAsync));
                LogResult(nameof(ClientManager.Proxy.UpdateMemoryItemAsync));

                (TxtandMFModel[2] as LocalService.MFModel).Source = TxtandMFModel[0].ToString();
                (TxtandMFModel[2] as LocalService.MFModel).Target = TxtandMFModel[1].ToString();
                (TxtandMFModel[2] as LocalService.MFModel).IsRightShowEdit = false;
                (TxtandMFModel[2] as LocalService.MFModel).IsRightShowDisplay = true;
                (TxtandMFModel[2] as LocalService.MFModel).IsRightModify = true;
            });

            // Opens the find-and-replace dialog.
            ShowFindAndReplaceCommand = new RelayCommand(() =>
            {
                var title = LangHelper.Language.StringWindow_FindAndReplace;
                CallFindReplaceRequest.Raise(new CallBackNotification() { Title = title },
                  r =>
                  {
                      // Confirming keeps the find and replace text. Closing without confirming
                      // clears both values from the cache and tells the views to drop their
                      // replace highlights.
                      r.Confirmed.TrueAction(() => { }).FalseAction(() =>
                      {
                          StaticService.CacheService.Current.FindText = StaticService.CacheService.Current.ReplaceText = null;
                          MessageBase.Notify("ClearReplace");
                      });
                  });
            });

            // Opens the add-sentence-pair dialog.
            ShowNewSentencePairCommand = new RelayCommand(() =>
            {
                var title = LangHelper.Language.StringWindow_AddSentencePair;
                CallNewSentencePairRequest.Raise(new CallBackNotification() { Title = title },
                    r =>
                    {
                        // After a confirmed add, the memory libraries refresh. The success
                        // prompt's OK action runs this command again, so the user can enter
                        // several pairs in a row.
                        if (r.Confirmed)
                        {
                            MessageBase.Notify("UpdateMemoryLibs");
                            RequestViewHelper.Confirm(LangHelper.Language.StringMsg_AddSuccessed ?? "", () =>
                            {
                                ShowNewSentencePairCommand.Execute(null);
                            }, null, ConfirmType.SaveOK);
                        }

                    });


            });

            // Selects the recent-seven date range and closes the date popup.
            Rencent7DateCommand = new RelayCommand(() =>
            {
                MemoryDateType = Modules.Components.ViewModels.MemoryDateType.Rencent7;
                IsDateOpen = false;
            });

            // Removes the date limit and closes the popup.
            AllDateCommand = new RelayCommand(() =>
            {
                MemoryDateType = Modules.Components.ViewModels.MemoryDateType.All;
                IsDateOpen = false;
            });

            CustomDateCommand = new RelayCommand(() =>
            {

            });

            // Applies the custom date range and closes the popup.
            EnsureCustomDateCommand = new RelayCommand(() =>
            {
                MemoryDateType = Modules.Components.ViewModels.MemoryDateType.Custom;
                IsDateOpen = false;
            });


            // Shows a file library's contents and clears any memory-library selection.
            HandleFileToDisplayCommand = new RelayCommand(async obj =>
            {
                ClearMemoryLibChecked();

                // The detail model is replaced only when it currently shows a memory. An existing
                // file detail model is kept.
                if (DetailUIModel is MemoryDetailsUIModel)
                {
                    DetailUIModel = new FileMenuDetailsUIModel();
                }

                CheckAllFileItems = false;
                await FileCommonAction(obj as FileInfoVModel);
            });

            // Shows a memory library's contents and clears any file-library selection.
            HandleMemoryToDisplayCommand = new RelayCommand(async obj =>
            {

                ClearFileLibChecked();

                // The file detail model is swapped for a memory one. An existing memory detail
                // model is kept.
                if (DetailUIModel is FileMenuDetailsUIModel)
                {
                    DetailUIModel = new MemoryDetailsUIModel();
                }

                CheckAllMemoryItems = false;
                // Every newly shown memory library starts on page 1.
                MemoryItemsPage.Index = 1;
                await MemoryCommonAction(obj as ExtendMenuInfoVModel);

            });

            // A single command handles paging and column sorting for the file-library list. Every
            // case ends with a reload.
            QueryFileLibsCommand = new RelayCommand(async obj =>
            {
                var typeValue = obj.ToString();
                switch (typeValue)
                {
                    // Page moves: "Last" jumps to TotalPages, for example 7. "Previous" and "Next"
                    // change the index by one without any clamping here.
                    case "First":
                        FileLibsPage.Index = 1;
                        break;
                    case "Last":
                        FileLibsPage.Index = FileLibsPage.TotalPages;
                        break;
                    case "Previous":
                        FileLibsPage.Index--;
                        break;
                    case "Next":
                        FileLibsPage.Index++;
                        break;
                    // Each sort key returns to page 1 and passes its backing field to
                    // HandleBoolValue by ref. Most cases then copy the result to the bound
                    // property.
                    case nameof(isSrcLanguageAsc):
                        FileLibsPage.Index = 1;
                        HandleBoolValue(ref isSrcLanguageAsc);
                        break;
                    // The literal "isCreateTimeAsc" controls the file-menu create-time order
                    // stored in isFileMenuCreateTimeAsc.
                    case "isCreateTimeAsc":
                        FileLibsPage.Index = 1;
                        HandleBoolValue(ref isFileMenuCreateTimeAsc);
                        IsFileMenuCreateTimeAsc = isFileMenuCreateTimeAsc;
                        break;
                    case nameof(isMemoryCountAsc):
                        FileLibsPage.Index = 1;
                        HandleBoolValue(ref isMemoryCountAsc);
                        IsMemoryCountAsc = isMemoryCountAsc;
                        break;
                    case nameof(isFileNameAsc):
                        FileLibsPage.Index = 1;
                        HandleBoolValue(ref isFileNameAsc);
                        IsFileNameAsc = isFileNameAsc;
                        break;
                    case nameof(isSecretLevelAsc):
                        FileLibsPage.Index = 1;
                        HandleBoolValue(ref isSecretLevelAsc);
                        IsSecretLevelAsc = isSecretLevelAsc;
                        break;
                    // An unknown key changes nothing but still reloads the list.
                    default:
                        break;
                }
                await GetFileMenus();
            });

            // The same paging scheme applied to memory items. "Sort" cycles the create-time order.
            QueryMemoryItemsCommand = new RelayCommand(obj =>
            {
                var typeValue = obj.ToString();
                switch (typeValue)
                {
                    case "First":
                        MemoryItemsPage.Index = 1;
                        break;
                    case "Last":
                        MemoryItemsPage.Index = MemoryItemsPage.TotalPages;
                        break;
                    case "Previous":
                        MemoryItemsPage.Index--;
                        break;
                    case "Next":
                        MemoryItemsPage.Index++;
                        break;
                    case "Sort":
                        MemoryItemsPage.Index = 1;
                        // Properties cannot be passed by ref, so the value is copied to a local,
                        // changed, and written back.
                        bool? isMemoryItemCreateTimeAsc = IsMemoryItemCreateTimeAsc;
                        HandleBoolValue(ref isMemoryItemCreateTimeAsc);
                        IsMemoryItemCreateTimeAsc = isMemoryItemCreateTimeAsc;
                        break;
                    default:
                        break;
                }
                QueryMemoryItems();
            });

            // The search command ignores its parameter, so the string passed in has no effect.
            QueryFileItemsCommand = new RelayCommand(() =>
            {
                SearchLocalFileItemsCommand.Execute("SearchFileItems");
            });

            // Imports one file chosen by the user into the selected memory library.
            ImportSigleFileToMemoryCommand = new RelayCommand(async () =>
            {
                string exportVmodelPath = "";
                // The dialog opens with an empty starting path. Cancelling the dialog does
                // nothing.
                var result = LocalClientService.ShowOpenSampleDirectory(exportVmodelPath);
                if (result.success == true)
                {
                    // Files that fail the version check are dropped silently.
                    if (!(IsSupportedOffVersionFile(result.selectPath)))
                    {
                        return;
                    }
                    // Import is disabled while the request runs and is enabled again afterwards,
                    // whether the import worked or not.
                    ImportFilePercent = 68;
                    CanImportToMemory = false;
                    var selectpath = result.selectPath;
                    var importSuccessed = true;
                    // The generated tokenId is only written to the log and is not sent with the
                    // request.
                    var tup = new { tokenId = Guid.NewGuid(), memoryLibId = SelectedMemoryMenu.Id, srcFullPath = selectpath };
                    LogRequest("导入文件 " + nameof(ClientManager.ImportMemoryLibAsync), tup.ToString());
                    // The failure callback clears importSuccessed, so the refresh below is skipped
                    // and an error is shown instead.
                    await this.ExecuteRequestAsync(ClientManager.ImportMemoryLibAsync(tup.memoryLibId, tup.srcFullPath), nameof(ClientManager.ImportMemoryLibAsync), () =>
                    {
                        importSuccessed = false;
                        LogResult(" 导入文件 " + nameof(ClientManager.ImportMemoryLibAsync), "Failed!");
                        RequestViewHelper.Info(LangHelper.Language.StringError_ImportFileFailed);
                    });
                    if (importSuccessed)
                    {
                        LogResult("导入文件 " + nameof(ClientManager.ImportMemoryLibAsync));
                        // After a successful import, the list returns to page 1 and the menus
                        // reload.
                        MemoryItemsPage.Index = 1;
                        await GetMemoryMenus(false);
                    }
                    CanImportToMemory = true;
                }
            });

            // Opens the "Files" folder under the process's current working directory.
            ShowSampleFileCommand = new RelayCommand(() =>
            {
                var systemDir = System.Environment.CurrentDirectory;
                var targetDir = Path.Combine(systemDir, "Files");
                LocalClientService.OpenDirectoy(targetDir);
            });

            // The callback passed to ShowAddMemory refreshes the memory libraries.
            ShowNewMemoryCommand = new RelayCommand(() =>
            {
                LocalHelper.LocalHelper.ShowAddMemory(() =>
                {
                    MessageBase.Notify("UpdateMemoryLibs");
                });
            });

            // Leaving the left editor returns the cell to display mode without saving. Only the
            // save command writes the text.
            LostLeftMemoryItemCommand = new RelayCommand(obj =>
            {
                (obj as LocalService.MFModel).IsLeftShowEdit = false;
                (obj as LocalService.MFModel).IsLeftShowDisplay = true;
            });

            // Right-hand counterpart of LostLeftMemoryItemCommand.
            LostRightMemoryItemCommand = new RelayCommand(obj =>
            {
                (obj as LocalService.MFModel).IsRightShowEdit = false;
                (obj as LocalService.MFModel).IsRightShowDisplay = true;
            });

            // Always unchecks the first file-type model. Then, if the argument is a FileTypeVModel
            // with a null FileType, it is checked again, which covers the first model itself.
            FileLibCheckedCommand = new RelayCommand(obj =>
            {
                FileTypeModels.First().IsChecked = false;
                if ((obj as FileTypeVModel) != null && (obj as FileTypeVModel).FileType == null)
                {
                    (obj as FileTypeVModel).IsChecked = true;
                }
                // Marks the page index as changed.
                FileLibsPage.IsIndexChanged = true;
            });


            ChangeFileMenuCommand = new RelayCommand(() =>
           {
           });

            ChangeMemoryMenuCommand = new RelayCommand(() =>
            {

            });


        }
    }
}
