/*
 * Bindable theme with its colour sets. Setters notify through Prism's SetProperty only on change.
 */
using Prism.Mvvm;
using System.Collections.ObjectModel;

namespace Client.MapModels
{
    /// <summary>
    /// Each setter below goes through Prism's SetProperty, which raises PropertyChanged only when
    /// the new value differs. Assigning a different ColorNames collection notifies, but adding or
    /// removing items in the current one raises only that collection's CollectionChanged.
    /// </summary>
    public class StyleToColorVModel : BindableBase
    {
        private string _StyleName;
        public string StyleName
        {
            get { return _StyleName; }
            set { SetProperty(ref this._StyleName, value); }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref this._IsChecked, value); }
        }

        private ObservableCollection<PaletteModelVModel> _ColorNames;
        public ObservableCollection<PaletteModelVModel> ColorNames
        {
            get { return _ColorNames; }
            set { SetProperty(ref this._ColorNames, value); }
        }
    }
}
