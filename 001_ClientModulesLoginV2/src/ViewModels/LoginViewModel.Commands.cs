/*
 * Builds every command of the login view model in one pass, so it must run before any of these
 * command properties are used. The commands cover fingerprint login, picking the source and target
 * language flags, the remember-password and auto-login toggles, recognising a typed user name and
 * restoring that user's cached settings, cycling the translate mode, and opening dialogs through
 * LocalHelper and RaiseViewBase. They share state through CacheService.Current,
 * LocalClientService, UserInfo and FlagLists. The startup animation calls EndCommand,
 * LeftEndCommand and RightEndCommand in turn, and EndCommand ends by checking auto-login.
 */
using Client.Common;
using Client.Common.Base;
using Client.Common.Extessions;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.Components;
using Client.Modules.Components.ViewModels;
using Client.Modules.Components.LocalHelper;
using Client.Modules.LoginV2.Behaviors;
using LocalHelper = Client.Modules.LoginV2.Behaviors.LocalHelper;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.Model;
using Lib.Log;
using Microsoft.Practices.Unity;
using NetRpc.Contract;
using Prism.Events;
using Prism.Interactivity.InteractionRequest;
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Input;
using TranslateMode = Client.Service.StaticService.TranslateMode;

namespace Client.Modules.LoginV2.ViewModels
{
    public partial class LoginViewModel : ViewModelBase
    {
        /// <summary>
        /// Commands that call other commands, such as ChangeOffLangCommand calling
        /// ChangeLeftLangCommand and ChangeLeftLangCommand calling ExChangeLangCommand, look them
        /// up only when they run. By then this method has assigned all of them, whatever order the
        /// assignments have here.
        /// </summary>
        private void InitCommand()
        {
            // Fingerprint login takes five steps in order: check the typed name, ask the server
            // for the fingerprint user name bound to it, check the device, check the finger server
            // config, then fetch agent info. The command can run only while IsFigureLogin is true.
            GetValidateFingerUserNameCommand =
                  new RelayCommand(async () =>
                  {
                      // An empty name stops the command before IsHandleLocalFinger is set, so the
                      // flag needs no reset here.
                      if (string.IsNullOrEmpty(this.UserInfo.UserName))
                      {
                          RequestViewHelper.Info(LangHelper.Language.StringError_UserNameIsNullException);
                          return;
                      }
                      // IsHandleLocalFinger stays true while the request runs, and every exit path
                      // below sets it back to false.
                      this.IsHandleLocalFinger = true;
                      Log.Info("GetThirdUserInfo->获取指纹用户对应的用户名-> Start ->" + this.UserInfo.UserName);
                      string userInfo = string.Empty;
                      try
                      {
                          //调用接口看有没有授权
                          userInfo = await ClientManager.Proxy.GetThirdUserInfo(this.UserInfo.UserName);
                      }
                      catch (FaultException<WrongUserTypeException> ex)
                      {
                          //不允许的类型
                          RequestViewHelper.Info("该用户没有登录的权限！");
                          // The server rejected this user type for login. The user is told, and
                          // the exception is logged under the LoginAsync tag.
                          this.LogException("LoginAsync", ex);
                          this.IsHandleLocalFinger = false;
                          return;
                      }
                      catch (Exception exception)
                      {
                          // Any other failure clears the busy flag before the exception is
                          // rethrown, so the flag is not left set.
                          this.IsHandleLocalFinger = false;
                          throw exception;
                      }

                      // A null or empty answer means the server has no fingerprint user name for
                      // this account, so the command stops.
                      if (string.IsNullOrEmpty(userInfo))
                      {
                          this.IsHandleLocalFinger = false;
                          Log.Info("GetThirdUserInfo->获取指纹用户对应的用户名-> Failed -> null");
                          RequestViewHelper.Info("获取指纹用户名失败！请联系管理员！");
                          return;
                      }
                      Log.Info("GetThirdUserInfo->获取指纹用户对应的用户名-> End ->" + userInfo);
                      // IsConnectDevice returns a tuple, and only its first item (whether the
                      // device is connected) is checked here.
                      var connectri = FingerHelper.Figure.IsConnectDevice();
                      if (!connectri.Item1)
                      {
                          IsHandleLocalFinger = false;
                          FingerHelper.Figure.ChangeStatus(FingerStatus.connected_failed);
                          RequestViewHelper.Info(LangHelper.Language.StringView_FingerDeviceInitFailed);
                          return;
                      }
                      var server = FingerServerHelper.FingerServer;
                      // With no FingerConfig loaded, the finger server cannot validate anything,
                      // so the user is told and the command stops.
                      if (server.FingerConfig == null)
                      {
                          this.IsHandleLocalFinger = false;
                          RequestViewHelper.Info(LangHelper.Language.StringView_ValidateFingerServerFailed);
                          return;
                      }
                      // The fingerprint user name must be set on the server before agent info is
                      // fetched, because that fetch runs for this name.
                      server.SetFingerUserName(userInfo);

                      //检查配置文件看有没有同步的配置
                      bool isAsync = false;
                      // The key's presence is checked first. If the key is missing or its value
                      // does not parse, isAsync stays false and the blocking path is used. For
                      // example, "true" picks the async path, while "yes" fails TryParse and picks
                      // the sync path.
                      if (ConfigurationManager.AppSettings.Keys.Cast<string>().Contains("IsAsyncGetFignerServerData"))
                      {
                          var isok = bool.TryParse(ConfigurationManager.AppSettings["IsAsyncGetFignerServerData"], out isAsync);
                          if (!isok)
                          {
                              isAsync = false;
                          }
                      }
                      // Both paths pass the same three callbacks. On success, the
                      // LoginByFingerAsync message starts fingerprint login. On failure, the
                      // returned status is shown. On an exception, the status becomes
                      // Validate_failed.
                      if (isAsync)
                      {
                          await server.GetAgentInfoAsync(() =>
                           {
                               Log.Info("GetAgentInfo-> all ok ,start to finger login!");

                               //触发指纹登录
                               MessageBase.Notify("LoginByFingerAsync", "");
                               FingerHelper.Figure.ChangeStatus(FingerStatus.刷指纹登录对话框);
                               this.IsHandleLocalFinger = false;

                           }, (status) =>
                           {
                               Log.Info("GetAgentInfo-> failed!" + status.ToString());

                               FingerHelper.Figure.ChangeStatus(status);
                               this.IsHandleLocalFinger = false;

                           }, (ex) =>
                           {
                               Log.Error("GetAgentInfo ValidateFailed-> exception!", ex);
                               FingerHelper.Figure.ChangeStatus(FingerStatus.Validate_failed);
                           });
                      }
                      else
                      {
                          server.GetAgentInfoSync(() =>
                          {
                              Log.Info("GetAgentInfo-> all ok ,start to finger login!");

                              //触发指纹登录
                              MessageBase.Notify("LoginByFingerAsync", "");
                              FingerHelper.Figure.ChangeStatus(FingerStatus.刷指纹登录对话框);
                              this.IsHandleLocalFinger = false;

                          }, (status) =>
                          {
                              Log.Info("GetAgentInfo-> failed!" + status.ToString());

                              FingerHelper.Figure.ChangeStatus(status);
                              this.IsHandleLocalFinger = false;

                          }, (ex) =>
                          {
                              Log.Error("GetAgentInfo ValidateFailed-> exception!", ex);
                              FingerHelper.Figure.ChangeStatus(FingerStatus.Validate_failed);
                          });
                      }

                      // Runs after the agent-info call returns, which in the async path is after
                      // the await. It clears the flag even when only the exception callback ran,
                      // since that callback does not clear it.
                      this.IsHandleLocalFinger = false;
                  }, () => this.IsFigureLogin);

            DropToSingleTranslateCommand = new RelayCommand(async (file) =>
            {

            });

            // The passed flag may be a different object, so the matching entry is found in
            // FlagLists by LangCode and handled as a source-language choice.
            ChangeOffLangCommand = new RelayCommand((obj) =>
            {
                FlagInfoVModel flagInfoVModel = obj as FlagInfoVModel;
                if (flagInfoVModel != null)
                {
                    FlagInfoVModel currentBtn = this.FlagLists.FirstOrDefault(f => f.LangCode == flagInfoVModel.LangCode);
                    this.ChangeLeftLangCommand.Execute(currentBtn);
                }
            });
            // The menu item's Tag holds "path|key". For "a.docx|12", the command deletes the file
            // a.docx and record 12 of Table_OpenTranslatedFiles, then tells listeners to refresh
            // the open-path list and the menu.
            DeleteLocalRecordCommand = new RelayCommand(async (obj) =>
            {
                MenuInfoVModel model = obj as MenuInfoVModel;
                if(model != null)
                {
                    // long.Parse throws if the Tag has no part after the pipe or that part is not
                    // a number.
                    long index = long.Parse(model.Tag.ToString().Split('|')[1]);
                    await LocalClientService.TryDeleteFile(model.Tag.ToString().Split('|')[0]);
                    LocalClientService.DeleteData<long, LocalEventModel>("Table_OpenTranslatedFiles", index);
                    MessageBase.Notify("UpdateOpenPath", "");
                    MessageBase.Notify("UpdateFromMenuDelete", "");

                }
            });

            // Removes a remembered login user by its Index from the loginuserlist table, then
            // InitInputUsers reloads the list shown for input.
            this.DeleteLocalUserCommand = new RelayCommand((obj) =>
             {
                 LocalEventModel model = obj as LocalEventModel;
                 if(model != null)
                 {
                     var current = LocalClientService.FindData<long, LocalEventModel>("loginuserlist", (i, e) => i == model.Index);
                     LocalClientService.DeleteData<long, LocalEventModel>("loginuserlist", model.Index);
                     this.InitInputUsers();
                 }
             });

            #region 翻译模式切换
            // Cycles the translate mode WebPath → TranslateSelf → HotKey → WebPath and saves it in
            // the current user's configuration. In the private-cloud domain, the mode is never
            // changed.
            this.ChangeTranslateModeCommand = new RelayCommand(() =>
            {
                if(CacheService.Current.DomainType == DomainType.PrivateCloud.ToString())
                {   
                    return;
                }

                // The user's configuration is found by comparing user names case-insensitively.
                UserConfigurationVModel userConfigurationVModel = LocalClientService.GetUserConfiguration(
                    (Y, K) => Y.ToLower() == this.UserInfo.UserName.ToLower());

                // WebPath is the default, so any current mode outside the three-step cycle moves
                // to WebPath.
                TranslateMode translateMode = TranslateMode.WebPath;
                if(CacheService.Current.TranslateMode == TranslateMode.WebPath)
                {
                    translateMode = TranslateMode.TranslateSelf;
                }
                else if (CacheService.Current.TranslateMode == TranslateMode.TranslateSelf)
                {
                    translateMode = TranslateMode.HotKey;
                }
                else if(CacheService.Current.TranslateMode == TranslateMode.HotKey)
                {
                    translateMode = TranslateMode.WebPath;
                }
                if(CacheService.Current.TranslateMode == translateMode)
                {
                    return;
                }
                // The new mode is saved first and only then announced, so menu listeners read the
                // saved mode.
                LocalClientService.SaveTranslateMode(userConfigurationVModel, translateMode);
                MessageBase.Notify("UpdateMenuTranslateMode", "");
            });
            #endregion

            #region 打开专业版拆分翻译文件
            // Hides the split-translation notice, then opens the file named in
            // SplitTranslatedFileName.
            this.OpenSplitFileCommand = new RelayCommand(() =>
            {
                ShowSplitTranslatedInfo = false;
                Log.Info("OpenSplitFileCommand ->" + this.SplitTranslatedFileName);
                LocalClientService.OpenTransletedFile(this.SplitTranslatedFileName,false);
            });
            #endregion

            #region 访问官网
            // Opens the RegisterAddress app setting through the same call used for files. If that
            // throws, the error is logged and the StringError_NoWebExpoloer message is shown.
            ToWebCommand = new RelayCommand(() =>
            {
                var address = ConfigurationManager.AppSettings["RegisterAddress"];
                Log.Info("ToWebCommand->" + address);
                try
                {
                    LocalClientService.OpenTransletedFile(address,false);
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message, ex);
                    RequestViewHelper.Info(LangHelper.Language.StringError_NoWebExpoloer);
                }
            });
            #endregion

