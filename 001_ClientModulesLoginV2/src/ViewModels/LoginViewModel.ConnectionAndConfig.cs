/*
 * Reacts to a change of the connection state and to changed user settings. ChangeDisConnected
 * writes the new flag into the palette manager held in the first merged resource dictionary. It
 * then rebuilds the notify menus with that flag, and the context menu too if the user is logged
 * in. UpdateUserCfg stores a configuration that arrives either as an entity or as a view model,
 * keyed by the lower-cased user name. UpdateUserConfigs returns a handler that saves a UserConfig
 * locally and then refreshes the double-language menu.
 */
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Themes;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Service.StaticService;
using System;
using System.Linq;
using System.Windows;

namespace Client.Modules.LoginV2.ViewModels
{
    public partial class LoginViewModel : ViewModelBase
    {
        async private void ChangeDisConnected(dynamic Arg)
        {
            var PaletteManager = Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager;
            // The argument arrives as dynamic, and bool.Parse throws on any text other than true
            // or false.
            PaletteManager.IsDisConnected = bool.Parse(Arg.ToString());

            if (CacheService.Current.ViewProcess == CurrentViewProcess.Loginned)
            {
                await InitContextMenu(PaletteManager.IsDisConnected);
            }
            if (CacheService.Current.ViewProcess == CurrentViewProcess.Loginned)
            {
                await SetNotifyMenus(true, PaletteManager.IsDisConnected);
            }
            else
            {
                await SetNotifyMenus(false, PaletteManager.IsDisConnected);
                if (PaletteManager.IsDisConnected)
                {
                    // Before login, a lost connection marks the client as connecting; a restored
                    // connection leaves this flag as it is.
                    this.IsClientConnecting = true;
                }
            }
        }

        private void UpdateUserCfg(dynamic Arg)
        {
            // Arg is dynamic, so an argument without a TranslateFilePath member throws here,
            // before the type checks below.
            if (UserConfig.ExportPath != Arg.TranslateFilePath)
            {
                this.UserConfig.ExportPath = Arg.TranslateFilePath;
            }

            if (Arg is UserConfiguration)
            {
                LocalClientService.SetUserConfiguration(this.UserInfo.UserName.ToLower(), Arg as UserConfiguration);
            }
            else if (Arg is UserConfigurationVModel)
            {
                LocalClientService.SetUserConfiguration(this.UserInfo.UserName.ToLower(), (Arg as UserConfigurationVModel).MapVmodelToEntity());
            }
            else
            {
                throw new Exception("UpdateUserConfigrations Type Error!");
            }
        }

        private Action<object> UpdateUserConfigs()
        {
            // The async lambda becomes an async void Action: callers cannot await it, and any
            // argument that is not a UserConfig is ignored.
            return async Arg =>
            {
                if (Arg is UserConfig)
                {
                    this.UserInfo.IsRememberPw = (Arg as UserConfig).IsRemembered;
                    this.UserConfig = (Arg as UserConfig).MapEntityToVModel();
                    //同步到本地user_info
                    await LocalClientService.UpdateUserInfo(this.UserInfo.Clone().MapVmodelToEntity());
                    await LocalClientService.SetCommonUserConfig(this.UserConfig.MapVmodelToEntity());
                    await UpdateUserConfig(Arg as UserConfig);
                    // The menu is found by its tag text; if no menu matches, null is passed on.
                    var DoubleLangMenu = this.Menus.FirstOrDefault(T => (T.Tag).ToString() == "doublelang");

                    HandleDoubleLangMenus(DoubleLangMenu);
                }
            };
        }
    }
}
