/*
 * Checks that a translation is charged to the logged-in account. The constructor points
 * ClientManager at the fixture's server on loopback, with no further addresses and the temp folder
 * as local folder, then connects and logs in as demo. Constructors can't await, so it blocks on
 * each task. SetAccount then rewrites demo's word balance and due date in users.json of the
 * server's data folder, and the test expects the next translation to be charged against these
 * values.
 */
using Core.ClientService.Client;
using Core.Model;
using NetRpc.Contract;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Client.Tests
{
    /// <summary>A translation is charged to the account: refused after its term or beyond its words.</summary>
    public class AccountTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture server;

        public AccountTests(ServerFixture server)
        {
            this.server = server;
            ClientManager.Init("127.0.0.1", new List<string>(), server.Port, Path.GetTempPath());
            ClientManager.ConnectAsync().Wait();
            // Every test instance logs in again, so each test starts with a fresh login before it
            // touches the account.
            ClientManager.LoginAsync("demo", "demo123", LoginApp.Client, DomainType.CB, "en").Wait();
        }

        void SetAccount(long remainWords, DateTime dateDue)
        {
            // the login wrote the users to the server's data folder
            var path = Path.Combine(server.DataDir, "users.json");
            var users = JArray.Parse(File.ReadAllText(path));
            // Single throws unless the file holds exactly one user named demo.
            var demo = users.OfType<JObject>().Single(u => (string)u["UserName"] == "demo");
            demo["RemainWords"] = remainWords;
            demo["DateDue"] = dateDue;
            // The whole array is written back, so other users in the file keep their entries.
            File.WriteAllText(path, users.ToString());
        }

        [Fact]
        public async Task TranslationIsRefusedBeyondTheWordsOrTheTermOfTheAccount()
        {
            // Four words left, due tomorrow: "one two three" costs 3 and passes, leaving 1, and
            // the text comes back unchanged.
            SetAccount(4, DateTime.Today.AddDays(1));
            Assert.Equal("one two three", await ClientManager.TranslateTextAsync("one two three", LanguageType.en, LanguageType.zs));

            // "four five" asks for 2 words against the 1 left, so the fault's detail carries
            // CheckWords 2 and RemainWords 1.
            var words = await Assert.ThrowsAsync<FaultException<WordsIsNotEnoughException>>(() => ClientManager.TranslateTextAsync("four five", LanguageType.en, LanguageType.zs));
            Assert.Equal(2, words.Detail.CheckWords);
            Assert.Equal(1, words.Detail.RemainWords);

            // Enough words now, but the term ended yesterday, so the due date is refused even for
            // a one-word text.
            SetAccount(100, DateTime.Today.AddDays(-1));
            var term = await Assert.ThrowsAsync<FaultException<DueDateIsExpiredException>>(() => ClientManager.TranslateTextAsync("six", LanguageType.en, LanguageType.zs));
            Assert.Equal(DateTime.Today.AddDays(-1), term.Detail.DueDate);
        }
    }
}