            #region 检查大小写键
            // While an update is running (IsUpdating), Caps Lock is not checked. Otherwise
            // OpenCapsLock mirrors whether Caps Lock is toggled on.
            this.CheckCapsLockCommand = new RelayCommand(() =>
            {
                if (CacheService.Current.IsUpdating)
                {
                    return;
                }
                this.OpenCapsLock = Keyboard.IsKeyToggled(Key.Capital);
            });

            #endregion
            // Toggles the remember-password box, ignoring clicks during an update. If auto-login
            // was on, it follows the new value. For example, with both boxes on, one click turns
            // both off. With auto-login off, auto-login stays off.
            this.RemenberCommand = new RelayCommand(() =>
            {
                if (CacheService.Current.IsUpdating)
                {
                    return;
                }
                this.UserInfo.IsRememberPw = !this.UserInfo.IsRememberPw;
                if (this.IsAutoLogin)
                {
                    this.IsAutoLogin = this.UserInfo.IsRememberPw;
                }
            });
            // Toggles auto-login. Turning it on also turns on remember-password, because
            // auto-login needs a stored password. Turning it off leaves remember-password as it
            // was.
            this.RemenberAutoLoginCommand = new RelayCommand(() =>
            {
                if (CacheService.Current.IsUpdating)
                {
                    return;
                }
                this.IsAutoLogin = !this.IsAutoLogin;

                if (this.IsAutoLogin &&
                    this.UserInfo != null &&
                    !this.UserInfo.IsRememberPw)
                {
                    this.UserInfo.IsRememberPw = true;
                }
            });
            // Acts only when auto-login is on but remember-password is off. The parameter names
            // which box changed: "IsAutoLogin" turns remember-password on, and any other value
            // turns auto-login off.
            CheckRemenberCommand = new RelayCommand((obj) =>
            {
                if (CacheService.Current.IsUpdating)
                {
                    return;
                }
                if (this.IsAutoLogin && this.UserInfo != null && !this.UserInfo.IsRememberPw)
                {
                    if (obj.ToString() == "IsAutoLogin")
                    {
                        UserInfo.IsRememberPw = true;
                    }
                    else
                    {
                        IsAutoLogin = false;
                    }
                }
            });

