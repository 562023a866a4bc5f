/*
 * Runs the update client end to end against a local UpdateServer. Each test writes version.json
 * and package.zip files into the server's folder, asks UpdateEntry or CheckUpdate2 whether to
 * update, and then checks what ends up on disk. The constructor picks a port and starts the server
 * before any test body runs, and Dispose stops it and removes the temp folder. Publish and Check
 * are shared helpers. The last test runs CheckUpdate2 in its own AppDomain so its App.config and
 * DomainType can differ from the test runner's.
 */
using Client.Base.STSHelper;
using Client.Service.StaticService;
using Client.Wpf.Shell;
using Server;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Update.Entry;
using Xunit;

namespace Client.Tests
{
    /// <summary>UpdateEntry against the stand-in update server, started here on a free port over a temp folder.</summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// The Guid suffix gives each test instance its own folder. The server data and the Upgrade
        /// target both live beneath it.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "UpdateTests" + Guid.NewGuid().ToString("N"));
        readonly UpdateServer server;
        readonly int port;

        public UpdateTests()
        {
            // Binding to port 0 lets the OS choose a free port. The listener is stopped once the
            // port is read so UpdateServer can bind it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new UpdateServer(port, Path.Combine(folder, "data"));
            server.Start();
        }

        public void Dispose()
        {
            server.Dispose();
            // A recursive delete removes both the data and Upgrade trees.
            Directory.Delete(folder, true);
        }

        void Publish(string tag, string version, string updateType)
        {
            Directory.CreateDirectory(Path.Combine(server.Folder, tag));
            File.WriteAllText(Path.Combine(server.Folder, tag, "version.json"), $"{{ \"Version\": \"{version}\", \"UpdateType\": \"{updateType}\" }}");
        }

        Task<bool> Check(string tag, string version, Func<string, bool> checkIsSkip)
        {
            // The result tells whether an update should be taken for the given tag and current
            // version.
            return new UpdateEntry().PrepareToUpdate("127.0.0.1", port, Path.Combine(folder, "Upgrade"), tag, new Version(version), true, checkIsSkip);
        }

        [Fact]
        public async Task OlderVersionGetsTheUpdaterAndCurrentOneNot()
        {
            // as CheckUpdate2 refreshes the updater: check <tag>Upgrade, then download its package
            Publish("TELBEZOUpgrade", "1.2.0.0", "Normal");
            using (var zip = new ZipArchive(File.Create(Path.Combine(server.Folder, "TELBEZOUpgrade", "package.zip")), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("src/Update/Update For TELBEZO.exe").Open()))
                writer.Write("updater");

            var entry = new UpdateEntry();
            Assert.True(await entry.PrepareToUpdate("127.0.0.1", port, Path.Combine(folder, "Upgrade"), "TELBEZOUpgrade", new Version("1.0.0.0"), true, v => true));
            // The package is extracted under Upgrade\TELBEZOUpgrade, keeping the zip's src\Update
            // path.
            await entry.GetUpgradePkg("TELBEZO");
            Assert.Equal("updater", File.ReadAllText(Path.Combine(folder, "Upgrade", "TELBEZOUpgrade", "src", "Update", "Update For TELBEZO.exe")));

            // An equal version gives false, and so does a tag the server has no folder for.
            Assert.False(await Check("TELBEZOUpgrade", "1.2.0.0", v => true));
            Assert.False(await Check("NoSuchTag", "1.0.0.0", v => true));
        }

