/*
 * Loads and saves the rows shown for memory libraries and history files through
 * ClientManager.Proxy, logging each request and result. A memory query is built from the checked
 * date range, the search text, the language combo tags and a page index that is 1-based in the UI
 * but sent 0-based. The returned MemoryItem rows become numbered MFModel rows with alternating
 * IsOdd, and the page counts are recomputed. Loading a file fetches its segments, copies each
 * Target into Target2 (the working text that find and replace edits), caches the library and wraps
 * the rows in a virtualizing collection. A separate check accepts an Excel file in the
 * intelligent-translate off version only when its language cells are supported.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Core.ClientService.Client;
using Client.Common.ViewModel;
using Prism.Events;
using Prism.Interactivity.InteractionRequest;
using Client.Common.Base;
using Core.ClientService.Model;
using Client.Service.StaticService;
using Client.MapModels;
using Client.Service.LocalService;
using Core.Model;
using Client.Service.WcfService;
using Client.Common;
using Client.Modules.Components.ItemsProvider;
using Core.ClientService.DataContract;
using Client.Controls.Base;

namespace Client.Modules.Components.ViewModels
{
    public partial class MemoriesAndFilesViewModel : ViewModelBase, IInteractionRequestAware
    {
        #region Action 
        /// <summary>
        /// Queries one page of the memory library held in item.Tag and replaces MainListsMemory
        /// with the result. Unlike GetMemoryItems, it shows no loading flag and does not retry when
        /// the page is past the end.
        /// </summary>
        private async Task<bool> MemoryCommonAction(ExtendMenuInfoVModel item)
        {
            DateTime? dateFrom = null;
            DateTime? dateTo = null;
            if (this.SearchDates != null)
            {
                // When SearchDates exists, one entry must be checked, because First throws if none
                // is. When SearchDates is null, no date bounds are sent.
                var res = SearchDates.First(X => X.IsChecked);
                dateFrom = res.BeginTime;
                dateTo = res.EndTime;
            }

            // Each language filter is null when its combo is null or its Tag text is empty, which
            // means no language filter. Otherwise the Tag text is parsed with Enum.Parse, which
            // throws if it is not a LanguageType name. The page index is sent 0-based: UI index 3
            // is sent as 2, and index 0 or 1 is sent as 0.
            var request = new
            {
                memoryLibId = (ulong)item.Tag,
                searchText = this.MemoryItemsSearchText,
                srcLanguageType = this.SourceLangCBModel == null ? (LanguageType?)null : !string.IsNullOrEmpty(this.SourceLangCBModel.Tag.ToString()) ? (LanguageType?)Enum.Parse(typeof(LanguageType), this.SourceLangCBModel.Tag.ToString()) : (LanguageType?)null,// 语言1 
                tgtLanguageType = this.TargetLangCBModel == null ? (LanguageType?)null : !string.IsNullOrEmpty(this.TargetLangCBModel.Tag.ToString()) ? (LanguageType?)Enum.Parse(typeof(LanguageType), this.TargetLangCBModel.Tag.ToString()) : (LanguageType?)null,// 语言2 
                dateFrom,
                dateTo,
                pageIndex = this.MemoryItemsPage.Index == 0 ? 0 : this.MemoryItemsPage.Index - 1,
                pageSize = this.MemoryItemsPage.Size,
                isCreateTimeAsc = this.IsMemoryItemCreateTimeAsc,
            };

            this.LogRequest("获取记忆库数据 GetMemoryItemsAsync", request.ToString());

            PageResult<MemoryItem> result = await this.ExecuteRequestAsync(ClientManager.Proxy.GetMemoryItemsAsync(request.memoryLibId, request.searchText,
                                                                                  request.srcLanguageType, request.tgtLanguageType,
                                                                                  request.dateFrom, request.dateTo,
                                                                                  request.pageIndex, request.pageSize,
                                                                                  request.isCreateTimeAsc), "GetMemoryItemsAsync");
            this.LogResult("获取记忆库数据 GetMemoryItemsAsync" + string.Join(",", result.Result.Select(T => string.Format(" {0}", T.Id))));
            this.MainListsMemory = new ObservableCollection<MFModel>
            (
                result.Result.Select(T =>
                {
                    MFModel m = new MFModel();
                    m.Source = T.SrcContent;
                    m.Target = T.TgtContent;
                    m.SourceFlag = T.SrcLanguageType.ToString().ToImagePath();
                    m.TargetFlag = T.TgtLanguageType.ToString().ToImagePath();
                    // The creation time is converted to the local time zone and shown as
                    // yyyy-MM-dd HH:mm:ss.
                    m.Time = TimeZone.CurrentTimeZone.ToLocalTime(Convert.ToDateTime(T.CreateTime.DateTime)).ToString("yyyy-MM-dd HH:mm:ss");
                    m.Id = T.Id;
                    m.LeftName = Enum.GetName(typeof(LanguageType), T.SrcLanguageType);
                    m.RightName = Enum.GetName(typeof(LanguageType), T.TgtLanguageType);
                    return m;
                }
                )
            );
            // Rows are numbered from 1. IsOdd is set on rows at odd 0-based positions, so the 2nd
            // and 4th rows of a page are marked.
            this.MainListsMemory.ToList().ForEach(T =>
            {
                T.Index = this.MainListsMemory.IndexOf(T) + 1;
                if (this.MainListsMemory.IndexOf(T) % 2 != 0)
                {
                    T.IsOdd = true;
                }
            });
            this.MemoryItemsPage.TotalCount = result.TotalCount;
            // The total page count is rounded up. For example, 45 items at a page size of 20 give
            // 45/20 = 2 with a remainder, so 3 pages; 40 items give exactly 2.
            this.MemoryItemsPage.TotalPages = this.MemoryItemsPage.TotalCount % this.MemoryItemsPage.Size == 0 ?
                                              this.MemoryItemsPage.TotalCount / this.MemoryItemsPage.Size : this.MemoryItemsPage.TotalCount / this.MemoryItemsPage.Size + 1;
            // Turns the sent 0-based index back into the 1-based UI index, or 0 when nothing
            // matched.
            this.MemoryItemsPage.Index = result.TotalCount == 0 ? 0 : request.pageIndex + 1;

            return true;
        }
        /// <summary>
        /// Runs the same query as MemoryCommonAction, but for an explicit library id. It also sets
        /// IsMemoryItemsLoading while the request runs and falls back to the last page when the
        /// requested page is empty.
        /// </summary>
        private async Task GetMemoryItems(ulong memoryId)
        {
            DateTime? dateFrom = null;
            DateTime? dateTo = null;
            if (this.SearchDates != null)
            {
                var res = SearchDates.First(X => X.IsChecked);
                dateFrom = res.BeginTime;
                dateTo = res.EndTime;
            }

            var tag = memoryId;
            var MemoryItemsSearchText = this.MemoryItemsSearchText;
            var SourceLangCBModel = this.SourceLangCBModel == null ? (LanguageType?)null : !string.IsNullOrEmpty(this.SourceLangCBModel.Tag.ToString()) ? (LanguageType?)Enum.Parse(typeof(LanguageType), this.SourceLangCBModel.Tag.ToString()) : (LanguageType?)null;// 语言1 
            var TargetLangCBModel = this.TargetLangCBModel == null ? (LanguageType?)null : !string.IsNullOrEmpty(this.TargetLangCBModel.Tag.ToString()) ? (LanguageType?)Enum.Parse(typeof(LanguageType), this.TargetLangCBModel.Tag.ToString()) : (LanguageType?)null;// 语言2 
            var PageIndex = this.MemoryItemsPage.Index == 0 ? 0 : this.MemoryItemsPage.Index - 1;
            var MemPageSize = this.MemoryItemsPage.Size;
            var IsMemoryItemCreateTimeAsc = this.IsMemoryItemCreateTimeAsc;
            var request = new
            {
                memoryLibId = tag,
                searchText = MemoryItemsSearchText,
                srcLanguageType = SourceLangCBModel,
                tgtLanguageType = TargetLangCBModel,
                dateFrom,
                dateTo,
                pageIndex = PageIndex,
                pageSize = MemPageSize,
                isCreateTimeAsc = IsMemoryItemCreateTimeAsc,
            };

            this.LogRequest("获取记忆库数据 GetMemoryItemsAsync", request.ToString());

            // The callback copies the loading state it receives into IsMemoryItemsLoading so the
            // view can show progress.
            PageResult<MemoryItem> result = await this.ExecuteRequestHandleAsync(ClientManager.Proxy.GetMemoryItemsAsync(request.memoryLibId, request.searchText,
                                                                                  request.srcLanguageType, request.tgtLanguageType,
                                                                                  request.dateFrom, request.dateTo,
                                                                                  request.pageIndex, request.pageSize,
                                                                                  request.isCreateTimeAsc), "GetMemoryItemsAsync", null, false, true,
                                                                                  (val) =>
                                                                                  {
                                                                                      this.IsMemoryItemsLoading = val;
                                                                                  });

            this.LogResult("获取记忆库数据 GetMemoryItemsAsync" + string.Join(",", result.Result.Select(T => string.Format(" {0}", T.Id))));
            this.MemoryItemsPage.TotalCount = result.TotalCount;
            this.MemoryItemsPage.TotalPages = this.MemoryItemsPage.TotalCount % this.MemoryItemsPage.Size == 0 ?
                                              this.MemoryItemsPage.TotalCount / this.MemoryItemsPage.Size : this.MemoryItemsPage.TotalCount / this.MemoryItemsPage.Size + 1;
            this.MemoryItemsPage.Index = result.TotalCount == 0 ? 0 : request.pageIndex + 1;

            // If the requested page is past the end, for example page 4 when 41 items at size 20
            // make 3 pages, the index moves to 3 and the query runs again. The rows are replaced
            // only by that second call. The retry is skipped when TotalCount is 0.
            if (!result.Result.Any() && result.TotalCount != 0 && request.pageIndex + 1 > this.MemoryItemsPage.TotalPages)
            {
                this.MemoryItemsPage.Index = this.MemoryItemsPage.TotalPages;
                await this.GetMemoryItems(memoryId);
                return;
            }

            this.MainListsMemory = new ObservableCollection<MFModel>
            (
                result.Result.Select(T =>
                {
                    MFModel m = new MFModel();
                    m.Source = T.SrcContent;
                    m.Target = T.TgtContent;
                    m.SourceFlag = T.SrcLanguageType.ToString().ToImagePath();
                    m.TargetFlag = T.TgtLanguageType.ToString().ToImagePath();
                    m.Time = TimeZone.CurrentTimeZone.ToLocalTime(Convert.ToDateTime(T.CreateTime.DateTime)).ToString("yyyy-MM-dd HH:mm:ss");
                    m.Id = T.Id;
                    m.LeftName = Enum.GetName(typeof(LanguageType), T.SrcLanguageType);
                    m.RightName = Enum.GetName(typeof(LanguageType), T.TgtLanguageType);
                    return m;
                }
                )
            );
            this.MainListsMemory.ToList().ForEach(T =>
            {
                T.Index = this.MainListsMemory.IndexOf(T) + 1;
                if (this.MainListsMemory.IndexOf(T) % 2 != 0)
                {
                    T.IsOdd = true;
                }
            });
        }
        /// <summary>
        /// Loads every segment of one history file. Info holds the engine type, and Source and
        /// Target hold the server's text.
        /// </summary>
        private async Task<bool> FileCommonAction(FileInfoVModel item)
        {
            this.LogRequest("获取历史文件数据 GetFileItemsAsync", item.ID.ToString());
            var data = await this.ExecuteRequestAsync(ClientManager.Proxy.GetFileItemsAsync(item.ID), "GetFileItemsAsync");
            this.LogResult("获取历史文件数据 GetFileItemsAsync", "Count :" + data.Count.ToString());

            this.MainListsFile = new ObservableCollection<MFModel>(
                 data.Select(T => new MFModel() { Info = T.EngineType.ToString(), Source = T.SrcContent, Target = T.TgtContent, Id = T.Id })
                );
            // Each iteration writes only its own row, so the rows can be filled in parallel.
            // Target2 starts equal to Target, so find and replace begin from the saved text, and
            // ClearFileItemsReplace resets it the same way.
            Parallel.For(0, this.MainListsFile.Count, T =>
            {
                this.MainListsFile[T].Index = T + 1;
                if (T % 2 != 0)
                {
                    this.MainListsFile[T].IsOdd = true;
                }
                this.MainListsFile[T].Target2 = this.MainListsFile[T].Target;
            });

            // The library is cached before the two property-changed calls, because the
            // FileItemSourceName and FileItemTargetName getters read CacheService.Current.FileLib.
            CacheService.Current.FileLib = item;

            this.RaisePropertyChanged("FileItemSourceName");
            this.RaisePropertyChanged("FileItemTargetName");
            this.MainListsFileClone = this.MainListsFile.ToList().Clone();

            // The provider gets a new list that holds the same MFModel objects. Changes to Target2
            // made through MainListsFile show in FileItems, but rows added to or removed from
            // MainListsFile do not.
            this.FileItems = new AsyncVirtualizingCollection<MFModel>(new FileItemsProvider(this.MainListsFile.ToList()), 200);
            return true;
        }

        /// <summary>
        /// Sends the changed file segments to the server and logs their ids before and after the
        /// call.
        /// </summary>
        public async Task SaveFileItemAction(List<UpdateFileItem> saveList)
        {
            this.LogRequest("更新文件句对 UpdateFileItemsAsync", string.Join(",", saveList.Select(T => T.Id)));
            await this.ExecuteRequestAsync(ClientManager.Proxy.UpdateFileItemsAsync(saveList), "UpdateFileItemsAsync");
            this.LogResult("更新文件句对 UpdateFileItemsAsync", string.Join(",", saveList.Select(T => T.Id)));
        }
        /// <summary>
        /// Deletes the given memory sentence pairs on the server and logs their ids before and
        /// after the call.
        /// </summary>
        private async Task DeleteMemoryItemsAction(List<ulong> ids)
        {
            this.LogRequest("删除记忆库句对 DeleteMemoryItemsAsync", string.Join(",", ids));
            await this.ExecuteRequestAsync(ClientManager.Proxy.DeleteMemoryItemsAsync(ids), "DeleteMemoryItemsAsync");
            this.LogResult("删除记忆库句对 DeleteMemoryItemsAsync", string.Join(",", ids));
        }
        #endregion

        /// <summary>
        /// Adds nothing to the base unload handling.
        /// </summary>
        public override void UnLoadedAction()
        {
            base.UnLoadedAction();
        }

        /// <summary>
        /// Returns true without opening the file unless the client is the IntelligentTranslate off
        /// version. In that version, the first worksheet's A1 cell must be a supported source code
        /// and B1 must be the target code. A failed check shows a message and returns false.
        /// </summary>
        internal static bool IsSupportedOffVersionFile(string fileName)
        {
            if (CacheService.Current.IsOffVersion)
            {
                if (CacheService.Current.OffType == Client.Service.StaticService.OffType.IntelligentTranslate)
                {
                    try
                    {
                        // The comparison is exact and case-sensitive, so "EN-US" or a code with
                        // extra spaces is rejected.
                        var supportedSources = new string[] { "en-US", "fr-FR", "ru-RU" };
                        var supportedTarget = "zh-CN";
                        // The using block disposes the workbook on every path, including the early
                        // returns inside it.
                        using (var workbook = new ClosedXML.Excel.XLWorkbook(fileName))
                        {
                            var sheet = workbook.Worksheets.Worksheet(1);
                            var sourceLang = sheet.FirstCell().Value.ToString();
                            var targetLang = sheet.Cell(1, 2).Value.ToString();
                            if (!supportedSources.Contains(sourceLang))
                            {
                                RequestViewHelper.Info("不支持除以下三种语言外的源语言！\r\n 英语(en-US)\r\n 法语(fr-FR)\r\n 俄语(ru-RU)");
                                return false;
                            }
                            if (targetLang != supportedTarget)
                            {
                                RequestViewHelper.Info("不支持除 简体中文(zh-CN) 外的目标语言！");
                                return false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure to open or read the file, such as a missing file or one that
                        // is not a workbook, shows a message, logs the exception and returns
                        // false.
                        RequestViewHelper.Info("读取文件出现错误！");
                        Lib.Log.Log.Error(ex.Message, ex);
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
