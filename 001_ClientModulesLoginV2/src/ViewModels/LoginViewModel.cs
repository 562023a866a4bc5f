/*
 * Assigns the lambdas behind the login view model's action properties: dialogs, translation
 * progress, the local events window, themes and user settings. InitMessageActions only stores
 * delegates, and nothing runs until other code invokes a property. Most dialog actions build a
 * notification with a localized title and raise an interaction request. The translation actions
 * keep CacheService.Current.IsTranslating and IsTranslating equal and swap the cancel and
 * open-file entries in Menus. Theme actions choose between custom color handling and a XAML
 * palette.
 */
#region namespace

using Client.Common;
using Client.MapModels;
using Client.Service.WcfService;
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Common.Base;
using Client.Common.Extessions;
using Client.Common.ViewModel;
using Client.Controls.ViewModel;
using Client.Service;
using Client.Service.StaticService;
using StaticService = Client.Service.StaticService;
using System.Collections.ObjectModel;
using Client.Controls.Base;
using Client.Modules.LoginV2.Views;
using Prism.Events;
using System.Windows;
using Client.Controls;
using Client.Controls.Themes;

#endregion


namespace Client.Modules.LoginV2.ViewModels
{
    public partial class LoginViewModel : ViewModelBase
    {
        /// <summary>
        /// Run this before any action property is invoked; until then those properties hold no
        /// delegate.
        /// </summary>
        private void InitMessageActions()
        {
            #region ConvenientWay

            // Shows Arg as a warning dialog. The null callback means nothing runs after it closes.
            ShowTipsInfoAction = Arg => EnsureNotification.Raise(
                new EnsureNotification
                {
                    Title = LangHelper.Language.StringMsg_Warnning,
                    Content = new EnsureViewModel
                    {
                        Title = LangHelper.Language.StringMsg_Warnning,
                        Message = Arg
                    }
                }, null);

            // Raises no request. It fills ShowViewDataContext first and then sets ShowViewKey to
            // "Tips", so the message is already in place when the key changes.
            ShowMessageInfoAction = MessageContent =>
            {
                ShowViewDataContext =
                    new EnsureViewModel
                    {
                        Title = LangHelper.Language.StringMsg_Tip,
                        Message = MessageContent
                    };
                ShowViewKey = "Tips";
            };

            // The checkbox is shown only when MessageType is Custom. The empty callback leaves all
            // follow-up work to the EnsureViewModel's own actions.
            ShowEnsureMessageInfo =
                Arg => EnsureNotification.Raise(
                    new EnsureNotification
                    {
                        Title = LangHelper.Language.StringMsg_Tip,
                        Content = new EnsureViewModel
                        {
                            Title = LangHelper.Language.StringMsg_Tip,
                            Message = Arg.Message,
                            FinishInteraction = Arg.Action,
                            MessageType = Arg.MessageType,
                            IsShowChecked = Arg.MessageType == MessageType.Custom ? true : false,
                            CheckedAction = Arg.CheckedAction,
                            IsChecked = Arg.IsChecked
                        }
                    }, n => { });


            // Copies every text and action field from Arg, so MessageViewModel decides which of
            // Action, FalseAction or CloseAction runs.
            ConfirmMessageInfoAction = Arg => ConfirmRequest.Raise(
                new MessageNotification
                {
                    Title = LangHelper.Language.StringMsg_Tip,
                    Content = new MessageViewModel
                    {
                        Title = LangHelper.Language.StringMsg_Tip,
                        Message = Arg.Message,
                        Action = Arg.Action,
                        FalseAction = Arg.FalseAction,
                        IsSepical = Arg.IsSepical,
                        IsCustom = Arg.IsCustom,
                        OkContent = Arg.OkContent,
                        CancelContent = Arg.CancelContent,
                        FalseActionWhenClose = Arg.FalseActionWhenClose,
                        CloseAction = Arg.CloseAction
                    }
                }, null);

            #endregion

            // Ignores Arg and rebuilds the context menu with both flags false.
            CloseFirstMemoryAction = async Arg => await InitContextMenu(false, false);

            // ToBubbles runs before LoginFailed.
            ToFailedLoginAction = Arg =>
            {
                ToBubbles();
                LoginFailed();
            };

            UpdateTranslateStatusAction = Arg =>
            {
                // Item1 must render as "True" or "False" (case-insensitive), or bool.Parse throws.
                // Item2 is compared against "End" below to tell a finished translation apart.
                var CurrentStatus = bool.Parse(Arg.Item1.ToString());
                // The chained assignment writes the same value to the cache and to IsTranslating,
                // which the branch below reads.
                StaticService.CacheService.Current.IsTranslating = IsTranslating = CurrentStatus;
                string Str = Arg.Item2.ToString();
                // This local refers to the same collection as this.Menus, so a removal made
                // through either shows up in later lookups.
                var Menus = this.Menus;
                var OpenTranslateFileTag = "opentranslatefile";
                var CancelTranslateTag = "canceltranslate";
                // While translating, the open-file entry leaves the menu and a cancel entry goes
                // to the top. Tags are matched by exact, case-sensitive ToString text.
                if (IsTranslating)
                {
                    //if has "OpenTranslateFile",remove
                    if (Menus.FirstOrDefault(X => X.Tag.ToString() == OpenTranslateFileTag) != null)
                    {
                        var OpenTranslateMenu = Menus.First(X => X.Tag.ToString() == OpenTranslateFileTag);
                        this.Menus.Remove(OpenTranslateMenu);
                    }

                    //don't have "CancelTranslate" Menu,add
                    if (!Menus.Any(X => X.Tag.ToString() == CancelTranslateTag))
                    {
                        Menus.Insert(0, MenuInfoMapper.MapEntityToVModel(
                             LocalClientService.GetCancelTranslateMenu(obj =>
                            {
                                // Clicking the cancel entry broadcasts "CancelTranslate" rather
                                // than stopping anything here.
                                MessageBase.Notify("CancelTranslate");
                            })));
                    }
                }
                else
                {
                    // Only the exact text "End" adds the open-file entry. Any other stop reason
                    // leaves the menu without one.
                    if (Str == "End")
                    {
                        Menus.Insert(0, MenuInfoMapper.MapEntityToVModel(
                             LocalClientService.GetOpenTranslateFileMenu(obj =>
                            {
                                OpenTransFile();
                            })));
                    }

                    //after hand ,remove "CancelTranslate" menu
                    if (Menus.FirstOrDefault(X => X.Tag.ToString() == CancelTranslateTag) != null)
                    {
                        var OpenTranslateMenu = Menus.First(X => X.Tag.ToString() == CancelTranslateTag);
                        this.Menus.Remove(OpenTranslateMenu);
                    }
                }
            };

            UpdateTranslateFileTypeAction = Arg =>
            {
                // Arg is unboxed to bool, which throws for any other boxed type. It passes false
                // as the first argument, where the percent action passes true.
                SetPivotStyle(false, (bool)Arg);

            };

            UpdateTranslatePercentAction = Arg =>
            {
                var Str = Arg.ToString();
                // Parsed with the current culture. For example, "42.5" gives 42.5 only where '.'
                // is the decimal separator.
                var Bas = double.Parse(Str);
                this.TranslatePercent = Bas;

                SetPivotStyle(true);


            };

            UpdateTranslateFileNameAction = Arg =>
            {
                // HandleTransFileName receives Arg even when it is null or empty. TranslatedFile
                // changes only for non-empty text, so the previous name is kept otherwise.
                HandleTransFileName(Arg);
                var Str = Arg?.ToString();
                if (!string.IsNullOrEmpty(Str))
                {
                    this.TranslatedFile = Str;
                }
            };

            ShowLocalEvents = Arg =>
            {
                // Searches the open application windows by exact type, so at most one
                // LocalEventsView is opened from here.
                var isopen = Application.Current.Windows.Cast<Window>().FirstOrDefault(t => t.GetType() == typeof(LocalEventsView));
                if (isopen == null)
                {
                    // The window is created and shown through the dispatcher so it belongs to the
                    // UI thread.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        var dataContext = new LocalEventsViewModel(Arg.ToString());
                        var MessageWindow = new LocalEventsView
                        {
                            DataContext = dataContext,
                        };
                        // Closing the window resets IsLocalEventsExisted to false. Nothing in this
                        // method sets it to true.
                        MessageWindow.Closed += (sender, e) => { this.IsLocalEventsExisted = false; };
                        MessageWindow.Show();
                    });
                }
                else
                {
                    // The existing window is only activated. Its data context is not replaced, so
                    // the new Arg is ignored.
                    isopen.Activate();
                }
            };