        [Fact]
        public async Task SkippedVersionIsPassedOverUnlessHighRisk()
        {
            // the SkipUpdate table as App keeps it: "<appVer>,<newVer>" -> Show or Hide
            var domain = "UpdateTests" + Guid.NewGuid().ToString("N");
            // Points STSHelper at a unique domain, so the SkipUpdate rows land in a fresh folder
            // under LocalApplicationData that the finally block deletes.
            STSHelper.SetString("1", domain);
            try
            {
                STSHelper.SetRow("SkipUpdate", "1.0.0.0,1.2.0.0", "Hide");
                STSHelper.SetString("1", domain);
                Func<string, bool> checkIsSkip = newVersion =>
                    STSHelper.FindRecord<string, string>("SkipUpdate", (key, value) => key == "1.0.0.0," + newVersion) != "Hide";

                Publish("CB", "1.2.0.0", "Normal");
                Assert.False(await Check("CB", "1.0.0.0", checkIsSkip));
                Publish("CB", "1.2.0.0", "HighRisk");
                // A HighRisk update is offered despite the Hide row.
                Assert.True(await Check("CB", "1.0.0.0", checkIsSkip));
                Publish("CB", "1.3.0.0", "Normal");
                // A newer version has no skip row, so it is offered again.
                Assert.True(await Check("CB", "1.0.0.0", checkIsSkip));
            }
            finally
            {
                Directory.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), domain), true);
            }
        }

        [Fact]
        public void TheUpdaterUnderTheProgramsNameIsFetchedOnceWhereUpdateEntryLooks()
        {
            // the start's check (CheckUpdate2) in a domain whose App.config names this server; UpdateEntry.Update
            // then runs <LocalAppData>\<DomainPathUnique>\Upgrade\<program>Upgrade\src\Update\Update For <program>.exe
            var program = typeof(CheckUpdate2).Assembly.GetName().Name;
            var updater = typeof(Assert).Assembly.Location; // stands for the updater: a file with a version
            // Publishes the file's own FileVersion, so the server's version and the extracted
            // updater's version match.
            Publish(program + "Upgrade", FileVersionInfo.GetVersionInfo(updater).FileVersion, "Normal");
            using (var zip = new ZipArchive(File.Create(Path.Combine(server.Folder, program + "Upgrade", "package.zip")), ZipArchiveMode.Create))
                zip.CreateEntryFromFile(updater, "src/Update/Update For " + program + ".exe");
            var config = Path.Combine(folder, "App.config");
            File.WriteAllText(config, $"<configuration><appSettings><add key=\"UpdateIP\" value=\"127.0.0.1\" /><add key=\"UpdatePort\" value=\"{port}\" /></appSettings></configuration>");
            // The new domain keeps the test's base directory so assemblies resolve. It reads the
            // temp App.config, which names this server's IP and port.
            var start = AppDomain.CreateDomain("Start", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            var domainType = "UpdateTests" + Guid.NewGuid().ToString("N");
            start.SetData("DomainType", domainType);
            // The local root is "TELBEZO" plus the DomainType handed to the domain.
            var local = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TELBEZO" + domainType);
            var found = Path.Combine(local, "Upgrade", program + "Upgrade", "src", "Update", "Update For " + program + ".exe");
            try
            {
                start.DoCallBack(CheckAtStart);
                Assert.True(File.Exists(found));

                // Backdating the file makes a second download visible, because extraction would
                // change the write time and fail the assert.
                File.SetLastWriteTime(found, new DateTime(2000, 1, 1));
                start.DoCallBack(CheckAtStart);
                Assert.Equal(new DateTime(2000, 1, 1), File.GetLastWriteTime(found));
            }
            finally
            {
                AppDomain.Unload(start);
                Directory.Delete(local, true);
            }
        }

        /// <summary>
        /// Runs inside the start domain through DoCallBack, so the CacheService values are set
        /// there rather than in the test domain. Wait blocks until the check finishes, so
        /// DoCallBack returns only after it.
        /// </summary>
        static void CheckAtStart()
        {
            CacheService.Current.ProjectName = typeof(CheckUpdate2).Assembly.GetName().Name;
            CacheService.Current.DomainType = (string)AppDomain.CurrentDomain.GetData("DomainType");
            new CheckUpdate2().CheckUpdateAsync(true).Wait();
        }
    }
}
