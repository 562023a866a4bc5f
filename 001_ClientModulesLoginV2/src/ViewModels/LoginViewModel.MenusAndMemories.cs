/*
 * Drives the login window's menus, language flags, default translation memory, exit, restart and
 * translated-file state, mostly by reading and writing the shared Menus collection,
 * CacheService.Current and LocalClientService's stored key/value data. Flags come from the offline
 * language codes or from the user's online flags, and are then turned into view models with labels
 * read by reflection. After login, CallFirstMemory fetches the memory libraries, may open a
 * first-memory view, and then stores the default memory ID under a key built from the edition
 * type. Several methods look up the user configuration by CacheService.Current.User's lower-cased
 * name, so they need a logged-in user.
 */
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Controls.Themes;
using Client.EntityModels.Enums;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.LoginV2.Behaviors;
using Client.Service;
using Client.Service.WcfService;
using Client.Service.StaticService;
using StaticService = Client.Service.StaticService;
using Core.ClientService.Client;
using Core.ClientService.Model;
using Core.Model;
using Lib.Log;
using Prism.Interactivity.InteractionRequest;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using Application = System.Windows.Application;

namespace Client.Modules.LoginV2.ViewModels
{
    public partial class LoginViewModel : ViewModelBase
    {
        #region 【Public Property】

        #region [断网对存在网络交互的菜单操作]
        /// <summary>
        /// 处理断网后 存在网络操作的菜单
        /// </summary>
        /// <param name="isdiconnected"></param>
        private void HandleDisConnectedMenus(bool isdiconnected)
        {
            // Only top-level menus and their direct children are touched; deeper items keep their
            // state. Reconnecting makes all of these visible again.
            if (isdiconnected == false)
            {
                var menuList = Menus.Concat(Menus.SelectMany(X => X.Items)).ToList();
                menuList.ToList().ForEach(X => X.IsNotVisible = false);
            }
            else
            {
                // When disconnected, items whose tag is in this list are skipped and left as they
                // were; every other top-level or direct child item is hidden. Each item needs a
                // non-null Tag, since Tag.ToString() is called on all of them.
                var disapperMenuTags = LocalClientService.DisconnectedMenuTags().ToList();
                var menuList = Menus.Concat(Menus.SelectMany(X => X.Items)).Where(X => !disapperMenuTags.Contains(X.Tag.ToString())).ToList();
                menuList.ForEach(X => X.IsNotVisible = true);
            }
        }

        private void HandleDisConnectedNotifyMenus(bool isdiconnected)
        {
        }
        #endregion

        /// <summary>
        /// 控制聊天菜单显示与否 非中文用户不显示
        /// </summary>
        private void HandleChatMenu()
        {
            // Only top-level menus are searched. The chat item is hidden unless SepicalLang is
            // exactly "zh-CN", so "zh-cn" or "zh-TW" also hide it.
            var X = Menus.FirstOrDefault(x => x.Tag.ToString() == "chat");
            if (X != null) X.IsNotVisible = CacheService.Current.SepicalLang != "zh-CN";
        }

        #endregion
        #region [Command Build]
        /// <summary>
        /// 登录菜单构造器
        /// </summary>
        private CommandBuild CommandBuild
        {
            // Each read builds a new CommandBuild over the current Menus and this view model, and
            // assigned values are dropped, so no builder state survives between uses.
            get { return new CommandBuild(Menus, this); }
            set { }
        }
        #endregion

        #region [关于语言源列表]
        /// <summary>
        /// 更新语言源
        /// </summary>
        /// <returns></returns>
        public async Task UpdateFlags()
        {
            List<FlagInfo> DbFlagInfos = null;
            //如果是off版本语言源只处理简繁中文与英文
            if(CacheService.Current.IsOffVersion)
            {
                LocalClientService.InitFlags();
                // The configuration may be absent, hence the null-conditional read below. A null
                // config can only match a flag whose LangCode is null, so the first flag becomes
                // the source language.
                var currentConfig = new LocalClientService().GetUserConfiguration((Y, K) => { return Y == CacheService.Current.User.UserName.ToLower(); });
                DbFlagInfos = GetOffUserFlags();
                //本地版本更改原文语言的
                if (DbFlagInfos.Any(X => X.LangCode == currentConfig?.SoureLangCode))
                {
                    DbFlagInfos.First(X => X.LangCode == currentConfig.SoureLangCode).IsSourceLang = true;
                }
                else
                {
                    DbFlagInfos.First().IsSourceLang = true;
                }
                // Only the offline branch writes the flag list to the cache here.
                CacheService.SetFlagInfo(DbFlagInfos);
            }
            //如果是在线版本
            else
            {
                DbFlagInfos = await LocalClientService.GetUserFlags(true);
            }
            // The label callback uppercases the code and reads the LangUnit2 property
            // "StringFlags_" + code from the current language, so "en" reads StringFlags_EN. A
            // code with no such property gives null from FirstOrDefault, and GetValue then throws.
            FlagLists = new ObservableCollection<FlagInfoVModel>(LocalClientService.FlagInfo4Lang(DbFlagInfos, (str) =>
            {
                return typeof(LangUnit2).GetProperties().FirstOrDefault(T => T.Name == "StringFlags_" + str.ToUpper())
                .GetValue(LangHelper.Language).ToString();
            }).Select(T => FlagInfoMapper.MapEntityToVModel(T)));
            // Runs after FlagLists has been replaced, so it sees the new list.
            HandleLRFlag();
        }

