/*
 * Runs the interactive login of the login view model and prepares the client's theme and palette
 * beforehand. LoginAction checks that the user name and password are filled in and builds a login
 * request from CacheService.Current. It maps server faults to messages, then runs HandleOFFWH. Pro
 * domains go through the pro-version selection window before EndLogin; other domains go straight
 * to EndLogin. EndLogin then calls the post-login steps in a fixed order. The islogining field
 * blocks re-entry and tells LoginAction whether the fault handler already ended the attempt.
 * Helpers also set theme colors, animation timing, default user settings and password-expiry
 * prompts.
 */
using Client.Base.ModelBase;
using Client.Common;
using Client.Common.Base;
using Client.Controls;
using Client.Controls.Base;
using Client.Controls.Themes;
using Client.Controls.ViewModel;
using Client.EntityModels.Enums;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.Components.ViewModels;
using Client.Modules.LoginV2.Behaviors;
using Client.Modules.LoginV2.Views;
using ResetPasswordWindow = Client.Modules.LoginV2.Views.SelectProVersionWindow;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.Model;
using Core.ClientService.Client;
using Core.ClientService.DataContract;
using Core.ClientService.Model;
using Lib.Log;
using NetRpc.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;

namespace Client.Modules.LoginV2.ViewModels
{
    public partial class LoginViewModel : Client.Common.ViewModel.ViewModelBase
    {
        /// <summary>
        /// With no user name, applies either the custom palette file or the "Normal" theme with the
        /// palette named by the domain type. With a user name, reads that user's stored theme
        /// colors, forces the style back to "Normal", switches the theme only when needed, then
        /// applies the checked color or falls back to the user's saved color name.
        /// </summary>
        private void InitThemeStyles(string userName)
        {
            if (userName == null)
            {
                if (CacheService.Current.IsCustom && "Normal" == CacheService.Current.DomainType.ToString())
                {
                    Log.Info("InitThemeStyles->HandleCustomColor");
                    HandleCustomColor();
                }
                else
                {
                    Log.Info("InitThemeStyles->ChangePalletteByXaml");
                    LocalClientService.ChangeTheme("Normal");
                    LocalClientService.ChangePalletteByXaml("Normal", CacheService.Current.DomainType.ToString(), false);
                }
            }
            else
            {
                List<StyleToColor> colors = LocalClientService.GetCurrentThemeColors(userName, CacheService.Current.DomainType).Select(t => ExtendStyleToColorMapper.MapVmodelToEntity(t)).ToList();
                //获取该用户当前样式
                string style = colors.FirstOrDefault(T => T.IsChecked).StyleName;

                // A non-Normal style is reset: every entry is unchecked, and "Normal" plus its
                // first color are checked. Only that entry is saved back. Because def is an
                // element of colors, the later IsChecked lookups see this reset state.
                if (style != "Normal")
                {
                    //获取默认颜色，设置默认为选中
                    var def = colors.Single(X => X.StyleName == "Normal");
                    colors.ForEach(T => T.IsChecked = false);
                    def.IsChecked = true;
                    def.ColorNames.First().IsChecked = true;
                    LocalClientService.SetThemeColors(userName, CacheService.Current.DomainType, new List<StyleToColor> { def });
                    style = "Normal";
                }

                // The theme is reloaded only when the cached theme name differs from the chosen
                // style.
                if (CacheService.Current.ThemeName != style)
                {
                    LocalClientService.ChangeTheme(style);
                }


                string colorName = string.Empty;

                // Color selection order: a custom build whose checked color equals the domain type
                // uses the custom file. In a pro version, a "Pro" color that differs from
                // LoginVersionType uses the LoginVersionType palette (e.g. LoginVersionType "X"
                // gives ChangePalletteByXaml(style, "X")). Otherwise the checked color name is
                // applied as is.
                if (colors.FirstOrDefault(T => T.IsChecked).ColorNames.Any(y => y.IsChecked))
                {
                    colorName = colors.FirstOrDefault(T => T.IsChecked).ColorNames.FirstOrDefault(T => T.IsChecked).Name;

                    if (CacheService.Current.IsCustom && colorName == CacheService.Current.DomainType.ToString())
                    {
                        HandleCustomColor();
                    }
                    else if (CacheService.Current.IsProVersion && colorName == "Pro" && colorName != CacheService.Current.LoginVersionType)
                    {
                        LocalClientService.ChangePalletteByXaml(style, CacheService.Current.LoginVersionType, false);
                    }
                    else
                    {
                        LocalClientService.ChangePalletteByXaml(style, colorName, false);
                    }
                }
                else
                {
                    // No checked color: the user's saved ColorName is cached and used. First
                    // throws if this user has no stored configuration.
                    var user = LocalClientService.GetAllUserConfigurations(null);
                    colorName = CacheService.Current.ColorName = user.First(t => t.UserName == userName).ColorName;


                    // Blocks on the task's Result; with no custom palettes nothing is applied in
                    // this branch.
                    var colorsPalette = LocalClientService.GetCustomColorNames(userName, new List<PaletteModelVModel>()).Result;
                    if (colorsPalette.Count > 0)
                    {
                        // A saved name that matches a custom palette is kept; otherwise the first
                        // custom palette is used.
                        if (colorsPalette.Any(t => t.Name == colorName))
                        {
                            colorName = colorsPalette.First(t => t.Name == colorName).Name;
                        }
                        else
                        {
                            colorName = colorsPalette.First().Name;
                        }
                        ChangeUserCustomXaml(userName.ToLower(), style, colorName);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when a custom file name contains "custom.dll" (case-insensitive); otherwise
        /// nothing changes. Each loaded name/value pair is written, on the UI thread, into the
        /// Pallette property of the same name as a parsed Color. This relies on the first merged
        /// resource dictionary holding "paletteManager", and on every name matching a Pallette
        /// property.
        /// </summary>
        private void HandleCustomColor()
        {
            var fileName = CacheService.Current.CustomFiles.FirstOrDefault(T => T.ToLower().Contains("custom.dll"));
            if (fileName != null)
            {
                var PaletteManager = Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager;
                var brushes = LocalClientService.LoadTelbezoColorFile(fileName);
                Application.Current.Dispatcher.Invoke(() =>
                {
                    brushes.ForEach(model =>
                    {
                        var cprInfo = typeof(Pallette).GetProperties().FirstOrDefault(T => T.Name == model.Name);
                        cprInfo.SetValue(PaletteManager.Pallette, (Color)ColorConverter.ConvertFromString(model.Value));
                    });
                });
            }
        }

        /// <summary>
        /// Runs entirely on the UI thread. The base XAML palette is applied first so the user's
        /// custom brushes override it. ChangePalletteByLocalDB runs only when custom brushes exist.
        /// </summary>
        private void ChangeUserCustomXaml(string userName, string themeName, string colorName)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                LocalClientService.ChangePalletteByXaml(themeName, colorName);
                var brushes = LocalClientService.GetCustomBrushes(userName, themeName, colorName);
                if (brushes != null)
                {
                    var PaletteManager = Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager;

                    brushes.ForEach(model =>
                    {
                        var cprInfo = typeof(Pallette).GetProperties().FirstOrDefault(T => T.Name == model.Name);
                        cprInfo.SetValue(PaletteManager.Pallette, (Color)ColorConverter.ConvertFromString(model.Value));
                    });

                    LocalClientService.ChangePalletteByLocalDB(themeName, colorName);
                }
            });
        }

        /// <summary>
        /// Enabled false sets IsZero and ChangeTimeSpan to true. The "HandleRepeatAni" notice then
        /// tells listeners to re-evaluate their animations, and IsNormalAniStart records the new
        /// state.
        /// </summary>
        private void InitAni(bool Enabled)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                TimeSpanManager.TimeManger.IsZero = !Enabled;
                LocalClientService.ChangeTimeSpan(!Enabled);
                MessageBase.Notify("HandleRepeatAni", "");
                IsNormalAniStart = Enabled;
            });
        }

        /// <summary>
        /// Replaces UserConfig on a thread-pool thread with defaults (desktop export path,
        /// paragraph-before on, single language, animations on). Credentials, with the user name
        /// lower-cased, come from UserInfo when it exists. Callers must await before reading
        /// UserConfig.
        /// </summary>
        private Task UpdateNullConfig()
        {
            return Task.Run(() =>
           {

               UserConfig = new UserConfigVModel();
               UserConfig.ExportPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
               UserConfig.IsBeforePagrah = true;
               UserConfig.IsDoubleLang = false;
               UserConfig.Location = LocationEnum.Korea;
               UserConfig.EnableAni = true;

               if (UserInfo != null)
               {
                   UserConfig.IsRemembered = UserInfo.IsRememberPw;
                   UserConfig.UserName = UserInfo.UserName.ToLower();
                   UserConfig.Password = UserInfo.Password;
               }
           });
        }

        /// <summary>
        /// Saves the flag list first, then runs HandleLRFlag before LeftFlag and RightFlag are
        /// read. It then copies their language codes and the flag order into the user's
        /// configuration and broadcasts it as "UpdateUserConfigrations".
        /// </summary>
        private async Task SaveFlags()
        {
            await LocalClientService.SaveUserFlags(FlagLists.Select(T => FlagInfoMapper.MapVmodelToEntity(T)).ToList());

            HandleLRFlag();

            var user = LocalClientService.GetUserConfiguration((Y, K) => Y == UserInfo.UserName.ToLower());
            user.SoureLangCode = LeftFlag.LangCode;
            user.TargetLangCode = RightFlag.LangCode;
            user.Flags = FlagLists.Select(T => T.LangCode).ToList();

            MessageBase.NotifyObject("UpdateUserConfigrations", UserConfigurationMapper.MapVmodelToEntity(user));
        }

        private async void LoginAction()
        {
            var user = UserInfo;
            // A login already in progress makes repeated triggers return at once.
            if (islogining)
                return;

            if (string.IsNullOrEmpty(user.UserName))
            {
                LoginFailed();
                RequestViewHelper.Info(LangHelper.Language.StringError_UserNameIsNullException);
                return;
            }

            if (string.IsNullOrEmpty(user.Password))
            {
                LoginFailed();
                RequestViewHelper.Info(LangHelper.Language.StringError_PasswordIsNullException);
                return;
            }

            // The cached user is set before HandleUILang and the request, so later steps read this
            // login's user.
            CacheService.Current.User = UserInfo.Clone();
            var domain = HandleUILang(user);

            // Defaults to LoginApp.Help. In custom builds, the first LoginApp name containing
            // CustomNameShort (case-insensitive) is used instead.
            var loginType = LoginApp.Help;
            if (CacheService.Current.IsCustom)
            {
                var name = typeof(LoginApp).GetEnumNames().FirstOrDefault(X => X.ToLower().Contains(CacheService.Current.CustomNameShort.ToLower()));
                if (!string.IsNullOrEmpty(name))
                {
                    loginType = (LoginApp)Enum.Parse(typeof(LoginApp), name);
                }
            }

            // A null password becomes empty so the masking Select below cannot fail.
            user.Password = user.Password == null ? string.Empty : user.Password;
            // Used only for logging: each password character becomes '*' (e.g. "abc1" logs as
            // "****"). Domain "Pro" maps to null, which later triggers pro-version selection; "Bo"
            // maps to DomainType.None's name; others pass through. The language is the part before
            // '-', e.g. "zh-CN" gives "zh". The real call sends user.Password unmasked.
            var request = new { UserName = user.UserName, Password = string.Join("", user.Password.Select(x => @"*")), LoginApp = loginType, DomainType = CacheService.Current.DomainType == "Pro" ? null : CacheService.Current.DomainType == "Bo" ? DomainType.None.ToString() : CacheService.Current.DomainType, twoLetterISOLanguageName = domain.Split(new string[] { "-" }, StringSplitOptions.None).First() };
            LogRequest(nameof(ClientManager.LoginAsync), request.ToString());
            // The fault handler resets this flag to false, so a false value after the await means
            // the failure was already reported.
            islogining = true;
            IsLoginFailed = false;
            ClientLoginResult loginret = null;
            var timeticks = Environment.TickCount;
            DomainType? domainType = null;
            if (request.DomainType != null)
                domainType = request.DomainType.ToEnum<DomainType>();
            // Wrong user type and password lock show a message and fail the login; the lock
            // message includes the duration when one is given. A user-name lock fails quietly only
            // in the personal off version; every other fault calls LoginFailed and is rethrown.
            loginret = await this.ExecuteRequestHandleAsync(ClientManager.LoginAsync(user.UserName, user.Password, request.LoginApp, domainType, request.twoLetterISOLanguageName), nameof(ClientManager.LoginAsync), ex =>
             {
                 islogining = false;
                 switch (ex)
                 {
                     case FaultException<WrongUserTypeException> fe:
                         RequestViewHelper.Info("该用户没有登录的权限！");
                         LogException(nameof(ClientManager.LoginAsync), ex);
                         LoginFailed();
                         break;
                     case FaultException<PwdErrorLockedException> fe:
                         if (fe.Detail.LockedDuration != null)
                         {
                             var lockedDuration = fe.Detail.LockedDuration.Value;
                             RequestViewHelper.Info(string.Format(LangHelper.Language.StringView_TimesToLocakUser, lockedDuration));
                         }
                         else
                         {
                             Log.Info("LockedDuration is null！");
                         }
                         LogException(nameof(ClientManager.LoginAsync), ex);
                         LoginFailed();
                         break;
                     case FaultException<UserNameLockedException> fe:
                         if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.Personal)
                         {
                             RequestViewHelper.Info("账户未启用！请联系管理员！");
                             LogException(nameof(ClientManager.LoginAsync), ex);
                             LoginFailed();
                         }
                         else
                         {
                             LoginFailed();
                             throw ex;
                         }
                         break;
                     default:
                         LoginFailed();
                         throw ex;
                 }
             });

            if (!islogining)
                return;

            // Tick difference in milliseconds is shown in seconds, e.g. 1530 gives "1.53".
            LogResult($"{nameof(ClientManager.LoginAsync)} -> Cost Time :" + ((Environment.TickCount - timeticks) / 1000.00).ToString());
            // HandleOFFWH's result becomes the in-progress flag; false ends the login here.
            islogining = await HandleOFFWH(loginret);
            if (!islogining)
            {
                LoginFailed();
                return;
            }
            // A null domain means the cached domain was "Pro": the server's domain list and the
            // version choice decide the domain, and EndLogin runs from the callback.
            if (request.DomainType == null)
            {
                Log.Info("HandleProVersions start!");
                await HandleProVersions(async () =>
                {
                    await EndLogin(user, loginret);
                }, request.ToString());
                Log.Info("HandleProVersions end!");
            }
            else
            {
                await EndLogin(user, loginret);
            }
        }

        /// <summary>
        /// Acts only when the remaining days are at most 3: a negative value opens the
        /// expired-password dialog. A value from 0 to 3 shows a reminder only if isremaind is set.
        /// Returns ret, which only the expired path can change.
        /// </summary>
        private bool HandleValidDay(bool ret, double? pswexpireddays, bool isremaind)
        {
            if (pswexpireddays != null)
            {
                if (pswexpireddays <= 3)
                {
                    var limit = pswexpireddays.Value;
                    if (limit < 0)
                    {
                        ret = ExpiredPassword(ret, LangHelper.Language.StringView_PasswordHasExpired);
                    }
                    else if (isremaind)
                    {
                        AboutToExpiredPassword(limit);
                    }
                }
            }
            else
            {
                Log.Info("pawsword expired days not set！");
            }

            return ret;
        }

        /// <summary>
        /// Under one day uses the one-day text; otherwise the count is formatted in (e.g. 2.5 gives
        /// the "in days" message with 2.5). If the user ticks IsRemaind in the confirm, the server
        /// is told to stop reminding. Always returns true.
        /// </summary>
        private static bool AboutToExpiredPassword(double limit)
        {
            var ret = true;
            //预警信息默认设置为：在1天内
            var tips = LangHelper.Language.StringView_PasswordExpiredInOneDay;
            Log.Info("pawsword expired days->" + limit);
            if (limit >= 1)
            {
                tips = string.Format(LangHelper.Language.StringView_PasswordExpiredInDays, limit);
            }
            RequestViewHelper.Confirm(tips, VM =>
            {
            }, async VM =>
            {
                if (VM.IsRemaind)
                {
                    await VM.ExecuteRequestAsync(ClientManager.Proxy.UnRemindModifyPwdAsync(), nameof(ClientManager.Proxy.UnRemindModifyPwdAsync));
                }
            }, ConfirmType.Remaind);
            return ret;
        }

        /// <summary>
        /// Confirming opens the reset-password view; a successful reset copies the new password
        /// into UserInfo. Cancelling the confirm or leaving the reset view the other way ends the
        /// process with exit code -1.
        /// </summary>
        private bool ExpiredPassword(bool ret, string tips)
        {
            Log.Info("pawsword has expired ！");
            RequestViewHelper.Confirm(tips, () =>
            {
                LocalHelper.ShowView(ViewType.ResetPasswordGP, obj =>
                {
                    if (obj is PasswordViewModel vm)
                    {
                        UserInfo.Password = vm.NewPass;
                    }
                }, obj =>
                {
                    ret = false;
                    Environment.Exit(-1);
                });
            }, () =>
            {
                ret = false;
                Environment.Exit(-1);
            });
            return ret;
        }

        /// <summary>
        /// Post-login sequence whose order matters: LoginEnd marks the view process as PostLogined.
        /// LoginSuccessed and InitContextMenu then rely on that mark. A reconnect skips the UI
        /// switch and only clears ReConnected.
        /// </summary>
        private async Task EndLogin(UserInfoVModel user, ClientLoginResult loginret)
        {
            CacheService.Current.IsFingerLoginFailed = false;

            HandleMIVersion();
            await CallFirstMemory();

            await UpdateFlags();
            await LoginEnd(user, loginret);
            await LoginSuccessed(user);
            await InitContextMenu();

            if (!ReConnected)
            {
                ChangeLoginSuccessedUIModel();
            }
            else
            {
                ReConnected = false;
            }

            if (loginret.CompanyType == CompanyType.TorriFen)
            {
                MessageBase.Tips(LangHelper.Language.StringMsg_LoginedTips);
            }

            // For the personal off version with a lock time, monitoring starts. IsLockApp is set
            // false then true, so the true assignment is always a change.
            if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.Personal && LockHelper.LockInfo.LockTimeinMinutes != 0)
            {
                LockAppHelper.MonitorIsLockApp();
                LockHelper.LockInfo.IsLockApp = false;
                LockHelper.LockInfo.IsLockApp = true;
            }
        }

        /// <summary>
        /// Sets IsMIVersion only for a pro version whose stored current version equals the
        /// ProMulitlingual name; it never clears the flag.
        /// </summary>
        private static void HandleMIVersion()
        {
            if (CacheService.Current.IsProVersion)
            {
                var id = LocalClientService.GetDicStrsTableData("CurrentProVersion", null);
                if (id == DomainType.ProMulitlingual.ToString())
                {
                    CacheService.Current.IsMIVersion = true;
                }
            }
        }

        /// <summary>
        /// ResetPasswordWindow is a using alias for SelectProVersionWindow, so this opens the same
        /// window type as ShowSelectProVersions.
        /// </summary>
        public void ShowResetPassword(SelectProVersionViewModel dataContext
                                  , Action<(ProVersionModel domain, bool isNew)> SuccessedAction)
        {

            Application.Current.Dispatcher.Invoke(() =>
            {
                new ResetPasswordWindow { DataContext = dataContext, Owner = Application.Current.MainWindow, SuccessedAction = SuccessedAction }.Show();
            });
        }

        /// <summary>
        /// An empty domain list ends the process after the message. Otherwise the stored
        /// comma-separated "ProVersions" is compared with the server's codes. Nothing stored opens
        /// selection with no preselection. If the same set is stored (e.g. stored "A,B", server
        /// [B,A]), the saved current version is applied silently when it is still offered and
        /// IsShowProVersionSelected is "false"; otherwise the user is asked again. A different set
        /// (server [A,B,C]) opens selection marked as changed.
        /// </summary>
        private async Task HandleProVersions(Action EndAction, string message)
        {
            var DomainTypesList = await this.ExecuteRequestAsync(ClientManager.GetUserDomainTypesAsync(), nameof(ClientManager.GetUserDomainTypesAsync));
            if (!DomainTypesList.Any())
            {
                RequestViewHelper.Info("Login Successed! But No Domain!!!! Will Exit!  : " + message, () =>
                {
                    Environment.Exit(-1);
                });
                return;
            }

            var ret = LocalClientService.GetDicStrsTableData("ProVersions", null);
            var CurrentProVersion = LocalClientService.GetDicStrsTableData("CurrentProVersion", null);
            var strings = DomainTypesList.Select(x => x.Code).ToList();
            var IsShowProVersionSelected = LocalClientService.GetDicStrsTableData("IsShowProVersionSelected", null);

            if (string.IsNullOrEmpty(ret))
            {
                SelectProVersion(DomainTypesList, strings, EndAction, false, null);
            }
            else
            {
                var rets = ret.Split(',');
                if (strings.Count() == rets.Count() && rets.All(x => strings.Contains(x)))
                {
                    if (!string.IsNullOrEmpty(CurrentProVersion) && DomainTypesList.ToList().Any(x => x.Code == CurrentProVersion)
                        && !string.IsNullOrEmpty(IsShowProVersionSelected) && IsShowProVersionSelected.ToLower() == false.ToString().ToLower())
                    {
                        await this.ExecuteRequestAsync(ClientManager.SetUserCurrentDomainTypeAsync((int)DomainTypesList.ToList().Single(x => x.Code == CurrentProVersion).EnumValue), nameof(ClientManager.SetUserCurrentDomainTypeAsync));
                        EndAction();
                    }
                    else
                    {
                        SelectProVersion(DomainTypesList, strings, EndAction, false, CurrentProVersion);
                    }
                }
                else
                {
                    SelectProVersion(DomainTypesList, strings, EndAction, true, CurrentProVersion);
                }
            }
        }

        /// <summary>
        /// On confirmation: sets the chosen domain on the server, then stores all server codes, the
        /// chosen code and IsShowProVersionSelected as the negated isNew flag. Choosing with isNew
        /// true stores "False", so the next login with an unchanged set skips this window.
        /// </summary>
        private void SelectProVersion(IList<DomainTypeItem> DomainTypesList, List<string> strings, Action action, bool ischanged, string selectedcode)
        {
            var viewModel = new SelectProVersionViewModel { IsChangedWithServer = ischanged };
            viewModel.Init(DomainTypesList.ToList(), selectedcode);
            ShowSelectProVersions(viewModel, async (model) =>
            {
                Log.Info("ShowSelectProVersions->end! 1");

                await this.ExecuteRequestAsync(ClientManager.SetUserCurrentDomainTypeAsync(model.domain.EnumValue), nameof(ClientManager.SetUserCurrentDomainTypeAsync));
                LocalClientService.SetDicStrsTableData("ProVersions", string.Join(",", strings));
                LocalClientService.SetDicStrsTableData("CurrentProVersion", model.domain.Code);
                LocalClientService.SetDicStrsTableData("IsShowProVersionSelected", (!model.isNew).ToString());
                Log.Info("ShowSelectProVersions->end! 2");
                action();
            });
        }



        /// <summary>
        /// Creates the window on the UI thread with the main window as owner. Show is non-modal, so
        /// this returns before the user chooses; continuation happens only through SuccessedAction.
        /// </summary>
        public void ShowSelectProVersions(SelectProVersionViewModel dataContext
                                  , Action<(ProVersionModel domain, bool isNew)> SuccessedAction)
        {

            Application.Current.Dispatcher.Invoke(() =>
            {
                new SelectProVersionWindow { DataContext = dataContext, Owner = Application.Current.MainWindow, SuccessedAction = SuccessedAction }.Show();
            });
        }
    }
}
