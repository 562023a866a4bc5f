/*
 * Bindable time range of a search: its label, whether it is the chosen one, and its begin and end
 * (both null: any time).
 */
using Client.Base.ModelBase;
using System;

namespace Client.MapModels
{
    public class SearchDateVModel : ModelBase
    {
        private string _DisplayName;
        public string DisplayName
        {
            get { return _DisplayName; }
            set { SetProperty(ref this._DisplayName, value); }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref this._IsChecked, value); }
        }

        private MemoryDateType _DateType;
        public MemoryDateType DateType
        {
            get { return _DateType; }
            set { SetProperty(ref this._DateType, value); }
        }

        private DateTime? _BeginTime;
        public DateTime? BeginTime
        {
            get { return _BeginTime; }
            set { SetProperty(ref this._BeginTime, value); }
        }

        private DateTime? _EndTime;
        public DateTime? EndTime
        {
            get { return _EndTime; }
            set { SetProperty(ref this._EndTime, value); }
        }
    }
}
