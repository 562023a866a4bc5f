/*
 * The members of LocalClientService that the login module, the components and the start call
 * besides those of the other files: the users' configurations, the flags, the themes and their
 * palettes, the subject domains, the tool addresses that the server gives, files, the store's row
 * operations, and the users' configurations that the first run imports (GetConfigJson).
 */
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Themes;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Service.StaticService;
using Core.ClientService.Client;
using Core.ClientService.Model;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using static Lib.Log.Log;

namespace Client.Service.WcfService
{
    public partial class LocalClientService : ViewModelBase
    {
        /// <summary>The keys of the messages sent when a local event starts and when it succeeds.</summary>
        public const string UpdateLocalEventsWhenOpStart = nameof(UpdateLocalEventsWhenOpStart);
        public const string UpdateLocalEventsWhenTranslateSuccessed = nameof(UpdateLocalEventsWhenTranslateSuccessed);

        /// <summary>The users' configurations that InitLocalDataBase imports, beside the program.</summary>
        public const string ConfigJsonFile = "Config/UserConfigurations.json";

        #region User configurations

        /// <summary>The first kept configuration that matches (the key is the lower-cased user name), or null.</summary>
        public UserConfigurationVModel GetUserConfiguration(Func<string, UserConfiguration, bool> predicate)
        {
            return STSHelper.FindRecord<string, UserConfiguration>(UserConfiguration, predicate)?.MapEntityToVModel();
        }

        public List<UserConfigurationVModel> GetAllUserConfigurations(Func<string, UserConfiguration, bool> filter = null)
        {
            return STSHelper.FindAllRecords<string, UserConfiguration>(UserConfiguration, filter).Select(T => T.MapEntityToVModel()).ToList();
        }

        /// <summary>Keeps the configuration under the lower-cased user name, which the lookups compare with.</summary>
        public void SetUserConfiguration(string userName, UserConfiguration config)
        {
            STSHelper.SetRow(UserConfiguration, userName.ToLower(), config);
        }

