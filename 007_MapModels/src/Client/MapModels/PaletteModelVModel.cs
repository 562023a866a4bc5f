/*
 * Bindable theme palette entry: name, current name, file path, core colour and flags for custom
 * and checked. Setters notify through Prism's SetProperty only on change.
 */
using Prism.Mvvm;

namespace Client.MapModels
{
    public class PaletteModelVModel : BindableBase
    {
        private bool _IsCustom;
        public bool IsCustom
        {
            get { return _IsCustom; }
            set { SetProperty(ref this._IsCustom, value); }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref this._IsChecked, value); }
        }

        private string _Path;
        public string Path
        {
            get { return _Path; }
            set { SetProperty(ref this._Path, value); }
        }
        
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { SetProperty(ref this._Name, value); }
        }

        /// <summary>
        /// Independent of Name. Setting one never updates the other.
        /// </summary>
        private string _CurrentName;
        public string CurrentName
        {
            get { return _CurrentName; }
            set { SetProperty(ref this._CurrentName, value); }
        }

        /// <summary>
        /// Kept as text; nothing here parses or checks the colour format.
        /// </summary>
        private string _CoreColor;
        public string CoreColor
        {
            get { return _CoreColor; }
            set { SetProperty(ref this._CoreColor, value); }
        }
    }
}
