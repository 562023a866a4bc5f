/*
 * Shows the login module's views: a view of ViewType in the request window (about, contact, the
 * first memory library, the language list), the password window (change or reset), and the choices asked for the
 * files about to be translated (split and output, secret level, a batch's secret levels). The ok action gets the view's view model when the view closes with OK, cancel
 * otherwise.
 */
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Models;
using Client.Modules.Components.ViewModels;
using Client.Modules.Components.Views;
using Client.Modules.LoginV2.ViewModels;
using Client.Modules.LoginV2.Views;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Lib.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Client.Modules.LoginV2.Behaviors
{
    public static class LocalHelper
    {
        public static void ShowView(ViewType viewType, Action<object> ok = null, Action<object> cancel = null)
        {
            switch (viewType)
            {
                case ViewType.About:
                    Show(viewType, LangHelper.Language.StringWindow_About, new AboutView(), null, ok, cancel);
                    break;
                case ViewType.Contact:
                    Show(viewType, LangHelper.Language.StringLabel_ContactTitle, new ContactView(), null, ok, cancel);
                    break;
                case ViewType.FirstStored:
                    Show(viewType, LangHelper.Language.StringWindow_FirstMemoryLib, new FirstMemoryView(), new FirstMemoryViewModel(), ok, cancel);
                    break;
                case ViewType.setlang:
                case ViewType.LangSetting:
                    Show(viewType, LangHelper.Language.StringWindow_SetLang, new SetLangView(), new SetLangViewModel(), ok, cancel);
                    break;
                case ViewType.newpass:
                case ViewType.ResetPasswordGP:
                    ShowPassword(viewType, ok, cancel);
                    break;
                default:
                    Log.Info("ShowView -> no view for " + viewType);
                    break;
            }
        }

        /// <summary>The about view of the offline edition.</summary>
        public static void ShowOffWHAbout()
        {
            ShowView(ViewType.About);
        }

        /// <summary>The split and output choices of a file dropped with Shift held (ShiftView); ok gets them.</summary>
        public static void ShowShiftView(Action<ShiftRetModel> ok, Action cancel = null)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var window = new ShiftView { Owner = Application.Current.MainWindow };
                var viewModel = (ShiftViewModel)window.DataContext;
                CloseWhenDone(window, viewModel);
                window.ShowDialog();
                if (viewModel.IsClose)
                    ok?.Invoke(viewModel.ShiftRetModel);
                else
                    cancel?.Invoke();
            });
        }

        /// <summary>The secret level of a file to translate (SelectSecretSingle); ok gets the level's name.</summary>
        public static void ShowSecretSingle(Action<string> ok, Action cancel = null)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var window = new SelectSecretSingle { Owner = Application.Current.MainWindow };
                var viewModel = (SecretSingleViewModel)window.DataContext;
                CloseWhenDone(window, viewModel);
                window.ShowDialog();
                if (viewModel.IsClose)
                    ok?.Invoke(viewModel.Secret.Tag);
                else
                    cancel?.Invoke();
            });
        }

        /// <summary>
        /// The secret levels of the files of a batch (SelectSecretMulti): its OK sends them to be
        /// translated, then done runs; cancel when it closes otherwise.
        /// </summary>
        public static void ShowSecretMulti(List<string> files, Action done, Action cancel = null)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var window = new SelectSecretMulti { Owner = Application.Current.MainWindow };
                var viewModel = (SecretMultiViewModel)window.DataContext;
                var outputType = CacheService.Current.TranslateSelectFileType.ToString().ToEnum<SplitOutputType>();
                viewModel.SetSecretModels(files.Select((file, i) => new TranslateModel { SourcePath = file, Index = i + 1, OutputType = outputType }));
                CloseWhenDone(window, viewModel);
                window.ShowDialog();
                if (viewModel.IsClose)
                    done?.Invoke();
                else
                    cancel?.Invoke();
            });
        }

        /// <summary>The window closes when its view model is done (IsClose).</summary>
        static void CloseWhenDone(Window window, ViewModelBase viewModel)
        {
            viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ViewModelBase.IsClose) && viewModel.IsClose)
                    window.Close();
            };
        }

        static void Show(ViewType viewType, string title, FrameworkElement content, ViewModelBase dataContext, Action<object> ok, Action<object> cancel)
        {
            RequestViewHelper.ShowView(new ShowViewModel { ViewType = viewType, WindowTitle = title, DataContext = dataContext }, content, ok, cancel);
        }

        /// <summary>The password window: newpass changes the password, ResetPasswordGP resets an expired one.</summary>
        static void ShowPassword(ViewType viewType, Action<object> ok, Action<object> cancel)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var viewModel = new PasswordViewModel();
                var window = new ResetPassword
                {
                    DataContext = viewModel,
                    Owner = Application.Current.MainWindow,
                    Title = viewType == ViewType.newpass ? LangHelper.Language.StringWindow_ModifyPassword : LangHelper.Language.StringView_ResetPasswordTips,
                };
                window.ShowDialog();
                if (viewModel.IsClose)
                    ok?.Invoke(viewModel);
                else
                    cancel?.Invoke(viewModel);
            });
        }
    }
}
