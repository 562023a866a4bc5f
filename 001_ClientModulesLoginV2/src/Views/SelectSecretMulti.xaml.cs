/*
 * The secret levels of a batch's files (SecretMultiViewModel). A level filter ticked or unticked
 * runs the view model's filter commands with that filter.
 */
using System.Windows;
using System.Windows.Controls;

namespace Client.Modules.LoginV2.Views
{
    public partial class SelectSecretMulti : Window
    {
        public SelectSecretMulti()
        {
            InitializeComponent();
        }

        private SecretMultiViewModel ViewModel => (SecretMultiViewModel)DataContext;

        private void Filter_Checked(object sender, RoutedEventArgs e)
        {
            ViewModel.FilterCheckedCommand.Execute(((FrameworkElement)sender).DataContext);
        }

        private void Filter_Unchecked(object sender, RoutedEventArgs e)
        {
            ViewModel.FilterUncheckedCommand.Execute(((FrameworkElement)sender).DataContext);
        }
    }
}
