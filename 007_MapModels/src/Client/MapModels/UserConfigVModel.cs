/*
 * Bindable counterpart of the UserConfig entity: the login window's settings for one user.
 */
using Client.EntityModels.Login;
using Prism.Mvvm;
using System;

namespace Client.MapModels
{
    /// <summary>
    /// Every setter goes through Prism's SetProperty, which stores the value and raises
    /// PropertyChanged with the property's name only when the default equality comparer finds the
    /// new value different, so assigning the current value again leaves bindings untouched.
    /// </summary>
    public class UserConfigVModel : BindableBase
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

        private bool _IsRemembered;
        public bool IsRemembered
        {
            get { return _IsRemembered; }
            set { SetProperty(ref this._IsRemembered, value); }
        }

        /// <summary>
        /// Guid is a value type and compares by value, so assigning an equal Guid built elsewhere
        /// raises no notification.
        /// </summary>
        private Guid _DomainID;
        public Guid DomainID
        {
            get { return _DomainID; }
            set { SetProperty(ref this._DomainID, value); }
        }

        private bool _EnableImage;
        public bool EnableImage
        {
            get { return _EnableImage; }
            set { SetProperty(ref this._EnableImage, value); }
        }

        /// <summary>
        /// Enums compare by their underlying value; a number cast to LocationEnum that names no
        /// member is stored and notified like any other, since nothing here checks it.
        /// </summary>
        private LocationEnum _Location;
        public LocationEnum Location
        {
            get { return _Location; }
            set { SetProperty(ref this._Location, value); }
        }

        /// <summary>
        /// The path string is taken as given: it is neither checked for existence nor normalised
        /// when set.
        /// </summary>
        private string _ExportPath;
        public string ExportPath
        {
            get { return _ExportPath; }
            set { SetProperty(ref this._ExportPath, value); }
        }

        private DoubleLangEnum _DoubleLang;
        public DoubleLangEnum DoubleLang
        {
            get { return _DoubleLang; }
            set { SetProperty(ref this._DoubleLang, value); }
        }

        private bool _EnableAni;
        public bool EnableAni
        {
            get { return _EnableAni; }
            set { SetProperty(ref this._EnableAni, value); }
        }

        private bool _IsBeforePagrah;
        public bool IsBeforePagrah
        {
            get { return _IsBeforePagrah; }
            set { SetProperty(ref this._IsBeforePagrah, value); }
        }

        /// <summary>
        /// Stored apart from DoubleLang; neither setter updates the other, so each must be set on
        /// its own.
        /// </summary>
        private bool _IsDoubleLang;
        public bool IsDoubleLang
        {
            get { return _IsDoubleLang; }
            set { SetProperty(ref this._IsDoubleLang, value); }
        }

        /// <summary>
        /// Both language codes are free strings; nothing here compares them with each other or
        /// checks them against a list.
        /// </summary>
        private string _SoureLangCode;
        public string SoureLangCode
        {
            get { return _SoureLangCode; }
            set { SetProperty(ref this._SoureLangCode, value); }
        }

        private string _TargetLangCode;
        public string TargetLangCode
        {
            get { return _TargetLangCode; }
            set { SetProperty(ref this._TargetLangCode, value); }
        }

        private string _UILang;
        public string UILang
        {
            get { return _UILang; }
            set { SetProperty(ref this._UILang, value); }
        }
    }
}