            // The confirmed callback returns at once, so confirming this dialog triggers no
            // further work.
            ShowSettingAction = Arg => CallSettingRequest.Raise(
                new CallBackNotification
                {
                    Title = LangHelper.Language.StringWindow_Settings,
                    MessageTag = "Settings"
                },
                n => n.Confirmed.TrueAction(() =>
                {
                    return;
                }));

            ShowAboutTELBEZOAction = Arg => CallAboutTELBEZORequest.Raise(
                new CallBackNotification
                {
                    Title = LangHelper.Language.StringWindow_About + ((CacheService.Current.IsForeignVersion && CacheService.Current.SepicalLang == "en-US") ? "TELBEZO" : ""),
                    MessageTag = "About"
                },
                n => n.Confirmed.TrueAction(() =>
                {
                    return;
                }));

            ShowModifyPasswordAction = Arg => CallModifyPasswordRequest.Raise(
                new CallBackNotification
                {
                    Title = LangHelper.Language.StringWindow_ModifyPassword,
                    MessageTag = "Password"
                },
                n => n.Confirmed.TrueAction(() =>
                {
                    return;
                }));

            ShowChatAddressAction = Arg =>
            {
                LocalClientService.HandleChatAddress(() => RequestViewHelper.Info(LangHelper.Language.StringError_ChatAddressError));
            };

