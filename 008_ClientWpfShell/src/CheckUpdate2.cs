/*
 * Checks the configured update server for a newer version. It first works out the channel tag and
 * the local upgrade folder, then reads the file version of an updater that was already downloaded,
 * if there is one. It asks UpdateEntry whether a newer version exists and, if so, fetches the
 * package. CheckUpdateAsync is the entry point. It stores the skip flag in a field that
 * CheckUpgrade later passes on and returns from its callback. Exceptions from the check are logged
 * there and never reach the caller.
 */
using Client.Service.StaticService;
using StaticService = Client.Service.StaticService;
using Lib.Log;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using Update.Entry;

namespace Client.Wpf.Shell
{
    public class CheckUpdate2
    {
        bool IsShowSkip = false;

        /// <summary>
        /// The flag is assigned before the await because CheckUpgrade reads the field rather than
        /// taking a parameter. This catch also receives errors thrown outside CheckUpgrade's own
        /// try block, such as a missing UpdatePort setting or a version string that cannot be
        /// parsed.
        /// </summary>
        public async Task CheckUpdateAsync(bool _IsShowSkip)
        {
            this.IsShowSkip = _IsShowSkip;
            try
            {
                await CheckUpdateInClass();
            }
            catch(Exception ex)
            {
                Log.Error("<5> CheckUpdateInClass Error！->" + ex.Message, ex);
            }
        }

        private void CheckUpdate_Loaded(object sender, RoutedEventArgs e)
        {
           
        }


        async Task CheckUpdateInClass()
        {
            // The program's name, which UpdateEntry.Update also looks for; a custom edition uses its
            // short name, so a CustomNameShort of X gives the folder XUpgrade and the updater file
            // Update For X.exe.
            string updateTag = StaticService.CacheService.Current.ProjectName;
            if (StaticService.CacheService.Current.IsCustom)
            {
                updateTag = StaticService.CacheService.Current.CustomNameShort;
            }
            string updateForeignTag = "Foreign";
            // tmp is the per-domain root, LocalApplicationData\<DomainPathUnique>\Upgrade. path
            // points at the updater inside the channel's subfolder, and the foreign edition
            // switches that subfolder to ForeignUpgrade.
            string tmp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StaticService.CacheService.Current.DomainPathUnique + "\\Upgrade");
            string path = Path.Combine(tmp, updateTag + "Upgrade\\src\\Update");
            if (StaticService.CacheService.Current.IsForeignVersion)
            {
                path = Path.Combine(tmp, updateForeignTag + "Upgrade\\src\\Update");
            }
            bool isExists = Directory.Exists(path);
            // Fallback sent when no local updater is found, so the server compares against
            // 1.0.0.0.
            string version = "1.0.0.0";
            bool isFile = false;

            Log.Info($"CheckUpdateInClass Start -> {new { updateTag,tmp,path,isExists}}", null);

            // Every branch ends in the same CheckUpgrade call; the branches differ only in whether
            // version was replaced by the updater's file version.
            if (isExists)
            {
                string fileName = Path.Combine(path, "Update For " + updateTag + ".exe");
                isFile = File.Exists(fileName);
                if (isFile)
                {
                    //获取本地文件的版本
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(fileName);
                    // FileVersion comes from the executable's version resource. CheckUpgrade later
                    // passes it to new Version, which throws if it is null or not in
                    // major.minor[.build[.revision]] form.
                    version = versionInfo.FileVersion;
                    await CheckUpgrade(tmp, version);
                }
                else
                {
                    await CheckUpgrade(tmp, version);
                  
                }
            }
            else
            {
                await CheckUpgrade(tmp,version);              
            }

            Log.Info("CheckUpdateInClass Complete!", null);
        }


        async Task CheckUpgrade(string tmp, string version)
        {
            UpdateEntry entry = new UpdateEntry();
            // Both values come from the application configuration file. int.Parse throws if
            // UpdatePort is missing or not a number, and this happens before the try block below.
            string updateServer = ConfigurationManager.AppSettings["UpdateIP"];
            int updatePort = int.Parse(ConfigurationManager.AppSettings["UpdatePort"]);
            Version Version = new Version(version);
            string updateTag = StaticService.CacheService.Current.ProjectName;
            if (StaticService.CacheService.Current.IsCustom)
            {
                updateTag = StaticService.CacheService.Current.CustomNameShort;
            }

            // The foreign check runs second, so a foreign edition uses the Foreign tag even when
            // it is also custom.
            if (StaticService.CacheService.Current.IsForeignVersion)
            {
                updateTag = "Foreign";
            }

            // These anonymous objects exist only so that their ToString output produces readable
            // log lines.
            var request = new { TmpPath = updateTag + "Upgrade" };
            var request1 = new { UpdateServer = updateServer,
                UpdatePort = updatePort,UpdateVersion = Version,
                TmpPath = updateTag + "Upgrade",
                IsCustom = StaticService.CacheService.Current.IsCustom,
                IsShowSkip = IsShowSkip};

            Log.Info($"CheckUpgrade Satrt -> {request.ToString()}", null);
            bool ExistsNewVersion = false;

            try
            {
                Log.Info($"PrepareToUpdate Satrt -> {request1.ToString()}",null);
                // The callback ignores its string argument and returns the current skip flag.
                ExistsNewVersion = await entry.PrepareToUpdate(
                updateServer, updatePort, tmp, updateTag + "Upgrade",
                 Version, IsShowSkip, (str) =>
                 {
                     return this.IsShowSkip;
                 });

                var request2 = new { ExistsNewVersion = ExistsNewVersion };
                Log.Info($"PrepareToUpdate Complete -> {request2.ToString()}", null);

                // The package is requested only when a newer version is reported, and it is
                // requested with the bare tag rather than the Upgrade folder name.
                if (ExistsNewVersion)
                {
                    var request3 = new { ExistsNewVersion = ExistsNewVersion };
                    Log.Info($"GetUpgradePkg Start -> {request3.ToString()}", null);
                    await entry.GetUpgradePkg(updateTag);
                    Log.Info($"GetUpgradePkg Complete -> {request3.ToString()}", null);
                }
            }
            catch (Exception ex)
            {
                // Failures while preparing or downloading are logged here, so the completion line
                // below is still written.
                Log.Error("CheckUpgrade Error！->" + ex.Message, ex);
            }
            Log.Info($"CheckUpgrade Complete -> {request.ToString()}", null);
        }

        private void Grid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }


    }
}