            // Shows the first demo guide step and puts it on top with ZIndex 999.
            ShowDemoGuideCommand = new RelayCommand(() =>
            {
                FileDemoModels.First().ZIndex = 999;
                FileDemoModels.First().IsShow = true;
            });
            #region 设置外观

            // Opens the theme settings dialog with the settings title. Confirming it runs an empty
            // action.
            ShowThemeColorCommand = new RelayCommand(() =>
            {
                string title = LangHelper.Language.StringMenu_Settings;
                this.CallThemeColorSettingsRequest.Raise(
                    new CallBackNotification
                    {
                        Title = title,
                    },
                    (r) =>
                    {
                        r.Confirmed.TrueAction(() =>
                        {

                        });
                    }
                );
            });

            #endregion

            // Matches the typed name against the stored user configurations, case-insensitively. A
            // known user, outside the public offline edition (OffType.公众版), gets their cached
            // settings back. Any other case clears InputUserName, runs NoRemenberedUser and
            // empties the password.
            CheckUserNameCommand = new RelayCommand(() =>
            {
                System.Console.WriteLine(this.UserInfo?.UserName);
                // With no UserInfo, nothing changes, including LastUserName.
                if (this.UserInfo == null)
                {
                    return;
                }
                // IsGetCacheUserNames decides whether stored users may be looked up at all. When
                // it returns false, the name is treated as unknown.
                var isCache = IsGetCacheUserNames(this.UserInfo.UserName);
                if (isCache)
                {
                    var ucs = LocalClientService.GetAllUserConfigurations();
                    var name = this.UserInfo.UserName.ToLower();
                    if (ucs.Any(t => t.UserName.ToLower() == name))
                    {
                        if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.公众版)
                        {
                            CacheService.Current.InputUserName = null;
                            NoRemenberedUser();
                            UserInfo.Password = null;
                        }
                        else
                        {
                            CacheService.Current.InputUserName = name;
                            var current = ucs.First(t => t.UserName.ToLower() == name);
                            // The full restore runs only when the name differs from the last
                            // checked one. For example, if LastUserName is "alice" and "Alice" is
                            // typed, name is "alice" and only the lighter branch below runs.
                            if (name != LastUserName)
                            {
                                if (CacheService.Current.IsProVersion)
                                {
                                    // On the pro version, the version type is read from the
                                    // CurrentProVersion table, keyed by the lowercased name. An
                                    // empty value keeps the current LoginVersionType.
                                    var proVersionType = LocalClientService.GetDicStrsTableData("CurrentProVersion", name);
                                    if (!string.IsNullOrEmpty(proVersionType))
                                    {
                                        CacheService.Current.LoginVersionType = proVersionType;
                                    }
                                }

                                // Restores this user's theme, start animation, UI language and
                                // image settings before the login fields, so the window matches
                                // the user before login.
                                this.InitThemeStyles(name.ToLower());
                                InitAni(true);
                                this.SetUILang(name);
                                LocalClientService.EnableIsImage(current.EnableTransImage);
                                CacheService.Current.ImagePath = current.BigImagePath;
                                // The image opacity is set on the UI thread, on the palette
                                // manager stored under the key paletteManager in the first merged
                                // resource dictionary.
                                Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    var temp = Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as Client.Controls.Themes.PaletteManager;
                                    temp.ImageOpacity = current.ImageOpacity;
                                }));
                                this.IsAutoLogin = LocalClientService.GetIsAutoLogin(name);
                                this.UserInfo.IsRememberPw = current.IsRemenbered;
                                // The stored password is filled in only for users who chose to
                                // remember it. Otherwise the password field is emptied.
                                if (this.UserInfo.IsRememberPw)
                                {
                                    this.UserInfo.Password = current.DesPassword;
                                }
                                else
                                {
                                    this.UserInfo.Password = null;
                                }
                            }
                            else
                            {
                                // The same name checked again only refreshes the pro version type
                                // and the image flag, and leaves the typed password alone.
                                if (CacheService.Current.IsProVersion)
                                {
                                    var proVersionType = LocalClientService.GetDicStrsTableData("CurrentProVersion", name);
                                    if (!string.IsNullOrEmpty(proVersionType))
                                    {
                                        CacheService.Current.LoginVersionType = proVersionType;
                                    }
                                }
                                LocalClientService.EnableIsImage(current.EnableTransImage);
                            }
                        }
                    }
                    else
                    {
                        CacheService.Current.InputUserName = null;
                        NoRemenberedUser();
                        UserInfo.Password = null;
                    }
                }
                else
                {
                    CacheService.Current.InputUserName = null;
                    NoRemenberedUser();
                    UserInfo.Password = null;
                }
                // Stored in lowercase so the next check compares against the same form used at the
                // name comparison above.
                LastUserName = UserInfo.UserName.ToLower();
                this.InitNotifyName();
            });

            // Calls LoginAction directly, without LoginCommand's fingerprint check, its reset of
            // IsFingerLoginFailed, its ToBubbles call or its delay.
            EnterLoginCommand = new RelayCommand(() =>
            {
                LoginAction();
            });

            // Opens the memories-and-files view and passes the command parameter through.
            // Confirming it runs an empty action.
            ShowMemoriesAndFilesCommand = new RelayCommand(obj =>
            {
                RaiseViewBase.ShowWithPara(
                "ShowMemoriesAndFiles",
                LangHelper.Language.StringWindow_MyMemoriesAndFiles,
                obj,
                (r) =>
                {
                    r.Confirmed.TrueAction(() =>
                    {

                    });
                });
            });


            // Opens the change-password window. On OK, the returned PasswordViewModel's NewPass
            // becomes the typed password and the stored DesPassword of the user's configuration,
            // keyed by the lowercased user name.
            this.ShowModifyPassCommand = new RelayCommand(() =>
            {
                LocalHelper.ShowView(ViewType.newpass, obj =>
                {
                    if (obj is PasswordViewModel vm)
                    {
                        UserInfo.Password = vm.NewPass;
                        var config = UserConfigurationMapper.MapVmodelToEntity(LocalClientService.GetUserConfiguration((Y, K) => Y == UserInfo.UserName.ToLower()));
                        config.DesPassword = UserInfo.Password;
                        LocalClientService.SetUserConfiguration(UserInfo.UserName.ToLower(), config);
                    }
                }, null);
            });

            // Opens the settings window. Confirming it runs an empty action.
            this.ShowSettingCommand = new RelayCommand(() =>
            {
                RaiseViewBase.Show(
                "ShowSetting",
                LangHelper.Language.StringWindow_Settings,
                (r) =>
                {
                    r.Confirmed.TrueAction(() =>
                    {

                    });
                });
            });

            // Opens the language list. On OK, FlagLists is replaced by the returned RetFlags, or
            // kept when RetFlags is null, and HandleLRFlag then runs on the result.
            ShowSelectLangCommand = new RelayCommand(() =>
            {
               LocalHelper.ShowView(ViewType.setlang,(obj)=>
               {
                   if(obj is SetLangViewModel model)
                   {
                       this.FlagLists = model.RetFlags != null ? new ObservableCollection<FlagInfoVModel>(model.RetFlags) : this.FlagLists;
                       this.HandleLRFlag();
                   }

               }, null);
            });
            #region 逆转语言模式
            // Swaps source and target languages and saves them. It does nothing in the offline
            // version. If no flag is marked as source or as target, the first flag stands in for
            // it. For example, source EN and target ZH become source ZH and target EN.
            this.ExChangeLangCommand = new RelayCommand(async () =>
            {
                if (CacheService.Current.IsOffVersion)
                {
                    return;
                }
                var sourceLang = this.FlagLists.Any(T => T.IsSourceLang) ? this.FlagLists.FirstOrDefault(T => T.IsSourceLang) : this.FlagLists.First();
                var targetLang = this.FlagLists.Any(T => T.IsTargetLang) ? this.FlagLists.FirstOrDefault(T => T.IsTargetLang) : this.FlagLists.First();

                // Both new marks are set before the old ones are cleared.
                sourceLang.IsTargetLang = targetLang.IsSourceLang = true;
                sourceLang.IsSourceLang = targetLang.IsTargetLang = false;

                await this.SaveFlags();
            });

            // Picks a source language. Offline, every source mark is cleared and the chosen flag
            // becomes the only source, never a target, so the swap below is not taken. Online,
            // choosing the current target swaps the pair, and any other choice moves the source
            // mark to it.
            this.ChangeLeftLangCommand = new RelayCommand(async (obj) =>
            {
                FlagInfoVModel flag = obj as FlagInfoVModel;
                if (CacheService.Current.IsOffVersion)
                {
                    this.FlagLists.ToList().ForEach(X => X.IsSourceLang = false);
                    flag.IsTargetLang = false;
                    flag.IsSourceLang = true;
                }

                var sourceLang = this.FlagLists.Any(T => T.IsSourceLang) ? this.FlagLists.FirstOrDefault(T => T.IsSourceLang) : this.FlagLists.First();
                if (flag.IsTargetLang)
                {
                    // ExChangeLangCommand sets its flags before its first await, so the save below
                    // already sees the swapped pair.
                    this.ExChangeLangCommand.Execute(null);
                }
                else
                {
                    if (!CacheService.Current.IsOffVersion)
                    {
                        sourceLang.IsSourceLang = false;
                        flag.IsSourceLang = true;
                    }
                }
                // Saves the flags, then collapses the left language list.
                await this.SaveFlags();
                this.IsExpandLeft = false;
            });
            // Picks a target language. Choosing the current source swaps the pair. Otherwise the
            // old target mark, if any, moves to the chosen flag. The flags are then saved and the
            // right list collapsed.
            this.ChangeRightLangCommand = new RelayCommand(async (obj) =>
            {
                FlagInfoVModel flag = obj as FlagInfoVModel;
                var targetLang = this.FlagLists.FirstOrDefault(T => T.IsTargetLang);
                if (flag.IsSourceLang)
                {
                    this.ExChangeLangCommand.Execute(null);
                }
                else
                {
                    if (targetLang != null)
                    {
                        targetLang.IsTargetLang = false;
                    }
                    flag.IsTargetLang = true;
                }
                await this.SaveFlags();
                this.IsExpandRight = false;
            });
            #endregion

            #region 窗口开关动画
            // Runs at the end of the logo animation. The canEndCommand guard makes it act once: it
            // builds the top, left and login-input UI models, sets IsStartLogoEnd, then checks
            // auto-login.
            this.EndCommand = new RelayCommand(() =>
            {
                if (canEndCommand)
                {
                    TopGridModel = new UITopGridModel();
                    LeftGridModel = new UILeftGridModel();
                    LoginInputModel = new LoginInputUIModel();
                    this.IsStartLogoEnd = true;
                    canEndCommand = false;
                    //检查自动登录
                    CheckAutoLogin();
                }
            });
            // Builds the right grid model once, guarded by canLeftEndCommand.
            this.LeftEndCommand = new RelayCommand(() =>
            {
                if (canLeftEndCommand)
                {
                    RightGridModel = new UIRightGridModel();
                    canLeftEndCommand = false;
                }
            });
            // Replaces the top and left grids with UINoneModel each time it runs while
            // canRightEndCommand is true. It does not clear that flag.
            this.RightEndCommand = new RelayCommand(() =>
            {
                if (canRightEndCommand)
                {
                    TopGridModel = new UINoneModel();
                    LeftGridModel = new UINoneModel();
                }

            });
            #endregion

            // Does nothing during fingerprint login. Otherwise it clears IsFingerLoginFailed,
            // starts the bubble animation with ToBubbles, and runs LoginAction after the 0.5 delay
            // given to PrismAsyncHelper.DelayAction.
            LoginCommand = new RelayCommand(() =>
            {
                if (this.IsFigureLogin)
                {
                    return;
                }

                CacheService.Current.IsFingerLoginFailed = false;
                this.ToBubbles();
                PrismAsyncHelper.DelayAction(() =>
                {
                    LoginAction();
                }, 0.5);
            });
        }
    }

}