        private static List<FlagInfo> GetOffUserFlags()
        {
            // The check compares the enum member names, not culture codes. If any offline code
            // equals one of those three names, all flags are built without image paths.
            var toTelbezo = CacheService.Current.OffVersionLangCodes.Any(x => x == LanguageType.SimplifiedChinese.ToString() || x == LanguageType.TraditionalChinese.ToString() || x == LanguageType.English.ToString());
            if (toTelbezo)
            {
                return CacheService.Current.OffVersionLangCodes.Select(X =>
                     new FlagInfo()
                     {
                         LangCode = X
                     }).ToList();
            }
            else
            {
                // Otherwise each code gets three pack-URI images named after it, e.g. code X gives
                // .../Flags/X_small.png, X_selected.png and X_normal.png.
                return CacheService.Current.OffVersionLangCodes.Select(X => new FlagInfo()
                {
                    ImageUrlSmall = "/Client.Common;component/Images/Flags/" + X + "_small.png",
                    ImageUrlChecked = "/Client.Common;component/Images/Flags/" + X + "_selected.png",
                    ImageUrl = "/Client.Common;component/Images/Flags/" + X + "_normal.png",
                    LangCode = X
                }).ToList();
            }
        }
        #endregion

        #region[关于本机默认记忆库及上次选中翻译记忆库]
        /// <summary>
        /// 调用第一个记忆库
        /// </summary>
        /// <returns></returns>
        public async Task CallFirstMemory()
        {
            Log.Info("Login successed! Start CallFirstMemory!");
            Log.Info( "GetMemoryLibsAsync -> 参数 ：无,IsTestFirstMemory->" + CacheService.Current.IsTestFirstMemory.ToString());
            // On a request failure the callback reports a failed login and clears islogining. A
            // null result ends the method with no default memory chosen.
            var memorylibs = await this.ExecuteRequestHandleAsync(ClientManager.Proxy.GetMemoryLibsAsync(),
                            "GetMemoryLibsAsync", (ex) =>
                            {
                                LoginFailed();
                                islogining = false;
                            }, false, true);
            if (memorylibs == null)
            {
                return;
            }
            // The first-memory view opens on the UI thread if the server has no libraries or the
            // test flag is set. Otherwise the server list is used directly.
            if (!memorylibs.Any()|| CacheService.Current.IsTestFirstMemory)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    //记忆库为空时显示弹框 添加记忆库
                    Log.Info("GetMemoryLibsAsync -> 结果 ：OK1,CallNewMemory");
                    Console.WriteLine($"GetMemoryLibsAsync-> CallNewMemory!");
                    LocalHelper.ShowView(ViewType.FirstStored, (obj) =>
                    {
                        var fvm = obj as FirstMemoryViewModel;
                        if (fvm != null)
                        {
                            // The chosen ID is stored first, so HandleTranslateDefaultId sees it
                            // as the current default.
                            var memoryid = fvm.DomainCBModel.ID.ToString();
                            var memoryIDKey = GetTranslateDefaultIDString();
                            LocalClientService.SetDicStrsTableData(memoryIDKey, memoryid);
                            // A one-item list is built only when the server list was empty. In the
                            // test-flag case the server list is kept, and the stored choice
                            // survives only if that list contains it; otherwise the first library
                            // replaces it. ulong.Parse throws if the ID text is not numeric.
                            if (!memorylibs.Any())
                            {
                                memorylibs = new List<MemoryLib>() { new MemoryLib() {  Id = ulong.Parse(memoryid) } };
                            }
                            HandleTranslateDefaultId(memorylibs);
                        }
                    }, (obj) =>
                    {
                        // Closing or cancelling the view sends DisposeNotify instead of picking a
                        // memory.
                        MessageBase.Notify("DisposeNotify");
                    });
                });
            }
            else
            {
                Console.WriteLine($"GetMemoryLibsAsync-> ok!");
                Log.Info( "GetMemoryLibsAsync -> 结果 ：OK2, NO CallNewMemory");
                // islogining is set here only on the path that skips the first-memory view.
                islogining = true;
                HandleTranslateDefaultId(memorylibs);
            }

        }

        /// <summary>
        /// Keeps the stored default memory ID only if it is one of memorylibs; otherwise the first
        /// library's ID is written. With libs [3, 7]: stored "7" stays with no write, stored "9"
        /// becomes "3", and an empty value becomes "3". The result lives only in storage, and the
        /// list must be non-empty.
        /// </summary>
        private void HandleTranslateDefaultId(List<MemoryLib> memorylibs)
        {
            var memoryIDKey = GetTranslateDefaultIDString();
            string translateDefaultID = LocalClientService.GetDicStrsTableData(memoryIDKey);
            if (string.IsNullOrEmpty(translateDefaultID))
            {
                translateDefaultID = memorylibs.First().Id.ToString();
                LocalClientService.SetDicStrsTableData(memoryIDKey, translateDefaultID);
            }
            else if (memorylibs.Any(X => X.Id.ToString() == translateDefaultID))
            {
                // Reassigns the same ID string, so this branch changes nothing in storage.
                translateDefaultID = memorylibs.First(X => X.Id.ToString() == translateDefaultID).Id.ToString();
            }
            else
            {
                translateDefaultID = memorylibs.First().Id.ToString();
                LocalClientService.SetDicStrsTableData(memoryIDKey, translateDefaultID);
            }

        }

        /// <summary>
        /// 在不同中版本中的迭代版本中用默认的翻译记忆库
        /// </summary>
        /// <returns></returns>
        private string GetTranslateDefaultIDString()
        {
            // Each edition gets its own storage key, so each keeps a separate default memory. For
            // example, DomainType "Basic" gives "BasicDefaultTranslateDomainString".
            var DefaultTranslateDomainString = "DefaultTranslateDomainString";
            string memoryPrefix = string.Empty;
            var isCustom = CacheService.Current.IsCustom;
            var isPro = CacheService.Current.DomainType == "Pro";
            string memoryStringKey = string.Empty; 
            // The custom check comes first, so a custom build uses its short name even when
            // DomainType is "Pro".
            if (isCustom)
            {
                var customPrefix = CacheService.Current.CustomNameShort;
                memoryStringKey = customPrefix + DefaultTranslateDomainString;
            }
            else if (isPro)
            {
                // Pro builds prefix the key with the stored "CurrentProVersion" value instead of
                // the literal DomainType.
                var proPrefix = LocalClientService.GetDicStrsTableData("CurrentProVersion");
                memoryStringKey = proPrefix + DefaultTranslateDomainString;
            }
            else
            {
                var defaultPrefix = CacheService.Current.DomainType.ToString();
                memoryStringKey = defaultPrefix + DefaultTranslateDomainString;
            }
            return memoryStringKey;
        }


        /// <summary>
        /// 弹出添加记忆库或第一个记忆库的窗口
        /// </summary>
        /// <param name="Successed"></param>
        private void CallNewMemory(Action<string> Successed)
        {
            // In the add-memory case the dialog result is ignored and Successed is never called.
            if (!IsAddFirstMemory)
            {
                CallFirstMemoryRequest.Raise(new CallBackNotification()
                {
                    Title = LangHelper.Language.StringWindow_AddMemoryLib,
                    MessageTag = "AddMemory",
                }, r => { if (r.Confirmed) { } });
            }
            else
            {
                CallFirstMemoryRequest.Raise(new CallBackNotification()
                {
                    Title = LangHelper.Language.StringWindow_FirstMemoryLib,
                    MessageTag = "FirstMemory",
                }, r => {
                    // Cancelling the first-memory dialog ends the process with code -1. On
                    // confirm, CallBackItem's text is handed to Successed.
                    if (!r.Confirmed)
                    {
                        Environment.Exit(-1);
                    }
                    Successed?.Invoke(r.CallBackItem.ToString());
                }
                 );
            }
        }
        #endregion

        #region [退出程序]
        /// <summary>
        /// 退出程序方法
        /// </summary>
        /// <returns></returns>
        public bool CanExitAction()
        {
            // ret starts true and is changed only by the confirmation callbacks. DisposeNotify is
            // sent whenever exit is approved, either by the user or because nothing is
            // translating.
            bool ret = true;
            if (IsTranslating)
            {
                RequestViewHelper.Confirm(LangHelper.Language.StringMsg_ConfirmExitTELBEZOWhenTranslating, () => {
                    MessageBase.Notify("DisposeNotify");
                    ret= true;
                }, ()=> ret = false);
            }
            else
            {
                 MessageBase.Notify("DisposeNotify");
                 ret = true;
            }
            return ret;
        }
        #endregion

        #region [用户配置以及用户全局配置]
        /// <summary>
        /// 更新当前用户配置 包括本地用户配置项 和记忆库全局配置项
        /// </summary>
        /// <param name="UserConfig"></param>
        /// <returns></returns>
        public async Task UpdateUserConfig(UserConfig UserConfig)
        {
            // The two updates run one after another: the local per-user configuration first, then
            // the shared common configuration.
            await this.ExecuteRequestAsync(LocalClientService.UpdateUserConfig(UserConfig), "UpdateUserConfig", null, true, true);
            await this.ExecuteRequestAsync(LocalClientService.SetCommonUserConfig(UserConfig), "SetCommonUserConfig", null, true, true);
        }

        #endregion

        #region [双语界面菜单复选]
        /// <summary>
        /// 处理双语界面菜单点击
        /// </summary>
        /// <param name="doublelang"></param>
        private void HandleDoubleLangMenus(MenuInfoVModel doublelang)
        {

            // All items are unchecked first so that exactly one ends up checked. Any DoubleLang
            // value other than CloseDoubleLang or BeforeParagraph checks the "afterdl" item. The
            // submenu must contain all three tags and the config must exist, or a null reference
            // is thrown.
            doublelang.Items.ToList().ForEach(T => T.IsChecked = false);
            var X = doublelang.Items.FirstOrDefault(t => t.Tag.ToString() == "closedl");
            var Y = doublelang.Items.FirstOrDefault(t => t.Tag.ToString() == "beforedl");
            var Z = doublelang.Items.FirstOrDefault(t => t.Tag.ToString() == "afterdl");
            var config = LocalClientService.GetUserConfiguration((y, k) => y == CacheService.Current.User.UserName.ToLower());
            if (config.DoubleLang == DoubleLangEnum.CloseDoubleLang)
            {
                X.IsChecked = true;
            }
            else if (config.DoubleLang == DoubleLangEnum.BeforeParagraph)
            {

                Y.IsChecked = true;
            }
            else
            {
                Z.IsChecked = true;
            }
        }
        #endregion

        #region [处理翻译模式菜单勾选问题]
        /// <summary>
        /// 处理翻译模式菜单勾选问题
        /// </summary>
        /// <param name="translatemode"></param>
        private void HandleTranslateModeMenus(MenuInfoVModel translatemode)
        {
            translatemode.Items.ToList().ForEach(T => T.IsChecked = false);
            var sync1 = translatemode.Items.FirstOrDefault(t => t.Tag.ToString() == "exactmode");
            var async1 = translatemode.Items.FirstOrDefault(t => t.Tag.ToString() == "normalmode");
            var config = LocalClientService.GetUserConfiguration((y, k) => y == CacheService.Current.User.UserName.ToLower());
            // The mode is stored by name in ExtendInfo under "TranslateMode" and parsed with
            // Enum.Parse, which throws on a name the enum lacks.
            var selectmodelinfo = (StaticService.TranslateMode)(Enum.Parse(typeof(StaticService.TranslateMode), LocalClientService.GetExtendInfo(config.ExtendInfo, "TranslateMode").ToString()));
            // Matching is a case-insensitive substring test of the mode name inside the tag, so a
            // mode named Normal would match "normalmode". If no tag matches, every item stays
            // unchecked.
            var selectmenu = translatemode.Items.FirstOrDefault(t => t.Tag.ToString().ToLower().Contains(selectmodelinfo.ToString().ToLower()));
            if (selectmenu != null)
            {
                selectmenu.IsChecked = true;
            }
        }
        #endregion

        #region [重启过程]

        /// <summary>
        /// 处理重启已经启动的情况
        /// </summary>
        private void HandleRestart()
        {
            try
            {
                // Auto-login is switched off before any restart path.
                LocalClientService.SetAdditional("IsAutoLogin", "false");
                var restartatcher = System.IO.Path.Combine(Environment.CurrentDirectory, "Client.Restart.exe");
                // The helper path is used only when both the helper and ProjectName.exe are in the
                // current directory; otherwise the in-process restart is used.
                if (File.Exists(restartatcher) && File.Exists(Path.Combine(Environment.CurrentDirectory, CacheService.Current.ProjectName + ".exe")))
                {
                    var restartproycess = GetRestartWatcher(restartatcher);
                    try
                    {
                        // A start failure is logged and falls back to NormalRestart. This method
                        // does not end the current process after the helper starts.
                        restartproycess.Start();
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message, ex);
                        NormalRestart();
                    }
                }
                else
                {
                    NormalRestart();
                }
            }
            catch
            {
                NormalRestart();
            }
        }

        /// <summary>
        /// 控制重启过程
        /// </summary>
        /// <param name="restartwatcherPath"></param>
        private static Process GetRestartWatcher(string restartwatcherPath)
        {
            // Builds a process whose arguments are six double-quoted, space-separated values: this
            // process ID, the restarting label, three palette colour strings and the full path of
            // ProjectName.exe. For example, process 1234 gives an argument string beginning
            // "\"1234\"".
            var process = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = restartwatcherPath;
            // The palette must be under "paletteManager" in the first merged dictionary. Otherwise
            // the cast yields null and the reflective reads below throw.
            var paletteManager = Application.Current.Resources.MergedDictionaries[0]["paletteManager"] as PaletteManager;
            var header = typeof(Pallette).GetProperties().FirstOrDefault(T => T.Name == "ESWindowHeaderBack")
              .GetValue(paletteManager.Pallette).ToString();
            var normal = typeof(Pallette).GetProperties().FirstOrDefault(T => T.Name == "ESWindowNormalBack")
              .GetValue(paletteManager.Pallette).ToString();
            var main = typeof(Pallette).GetProperties().FirstOrDefault(T => T.Name == "ESMainColor")
              .GetValue(paletteManager.Pallette).ToString();
            var parames = new List<string>
            {
                  Process.GetCurrentProcess().Id.ToString(),LangHelper.Language.StringLabel_Restarting,header,normal,main,Path.Combine(Environment.CurrentDirectory, CacheService.Current.ProjectName + ".exe")
            };
            var c = string.Join(" ", parames.Select(T => "\"" + T + "\""));
            startInfo.Arguments = c;
            process.StartInfo = startInfo;
            return process;
        }

        /// <summary>
        /// 普通重启方式
        /// </summary>
        private static void NormalRestart()
        {
            // A new service instance is used because the method is static. The WinForms restart
            // launches a new instance before this process exits with -1.
            new LocalClientService().SetAdditional("IsAutoLogin", "false");
            System.Windows.Forms.Application.Restart();
            Log.Info("LogoutCommand!->Exit!");
            Environment.Exit(-1);
        }



        #endregion

        #region [处理文件]
        /// <summary>
        /// 文件处理
        /// </summary>
        /// <param name="Arg"></param>
        private void HandleTransFileType(object Arg)
        {
            // The argument is cast through dynamic, so a value that cannot convert to
            // TransFileType throws at runtime.
            TransFileType = (TransFileType)(dynamic)Arg;
            IsHasFile = true;
        }
        /// <summary>
        /// 进度处理
        /// </summary>
        /// <param name="Arg"></param>
        private void HandleTranslatePercent(object Arg)
        {
            // The value's text is parsed with the current culture, so "45.5" parses only where '.'
            // is the decimal separator.
            TranslatePercent = double.Parse(((dynamic)Arg).ToString());
        }

        /// <summary>
        /// 文件名处理
        /// </summary>
        /// <param name="Arg"></param>
        private void HandleTransFileName(object Arg)
        {
            // A null argument clears the name and removes the top-level "opentranslatefile" menu
            // after detaching its command. The cached name in CacheService is left unchanged.
            if (Arg == null)
            {
                TransFileName = null;
                if (Menus.FirstOrDefault(X => X.Tag.ToString() == "opentranslatefile") != null)
                {
                    var view = Menus.First(X => X.Tag.ToString() == "opentranslatefile");
                    view.ActionCommand = null;
                    Menus.Remove(view);
                }
            }
            else
            {
                // A non-null name is copied into the cache as well as the property.
                TransFileName = ((dynamic)Arg).ToString();
                CacheService.Current.TransFileName = TransFileName;

            }
        }
        #endregion

        private async Task ReLogin()
        {
            // Only writes a console line, chosen by whether this is an offline build of
            // OffType.Normal and, if so, by IsFigureLogin. Nothing is awaited.
            if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == Client.Service.StaticService.OffType.Normal)
            {
                if (IsFigureLogin)
                {
                    System.Console.WriteLine("Re login finger");
                }
                else
                {
                    System.Console.WriteLine("Re login normal 2");
                }
            }
            else
            {
                System.Console.WriteLine("Re login normal `");
            }
        }

    }
}
