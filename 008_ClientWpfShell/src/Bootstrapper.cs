using System.Windows;

namespace Client.Wpf.Shell
{
    /// <summary>Creates the main window with the login view and shows it.</summary>
    public class Bootstrapper
    {
        public void Run()
        {
            var shell = new Shell();
            Application.Current.MainWindow = shell;
            shell.Show();
        }
    }
}
