/*
 * Drives the memories-and-files window and the dialogs around it through their view models,
 * against the server that ServerFixture runs. Each test instance gets a temp folder, its own
 * local-store domain, English texts, a new CacheService with the user and the en/zs languages, a
 * stored configuration and a logged-in ClientManager session. Dispose unloads every view model
 * registered through Own and deletes both folders. Commands start their work in the background, so
 * the tests poll with Until before asserting. OpenWindowAsync, AddMemoryAsync, AddPairAsync and
 * AddFileLib prepare state the way the UI would.
 */
using ClosedXML.Excel;
using Client.Base.LanguageManager;
using Client.Common.Base;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.LoginV2.ViewModels;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Models;
using Client.Modules.Components.ViewModels;
using Client.Service.LocalService;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Client.Tests
{
    /// <summary>The memories-and-files window's jobs, through its view models and the stand-in server.</summary>
    public class MemoryTests : IClassFixture<ServerFixture>, IDisposable
    {
        static MemoryTests()
        {
            // AutoMapper is initialized once in the process, by LocalStoreTests
            RuntimeHelpers.RunClassConstructor(typeof(LocalStoreTests).TypeHandle);
        }

        /// <summary>
        /// Gives the port ClientManager connects to, and the Server that AddFileLib writes to
        /// directly.
        /// </summary>
        readonly ServerFixture server;
        readonly string domain = "ClientTests" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Holds ClientManager's local folder and the files the tests write.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "MemoryTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The view models to unload in Dispose; Own adds to it.
        /// </summary>
        readonly List<Client.Common.ViewModel.ViewModelBase> owned = new List<Client.Common.ViewModel.ViewModelBase>();
        /// <summary>
        /// Used both as the cached user and as the login name, with the password "demo123".
        /// </summary>
        readonly string user = "demo";

        public MemoryTests(ServerFixture server)
        {
            this.server = server;
            Directory.CreateDirectory(dir);
            STSHelper.SetString("1", "CB", domain, "TELBEZO");
            // Set before any view model is made, since they read their texts from
            // LangHelper.Language.
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, new LangUnit2());
            // CacheService.Current is replaced for each test, so cached state does not carry over
            // between tests. AllFlags lists both languages, and Flags makes en the source and zs
            // the target.
            CacheService.Current = new CacheService
            {
                User = new UserInfoVModel { UserName = user },
                AllFlags = new List<FlagInfoVModel> { new FlagInfoVModel { LangCode = "en" }, new FlagInfoVModel { LangCode = "zs" } },
                Flags = new List<FlagInfoVModel> { new FlagInfoVModel { LangCode = "en", IsSourceLang = true }, new FlagInfoVModel { LangCode = "zs", IsTargetLang = true } },
            };
            // The user's configuration starts with the bilingual layout off; the layout test
            // changes it.
            new LocalClientService().SetUserConfiguration(user, new UserConfiguration { UserName = user, DoubleLang = DoubleLangEnum.CloseDoubleLang });
            // A constructor cannot await, so the connect and the login block with Wait.
            ClientManager.Init("127.0.0.1", new List<string>(), server.Port, dir);
            ClientManager.ConnectAsync().Wait();
            // After this login, every proxy call in the test carries the user's session.
            ClientManager.LoginAsync(user, "demo123", LoginApp.Help, DomainType.CB, "en").Wait();
        }

        public void Dispose()
        {
            // their message subscriptions end with the test
            owned.ForEach(vm => vm.UnLoadedAction());
            // Deletes the temp folder first and then the store's folder of this domain.
            Directory.Delete(dir, true);
            Directory.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), domain), true);
        }

        /// <summary>
        /// Registers a view model so that Dispose ends its message subscriptions.
        /// </summary>
        T Own<T>(T vm) where T : Client.Common.ViewModel.ViewModelBase
        {
            owned.Add(vm);
            return vm;
        }

        /// <summary>Waits for the work a command started in the background.</summary>
        internal static async Task Until(Func<bool> done)
        {
            // Polls up to 200 times, 50 ms apart, so about 10 s. The final assert fails the test
            // on timeout instead of letting it go on.
            for (var i = 0; i < 200 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        /// <summary>The window as it opens: its view model loaded (LoadedAction), the memories shown.</summary>
        async Task<MemoriesAndFilesViewModel> OpenWindowAsync()
        {
            // the filters' changes are observed on the context of the window's thread
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            // Owned, so its subscriptions end in Dispose.
            var vm = Own(new MemoriesAndFilesViewModel());
            // InitAggs runs before LoadedAction.
            vm.InitAggs();
            vm.LoadedAction();
            // DomainModels is set once loading is done, which is the sign the window has opened.
            await Until(() => vm.DomainModels != null);
            return vm;
        }

        /// <summary>The offline edition, with its languages as App's OFF start reads them from the program's settings.</summary>
        static void StartOffline()
        {
            // Reads the appSettings of the config file beside the assembly that holds
            // CacheService.
            var settings = ConfigurationManager.OpenExeConfiguration(typeof(CacheService).Assembly.Location).AppSettings.Settings;
            CacheService.Current.IsOffVersion = true;
            // The setting is a comma-separated list of language codes.
            CacheService.Current.OffVersionLangCodes = settings["OffVersionLangCodes"].Value.Split(',');
        }

        /// <summary>A memory library of the domain, as the new memory dialog adds it.</summary>
        async Task<ulong> AddMemoryAsync(int domainId)
        {
            // The dialog creates the library from a menu entry carrying only the domain id.
            await Own(new NewAddMemoryViewModel()).CreateMemoryLib(new MenuInfoVModel { ID = domainId });
            // The memory's id is taken to be the domain id; the lookups by m.Id and d.ID in the
            // tests depend on that.
            return (ulong)domainId;
        }

        async Task AddPairAsync(ulong memory, string source, string target)
        {
            // The pair dialog is given no memory here; the target library goes through
            // CacheService.Current.MemoryLibId.
            CacheService.Current.MemoryLibId = memory;
            // Confirmed turns true once the OK command's background work has finished.
            var notification = new CallBackNotification();
            var pair = Own(new AddSentencePairViewModel
            {
                Notification = notification,
                SourceLangCBModel = new MenuInfoVModel { Tag = "en" },
                TargetLangCBModel = new MenuInfoVModel { Tag = "zs" },
                SourceText = source,
                TargetText = target,
            });
            pair.OKCommand.Execute(null);
            await Until(() => notification.Confirmed);
        }

        [Fact]
        public async Task MemoryItemsAreAddedPagedEditedAndDeleted()
        {
            // Domain 21; three pairs follow, added oldest first.
            var memory = await AddMemoryAsync(21);
            foreach (var n in new[] { 1, 2, 3 })
                await AddPairAsync(memory, "source " + n, "target " + n);

            var vm = await OpenWindowAsync();
            var lib = vm.MemoryMenus.Single(m => m.Id == memory);
            Assert.Equal(3, lib.ItemCount);
            // All three pairs share one language pair, so the library has a single item.
            Assert.Equal("en", lib.Items.Single().ItemSource);
            // Three items with a page size of 2 give ceil(3/2) = 2 pages.
            vm.MemoryItemsPage.Size = 2;
            vm.MemoryMenuChnagedCommand.Execute(lib);
            await Until(() => vm.MainListsMemory?.Count == 2);
            Assert.Equal(3, vm.MemoryItemsPage.TotalCount);
            Assert.Equal(2, vm.MemoryItemsPage.TotalPages);
            // the newest first; the next page has the first
            Assert.Equal(new[] { "source 3", "source 2" }, vm.MainListsMemory.Select(m => m.Source));
            // The second page holds the one remaining item, the oldest pair.
            vm.QueryMemoryItemsCommand.Execute("Next");
            await Until(() => vm.MemoryItemsPage.Index == 2 && vm.MainListsMemory.Count == 1);
            var first = vm.MainListsMemory.Single();
            Assert.Equal("target 1", first.Target);

            // The arguments are the new source, the new target and the item being saved.
            vm.SaveRightMemoryItemCommand.Execute(new List<object> { "source 1", "target one", first });
            await Until(() => first.IsRightModify);
            // The search matches only the edited target, so the total drops to 1.
            vm.MemoryItemsSearchText = "one";
            vm.QueryMemoryItemsCommand.Execute("First");
            await Until(() => vm.MemoryItemsPage.TotalCount == 1);
            Assert.Equal("target one", vm.MainListsMemory.Single().Target);

            // The search is still in force, so the total goes to 0; clearing it and querying again
            // shows the two pairs left.
            vm.DeleteMemoryItemsCommand.Execute(vm.MainListsMemory.Single());
            await Until(() => vm.MemoryItemsPage.TotalCount == 0);
            vm.MemoryItemsSearchText = null;
            vm.QueryMemoryItemsCommand.Execute("First");
            await Until(() => vm.MemoryItemsPage.TotalCount == 2);

            // deleting the only row of the last page shows the page before it
            vm.MemoryItemsPage.Size = 1;
            vm.QueryMemoryItemsCommand.Execute("First");
            await Until(() => vm.MemoryItemsPage.TotalPages == 2);
            vm.QueryMemoryItemsCommand.Execute("Last");
            await Until(() => vm.MemoryItemsPage.Index == 2 && vm.MainListsMemory.Single().Source == "source 2");
            // Deleting the only row of page 2 leaves one page, so the view moves to page 1 and
            // shows "source 3".
            vm.DeleteMemoryItemsCommand.Execute(vm.MainListsMemory.Single());
            await Until(() => vm.MemoryItemsPage.TotalCount == 1 && vm.MainListsMemory.Count == 1);
            Assert.Equal(1, vm.MemoryItemsPage.Index);
            Assert.Equal("source 3", vm.MainListsMemory.Single().Source);
        }

        [Fact]
        public async Task AnExcelFileImportedIntoAMemoryGivesItsPairs()
        {
            // Domain 3.
            var memory = await AddMemoryAsync(3);
            var path = Path.Combine(dir, "pairs.xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add("pairs");
                // The first row names the columns' languages, and the pairs follow below it.
                sheet.Cell(1, 1).Value = "en-US";
                sheet.Cell(1, 2).Value = "zh-CN";
                sheet.Cell(2, 1).Value = "contract";
                sheet.Cell(2, 2).Value = "合同";
                sheet.Cell(3, 1).Value = "party";
                sheet.Cell(3, 2).Value = "当事人";
                workbook.SaveAs(path);
            }

            // as ImportSigleFileToMemoryCommand does with the file chosen
            await ClientManager.ImportMemoryLibAsync(memory, path);

            // Page 0 of size 10, from en to zs.
            var items = await ClientManager.Proxy.GetMemoryItemsAsync(memory, null, LanguageType.en, LanguageType.zs, null, null, 0, 10, true);
            // The header row is not a pair; the two pairs come back in the sheet's order.
            Assert.Equal(new[] { "contract=合同", "party=当事人" }, items.Result.Select(i => i.SrcContent + "=" + i.TgtContent));
        }

        /// <summary>A file library of three lines, as the translation of a text file records it.</summary>
        ulong AddFileLib()
        {
            // Written straight into the server as en to zs, with the returned library id. The
            // blank line does not become a segment, so the text gives three segments.
            return server.Server.AddFileLib(user, "notes.txt", System.Text.Encoding.UTF8.GetBytes("red apple\n\ngreen pear\nred cherry\n"), "en", "zs", null);
        }

        [Fact]
        public async Task AFileLibrarysSegmentIsSavedAndGoesIntoAMemory()
        {
            // Domain 4.
            var memory = await AddMemoryAsync(4);
            var id = AddFileLib();
            var vm = await OpenWindowAsync();
            var file = vm.FileMenuLists.Single(f => f.ID == id);
            Assert.Equal("zs", file.ItemTarget);

            vm.HandleFileToDisplayCommand.Execute(file);
            // Showing the file loads its three segments; the blank line is not among them.
            await Until(() => vm.MainListsFile?.Count == 3);
            Assert.Equal(new[] { "red apple", "green pear", "red cherry" }, vm.MainListsFile.Select(m => m.Source));
            // The domain whose id is the memory's id, so the saved segment goes into that memory.
            vm.DomainCBModel = vm.DomainModels.Single(d => d.ID == (int)memory);
            var pear = vm.MainListsFile[1];
            // The arguments are the new translation and the segment row, here the second segment.
            vm.SaveFileItemCommand.Execute(new List<object> { "绿梨", pear });
            // the pair has reached the memory once the memory list shows it
            await Until(() => vm.MemoryMenus?.SingleOrDefault(m => m.Id == memory)?.ItemCount == 1);
            // The row's Info names where the pair went.
            Assert.Equal("UserMemoryLib", pear.Info);

            // the segment keeps its translation, the pair is in the memory, the memory tags the file
            Assert.Equal("绿梨", (await ClientManager.Proxy.GetFileItemsAsync(id))[1].TgtContent);
            // Nulls for both languages list the memory's items regardless of language.
            var items = await ClientManager.Proxy.GetMemoryItemsAsync(memory, null, null, null, null, null, 0, 10, null);
            Assert.Equal("green pear=绿梨", items.Result.Select(i => i.SrcContent + "=" + i.TgtContent).Single());
            // Refreshing the file list fetches the file's tags again, which then include the
            // memory.
            vm.RefrenshFileLibCommand.Execute(null);
            await Until(() => vm.FileMenuLists.Single(f => f.ID == id).Tags.Any(t => t.Id == memory));
        }

        [Fact]
        public async Task FindAndReplaceChangesTheMatchingSegmentsOnly()
        {
            var id = AddFileLib();
            var vm = await OpenWindowAsync();
            vm.HandleFileToDisplayCommand.Execute(vm.FileMenuLists.Single(f => f.ID == id));
            await Until(() => vm.MainListsFile?.Count == 3);
            var find = Own(new FindAndReplaceViewModel { FindText = "red", ReplaceText = "blue" });

            // Replace changes only the first matching row, the first segment.
            find.ReplaceCommand.Execute(null);
            Assert.Equal(new[] { "blue apple", "green pear", "red cherry" }, vm.MainListsFile.Select(m => m.Target2));
            // ReplaceAll changes the remaining match; "green pear" has no "red" and is left alone.
            find.ReplaceAllCommand.Execute(null);
            Assert.Equal(new[] { "blue apple", "green pear", "blue cherry" }, vm.MainListsFile.Select(m => m.Target2));
            // the saved translations stay until a row is saved; the dialog cancelled puts them back
            Assert.Equal(new[] { "red apple", "green pear", "red cherry" }, vm.MainListsFile.Select(m => m.Target));
            // The "ClearReplace" message resets each row's Target2 to its Target.
            MessageBase.Notify("ClearReplace");
            Assert.Equal(new[] { "red apple", "green pear", "red cherry" }, vm.MainListsFile.Select(m => m.Target2));
        }
        [Fact]
        public async Task AnExportedFileLibraryCarriesItsSegmentsAsEdited()
        {
            var id = AddFileLib();
            // as SaveFileItemAction and ExportSingle call them
            await ClientManager.Proxy.UpdateFileItemsAsync(new List<Core.ClientService.Model.UpdateFileItem> { new Core.ClientService.Model.UpdateFileItem { Id = (await ClientManager.Proxy.GetFileItemsAsync(id))[2].Id, TgtContent = "红樱桃" } });
            var steps = new List<CS_TranslateStep>();
            // The export goes into dir/export, and each step's name is collected in order.
            var path = await ClientManager.TranslateFileByFileLibId(id, Path.Combine(dir, "export"), EBilingualType.KRCIE, RunMode.ClientService, Core.Model.TranslateMode.OnlyText,
                step => { steps.Add(step.Name); return Task.CompletedTask; }, CancellationToken.None);

            // The output file is named after the source with the target language appended.
            Assert.Equal(Path.Combine(dir, "export", "notes_zs.txt"), path);
            // The blank line of the source is kept, and only the edited segment differs from the
            // source text.
            Assert.Equal("red apple\n\ngreen pear\n红樱桃\n", File.ReadAllText(path));
            Assert.Equal(CS_TranslateStep.Completion, steps.Last());
            // the online editor's address is that file's
            var url = new Uri(await ClientManager.CreateTranslatedEditUrlAsync(id, "notes.txt", LanguageType.English));
            Assert.Equal(File.ReadAllText(path), File.ReadAllText(url.LocalPath));
        }

        [Fact]
        public async Task TheProVersionAndTheBilingualLayoutChosenAreKept()
        {
            // Domain 5.
            await AddMemoryAsync(5);
            CacheService.Current.DomainType = "Pro";
            // The stored edition that the window starts from.
            LocalClientService.SetDicStrsTableData("CurrentProVersion", "Pro");
            var vm = await OpenWindowAsync();
            await Until(() => vm.DomainModels2 != null);
            Assert.Equal("Pro", vm.DomainModels2.Single(d => d.IsChecked).Tag);

            var multilingual = vm.DomainModels2.Single(d => (string)d.Tag == "ProMulitlingual");
            // Choosing the other edition updates the cache and the stored value, and moves the
            // check mark to it.
            multilingual.ActionCommand.Execute(multilingual);
            await Until(() => CacheService.Current.LoginVersionType == "ProMulitlingual");
            Assert.Equal("ProMulitlingual", LocalClientService.GetDicStrsTableData("CurrentProVersion"));
            Assert.Same(multilingual, vm.DomainModels2.Single(d => d.IsChecked));

            UserConfiguration kept = null;
            var receiver = Own(new Client.Common.ViewModel.ViewModelBase());
            // Captures the configuration published under that key.
            MessageReceiver.MessageReceive(receiver, "UpdateUserConfigrations", arg => kept = arg);
            // The asserts follow directly, so the change of layout and the message both happen
            // synchronously.
            vm.UpdateDoubleLangCommand.Execute(vm.DoubleLangItems.Single(d => d.DoubleLangEnum == DoubleLangEnum.AfterPage));
            Assert.Equal(DoubleLangEnum.AfterPage, CacheService.Current.DoubleLangEnum);
            Assert.Equal(DoubleLangEnum.AfterPage, kept.DoubleLang);
        }
        [Fact]
        public async Task ABatchOfTwoFilesIsTranslatedIntoTheFolderChosenForThem()
        {
            var sources = new[] { "a.txt", "b.txt" }.Select(name => Path.Combine(dir, name)).ToArray();
            foreach (var source in sources)
                File.WriteAllText(source, "text of " + Path.GetFileName(source));
            // A default output folder; the user-chosen folder below wins over it.
            LocalClientService.SetDicStrsTableData("TranslatePath", Path.Combine(dir, "translated"));
            var files = Own(new FilesTranslateViewModel());
            // Dropping the paths adds them to the list of files.
            files.DropEndCommand.Execute(sources.ToList());
            files.TranslateModels.ToList().ForEach(m => m.IsChecked = true);
            // the options of the ticked files: a folder of the user's
            var options = files.SetTranslateOptionsViewModel;
            options.CustomPath = Path.Combine(dir, "chosen");
            // The output directory type that uses CustomPath.
            options.OutputDirType = options.OutputDirTypes.Single(o => o.OutputDirType == OutputDirType.UserSelect);

            object started = null;
            using (EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>().Subscribe("StartFromFilesTranslate", arg => started = arg.MessageData, true))
                files.StartTranslatesCommand.Execute(null);
            // its progress receivers tell WPF's CommandManager, which Mono lacks
            files.UnLoadedAction();
            // as the ball's menu (MainMenu) hands them to the ball
            await new TranslateViewModel { FromTranslateType = FromTranslateType.OutSide, PreparedTranslateModels = (List<TranslateModel>)started }.Loaded();

            var targets = new[] { "a_zs.txt", "b_zs.txt" }.Select(name => Path.Combine(dir, "chosen", name)).ToArray();
            // Each target is named after its source with "_zs" and lies in the chosen folder.
            Assert.Equal(targets, files.TranslateModels.Select(m => m.TargetPath));
            Assert.Equal(new[] { "text of a.txt", "text of b.txt" }, targets.Select(File.ReadAllText));
            // each is in the file library now
            var libs = await ClientManager.Proxy.GetFileLibsAsync(new Core.ClientService.Model.FileLibParam { FilterParam = new Core.ClientService.Model.FileLibFilterParam { Name = "b.txt" }, PageSize = 10 });
            // The library found by the name "b.txt" has the file's text as its one segment.
            Assert.Equal("text of b.txt", (await ClientManager.Proxy.GetFileItemsAsync(libs.Result.Single().Id)).Single().SrcContent);
        }

        [Fact]
        public async Task TheWindowOpensWithTheStoredFilesModeAndTheDomainsOfTheMemories()
        {
            // The mode read when the window loads.
            LocalClientService.SetDicStrsTableData("FileTranslateMode", "File");
            var vm = await OpenWindowAsync();

            // the files translation shows; a segment goes into the memory of a domain without children, or of a child
            Assert.Equal(2, vm.OtherItemsCount);
            Assert.Equal(new[] { 1, 21, 22, 3, 4, 5 }, vm.DomainModels.Select(d => d.ID));

            // a domain chosen in the combo is kept for the user, under the edition
            CacheService.Current.DomainType = "CB";
            vm.SelectedValueChangedCommand.Execute(vm.DomainModels.Single(d => d.ID == 21));
            await Until(() => CacheService.Current.DVersionID == 21);
            // The chosen domain is stored in the user's extend infos under the edition key "CB".
            Assert.Equal(21, (await new LocalClientService().GetAppointUserExtendInfos(user)).DVersionToGuids["CB"]);
        }

        [Fact]
        public async Task TheOfflineEditionsWindowListsTheLanguagesOfItsSettingByName()
        {
            StartOffline();
            // the window's lists are made before its domains, which OpenWindowAsync waits for
            var vm = await OpenWindowAsync();

            // An empty first entry, then the configured codes in their order.
            Assert.Equal(new[] { "" }.Concat(CacheService.Current.OffVersionLangCodes), vm.LangLists.Select(l => (string)l.Tag));
            // each named by its StringFlags_ text, which the login's list takes by that name too
            Assert.All(vm.LangLists.Skip(1), l => Assert.Equal(typeof(LangUnit2).GetProperty("StringFlags_" + ((string)l.Tag).ToUpper())?.GetValue(LangHelper.Language), l.Name));
            Assert.All(vm.LangLists, l => Assert.NotEmpty(l.Name));
            // Only zs is a target language.
            Assert.Equal("zs", vm.LangLists2.Single().Tag);
        }

        [Fact]
        public async Task TheOfflineEditionsFirstSignInKeepsLanguagesTheFilesWindowHolds()
        {
            StartOffline();
            // With AllFlags cleared, the languages come from the store that InitFlags fills.
            CacheService.Current.AllFlags = null;
            // as the OFF login's UpdateFlags sets the languages up on a new store, and HandleNullConfigraution
            // keeps a first sign-in's source and target from the DefaultFlags row
            var service = new LocalClientService();
            service.InitFlags();
            // Entries 0 and 1 are taken as the first sign-in's source and target.
            var defaults = await service.GetDefaultFlags();

            var langs = (await Own(new FilesTranslateViewModel()).GetUserFlagsWithAll()).Select(l => l.LangCode).ToList();
            Assert.Contains(defaults[0].LangCode, langs);
            Assert.Contains(defaults[1].LangCode, langs);
        }

        [Fact]
        public void TheFileTypesChosenAndTheSearchTextNarrowTheFilesList()
        {
            var files = Own(new FilesTranslateViewModel());
            // Four dropped files with different extensions.
            files.DropEndCommand.Execute(new[] { "a.txt", "plan.docx", "plan.pdf", "report.doc" }.Select(name => Path.Combine(dir, name)).ToList());
            // the filter's Word files, as FileTypeFilterView hands its extensions to the files view
            var filter = new FileTypeFilterViewModel();
            filter.InitFileTypes();
            filter.InitCommands();
            // Ticks the Word entry, which sets the filter's SelectedFileExtessions.
            filter.SelectionChangedCommand.Execute(filter.FileTypes2.Single(t => t.Name.StartsWith("Word")));
            files.SelectedFileExtessions = filter.SelectedFileExtessions;
            files.SearchText = "plan";

            files.FilterFilesCommand.Execute(null);
            // "plan.pdf" matches the search but not the Word type; "a.txt" and "report.doc" fail
            // the search.
            Assert.Equal(new[] { "plan.docx" }, files.TranslateModels.Select(m => Path.GetFileName(m.SourcePath)));
        }
    }
}
