/*
 * Drives the client's translation view models against the StubServer that ServerFixture shares
 * across the class. The constructor runs before every test and resets what the tests read. Each
 * test gets a fresh local-store folder, a temporary work folder with an output folder under it,
 * and the client logged in as demo. A subscription also gathers every MessageEvent. Most tests
 * hand TranslateModels made by Dropped to TranslateViewModel through Translate, then check the
 * files written, the messages picked out by Sent and the local records read by Events. Others work
 * the settings, secret-level, shift and files-window view models directly. One routes the client
 * through a CallRecorder to read the arguments the server received.
 */
using Client.Base.LanguageManager;
using Client.Common.Base;
using Client.Controls.Base;
using Client.MapModels;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Models;
using Client.Modules.Components.ViewModels;
using Client.Modules.LoginV2.ViewModels;
using Client.Modules.LoginV2.Views;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Client.EntityModels.Login;
using Core.ClientService.Client;
using Core.Model;
using Newtonsoft.Json.Linq;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xunit;
using SecretLevel = Client.Controls.Base.SecretLevel;

namespace Client.Tests
{
    /// <summary>
    /// The ball's translation as TranslateCircle hands it to TranslateViewModel (the view itself
    /// loads WPF types, which Mono lacks): the files go to the stand-in server, the results land in
    /// the output folder of the settings, the local events record how each went.
    /// </summary>
    public class TranslateTests : IClassFixture<ServerFixture>, IDisposable
    {
        /// <summary>
        /// RunClassConstructor runs a type's static constructor only if it has not run yet.
        /// Whichever test class loads first triggers it, and the others find it done.
        /// </summary>
        static TranslateTests()
        {
            // AutoMapper is initialized once in the process, by LocalStoreTests
            RuntimeHelpers.RunClassConstructor(typeof(LocalStoreTests).TypeHandle);
        }

        /// <summary>
        /// The fixture xUnit gives this class, the same instance for every test in it.
        /// </summary>
        readonly ServerFixture server;
        /// <summary>
        /// A fresh name for each test. Dispose deletes the folder of this name under
        /// LocalApplicationData.
        /// </summary>
        readonly string domain = "ClientTests" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Holds the source files each test writes and, beneath it, the output folder. It is also
        /// the folder passed to ClientManager.Init.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "TranslateTests" + Guid.NewGuid().ToString("N"));
        readonly string output;
        /// <summary>
        /// Every MessageEvent published after the subscription is made, in publishing order.
        /// </summary>
        readonly List<MessageEventArg> messages = new List<MessageEventArg>();
        /// <summary>
        /// Kept so Dispose can unsubscribe. Passing true keeps a strong reference to messages.Add,
        /// so the subscription lasts until disposed.
        /// </summary>
        readonly Prism.Events.SubscriptionToken subscription;

        public TranslateTests(ServerFixture server)
        {
            this.server = server;
            STSHelper.SetString("1", "CB", domain, "TELBEZO");
            CacheService.Current.User = new UserInfoVModel { UserName = "Demo" };
            // The chained assignment sets all three flags to false.
            CacheService.Current.IsTranslating = CacheService.Current.IsOffVersion = CacheService.Current.IsCustom = false;
            CacheService.Current.DomainType = DomainType.CB.ToString();
            output = Path.Combine(dir, "translated");
            Directory.CreateDirectory(output);
            // Saved before any view model is made, so Dropped and TranslateSettingsViewModel read
            // this folder back.
            LocalClientService.SetDicStrsTableData("TranslatePath", output);
            ClientManager.Init("127.0.0.1", new List<string>(), server.Port, dir);
            // Both calls are waited on, so the client is connected and logged in before a test
            // body runs.
            ClientManager.ConnectAsync().Wait();
            ClientManager.LoginAsync("demo", "demo123", LoginApp.Client, DomainType.CB, "en").Wait();
            // Subscribing after the login leaves any message it published out of the list.
            subscription = EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>().Subscribe(messages.Add, true);
        }

