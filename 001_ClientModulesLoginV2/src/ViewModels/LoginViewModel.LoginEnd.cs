/*
 * Holds the post-authentication steps of the login view model. LoginEnd saves the user's
 * configuration with only this user marked as most recent, building defaults for a first login. It
 * also reads the term setting and applies a server-provided logo. LoginSuccessed makes sure
 * default folders and dictionary entries exist, restores the saved user data and switches notify
 * menus to logged-in mode. InitContextMenu builds the main menu once and trims it. These steps
 * share state through CacheService.Current and the Menus and NotifyMenus collections. HandleUILang
 * supplies the UI language used in the login request.
 */
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.EntityModels.Enums;
using Client.EntityModels.Login;
using Client.EntityModels.Menu;
using Client.MapModels;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows;
using static Client.Service.StaticService.CacheService;
using ClientLoginResult = Core.ClientService.DataContract.ClientLoginResult;
using MenuInfoVModel = Client.MapModels.MenuInfoVModel;
using Win32 = Microsoft.Win32;

namespace Client.Modules.LoginV2.ViewModels
{
    public partial class LoginViewModel : ViewModelBase
    {
        #region Init
        /// <summary>
        /// ViewProcess is set to PostLogined first; LoginSuccessed, InitContextMenu and the
        /// reconnect logic all test it.
        /// </summary>
        private async Task LoginEnd(UserInfoVModel user, ClientLoginResult loginret)
        {
            Service.StaticService.CacheService.Current.ViewProcess = CurrentViewProcess.PostLogined;
            // 更新用户配置表

            await UpdateUserConfigraution();

            var localService = new LocalClientService();
            var sconfig = localService.GetUserConfiguration((Y, K) =>
            {
                return Y == Service.StaticService.CacheService.Current.User.UserName.ToLower();
            });

            var config = UserConfigurationMapper.MapVmodelToEntity(sconfig);


            // A stored IsEnabledTerm must parse as a boolean; a missing value is initialised to
            // "false" and leaves the cached flag unchanged.
            var text = LocalClientService.GetDicStrsTableData("IsEnabledTerm");

            if (!string.IsNullOrEmpty(text))
            {
                CacheService.Current.IsEnabledTerm = bool.Parse(text);
            }
            else
            {
                LocalClientService.SetDicStrsTableData("IsEnabledTerm", "false");
            }


            // On a reconnect, listeners are told that memories and files are already loaded.
            if (ReConnected)
            {
                MessageBase.Notify("SetMemoriesAndFilesLoaded", "");
            }

            await HandleLogo(loginret);
        }

        /// <summary>
        /// Runs on a thread pool thread. A null logo leaves the icons untouched; otherwise the same
        /// image fills all three icon slots and the icon type becomes custom. This works off the UI
        /// thread because ByteArrayToBitmapImage freezes the image.
        /// </summary>
        private Task HandleLogo(ClientLoginResult loginret)
        {
            return Task.Run(() =>
            {
                var ImageData = loginret.Logo;

                if (ImageData != null)
                {
                    var img = ByteArrayToBitmapImage(ImageData);
                    CacheService.Current.IIcon = img;
                    CacheService.Current.IIconM = img;
                    CacheService.Current.IIconA = img;
                    CacheService.Current.IconType = Client.Basic.IconType.custum;
                }
            });
        }

