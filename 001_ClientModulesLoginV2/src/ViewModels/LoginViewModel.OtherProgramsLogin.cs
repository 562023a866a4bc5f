/*
 * Handles what follows a successful logon. Subscriptions route logon and network events to this
 * view model. LoginSuccessed loads client configuration, the user's menus, forms and secret level,
 * and fills CacheService.Current. SaveUserLoginData writes the same authority data to the local
 * sync store. Check, HandleValidDay and ExpiredPassword decide the password and secret-level
 * prompts when IsOffVersion is set, and ShowResetPassworWindow shows the reset dialog. The fields
 * ClientLoginResult and ClientAuthorityResult are shared by all these methods. Order matters in
 * LoginSuccessed: ClientLoginResult is set first, the authority result is built on a worker, and
 * only then does userDefaultLanguageCodeInit switch language and menus on the UI thread.
 */
using Client.Base.LanguageManager;
using Client.Base.Msg;
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Components.PPV;
using Client.Controls;
using Client.Controls.Base;
using Client.Controls.ViewModel;
using Client.Domain;
using Client.EntityModels.Login;
using Client.EntityModels.Menu;
using Client.EntityModels.SwichModule;
using Client.Lis.BaseServices;
using Client.MapModels;
using Client.Modules.Components;
using Client.Modules.LoginV2.Behaviors;
using Client.Modules.LoginV2.Views;
using Client.Modules.V239;
using Client.Service.Contracts;
using Client.Service.StaticService;
using Client.V239.Resources.Languages;
using Core.ClientService.Client;
using Core.ClientService.DataContract;
using Core.ClientService.Model;
using Core.Model;
using Lib.API;
using Lib.Core.LocalEvent;
using Lib.Log;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using Prism.Events;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using Application = System.Windows.Application;
using ComboBox = System.Windows.Controls.ComboBox;
using MenuItem = System.Windows.Controls.MenuItem;
using Task = System.Threading.Tasks.Task;

namespace Client.Modules.LoginV2.ViewModels
{
    /// <summary>
    /// 登录ViewModel
    /// </summary>
    public partial class LoginViewModel : ViewModelBase
    {
        CacheService cacheService = CacheService.Current;
        /// <summary>
        /// Used by LoginSuccessed when the user ticks the option to stop password-change reminders.
        /// </summary>
        IClusterAccessService clusterAccessService = ClusterContext.GetClusterAccessService();
        /// <summary>
        /// Names the two resource dictionaries this view uses and fills the language choice list
        /// from LangHelper.OptionalLanguages.
        /// </summary>
        protected override void SubscribeEvents()
        {
            this.Resources = new List<string>();
            this.Resources.Add("bs.Login.Resource");
            this.Resources.Add("bs.Controls.Resource");

            this.LanguageOptions = new ObservableCollection<ValueDescription>(LangHelper.OptionalLanguages);
        }
        /// <summary>
        /// ShowLoginViewEvent passes its payload to AutoLogin.
        /// </summary>
        protected override void SubscribeEventsUnDisposable()
        {
            ShowLoginViewEvent.Current
                .Subscribe(x =>
                {
                    AutoLogin(x);
                });
            // Observed on the dispatcher so ServiceAvaliable changes on the UI thread. Only this
            // subscription is passed to AddTo(this).
            NetStateChangedEvent.Current
                .ObserveOnDispatcher().Subscribe(n =>
                {
                    ServiceAvaliable = n.Available;
                }).AddTo(this);
            // LoginSuccessed runs only for logon events that report success.
            LogonEvents.Current
           .Subscribe(x =>
           {
               if (x.IsSuccess)
               {
                   this.LoginSuccessed(x.UserInfo);
               }

           });
            // This second subscription runs for every logon event, success or not, and clears
            // IsChecked and ServiceLoadState.
            LogonEvents.Current
       .Subscribe(n =>
       {
           this.IsChecked = false;
           this.ServiceLoadState = "";
       });


        }
        /// <summary>
        /// Rebuilds the settings and tool-set menus from AllMenuInfo, then opens the starting
        /// module through SelectLastMainModel.
        /// </summary>
        private void SwichSettingMenus()
        {
            this.OpenMenuInfo.Clear();
            this.ToolSetMenuInfo.Clear();


            // The converted menus are split by Tag. Entries with an empty tag or one of the listed
            // settings tags go to OpenMenuInfo, and those tagged toolset go to ToolSetMenuInfo.
            var allVMMenus = MenuInfoVMR.Router.SwichModuel.TryTranslateObj(this.AllMenuInfo);

            // Filter
            this.OpenMenuInfo = new WpfObservableCollection<MenuInfoVModel>(
                allVMMenus
                .Where(x => (x.Tag == "")
                || (x.Tag == "globalconfig")
                || (x.Tag == "custsetting")
                || (x.Tag == "mainlogconfig")
                || (x.Tag == "toppubmenuconfig")
                || (x.Tag == "mainmenuset")
                || (x.Tag == "third")));

            this.ToolSetMenuInfo = new WpfObservableCollection<MenuInfoVModel>(
                 allVMMenus
                .Where(X => X.Tag == "toolset"));
            // If the filtered settings list holds a menu tagged loadlangedatFiles, it gets the
            // tool-set entries tagged opentranslatefile as its children.
            var menu = OpenMenuInfo.Where(X => X.Tag == "loadlangedatFiles").FirstOrDefault();
            if (null != menu)
            {
                menu.Children = new WpfObservableCollection<MenuInfoVModel>(this.ToolSetMenuInfo.Where(X => X.Tag.ToString() == "opentranslatefile"));
            }


            SelectLastMainModel();
        }
        /// <summary>
        /// Picks the module to open first from the user's stored menus. The last two menus are kept
        /// at the end, and the rest are deduplicated and sorted by SortNum.
        /// </summary>
        private void SelectLastMainModel()
        {
            ClientAuthorityResult ret = null;
            ret = this.ClientService.GetUserMenusFromJsonData(ClientLoginResult.UserInfo.EmpNo);
            var MergeServiceMenusobj = ret?.MenuInfos;
            // With fewer than two menus no module is switched.
            if (MergeServiceMenusobj == null || MergeServiceMenusobj.Count < 2) return;
            List<Client.EntityModels.Menu.MenuInfo> MergeServiceMenusobj2 = new List<Client.EntityModels.Menu.MenuInfo>();
            // Example: [A(3), B(1), C(2), X, Y] becomes [B, C, A, X, Y], so B opens. With exactly
            // two menus the list is [X, Y] and X opens.
            MergeServiceMenusobj2.Add(MergeServiceMenusobj[MergeServiceMenusobj.Count - 2]);
            MergeServiceMenusobj2.Add(MergeServiceMenusobj[MergeServiceMenusobj.Count - 1]);
            // Remove changes the MenuInfos list of the fetched result itself.
            MergeServiceMenusobj.Remove(MergeServiceMenusobj2[0]);
            MergeServiceMenusobj.Remove(MergeServiceMenusobj2[1]);
            var MergeMenu = MergeServiceMenusobj?.Distinct().ToList();
            if (MergeMenu == null) return ;
            MergeMenu.Sort((x, y) => { return  x.SortNum.CompareTo(y.SortNum); });
            foreach (var a in MergeServiceMenusobj2)
            {
                MergeMenu.Add(a); 
            } 
           var InitControlUserMainModelObj = MergeMenu.FirstOrDefault();  
            var InitLastSelectMenu = MenuInfoVMR.Router.SwichModuel.TryTranslateObj(InitControlUserMainModelObj);
            // The chosen menu is marked selected and passed to OpenModuleManager with true.
            InitLastSelectMenu = new MenuInfoVModel().SelectThisMenu(InitLastSelectMenu);
            OpenModuleManager.Current.Switch(InitLastSelectMenu, true);
        }

