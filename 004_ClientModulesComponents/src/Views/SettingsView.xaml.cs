using Client.EntityModels.Login;
using Client.Modules.Components.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Client.Modules.Components.Views
{
    /// <summary>The settings window; LocalHelper.ShowSettings gives it its SettingsViewModel.</summary>
    public partial class SettingsView : Window
    {
        public SettingsView()
        {
            InitializeComponent();
            locations.ItemsSource = Enum.GetValues(typeof(LocationEnum));
            fileTranslateModes.ItemsSource = Enum.GetValues(typeof(LocalHelper.LocalHelper.FileTranslateMode));
        }

        // A choice made in a list goes to the command in the list's Tag (not the first selection, which shows the setting).
        private void Choice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var box = (ComboBox)sender;
            if (e.RemovedItems.Count != 0 && box.SelectedItem != null)
                ((ICommand)box.Tag)?.Execute(box.SelectedItem.ToString());
        }

        // The folder chosen goes to the command in the button's Tag.
        private void ChangePath_Click(object sender, RoutedEventArgs e)
        {
            var result = LocalHelper.LocalHelper.ShowSelectDirectory();
            if (result.flag == true)
                ((ICommand)((Button)sender).Tag)?.Execute(result.path);
        }

        private void Remembered_Click(object sender, RoutedEventArgs e)
        {
            ((SettingsViewModel)DataContext).UpdateUserConfig();
        }
    }
}
