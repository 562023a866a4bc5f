using Client.Base.LanguageManager;
using Client.Common;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.EntityModels.Menu;
using Client.MapModels;
using Client.Modules.LoginV2;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.Model;
using NetRpc.Contract;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xunit;
using STSHelper = Client.Common.Base.STSHelper;

namespace Client.Tests
{
    public class LoginTests : IClassFixture<ServerFixture>
    {
        static LoginTests()
        {
            // AutoMapper is initialized once in the process, by LocalStoreTests
            RuntimeHelpers.RunClassConstructor(typeof(LocalStoreTests).TypeHandle);
        }

        readonly ServerFixture server;

        public LoginTests(ServerFixture server)
        {
            this.server = server;
            ClientManager.Init("127.0.0.1", new List<string>(), server.Port, Path.GetTempPath());
            ClientManager.ConnectAsync().Wait();
        }

        // as LoginViewModel.LoginAction calls it
        static Task<Core.ClientService.DataContract.ClientLoginResult> Login(string user, string password)
        {
            return ClientManager.LoginAsync(user, password, LoginApp.Help, DomainType.CB, "en");
        }

        [Fact]
        public async Task KnownUserLogsInAndGetsASession()
        {
            await Assert.ThrowsAsync<FaultException<UserNotLoginedException>>(() => ClientManager.GetUserDomainTypesAsync());

            var result = await Login("Demo", "demo123");
            Assert.False(result.IsResetPassword);
            Assert.Null(result.PwdValidDay);
            // the session goes with the next calls
            Assert.Equal(new[] { "Pro", "ProMulitlingual" }, (await ClientManager.GetUserDomainTypesAsync()).Select(d => d.Code));

            // an expired password is told, so the reset can follow
            Assert.True((await Login("expiring", "expire123")).PwdValidDay < 0);
        }

        [Fact]
        public async Task WrongPasswordLockedUserAndWrongTypeAreFaults()
        {
            for (var i = 1; i < 5; i++)
                await Assert.ThrowsAsync<FaultException<UserNameOrPasswordIsWrongException>>(() => Login("reset", "wrong"));
            // the fifth wrong password in a row locks the user, the right one too while it lasts
            var locked = await Assert.ThrowsAsync<FaultException<PwdErrorLockedException>>(() => Login("reset", "wrong"));
            Assert.Equal(30, locked.Detail.LockedDuration);
            await Assert.ThrowsAsync<FaultException<PwdErrorLockedException>>(() => Login("reset", "reset123"));

            await Assert.ThrowsAsync<FaultException<UserNameLockedException>>(() => Login("locked", "locked123"));
            await Assert.ThrowsAsync<FaultException<WrongUserTypeException>>(() => Login("webuser", "web123"));
        }

        [Fact]
        public async Task WrongOldPasswordIsItsOwnFault()
        {
            await Login("Demo", "demo123");
            // as PasswordViewModel's OK changes it, and names the UI text by the fault's type
            var fault = await Assert.ThrowsAsync<FaultException<PasswordIsWrongException>>(() => ClientManager.Proxy.ModifyPasswordAsync("wrong", "Demo12345!"));
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, new LangUnit2());
            Assert.Equal("The password is wrong.", fault.ExceptionMessage());
        }

        [Fact]
        public void RememberedUserComesBackFromANewStore()
        {
            var domain = "ClientTests" + Guid.NewGuid().ToString("N");
            STSHelper.SetString("1", "CB", domain, "TELBEZO");
            try
            {
                // as LoginViewModel.UpdateUserConfigraution keeps the user who logged in
                var service = new LocalClientService();
                service.SetUserConfiguration("Amy", new UserConfiguration { UserName = "amy", IsRemenbered = true, RecentLogin = true, DesPassword = "pw1", UILang = "ko-KR" });
                service.SetUserConfiguration("bob", new UserConfiguration { UserName = "bob", IsRemenbered = false, RecentLogin = false, UILang = "en-US" });

                // the next start: InitLocalData finds the last user and SetUserData restores it
                STSHelper.SetString("1", "CB", domain, "TELBEZO");
                var last = new LocalClientService().GetUserConfiguration((y, k) => k.RecentLogin);
                Assert.Equal("amy", last.UserName);
                Assert.True(last.IsRemenbered);
                Assert.Equal("pw1", last.DesPassword);
                Assert.Equal("ko-KR", last.UILang);
            }
            finally
            {
                Directory.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), domain), true);
            }
        }

        [Fact]
        public void EachMenuTagNamesACommand()
        {
            // CommandBuild can't be made on Mono (its lambdas name WPF windows), so this takes
            // SetMenuCommand's path by hand over every menu layout of LocalClientService: a single
            // tag, or the items after a group's head, get CommandBuild's "<tag>Command", the tag
            // (the menu's, e.g. zh-CN for zhCN) without '-'
            var service = new LocalClientService();
            var build = new LocalClientService.MenusBuild();
            var tags = typeof(LocalClientService).GetFields().Where(f => f.FieldType == typeof(string[])).SelectMany(f => (string[])f.GetValue(service))
                .SelectMany(entry => entry.Split(',').Length == 1 ? entry.Split(',') : entry.Split(',').Skip(1))
                .Select(name => ((MenuInfo)typeof(LocalClientService.MenusBuild).GetField(name).GetValue(build)).Tag.ToString()).Distinct().ToList();
            Assert.Contains("zh-CN", tags);
            Assert.Contains("converter", tags);
            var missing = tags.Where(tag => typeof(CommandBuild).GetProperty(tag.Replace("-", "") + "Command") == null);
            // the records menus get their items' commands from the records
            Assert.Equal(new[] { "opentransPath", "openexportPath" }, missing.ToArray());
        }
    }
}
