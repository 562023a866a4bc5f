/*
 * Bindable counterpart of the UserConfiguration entity: everything kept for one user.
 */
using Client.EntityModels.Login;
using Prism.Mvvm;
using System.Collections.Generic;

namespace Client.MapModels
{
    /// <summary>
    /// Flags, Themes and Colors hold mutable reference types; SetProperty compares them by
    /// reference, so only assigning a new instance notifies bindings, while edits inside the
    /// current instance raise nothing.
    /// </summary>
    public class UserConfigurationVModel : BindableBase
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
        /// Kept beside Password as a separate string; setting one does not change the other.
        /// </summary>
        private string _DesPassword;
        public string DesPassword
        {
            get { return _DesPassword; }
            set { SetProperty(ref this._DesPassword, value); }
        }

        /// <summary>
        /// IsRemenbered and RecentLogin are separate flags, and setting one leaves the other as it
        /// was.
        /// </summary>
        private bool _IsRemenbered;
        public bool IsRemenbered
        {
            get { return _IsRemenbered; }
            set { SetProperty(ref this._IsRemenbered, value); }
        }

        private bool _RecentLogin;
        public bool RecentLogin
        {
            get { return _RecentLogin; }
            set { SetProperty(ref this._RecentLogin, value); }
        }

        private string _DomainType;
        public string DomainType
        {
            get { return _DomainType; }
            set { SetProperty(ref this._DomainType, value); }
        }

        private string _UILang;
        public string UILang
        {
            get { return _UILang; }
            set { SetProperty(ref this._UILang, value); }
        }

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

        /// <summary>
        /// List&lt;T&gt; raises no change events, so adding, removing or replacing items in the
        /// list raises nothing while the property still holds the same instance; to refresh a
        /// binding, assign a new list.
        /// </summary>
        private List<string> _Flags;
        public List<string> Flags
        {
            get { return _Flags; }
            set { SetProperty(ref this._Flags, value); }
        }

        /// <summary>
        /// Same rule as Flags: a bound view sees new theme names only when a new list is assigned.
        /// </summary>
        private List<string> _Themes;
        public List<string> Themes
        {
            get { return _Themes; }
            set { SetProperty(ref this._Themes, value); }
        }

        /// <summary>
        /// Keys map to lists of strings; changing the dictionary or one of its inner lists raises
        /// no notification, and reading an absent key through the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, List<string>> _Colors;
        public Dictionary<string, List<string>> Colors
        {
            get { return _Colors; }
            set { SetProperty(ref this._Colors, value); }
        }

        /// <summary>
        /// ThemeName and ColorName are plain strings with no link to Themes or Colors here; a name
        /// that is not among them is stored and notified all the same.
        /// </summary>
        private string _ThemeName;
        public string ThemeName
        {
            get { return _ThemeName; }
            set { SetProperty(ref this._ThemeName, value); }
        }

        private string _ColorName;
        public string ColorName
        {
            get { return _ColorName; }
            set { SetProperty(ref this._ColorName, value); }
        }

        private DoubleLangEnum _DoubleLang;
        public DoubleLangEnum DoubleLang
        {
            get { return _DoubleLang; }
            set { SetProperty(ref this._DoubleLang, value); }
        }

        private EffectType _EffectType;
        public EffectType EffectType
        {
            get { return _EffectType; }
            set { SetProperty(ref this._EffectType, value); }
        }

        private bool _EnableTransImage;
        public bool EnableTransImage
        {
            get { return _EnableTransImage; }
            set { SetProperty(ref this._EnableTransImage, value); }
        }

        /// <summary>
        /// Any double is accepted, including values outside 0 to 1; nothing here clamps it.
        /// </summary>
        private double _ImageOpacity;
        public double ImageOpacity
        {
            get { return _ImageOpacity; }
            set { SetProperty(ref this._ImageOpacity, value); }
        }

        private string _BigImagePath;
        public string BigImagePath
        {
            get { return _BigImagePath; }
            set { SetProperty(ref this._BigImagePath, value); }
        }

        private LocationEnum _StartLocation;
        public LocationEnum StartLocation
        {
            get { return _StartLocation; }
            set { SetProperty(ref this._StartLocation, value); }
        }

        private string _TranslateFilePath;
        public string TranslateFilePath
        {
            get { return _TranslateFilePath; }
            set { SetProperty(ref this._TranslateFilePath, value); }
        }

        /// <summary>
        /// A free-form string that this class neither parses nor checks; its format is set by
        /// whatever code writes it.
        /// </summary>
        private string _ExtendInfo;
        public string ExtendInfo
        {
            get { return _ExtendInfo; }
            set { SetProperty(ref this._ExtendInfo, value); }
        }
    }
}