        #region 事件集合
        #region InputAct
        /// <summary>
        /// InputActHelper runs on a thread-pool task so the command returns at once. An exception
        /// there stays inside the task.
        /// </summary>
        private void InputActCommandAct(object parameter)
        {
            Task.Factory.StartNew(() =>
            {
                InputActHelper.Current.Act();
            });
        }
        #endregion

        /// <summary>
        /// The prompt text depends on CallAppService's language: zh-CN gets the Chinese text and
        /// any other language the English one. The first action ends the process with exit code -1;
        /// the second does nothing.
        /// </summary>
        private void ExitSystemCommandAct(object parameter)
        {
            if (CallAppService.Current.Language == "zh-CN")
            {
                RequestViewHelper.Info("是否退出登录？", new Action(() =>
                {
                    Environment.Exit(-1);
                }), new Action(() =>
                {

                }), MessageType.Info);
            }
            else
            {
                RequestViewHelper.Info("Are you sure you want to logout?", new Action(() =>
                {
                    Environment.Exit(-1);
                }), new Action(() =>
                {

                }), MessageType.Info);
            }
        }
        private void StopTransferServiceCommandAct(object parameter)
        {
            // The wait cursor stays until the async callback clears it.
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            ClientService.ClientProxy.StopTransferServiceAsync(
           ret =>
           {
               Mouse.OverrideCursor = null;
               // A result with errors is shown through MessageView and nothing more. Otherwise
               // UserResult has to hold a bool, because the cast throws for anything else.
               if (ret.Errors != null && ret.Errors.Count > 0)
               {
                   MessageView.Show(ret);
                   return;
               }
               var rt = (bool)ret.UserResult;
               if (rt)
               {
                   RequestViewHelper.Info("安全退出服务成功！", size: InfoSize.Small);
               }
               else
               {
                   RequestViewHelper.Info("安全退出服务失败！", size: InfoSize.Small);
               }
           });
        }
        private void StartupExternalServiceCommandAct(object parameter)
        {
            // Only shows where the service is started; this command starts nothing itself.
            System.Windows.MessageBox.Show(@"Start at clientconfig\IntegraDocService");
        }
        #endregion
        private void UserPermissionLogout()
        {
            // Only the strict and simple modal login types refresh the permission-login command's
            // CanExecute.
            if ((LoginType == VLoginType.StrictModal) ||
                (LoginType == VLoginType.SimpileModal))
            {
                UserPermissionLoginCommand.RaiseCanExecuteChanged();
            }
        }
        private bool UserPermissionLogin(object parameter)
        {
            // Calls LoginCompleted with the current LoginType and always reports true.
            this.LoginCompleted(LoginType);

            return true;
        }
        private void InitDefaultServer()
        {
        }
        public VLoginType LoginType { get; set; }
        /// <summary>
        /// Declared async void, so callers cannot await it. The work up to the first await runs
        /// synchronously and the rest continues after they return.
        /// </summary>
        public async void LoginSuccessed(UserInfo userInfo)
        {
            // A LocalEventsView wait window is created now but shown only 10 ms later, from a
            // Forms timer queued on the dispatcher, so this method carries on meanwhile. Its
            // Closed handler unloads the view model and detaches itself.
            LocalEventsViewModel dataContext = new LocalEventsViewModel() { Lastcachetime = DateTime.Now };
            Views.LocalEventsView MessageWindow = new Views.LocalEventsView()
            {
                DataContext = dataContext,
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            void MessageWindowClosed(object sender, EventArgs e)
            {
                dataContext.UnLoadedAction();
                dataContext = null;
                MessageWindow.Closed -= MessageWindowClosed;
            }
            MessageWindow.Closed += MessageWindowClosed;
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                Timer timer = new Timer();
                // The timer disposes itself on its first tick, so it fires once. The window is
                // shown only if its DataContext is still set, which the closing loop at the end
                // clears.
                timer.Tick += (object sender, EventArgs e) =>
                {
                    timer.Dispose();
                    if (MessageWindow.DataContext != null)
                    {
                        MessageWindow.ShowDialog();
                    }
                };
                timer.Interval = 10;
                timer.Start();
            }));

