using Client.Modules.LoginV2.ViewModels;
using Client.Modules.LoginV2.Views;
using System.Windows;

namespace Client.Wpf.Shell
{
    /// <summary>
    /// Creates the main window with the login view and its view model and shows it. The view model
    /// exists (and receives the start's messages) from here on; its LoadedAction runs once the view
    /// has loaded, and the view shows the popups it asks for.
    /// </summary>
    public class Bootstrapper
    {
        public void Run()
        {
            var viewModel = new LoginViewModel();
            var login = new Login { DataContext = viewModel };
            login.JoinPopups(viewModel);
            RoutedEventHandler loaded = null;
            loaded = (sender, e) =>
            {
                login.Loaded -= loaded;
                viewModel.LoadedAction();
            };
            login.Loaded += loaded;
            var shell = new Shell { Content = login };
            Application.Current.MainWindow = shell;
            shell.Show();
        }
    }
}
