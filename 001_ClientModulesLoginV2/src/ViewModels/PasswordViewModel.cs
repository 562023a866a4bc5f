/*
 * Changes the signed-in user's password (the menu's change password, or the reset of an expired
 * one): the new password is typed twice and must keep the password rules; the server checks the
 * old one. OK closes the window once the server has taken the new password.
 */
using Client.Common;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Core.ClientService.Client;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Client.Modules.LoginV2.ViewModels
{
    public class PasswordViewModel : ViewModelBase
    {
        public string OldPass { get; set; }

        [CheckPassword1(ValidateName = nameof(NewPass))]
        public string NewPass { get; set; }

        public string EnsureNewPass { get; set; }

        private string _Message;
        /// <summary>Why the password was not changed.</summary>
        public string Message
        {
            get { return _Message; }
            set { SetProperty(ref _Message, value); }
        }

        /// <summary>OK, with the window to close once the password is changed.</summary>
        public ICommand OKCommand => new RelayCommand<Window>(async window =>
        {
            var errors = new List<ValidationResult>();
            if (!Validator.TryValidateProperty(NewPass ?? string.Empty, new ValidationContext(this) { MemberName = nameof(NewPass) }, errors))
            {
                Message = errors.First().ErrorMessage;
                return;
            }
            var failed = false;
            await this.ExecuteRequestHandleAsync(ClientManager.Proxy.ModifyPasswordAsync(OldPass, NewPass), nameof(ClientManager.Proxy.ModifyPasswordAsync), ex =>
            {
                failed = true;
                Message = ex.ExceptionMessage();
            });
            if (failed)
                return;
            IsClose = true;
            window?.Close();
        });
    }
}
