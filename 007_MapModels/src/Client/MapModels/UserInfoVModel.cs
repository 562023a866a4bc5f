/*
 * Bindable counterpart of the UserInfo entity: the user's login data.
 */
using Prism.Mvvm;

namespace Client.MapModels
{
    public class UserInfoVModel : BindableBase
    {
        private string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set { SetProperty(ref this._UserName, value); }
        }

        private string _Password;
        public string Password
        {
            get { return _Password; }
            set { SetProperty(ref this._Password, value); }
        }

        /// <summary>
        /// Only a flag: this class stores it and does nothing to Password when it is false.
        /// </summary>
        private bool _IsRememberPw;
        public bool IsRememberPw
        {
            get { return _IsRememberPw; }
            set { SetProperty(ref this._IsRememberPw, value); }
        }

        /// <summary>
        /// ClientNo and EmpNo are strings, so leading zeros and non-digit characters are kept as
        /// given.
        /// </summary>
        private string _ClientNo;
        public string ClientNo
        {
            get { return _ClientNo; }
            set { SetProperty(ref this._ClientNo, value); }
        }

        private string _EmpNo;
        public string EmpNo
        {
            get { return _EmpNo; }
            set { SetProperty(ref this._EmpNo, value); }
        }

        private string _AppName;
        public string AppName
        {
            get { return _AppName; }
            set { SetProperty(ref this._AppName, value); }
        }

        /// <summary>A copy that can be edited without touching this one.</summary>
        public UserInfoVModel Clone()
        {
            // MemberwiseClone makes a shallow copy; every field declared here is a string or a
            // bool, and strings cannot change in place, so setting a property on the copy leaves
            // this object's values as they were.
            return (UserInfoVModel)MemberwiseClone();
        }
    }
}
