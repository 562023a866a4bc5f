/*
 * The settings as a window: a request to show them (the login view's "Settings" or "ShowSetting",
 * whose Para may name the page, a LocalSetType) opens SettingsView with a SettingsViewModel that
 * has the request's notification; OK or Cancel ends the interaction and closes the window. The
 * settings' own request for the theme colours opens ThemeColorSettingsView over them.
 */
using Client.Common.Base;
using Client.Modules.Components.ViewModels;
using Client.Modules.Components.Views;
using Prism.Interactivity.InteractionRequest;
using System;
using System.Windows;

namespace Client.Modules.Components.LocalHelper
{
    public partial class LocalHelper
    {
        /// <summary>Shows the settings for the request's notification; done runs when they close.</summary>
        public static void ShowSettings(ICallBackNotification notification, Action done)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var viewModel = new SettingsViewModel
                {
                    Notification = notification,
                    LocalSetType = notification.Para is LocalSetType page ? page : LocalSetType.UI,
                };
                var window = new SettingsView { DataContext = viewModel, Title = notification.Title };
                if (Application.Current.MainWindow != window)
                    window.Owner = Application.Current.MainWindow;
                window.pages.SelectedIndex = (int)viewModel.LocalSetType;
                viewModel.FinishInteraction = window.Close;
                viewModel.CallThemeColorSettingsRequest.Raised += (sender, e) => ShowThemeColorSettings(window, e);
                window.Loaded += (sender, e) => viewModel.LoadedAction();
                window.Closed += (sender, e) => done?.Invoke();
                window.ShowDialog();
            });
        }

        /// <summary>The theme colours of the settings in owner; the request's callback runs when they close.</summary>
        static void ShowThemeColorSettings(Window owner, InteractionRequestedEventArgs e)
        {
            var window = new ThemeColorSettingsView { DataContext = owner.DataContext, Title = e.Context.Title, Owner = owner };
            window.ShowDialog();
            e.Callback();
        }
    }
}
