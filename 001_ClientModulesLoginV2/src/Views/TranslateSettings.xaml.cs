/*
 * Code-behind for a draggable settings window that creates its own TranslateSettingsViewModel as
 * data context and calls its UnLoadedAction when the window unloads. Loaded handlers hide or swap
 * elements using flags in CacheService.Current. A Viewbox is hidden in custom builds and in
 * PowerDependency offline builds. In PowerDependency offline builds a TextBox is collapsed and a
 * TextBlock is shown in its place; otherwise the reverse. The flags are read only once, when each
 * element loads, so later changes to them are not reflected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Client.Service;
using Client.Service.StaticService;
using Client.Service.WcfService;
using StaticService = Client.Service.StaticService;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// TranslateSettings.xaml 的交互逻辑
    /// </summary>
    public partial class TranslateSettings : Window
    {
        public TranslateSettings()
        {
            InitializeComponent();
            // The view model is created here rather than passed in, so each window starts with
            // fresh state and reloads its settings from local storage and the server.
            this.DataContext = new TranslateSettingsViewModel();

            this.Unloaded += TranslateSettings_Unloaded;
        }

        private void TranslateSettings_Unloaded(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as TranslateSettingsViewModel;
            // The as-cast skips cleanup if the DataContext has been replaced by something that is
            // not this view model.
            if (vm != null) vm.UnLoadedAction();
        }

        void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is held down, which tying this handler to
            // MouseLeftButtonDown ensures.
            DragMove();
        }

        private void Viewbox_Loaded(object sender, RoutedEventArgs e)
        {
            var standardViewbox = sender as Viewbox;
            if (standardViewbox != null)
            {
                if (StaticService.CacheService.Current.IsCustom == true)
                {
                    standardViewbox.Visibility = Visibility.Collapsed;
                }
            }

            var massTransitGroup = sender as Viewbox;
            if (massTransitGroup != null)
            {
                if (StaticService.CacheService.Current.IsOffVersion == true)
                {
                    if (StaticService.CacheService.Current.OffType == OffType.PowerDependency)
                    {
                        massTransitGroup.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// This one handler serves both TextBox and TextBlock senders. Whichever cast succeeds
        /// decides which visibility rule applies.
        /// </summary>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            if (StaticService.CacheService.Current.IsOffVersion == true)
            {
                if (StaticService.CacheService.Current.OffType == OffType.PowerDependency)
                {
                    var standardViewbox = sender as TextBox;
                    if (standardViewbox != null)
                    {
                        standardViewbox.Visibility = Visibility.Collapsed;
                    }
                    var massTransitGroup = sender as TextBlock;
                    if (massTransitGroup != null)
                    {
                        massTransitGroup.Visibility = Visibility.Visible;
                    }
                    return;
                }
            }


            {
                var standardViewbox = sender as TextBox;
                if (standardViewbox != null)
                {
                    standardViewbox.Visibility = Visibility.Visible;
                }

                var massTransitGroup = sender as TextBlock;
                if (massTransitGroup != null)
                {
                    massTransitGroup.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