        /// <summary>
        /// The users' configurations to import (the shipped file's text, or null when it is missing),
        /// the store of another version of this edition whose custom colours come with them (or
        /// null), and the fonts (none).
        /// </summary>
        public static (string content, string fileName, List<string> fonts) GetConfigJson()
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigJsonFile);
            var oldDb = STSHelper.GetOldDbs(CacheService.Current.Version, CacheService.Current.DomainPathUnique);
            if (oldDb != null && Path.GetFullPath(oldDb) == Path.GetFullPath(STSHelper.DataBase))
            {
                oldDb = null;
            }
            return (File.Exists(file) ? File.ReadAllText(file) : null, oldDb, null);
        }

        /// <summary>The file's bytes, or null when it can't be read.</summary>
        public static byte[] GetBytesFromFileName(string fileName)
        {
            try
            {
                return File.ReadAllBytes(fileName);
            }
            catch (Exception ex)
            {
                Error(ex.Message, ex);
                return null;
            }
        }

        #endregion

        #region Flags

        /// <summary>
        /// The user's languages, also put in the cache. At the login (isInit) the languages are
        /// first set up as InitFlags does.
        /// </summary>
        public Task<List<FlagInfo>> GetUserFlags(bool isInit)
        {
            return Task.Run(() =>
            {
                if (isInit)
                {
                    InitFlags();
                }
                var flags = GetUserLanguages().Result;
                CacheService.SetFlagInfo(flags);
                return flags;
            });
        }

        /// <summary>
        /// Loads every language into the cache's AllFlags, and writes the AllFlags and DefaultFlags
        /// rows when the store has none.
        /// </summary>
        public void InitFlags()
        {
            HandleSetAllFlags(STSHelper.FindRecord<string, List<FlagInfo>>("FlagInfos", (Y, K) => "AllFlags" == Y));
            if (STSHelper.FindRecord<string, List<FlagInfo>>("FlagInfos", (Y, K) => "DefaultFlags" == Y) == null)
            {
                SetDefaultFlags().Wait();
            }
        }

        /// <summary>Names each flag in the UI language: langName gets the flag's LangCode.</summary>
        public List<FlagInfo> FlagInfo4Lang(List<FlagInfo> flags, Func<string, string> langName)
        {
            flags.ForEach(T => T.Name = langName(T.LangCode));
            return flags;
        }

        #endregion

        #region Themes and palettes

        private static void AddToThemeColors(string themeName, List<string> colorNames, Dictionary<string, List<string>> themeColors)
        {
            themeColors[themeName] = colorNames;
        }

        private static void HandleThemeColor(string themeName, List<string> colorNames, List<StyleToColor> styles)
        {
            styles.Add(new StyleToColor { StyleName = themeName, ColorNames = colorNames.Select(T => new PaletteModel { Name = T }).ToList() });
        }

        /// <summary>The themes that the program offers, each with its colour names, none checked.</summary>
        public List<StyleToColor> GetThemes()
        {
            var styles = new List<StyleToColor>();
            ThemeColors.ToList().ForEach(T => HandleThemeColor(T.Key, T.Value, styles));
            return styles;
        }

        /// <summary>
        /// The user's themes in the domain with their check marks; until the user has kept some, the
        /// offered themes with the first one checked and, in it, the domain's colour (else the first).
        /// </summary>
        public List<StyleToColorVModel> GetCurrentThemeColors(string userName, string domainType)
        {
            var kept = STSHelper.FindRecord<string, Dictionary<string, List<StyleToColor>>>("ThemeColors", (Y, K) => Y == userName);
            var styles = kept != null && kept.ContainsKey(domainType) ? kept[domainType] : null;
            if (styles == null)
            {
                styles = GetThemes();
                styles[0].IsChecked = true;
                (styles[0].ColorNames.FirstOrDefault(T => T.Name == domainType) ?? styles[0].ColorNames[0]).IsChecked = true;
            }
            return styles.Select(T => T.MapEntityToVModel()).ToList();
        }

        public string GetCurrentThemeName(string userName, string domainType)
        {
            return GetCurrentThemeColors(userName, domainType).FirstOrDefault(T => T.IsChecked)?.StyleName;
        }

        /// <summary>
        /// Keeps the given themes among the user's themes in the domain, each in place of the one of
        /// its name; a checked one takes the check mark from the others.
        /// </summary>
        public void SetThemeColors(string userName, string domainType, List<StyleToColor> styles)
        {
            var kept = STSHelper.FindRecord<string, Dictionary<string, List<StyleToColor>>>("ThemeColors", (Y, K) => Y == userName)
                ?? new Dictionary<string, List<StyleToColor>>();
            var current = kept.ContainsKey(domainType) ? kept[domainType] : GetThemes();
            if (styles.Any(T => T.IsChecked))
            {
                current.ForEach(T => T.IsChecked = false);
            }
            styles.ForEach(style =>
            {
                var index = current.FindIndex(T => T.StyleName == style.StyleName);
                if (index < 0)
                    current.Add(style);
                else
                    current[index] = style;
            });
            kept[domainType] = current;
            STSHelper.SetRow("ThemeColors", userName, kept);
        }

        /// <summary>
        /// The given colour sets followed by the user's custom ones of the theme in use (IsCustom,
        /// checked when in use, their main colour as CoreColor).
        /// </summary>
        public Task<List<PaletteModelVModel>> GetCustomColorNames(string userName, List<PaletteModelVModel> palettes)
        {
            return Task.Run(() =>
            {
                var themeName = CacheService.Current.ThemeName;
                var result = palettes.ToList();
                result.AddRange(GetCustomColorNamesToString(userName, themeName).Where(T => result.All(P => P.Name != T)).Select(T => new PaletteModelVModel
                {
                    Name = T,
                    IsCustom = true,
                    IsChecked = T == CacheService.Current.ColorName,
                    CoreColor = GetCustomBrushes(userName, themeName, T)?.FirstOrDefault(B => B.Name == "ESMainColor")?.Value,
                }));
                return result;
            });
        }

        /// <summary>Makes themeName the theme in use; its colours come with ChangePalletteByXaml.</summary>
        public void ChangeTheme(string themeName)
        {
            CacheService.Current.ThemeName = themeName;
        }

        /// <summary>
        /// Puts the colours of the palette file Themes/PallettedColors/{theme}/{color}.xaml in the
        /// palette in use; isSaveTmpBrushes keeps them as the colours that a reset returns to. A
        /// missing file is logged and changes nothing.
        /// </summary>
        public void ChangePalletteByXaml(string themeName, string colorName, bool isSaveTmpBrushes = true)
        {
            try
            {
                var brushes = Application.Current.Dispatcher.Invoke(() => GetCurrentXamlBrushes(themeName, colorName));
                SetPallette(brushes);
                CacheService.Current.ColorName = colorName;
                if (isSaveTmpBrushes)
                {
                    SaveTmpBrushes(brushes);
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, ex);
            }
        }

        /// <summary>Puts the user's custom colour set of the theme, from the local store, in the palette in use.</summary>
        public void ChangePalletteByLocalDB(string themeName, string colorName)
        {
            var brushes = GetCustomBrushes(CacheService.Current.User.UserName.ToLower(), themeName, colorName);
            if (brushes != null)
            {
                SetPallette(brushes);
                CacheService.Current.ColorName = colorName;
                SaveTmpBrushes(brushes);
            }
        }

        private static PaletteManager PaletteManager => Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager;

        /// <summary>Sets each colour of the palette in use that the brushes name.</summary>
        private static void SetPallette(List<BrushModel> brushes)
        {
            Application.Current.Dispatcher.Invoke(() => brushes.ForEach(T =>
                typeof(Pallette).GetProperty(T.Name)?.SetValue(PaletteManager.Pallette, (Color)ColorConverter.ConvertFromString(T.Value))));
        }

        /// <summary>Animations off (isZero) or on.</summary>
        public void ChangeTimeSpan(bool isZero)
        {
            CacheService.Current.IsZero = isZero;
            TimeSpanManager.TimeManger.IsZero = isZero;
        }

        /// <summary>Shows the user's background image or hides it.</summary>
        public void EnableIsImage(bool isImage)
        {
            Application.Current.Dispatcher.Invoke(() => PaletteManager.IsImage = isImage);
        }

        #endregion

        #region Domains and the server's addresses

        /// <summary>The subject domains that GetAllDomains fetched, as menu items with their sub-domains as items.</summary>
        public Task<List<MenuInfoVModel>> GetDomains()
        {
            return Task.Run(() => (CacheService.Current.AllDomains ?? new List<Domain>()).Select(ToMenuInfo).ToList());
        }

        private static MenuInfoVModel ToMenuInfo(Domain domain)
        {
            var domains = domain.Domains ?? new List<Domain>();
            return new MenuInfoVModel
            {
                ID = (int)domain.Id,
                Tag = domain.Id,
                Header = domain.Content,
                Name = domain.Content,
                HasChildren = domains.Any(),
                Items = new ObservableCollection<MenuInfoVModel>(domains.Select(ToMenuInfo)),
            };
        }

        /// <summary>Opens the chat in the browser at the address the server gives; onError runs when it gives none.</summary>
        public Task HandleChatAddress(Action onError)
        {
            return OpenServerAddress(nameof(ClientProxy.GetChatAddressAsync), ClientManager.Proxy.GetChatAddressAsync, onError);
        }

        public Task HandleTermAddress(Action onError)
        {
            return OpenServerAddress(nameof(ClientProxy.GetTermAddressAsync), ClientManager.Proxy.GetTermAddressAsync, onError);
        }

        public Task HandleAlignToolAddress(Action onError)
        {
            return OpenServerAddress(nameof(ClientProxy.GetAlignToolAddressAsync), ClientManager.Proxy.GetAlignToolAddressAsync, onError);
        }

        private async Task OpenServerAddress(string call, Func<Task<string>> request, Action onError)
        {
            var address = await this.ExecuteRequestAsync(Task.Run(request), call);
            if (string.IsNullOrEmpty(address))
            {
                onError?.Invoke();
                return;
            }
            Process.Start(address);
        }

        #endregion

        #region Files and rows

        /// <summary>The file the user picks to import, starting in initialDirectory.</summary>
        public (bool? success, string selectPath) ShowOpenSampleDirectory(string initialDirectory)
        {
            var dlg = new OpenFileDialog { InitialDirectory = initialDirectory };
            return (dlg.ShowDialog(), dlg.FileName);
        }

        /// <summary>True when the file is gone afterwards; a failure is logged.</summary>
        public Task<bool> TryDeleteFile(string fileName)
        {
            return Task.Run(() =>
            {
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    Error(ex.Message, ex);
                    return false;
                }
            });
        }

        public bool DeleteData<TKey, TRecord>(string tableName, TKey key)
        {
            return STSHelper.DeleteRow<TKey, TRecord>(tableName, key);
        }

        public bool DeleteDatas<TKey, TRecord>(string tableName, TKey[] keys)
        {
            return STSHelper.DeleteRows<TKey, TRecord>(tableName, keys);
        }

        /// <summary>The page (counted from 0) of the matching rows in ascending order of keySelector.</summary>
        public IEnumerable<TRecord> FindRecordsPageAsc<TKey, TRecord, Order>(string tableName, int pageIndex, int pageSize, Func<TKey, TRecord, bool> predicate, Func<TRecord, Order> keySelector)
        {
            return STSHelper.FindRecordsPageAsc(tableName, pageIndex, pageSize, predicate, keySelector);
        }

        public IEnumerable<TRecord> FindRecordsPageDesc<TKey, TRecord, Order>(string tableName, int pageIndex, int pageSize, Func<TKey, TRecord, bool> predicate, Func<TRecord, Order> keySelector)
        {
            return STSHelper.FindRecordsPageDesc(tableName, pageIndex, pageSize, predicate, keySelector);
        }

        #endregion
    }
}
