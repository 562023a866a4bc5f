using Client.Base.LanguageManager;
using Client.Common.Base;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.Components.Models;
using Client.Modules.Components.ViewModels;
using Client.Service.StaticService;
using Client.Service.WcfService;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xunit;

namespace Client.Tests
{
    public class SettingsTests : IDisposable
    {
        static SettingsTests()
        {
            // AutoMapper is initialized once in the process, by LocalStoreTests
            RuntimeHelpers.RunClassConstructor(typeof(LocalStoreTests).TypeHandle);
        }

        readonly string domain = "ClientTests" + Guid.NewGuid().ToString("N");

        public SettingsTests()
        {
            STSHelper.SetString("1", "CB", domain, "TELBEZO");
            CacheService.Current.User = new UserInfoVModel { UserName = "Amy" };
        }

        public void Dispose()
        {
            Directory.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), domain), true);
        }

        static async Task Until(Func<bool> done)
        {
            for (var i = 0; i < 200 && !done(); i++)
                await Task.Delay(25);
            Assert.True(done());
        }

        [Fact]
        public void SettingsChangedAreKeptForTheUser()
        {
            // the login keeps the user's auto login
            new LocalClientService().SetAdditional("IsAutoLogin", "False");

            var settings = new SettingsViewModel();
            settings.UserConfig.IsRemembered = true;
            settings.IsAutoLogin = true;
            settings.RemenberAutoLoginCommand.Execute(null);
            settings.ChangePathCommand.Execute(@"D:\Exports");

            var service = new LocalClientService();
            Assert.Equal("True", service.GetAdditional("Amy", "IsAutoLogin"));
            Assert.Equal(@"D:\Exports", LocalClientService.GetDicStrsTableData("ExportPath"));
            // another user doesn't get them
            Assert.Null(service.GetAdditional("Bob", "IsAutoLogin"));
        }

        [Fact]
        public async Task LanguagesTickedStayWithinTwelveAndAreSaved()
        {
            // the login makes the user's list: the first twelve languages, the first two source and target
            await new LocalClientService().GetUserFlags(true);
            var setLang = new SetLangViewModel();
            setLang.LoadedAction();
            await Until(() => setLang.FlagLists != null);
            Assert.Equal(12, setLang.FlagLists.Count(T => T.IsSelected));

            // a thirteenth ticked: the last other one ticked, not source or target, is unticked
            var added = setLang.FlagLists.First(T => !T.IsSelected);
            var dropped = setLang.FlagLists.Last(T => T.IsSelected && !T.IsSourceLang && !T.IsTargetLang);
            added.IsSelected = true;
            setLang.CheckedCommand.Execute(added);
            Assert.Equal(12, setLang.FlagLists.Count(T => T.IsSelected));
            Assert.True(added.IsSelected);
            Assert.False(dropped.IsSelected);
            // source and target are left as they are
            var source = setLang.FlagLists.Single(T => T.IsSourceLang);
            setLang.CheckedCommand.Execute(source);
            Assert.Equal(12, setLang.FlagLists.Count(T => T.IsSelected));

            setLang.OKCommand.Execute(null);
            await Until(() => setLang.IsClose);
            Assert.Equal(setLang.FlagLists.Where(T => T.IsSelected).Select(T => T.LangCode), setLang.RetFlags.Select(T => T.LangCode));
            var saved = await new LocalClientService().GetUserFlags(false);
            Assert.Equal(setLang.RetFlags.Select(T => T.LangCode), saved.Select(T => T.LangCode));
            Assert.Contains(saved, T => T.LangCode == added.LangCode);
            Assert.DoesNotContain(saved, T => T.LangCode == dropped.LangCode);
        }

        [Fact]
        public void FileTypesChosenByGroupOrOneByOne()
        {
            // as FileTypeFilterView creates it
            var filter = new FileTypeFilterViewModel();
            filter.InitFileTypes();
            filter.InitCommands();

            filter.SelectionChangedCommand.Execute(filter.FileTypes2.First(T => T.Name.StartsWith("Word")));
            Assert.Equal(new[] { ".doc", ".docx" }, filter.SelectedFileExtessions);

            // one unticked: its group is ticked in part, and the list's last entry tells what is ticked
            var word = filter.FileTypes.First(T => T.Name.StartsWith("Word"));
            filter.ChangeMenuCheckedCommand.Execute(new CheckedDomainItemModel { Model = word.Items.First(), IsChecked = false });
            Assert.Equal(new[] { ".docx" }, filter.SelectedFileExtessions);
            Assert.True(word.IsCheckedPartical);
            Assert.Equal(filter.SelectedString, filter.FileTypes2.Last().DisplayName);
            Assert.Contains("*.docx", filter.SelectedString);
        }

        [Fact]
        public void AUILanguageChosenInSettingsIsKeptBeforeTheTextsAreSet()
        {
            var service = new LocalClientService();
            service.SetUserConfiguration("amy", new UserConfiguration { UserName = "amy", UILang = "en-US" });
            // the user's configuration as the window's InitData reads it (the rest of it loads WPF brushes)
            var settings = new SettingsViewModel { UserConfiguration = service.GetUserConfiguration((Y, K) => Y == "amy").MapVmodelToEntity() };
            // as LoginViewModel receives them: it keeps the configuration, and sets the texts from the kept UILang
            string kept = null;
            MessageReceiver.MessageReceive(settings, "UpdateUserConfigrations", Arg => service.SetUserConfiguration("amy", (UserConfiguration)Arg));
            MessageReceiver.MessageReceive(settings, "UpdateLangMenus", Arg => kept = service.GetUserConfiguration((Y, K) => Y == "amy").UILang);
            settings.ChangeUILangCommand.Execute("ko-KR");
            settings.UnLoadedAction();
            Assert.Equal("ko-KR", kept);
        }

        [Fact]
        public async Task LanguageListOffersTheNamedLanguagesAndKeepsOneTicked()
        {
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, new LangUnit2());
            await new LocalClientService().GetUserFlags(true);
            var setLang = new SetLangViewModel();
            setLang.LoadedAction();
            await Until(() => setLang.FlagLists != null);
            // the languages alone, each named in the UI language
            Assert.Equal(38, setLang.FlagLists.Count);
            Assert.All(setLang.FlagLists, T => Assert.NotEmpty(T.Name));
            Assert.Equal("English", setLang.FlagLists.Single(T => T.LangCode == "en").Name);

            // the list's last one ticked is saved, and the login's list names it (its StringFlags_ text)
            var last = setLang.FlagLists.Last();
            last.IsSelected = true;
            setLang.CheckedCommand.Execute(last);
            setLang.OKCommand.Execute(null);
            await Until(() => setLang.IsClose);
            var saved = await new LocalClientService().GetUserFlags(false);
            Assert.Contains(saved, T => T.LangCode == last.LangCode);
            Assert.All(saved, T => Assert.NotEmpty(typeof(LangUnit2).GetProperty("StringFlags_" + T.LangCode.ToUpper()).GetValue(LangHelper.Language).ToString()));
        }
    }
}
