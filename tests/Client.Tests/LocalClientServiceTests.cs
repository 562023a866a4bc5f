/*
 * Tests LocalClientService's local store, from user configurations and recorded local events
 * through menus and custom colour sets. Each test instance points STSHelper at its own fresh
 * domain folder under LocalApplicationData, and Dispose deletes that folder. The constructor sets
 * CacheService.Current.User so that records are stamped with a user name. Most tests write through
 * one service instance and read through a new one, which shows that the data lives in the store
 * and not in the instance.
 */
using Client.Base.LanguageManager;
using Client.Common.Base;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.EntityModels.Menu;
using Client.MapModels;
using Client.Service.StaticService;
using Client.Service.WcfService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xunit;

namespace Client.Tests
{
    public class LocalClientServiceTests : IDisposable
    {
        /// <summary>
        /// RunClassConstructor runs a static constructor at most once per process, however many
        /// classes call it.
        /// </summary>
        static LocalClientServiceTests()
        {
            // AutoMapper is initialized once in the process, by LocalStoreTests
            RuntimeHelpers.RunClassConstructor(typeof(LocalStoreTests).TypeHandle);
        }

        /// <summary>
        /// A new GUID for each test instance, so no two tests share a store.
        /// </summary>
        readonly string domain = "ClientTests" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// The store's folder for this domain; it is the same path LocalStoreTests deletes for its
        /// own domain.
        /// </summary>
        string Folder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), domain);

        public LocalClientServiceTests()
        {
            // Runs before any test body makes a LocalClientService, so every service in the test
            // uses this domain.
            STSHelper.SetString("1", "CB", domain, "TELBEZO");
            CacheService.Current.User = new UserInfoVModel { UserName = "Amy" };
        }

        public void Dispose()
        {
            // A recursive delete; Directory.Delete throws DirectoryNotFoundException if nothing in
            // the test created the folder.
            Directory.Delete(Folder, true);
        }

        [Fact]
        public void ConfigurationComesBackThroughANewService()
        {
            // The row is saved under one key while its UserName is lowercase; the lookup below
            // then matches on "amy".
            new LocalClientService().SetUserConfiguration("Amy", new UserConfiguration
            {
                UserName = "amy",
                UILang = "ko-KR",
                Flags = new List<string> { "zs", "en" },
                DoubleLang = DoubleLangEnum.AfterSentence,
                ImageOpacity = 0.5,
            });

            var service = new LocalClientService();
            // The predicate's first argument is the row's key and its second the stored value, the
            // same order as STSHelper.FindRecord.
            var config = service.GetUserConfiguration((Y, K) => Y == "amy");
            Assert.Equal("ko-KR", config.UILang);
            Assert.Equal(new[] { "zs", "en" }, config.Flags);
            Assert.Equal(DoubleLangEnum.AfterSentence, config.DoubleLang);
            Assert.Equal(0.5, config.ImageOpacity);

            // The mode goes into ExtendInfo, and GetExtendInfo hands it back as an object, hence
            // the ToString and Enum.Parse.
            service.SaveTranslateMode(config, TranslateMode.Exact);
            // Single also shows that saving the mode updated the existing row and did not add a
            // second one.
            var again = new LocalClientService().GetAllUserConfigurations().Single();
            Assert.Equal(TranslateMode.Exact, Enum.Parse(typeof(TranslateMode), service.GetExtendInfo(again.ExtendInfo, "TranslateMode").ToString()));
        }

        [Fact]
        public void LocalEventsComeBackInThePageWithTheirStatus()
        {
            var service = new LocalClientService();
            service.RecordLocalEvent(LocalClientService.Translate, "a.docx");
            service.SuccessedLocalEvent("a_en.docx", "a.docx", LocalClientService.Translate);
            service.RecordLocalEvent(LocalClientService.Translate, "b.pdf");
            service.CancelOrFailedLocalEvent(LocalClientService.Canceled, LocalClientService.Translate);
            // a success with no event open is recorded all the same
            service.SuccessedLocalEvent("c_en.txt", "c.txt", LocalClientService.Translate);

            // Page 0 of size 10, filtered to this user's events and ordered by Index descending,
            // so the newest record comes first.
            var page = new LocalClientService().FindRecordsPageDesc<long, LocalEventModel, long>(LocalClientService.Table_OpenTranslatedFiles, 0, 10,
                (Y, K) => K.UserName == "Amy", K => K.Index);
            // Indexes 1 to 3 follow the order of recording. The cancelled event has an empty
            // target, and Info is JSON holding Source and Target.
            Assert.Equal(new[] { "3 Successed c_en.txt", "2 Canceled ", "1 Successed a_en.docx" },
                page.Select(T => $"{T.Index} {T.Tag} {JsonHelper.DeserializeAnonymousType(T.Info, new { Source = "", Target = "" }).Target}"));
        }

        [Fact]
        public async Task LocalEventsWindowOpensOnItsFirstPage()
        {
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, new LangUnit2());
            var service = new LocalClientService();
            // Twelve successful records, enough to spill onto a second page.
            for (var i = 0; i < 12; i++)
                service.SuccessedLocalEvent(i + "_en.docx", i + ".docx", LocalClientService.Translate);

            // as the records menu's More opens the window (LoginViewModel's ShowLocalEvents)
            var events = new Client.Modules.LoginV2.ViewModels.LocalEventsViewModel(LocalClientService.Translate);
            Assert.Contains(events.PageSize, events.PageSizeList);
            // The first page is full. Twelve records on two pages means PageSize.Key lies between
            // 6 and 11.
            Assert.Equal(events.PageSize.Key, events.MainLists.Count);
            Assert.Equal(1, events.ItemsPage.Index);
            Assert.Equal(2, events.ItemsPage.TotalPages);

            // ticked translated records go, and the page shown after is counted without them
            var ticked = events.MainLists.Take(2).ToList();
            ticked.ForEach(T => T.IsChecked = true);
            events.DeleteItemsCommand.Execute(null);
            await MemoryTests.Until(() => events.ItemsPage.TotalCount == 10);
            Assert.DoesNotContain(events.MainLists, T => ticked.Any(D => D.Index == T.Index));

            // the Word filter keeps the .docx records
            events.FileTypeModels.First().IsChecked = false;
            events.FileTypeModels.Single(T => T.FileType == Core.Model.FileType.Word.ToString()).IsChecked = true;
            events.QueryItemsCommand.Execute(nameof(events.ItemsPage.First));
            Assert.Equal(10, events.ItemsPage.TotalCount);
        }

        [Fact]
        public void MenuTagsBecomeItemsCheckedByTheConfiguredMode()
        {
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, new LangUnit2());
            // Each string is a head field's name followed by the field names of its items.
            var tags = new[] { "filestranslate", "translatemode,normalmode,exactmode,ocrmode", "uilang,zhCN,koKR,enUS" };
            // GetMenusFromStrings makes its MenusBuild on the UI thread (WPF): the items are its fields by tag, as there
            var build = new LocalClientService.MenusBuild();
            // Reads a public MenuInfo field of MenusBuild by name through reflection.
            Func<string, MenuInfo> item = tag => (MenuInfo)typeof(LocalClientService.MenusBuild).GetField(tag).GetValue(build);
            var menus = new ObservableCollection<MenuInfoVModel>(tags.Select(T => T.Split(',')).Select(T =>
            {
                var menu = item(T[0]);
                menu.Items = T.Skip(1).Select(item).ToList();
                return menu.MapEntityToVModel();
            }));
            var all = menus.Concat(menus.SelectMany(T => T.Items)).ToList();
            // The heads come first and then all items. The uilang items carry culture names as
            // tags, e.g. zh-CN for the zhCN field.
            Assert.Equal(new[] { "filestranslate", "translatemode", "uilang", "normalmode", "exactmode", "ocrmode", "zh-CN", "ko-KR", "en-US" }, all.Select(T => T.Tag));
            // Every tag has a label key in the dictionary, and that key gives non-empty English
            // text.
            Assert.All(all, T => Assert.NotEmpty(LocalClientService.GetMenuTagToLabelDic()[(string)T.Tag].ToLangString()));

            var service = new LocalClientService();
            service.SetUserConfiguration("amy", new UserConfiguration { UserName = "amy" });
            var config = service.GetUserConfiguration((Y, K) => Y == "amy");
            service.SaveTranslateMode(config, TranslateMode.Exact);
            // top searches only the heads and second only their items, which is how the update
            // methods find the entries to check.
            Func<string, MenuInfoVModel> top = tag => menus.FirstOrDefault(T => (string)T.Tag == tag);
            Func<string, MenuInfoVModel> second = tag => menus.SelectMany(T => T.Items).FirstOrDefault(T => (string)T.Tag == tag);
            service.UpdateMenuTranslateMode(service.GetUserConfiguration((Y, K) => Y == "amy"), top, second);
            service.UpdateMenuUILang("ko-KR", top, second);
            // After both updates, exactly one translate mode and one UI language are checked.
            Assert.Equal(new[] { "exactmode", "ko-KR" }, all.Where(T => T.IsChecked).Select(T => T.Tag));
        }

        [Fact]
        public async Task ImportedColourFileIsAmongTheUsersColourSets()
        {
            // The theme the colour sets are kept under.
            CacheService.Current.ThemeName = "Normal";
            // The file is inside the domain folder, so Dispose removes it with the store.
            var file = Path.Combine(Folder, "Ocean.telbezo");
            var service = new LocalClientService();
            // BuildTelbezoColorFile returns true once it has written the brushes to the file.
            Assert.True(service.BuildTelbezoColorFile(file, new List<BrushModel> { new BrushModel { Name = "ESMainColor", Value = "#FF336699" } }));

            // The set is named after the file without its extension, here "Ocean".
            await service.SetCustomColors("amy", "Normal", Path.GetFileNameWithoutExtension(file), service.LoadTelbezoColorFile(file));

            var sets = await new LocalClientService().GetCustomColorNames("amy", new List<PaletteModelVModel> { new PaletteModelVModel { Name = "CB" } });
            // The palettes passed in come first and the user's imported set follows. That set is
            // marked custom and shows its colour as CoreColor.
            Assert.Equal(new[] { "CB", "Ocean" }, sets.Select(T => T.Name));
            Assert.True(sets[1].IsCustom);
            Assert.Equal("#FF336699", sets[1].CoreColor);
        }
    }
}