        public void Dispose()
        {
            // Unsubscribing first stops later tests' messages from landing in this instance's
            // list.
            subscription.Dispose();
            Directory.Delete(dir, true);
            Directory.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), domain), true);
        }

        /// <summary>A file dropped on the ball, as TranslateCircle.Init prepares it: the output folder of the settings, the user's languages and options.</summary>
        static TranslateModel Dropped(string path, int? splitPages = null)
        {
            // Every file goes from zs to en with WORD output, Normal mode, source detection on and
            // bilingual paragraphs with the source first. TargetPath is read from the settings at
            // each call, so a change to TranslatePath made before the call is picked up.
            // splitPages stays null unless given.
            return new TranslateModel
            {
                IsDetectSource = true,
                SourcePath = path,
                TargetPath = LocalClientService.GetDicStrsTableData("TranslatePath"),
                OutputType = SplitOutputType.WORD,
                SourceLang = "zs",
                TargetLang = "en",
                TranslateMode = Core.Model.TranslateMode.Normal.ToString(),
                SplitPages = splitPages,
                DoubleLangType = EBilingualType.CrossParagraphAndSourceFirst.ToString(),
            };
        }

        static Task Translate(TranslateViewModel vm, params TranslateModel[] models)
        {
            // FromTransCommand with a prepared list is the path Loaded takes for files handed over
            // by the ball. The returned task is awaited before any assertion.
            vm.FromTranslateType = FromTranslateType.FromTransCommand;
            vm.PreparedTranslateModels = models.ToList();
            return vm.Loaded();
        }

        /// <summary>
        /// Lazy: it reads the messages gathered up to the moment it is enumerated. It yields only
        /// the MessageData of those with the key, in publishing order.
        /// </summary>
        IEnumerable<object> Sent(string key) => messages.Where(m => m.Key == key).Select(m => m.MessageData);

        /// <summary>
        /// Records of the OpenTranslatedFiles table that belong to user Demo, ordered by Index.
        /// </summary>
        List<LocalEventModel> Events() => new LocalClientService().FindDatas<long, LocalEventModel>(LocalClientService.Table_OpenTranslatedFiles, (Y, K) => K.UserName == "Demo").OrderBy(K => K.Index).ToList();

        [Fact]
        public async Task DroppedFileIsTranslatedIntoTheOutputFolderAndRecorded()
        {
            var source = Path.Combine(dir, "notes.txt");
            // A Chinese line and an English line joined by a newline, so the round trip shows both
            // the characters and the line break kept.
            File.WriteAllText(source, "第一行\nsecond line");

            await Translate(new TranslateViewModel(), Dropped(source));

            // the stand-in server gives the text back unchanged, named for the target language
            var target = Path.Combine(output, "notes_en.txt");
            Assert.Equal("第一行\nsecond line", File.ReadAllText(target));
            Assert.Equal(target, Sent(MessageConst.UpdateTranslateFileName).Single());
            // The status goes (true, "Start") and then (false, "End"), and nothing else.
            Assert.Equal(new object[] { (true, "Start"), (false, "End") }, Sent(MessageConst.UpdateTranslateStatus));
            Assert.Equal("100", Sent(MessageConst.UpdateTranslatePercent).Last());
            // Single also proves that exactly one record was written.
            var record = Events().Single();
            Assert.Equal(LocalClientService.Successed, record.Tag);
            Assert.Contains("notes_en.txt", record.Info);

            // the source's own folder when the settings say so
            LocalClientService.SetDicStrsTableData("IsSourceFileLocation", "True");
            // Dropped still sets TargetPath to the output folder, so the file appearing in dir
            // shows the setting overrides it.
            await Translate(new TranslateViewModel(), Dropped(source));
            Assert.True(File.Exists(Path.Combine(dir, "notes_en.txt")));
        }

        [Fact]
        public async Task CancelledTranslationLeavesACanceledEventAndNoFile()
        {
            var source = Path.Combine(dir, "report.txt");
            File.WriteAllText(source, "text");

            // the ball's cancel menu (LoginViewModel's canceltranslate), chosen once the ball shows the percent
            using (EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>().Subscribe(MessageConst.UpdateTranslatePercent, arg => MessageBase.Notify("CancelTranslate"), true))
                await Translate(new TranslateViewModel(), Dropped(source));

            Assert.Empty(Directory.GetFiles(output));
            Assert.Equal(LocalClientService.Canceled, Events().Single().Tag);
            // The last status pairs false with the Canceled tag, and the file-type message is sent
            // exactly once, with false.
            Assert.Equal((false, LocalClientService.Canceled), Sent(MessageConst.UpdateTranslateStatus).Last());
            Assert.Equal(false, Sent(MessageConst.UpdateTranslateFileType).Single());
        }

        [Fact]
        public async Task BatchReportsEachFileAndEnds()
        {
            var files = new[] { "a.txt", "b.txt" }.Select(name => Path.Combine(dir, name)).ToArray();
            foreach (var file in files)
                File.WriteAllText(file, file);

            await Translate(new TranslateViewModel(), files.Select(file => Dropped(file)).ToArray());

            // BeginBatchFiles carries the source paths as a string array, in the order given.
            Assert.Equal(files, (string[])Sent(MessageConst.BeginBatchFiles).Single());
            // Each file reports (index, "Ing") and then (index, Successed) before the next one
            // starts.
            Assert.Equal(new object[] { (0, "Ing"), (0, LocalClientService.Successed), (1, "Ing"), (1, LocalClientService.Successed) }, Sent(MessageConst.UpdateBatchFiles));
            Assert.Single(Sent(MessageConst.BatchTranslateEnd));
            Assert.False(CacheService.Current.IsBatchTranslate);
            Assert.True(File.Exists(Path.Combine(output, "b_en.txt")));
        }

        [Fact]
        public void TranslateSettingsKeepTheLayoutAndTheModeForTheUser()
        {
            var service = new LocalClientService();
            // The configuration is kept under the lower-case "demo", the name the view model reads
            // it by.
            service.SetUserConfiguration("demo", new UserConfiguration { UserName = "demo" });
            var vm = new TranslateSettingsViewModel();
            Assert.Equal(output, vm.TranslatePath);

            // the server's layout name chosen is kept as the layout the translation reads
            var page = vm.DoubleLangs.Single(x => x.Tag == nameof(EBilingualType.CrossPageAndSourceFirst));
            // Running a layout entry's action with itself as argument picks it.
            // CrossPageAndSourceFirst turns into BeforePage both in the cache and in the stored
            // configuration.
            page.Action.Execute(page);
            Assert.Equal(DoubleLangEnum.BeforePage, CacheService.Current.DoubleLangEnum);
            Assert.Equal(DoubleLangEnum.BeforePage, service.GetUserConfiguration((Y, K) => Y == "demo").DoubleLang);

            // Setting the property stores the mode's name in the configuration's ExtendInfo under
            // "TranslateMode". It is parsed back here.
            vm.TranslateMode = vm.TranslateModes.Single(x => x.Tag == nameof(Client.Service.StaticService.TranslateMode.Exact));
            var kept = service.GetExtendInfo(service.GetUserConfiguration((Y, K) => Y == "demo").ExtendInfo, "TranslateMode").ToString();
            Assert.Equal(Client.Service.StaticService.TranslateMode.Exact, Enum.Parse(typeof(Client.Service.StaticService.TranslateMode), kept));
            // the modes offered are the user's three
            Assert.Equal(new[] { "Normal", "Exact", "OCR" }, vm.TranslateModes.Select(x => x.Tag));
        }

        [Fact]
        public async Task TypedTextIsTranslatedThroughTheServer()
        {
            // Only zs as source and en as target are offered.
            CacheService.Current.Flags = new List<FlagInfoVModel> { new FlagInfoVModel { LangCode = "zs", IsSourceLang = true }, new FlagInfoVModel { LangCode = "en", IsTargetLang = true } };
            var vm = new TextTranslateViewViewModel { SourceText = "你好，世界" };
            var translated = new TaskCompletionSource<string>();
            // Any property change completes the task with TargetText as it is then. TrySetResult
            // ignores every later change.
            vm.PropertyChanged += (sender, e) => translated.TrySetResult(vm.TargetText);

            vm.TranslateCommand.Execute(null);

            // the stand-in server gives the text back unchanged
            Assert.Equal("你好，世界", await translated.Task);
        }

        [Fact]
        public async Task ShiftViewSplitGivesOnePartForEachPagesChosen()
        {
            var pdf = new PdfDocument();
            // PdfSharp adds three blank pages.
            for (var n = 0; n < 3; n++)
                pdf.AddPage();
            var source = Path.Combine(dir, "book.pdf");
            pdf.Save(source);
            // a PDF dropped with Shift held: ShiftView's smallest pages a part
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, new LangUnit2());
            CacheService.Current.ShiftType = ShiftType.Pdf;
            var shift = new ShiftViewModel();
            // "1" is chosen in ShiftView, one page a part. ShiftRetModel.SplitPages then carries
            // that into the dropped file.
            shift.OKCommand.Execute("1");

            var vm = new TranslateViewModel();
            await Translate(vm, Dropped(source, shift.ShiftRetModel.SplitPages));

            // Three pages at one page a part gives SplitCount 3, and SplitIndex ends at 3 after
            // the last part.
            Assert.Equal(3, vm.SplitCount);
            Assert.Equal(3, vm.SplitIndex);
            var parts = Sent(MessageConst.ShowSplitTranslated).Cast<string>().ToList();
            // Parts are named with the target suffix and the part number in brackets. WORD output
            // gives .docx. The whole book_en.docx is written as well.
            Assert.Equal(new[] { "book_en(1).docx", "book_en(2).docx", "book_en(3).docx" }, parts.Select(Path.GetFileName));
            Assert.All(parts, part => Assert.True(File.Exists(part)));
            Assert.True(File.Exists(Path.Combine(output, "book_en.docx")));
        }

        [Fact]
        public void SecretLevelsAreStampedFilteredAndSortedBeforeTheBatchGoes()
        {
            // The user's level is TopSecret. The levels offered below are Secret and Internal.
            CacheService.Current.SecretLevel = (short)SecretLevel.TopSecret;
            new LocalClientService().SetUserConfiguration("demo", new UserConfiguration { UserName = "demo", SoureLangCode = "zs", TargetLangCode = "en" });
            var vm = new SecretMultiViewModel();
            // The files are numbered 1 to 3.
            vm.SetSecretModels(new[] { "x.docx", "y.pdf", "z.txt" }.Select((file, i) => new TranslateModel { SourcePath = file, Index = i + 1 }));
            // With no file stamped yet, the batch cannot start.
            Assert.False(vm.ToStartTranslateCommand.CanExecute(null));

            // a level stamps the ticked files
            vm.TranslateModels[0].IsChecked = vm.TranslateModels[2].IsChecked = true;
            var secret = vm.Secrets.Single(s => s.Name == nameof(SecretLevel.Secret));
            secret.IsChecked = true;
            // x.docx and z.txt are ticked and get Secret. The ticks are cleared, then y.pdf alone
            // gets Internal.
            secret.Action.Execute(secret);
            vm.ClearSecretCheckedCommand.Execute(null);
            vm.TranslateModels[1].IsChecked = true;
            var internalLevel = vm.Secrets.Single(s => s.Name == nameof(SecretLevel.Internal));
            internalLevel.IsChecked = true;
            internalLevel.Action.Execute(internalLevel);
            Assert.Equal(new[] { "Secret", "Internal", "Secret" }, vm.TranslateModels.Select(m => m.SecretLevel));

            // a level filter, then a search, narrow the list from all the files
            vm.FilterCheckedCommand.Execute(vm.SecretsFilters.Single(f => f.Name == nameof(SecretLevel.Secret)));
            Assert.Equal(new[] { "x.docx", "z.txt" }, vm.TranslateModels.Select(m => m.SourcePath));
            vm.SearchText = "z";
            vm.SearchItemsCommand.Execute(null);
            Assert.Equal(new[] { "z.txt" }, vm.TranslateModels.Select(m => m.SourcePath));
            vm.SearchText = null;
            vm.FilterUncheckedCommand.Execute(vm.SecretsFilters.Single(f => f.Name == nameof(SecretLevel.Secret)));
            Assert.Equal(3, vm.TranslateModels.Count);

            // sorting: the highest level first, then the lowest; the list is numbered again
            vm.SecretSortCommand.Execute(null);
            Assert.Equal(new[] { "Secret", "Secret", "Internal" }, vm.TranslateModels.Select(m => m.SecretLevel));
            vm.SecretSortCommand.Execute(null);
            Assert.Equal("Internal", vm.TranslateModels[0].SecretLevel);
            Assert.Equal(new[] { 1, 2, 3 }, vm.TranslateModels.Select(m => m.Index));

            // with every file stamped the batch goes to the ball
            vm.ToStartTranslateCommand.Execute(null);
            // StartBatchTranslate carries all three files as a List of TranslateModel, and the
            // window closes.
            Assert.Equal(3, ((List<TranslateModel>)Sent("StartBatchTranslate").Single()).Count);
            Assert.True(vm.IsClose);
        }

        [Fact]
        public async Task AFilesOptionsFromTheFilesWindowReachTheServerAndTheFileLibrary()
        {
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, new LangUnit2());
            CacheService.Current.AllFlags = new List<FlagInfoVModel> { new FlagInfoVModel { LangCode = "zs" }, new FlagInfoVModel { LangCode = "en" } };
            CacheService.Current.Flags = new List<FlagInfoVModel> { new FlagInfoVModel { LangCode = "zs", IsSourceLang = true }, new FlagInfoVModel { LangCode = "en", IsTargetLang = true } };
            new LocalClientService().SetUserConfiguration("demo", new UserConfiguration { UserName = "demo" });
            // The source's own folder is turned on, so the checks below show the row's chosen
            // folder winning over it.
            LocalClientService.SetDicStrsTableData("IsSourceFileLocation", "True");
            var source = Path.Combine(dir, "plan.txt");
            File.WriteAllText(source, "plan");
            var files = new FilesTranslateViewModel();
            files.DropEndCommand.Execute(new List<string> { source });
            var row = files.TranslateModels.Single();
            row.IsChecked = true;
            // the ticked file's options: exact mode, a folder of the user's; and a secret level
            var options = files.SetTranslateOptionsViewModel;
            // The files window calls exact mode "ExactMode". UserSelect sends the output to
            // CustomPath.
            options.TranslateMode = options.TranslateModes.Single(m => m.Tag == "ExactMode");
            options.CustomPath = Path.Combine(dir, "chosen");
            options.OutputDirType = options.OutputDirTypes.Single(o => o.OutputDirType == OutputDirType.UserSelect);
            // The row and the level name are passed together as a tuple.
            files.SetSecretCommand.Execute((row, nameof(SecretLevel.Secret)));

            object started = null;
            // The model the files window publishes is captured here. It is later handed to
            // TranslateViewModel as if from the ball's menu.
            using (EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>().Subscribe("StartFromFilesTranslate", arg => started = arg.MessageData, true))
                files.StartCurrentTranslateCommand.Execute(row);
            // its progress receivers tell WPF's CommandManager, which Mono lacks
            files.UnLoadedAction();
            // the calls go through a recorder to the stand-in server
            using (var recorder = new CallRecorder(ServerFixture.FreePort(), server.Port))
            {
                recorder.Start();
                ClientManager.Init("127.0.0.1", new List<string>(), recorder.Port, dir);
                await ClientManager.ConnectAsync();
                await ClientManager.LoginAsync("demo", "demo123", LoginApp.Client, DomainType.CB, "en");
                // as the ball's menu (MainMenu) hands it to the ball
                await new TranslateViewModel { FromTranslateType = FromTranslateType.OutSide, PreparedTranslateModels = new List<TranslateModel> { (TranslateModel)started } }.Loaded();

                // The files window's ExactMode reaches the server as OptimizeQuality in the
                // translateMode argument of MergeTranslateFileAsync.
                Assert.Equal(nameof(Core.Model.TranslateMode.OptimizeQuality), (string)recorder.Calls.Single(c => c.Name == nameof(ClientManager.MergeTranslateFileAsync)).Args["translateMode"]);
                // the row's own folder before the source's
                Assert.Equal(Path.Combine(dir, "chosen", "plan_en.txt"), row.TargetPath);
                Assert.False(File.Exists(Path.Combine(dir, "plan_en.txt")));
                // the file library keeps the level, and its filter finds it
                var filter = new Core.ClientService.Model.FileLibFilterParam { SecretLevels = new List<Core.Model.SecretLevel> { Core.Model.SecretLevel.Secret } };
                // Asks the server for the file library filtered to Secret, ten to a page. The only
                // entry is the plan.txt just translated.
                var libs = await ClientManager.Proxy.GetFileLibsAsync(new Core.ClientService.Model.FileLibParam { FilterParam = filter, PageSize = 10 });
                Assert.Equal("plan.txt", libs.Result.Single().Name);
            }
        }

        [Fact]
        public void TheFilesWindowTakesOutOnlyTheTickedFilesOfASearchedList()
        {
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, new LangUnit2());
            CacheService.Current.AllFlags = new List<FlagInfoVModel> { new FlagInfoVModel { LangCode = "zs" }, new FlagInfoVModel { LangCode = "en" } };
            CacheService.Current.Flags = new List<FlagInfoVModel> { new FlagInfoVModel { LangCode = "zs", IsSourceLang = true }, new FlagInfoVModel { LangCode = "en", IsTargetLang = true } };
            new LocalClientService().SetUserConfiguration("demo", new UserConfiguration { UserName = "demo" });
            var files = new FilesTranslateViewModel();
            // no message is sent here; its receivers tell WPF's CommandManager, which Mono lacks
            files.UnLoadedAction();
            // Only paths are dropped; none of these files is written to disk.
            files.DropEndCommand.Execute(new[] { "apple.txt", "pear.txt", "pearl.txt" }.Select(name => Path.Combine(dir, name)).ToList());
            Action<string> search = text => { files.SearchText = text; files.FilterFilesCommand.Execute(null); };
            Func<IEnumerable<string>> shown = () => files.TranslateModels.Select(m => Path.GetFileName(m.SourcePath));

            // the searched list is numbered again; the hidden apple.txt keeps its number, as pear.txt now has
            search("pear");
            files.TranslateModels[0].IsChecked = true;
            files.RemoveSelectedCommand.Execute(null);
            search("");
            Assert.Equal(new[] { "apple.txt", "pearl.txt" }, shown());

            // deleted, a file stays out of the list searched after
            files.TranslateModels[1].IsChecked = true;
            files.DeleteSelectItemsCommand.Execute(null);
            search("");
            Assert.Equal(new[] { "apple.txt" }, shown());
        }

        [Fact]
        public async Task ARowsCancelStopsThatFileAndCancellingAllEndsTheFilesNotReached()
        {
            var models = new[] { "a.txt", "b.txt", "c.txt", "d.txt" }.Select(name => Path.Combine(dir, name)).Select(file => { File.WriteAllText(file, file); return Dropped(file); }).ToArray();
            // Index of the file most recently reported by UpdateBatchFiles; -1 until the first
            // report.
            var current = -1;
            var events = EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>();
            // the first file's own Cancel (the files window's row), then the ball's cancel during the third
            using (events.Subscribe(MessageConst.UpdateBatchFiles, arg => current = ((ValueTuple<int, string>)arg.MessageData).Item1, true))
            using (events.Subscribe(MessageConst.UpdateTranslatePercent, arg =>
            {
                // While the first file reports progress, its own CancelCommand runs. While the
                // third does, CancelTranslate is sent for the whole batch.
                if (current == 0) models[0].CancelCommand.Execute(models[0]);
                if (current == 2) MessageBase.Notify("CancelTranslate");
            }, true))
                await Translate(new TranslateViewModel(), models);

            // File 0 ends Canceled and file 1 Successed. File 2 starts and is Canceled, and file 3
            // is marked Canceled without ever starting.
            Assert.Equal(new object[] { (0, "Ing"), (0, LocalClientService.Canceled), (1, "Ing"), (1, LocalClientService.Successed), (2, "Ing"), (2, LocalClientService.Canceled), (3, LocalClientService.Canceled) }, Sent(MessageConst.UpdateBatchFiles));
            // Only the one file that finished leaves output.
            Assert.Equal(new[] { "b_en.txt" }, Directory.GetFiles(output).Select(Path.GetFileName));
            Assert.Equal(TranslateStatus.Canceled, models[3].Status);
        }

        [Fact]
        public async Task ARefusedTranslationIsToldInTheUILanguage()
        {
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, new LangUnit2());
            // the account has no words left (the login wrote the users to the server's data folder)
            var path = Path.Combine(server.DataDir, "users.json");
            var kept = File.ReadAllText(path);
            var users = JArray.Parse(kept);
            // The demo user's RemainWords is set to 0.
            users.OfType<JObject>().Single(u => (string)u["UserName"] == "demo")["RemainWords"] = 0;
            File.WriteAllText(path, users.ToString());
            var source = Path.Combine(dir, "words.txt");
            File.WriteAllText(source, "some words");
            try
            {
                await Translate(new TranslateViewModel(), Dropped(source));
            }
            finally
            {
                // Restored even if the translation throws, because the other tests of the class
                // share this server and its users.
                File.WriteAllText(path, kept);
            }

            // The refusal is shown once, as the English text of
            // StringError_WordsIsNotEnoughException.
            Assert.Equal(LangHelper.Language.StringError_WordsIsNotEnoughException, Sent(MessageConst.ShowTipsInfo).Single());
        }
    }
}
