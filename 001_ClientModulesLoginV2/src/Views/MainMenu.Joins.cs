/*
 * The menu's side of its view model: it shows the menu when the ball is clicked or hovered (the
 * login view model's IsToggleMenu or IsShowMenu), spreads its parts out while IsExpandMenu is set,
 * and turns the ball into the translated file (IsHasFile) or back into the logo.
 */
using Client.Common.Transition;
using Client.Modules.LoginV2.ViewModels;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Animation;

namespace Client.Modules.LoginV2.Views
{
    public partial class MainMenu
    {
        private LoginViewModel login;

        private void JoinViewModel(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as MainMenuViewModel;
            login = (TpBehaviour.TransitionPresenter as TransitionPresenter)?.DataContext as LoginViewModel;
            if (vm == null || login == null)
            {
                return;
            }
            vm.PropertyChanged += ViewModel_PropertyChanged;
            login.PropertyChanged += Login_PropertyChanged;
            Unloaded += (s, a) =>
            {
                vm.PropertyChanged -= ViewModel_PropertyChanged;
                login.PropertyChanged -= Login_PropertyChanged;
            };
            vm.IsShowMenu = login.IsToggleMenu || login.IsShowMenu;
            if (vm.IsHasFile)
            {
                HandleHasFile();
            }
        }

        private void Login_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(LoginViewModel.IsToggleMenu) || e.PropertyName == nameof(LoginViewModel.IsShowMenu))
            {
                ((MainMenuViewModel)DataContext).IsShowMenu = login.IsToggleMenu || login.IsShowMenu;
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var vm = (MainMenuViewModel)sender;
            switch (e.PropertyName)
            {
                case nameof(MainMenuViewModel.IsShowMenu):
                    HandleMenu();
                    break;
                case nameof(MainMenuViewModel.IsExpandMenu):
                    ((Storyboard)Resources[vm.IsExpandMenu ? "ShowFourMenu" : "HideFourMenu"]).Begin(this);
                    break;
                case nameof(MainMenuViewModel.IsHasFile):
                    if (vm.IsHasFile)
                        HandleHasFile();
                    else
                        HandleNoFile();
                    break;
            }
        }
    }
}
