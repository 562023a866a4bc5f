/*
 * Bindable counterpart of BrushModel: one colour of the palette being edited in the settings
 * (its name, its value as text #AARRGGBB) and its place in the list.
 */
using Prism.Mvvm;

namespace Client.MapModels
{
    public class BrushVModel : BindableBase
    {
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { SetProperty(ref this._Name, value); }
        }

        private string _Value;
        public string Value
        {
            get { return _Value; }
            set { SetProperty(ref this._Value, value); }
        }

        private int _Index;
        public int Index
        {
            get { return _Index; }
            set { SetProperty(ref this._Index, value); }
        }
    }
}
