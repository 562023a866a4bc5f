/*
 * Builds the two lists on the left of the memories-and-files view: memory libraries with their
 * language directions, and a paged list of files. GetMemoryMenus fetches the libraries and
 * rebuilds MemoryMenus as top entries with one child per direction. It carries over which entries
 * were expanded and checked before the rebuild. GetFileMenus turns the view's sort, search and
 * paging state into a FileLibParam, adding file-type and secret-level filters in the WH offline
 * build, then rebuilds FileMenuLists and updates FileLibsPage. The two GetSecretLevelForServer
 * overloads translate between the client and server secret-level enums.
 */
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels;
using Client.MapModels;
using Client.Modules.Components.LocalHelper;
using Client.Modules.Components.Models;
using Client.Modules.Components.ViewModels.MemoryDetailsUIModels;
using Client.Service;
using Client.Service.LocalService;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.ClientService.DataContract;
using Core.ClientService.Model;
using Core.Model;
using Lib.Log;
using Prism.Interactivity.InteractionRequest;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Client.Modules.Components.ViewModels
{
    public partial class MemoriesAndFilesViewModel : ViewModelBase, IInteractionRequestAware
    {
        /// <summary>
        /// 记忆库菜单列表
        /// </summary>
        /// <returns></returns>
        async Task GetMemoryMenus(Boolean isFromProVersionSelect)
        {
            this.LogRequest("获取记忆库目录列表 GetMemoryLibsAsync");

            var menus = await this.ExecuteRequestAsync(ClientManager.Proxy.GetMemoryLibsAsync(), usingPointLoad: true);

            this.LogResult("获取记忆库目录列表 GetMemoryLibsAsync", menus == null ? "" : string.Join(",", menus.Select(T => (T.Id + "+" + T.Name))));

            //系统没有数据
            if (menus == null || !menus.Any())
            {
                MemoryMenus?.Clear();
                if (MainListsMemory != null)
                {
                    MainListsMemory.Clear();
                }
                Log.Info("GetMemoryLibsAsync->no items!");

                // The add-memory prompt appears only when the call came from choosing a pro
                // version and a previous choice is on record. Its first callback broadcasts
                // UpdateMemoryLibs. Its second sets the flag, returns the domain selection to
                // PreviousProSelect and runs that entry's command again.
                if (isFromProVersionSelect && PreviousProSelect != null)
                {
                    LocalHelper.LocalHelper.ShowAddMemory(() =>
                    {
                        MessageBase.Notify("UpdateMemoryLibs", "");
                    }, () =>
                    {
                        this.IsChangedProVersionFromAddMemory = true;
                        // Single throws unless exactly one entry of DomainModels2 has the previous
                        // ID and exactly one entry is checked.
                        MenuInfoVModel previous_pro = this.DomainModels2.Single(x => x.ID == this.PreviousProSelect.ID);
                        this.DomainModels2.Single(x => x.IsChecked).IsChecked = false;
                        this.DomainCBModel2.IsChecked = true;
                        this.DomainCBModel2 = previous_pro;
                        this.DomainCBModel2.ActionCommand.Execute(this.DomainCBModel2);
                    });
                }

                return;
            }

            var expandMenus = default(List<MemoryLevelLibModel>);
            var selectedMenus = default(List<MemoryLevelLibModel>);

            // Before the list is cleared, the expanded top entries and the checked entries at both
            // levels are saved, so the rebuilt list can show the same state. Entries are matched
            // later by Id, ItemSource and ItemTarget, because children share their library's Id.
            if (MemoryMenus != null)
            {
                var tops = MemoryMenus.Where(X => X.Level == MemoryMenuLevel.Top).Where(X => X.IsExpanded).ToList();
                if (tops.Any())
                {
                    expandMenus = tops.Select(x => new MemoryLevelLibModel
                    {
                        ItemSource = x.ItemSource,
                        ItemTarget = x.ItemTarget,
                        Id = x.Id,
                        Level = x.Level
                    }).ToList();
                }
                expandMenus = MemoryMenus.Where(X => X.Level == MemoryMenuLevel.Top).Where(X => X.IsExpanded).ToList();
                // Flattens the top entries and every child into one list, so checked items at
                // either level are found.
                var selectedMenu = MemoryMenus.Where(X => X.Level == MemoryMenuLevel.Top).Concat(MemoryMenus.Where(x => x.Items != null).SelectMany(x => x.Items)).ToList();
                var checkedMenus = selectedMenu.Where(X => X.IsChecked).ToList();
                if (checkedMenus.Any())
                {
                    selectedMenus = checkedMenus.Select(x => new MemoryLevelLibModel
                    {
                        ItemSource = x.ItemSource,
                        ItemTarget = x.ItemTarget,
                        Id = x.Id,
                        Level = x.Level
                    }).ToList();
                }

                MemoryMenus.Clear();
            }

            // Each library becomes a top entry whose ItemCount is the sum of its directions;
            // directions with 10 and 5 items give 15. With no directions, the count is 0 and Items
            // is null. Each direction becomes a second-level child that carries the library Id and
            // the source and target enum names.
            MemoryMenus = new ObservableCollection<MemoryLevelLibModel>(menus.Select(lib => new MemoryLevelLibModel()
            {
                Level = MemoryMenuLevel.Top,
                Id = lib.Id,
                Name = this.ConvertWHOffMemoryLibDisplay(lib.Name),
                Header = this.ConvertWHOffMemoryLibDisplay(lib.Name),
                ItemCount = lib.Directions != null && lib.Directions.Any() ? lib.Directions.Sum(X => X.Count) : 0,
                Items = lib.Directions != null && lib.Directions.Any() ?
                new ObservableCollection<MemoryLevelLibModel>(lib.Directions.Select(T =>
                {
                    MemoryLevelLibModel menu = new MemoryLevelLibModel();
                    menu.Level = MemoryMenuLevel.Second;
                    menu.Id = lib.Id;
                    // The label looks up the string keyed by "StringFlags_" plus the upper-cased
                    // enum name, once for each side, and joins the two with "=> ".
                    menu.Name = ("StringFlags_" + Enum.GetName(typeof(LanguageType), T.SrcLanguageType).ToUpper()).ToAllMatchLangString() + "=> " + ("StringFlags_" + Enum.GetName(typeof(LanguageType), T.TgtLanguageType).ToUpper()).ToAllMatchLangString();
                    menu.Header = lib.Name;
                    menu.ItemSource = Enum.GetName(typeof(LanguageType), T.SrcLanguageType);
                    menu.ItemTarget = Enum.GetName(typeof(LanguageType), T.TgtLanguageType);
                    menu.ItemCount = T.Count;
                    return menu;
                })) : null
            }));

            // State is restored only while the right side shows memory details and neither
            // IsExpand2 nor IsExpand3 is set. Otherwise the new list keeps its defaults.
            if (this.DetailUIModel is MemoryDetailsUIModel && !IsExpand2 && !IsExpand3)
            {
                // With nothing selected yet, the first library is expanded and checked.
                if (SelectedMemoryMenu == null)
                {
                    this.MemoryMenus.First().IsExpanded = true;
                    this.MemoryMenus.First().IsChecked = true;
                }
                else
                {
                    var newMenus = MemoryMenus.Where(X => X.Level == MemoryMenuLevel.Top).Concat(MemoryMenus.Where(x => x.Items != null).SelectMany(x => x.Items)).ToList();

                    if (expandMenus != null && expandMenus.Any())
                    {
                        var expands = newMenus.Where(X => expandMenus.Any(Y => Y.Id == X.Id && X.ItemSource == Y.ItemSource && X.ItemTarget == Y.ItemTarget)).ToList();
                        if (expands.Any())
                        {
                            expands.ToList().ForEach(X => X.IsExpanded = true);
                        }
                    }

                    if (selectedMenus != null && selectedMenus.Any())
                    {
                        var selecteds = newMenus.Where(X => selectedMenus.Any(Y => Y.Id == X.Id && X.ItemSource == Y.ItemSource && X.ItemTarget == Y.ItemTarget)).ToList();
                        if (selecteds.Any())
                        {
                            selecteds.ToList().ForEach(X => X.IsChecked = true);
                        }
                        else
                        {
                            //只能展示上级目录
                            var topselected = this.MemoryMenus.Where(X => X.Id == selectedMenus.First().Id && X.Level == MemoryMenuLevel.Top).FirstOrDefault();
                            // If no saved checked entry is found in the new list, for example a
                            // direction that no longer exists, the top entry of the first saved
                            // library is checked instead and IsDelMemoryItems is cleared.
                            if (topselected != null)
                            {
                                IsDelMemoryItems = false;
                                topselected.IsChecked = true;
                            }
                        }
                    }
                    else
                    {
                        // With no saved checked entries, SelectedMemoryMenu is matched by Id,
                        // Level and both languages.
                        var selected = newMenus.FirstOrDefault(x => x.Id == SelectedMemoryMenu.Id && x.Level == SelectedMemoryMenu.Level && x.ItemSource == SelectedMemoryMenu.ItemSource && x.ItemTarget == SelectedMemoryMenu.ItemTarget);
                        if (selected != null)
                        {
                            selected.IsChecked = true;
                        }
                    }

                    // When neither expanded nor checked entries were saved, the first library is
                    // also expanded and checked, even if the match above has already checked an
                    // entry.
                    if ((expandMenus == null || !expandMenus.Any()) && (selectedMenus == null || !selectedMenus.Any()))
                    {
                        this.MemoryMenus.First().IsExpanded = true;
                        this.MemoryMenus.First().IsChecked = true;
                    }
                }
            }
        }

        Core.Model.SecretLevel GetSecretLevelForServer(String secrectlocal)
        {
            // The string is parsed as the client enum. TopSecret, Secret, Internal and TopPublic
            // map to the server value of the same name, and anything else maps to None.
            var lev = secrectlocal.ToEnum<Client.Controls.Base.SecretLevel>();
            switch (lev)
            {
                case Client.Controls.Base.SecretLevel.TopSecret:
                    return Core.Model.SecretLevel.TopSecret;
                case Client.Controls.Base.SecretLevel.Secret:
                    return Core.Model.SecretLevel.Secret;

                case Client.Controls.Base.SecretLevel.Internal:
                    return Core.Model.SecretLevel.Internal;

                case Client.Controls.Base.SecretLevel.TopPublic:
                    return Core.Model.SecretLevel.TopPublic;
                default: return Core.Model.SecretLevel.None;
            }
        }

        /// <summary>
        /// This reverses the overload above and is chosen by parameter type. Any server value
        /// without a case maps to the client's None.
        /// </summary>
        Client.Controls.Base.SecretLevel GetSecretLevelForServer(Core.Model.SecretLevel secrectserver)
        {
            switch (secrectserver)
            {
                case Core.Model.SecretLevel.None:
                    return Client.Controls.Base.SecretLevel.None;
                case Core.Model.SecretLevel.TopSecret:
                    return Client.Controls.Base.SecretLevel.TopSecret;
                case Core.Model.SecretLevel.Secret:
                    return Client.Controls.Base.SecretLevel.Secret;
                case Core.Model.SecretLevel.Internal:
                    return Client.Controls.Base.SecretLevel.Internal;
                case Core.Model.SecretLevel.TopPublic:
                    return Client.Controls.Base.SecretLevel.TopPublic;
                default:
                    return Client.Controls.Base.SecretLevel.None;
            }
        }

        /// <summary>
        /// 文件菜单列表
        /// </summary>
        /// <returns></returns>
        async Task GetFileMenus()
        {
            List<Core.Model.SecretLevel> secs = null;
            List<FileType> fileTypes = null;
            // Only the WH offline build sends file-type and secret-level filters, taken from the
            // checked entries. In other builds both lists stay null.
            if (this.IsWHOffVersion)
            {
                secs = SecretsFilters.Where(x => x.IsChecked).Select(x => GetSecretLevelForServer(x.LangEnum)).ToList();
                fileTypes = FileTypeModels.Where(X => X.IsChecked).Select(Y => Y.FileType.ToEnum<FileType>()).ToList();
            }
            // FileLibsPage.Index counts from 1 in the view, while the request counts from 0, and
            // an Index of 0 stays 0. For example, Index 3 asks for page 2.
            var tmp = new { IsFileNameAsc = IsFileNameAsc, IsFileMenuCreateTimeAsc = IsFileMenuCreateTimeAsc, searchText = FileLibSearchText, FileLibFileType = FileLibFileType, pageIndex = FileLibsPage.Index == 0 ? 0 : FileLibsPage.Index - 1, pageSize = FileLibsPage.Size, IsSrcLanguageAsc = IsSrcLanguageAsc, IsSecretLevelAsc = IsSecretLevelAsc };
            this.LogRequest("获取文件目录列表 GetFileLibsAsync" + tmp.ToString());
            var filereq = new FileLibParam()
            {
                FilterParam = new FileLibFilterParam()
                {
                    Name = tmp.searchText,
                    FileTypes = fileTypes,
                    SecretLevels = secs
                },
                OrderParam = new FileLibOrderParam()
                {
                    IsCreateTimeAsc = tmp.IsFileMenuCreateTimeAsc,
                    IsFileNameAsc = tmp.IsFileNameAsc,
                    IsMemoryCountAsc = this.IsMemoryCountAsc,
                    IsSrcLanguageAsc = tmp.IsSrcLanguageAsc,
                    IsSecretLevelAsc = tmp.IsSecretLevelAsc
                },
                PageIndex = tmp.pageIndex,
                PageSize = tmp.pageSize
            };

            var filemenus = await this.ExecuteRequestHandleAsync(ClientManager.Proxy.GetFileLibsAsync(filereq), callback: rsp =>
            {
            });
            this.LogResult("获取文件目录列表 GetFileLibsAsync" + string.Join(",", filemenus.Result.Select(T => (T.Id + "+" + T.Name))));

            FileMenuLists = new ObservableCollection<FileInfoVModel>(filemenus.Result.Select(file =>
            {
                var model = new FileInfoVModel(file);

                // A file shows as checked when MainLists has a checked row with a UseFileId of 0,
                // a non-zero MFId and that file's Id as MastFileId.
                model.IsChecked = this.MainLists.Any(x => x.UseFileId == 0 && x.MFId != 0 && x.MastFileId == file.Id && x.IsChecked);

                return model;
            }));

            this.FileLibsPage.TotalCount = filemenus.TotalCount;
            // Rounds up: 45 files at a page size of 20 give 2 full pages plus 1, so 3 pages.
            this.FileLibsPage.TotalPages = FileLibsPage.TotalCount % FileLibsPage.Size == 0
                ? FileLibsPage.TotalCount / FileLibsPage.Size
                : FileLibsPage.TotalCount / FileLibsPage.Size + 1;
            // An empty result sets the index to 0. Otherwise the index goes back to the 1-based
            // number of the page just fetched.
            FileLibsPage.Index = filemenus.TotalCount == 0 ? 0 : tmp.pageIndex + 1;

            // Every file ends with at least two tags. The first tag takes the pinyin selector's
            // background colour, or a "－" placeholder with Id 0 is added in that colour when there
            // is none. An empty tag in the search selector's colour is then appended last.
            FileMenuLists.ToList().ForEach(X =>
            {
                if (X.Tags.Any())
                {
                    X.Tags.FirstOrDefault().BgColor = mf_select_Pinyin.Style.BackgroundBrush.ToString();
                }
                else
                {
                    X.Tags.Add(new MemoryModel() { BgColor = mf_select_Pinyin.Style.BackgroundBrush.ToString(), Name = "－", Id = 0 });
                }
                X.Tags.Add(new MemoryModel() { BgColor = mf_select_Search.Style.BackgroundBrush.ToString(), Name = "" });

            });

            ResetCancalExport();
        }

        /// <summary>
        /// Unchecks only the first checked file and clears CacheService's FileLib. With no list or
        /// no checked file, nothing changes.
        /// </summary>
        void ClearFileLibChecked()
        {
            if (FileMenuLists != null)
            {
                if (FileMenuLists.Any(T => T.IsChecked))
                {
                    FileMenuLists.First(T => T.IsChecked).IsChecked = false;
                    CacheService.Current.FileLib = null;
                }
            }
        }

        void ClearMemoryLibChecked()
        {
        }
    }
}
