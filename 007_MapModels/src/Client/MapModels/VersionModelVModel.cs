/*
 * Bindable counterpart of the VersionModel entity: settings kept per program version.
 */
using Prism.Mvvm;

namespace Client.MapModels
{
    public class VersionModelVModel : BindableBase
    {
        private string _UILanguage;
        public string UILanguage
        {
            get { return _UILanguage; }
            set { SetProperty(ref this._UILanguage, value); }
        }

        private bool _EnabledAni;
        public bool EnabledAni
        {
            get { return _EnabledAni; }
            set { SetProperty(ref this._EnabledAni, value); }
        }
    }
}