            ShowMemoriesAndFilesAction =
            Arg =>
            {
                var info = CacheService.Current;
                // Arg.Para text must name a ShowMainType member exactly, or Enum.Parse throws. The
                // cache is updated before the request is raised.
                info.ShowMainType = (ShowMainType)Enum.Parse(typeof(ShowMainType), Arg.Para.ToString());
                CallMemoriesAndFilesRequest.Raise(
                    new CallBackNotification
                    {
                        Para = Arg.Para,
                        Title = Arg.Title,
                        MessageTag = "MemoriesAndFiles"
                    },
                    n => n.Confirmed.TrueAction(() =>
                {
                    return;
                }));
            };

            #region Old-MountAndStara

            ShowSetLangAction = Arg =>
            CallSelectLangRequest.Raise(
                new CallBackNotification
                {
                    Title = LangHelper.Language.StringWindow_SetLang,
                    MessageTag = "SetLang"
                },
                n => n.Confirmed.TrueAction(() =>
                {
                    // On confirmation, CallBackItems replaces FlagLists after each item is cast to
                    // FlagInfoVModel; a null result keeps the current list. Arg.Action then
                    // receives the notification, and it runs only when the dialog is confirmed.
                    FlagLists = n.CallBackItems != null ? new ObservableCollection<FlagInfoVModel>(((IEnumerable<object>)n.CallBackItems).Cast<FlagInfoVModel>().ToList().ToList()) : FlagLists;
                    Arg.Action(n);
                }));


            UpdateFlagsAction = async Arg =>
            {
                // Awaiting UpdateFlags first means SaveFlags runs only after it completes.
                await UpdateFlags();
                await SaveFlags();
            };


            SetThemeAction = Arg =>
            {
                // The theme changes first. Custom users then get HandleCustomColor, and all others
                // get a palette built from UpdateUserTheme's result.
                LocalClientService.ChangeTheme(Arg.ToString());
                if (StaticService.CacheService.Current.IsCustom)
                {
                    HandleCustomColor();
                }
                else
                {
                    LocalClientService.ChangePalletteByXaml(Arg.ToString(), UpdateUserTheme(Arg.ToString()));
                }
            };

            SetThemeColorAction = Arg =>
             {
                 var tuple = Arg;
                 // Item3 must parse as a bool. When it is true, the color is also written to the
                 // custom XAML for the lower-cased user name.
                 if (bool.Parse(tuple.Item3.ToString()))
                 {
                     UpdateThemeColor(tuple.Item1.ToString(), tuple.Item2.ToString());

                     ChangeUserCustomXaml(StaticService.CacheService.Current.User.UserName.ToLower(), tuple.Item1.ToString(), tuple.Item2.ToString());
                 }
                 else
                 {
                     UpdateThemeColor(tuple.Item1.ToString(), tuple.Item2.ToString());

                     // When Item2 matches the current DomainType text for a custom user, custom
                     // handling applies; any other case loads the palette from XAML.
                     if (StaticService.CacheService.Current.IsCustom && tuple.Item2.ToString() == StaticService.CacheService.Current.DomainType.ToString())
                     {
                         HandleCustomColor();
                     }
                     else
                     {
                         LocalClientService.ChangePalletteByXaml(tuple.Item1, tuple.Item2);
                     }
                 }
             };
            #endregion

            SetEnableAniAction = async Arg =>
            {
                // Read-modify-write of the stored domain user info, keyed by the lower-cased user
                // name. Arg must parse as a bool.
                var duserinfo = await LocalClientService.GetDomainUserInfo(StaticService.CacheService.Current.User.UserName.ToLower());
                duserinfo.EnabledAni = bool.Parse(Arg.ToString());
                await LocalClientService.SetDomainUserInfo(StaticService.CacheService.Current.User.UserName.ToLower(), duserinfo);

                // Both timing calls take the inverse of EnabledAni. For example, disabling
                // animation sets IsZero to true and calls ChangeTimeSpan(true).
                TimeSpanManager.TimeManger.IsZero = !duserinfo.EnabledAni;
                LocalClientService.ChangeTimeSpan(!duserinfo.EnabledAni);


                // The notification is sent only after the setting is saved and the timings are
                // applied.
                MessageBase.Notify("HandleRepeatAni");
            };

            ShowAddMemoryAction = Arg =>
            {
                // IsAddFirstMemory is cleared before the new-memory flow starts, which receives
                // null.
                IsAddFirstMemory = false;
                CallNewMemory(null);
            };
        }
    }
}