            ClientLoginResult = ClientService.ClientLoginResult;
            ClientLoginResult.UserInfo = userInfo;
            // LoginSpan is server time minus client time in seconds. For example, server 10:00:05
            // and client 10:00:00 give 5; it is negative when the client clock is ahead.
            UserLoginHelper.LogOn.LoginSpan = (ClientLoginResult.ServerTime - ClientLoginResult.ClientTime).TotalSeconds;
            LogonExpression.CurrentUser = ClientLoginResult.UserInfo;

            try
            {
                // Password prompts apply only when IsOffVersion is set and the login was not by
                // fingerprint. They are checked in order: a required reset first, then validity of
                // 3 days or less, then RemindModifyPwd equal to 4.
                if (CacheService.Current.IsOffVersion)
                {
                    if (!IsFigureLogin)
                    {
                        if (this.ClientLoginResult.IsResetPassword == true)
                        {
                            Lib.Log.Log.Info("IsResetPassword->" + this.ClientLoginResult.IsResetPassword);
                            // Each prompt first turns off the notice window's used-check.
                            NoticeShowControlWindow.IsUsedNoticeWindowClose.SetIsUsedCheck(false);
                            RequestViewHelper.Info(
                            LangHelper.Language.StringView_ResetPasswordTips,
                             new Action(() =>
                             {
                                 ShowResetPassworWindow("/LogOn/ResetPassword.aspx?");
                             }),
                            new Action(() =>
                            {
                                LoginFailed();
                            }));
                        }
                        else
                        {
                            if (ClientLoginResult.PwdValidDay != null)
                            {
                                // The day count is cast to int for the message, so 2.6 days shows
                                // as 2.
                                if (ClientLoginResult.PwdValidDay <= 3)
                                {
                                    NoticeShowControlWindow.IsUsedNoticeWindowClose.SetIsUsedCheck(false);
                                    RequestViewHelper.Info(
                                        string.Format(LangHelper.Language.StringView_ResetPasswordTipsValidDay, (int)ClientLoginResult.PwdValidDay),
                           new Action(() =>
                           {
                               ShowResetPassworWindow("/LogOn/ResetPassword.aspx?");
                           }),
                          new Action(() =>
                          {
                              LoginFailed();
                          }));
                                }
                                else
                                {
                                    // Only the value 4 opens the non-modal tip window; other
                                    // values show nothing.
                                    if (ClientLoginResult.RemindModifyPwd == 4)
                                    {
                                        NoticeShowControlWindow.IsUsedNoticeWindowClose.SetIsUsedCheck(false);
                                        MessageViewModel tipDataContext = new MessageViewModel();
                                        tipDataContext.MessageType = Controls.Base.ViewType.LoginPasswordTip;
                                        tipDataContext.TipMessage = string.Format(LangHelper.Language.StringView_ResetPasswordTipsValidDay, (int)ClientLoginResult.PwdValidDay);
                                        Views.MyMessageWindow tipWindow = new Views.MyMessageWindow() { DataContext = tipDataContext, Owner = Application.Current.MainWindow };
                                        bool ret = false;
                                        tipWindow.Show();
                                        // On close, a ticked IsRemaind asks the cluster service to
                                        // stop reminding. The password-tip view then offers the
                                        // reset window or fails the login, and the main window is
                                        // reactivated.
                                        tipWindow.Closed += async (object sender, EventArgs e) =>
                                        {
                                            if (tipDataContext.IsRemaind == true)
                                            {
                                                await clusterAccessService.AccessUnRemindModifyPwdAsync();
                                            }

                                            if (ret == false)
                                            {
                                                LocalHelper.ShowView(ViewType.LoginPasswordTip, (obj) =>
                                               {
                                                   ShowResetPassworWindow("/LogOn/ResetPassword.aspx?");
                                               }, (obj) =>
                                               {
                                                   LoginFailed();

                                               });
                                            }
                                            Application.Current.MainWindow.Activate();

                                        };
                                    }
                                }
                            }
                        }

                    }
                }
                // ConfigService needs the client service before the configuration reads below.
                ConfigService.Current.ClientService = ClientService;
                try
                {
                    // Every required configuration read must return non-null. The first null fails
                    // the login and returns before any menus load.
                    if ((ClientService.GetClientConfigurationData(true) as object) == null || (ClientService.GetClientConfigurationData(false) as object) == null)
                    {
                        LoginFailed();
                        return;
                    }
                    if (!DistDBAreaService.Current.IsLoadDistDBAreaData())
                    {
                        LoginFailed();
                        return;
                    }
                    if ((ConfigService.Current.GetClientConfigurationData("Home.Sampling.PrintLabelMode") as object) == null)
                    {
                        LoginFailed();
                        return;
                    }
                    if ((ConfigService.Current.GetClientConfigurationData("Home.Wait_specimen.ReadFingerprint") as object) == null)
                    {
                        LoginFailed();
                        return;
                    }
                    // Menu loading runs on a worker. Dispatcher.Invoke inside blocks the worker
                    // until the UI thread runs it, which works because this method awaits the task
                    // instead of blocking the UI thread.
                    bool rt = await Task.Factory.StartNew(new Func<bool>(() =>
                    {
                        var ret = new bool();
                        IOCHelper.Current.Container.Resolve<Client.Domain.IHSTSyncRealtimeDataService>().Load();
                        ClientAuthorityResult clientAuthorityResult = null;
                        // IsUseHttpMenu chooses between the proxy and the local client service as
                        // the menu source. A null result fails the login.
                        if (SystemSettngModel.IsUseHttpMenu)
                        {
                             clientAuthorityResult = ClientService.ClientProxy.GetUserMenusFromJsonData(ClientLoginResult.UserInfo.EmpNo);
                        }
                        else
                        {
                             clientAuthorityResult = ClientService.GetUserMenusFromJsonData(ClientLoginResult.UserInfo.EmpNo);
                        }
                    
                        if (clientAuthorityResult == null)
                        {
                            LoginFailed();
                            return false;
                        }

                        clientAuthorityResult.Init();
                        // An empty ProcedureInfo is supplied so the Converter call further down
                        // has an object to convert.
                        if (clientAuthorityResult.ProcedureInfo == null)
                        {
                            clientAuthorityResult.ProcedureInfo = new EntityModels.Menu.MenuInfo();
                        }
                        Dispatcher.Invoke(() =>
                        {
                            //如果使用新方式传送菜单，则还需要构建菜单集合
                            if (SystemSettngModel.IsUseHttpMenu)
                            {
                                //先把默认的菜单删除一下
                                shortcutMenuInfos.Clear();
                                // With HTTP menus, the shortcut menus are cleared and replaced by
                                // the list deserialized from JsonDataLess.
                                ShortcutMenuInfo info = JsonConvert.DeserializeObject<ShortcutMenuInfo>(clientAuthorityResult.JsonDataLess);
                                foreach (var item in info.MenuInfos)
                                {
                                    shortcutMenuInfos.Add(item);
                                }
                                Log.WriteLog("【工作台】常用菜单加载完成！", Lib.Core.LocalEvent.LogLevel.Info);
                            }
                        });





                        clientAuthorityResult.AppName = ClientLoginResult.UserInfo.AppName;
                        SecretLevel secret = SecretLevel.TopSecret;
                        // The secret level arrives in a callback that can run after this task has
                        // returned, so CacheService.SecretLevel is set later. Errors fail the
                        // login. A NULL level raises a warning and exits the process with -1
                        // straight after.
                        ClientService.GetUserSecretAsync(
                            ret3 =>
                            {
                                if (ret3.Errors != null && ret3.Errors.Count != 0)
                                {
                                    LoginFailed();
                                    return;
                                }
                                secret = (SecretLevel)(ret3.UserResult);
                                if (secret == SecretLevel.NULL)
                                {
                                    LoginFailed();
                                    ret = false;
                                    string msg = "Users must set at least one secret level！Please contact the administrator to add secret levels！";
                                    if (CallAppService.Current.Language == "zh-CN")
                                    {
                                        msg = "用户必须至少设置一个机密级别！请与管理员联系以添加机密级别！\r\n The user must be set at least one secret level！Please contact the administrator to add secret levels！";
                                    }
                                    RequestViewHelper.Info(msg,
                                        new Action(() => Environment.Exit(-1)),
                                        new Action(() => Environment.Exit(-1)), MessageType.Warn);
                                    Environment.Exit(-1);
                                }
                                CacheService.Current.SecretLevel = (short)secret;
                            });

                        // UserMainModel falls back to an empty menu when the user has no main
                        // menus.
                        CacheService.Current.MenuInfo = (ClientLoginResult)ClientLoginResult;
                        CacheService.Current.MenuInfo.ClientMenuInfo = new Lib.API.Menus.ClientMenuInfoParams()
                        {
                            UserMainModel = (clientAuthorityResult.UserMainMenus != null ? clientAuthorityResult.UserMainMenus : new EntityModels.Menu.MenuInfo())
                        };
                        CacheService.Current.MenuInfo.FormFields = new List<View_S_CLIENTFORM_FIELD>();
                        CacheService.Current.MenuInfo.FilePaths = clientAuthorityResult.FilePathInfos;
                        CacheService.Current.MenuInfo.ClientMenuInfo.Menus = new List<EntityModels.Menu.MenuInfo>();
                        // For zh-CN, each menu without a TransCaption takes one from the
                        // executable's appSettings entry keyed by its Caption. The section is
                        // refreshed and the configuration reopened for every such menu, and a
                        // missing key leaves the caption empty.
                        if (CallAppService.Current.Language == "zh-CN")
                        {
                            clientAuthorityResult.AllMenus.Where(X => X.TransCaption == "" || X.TransCaption == null).ToList().ForEach(x =>
                            {
                                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                                Configuration cf = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                                translateValue = cf.AppSettings.Settings[x.Caption.ToString()]?.Value;
                                if (translateValue != null)
                                {
                                    x.TransCaption = cf.AppSettings.Settings[x.Caption.ToString()].Value;
                                }
                            });
                        }
                        

                        // The cached menu list always holds four entries in this order: procedure,
                        // command, bar button, bar sub-item.
                        CacheService.Current.MenuInfo.ClientMenuInfo.Menus = new List<EntityModels.Menu.MenuInfo>()
                        {
                            clientAuthorityResult.ProcedureInfo.Converter<EntityModels.Menu.MenuInfo>(),
                            clientAuthorityResult.CommandInfo.Converter<EntityModels.Menu.MenuInfo>(),
                            clientAuthorityResult.BarButtonInfo.Converter<EntityModels.Menu.MenuInfo>(),
                            clientAuthorityResult.BarSubItemInfo.Converter<EntityModels.Menu.MenuInfo>()
                        };
                        // Every field of every form becomes one row. For example, ControlType
                        // "HIDDEN" with ReadOnly true gives VISIBLE "0" and READONLY "1";
                        // FieldOrder is narrowed to short.
                        if (clientAuthorityResult.AllForms != null)
                        {
                            List<View_S_CLIENTFORM_FIELD> thsform = new List<View_S_CLIENTFORM_FIELD>();

                            foreach (var form in clientAuthorityResult.AllForms)
                            {
                                foreach (var field in form.FieldInfos)
                                {
                                    thsform.Add(new View_S_CLIENTFORM_FIELD()
                                    {
                                        ARRANGENO = (short)field.FieldOrder,
                                        CLIENTNO = ClientLoginResult.UserInfo.ClientNo,
                                        DESCRIPTION = field.FieldDescription,
                                        VISIBLE = (field.ControlType == "HIDDEN") ? "0" : "1",
                                        READONLY = (field.ReadOnly == true) ? "1" : "0",
                                        EXPORTHEADER = form.GridCaption,
                                        FIELDNAME = field.FieldName,
                                        FORMNAME = form.FormCaption
                                    });

                                }
                            }
                            CacheService.Current.FormFields_V239 = thsform;
                        }

                        ret = true;


                        // On the UI thread the result goes through the ResultProLess round trip
                        // into ClientAuthorityResult. userDefaultLanguageCodeInit then loads the
                        // language and rebuilds the menus.
                        Dispatcher.Invoke(() =>
                        {
                            ClientAuthorityResult = ResultProLess.ConvertToProLess(ResultProLess.ConvertToPro(clientAuthorityResult));
                            userDefaultLanguageCodeInit();
                        });

                        return ret;
                    }));
                    if (!rt)
                    {
                        LoginFailed();
                        return;
                    }
                }
                catch (Exception ex) { Lib.Log.Log.Info(ex.Message); LoginFailed(); }
                // Reached after the menu task or after the inner catch, but not after the early
                // returns above. It closes every open LocalEventsView and clears its DataContext,
                // which also keeps a not-yet-shown wait window from opening.
                LocalDBHelper.Dispatcher.BeginInvoke(new Action(() =>
                {
                    foreach (Window item in App.Current.Windows)
                    {
                        if (item is LocalEventsView)
                        {
                            item.DataContext = null;
                            item.Close();
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                // The outer catch logs and shows the exception text. Its first action fails the
                // login.
                Lib.Log.Log.Info(ex.Message);
                RequestViewHelper.Info("发生未知异常;\r\n" + ex.Message + "。\r\n请重新登录。",
                        new Action(() =>
                        {
                            LoginFailed();
                        }), new Action(() =>
                        {
                        }));

                return;
            }
        }
        /// <summary>
        /// Shows the ResetPassword window modally on the UI thread, owned by the main window, and
        /// returns only after it closes. On close, SuccessedAction gets the selected version and
        /// tip flag, and the window drops its DataContext and handler.
        /// </summary>
        private void ShowResetPassworWindow(string url)
        {
            NoticeShowControlWindow.IsUsedNoticeWindowClose.SetIsUsedCheck(false);
            SelectProVersionViewModel dataContext = new SelectProVersionViewModel();
            Action<(ProVersionModel,bool)> SuccessedAction = (option) =>
           {
           };
            Application.Current.Dispatcher.Invoke(() =>
            {
                var window = new ResetPassword() { DataContext = dataContext, WindowStartupLocation = WindowStartupLocation.CenterScreen };
                void WindowClosed(object sender, EventArgs e)
                {
                    if (dataContext != null)
                    {
                        SuccessedAction?.Invoke((dataContext.SelectProVersion, dataContext.IsShowTips));
                    }
                    window.DataContext = null;
                    window.Closed -= WindowClosed;
                }
                window.Closed += WindowClosed;
                window.Owner = Application.Current.MainWindow;
                window.ShowDialog();
            });
        }
        /// <summary>
        /// A null validity counts as 30 days, so there is no prompt; only 3 days or fewer prompts.
        /// The message uses the resource text up to its first separator from the list, with the
        /// days cast down, e.g. 1.9 shows 1.
        /// </summary>
        private bool HandleValidDay(bool ret, double? pwdvalidday, int RemindModifyPwd)
        {
            if ((pwdvalidday ?? 30.0) <= 3.0)
            {
                char[] activateSpearator = {'.', ',', ';', ':', '/', '，', '。', '；', '、'};

                RequestViewHelper.Info(
                string.Format(LangHelper.Language.StringView_ResetPasswordTipsValidDay.Split(activateSpearator).FirstOrDefault(), ((int)(pwdvalidday ?? 0.0))),
                new Action(() =>
                {
                    // For a client-type offline install, the first action opens the reset window
                    // only. In every other case it opens the window and then fails the login.
                    bool isOffVersion = CacheService.Current.IsOffVersion;
                    if (isOffVersion)
                    {
                        OffType? offType = CacheService.Current.OffType;
                        OffType offType2 = OffType.Client;
                        if (offType.GetValueOrDefault() == offType2 && offType != null)
                        {
                            ShowResetPassworWindow("/LogOn/ResetPassword.aspx?");
                            return;
                        }
                    }
                    ShowResetPassworWindow("/LogOn/ResetPassword.aspx?");
                    LoginFailed();
                }), new Action(() =>
                {
                    // This action changes the captured ret. The returned value reflects it only if
                    // the action has already run when the method returns.
                    ret = false;
                }), MessageType.Info);
            }
            return ret;
        }
        /// <summary>
        /// Same pattern as HandleValidDay: the first action opens the reset window, and the second
        /// sets the captured ret to false.
        /// </summary>
        private bool ExpiredPassword(bool ret, string message)
        {
            RequestViewHelper.Info(message,new Action(() =>
            {
                ShowResetPassworWindow("/LogOn/ResetPassword.aspx?");
            }),
            new Action(() =>
            {
                ret = false;
            }),MessageType.Info);
          
            return ret;
        }
        /// <summary>
        /// Applies only when IsOffVersion is set and OffType is Client. Otherwise it returns true
        /// without fetching the secret level.
        /// </summary>
        private async Task<bool> Check(ClientLoginResult loginret)
        {
            bool ret = true;
            if (CacheService.Current.IsOffVersion && CacheService.Current.OffType == OffType.Client)
            {
                if (!IsFigureLogin)
                {
                    bool isResetPassword = loginret.IsResetPassword;
                    Lib.Log.Log.Info("IsResetPassword->" + isResetPassword);
                    if (isResetPassword)
                    {
                        ret = ExpiredPassword(ret, LangHelper.Language.StringView_ResetPasswordTips);
                    }
                    else
                    {
                        ret = HandleValidDay(ret, loginret.PwdValidDay, loginret.RemindModifyPwd);
                    }
                }
                // A server-supplied interval sets the lock timeout in minutes. Without one, the
                // existing timeout is kept and only logged.
                if (loginret.AutoOfflineInterval.HasValue)
                {
                    Client.Base.ModelBase.LockHelper.LockInfo.LockTimeinMinutes = loginret.AutoOfflineInterval.Value;
                    Lib.Log.Log.Info("AutoOfflineInterval->" + Client.Base.ModelBase.LockHelper.LockInfo.LockTimeinMinutes);
                }
                else
                {
                    Lib.Log.Log.Info("AutoOfflineInterval not set！");
                }
                // A failed request fails the login and marks the result false.
                SecretLevel secret = await this.ExecuteRequestAsync(ClientManager.GetUserSecretAsync(), "GetUserSecretAsync", () =>
                {
                    LoginFailed();
                    ret = false;
                }, true, true);
                // A NULL level fails the login and shows a warning whose two actions both exit the
                // process. The level is stored as a short in every case.
                if (secret == SecretLevel.NULL)
                {
                    LoginFailed();
                    ret = false;
                    string msg = "用户必须至少设置一个机密级别！请与管理员联系以添加机密级别！\r\n The user must be set at least one secret level！Please contact the administrator to add secret levels！";
                    RequestViewHelper.Info(msg,
                        new Action(() => Environment.Exit(-1)),
                        new Action(() => Environment.Exit(-1)), MessageType.Warn);
                }
                CacheService.Current.SecretLevel = (short)secret;
            }
            return ret;
        }
        /// <summary>
        /// Replaced by ClientService's result in LoginSuccessed. Read by SaveUserLoginData,
        /// SelectLastMainModel and the language methods.
        /// </summary>
        private ClientLoginResult ClientLoginResult = new ClientLoginResult();

        /// <summary>
        /// Scratch value for the appSettings caption lookup in LoginSuccessed.
        /// </summary>
        private string translateValue = "";
        /// <summary>
        /// Uses the same delayed wait window as LoginSuccessed. It then blocks the calling thread
        /// with GetResult until the worker has stored the authority data, and finally closes the
        /// wait windows.
        /// </summary>
        public void SaveUserLoginData()
        {
            LocalEventsViewModel dataContext = new LocalEventsViewModel() { Lastcachetime = DateTime.Now };
            Views.LocalEventsView MessageWindow = new Views.LocalEventsView()
            {
                DataContext = dataContext,
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            void MessageWindowClosed(object sender, EventArgs e)
            {
                dataContext.UnLoadedAction();
                dataContext = null;
                MessageWindow.Closed -= MessageWindowClosed;
            }
            MessageWindow.Closed += MessageWindowClosed;
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                Timer timer = new Timer();
                timer.Tick += (object sender, EventArgs e) =>
                {
                    timer.Dispose();
                    if (MessageWindow.DataContext != null)
                    {
                        MessageWindow.ShowDialog();
                    }
                };
                timer.Interval = 10;
                timer.Start();
            }));
            bool rt = Task.Factory.StartNew(new Func<bool>(() =>
            {
                var ret = new bool();
                //保存到h2，有需要的时候从里面取
                IHSTSyncRealtimeDataService hst = IOCHelper.Current.Container.Resolve<IHSTSyncRealtimeDataService>();
                // Store writes happen only when UserName is non-empty. The cache rebuild further
                // down runs either way.
                if (!string.IsNullOrEmpty(this.UserName))
                {
                    UserInfo userinfo = ClientAuthorityResult.UserInfo as UserInfo;
                    hst.Update<UserInfo>(userinfo);

                    if (ClientAuthorityResult.FilePathInfos != null)
                    {
                        // Every entry's FilePathValue becomes its VirtualPath before the list is
                        // stored.
                        ClientAuthorityResult.FilePathInfos.ToList().ForEach(c =>
                        {
                            if (c.VirtualPath == "/HardDisk/U/GLF")
                            {
                                c.FilePathValue = "/HardDisk/U/GLF";
                            }
                            else
                            {
                                c.FilePathValue = c.VirtualPath;
                            }
                        });
                    }
                    if (ClientAuthorityResult.FilePathInfos != null)
                        hst.Update<UserDefinableFilePathInfo>(ClientAuthorityResult.FilePathInfos.ToList());
                    hst.Update<ServerDoMainSetting>(ClientAuthorityResult.ServerDoMainSetting);

                    hst.Update<StaticCommonTip>(ClientAuthorityResult.StaticCommonTips);
                    hst.Update<StaticDictionary>(ClientAuthorityResult.StaticDictionarys);
                    hst.Update<ClientDomainType>(ClientAuthorityResult.ClientDomainTypes);
                    List<DomainTypeItem> domainTypeItemsl = new List<DomainTypeItem>();
                    // Items are cast with as, so any element that is not a DomainTypeItem is
                    // stored as null.
                    if (ClientAuthorityResult.DomainTypeItems != null)
                    {
                        foreach (var a in ClientAuthorityResult.DomainTypeItems)
                        {
                            domainTypeItemsl.Add(a as DomainTypeItem);
                        }
                    }
                    hst.Update<DomainTypeItem>(domainTypeItemsl);
                    hst.Update<RegistedViewModelTag>(ClientAuthorityResult.RegistedViewModelTags);
                    hst.Update<ModuleLoginInfo>(ClientAuthorityResult.ModuleLoginInfos);
                    // The four menu groups are stored together in one list.
                    hst.Update<EntityModels.Menu.MenuInfo>(new List<EntityModels.Menu.MenuInfo>()
                    {
                        ClientAuthorityResult.ProcedureInfo as EntityModels.Menu.MenuInfo,
                        ClientAuthorityResult.CommandInfo as EntityModels.Menu.MenuInfo,
                        ClientAuthorityResult.BarButtonInfo as EntityModels.Menu.MenuInfo,
                        ClientAuthorityResult.BarSubItemInfo as EntityModels.Menu.MenuInfo
                    });
                    var a2 = hst.QueryAll<ModuleInfo, LogonExpression>(new LogonExpression());
                    hst.Update<ModuleInfo>(ClientAuthorityResult.ModuleInfos);
                    List<ClientLoginResult> resultRemote = new List<ClientLoginResult>();
                    resultRemote.Add(this.ClientLoginResult);
                    // The login result is stored as a one-item list after the module infos.
                    var resultLocaladd = hst.Update(resultRemote);

                    // Form fields are requested asynchronously. The callback shows a message and
                    // fails the login on a null result or on errors.
                    ClientService.GetMenu_FormFieldsAsync(ClientAuthorityResult,
                   ret2 =>
                    {
                        if (ret2 == null)
                        {
                            MessageView.Show("发生未知异常，请检查服务是否正常！");
                            LoginFailed();
                            return;
                        }
                        if (ret2.Errors != null && ret2.Errors.Count > 0)
                        {
                            MessageView.Show("发生异常，请检查服务是否正常！\r\n" + ret2.Errors.FirstOrDefault().ErrorInfo);
                            LoginFailed();
                            return;
                        }
                    });
                    // Written before the rebuild below, so it stores whatever FormFields_V239 held
                    // earlier, e.g. the list built by LoginSuccessed.
                    hst.Update<View_S_CLIENTFORM_FIELD>(CacheService.Current.FormFields_V239);
                }
                // Rebuilds the CacheService menu data from ClientAuthorityResult with the same
                // layout as LoginSuccessed.
                CacheService.Current.MenuInfo = (ClientLoginResult)ClientLoginResult;
                CacheService.Current.MenuInfo.ClientMenuInfo = new Lib.API.Menus.ClientMenuInfoParams()
                {
                    UserMainModel = (ClientAuthorityResult.UserMainMenus != null ? ClientAuthorityResult.UserMainMenus : new EntityModels.Menu.MenuInfo())
                };
                CacheService.Current.MenuInfo.FilePaths = ClientAuthorityResult.FilePathInfos;


                CacheService.Current.MenuInfo.ClientMenuInfo.Menus = new List<EntityModels.Menu.MenuInfo>()
                {
                    ClientAuthorityResult.ProcedureInfo.Converter<EntityModels.Menu.MenuInfo>(),
                    ClientAuthorityResult.CommandInfo.Converter<EntityModels.Menu.MenuInfo>(),
                    ClientAuthorityResult.BarButtonInfo.Converter<EntityModels.Menu.MenuInfo>(),
                    ClientAuthorityResult.BarSubItemInfo.Converter<EntityModels.Menu.MenuInfo>()
                };
                if (ClientAuthorityResult.AllForms != null)
                {
                    List<View_S_CLIENTFORM_FIELD> thsform = new List<View_S_CLIENTFORM_FIELD>();
                    foreach (var form in ClientAuthorityResult.AllForms)
                    {
                        foreach (var field in form.FieldInfos)
                        {
                            thsform.Add(new View_S_CLIENTFORM_FIELD()
                            {
                                ARRANGENO = (short)field.FieldOrder,
                                CLIENTNO = ClientLoginResult.UserInfo.ClientNo,
                                DESCRIPTION = field.FieldDescription,
                                VISIBLE = (field.ControlType == "HIDDEN") ? "0" : "1",
                                READONLY = (field.ReadOnly == true) ? "1" : "0",
                                EXPORTHEADER = form.GridCaption,
                                FIELDNAME = field.FieldName,
                                FORMNAME = form.FormCaption
                            });

                        }
                    }
                    CacheService.Current.FormFields_V239 = thsform;
                }
                // Each of the four cached menus is also written to the store one by one.
                CacheService.Current.MenuInfo.ClientMenuInfo.Menus.ForEach(c =>
                {
                    hst.Update<EntityModels.Menu.MenuInfo>(c.Converter<EntityModels.Menu.MenuInfo>());
                });
                ret = true;
                return ret;
            })).GetAwaiter().GetResult();
            LocalDBHelper.Dispatcher.BeginInvoke(new Action(() =>
            {
                foreach (Window item in App.Current.Windows)
                {
                    if (item is LocalEventsView)
                    {
                        item.DataContext = null;
                        item.Close();
                    }
                }
            }));
        }

        /// <summary>
        /// Limits the refresh path to one SelectLastMainModel call. The no-language branch is not
        /// limited.
        /// </summary>
        private bool IsonceCallSelectLastMainModel = true;
        /// <summary>
        /// With no default language for the user, it sets en-US and selects the starting module
        /// without loading any dictionary. This requires UserInfo to be set.
        /// </summary>
        private void userDefaultLanguageCodeRefresh()
        {
            if (this.ClientLoginResult != null)
            {
                if (string.IsNullOrEmpty(ClientLoginResult.UserInfo.UserDefaultLanguageCode))
                {
                    this.Language = "en-US";
                    SelectLastMainModel();
                    return;
                }

            }

            string lang = this.Language;
            // Takes the second merged dictionary's children and the first whose source contains
            // Language.xaml, then points its LanguageManager at the file named after the code,
            // e.g. en-US.xaml in the Client.Controls Language folder.
            var resourceInfo = Application.Current.Resources.MergedDictionaries[1].MergedDictionaries.FirstOrDefault(T => T.Source.OriginalString.Contains("Language.xaml"));
            var d = resourceInfo["LanguageManager"] as LanguageManager;

            try
            {
                d.Language.Source = new Uri("/Client.Controls;component/Language/" + lang + ".xaml", UriKind.RelativeOrAbsolute);
                if (this.IsonceCallSelectLastMainModel)
                {
                    SelectLastMainModel();

                    this.IsonceCallSelectLastMainModel = false;
                }
            }
            catch (Exception ex)
            {
                // StringView_Failed is shown when it exists, and the exception text only when
                // Language itself is null. If Language is set but the string is null, nothing is
                // shown.
                if (Controls.Base.LangHelper.Language != null)
                {
                    if (Controls.Base.LangHelper.Language.StringView_Failed != null)
                    {
                        RequestViewHelper.Info(Controls.Base.LangHelper.Language.StringView_Failed, size: InfoSize.Small);
                    }
                }
                else
                {
                    RequestViewHelper.Info(ex.Message, size: InfoSize.Small);
                }
            }
        }
        /// <summary>
        /// The user's saved code wins and is copied into Language; an empty code keeps the current
        /// Language. With no try here, failures end up in LoginSuccessed's inner catch.
        /// </summary>
        private void userDefaultLanguageCodeInit()
        {
            string lang = ClientLoginResult.UserInfo.UserDefaultLanguageCode;
            if (string.IsNullOrEmpty(lang))
            {
                lang = this.Language;
            }
            else
            {
                this.Language = lang;

            }

            var resourceInfo = Application.Current.Resources.MergedDictionaries[1].MergedDictionaries.FirstOrDefault(T => T.Source.OriginalString.Contains("Language.xaml"));
            var d = resourceInfo["LanguageManager"] as LanguageManager;
            d.Language.Source = new Uri("/Client.Controls;component/Language/" + lang + ".xaml", UriKind.RelativeOrAbsolute);

            // Menus are rebuilt after the language switch, and that rebuild also opens the
            // starting module.
            SwichSettingMenus();

        }
    }
}
