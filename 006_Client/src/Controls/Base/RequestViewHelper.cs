/*
 * Shows the application's modal dialogs on the UI thread and reports the user's choice through
 * callbacks. Every public method builds a view model and rewrites product-name tokens in the
 * message for custom and official offline builds. It then creates the window and runs ShowDialog
 * inside Dispatcher.Invoke, so the caller is blocked until the dialog closes and its callbacks
 * have run. The Loaded and Unloaded handlers tie dialogs to the lock timer: in the official
 * offline build with a positive lock time, opening a dialog clears LockInfo.IsLockApp and closing
 * one sends an UpdateLockStatus notification.
 */
using Client.Common.Base;
using Client.Controls.Controls.RequestWindow;
using Client.Controls.View;
using Client.Controls.ViewModel;
using Client.Service;
using Client.Service.StaticService;
using System;
using System.Windows;
using Client.Base;
using LockHelper = Client.Base.ModelBase.LockHelper;

namespace Client.Controls.Base
{
    /// <summary>
    /// 本地窗口实现基类
    /// </summary>
    public class RequestViewHelper
    {
        #region 视图方法
        /// <summary>
        /// 是/否 对话框系统默认的工作
        /// </summary>        
        public static void Confirm(string Message, Action EnsureAction, Action CancelAction = null, ConfirmType ConfirmType = ConfirmType.Normal)
        {
            // Dispatcher.Invoke lets any thread call this; the dialog and both callbacks run on
            // the UI thread before Confirm returns.
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Button texts per type: Normal gives Ensure/Cancel, Logout gives Logout/Quit,
                // Remaind gives Ensure/Cancel but with IsCustom set, Lock gives Logout/Exit, and
                // any other type gives Continue/Cancel.
                bool IsCustom = ConfirmType != ConfirmType.Normal;
                string OkContent = !IsCustom ? LangHelper.Language.StringMsg_Ensure : ConfirmType == ConfirmType.Logout ? LangHelper.Language.StringMenu_Logout : LangHelper.Language.StringMsg_Continue;
                string CancelContent = ConfirmType == ConfirmType.Logout ? LangHelper.Language.StringMsg_Quit : LangHelper.Language.StringMsg_Cancel;
                if (ConfirmType == ConfirmType.Remaind)
                {
                    OkContent = LangHelper.Language.StringMsg_Ensure;
                    CancelContent = LangHelper.Language.StringMsg_Cancel;
                }
                else if (ConfirmType == ConfirmType.Lock)
                {
                    OkContent = LangHelper.Language.StringMenu_Logout;
                    CancelContent = LangHelper.Language.StringMenu_Exit;
                }
                var datacontext = new MessageViewModel
                {
                    Title = LangHelper.Language.StringMsg_Tip,
                    Message = Message,
                    IsCustom = IsCustom,
                    OkContent = OkContent,
                    CancelContent = CancelContent,
                    ConfirmType = ConfirmType
                };

                // Token replacement runs before the view binds, so the dialog shows the final
                // text.
                HandleSepicelDisplay(datacontext);
                var window = new NewConfirmView();
                window.DataContext = datacontext;
                // Loaded and Unloaded link the dialog to the lock timer; see Window_Loaded and
                // Window_Unloaded.
                window.Loaded += Window_Loaded;
                window.Unloaded += Window_Unloaded;
                window.Owner = Application.Current.MainWindow;
                // The handler removes itself on close and picks the callback from IsClose, which
                // the view model holds; any close that leaves IsClose false runs CancelAction, and
                // null callbacks are skipped.
                EventHandler closedHandler = null;
                closedHandler = (sender, e) =>
                {
                    window.Closed -= closedHandler;
                    if (datacontext.IsClose)
                    {
                        EnsureAction?.Invoke();
                    }
                    else
                    {
                        CancelAction?.Invoke();
                    }
                };
                window.Closed += closedHandler;
                window.ShowDialog();
            });
        }
        /// <summary>
        /// In a custom build both product-name tokens become the configured full and short names;
        /// in the official offline build they become the localized name and a fixed short name.
        /// When both flags are set the custom pass runs first and removes the tokens, so the
        /// offline pass only changes text that the custom names bring back. Message must not be
        /// null when either flag is set, because Replace is called on it.
        /// </summary>
        static void HandleSepicelDisplay(MessageViewModel datacontext)
        {
            if (CacheService.Current.IsCustom)
            {
                datacontext.Message = datacontext.Message.Replace("云译通", CacheService.Current.CustomName).Replace("TELBEZO", CacheService.Current.CustomNameShort);
            }
            //Offline version.
            if (CacheService.Current.IsOffVersion)
            {
                OffType? ot = CacheService.Current.OffType;
                if (ot == OffType.Official)
                {
                    datacontext.Message = datacontext.Message.Replace("云译通", LangHelper.Language.StringView_OffWHDisplayCN).Replace("TELBEZO", "AIMT");
                }
            }
        }

        /// <summary>
        /// 是/否 对话框系统默认的工作
        /// </summary>        
        public static void Confirm(string Message, Action<MessageViewModel> EnsureAction, Action<MessageViewModel> CancelAction = null, ConfirmType ConfirmType = ConfirmType.Normal)
        {
            // Same flow as the Action overload, but both callbacks receive the dialog's view model
            // so the caller can read what the user set in it.
            Application.Current.Dispatcher.Invoke(() =>
            {
                bool IsCustom = ConfirmType != ConfirmType.Normal;
                string OkContent = !IsCustom ? LangHelper.Language.StringMsg_Ensure : ConfirmType == ConfirmType.Logout ? LangHelper.Language.StringMenu_Logout : LangHelper.Language.StringMsg_Continue;
                string CancelContent = ConfirmType == ConfirmType.Logout ? LangHelper.Language.StringMsg_Quit : LangHelper.Language.StringMsg_Cancel;
                if (ConfirmType == ConfirmType.Remaind)
                {
                    OkContent = LangHelper.Language.StringMsg_Ensure;
                    CancelContent = LangHelper.Language.StringMsg_Cancel;
                }
                else if (ConfirmType == ConfirmType.Lock)
                {
                    OkContent = LangHelper.Language.StringMenu_Logout;
                    CancelContent = LangHelper.Language.StringMenu_Exit;
                }
                var datacontext = new MessageViewModel
                {
                    Title = LangHelper.Language.StringMsg_Tip,
                    Message = Message,
                    IsCustom = IsCustom,
                    OkContent = OkContent,
                    CancelContent = CancelContent,
                    ConfirmType = ConfirmType
                };

                HandleSepicelDisplay(datacontext);
                var window = new NewConfirmView();
                window.DataContext = datacontext;
                window.Loaded += Window_Loaded;
                window.Unloaded += Window_Unloaded;
                window.Owner = Application.Current.MainWindow;
                EventHandler closedHandler = null;
                closedHandler = (sender, e) =>
                {
                    window.Closed -= closedHandler;
                    if (datacontext.IsClose)
                    {
                        EnsureAction?.Invoke(datacontext);
                    }
                    else
                    {
                        CancelAction?.Invoke(datacontext);
                    }
                };
                window.Closed += closedHandler;
                window.ShowDialog();
            });

        }


        /// <summary>
        /// Same replacement rules as the MessageViewModel overload, applied to the view model used
        /// by Info and Info2.
        /// </summary>
        static void HandleSepicelDisplay(EnsureViewModel datacontext)
        {
            if (CacheService.Current.IsCustom)
            {
                datacontext.Message = datacontext.Message.Replace("云译通", CacheService.Current.CustomName).Replace("TELBEZO", CacheService.Current.CustomNameShort);
            }
            //Offline version.
            if (CacheService.Current.IsOffVersion)
            {
                OffType? ot = CacheService.Current.OffType;
                if (ot == OffType.Official)
                {
                    datacontext.Message = datacontext.Message.Replace("云译通", LangHelper.Language.StringView_OffWHDisplayCN).Replace("TELBEZO", "AIMT");
                }
            }
        }
        /// <summary>
        /// Runs when a dialog leaves the visual tree; with idle locking enabled in the official
        /// offline build it sends UpdateLockStatus so listeners can react once the dialog is gone.
        /// </summary>
        static void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            if (CacheService.Current.IsOffVersion)
            {
                OffType? ot = CacheService.Current.OffType;
                if (ot == OffType.Official)
                {
                    if (LockHelper.LockInfo.LockTimeinMinutes > 0.00d)
                    {
                        MessageBase.Notify("UpdateLockStatus", "");
                    }
                }
            }
        }

        /// <summary>
        /// 处理与锁定冲突
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting IsLockApp to false reaches MonitorIsLockApp, which cancels the pending start
            // timer after its half-second throttle, so that timer does not lock the app while this
            // dialog is open. Nothing happens when the lock time is 0 or in other builds.
            if (CacheService.Current.IsOffVersion)
            {
                OffType? ot = CacheService.Current.OffType;
                if (ot == OffType.Official)
                {
                    if (LockHelper.LockInfo.LockTimeinMinutes > 0.00d)
                    {
                        LockHelper.LockInfo.IsLockApp = false;
                    }
                }
            }
        }
        /// <summary>
        /// 指定场合一个参数进行替换
        /// </summary>
        /// <param name="Message"></param>                
        public static void Info(string Message, Action ensureAction = null, Action cancelAction = null, MessageType MessageType = MessageType.info, Action<bool> checkedAction = null, bool checkedValue = false)
        {
            // The checkbox appears only for request messages; checkedAction and checkedValue are
            // passed to the view model unchanged.
            Application.Current.Dispatcher.Invoke(() =>
            {
                var datacontext = new EnsureViewModel
                {
                    Title = LangHelper.Language.StringMsg_Tip,
                    MessageType = MessageType,
                    Message = Message,
                    IsShowChecked = MessageType == MessageType.request,
                    CheckedAction = checkedAction,
                    IsChecked = checkedValue
                };
                //产品名称替换
                HandleSepicelDisplay(datacontext);
                // Owned by the main window, so it stays above it and closes with it.
                var window = new NewMessageView { DataContext = datacontext };
                window.Owner = Application.Current.MainWindow;
                window.Loaded += Window_Loaded;
                window.Unloaded += Window_Unloaded;
                EventHandler closedHandler = null;
                // IsClose chooses between ensureAction and cancelAction; either may be null.
                closedHandler = (sender, e) =>
                {
                    window.Closed -= closedHandler;
                    if (datacontext.IsClose)
                    {
                        ensureAction?.Invoke();
                    }
                    else
                    {
                        cancelAction?.Invoke();
                    }
                };
                window.Closed += closedHandler;
                window.ShowDialog();
            });
        }
        /// <summary>
        /// 显示关于方案确认的消息。
        /// </summary>
        /// <param name="Message"></param>
        public static void Info2(string Message, Window win)
        {
            // Takes the owner explicitly, so the message can sit above a window other than the
            // main one, and reports no result.
            Application.Current.Dispatcher.Invoke(() =>
            {
                var datacontext = new EnsureViewModel
                {
                    Title = LangHelper.Language.StringMsg_Tip,
                    MessageType = MessageType.info,
                    Message = Message,
                    IsShowChecked = false
                };
                //产品名称替换
                HandleSepicelDisplay(datacontext);
                var window = new NewMessageView { DataContext = datacontext };
                window.Owner = win;
                window.Loaded += Window_Loaded;
                window.Unloaded += Window_Unloaded;
                EventHandler closedHandler = null;
                closedHandler = (sender, e) =>
                {
                    // Only detaches itself; no callback is run.
                    window.Closed -= closedHandler;
                };
                window.Closed += closedHandler;
                window.ShowDialog();
            });
        }
        /// <summary>
        /// 打开添加视图的显示。
        /// 添加方式。
        /// 显示方式
        /// </summary>
        /// <param name="Info">视图信息，可以从菜单或其它因素来产生视图信息。</param>
        /// <param name="Content">视图的内容，视图模型信息。</param>
        /// <param name="Successed">处理成功时，进行的操作。</param>
        /// <param name="Canceled">取消时，操作。</param>
        public static void ShowView(ShowViewModel Info, FrameworkElement Content, Action<object> Successed, Action<object> Canceled)
        {
            // The style is read from the second merged resource dictionary, so at least two must
            // be loaded; a missing key or a value that is not a Style leaves style null.
            Application.Current.Dispatcher.Invoke(() =>
            {
                //异常默认视图样式
                var style = Application.Current.Resources.MergedDictionaries[1]["MessageWindowStyle"] as Style;
                var window = new RequestWindow
                {
                    Name = Info.ViewType.ToString(),
                    Title = Info.WindowTitle,
                };
                // WPF makes the first window created the main window when none is set, so this
                // check keeps the window from becoming its own owner.
                if (Application.Current.MainWindow != window)
                {
                    window.Owner = Application.Current.MainWindow;
                }
                window.DataContext = Info.DataContext;
                window.Content = Content;
                window.WindowStyle = WindowStyle.None;
                window.Style = style;
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // Topmost keeps the view above all windows, not only above its owner.
                window.Topmost = true;
                //锁控制。
                RoutedEventHandler loadedHandler = (sender0, e0) =>
                {
                    // As in Window_Loaded, clearing IsLockApp cancels the start timer, but here
                    // regardless of build type or lock time; LoadedAction then runs only when a
                    // view model is present.
                    LockHelper.LockInfo.IsLockApp = false;//不锁定
                    Info.DataContext?.LoadedAction();
                };
                EventHandler closedHandler = null;
                // Unhooks Loaded and itself. With no view model neither callback runs; otherwise
                // IsClose picks Successed or Canceled and passes the view model.
                closedHandler = (sender, e) =>
                {
                    window.Loaded -= loadedHandler;
                    window.Closed -= closedHandler;
                    if (Info.DataContext != null)
                    {
                        if (Info.DataContext.IsClose)
                        {
                            Successed?.Invoke(Info.DataContext);
                        }
                        else
                        {
                            Canceled?.Invoke(Info.DataContext);
                        }
                    }
                };
                window.Closed += closedHandler;
                window.Loaded += loadedHandler;
                // Only Unloaded uses the shared handler, so closing sends UpdateLockStatus under
                // the same conditions as the other dialogs.
                window.Unloaded += Window_Unloaded;
                // Each size change re-centres the window against the main window's size; a
                // 1200×800 main window and a 400×300 view give Left 400 and Top 250.
                window.SizeChanged += (sender2, e4) =>
                {
                    //窗口大小
                    window.Left = (Application.Current.MainWindow.ActualWidth - window.ActualWidth) / 2d;
                    window.Top = (Application.Current.MainWindow.ActualHeight - window.ActualHeight) / 2d;
                };
                window.ShowDialog();
            });
        }
        #endregion
    }
}
