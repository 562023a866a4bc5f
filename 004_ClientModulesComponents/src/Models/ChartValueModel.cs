/*
 * Holds one long value for a chart; its setter always raises a change notification named Value,
 * even when unchanged.
 */
namespace Client.Modules.Components.Models
{
    using Client.Common.ViewModel;

    public class ChartValueModel : ModelBase
    {
        private long _Value;

        public long Value
        {
            get { return this._Value; }
            set
            {
                this._Value = value;
                this.NotifyPropertyChanged("Value");
            }
        }
    }
}
