/*
 * Hosts the password window (change, or reset of an expired password) of a PasswordViewModel;
 * the code hands the typed passwords to the view model, the markup does the rest.
 */
using Client.Common;
using Client.Common.Base;
using Client.Service;
using Client.Service.StaticService;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// ResetPassword.xaml 的交互逻辑
    /// </summary>
    public partial class ResetPassword : Window
    {
        public ResetPassword()
        {
            InitializeComponent();
        }

        // A password box can't be bound: what is typed goes to the view model here.
        private void OldPass_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((ViewModels.PasswordViewModel)DataContext).OldPass = oldPass.Password;
        }

        private void NewPass_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((ViewModels.PasswordViewModel)DataContext).NewPass = newPass.Password;
        }

        private void EnsureNewPass_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((ViewModels.PasswordViewModel)DataContext).EnsureNewPass = ensureNewPass.Password;
        }
    }
}
