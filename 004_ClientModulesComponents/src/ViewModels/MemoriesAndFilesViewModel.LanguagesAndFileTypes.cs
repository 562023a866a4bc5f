/*
 * Fills the filter choices of the memories-and-files view model: the source and target language
 * lists, the date-range options and the bilingual layout options. It also has helpers for file
 * types and library display names. GetFlags reads its languages from CacheService, either the
 * offline code list or the full flag list. It puts an "All" entry with an empty code first and
 * selects it. It then picks defaults for the language, date and bilingual selections, so the cache
 * must already hold its offline flag, its language data and its DoubleLangEnum setting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.MapModels;
using Client.Service.WcfService;
using Client.Service.StaticService;
using Core.Model;
using ClosedXML.Excel;
using Client.Service;
using Client.Common.Base;
using Core.ClientService.DataContract;
using Client.EntityModels.Login;
using Prism.Interactivity.InteractionRequest;
using Client.EntityModels;
using System.ComponentModel;

namespace Client.Modules.Components.ViewModels
{
    public partial class MemoriesAndFilesViewModel : ViewModelBase, IInteractionRequestAware
    {
        //开源和离线获取语言列表
        private async Task GetFlags(string sourceCode = null, string targetCode = null)
        {
            // Offline builds read only the cached language codes, and each entry is named with the
            // code's flag string.
            if (CacheService.Current.IsOffVersion)
            {
                var langCodes = CacheService.Current.OffVersionLangCodes;
                var lans = langCodes.Select(x => new MenuInfoVModel
                {
                    Tag = x,
                    Name = x.ToLangString(ToLangType.Flag)
                }).ToList();
                // The "All" entry has an empty Tag and starts checked. Because it sits at index 0,
                // it becomes the default source chosen below.
                lans.Insert(0, new MenuInfoVModel
                {
                    Tag = "",
                    Name = LangHelper.Language.StringCode_All,
                    IsChecked = true,
                });
                LangLists = new ObservableCollection<MenuInfoVModel>(lans);
            }
            else
            {
                // Online builds start from every cached flag, mapped to FlagInfo. FlagInfo4Lang is
                // given a converter that turns a language code into its flag display string.
                var flagInfos = CacheService.Current.AllFlags.Select(X => FlagInfoMapper.MapVmodelToEntity(X)).ToList();
                LocalClientService.FlagInfo4Lang(flagInfos, str => str.ToLangString(ToLangType.Flag));
                flagInfos.Insert(0, new FlagInfo
                {
                    LangCode = "",
                    Name = LangHelper.Language.StringCode_All,
                    IsSelected = true,
                });
                // Each Select creates new MenuInfoVModel objects, so LangLists and LangLists2
                // never share an item, and checking an entry in one list leaves the other list as
                // it was.
                LangLists = new ObservableCollection<MenuInfoVModel>(flagInfos.Clone().Select(flag => new MenuInfoVModel
                {
                    Tag = flag.LangCode,
                    Name = flag.Name,
                    IsChecked = flag.IsSelected
                }).ToList());
                LangLists2 = new ObservableCollection<MenuInfoVModel>(flagInfos.Clone().Select(flag => new MenuInfoVModel
                {
                    Tag = flag.LangCode,
                    Name = flag.Name,
                    IsChecked = flag.IsSelected
                }).ToList());
            }

            // 如果是离线版，只显示中文
            if (CacheService.Current.IsOffVersion)
            {
                // Offline, the target list becomes one checked entry for the zs language, so the
                // target never offers "All".
                var zhCN = LanguageType.zs.ToString();
                LangLists2 = new ObservableCollection<MenuInfoVModel>(new List<MenuInfoVModel>()
                {
                    new MenuInfoVModel{Tag = zhCN, Name = zhCN.ToLangString(ToLangType.Flag), IsChecked = true}
                });
            }

            // Both defaults take the first entry. The source gets "All". The target gets "All"
            // online and the zs entry offline.
            SourceLangCBModel = LangLists.First();
            TargetLangCBModel = LangLists2.First();
            // An existing list is only relabelled with the current language strings, and its
            // ranges and checks are kept. First throws if any of the three date types is missing.
            if (SearchDates != null)
            {
                SearchDates.First(t => t.DateType == Client.MapModels.MemoryDateType.WithIn24Hous).DisplayName =
                    LangHelper.Language.StringLabel_Today;
                SearchDates.First(t => t.DateType == Client.MapModels.MemoryDateType.All).DisplayName =
                    LangHelper.Language.StringLabel_AllTime;
                SearchDates.First(t => t.DateType == Client.MapModels.MemoryDateType.WithIn7Days).DisplayName =
                    LangHelper.Language.StringCode_Recent7;
            }
            else
            {
                // Ranges run from 00:00:00 to 23:59:59. "Recent 7" starts seven days back, so on
                // the 10th it covers the 3rd 00:00:00 to the 10th 23:59:59. "All time" starts
                // checked and has no range, and the Custom entry starts as today with no label.
                SearchDates = new ObservableCollection<SearchDateVModel>
                {
                    new SearchDateVModel
                    {
                        DisplayName = LangHelper.Language.StringLabel_Today,
                        IsChecked = false,
                        BeginTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd 00:00:00")),
                        EndTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd 23:59:59")),
                        DateType = Client.MapModels.MemoryDateType.WithIn24Hous
                    },
                    new SearchDateVModel
                    {
                        DisplayName = LangHelper.Language.StringLabel_AllTime,
                        IsChecked = true,
                        DateType = Client.MapModels.MemoryDateType.All
                    },
                    new SearchDateVModel
                    {
                        DisplayName = LangHelper.Language.StringCode_Recent7,
                        IsChecked = false,
                        DateType = Client.MapModels.MemoryDateType.WithIn7Days,
                        BeginTime = DateTime.Parse(DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd 00:00:00")),
                        EndTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd 23:59:59"))
                    }, new SearchDateVModel
                    {
                        DisplayName = "",
                        IsChecked = false,
                        DateType = Client.MapModels.MemoryDateType.Custom,
                        BeginTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd 00:00:00")),
                        EndTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd 23:59:59")),
                    },
                };
            }
            DoubleLangItems = new ObservableCollection<DoubleLangVModel>{
                    new DoubleLangVModel {DoubleLangEnum=DoubleLangEnum.CloseDoubleLang,Name=LangHelper.Language.StringMenu_EBilingualTypeNone},
                    new DoubleLangVModel {DoubleLangEnum=DoubleLangEnum.BeforeParagraph,Name=LangHelper.Language.StringMenu_EBilingualTypeCrossParagraphAndSourceFirst},
                    new DoubleLangVModel {DoubleLangEnum=DoubleLangEnum.AfterParagraph,Name=LangHelper.Language.StringMenu_EBilingualTypeCrossParagraphAndDestinationFirst},
                    new DoubleLangVModel {DoubleLangEnum=DoubleLangEnum.BeforePage,Name=LangHelper.Language.StringMenu_EBilingualTypeCrossPageAndSourceFirst},
                    new DoubleLangVModel {DoubleLangEnum=DoubleLangEnum.AfterPage,Name=LangHelper.Language.StringMenu_EBilingualTypeCrossPageAndDestinationFirst},
            };
            // Only the option that matches the cached DoubleLangEnum is checked. Each enum value
            // appears once in the list above, so Single finds exactly one. With no match,
            // DoubleLangItem is left unchanged and nothing is checked.
            if (DoubleLangItems.Any(x => x.DoubleLangEnum == CacheService.Current.DoubleLangEnum))
            {
                DoubleLangItem = DoubleLangItems.Single(x => x.DoubleLangEnum == CacheService.Current.DoubleLangEnum);
                DoubleLangItem.IsChecked = true;
            }
        }

        private List<FileTypeVModel> GetFileTypeModels()
        {
            return LocalClientService.GetFileTypeModels();
        }

        /// <summary>
        /// The add-memory callback in GetMemoryMenus sets this when it rolls the domain selection
        /// back.
        /// </summary>
        bool IsChangedProVersionFromAddMemory { get; set; }

        /// <summary>
        /// 装化词库名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        string ConvertWHOffMemoryLibDisplay(string name)
        {
            // The fixed substring is replaced only in the offline build with OffType WH, and every
            // other build returns the name unchanged. GetMemoryMenus uses this for the names and
            // headers of top-level libraries.
            if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.WH)
            {
                return name.Replace("通用", "船舶");
            }
            else { return name; }
        }
    }
}