        /// <summary>
        /// OnLoad makes EndInit read the whole stream, so the MemoryStream can be disposed on
        /// return. Freeze makes the image read-only and usable from any thread.
        /// </summary>
        public static System.Windows.Media.Imaging.BitmapImage ByteArrayToBitmapImage(byte[] array)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(array))
            {
                var image = new System.Windows.Media.Imaging.BitmapImage();
                image.BeginInit();
                //根据流来初始化图片
                image.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad; //此项设置will cache the entire image into memory.
                image.StreamSource = ms;    //设置图片源，这样做的好处是无需保存图片，减少磁盘占用，在需要图片的时候动态的转换。
                image.EndInit();

                image.Freeze();
                return image;
            }
        }

        /// <summary>
        /// Reads the whole file into an array sized by its length. FileMode.Open throws when the
        /// file does not exist.
        /// </summary>
        public byte[] GetPictureData(string imagepath)
        {
            FileStream fs = new FileStream(imagepath, FileMode.Open);
            byte[] byteData = new byte[fs.Length];
            fs.Read(byteData, 0, byteData.Length);
            fs.Close();
            return byteData;
        }

        /// <summary>
        /// Looks up the configuration by case-insensitive user name and falls back to SepicalLang
        /// when none exists. Anything outside the four listed cultures becomes "en-US" (e.g.
        /// "fr-FR"). The LSPdf off version always uses "zh-CN".
        /// </summary>
        private string HandleUILang(UserInfoVModel user)
        {
            // 对用户界面语言进行处理
            var userconfigInfo = LocalClientService.GetUserConfiguration((y, k) => { return k.UserName != null && k.UserName.ToLower() == user.UserName.ToLower(); });
            string uilang = userconfigInfo == null ? CacheService.Current.SepicalLang : userconfigInfo.UILang;
            var langs = new string[] { "zh-CN", "ko-KR", "en-US", "th-TH" };

            if (!langs.Contains(uilang))
            {
                uilang = "en-US";
            }

            if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.LSPdf)
            {
                uilang = "zh-CN";
            }

            return uilang;
        }

        private async Task GetDomains()
        {
            await LocalClientService.GetAllDomains();
        }

        /// <summary>
        /// First clears RecentLogin on every stored configuration and saves each. A returning user
        /// (case-insensitive match) gets defaults filled when the stored password is empty. The
        /// user then gets this login's remember flag, password, domain and UI language, and the
        /// image settings are reapplied. The opacity change goes through the UI thread. A new user
        /// gets a fresh default configuration.
        /// </summary>
        private async Task UpdateUserConfigraution()
        {
            // 更新配置信息
            var userconfigs = LocalClientService.GetAllUserConfigurations();
            //设置原先recentLogin为false
            userconfigs.ForEach(U =>
            {
                U.RecentLogin = false;
                LocalClientService.SetUserConfiguration(U.UserName.ToLower(), UserConfigurationMapper.MapVmodelToEntity(U));
            });

            UserConfiguration currentConfig = new UserConfiguration();
            //之前登陆过，更新之前的配置， 设置配置选项信息
            if (userconfigs.Any(user => user.UserName.ToLower() == UserInfo.UserName.ToLower()))
            {
                currentConfig = UserConfigurationMapper.MapVmodelToEntity(userconfigs.First(T => T.UserName.ToLower() == UserInfo.UserName.ToLower()));
                if (string.IsNullOrEmpty(currentConfig.DesPassword))
                {
                    await HandleNullConfigraution(currentConfig);
                }

                currentConfig.IsRemenbered = UserInfo.IsRememberPw;
                currentConfig.RecentLogin = true;
                currentConfig.DesPassword = UserInfo.Password;
                currentConfig.DomainType = CacheService.Current.DomainType;
                currentConfig.UILang = CacheService.Current.SepicalLang;
                Lib.Log.Log.Info("currentConfig.UILang 1->" + currentConfig.UILang);

                LocalClientService.SetUserConfiguration(UserInfo.UserName.ToLower(), currentConfig);
                LocalClientService.EnableIsImage(currentConfig.EnableTransImage);
                Application.Current.Dispatcher.Invoke(() =>
                {
                    var paletteManager = Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as Client.Controls.Themes.PaletteManager;
                    paletteManager.ImageOpacity = currentConfig.ImageOpacity;
                });
            }
            else //新用户认证成功登陆，设置配置信息
            {
                await HandleNullConfigraution(currentConfig);
            }
        }

        /// <summary>
        /// Builds defaults from the system themes: the first theme's style is the default, and
        /// every theme's colors are listed by style name. Colors.Add throws if two themes share a
        /// style name. The default color is the domain type, with the start location at the bottom
        /// and full image opacity.
        /// </summary>
        private async Task HandleNullConfigraution(UserConfiguration currentConfig)
        {
            // 第一次登陆， 设置用户相关配置信息, 方便下次登陆携带用户之前登陆时的配置信息
            currentConfig.UserName = UserInfo.UserName.ToLower();
            currentConfig.DesPassword = UserInfo.Password;
            var configs = LocalClientService.GetAllUserConfigurations();

            if (configs.Count != 0)
            {
                //设置原先recentLogin为false
                configs.ForEach(cg =>
                {
                    cg.RecentLogin = false;
                    LocalClientService.SetUserConfiguration(cg.UserName.ToLower(), UserConfigurationMapper.MapVmodelToEntity(cg));
                });
            }

            currentConfig.IsRemenbered = UserInfo.IsRememberPw;
            currentConfig.RecentLogin = true;
            //获取系统主题
            var themes = LocalClientService.GetThemes();
            currentConfig.ThemeName = themes.First().StyleName;  //系统缺省风格
            currentConfig.Themes = themes.Select(th => th.StyleName).ToList();
            currentConfig.ColorName = CacheService.Current.DomainType.ToString();
            currentConfig.Colors = new Dictionary<string, List<string>>();

            themes.ForEach(theme =>
            {
                currentConfig.Colors.Add(theme.StyleName, themes.First(t => t.StyleName == theme.StyleName).ColorNames.Select(p => p.Name).ToList());
            });

            currentConfig.StartLocation = LocationEnum.Bottom;
            currentConfig.ImageOpacity = 1d;
            // Blocks on the default flag list. The first flag becomes the source language and the
            // second the target, so at least two default flags are required.
            var leftmenus = LocalClientService.GetDefaultFlags().Result;
            currentConfig.Flags = leftmenus.Select(t => t.LangCode).ToList();
            currentConfig.SoureLangCode = leftmenus.First().LangCode;
            currentConfig.TargetLangCode = leftmenus.Skip(1).First().LangCode;
            currentConfig.DomainType = CacheService.Current.DomainType;
            // Copies the configuration's TranslateFilePath into the view model's UserConfig export
            // path; UserConfig must already exist.
            UserConfig.ExportPath = currentConfig.TranslateFilePath;
            currentConfig.UILang = CacheService.Current.SepicalLang;
            Lib.Log.Log.Info("currentConfig.UILang 2->" + currentConfig.UILang);
            LocalClientService.SetUserConfiguration(UserInfo.UserName, currentConfig);
        }

        /// <summary>
        /// Runs after LoginEnd: folders and dictionary defaults come first, then the auto-login
        /// flag and login data. A stored configuration is restored if present. Notify menus are
        /// then switched to the logged-in set.
        /// </summary>
        private async Task LoginSuccessed(UserInfoVModel user)
        {
            // 登陆认证成功
            UpdateDicStrsTableData(user);

            LocalClientService.SetAdditional("IsAutoLogin", IsAutoLogin.ToString());
            await SetLoginData(user.UserName);

            Lib.Log.Log.Info("GetUserConfiguration 1");
            var currentConfig = LocalClientService.GetUserConfiguration((y, k) => k.UserName.ToLower() == user.UserName.ToLower());
            Lib.Log.Log.Info("GetUserConfiguration 2");

            if (currentConfig != null)
            { //之前登陆过的用户配置信息
                ///之前登陆过的用户恢复上次的配置信息
                SetUserData(currentConfig);
            }

            await SetNotifyMenus(true, false, false);

            if (CacheService.Current.ViewProcess != CurrentViewProcess.PostLogined)
            {
                ReConnected = false;
            }
        }

        /// <summary>
        /// Fills missing dictionary entries with defaults. Both default folders are the same:
        /// LocalApplicationData joined with DomainPathUnique plus "Files" (e.g. "X" gives
        /// "...\\XFiles").
        /// </summary>
        private void UpdateDicStrsTableData(UserInfoVModel user)
        {
            string recol = null;
            recol = LocalClientService.GetDicStrsTableData("IsModifyPassword");

            if (string.IsNullOrEmpty(recol))
            {
                recol = "false";
                LocalClientService.SetDicStrsTableData("IsModifyPassword", recol);
            }

            var localDafaultTranslatePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), CacheService.Current.DomainPathUnique + "Files");
            var localDafaultExportPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), CacheService.Current.DomainPathUnique + "Files");

            if (!Directory.Exists(localDafaultTranslatePath))
            {
                Directory.CreateDirectory(localDafaultTranslatePath);
            }

            if (!Directory.Exists(localDafaultExportPath))
            {
                Directory.CreateDirectory(localDafaultExportPath);
            }

            var transPat = LocalClientService.GetDicStrsTableData("TranslatePath");
            var exportPat = LocalClientService.GetDicStrsTableData("ExportPath");

            // An empty stored path takes the default. A stored path that does not exist is
            // created, and if creation throws the default replaces it. The export path below
            // follows the same rule.
            if (string.IsNullOrEmpty(transPat))
            {
                LocalClientService.SetDicStrsTableData("TranslatePath", localDafaultTranslatePath);
            }
            else
            {
                if (!Directory.Exists(transPat))
                {
                    try
                    {
                        Directory.CreateDirectory(transPat);
                    }
                    catch
                    {
                        LocalClientService.SetDicStrsTableData("TranslatePath", localDafaultTranslatePath);
                    }
                }
            }

            if (string.IsNullOrEmpty(exportPat))
            {
                LocalClientService.SetDicStrsTableData("ExportPath", localDafaultExportPath);
            }
            else
            {
                if (!Directory.Exists(exportPat))
                {
                    try
                    {
                        Directory.CreateDirectory(exportPat);
                    }
                    catch
                    {
                        LocalClientService.SetDicStrsTableData("ExportPath", localDafaultExportPath);
                    }
                }
            }

            // Show-path flags are looked up per user and default to "True" when missing.
            var data = LocalClientService.GetAdditional(user.UserName, "IsShowExportPath");

            if (string.IsNullOrEmpty(data))
            {
                LocalClientService.SetAdditional("IsShowExportPath", "True");
            }

            var data2 = LocalClientService.GetAdditional(user.UserName, "IsShowTranslatePath");

            if (string.IsNullOrEmpty(data2))
            {
                LocalClientService.SetAdditional("IsShowTranslatePath", "True");
            }

            // A missing translate mode is stored as the File mode.
            var translateMode = LocalClientService.GetDicStrsTableData("FileTranslateMode");

            if (string.IsNullOrEmpty(translateMode))
            {
                translateMode = Client.Modules.Components.LocalHelper.LocalHelper.FileTranslateMode.File.ToString();
                LocalClientService.SetDicStrsTableData("FileTranslateMode", Client.Modules.Components.LocalHelper.LocalHelper.FileTranslateMode.File.ToString());
            }

        }

        /// <summary>
        /// When the user has no domain info, stores the current culture's two-letter language (e.g.
        /// "ko" for ko-KR). Both service calls block on Result.
        /// </summary>
        private void AddLangInfo(UserInfoVModel user)
        {
            var AdditionalInfo = LocalClientService.GetDomainUserInfo(user.UserName).Result;

            if (AdditionalInfo == null)
            {
                var sourceLang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

                var vm = new VersionModel
                {
                    UILanguage = sourceLang
                };

                var ret = LocalClientService.SetDomainUserInfo(user.UserName, vm).Result;
            }
        }

        private void GetCurrentThemColor()
        {
            var colors = LocalClientService.GetCurrentThemeColors(CacheService.Current.User.UserName.ToLower(), CacheService.Current.DomainType);
        }

        /// <summary>
        /// The first call (Menus null) loads menus and binds their commands. Outside off versions
        /// it opens the text translate view; custom builds do so only when a menu tagged "scandst"
        /// exists. Later calls only refresh Tag bindings on a UI-language change. After login, chat
        /// menu handling, open paths and the user's DoubleLang setting are applied.
        /// </summary>
        public async Task InitContextMenu(bool isdiconnected = false, bool IsUpdateUILang = false)
        {
            if (Menus == null)
            {
                await InitMenus();
                await this.CommandBuild.SetMenuCommand(Menus);

                if (!CacheService.Current.IsOffVersion)
                {
                    if (CacheService.Current.IsCustom)
                    {
                        // Flattening covers only top-level items and their direct children.
                        var AllMenus = Menus.ToList().Concat(Menus.SelectMany(X => X.Items)).ToList();
                        var scanMenu = AllMenus.FirstOrDefault(X => X.Tag.ToString() == "scandst");

                        if (scanMenu != null)
                        {
                            this.CommandBuild.ShowTextTranslateView();
                        }
                    }
                    else
                    {
                        this.CommandBuild.ShowTextTranslateView();
                    }
                }
            }
            else
            {
                HandleUpdateMenus(IsUpdateUILang);
            }

            HandleLsess8LangMenu();
            HandleDisConnectedMenus(isdiconnected);

            if (CacheService.Current.ViewProcess == CurrentViewProcess.PostLogined)
            {
                HandleChatMenu();
                LocalClientService.UpdateOpenPath(Menus.ToList());
                var userConfig = LocalClientService.GetUserConfiguration((Y, K) => Y.ToLower() == CacheService.Current.User.UserName.ToLower());
                CacheService.Current.DoubleLangEnum = userConfig.DoubleLang;
            }
        }

        /// <summary>
        /// With flags loaded and at most 8 flags in total, removes the "langsetting" item: 8 flags
        /// remove it, 9 keep it. A top-level item is removed directly; otherwise it is removed from
        /// its parent, and the parent goes too when left empty.
        /// </summary>
        private void HandleLsess8LangMenu()
        {
            if (FlagLists != null && CacheService.Current.AllFlags.Count <= 8)
            {
                var AllLeftMenus = Menus.ToList().Concat(Menus.SelectMany(X => X.Items)).ToList();
                var langsettag = "langsetting";

                if (AllLeftMenus.Any(X => X.Tag.ToString() == langsettag))
                {
                    var targetMenu = AllLeftMenus.First(X => X.Tag.ToString() == langsettag);

                    if (Menus.Any(X => X.Tag.ToString() == langsettag))
                    {
                        Menus.Remove(targetMenu);
                    }
                    else
                    {
                        var target2Menu = AllLeftMenus.First(X => X.Items != null && X.Items.Any() && X.Items.Any(Y => Y.Tag.ToString() == langsettag));

                        if (target2Menu != null)
                        {
                            target2Menu.Items.Remove(targetMenu);

                            if (!target2Menu.Items.Any())
                            {
                                Menus.Remove(target2Menu);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces Menus with a new collection mapped from the locally stored items.
        /// </summary>
        private async Task InitMenus()
        {
            var menus = await LocalClientService.GetContextMenuItemsLocal();
            Menus = new ObservableCollection<MenuInfoVModel>(menus.Select(T => MenuInfoMapper.MapEntityToVModel(T)));
        }

        /// <summary>
        /// Builds notify menus only when absent or empty; later calls only refresh Tag bindings on
        /// a UI-language change. The non-short-circuit "|" means not logged in or disconnected
        /// hides every item outside the disconnected tag list. Items in that list keep their
        /// previous visibility. Logged in shows all items, then hides those outside the logged-in
        /// tag list.
        /// </summary>
        private async Task SetNotifyMenus(bool islogin = false, bool isdiconnected = false, bool IsUpdateUILang = false)
        {
            if (NotifyMenus == null || !NotifyMenus.Any())
            {
                var menus = await LocalClientService.GetNotifyContextMenuItemsLocal();
                NotifyMenus = new ObservableCollection<MenuInfoVModel>(menus.Select(T => MenuInfoMapper.MapEntityToVModel(T)));
                await this.CommandBuild.SetMenuCommand(NotifyMenus);
            }
            else
            {
                if (IsUpdateUILang)
                {
                    var AllNotifyMenus = NotifyMenus.ToList().Concat(NotifyMenus.SelectMany(X => X.Items)).ToList();
                    AllNotifyMenus.ForEach(X => { X.NotifyPropertyChanged("Tag"); });
                }
            }

            if (!islogin | isdiconnected)
            {
                var disapperMenuTags = LocalClientService.DisconnectedNotifyMenuTags().ToList();
                var notlogMenus = NotifyMenus.ToList().Concat(NotifyMenus.SelectMany(X => X.Items)).
                    Where(X => !disapperMenuTags.Contains(X.Tag.ToString())).ToList();
                notlogMenus.ForEach(X => { X.IsNotVisible = true; });
            }
            else if (islogin)
            {
                var AllNotifyMenus = NotifyMenus.ToList().Concat(NotifyMenus.SelectMany(X => X.Items)).ToList();
                AllNotifyMenus.ForEach(X => { X.IsNotVisible = false; });

                var MenuTags = LocalClientService.LoginedNotifyMenuTags().ToList();
                var loginMenus = NotifyMenus.ToList().Concat(NotifyMenus.SelectMany(X => X.Items)).
                    Where(X => !MenuTags.Contains(X.Tag.ToString())).ToList();
                loginMenus.ForEach(X => { X.IsNotVisible = true; });
            }

            InitNotifyName();
        }
        /// <summary>
        /// Only a UI-language update acts: the Tag change is raised on top-level menus and their
        /// direct children so bindings on Tag re-evaluate.
        /// </summary>
        private void HandleUpdateMenus(bool IsUpdateUILang)
        {
            if (IsUpdateUILang)
            {
                var AllMenus = Menus.ToList().Concat(Menus.SelectMany(X => X.Items)).ToList();
                AllMenus.ForEach(X => { X.NotifyPropertyChanged("Tag"); });
            }
        }
        #endregion
    }
}
