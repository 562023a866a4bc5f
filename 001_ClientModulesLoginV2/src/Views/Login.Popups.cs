/*
 * The login view's side of its view model: the popups the view model asks for through its
 * interaction requests (and RaiseViewBase's), the ends of the start logo's and the form's
 * transitions (EndCommand, LeftEndCommand, RightEndCommand), the login form's password box and
 * user name, the small notification, and the tray icon with its menu (the translation's notices:
 * Login.Notify.cs).
 */
using Client.Common.Base;
using Client.Controls.Base;
using Client.Controls.ViewModel;
using Client.MapModels;
using Client.Modules.LoginV2.ViewModels;
using Lib.Log;
using Prism.Interactivity.InteractionRequest;
using System.Windows;
using System.Windows.Controls;
using LocalHelper = Client.Modules.LoginV2.Behaviors.LocalHelper;

namespace Client.Modules.LoginV2.Views
{
    public partial class Login
    {
        /// <summary>Shows the popups that the view model's requests ask for.</summary>
        public void JoinPopups(LoginViewModel viewModel)
        {
            viewModel.EnsureNotification.Raised += (sender, e) =>
            {
                var content = (EnsureViewModel)e.Context.Content;
                RequestViewHelper.Info(content.Message, content.FinishInteraction, content.FinishInteraction, content.MessageType, content.CheckedAction, content.IsChecked);
                e.Callback();
            };
            viewModel.ConfirmRequest.Raised += (sender, e) =>
            {
                var content = (MessageViewModel)e.Context.Content;
                RequestViewHelper.Confirm(content.Message, () => content.Action?.Invoke(), () => content.FalseAction?.Invoke());
                e.Callback();
            };
            foreach (var request in new[] { viewModel.CallAboutTELBEZORequest, viewModel.CallModifyPasswordRequest, viewModel.CallFirstMemoryRequest,
                viewModel.CallSettingRequest, viewModel.CallSelectLangRequest, viewModel.CallThemeColorSettingsRequest, viewModel.CallMemoriesAndFilesRequest,
                viewModel.CallSelectTransTypeRequest, viewModel.CallMemoryFileRequest, viewModel.CallChatAddressPasswordRequest, viewModel.TestRequest, RaiseViewBase.Request })
            {
                request.Raised += ShowCallBackView;
            }
            JoinTray(viewModel);
            JoinNotify(viewModel);
        }

        private System.Windows.Forms.NotifyIcon tray;

        /// <summary>The tray icon with the tray menu; DisposeNotify removes it and ends the program.</summary>
        private void JoinTray(LoginViewModel viewModel)
        {
            tray = new System.Windows.Forms.NotifyIcon
            {
                Icon = System.Drawing.SystemIcons.Application,
                ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(),
                Visible = true,
            };
            viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(LoginViewModel.NotifyName) && viewModel.NotifyName != null)
                    tray.Text = viewModel.NotifyName.Length > 63 ? viewModel.NotifyName.Substring(0, 63) : viewModel.NotifyName;
            };
            tray.ContextMenuStrip.Opening += (sender, e) =>
            {
                tray.ContextMenuStrip.Items.Clear();
                foreach (var menu in viewModel.NotifyMenus ?? new System.Collections.ObjectModel.ObservableCollection<MenuInfoVModel>())
                {
                    if (!menu.IsNotVisible)
                        tray.ContextMenuStrip.Items.Add(ToTrayItem(menu));
                }
                e.Cancel = tray.ContextMenuStrip.Items.Count == 0;
            };
            MessageReceiver.MessageReceive(viewModel, "DisposeNotify", arg =>
            {
                tray.Dispose();
                STSHelper.DeleteDomainDB(viewModel.LocalClientService.HandleCloseCTCS());
                Application.Current.Shutdown();
            });
        }

        private System.Windows.Forms.ToolStripMenuItem ToTrayItem(MenuInfoVModel menu)
        {
            var header = new MenuHeaderConverter().Convert(new object[] { menu.Tag, menu.Header }, typeof(string), null, null);
            var item = new System.Windows.Forms.ToolStripMenuItem(header?.ToString()) { Checked = menu.IsChecked };
            item.Click += (sender, e) => menu.ActionCommand?.Execute(menu);
            foreach (var child in menu.Items ?? new System.Collections.ObjectModel.ObservableCollection<MenuInfoVModel>())
            {
                if (!child.IsNotVisible)
                    item.DropDownItems.Add(ToTrayItem(child));
            }
            return item;
        }

        /// <summary>The view a request's MessageTag names; the request's callback runs when it closes.</summary>
        private void ShowCallBackView(object sender, InteractionRequestedEventArgs e)
        {
            var notification = (ICallBackNotification)e.Context;
            switch (notification.MessageTag)
            {
                case "About":
                    LocalHelper.ShowView(ViewType.About, ok => e.Callback(), cancel => e.Callback());
                    break;
                case "Password":
                    LocalHelper.ShowView(ViewType.newpass, ok => { notification.Confirmed = true; e.Callback(); }, cancel => e.Callback());
                    break;
                case "FirstMemory":
                case "AddMemory":
                    LocalHelper.ShowView(ViewType.FirstStored, ok =>
                    {
                        notification.Confirmed = true;
                        notification.CallBackItem = ((FirstMemoryViewModel)ok).DomainCBModel.ID;
                        e.Callback();
                    }, cancel => e.Callback());
                    break;
                case "MemoriesAndFiles":
                case "ShowMemoriesAndFiles":
                    MessageBase.NotifyObject("ShowMemoriesAndFiles", notification.Para);
                    break;
                case "Settings":
                case "ShowSetting":
                    Client.Modules.Components.LocalHelper.LocalHelper.ShowSettings(notification, e.Callback);
                    break;
                default:
                    // the choice for a PDF or image (SelectPdf) is raised by nothing (ShiftView asks it)
                    Log.Info("ShowCallBackView -> no view yet for " + notification.MessageTag);
                    break;
            }
        }

        /// <summary>The start logo came in: the login form follows (once).</summary>
        private void innerLogoTP_TransitionEnd(object sender, RoutedEventArgs e)
        {
            ((LoginViewModel)DataContext).EndCommand.Execute(null);
        }

        /// <summary>The form's left came in: its right follows (once).</summary>
        private void leftTP_TransitionEnd(object sender, RoutedEventArgs e)
        {
            ((LoginViewModel)DataContext).LeftEndCommand.Execute(null);
        }

        /// <summary>The form went after the login: its top and left go too.</summary>
        private void rightTP_TransitionEnd(object sender, RoutedEventArgs e)
        {
            ((LoginViewModel)DataContext).RightEndCommand.Execute(null);
        }

        // A password box can't be bound: the password typed goes to the user, and a remembered one
        // is put in the box when the form comes in.
        private void Password_Loaded(object sender, RoutedEventArgs e)
        {
            var box = (PasswordBox)sender;
            var user = ((LoginViewModel)DataContext).UserInfo;
            box.Password = user.Password ?? string.Empty;
            user.PropertyChanged += (s, a) =>
            {
                if (a.PropertyName == nameof(user.Password) && box.Password != (user.Password ?? string.Empty))
                    box.Password = user.Password ?? string.Empty;
            };
        }

        private void Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LoginViewModel)DataContext).UserInfo.Password = ((PasswordBox)sender).Password;
        }

        // The secret user's form (SecretUserLoginView) has a password box of its own.
        private void SecretPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LoginViewModel)DataContext).UserInfo.Password = ((PasswordBox)e.OriginalSource).Password;
        }

        /// <summary>The user name typed: that user's settings and remembered password come in.</summary>
        private void UserName_LostFocus(object sender, RoutedEventArgs e)
        {
            ((LoginViewModel)DataContext).CheckUserNameCommand.Execute(null);
        }

        /// <summary>Shows (true) or hides the small notification.</summary>
        private void HandleShowOrHideSmallNotify(dynamic arg)
        {
            smallNotify.Visibility = bool.Parse(arg.ToString()) ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
